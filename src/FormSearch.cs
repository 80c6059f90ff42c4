/*
 * A key search window: it looks the typed value up in the main form's view and moves the current
 * cell of both main grids to the found row, keeping the first grid's column and scrolling that row
 * to the top. A miss shows an information box, and any exception is shown in an error box instead
 * of propagating.
 */
using System;
using BrarovexSoftwareCore;

namespace CDiff
{
    /// <summary>
    /// キー検索画面
    /// </summary>
    public partial class FormSearch : SYTATIAFormBase
    {
        private FormMain frmMain;

        public FormSearch(FormMain frm)
        {
            InitializeComponent();
            frmMain = frm;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // The views are sorted by the key column, so Find gives the row shown in both grids.
                int row = frmMain.dvCsv1.Find(txtKey.Text);
                if (row < 0)
                {
                    SYTATIAMsg.Info(lblKey.Text + "「" + txtKey.Text + "」は見つかりませんでした");
                    return;
                }

                // Reading CurrentCell.ColumnIndex needs a current cell in the first grid; without
                // one, the exception goes to the catch below.
                frmMain.DataGridView1.CurrentCell = frmMain.DataGridView1[frmMain.DataGridView1.CurrentCell.ColumnIndex, row];
                frmMain.DataGridView1.FirstDisplayedScrollingRowIndex = row;
                frmMain.DataGridView2.CurrentCell = frmMain.DataGridView2[frmMain.DataGridView1.CurrentCell.ColumnIndex, row];
                frmMain.DataGridView2.FirstDisplayedScrollingRowIndex = row;
            }
            catch (Exception ex)
            {
                SYTATIAMsg.Err(btnSearch.Text + "ボタン押下時にエラー発生", ex);
            }
        }
    }
}
