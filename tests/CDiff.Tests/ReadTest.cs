/*
 * xUnit tests of the 読み込み button, run through FormDriver. They cover reading two files, the 比較結果
 * marks and pink cells, padding of keys that differ in row count, header checks, refused input,
 * TSV without a header row, and file drops. FormDriver.Dialogs records each modal box as its
 * caption plus its text, in opening order, and the tests assert on that list.
 */
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace CDiff.Tests
{
    public class ReadTest
    {
        /// <summary>
        /// The box shown after a read that found at least one difference.
        /// </summary>
        const string Done = "情報: 読み込みが完了しました。差異があります";

        [Fact]
        public void ReadsTwoFilesAndMarksTheirDifferences() => FormDriver.Run(ui =>
        {
            // The first file is Shift-JIS and the second UTF-8 without a BOM. ID 3 exists only in
            // the first file and ID 4 only in the second.
            ui.Read(FormDriver.WriteFile("old.csv", "ID,名前,数量\r\n1,りんご,10\r\n2,みかん,20\r\n3,ぶどう,30\r\n5,メロン1,0\r\n", Encoding.GetEncoding("shift_jis")),
                FormDriver.WriteFile("new.csv", "ID,名前,数量\r\n1,りんご,10\r\n2,みかん,25\r\n4,もも,40\r\n5,メロン,10\r\n"),
                FormDriver.Keys("ID"), FormDriver.Ok);

            // The key dialog's entry has empty text after the colon.
            Assert.Equal(new[] { "ソートキー選択: ", Done }, ui.Dialogs);
            var grid1 = ui.Find<DataGridView>("DataGridView1");
            var grid2 = ui.Find<DataGridView>("DataGridView2");
            // A key present on one side gets a blank padding row on the other. ID 3 reads 差異有り in
            // grid 1 against 該当行無し in grid 2, and ID 4 is the reverse. ID 5 differs because メロン1,0
            // became メロン,10.
            Assert.Equal(new[] { "", "差異有り", "差異有り", "該当行無し", "差異有り" }, FormDriver.Column(grid1, "比較結果"));
            Assert.Equal(new[] { "", "差異有り", "該当行無し", "差異有り", "差異有り" }, FormDriver.Column(grid2, "比較結果"));
            Assert.Equal(new[] { "1", "2", "3", "", "5" }, FormDriver.Column(grid1, "ID"));
            Assert.Equal(new[] { "1", "2", "", "4", "5" }, FormDriver.Column(grid2, "ID"));
            // Only the changed cell turns pink: in row 1 数量 went from 20 to 25, while 名前 stayed
            // みかん.
            Assert.Equal(Color.Pink, grid1["数量", 1].Style.BackColor);
            Assert.Equal(Color.Pink, grid2["数量", 1].Style.BackColor);
            Assert.NotEqual(Color.Pink, grid1["名前", 1].Style.BackColor);
            // The red header icon appears on the column with a difference but not on the added
            // ソートキー column.
            Assert.True(FormDriver.HeaderMarked(grid1, "数量"));
            Assert.False(FormDriver.HeaderMarked(grid1, "ソートキー"));
            // The two status labels are joined, so one string checks both detected encodings.
            var status = ui.Find<StatusStrip>("statusStrip1").Items["statusLabel1"].Text + ui.Find<StatusStrip>("statusStrip2").Items["statusLabel2"].Text;
            Assert.Equal("比較ファイル１の文字コード：shift_jis比較ファイル２の文字コード：utf-8", status);
        });

        [Fact]
        public void PadsEachKeyToTheSameRowCountOnBothSides() => FormDriver.Run(ui =>
        {
            // The key joins the chosen columns with a tab. So A,11 and A1,1 stay apart as A\t11
            // and A1\t1, where plain joining would make both A11.
            ui.Read(FormDriver.WriteFile("dup1.csv", "区分,番号,値\nA,1,x\nA,1,x\nA,1,x\nA,11,z\nB,1,y\n"),
                FormDriver.WriteFile("dup2.csv", "区分,番号,値\nA,1,x\nA1,1,z\nB,1,y\nB,1,y\n"),
                FormDriver.Keys("区分", "番号"), FormDriver.Ok);

            // A\t1 has three rows on the left and one on the right, so the right side is padded to
            // three. B\t1 has one on the left and two on the right, so the left gets one padding
            // row. That makes 3+1+1+2 = 7 rows.
            Assert.Equal(new[] { "A\t1", "A\t1", "A\t1", "A\t11", "A1\t1", "B\t1", "B\t1" }, FormDriver.Column(ui.Find<DataGridView>("DataGridView1"), "ソートキー"));
            // Within a key, rows pair up in order. The first A\t1 pair matches and stays blank,
            // while the two extra left rows face padding and read 差異有り on the left and 該当行無し on
            // the right.
            Assert.Equal(new[] { "", "差異有り", "差異有り", "差異有り", "該当行無し", "", "該当行無し" }, FormDriver.Column(ui.Find<DataGridView>("DataGridView1"), "比較結果"));
            Assert.Equal(new[] { "", "該当行無し", "該当行無し", "該当行無し", "差異有り", "", "差異有り" }, FormDriver.Column(ui.Find<DataGridView>("DataGridView2"), "比較結果"));
        });

        [Fact]
        public void ComparesOnlyFilesWithTheSameHeaderOrWithConsent() => FormDriver.Run(ui =>
        {
            string file1 = FormDriver.WriteFile("h1.csv", "ID,名前\n1,a\n");
            var grid2 = ui.Find<DataGridView>("DataGridView2");

            // A different column count gives an error box, answered OK, and nothing is loaded into
            // the second grid.
            ui.Read(file1, FormDriver.WriteFile("h2.csv", "ID,名前,数量\n1,a,1\n"), FormDriver.Ok);
            Assert.StartsWith("エラー: ヘッダ数が一致しないため比較できません", ui.Dialogs[0]);
            Assert.Equal(0, grid2.ColumnCount);

            string renamed = FormDriver.WriteFile("h3.csv", "ID,氏名\n1,b\n");
            // With the same count but different names, the program asks first. Cancel stops the
            // read with no further dialog.
            ui.Read(file1, renamed, FormDriver.Cancel);
            Assert.StartsWith("確認: ヘッダ名が一致しません。", ui.Dialogs[1]);
            Assert.Equal(2, ui.Dialogs.Count);

            // Accepting goes on to the key dialog and the completion box. The second file's values
            // then appear under the first file's column names, so 氏名's b shows under 名前. The
            // dialogs are now the error, two questions, the key choice and the completion box, at
            // index 4.
            ui.Read(file1, renamed, FormDriver.Ok, FormDriver.Keys("ID"), FormDriver.Ok);
            Assert.Equal(new[] { "b" }, FormDriver.Column(grid2, "名前"));
            Assert.Equal(Done, ui.Dialogs[4]);
        });

        [Fact]
        public void RefusesFilesItCannotCompare() => FormDriver.Run(ui =>
        {
            string file = FormDriver.WriteFile("a.csv", "ID\n1\n");
            // Four reads in one test: a missing first file, the same file twice, an empty first
            // file, and a pair whose key dialog is cancelled.
            ui.Read(file + ".missing", file, FormDriver.Ok);
            ui.Read(file, file, FormDriver.Ok);
            // The empty file first gives an encoding warning and then an error from the read
            // itself; both are answered OK.
            ui.Read(FormDriver.WriteFile("empty.csv", ""), file, FormDriver.Ok, FormDriver.Ok);
            // Cancelling the key dialog ends the read with no further box, so there are five
            // dialogs in all and the first grid keeps no columns.
            ui.Read(file, FormDriver.WriteFile("b.csv", "ID\n2\n"), FormDriver.Cancel);

            Assert.Equal("エラー: 比較ファイル１が存在しません", ui.Dialogs[0]);
            Assert.Equal("エラー: 比較ファイル１と比較ファイル２に同じファイルが指定されています", ui.Dialogs[1]);
            Assert.Equal("警告: 比較ファイル１の文字コードが判定できません。Shift-JISとして読み込みます", ui.Dialogs[2]);
            Assert.StartsWith("エラー: 読み込みボタン押下時にエラー発生", ui.Dialogs[3]);
            Assert.Equal("ソートキー選択: ", ui.Dialogs[4]);
            Assert.Equal(5, ui.Dialogs.Count);
            Assert.Equal(0, ui.Find<DataGridView>("DataGridView1").ColumnCount);
        });

        [Fact]
        public void ReadsTsvWithoutHeaderLine() => FormDriver.Run(ui =>
        {
            // With this box ticked, the columns are named 列1, 列2 and so on. The comma in b,c stays
            // inside 列2, so these files are split on tabs only.
            ui.Find<CheckBox>("chkNoHeader").Checked = true;
            ui.Read(FormDriver.WriteFile("a.tsv", "1\tx y\n2\tb,c\n"), FormDriver.WriteFile("b.tsv", "1\tx y\n2\tb;c\n"),
                FormDriver.Keys("列1"), FormDriver.Ok);

            var grid1 = ui.Find<DataGridView>("DataGridView1");
            Assert.Equal(new[] { "x y", "b,c" }, FormDriver.Column(grid1, "列2"));
            // The first row matches; in the second, b,c against b;c differs.
            Assert.Equal(new[] { "", "差異有り" }, FormDriver.Column(grid1, "比較結果"));
        });
   
        [Fact]
        public void DroppedFileLandsInTheBoxOfItsSide() => FormDriver.Run(ui =>
        {
            // OnDragDrop is protected, so the test calls it by reflection to raise DragDrop on the
            // second grid without a real drag.
            var drop = typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
            drop.Invoke(ui.Find<DataGridView>("DataGridView2"), new object[] { new DragEventArgs(
                new DataObject(DataFormats.FileDrop, new[] { "/data/b.csv" }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });

            // The path goes to the box on the side of the grid it was dropped on, and the other
            // box is left empty.
            Assert.Equal("/data/b.csv", ui.Find<TextBox>("TextBox2").Text);
            Assert.Equal("", ui.Find<TextBox>("TextBox1").Text);
        });
    }
}
