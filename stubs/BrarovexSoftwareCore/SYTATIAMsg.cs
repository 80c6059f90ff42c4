// Stand-in for the maker's BrarovexSoftwareCore library, which can't be had: message boxes.
using System;
using System.Windows.Forms;

namespace BrarovexSoftwareCore
{
    public static class SYTATIAMsg
    {
        public static void Err(string message, Exception ex)
        {
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                message += Environment.NewLine + e.Message;
            }
            MessageBox.Show(message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Warn(string message)
        {
            MessageBox.Show(message, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Info(string message)
        {
            MessageBox.Show(message, "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult Question(string message, MessageBoxButtons buttons)
        {
            return MessageBox.Show(message, "確認", buttons, MessageBoxIcon.Question);
        }
    }
}
