/*
 * An xUnit test that the main window opens with its title, version label, read button, a text box
 * position and a fill-docked second grid, and with no dialog open at start.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace CDiff.Tests
{
    public class StartTest
    {
        [Fact]
        public void MainWindowOpensLaidOutWithItsVersion() => FormDriver.Run(ui =>
        {
            Assert.Equal("CDiff", ui.Main.Text);
            Assert.Equal("Ver 1.0.0", ui.Find<Label>("lblVer").Text);
            Assert.Equal("読み込み", ui.Find<Button>("btnRead").Text);
            Assert.Equal(new Point(110, 9), ui.Find<TextBox>("TextBox1").Location);
            Assert.Equal(DockStyle.Fill, ui.Find<DataGridView>("DataGridView2").Dock);
            Assert.Empty(ui.Dialogs);

            // The version box needs a queued OK; its text should begin with the title and end with
            // the version.
            ui.Answer(FormDriver.Ok);
            ui.Click(ui.MenuItem("ヘルプToolStripMenuItem", "バージョン情報ToolStripMenuItem"));
            Assert.StartsWith("情報: CDiff", ui.Dialogs[0]);
            Assert.EndsWith("Ver 1.0.0", ui.Dialogs[0]);
        });
    }
}
