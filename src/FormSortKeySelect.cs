/*
 * A dialog for choosing the key columns. On load it copies the text and tick of each item in the
 * main form's checked list, in the same order, so the user starts from the earlier choice.
 */
using System;
using BrarovexSoftwareCore;

namespace CDiff
{
    /// <summary>
    /// ソートキー（比較キー列）選択画面
    /// </summary>
    public partial class FormSortKeySelect : SYTATIAFormBase
    {
        private FormMain frmMain;

        public FormSortKeySelect(FormMain frm)
        {
            InitializeComponent();
            frmMain = frm;
        }

        private void FormSortKeySelect_Load(object sender, EventArgs e)
        {
            //メイン画面の列名とチェック状態を引き継ぐ
            for (int i = 0; i < frmMain.checkedListBox1.Items.Count; i++)
            {
                checkedListBox1.Items.Add(frmMain.checkedListBox1.Items[i].ToString(), frmMain.checkedListBox1.GetItemChecked(i));
            }
        }
    }
}
