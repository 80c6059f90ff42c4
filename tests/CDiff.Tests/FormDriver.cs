using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CDiff.Tests
{
    /// <summary>
    /// Drives the program's forms as a user does: finds controls by name, clicks, and answers
    /// the modal dialogs in the order they open.
    /// </summary>
    sealed class FormDriver : IDisposable
    {
        public readonly FormMain Main;
        public readonly List<string> Dialogs = new List<string>();
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static Thread ui;

        /// <summary>
        /// Runs a test body on the one STA thread that all tests share, with a UI synchronization
        /// context, as Application.Run does (Mono ties that context to the first thread that uses it).
        /// </summary>
        public static void Run(Action<FormDriver> body)
        {
            lock (work)
            {
                if (ui == null)
                {
                    ui = new Thread(() =>
                    {
                        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                        foreach (var next in work.GetConsumingEnumerable()) next();
                    }) { IsBackground = true };
                    ui.SetApartmentState(ApartmentState.STA);
                    ui.Start();
                }
            }
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    using (var driver = new FormDriver()) body(driver);
                }
                catch (Exception ex) { error = ex; }
                done.Set();
            });
            done.Wait();
            if (error != null) throw new Exception(error.Message, error);
        }

        FormDriver()
        {
            // The program looks for its icon beside the running executable, which here is the test host.
            string icon = Path.Combine(Application.StartupPath, "ErrorIcon.png");
            if (!File.Exists(icon)) File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorIcon.png"), icon);
            timer.Tick += (s, e) => AnswerOpenDialog();
            timer.Start();
            Main = new FormMain();
            Main.Show();
            Pump(() => Main.Visible);
        }

        public T Find<T>(string name) where T : Control => (T)Main.Controls.Find(name, true).Single();

        /// <summary>A menu item, by the names of the menus that lead to it.</summary>
        public ToolStripItem MenuItem(params string[] path) =>
            path.Skip(1).Aggregate(Main.MainMenuStrip.Items[path[0]], (item, name) => ((ToolStripMenuItem)item).DropDownItems[name]);

        /// <summary>Answers for the next dialogs, in the order they are expected to open.</summary>
        public void Answer(params Action<Form>[] next)
        {
            foreach (var a in next) answers.Enqueue(a);
        }

        public static void Ok(Form f) => f.DialogResult = DialogResult.OK;
        public static void Cancel(Form f) => f.DialogResult = DialogResult.Cancel;

        /// <summary>Ticks the named columns in the key dialog and presses OK.</summary>
        public static Action<Form> Keys(params string[] columns) => f =>
        {
            var list = ((FormSortKeySelect)f).checkedListBox1;
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, columns.Contains(list.Items[i].ToString()));
            ((Button)f.AcceptButton).PerformClick();
        };

        /// <summary>Clicks, then waits until every queued answer is used and the program is idle again.</summary>
        public void Click(ToolStripItem item) => Wait(item.PerformClick);
        public void Click(Button button) => Wait(button.PerformClick);

        void Wait(Action click)
        {
            click();
            var read = Find<Button>("btnRead");
            Pump(() => answers.Count == 0 && read.Enabled && OpenDialog() == null);
        }

        public void Pump(Func<bool> done)
        {
            var end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                if (DateTime.Now > end) throw new TimeoutException("dialogs so far: " + string.Join(" | ", Dialogs));
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        Form OpenDialog() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);

        void AnswerOpenDialog()
        {
            var dialog = OpenDialog();
            if (dialog == null) return;
            // A message box keeps its text in a private field; the caption tells its kind.
            var text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(dialog);
            Dialogs.Add(dialog.Text + ": " + text);
            if (answers.Count > 0) answers.Dequeue()(dialog);
            else Cancel(dialog);
        }

        public static string WriteFile(string name, string text, Encoding encoding = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "CDiff.Tests");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllText(path, text, encoding ?? new UTF8Encoding(false));
            return path;
        }

        /// <summary>Sets both file boxes and presses 読み込み.</summary>
        public void Read(string file1, string file2, params Action<Form>[] dialogs)
        {
            Find<TextBox>("TextBox1").Text = file1;
            Find<TextBox>("TextBox2").Text = file2;
            Answer(dialogs);
            Click(Find<Button>("btnRead"));
        }

        public static string[] Column(DataGridView grid, string name) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[name].Value?.ToString() ?? "").ToArray();

        /// <summary>Whether the column's header shows the red difference icon, as drawn on screen.</summary>
        public static bool HeaderMarked(DataGridView grid, string column)
        {
            var header = grid.GetCellDisplayRectangle(grid.Columns[column].Index, -1, false);
            using (var bitmap = new Bitmap(grid.Width, grid.Height))
            {
                grid.DrawToBitmap(bitmap, new Rectangle(0, 0, grid.Width, grid.Height));
                for (int x = header.Left; x < header.Right; x++)
                    for (int y = header.Top; y < header.Bottom; y++)
                    {
                        Color c = bitmap.GetPixel(x, y);
                        if (c.R > 200 && c.G < 80 && c.B < 80) return true;
                    }
            }
            return false;
        }

        public void Dispose()
        {
            timer.Dispose();
            Main.Close();
            Main.Dispose();
        }
    }
}
