/*
 * xUnit tests on two six-row CSV files keyed on ID that differ only in 数量 for IDs 2 and 4. They
 * check the next and previous buttons, the key search window, and that both grids stay on the same
 * row. Each test runs through FormDriver, which answers the modal dialogs from a queue in the
 * order they open.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CDiff.Tests
{
    public class NavigateTest
    {
        /// <summary>
        /// The changed rows are at grid indexes 1 and 3. The queued answers choose ID as the key
        /// and then close the completion box.
        /// </summary>
        static void ReadSixRowsWithTwoChanged(FormDriver ui) =>
            ui.Read(FormDriver.WriteFile("n1.csv", "ID,名前,数量\n1,a,1\n2,b,2\n3,c,3\n4,d,4\n5,e,5\n6,f,6\n"),
                FormDriver.WriteFile("n2.csv", "ID,名前,数量\n1,a,1\n2,b,9\n3,c,3\n4,d,9\n5,e,5\n6,f,6\n"),
                FormDriver.Keys("ID"), FormDriver.Ok);

        [Fact]
        public void NextAndPreviousGoToEachDifferenceInBothGrids() => FormDriver.Run(ui =>
        {
            ReadSixRowsWithTwoChanged(ui);
            var grid1 = ui.Find<DataGridView>("DataGridView1");
            var grid2 = ui.Find<DataGridView>("DataGridView2");
            Assert.True(FormDriver.HeaderMarked(grid2, "数量"));
            Assert.False(FormDriver.HeaderMarked(grid2, "名前"));

            var next = ui.Find<Button>("btnNext");
            var prev = ui.Find<Button>("btnPrev");
            // Starting from the top, the first press goes to index 1 and the second to index 3.
            ui.Click(next);
            Assert.Equal(1, grid1.CurrentCell.RowIndex);
            Assert.Equal(1, grid2.CurrentCell.RowIndex);
            ui.Click(next);
            Assert.Equal(3, grid2.CurrentCell.RowIndex);
            // A third press finds nothing below index 3. It opens an information box, which needs
            // a queued OK, and the cell stays put, since the next previous press lands on index 1.
            ui.Answer(FormDriver.Ok);
            ui.Click(next);
            Assert.Equal("情報: 一番下まで検索しました", ui.Dialogs.Last());
            ui.Click(prev);
            Assert.Equal(1, grid2.CurrentCell.RowIndex);
            ui.Answer(FormDriver.Ok);
            // Nothing lies above index 1, so the top message opens and the first grid stays on
            // index 1.
            ui.Click(prev);
            Assert.Equal("情報: 一番上まで検索しました", ui.Dialogs.Last());
            Assert.Equal(1, grid1.CurrentCell.RowIndex);

            // Moving the second grid's cell by hand has to move the first grid to the same row and
            // column.
            grid2.CurrentCell = grid2["名前", 5];
            Assert.Equal(5, grid1.CurrentCell.RowIndex);
            Assert.Equal("名前", grid1.CurrentCell.OwningColumn.Name);
        });

        [Fact]
        public void KeySearchMovesBothGridsToTheKey() => FormDriver.Run(ui =>
        {
            ReadSixRowsWithTwoChanged(ui);
            // The search window is still open after the click, so it is not modal; the test looks
            // it up among the open forms.
            ui.Click(ui.MenuItem("menuKeySearch"));
            var search = Application.OpenForms.OfType<FormSearch>().Single();
            var key = (TextBox)search.Controls["txtKey"];
            var find = (Button)search.Controls["btnSearch"];

            // Key 5 is the fifth data row, so index 4 in both grids.
            key.Text = "5";
            ui.Click(find);
            Assert.Equal(4, ui.Find<DataGridView>("DataGridView1").CurrentCell.RowIndex);
            Assert.Equal(4, ui.Find<DataGridView>("DataGridView2").CurrentCell.RowIndex);

            // Key 7 is in neither file. The not-found box builds its text from the label ソートキー and
            // the typed key.
            ui.Answer(FormDriver.Ok);
            key.Text = "7";
            ui.Click(find);
            Assert.Equal("情報: ソートキー「7」は見つかりませんでした", ui.Dialogs.Last());

            // The window manager minimises and restores the main window; the search window follows.
            ui.Main.WindowState = FormWindowState.Minimized;
            // Pump polls for up to 30 seconds until both windows report the new state.
            ui.Pump(() => ui.Main.WindowState == FormWindowState.Minimized && search.WindowState == FormWindowState.Minimized);
            ui.Main.WindowState = FormWindowState.Normal;
            ui.Pump(() => ui.Main.WindowState == FormWindowState.Normal && search.WindowState == FormWindowState.Normal);
            search.Close();
        });
    }
}
