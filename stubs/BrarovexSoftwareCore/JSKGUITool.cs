// Stand-in for the maker's BrarovexSoftwareCore library, which can't be had: control helpers.
using System.Windows.Forms;

namespace BrarovexSoftwareCore
{
    public static class JSKGUITool
    {
        /// <summary>
        /// 行ヘッダに行番号を描画する（CellPaintingイベントから呼ぶ）
        /// </summary>
        public static void DataGridViewDrawLineNumber(object sender, DataGridViewCellPaintingEventArgs e, TextFormatFlags flags)
        {
            if (e.ColumnIndex >= 0 || e.RowIndex < 0) return;

            DataGridView dgv = (DataGridView)sender;
            e.Paint(e.ClipBounds, e.PaintParts & ~DataGridViewPaintParts.ContentForeground);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgv.RowHeadersDefaultCellStyle.Font ?? dgv.Font,
                e.CellBounds, dgv.RowHeadersDefaultCellStyle.ForeColor, flags);
            e.Handled = true;
        }

        /// <summary>
        /// キャレットをテキストの末尾に移動する
        /// </summary>
        public static void MoveCaretLast(TextBox textBox)
        {
            textBox.SelectionStart = textBox.Text.Length;
            textBox.ScrollToCaret();
        }
    }
}
