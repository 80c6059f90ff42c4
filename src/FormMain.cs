/*
 * Compares two delimited text files row by row and shows them side by side in two linked read-only
 * grids. A read detects each file's encoding, reads both headers, lets the user pick key columns
 * and loads both tables. CreateAllItem then writes a key and a joined-row value into helper
 * columns. ChangeSort pads keys missing on one side through GetNotExistsRecord and binds both
 * tables sorted by key, and CheckDiff colours the differences. The tables, views and
 * diffColumnList are shared by the paint, navigation and sync handlers, and ClearDataGridView
 * detaches the sync handlers that only a completed read attaches again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using CDiff.Properties;
using BrarovexSoftwareCore;

namespace CDiff
{
    public partial class FormMain : SYTATIAFormBase
    {
        /// <summary>
        /// Table for each file, replaced by each read; after loading it also holds the SORT_KEY,
        /// DIFF_STATUS and ALL_ROW_DATA helper columns, which are added empty so ChangeSort can
        /// sort them and CheckDiff can fill them.
        /// </summary>
        public DataTable dtCsv1 = new DataTable();
        public DataTable dtCsv2 = new DataTable();

        /// <summary>
        /// Set to each table's DefaultView in ChangeSort and sorted by SORT_KEY; with grid column
        /// sorting turned off, grid row N and view row N refer to the same record, which CheckDiff
        /// and the navigation buttons rely on.
        /// </summary>
        public DataView dvCsv1 = new DataView();
        public DataView dvCsv2 = new DataView();

        /// <summary>
        /// 差異確認時のソート用列名
        /// </summary>
        public string SORT_KEY = Properties.Resources.key;

        /// <summary>
        /// 比較差異結果
        /// </summary>
        private string DIFF_STATUS = Properties.Resources.diff_status;

        /// <summary>
        /// 行全体結合データ
        /// </summary>
        private string ALL_ROW_DATA = Properties.Resources.all_row_data;

        /// <summary>
        /// 前回読み込んだファイル１のヘッダデータ
        /// </summary>
        private string beforeHeader = null;

        /// <summary>
        /// 該当行無し
        /// </summary>
        readonly string 該当行無し = Properties.Resources.no_line;

        /// <summary>
        /// 差異あり
        /// </summary>
        readonly string 差異有り = Properties.Resources.diff_exists_short;

        /// <summary>
        /// Maps each grid column's header text to whether CheckDiff found a difference in that data
        /// column; PaintHeader_ErrorIcon draws the icon only on headers mapped to true, and the
        /// helper columns stay false.
        /// </summary>
        private Dictionary<string, bool> diffColumnList = new Dictionary<string, bool>();

        /// <summary>
        /// File name looked up in the application's startup folder at load time.
        /// </summary>
        private const string ERROR_ICON = "ErrorIcon.png";

        /// <summary>
        /// Stays null when the icon file is missing, which makes PaintHeader_ErrorIcon return at
        /// once so the headers paint normally.
        /// </summary>
        Bitmap headerErrorIcon;

        public FormMain()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Sets the version label, resets the grids, wires drag and drop, loads the header icon and
        /// fills the path boxes from the command line; any exception is reported and the form still
        /// opens.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {


            try
            {
                Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                lblVer.Text = $"Ver {ver.Major}.{ver.Minor}.{ver.Build}";

                // Resetting first leaves the navigation buttons and the key search menu disabled
                // until a read finishes.
                ClearDataGridView();
                EnableDragAndDrop();
                //DataGridViewのDoubleBuffered（ダブルバッファリング）をTrueにする
                typeof(DataGridView).GetProperty("DoubleBuffered",
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.NonPublic).
                    SetValue(this.DataGridView1, true, null);
                // The same reflection call is repeated for the second grid; DoubleBuffered is not
                // public on DataGridView, which is why it cannot be set directly.
                typeof(DataGridView).GetProperty("DoubleBuffered",
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.NonPublic).
                    SetValue(this.DataGridView2, true, null);

                //画像読み込み
                string path = Path.Combine(Application.StartupPath, ERROR_ICON);

                // A missing icon is reported but does not stop loading; only the header icons are
                // lost.
                if (!File.Exists(path))
                {
                    SYTATIAMsg.Err(path + "ファイルが存在しません", null);
                }
                else
                {
                    headerErrorIcon = new Bitmap(path);
                }

                //ドラッグ＆ドロップ起動の場合
                bool csv1OK = false;
                bool csv2OK = false;

                // Element 0 is the program path, so files passed on the command line start at
                // element 1.
                string[] args = Environment.GetCommandLineArgs();

                // Only paths that exist and end in .csv or .tsv, in any letter case, are put in
                // the boxes; anything else is ignored without a message.
                if (args.Length > 1 && File.Exists(args[1]))
                {
                    string ex = Path.GetExtension(args[1]).ToLower();
                    if (ex == ".csv" || ex == ".tsv")
                    {
                        TextBox1.Text = args[1];
                        JSKGUITool.MoveCaretLast(TextBox1);
                        csv1OK = true;
                    }
                }
                if (args.Length > 2 && File.Exists(args[2]))
                {
                    string ex = Path.GetExtension(args[2]).ToLower();
                    if (ex == ".csv" || ex == ".tsv")
                    {
                        TextBox2.Text = args[2];
                        JSKGUITool.MoveCaretLast(TextBox2);
                        csv2OK = true;
                    }
                }

                // The read starts on its own only when both arguments were accepted; with a single
                // file the user still has to pick the second one.
                if (csv1OK && csv2OK)
                {
                    btnRead.PerformClick();
                }

            }
            catch (Exception ex)
            {
                SYTATIAMsg.Err("フォームロード時にエラー発生", ex);
            }

        }

        #region ファイル選択

        /// <summary>
        /// Both path boxes and both grids accept dropped files; which path box receives the name is
        /// decided from the sender in FileName_DragDrop.
        /// </summary>
        private void EnableDragAndDrop()
        {
            TextBox1.DragEnter += new DragEventHandler(FileName_DragEnter);
            TextBox2.DragEnter += new DragEventHandler(FileName_DragEnter);
            TextBox1.DragDrop += new DragEventHandler(FileName_DragDrop);
            TextBox2.DragDrop += new DragEventHandler(FileName_DragDrop);
            DataGridView1.DragEnter += new DragEventHandler(FileName_DragEnter);
            DataGridView2.DragEnter += new DragEventHandler(FileName_DragEnter);
            DataGridView1.DragDrop += new DragEventHandler(FileName_DragDrop);
            DataGridView2.DragDrop += new DragEventHandler(FileName_DragDrop);
        }

        private void btnCsvSelect1_Click(object sender, EventArgs e)
        {
            SelectCSVFile(TextBox1);
        }

        private void btnCsvSelect2_Click(object sender, EventArgs e)
        {
            SelectCSVFile(TextBox2);
        }

        /// <summary>
        /// Shows a file dialog starting at the desktop and writes the chosen path into the given
        /// box, with the caret moved to the end; cancelling leaves the box unchanged.
        /// </summary>
        private void SelectCSVFile(TextBox txt)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            ofd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            ofd.Filter = "CSVファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            ofd.Title = "CSVファイルを選択してください";
            ofd.RestoreDirectory = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                txt.Text = ofd.FileName;
                JSKGUITool.MoveCaretLast(txt);
            }

        }

        /// <summary>
        /// Only file drops get the copy effect; other dragged data keeps the default effect of
        /// none, so DragDrop is not raised for it.
        /// </summary>
        private void FileName_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Takes only the first dropped file, with no extension check, and clears the grids so
        /// earlier results are not left beside the new path.
        /// </summary>
        private void FileName_DragDrop(object sender, DragEventArgs e)
        {
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop, false);

            if (fileNames.Length == 0) return;

            ClearDataGridView();

            // TextBox1 is the default target, so any sender other than the four wired controls
            // would write to file 1.
            TextBox tb = TextBox1;

            if (sender == TextBox1 || sender == DataGridView1)
            {
                tb = TextBox1;
            }
            else if (sender == TextBox2 || sender == DataGridView2)
            {
                tb = TextBox2;
            }

            tb.Text = fileNames[0];
            JSKGUITool.MoveCaretLast(tb);
        }
        #endregion

        /// <summary>
        /// DataGrioViewデータとソートキー情報をクリアする
        /// </summary>
        private void ClearDataGridView()
        {

            // Puts the form back into the no-result state: navigation and key search disabled,
            // sync handlers detached, rows and grid columns removed, status labels emptied.
            btnNext.Enabled = false;
            btnPrev.Enabled = false;
            menuKeySearch.Enabled = false;

            // Handlers are removed before the columns are cleared so clearing does not run the
            // pairing code on half emptied grids. Removing a handler that is not attached does
            // nothing, so after any mix of clears and reads each handler is attached at most once.
            DataGridView1.Scroll -= new ScrollEventHandler(DataGridView1_Scroll);
            DataGridView2.Scroll -= new ScrollEventHandler(DataGridView2_Scroll);
            DataGridView1.ColumnWidthChanged -= new DataGridViewColumnEventHandler(DataGridView1_ColumnWidthChanged);
            DataGridView2.ColumnWidthChanged -= new DataGridViewColumnEventHandler(DataGridView2_ColumnWidthChanged);
            DataGridView1.RowHeightChanged -= new DataGridViewRowEventHandler(DataGridView1_RowHeightChanged);
            DataGridView2.RowHeightChanged -= new DataGridViewRowEventHandler(DataGridView2_RowHeightChanged);
            DataGridView1.CurrentCellChanged -= new EventHandler(DataGridView1_CurrentCellChanged);
            DataGridView2.CurrentCellChanged -= new EventHandler(DataGridView2_CurrentCellChanged);

            //変更データテーブルをクリア
            dtCsv1.Rows.Clear();
            // Only rows are removed from the tables; their columns stay, and a read replaces both
            // tables anyway.
            DataGridView1.Columns.Clear();

            dtCsv2.Rows.Clear();
            DataGridView2.Columns.Clear();

            //ステータスを確認できるように初期化
            statusLabel1.Text = "";
            statusLabel2.Text = "";

        }

        /// <summary>
        /// ファイルを読み込んでDataTableにロードする
        /// </summary>
        private async void btnRead_Click(object sender, EventArgs e)
        {
            // Runs the whole comparison. File reads and key building run on pool threads while the
            // awaits keep the window responsive; padding, binding and CheckDiff run on the UI
            // thread. Every exit, including the early returns after a failed check or a cancelled
            // dialog, passes through finally.
            try
            {
                progressBar1.Show();

                //ファイル存在チェック
                if (!SYTATIAFile.FileExists(TextBox1.Text))
                {
                    SYTATIAMsg.Err(Resources.file1_not_exists, null);
                    return;
                }
                if (!SYTATIAFile.FileExists(TextBox2.Text))
                {
                    SYTATIAMsg.Err(Resources.file2_not_exists, null);
                    return;
                }

                // Only the exact text of the two paths is compared.
                if (TextBox1.Text == TextBox2.Text)
                {//比較元と比較先のファイル名が一緒の場合
                    SYTATIAMsg.Err(Resources.file1_and_file2_same, null);
                    return;
                }

                // Layout is suspended for the form and both grids while columns and rows are
                // rebuilt; finally resumes it on every exit.
                Cursor.Current = Cursors.WaitCursor;

                SuspendLayout();
                DataGridView1.SuspendLayout();
                DataGridView2.SuspendLayout();

                btnRead.Enabled = false;


                //初期化
                ClearDataGridView();

                // A .tsv extension, in any letter case, clears the flag passed as the last
                // argument of each ConvertCsvToDataTable call; every other extension keeps it
                // true.
                bool csv1 = true;
                if (Path.GetExtension(TextBox1.Text).ToLower() == ".tsv")
                {
                    csv1 = false;
                }
                bool csv2 = true;
                if (Path.GetExtension(TextBox2.Text).ToLower() == ".tsv")
                {
                    csv2 = false;
                }


                showDebug(Resources.get_char_code);

                //文字コードを取得
                Encoding enc1 = null;
                Encoding enc2 = null;
                // Both encodings are detected at the same time; the two awaits wait for both,
                // whichever finishes first.
                var taskEncode1 = Task.Run(() =>
                {
                    enc1 = SYTATIAFile.GetEncode(TextBox1.Text);
                    GC.Collect();
                });
                var taskEncode2 = Task.Run(() =>
                {
                    enc2 = SYTATIAFile.GetEncode(TextBox2.Text);
                    GC.Collect();
                });
                await taskEncode1;
                await taskEncode2;

                // When detection gives no result the user is warned and SYTATIAConst.ENCODE_SJIS
                // is used, so the later reads always get an encoding.
                if (enc1 == null)
                {
                    SYTATIAMsg.Warn(lblFile1.Text + Resources.no_char_code_judges);
                    enc1 = SYTATIAConst.ENCODE_SJIS;
                }
                if (enc2 == null)
                {
                    SYTATIAMsg.Warn(lblFile2.Text + Resources.no_char_code_judges);
                    enc2 = SYTATIAConst.ENCODE_SJIS;
                }

                //ヘッダ部分の取得　こちらは先行タスク
                DataTable dtCsvHeader1 = null;
                DataTable dtCsvHeader2 = null;

                showDebug("ヘッダ名取得中・・・");
                // This pass gives true as the third argument, unlike the full loads later, and its
                // tables are used only for their column names.
                var taskCSVHeader1 = Task.Run(() =>
                {
                    dtCsvHeader1 = JSKCSV.ConvertCsvToDataTable(TextBox1.Text, enc1, true, chkNoHeader.Checked, false, null, csv1);
                    GC.Collect();
                });

                var taskCSVHeader2 = Task.Run(() =>
                {
                    dtCsvHeader2 = JSKCSV.ConvertCsvToDataTable(TextBox2.Text, enc2, true, chkNoHeader.Checked, false, null, csv2);
                    GC.Collect();
                });


                await taskCSVHeader1;
                await taskCSVHeader2;

                //ヘッダ名のチェック
                string header1 = "";
                // The names are joined with commas and the last comma removed; columns ID, Name,
                // Price give "ID,Name,Price", and the two strings decide whether the headers
                // match.
                for (int col = 0; col < dtCsvHeader1.Columns.Count; col++)
                {
                    header1 += dtCsvHeader1.Columns[col].ColumnName + ",";
                }
                header1 = header1.Substring(0, header1.Length - 1);

                string header2 = "";
                for (int col = 0; col < dtCsvHeader2.Columns.Count; col++)
                {
                    header2 += dtCsvHeader2.Columns[col].ColumnName + ",";
                }
                header2 = header2.Substring(0, header2.Length - 1);

                // Different header text with the same column count can go on after the user
                // confirms; a different count always stops the read. Either way, key choices,
                // joins and column names follow file 1.
                if (header1 != header2)
                {
                    if (dtCsvHeader1.Columns.Count != dtCsvHeader2.Columns.Count)
                    {
                        SYTATIAMsg.Err("ヘッダ数が一致しないため比較できません" + Environment.NewLine + Environment.NewLine +
                            "ヘッダ名１：" + header1 + Environment.NewLine + Environment.NewLine +
                            "ヘッダ名２：" + header2, null);
                        return;
                    }
                    else
                    {
                        if (SYTATIAMsg.Question("ヘッダ名が一致しません。比較ファイル１で指定されたファイルのヘッダ名を" +
                            "利用して比較を継続しますか？" + Environment.NewLine + Environment.NewLine +
                            "ヘッダ名１：" + header1 + Environment.NewLine + Environment.NewLine +
                            "ヘッダ名２：" + header2, MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        {
                            return;
                        }
                    }
                }

                showDebug("ヘッダ変更チェック中・・・");

                //ソートキー選択画面にヘッダ名を設定する
                if (header1 != beforeHeader)
                {
                    // The key list is rebuilt only when file 1's header text changes, so rereading
                    // files with the same header keeps the last chosen keys; on a rebuild the
                    // first column starts checked.
                    beforeHeader = header1;
                    checkedListBox1.Items.Clear();
                    for (int col = 0; col < dtCsvHeader1.Columns.Count; col++)
                    {
                        if (col == 0)
                        {
                            checkedListBox1.Items.Add(dtCsvHeader1.Columns[col].ColumnName, true);
                        }
                        else
                        {
                            checkedListBox1.Items.Add(dtCsvHeader1.Columns[col].ColumnName);
                        }
                    }
                }

                //ファイル読み込みは完了待ちにしない
                //先行でファイル読み込みを進める
                var taskLoadFile1 = Task.Run(() =>
                {
                    // Loading file 1 starts now and runs while the key dialog below is open; it is
                    // awaited only after the keys are chosen.
                    dtCsv1 = JSKCSV.ConvertCsvToDataTable(TextBox1.Text, enc1, false, chkNoHeader.Checked, chkNoHeader.Checked, null, csv1);
                    //初期表示時にソートを効かすために列を追加しておく
                    dtCsv1.Columns.Add(SORT_KEY);
                    // The helper columns are added with no data type, so they hold strings and
                    // SORT_KEY sorts as text, with "10" before "9".
                    dtCsv1.Columns.Add(DIFF_STATUS);
                    dtCsv1.Columns.Add(ALL_ROW_DATA);
                    GC.Collect();
                });

                ///////////////////////////////////////
                //ソートキーを選択する
                progressBar1.Hide();
                // The dialog gets this form; after it closes, its own checked list is copied back
                // here.
                FormSortKeySelect fss = new FormSortKeySelect(this);
                if (fss.ShowDialog() == DialogResult.Cancel)
                {
                    // Resetting beforeHeader makes the next read rebuild the key list from file
                    // 1's header.
                    beforeHeader = "";
                    fss.Dispose();
                    return;
                }
                progressBar1.Show();

                showDebug(Resources.all_read_file);

                //処理時間格納
                Stopwatch sw = Stopwatch.StartNew();

                //ソート情報を格納（次回起動時に利用）
                checkedListBox1.Items.Clear();
                // Copies each name and its check state from the dialog, so the choice is kept here
                // for the next read.
                for (int i = 0; i < fss.checkedListBox1.Items.Count; i++)
                {
                    checkedListBox1.Items.Add(fss.checkedListBox1.Items[i].ToString(), fss.checkedListBox1.GetItemChecked(i));
                }
                fss.Dispose();

                //ソートキーを取得する（チェックボックスにチェックを入れているもの）
                if (checkedListBox1.CheckedItems.Count == 0)
                {
                    // With nothing checked the first column becomes the key, so CreateAllItem
                    // always has at least one key column to build from.
                    checkedListBox1.SetItemChecked(0, true);
                }
                // This list is only tested for membership in CreateAllItem, so the key parts
                // follow column order, not the order in which they were checked.
                List<string> orderbyKey = new List<string>();
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    if (checkedListBox1.GetItemChecked(i))
                    {
                        orderbyKey.Add(checkedListBox1.Items[i].ToString());
                    }
                }

                //全列名取得
                string[] columnNames = new string[dtCsvHeader1.Columns.Count];
                // Column names come from file 1's header pass and exclude the helper columns, so
                // keys and joined row data use only file data.
                for (int i = 0; i < columnNames.Length; i++)
                {
                    columnNames[i] = dtCsvHeader1.Columns[i].ColumnName;
                }

                ///////////////////////////////////////
                await taskLoadFile1;

                // Building file 1's keys starts on a pool thread while file 2 is loaded below on
                // the UI thread.
                Task<DataTable> taskAddAllItem1 = CreateAllItem(dtCsv1, columnNames, orderbyKey);

                // File 2 is loaded after file 1 and is given file 1's header table as the sixth
                // argument.
                dtCsv2 = JSKCSV.ConvertCsvToDataTable(TextBox2.Text, enc2, false, chkNoHeader.Checked, chkNoHeader.Checked, dtCsvHeader1, csv2);
                //初期表示時にソートを効かすために列を追加しておく
                dtCsv2.Columns.Add(SORT_KEY);
                dtCsv2.Columns.Add(DIFF_STATUS);
                dtCsv2.Columns.Add(ALL_ROW_DATA);
                GC.Collect();

                Task<DataTable> taskAddAllItem2 = CreateAllItem(dtCsv2, columnNames, orderbyKey);


                //メソッドを利用する
                await taskAddAllItem1;
                await taskAddAllItem2;
                // ChangeSort needs both tables complete with keys: it pads missing keys, adds the
                // grid helper columns and binds the sorted views.
                ChangeSort();



                //差異チェック
                showDebug(Resources.diffing);
                bool diffExists = false;
                // CheckDiff runs after the views are bound, because it colours grid rows and cells
                // by the same index it reads from the views.
                diffExists = CheckDiff();


                // The joined-row column stays in the tables for comparison but is hidden from the
                // user.
                DataGridView1.Columns[ALL_ROW_DATA].Visible = false;
                DataGridView2.Columns[ALL_ROW_DATA].Visible = false;

                //ソートを不可にする/折り返しを効かせる
                foreach (DataGridViewColumn col in DataGridView1.Columns)
                {
                    // Header-click sorting is turned off so a grid never reorders away from its
                    // view; navigation and the sync handlers rely on row N meaning the same key in
                    // both grids.
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
                foreach (DataGridViewColumn col in DataGridView2.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                }
                // The sync handlers are attached only now, after rows are coloured and columns set
                // up, so that work does not trigger pairing between the grids.
                DataGridView1.Scroll += new ScrollEventHandler(DataGridView1_Scroll);
                DataGridView2.Scroll += new ScrollEventHandler(DataGridView2_Scroll);
                DataGridView1.ColumnWidthChanged += new DataGridViewColumnEventHandler(DataGridView1_ColumnWidthChanged);
                DataGridView2.ColumnWidthChanged += new DataGridViewColumnEventHandler(DataGridView2_ColumnWidthChanged);
                DataGridView1.RowHeightChanged += new DataGridViewRowEventHandler(DataGridView1_RowHeightChanged);
                DataGridView2.RowHeightChanged += new DataGridViewRowEventHandler(DataGridView2_RowHeightChanged);
                DataGridView1.CurrentCellChanged += new EventHandler(DataGridView1_CurrentCellChanged);
                DataGridView2.CurrentCellChanged += new EventHandler(DataGridView2_CurrentCellChanged);
                // The next and previous buttons stay disabled when nothing differs.
                if (diffExists)
                {//差異ありの場合
                    btnNext.Enabled = true;
                    btnPrev.Enabled = true;
                }
                //比較結果の列を固定列として左側にくっつける
                DataGridView1.Columns[DIFF_STATUS].Frozen = true;
                // Freezing DIFF_STATUS also freezes every column to its left, which includes
                // SORT_KEY added before it, so the key and the result stay in view during
                // horizontal scrolling.
                DataGridView1.Columns[DIFF_STATUS].DividerWidth = 2;
                DataGridView2.Columns[DIFF_STATUS].Frozen = true;
                DataGridView2.Columns[DIFF_STATUS].DividerWidth = 2;

                //文字コードを表示する
                statusLabel1.Text = Resources.file1_char_code + enc1.WebName;
                // WebName gives the encoding's short registered name, such as utf-8.
                statusLabel2.Text = Resources.file2_char_code + enc2.WebName;

                menuKeySearch.Enabled = true;

                sw.Stop();
                // The stopwatch starts after the key dialog closes, so time spent choosing keys is
                // not counted; 83,500 ms is shown as 00:01:23.5000000 by the "c" format.
                TimeSpan ts = new TimeSpan(0, 0, 0, 0, (int)sw.ElapsedMilliseconds);
                showDebug(Resources.read_all_time + ts.ToString("c"));

                progressBar1.Hide();
                SYTATIAMsg.Info(Resources.read_success + (diffExists ? Resources.diff_exists : Resources.diff_not_exists));


            }
            catch (Exception ex)
            {
                SYTATIAMsg.Err("読み込みボタン押下時にエラー発生", ex);
            }
            finally
            {
                // Runs on every exit, including the early returns, and restores the button,
                // cursor, layout and progress bar.
                btnRead.Enabled = true;
                lblDebug.Hide();
                Cursor.Current = Cursors.Default;

                DataGridView1.ResumeLayout();
                DataGridView2.ResumeLayout();
                ResumeLayout();

                progressBar1.Hide();
            }

        }


        /// <summary>
        /// ソートとソートキー列追加
        /// </summary>
        private void ChangeSort()
        {

            // Padding must come first so both tables hold the same count for every key before they
            // are bound and sorted.
            GetNotExistsRecord();


            DataGridView1.SuspendLayout();
            DataGridView2.SuspendLayout();


            //自動列サイズ調整を行わない
            DataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            // Automatic column, row and header sizing is switched off before binding, so sizes are
            // not derived from cell contents.
            DataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            DataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            DataGridView2.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            DataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            DataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;


            //DGVへ追加したデータテーブルを各データグリッドビューに取り込む
            DataGridViewTextBoxColumn dgtgv_addItem = new DataGridViewTextBoxColumn();
            // Each grid gets its own column objects because one column instance can belong to only
            // one grid; all three bind by DataPropertyName to the helper columns of the same name.
            dgtgv_addItem.HeaderText = SORT_KEY;
            dgtgv_addItem.Name = dgtgv_addItem.HeaderText;
            dgtgv_addItem.DataPropertyName = dgtgv_addItem.Name;

            DataGridViewTextBoxColumn dgtgv_addItem2 = new DataGridViewTextBoxColumn();
            dgtgv_addItem2.HeaderText = SORT_KEY;
            dgtgv_addItem2.Name = dgtgv_addItem2.HeaderText;
            dgtgv_addItem2.DataPropertyName = dgtgv_addItem2.Name;


            DataGridViewTextBoxColumn dgtgv_addItemDiffStatus = new DataGridViewTextBoxColumn();
            dgtgv_addItemDiffStatus.HeaderText = DIFF_STATUS;
            dgtgv_addItemDiffStatus.Name = dgtgv_addItemDiffStatus.HeaderText;
            // The status column gets a fixed width of 75 since automatic sizing is off.
            dgtgv_addItemDiffStatus.Width = 75;
            dgtgv_addItemDiffStatus.DataPropertyName = dgtgv_addItemDiffStatus.Name;

            DataGridViewTextBoxColumn dgtgv_addItemDiffStatus2 = new DataGridViewTextBoxColumn();
            dgtgv_addItemDiffStatus2.HeaderText = DIFF_STATUS;
            dgtgv_addItemDiffStatus2.Name = dgtgv_addItemDiffStatus2.HeaderText;
            dgtgv_addItemDiffStatus2.Width = 75;
            dgtgv_addItemDiffStatus2.DataPropertyName = dgtgv_addItemDiffStatus2.Name;

            DataGridViewTextBoxColumn dgtgv_addItemAllRowData = new DataGridViewTextBoxColumn();
            dgtgv_addItemAllRowData.HeaderText = ALL_ROW_DATA;
            dgtgv_addItemAllRowData.Name = dgtgv_addItemAllRowData.HeaderText;
            dgtgv_addItemAllRowData.DataPropertyName = dgtgv_addItemAllRowData.Name;

            DataGridViewTextBoxColumn dgtgv_addItemAllRowData2 = new DataGridViewTextBoxColumn();
            dgtgv_addItemAllRowData2.HeaderText = ALL_ROW_DATA;
            dgtgv_addItemAllRowData2.Name = dgtgv_addItemAllRowData2.HeaderText;
            dgtgv_addItemAllRowData2.DataPropertyName = dgtgv_addItemAllRowData2.Name;



            // Added before the data source is set, so in each grid the helper columns come ahead
            // of the columns for the file data.
            DataGridView1.Columns.AddRange(dgtgv_addItem, dgtgv_addItemDiffStatus, dgtgv_addItemAllRowData);
            DataGridView2.Columns.AddRange(dgtgv_addItem2, dgtgv_addItemDiffStatus2, dgtgv_addItemAllRowData2);

            // The views are each table's DefaultView, so setting Sort below also orders what the
            // grids show; rows with equal keys end up next to each other in both views.
            dvCsv1 = dtCsv1.DefaultView;
            dvCsv2 = dtCsv2.DefaultView;

            DataGridView1.DataSource = dvCsv1;
            DataGridView2.DataSource = dvCsv2;

            dvCsv1.Sort = SORT_KEY;
            dvCsv2.Sort = SORT_KEY;


            DataGridView1.ResumeLayout();
            DataGridView2.ResumeLayout();

            //明示的にGCを実行する
            GC.Collect();

        }

        /// <summary>
        /// ソートキー取得
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="columnNames"></param>
        /// <param name="orderbyKey"></param>
        /// <returns></returns>
        private async Task<DataTable> CreateAllItem(DataTable dt, string[] columnNames, List<string> orderbyKey)
        {
            // Runs on a pool thread and writes two helper cells into every row of dt, returning
            // the same table. For columns ID, Name, Price with ID and Price as keys, a row 7, pen,
            // 120 gets SORT_KEY "7\t120" and ALL_ROW_DATA "7\tpen\t120\t".
            return await Task.Run(() =>
            {
                StringBuilder allRowData = new StringBuilder(10000);
                StringBuilder sortKey = new StringBuilder(10000);

                // BeginLoadData suspends notifications, index upkeep and constraints while every
                // row is written; EndLoadData below turns them back on.
                dt.BeginLoadData();
                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    //初期化
                    sortKey.Length = 0;
                    allRowData.Length = 0;

                    //ソートキー行を探して結果格納
                    // Each cell is followed by a tab, so cells that only split the same text
                    // differently do not join into the same row data or key.
                    foreach (string col in columnNames)
                    {
                        //全列の情報を取得
                        allRowData.Append(dt.Rows[row][col].ToString()).Append('\t');

                        // orderbyKey is only tested for membership, so key parts always follow
                        // file column order.
                        if (orderbyKey.Contains(col))
                        {
                            sortKey.Append(dt.Rows[row][col].ToString()).Append('\t');
                        }
                    }

                    //ソートキー情報を格納
                    // The last tab is left out, so a single key column keeps the file's value.
                    dt.Rows[row][SORT_KEY] = sortKey.ToString(0, sortKey.Length - 1);

                    //全行結合情報
                    dt.Rows[row][ALL_ROW_DATA] = allRowData.ToString();
                    //明示的にGCを実行する
                    if (row % 10000 == 0)
                    {
                        // Row 0 also matches, so collection runs at rows 0, 10000, 20000 and so
                        // on.
                        GC.Collect();
                    }
                }
                dt.EndLoadData();

                SYTATIATool.ObjectDestroy(allRowData);
                SYTATIATool.ObjectDestroy(sortKey);

                return dt;
            });

        }

        /// <summary>
        /// キーと全データ結合タスクを非同期に動かす
        /// </summary>
        /// <param name="columnNames"></param>
        /// <param name="orderbyKey"></param>
        /// <returns></returns>
        private async Task SetKeyAndAll(string[] columnNames, List<string> orderbyKey)
        {
            showDebug("比較ファイル１と２の全項目結合中・・・");
            //比較ファイル
            var task1 = CreateAllItem(dtCsv1, columnNames, orderbyKey);

            var task2 = CreateAllItem(dtCsv2, columnNames, orderbyKey);


            await task1;
            await task2;

            dtCsv1 = task1.Result;
            dtCsv2 = task2.Result;

            //明示的にGCを実行する
            GC.Collect();
        }


        /// <summary>
        /// 存在しないレコード見る（比較ファイル１にしかないレコードと、比較ファイル２にしかないレコード）
        /// </summary>
        private void GetNotExistsRecord()
        {

            // Adds placeholder rows so that each key occurs equally often in both tables. A key
            // found twice in file 1 and once in file 2 gets one row added to file 2, holding only
            // the key and 該当行無し; the second pass does the same in the other direction.
            dtCsv1.BeginLoadData();
            dtCsv2.BeginLoadData();

            //1にしか存在しないキーを2に追加
            showDebug("未存在行抽出中（比較ファイル１→２）・・・");
            dtCsv2.DefaultView.Sort = SORT_KEY;

            // Only directly repeated keys are skipped; a key that comes back later is checked
            // again, but by then the counts already match and nothing more is added.
            string before = "";
            for (int row1 = 0; row1 < dtCsv1.Rows.Count; row1++)
            {
                string key = dtCsv1.Rows[row1][SORT_KEY].ToString();

                //一つ前のキーと一緒の場合はスキップ
                if (before == key) continue;

                before = key;

                // Single quotes are doubled because the key sits inside a quoted DataTable filter
                // literal; a key it's becomes 'it''s'.
                DataRow[] dr2 = dtCsv2.Select(SORT_KEY + " = '" + key.Replace("'", "''") + "' ");

                DataRow[] dr1 = dtCsv1.Select(SORT_KEY + " = '" + key.Replace("'", "''") + "' ");

                // Only a shortfall on the file 2 side adds rows here; when file 2 has more, the
                // loop bound is negative, nothing runs, and the second pass adds the rows to file
                // 1.
                if (dr1.Length != dr2.Length)
                {//行数が異なる場合は行をデータテーブルに追加する
                    for (int add = 0; add < dr1.Length - dr2.Length; add++)
                    {
                        DataRow newRow = dtCsv2.NewRow();
                        newRow.BeginEdit();
                        newRow[SORT_KEY] = key;
                        newRow[DIFF_STATUS] = 該当行無し;
                        newRow.EndEdit();
                        dtCsv2.Rows.Add(newRow);
                    }
                }

            }

            //明示的にGCを実行する
            GC.Collect();

            //2にしか存在しないキーを1に追加
            showDebug("未存在行抽出中（比較ファイル２→１）・・・");
            dtCsv1.DefaultView.Sort = SORT_KEY;

            before = "";
            // This pass also visits the rows just added to dtCsv2, but their keys already match
            // file 1's count, so they add nothing.
            for (int row2 = 0; row2 < dtCsv2.Rows.Count; row2++)
            {
                string key = dtCsv2.Rows[row2][SORT_KEY].ToString();

                //一つ前のキーと一緒の場合はスキップ
                if (before == key) continue;

                before = key;

                DataRow[] dr1 = dtCsv1.Select(SORT_KEY + " = '" + key.Replace("'", "''") + "' ");

                DataRow[] dr2 = dtCsv2.Select(SORT_KEY + " = '" + key.Replace("'", "''") + "' ");

                if (dr1.Length != dr2.Length)
                {//行数が異なる場合は行をデータテーブルに追加する
                    for (int add = 0; add < dr2.Length - dr1.Length; add++)
                    {
                        DataRow newRow = dtCsv1.NewRow();
                        newRow.BeginEdit();
                        newRow[SORT_KEY] = key;
                        newRow[DIFF_STATUS] = 該当行無し;
                        newRow.EndEdit();
                        dtCsv1.Rows.Add(newRow);
                    }
                }

            }

            //明示的にGCを実行する
            GC.Collect();

            dtCsv1.EndLoadData();
            dtCsv2.EndLoadData();

        }



        /// <summary>
        /// 差異チェック（差異あり：true、差異なし：false）
        /// </summary>
        /// <returns></returns>
        private bool CheckDiff()
        {

            try
            {
                // Compares the two views row by row; padding has made each key's count equal, so
                // both views have the same length and row N holds the same key. A row whose joined
                // data differs is shaded, marked 差異有り unless it is a placeholder, and checked
                // column by column. Returns true when any row differs; a failure is rethrown
                // wrapped, and finally ends the bulk load and layout suspension.
                bool retVal = false;

                // Rebuilt on each run from grid header text, so marks from an earlier comparison
                // do not carry over.
                diffColumnList.Clear();

                //DataGridViewの走査はForで回していかないと処理速度が落ちる
                for (int i = 0; i < DataGridView1.Columns.Count; i++)
                {
                    diffColumnList.Add(DataGridView1.Columns[i].HeaderText, false);
                }

                DataGridView1.SuspendLayout();
                DataGridView2.SuspendLayout();

                dtCsv1.BeginLoadData();
                dtCsv2.BeginLoadData();

                // Rows with a difference are shaded with this light yellow; the cells that differ
                // get pink on top.
                Color diffColor = Color.FromArgb(255, 255, 128);

                //DataGridViewの背景色
                Color cellBackColorDiff = Color.Pink;

                for (int row = 0; row < dvCsv1.Count; row++)
                {
                    //全行結合チェックして、NGであれば明細のチェックを行う
                    if (dvCsv1[row][ALL_ROW_DATA].ToString() != dvCsv2[row][ALL_ROW_DATA].ToString())
                    {
                        // Placeholder rows have an empty ALL_ROW_DATA, so a key missing on one
                        // side always counts as a difference.
                        retVal = true;

                        //行の背景色変更
                        DataGridView1.Rows[row].DefaultCellStyle.BackColor = diffColor;
                        DataGridView2.Rows[row].DefaultCellStyle.BackColor = diffColor;

                        //比較結果に差異ありを設定
                        if (dvCsv1[row][DIFF_STATUS].ToString() != 該当行無し)
                        {
                            // A placeholder keeps 該当行無し; only its partner row on the other side is
                            // marked 差異有り.
                            dvCsv1[row][DIFF_STATUS] = 差異有り;
                        }
                        if (dvCsv2[row][DIFF_STATUS].ToString() != 該当行無し)
                        {
                            dvCsv2[row][DIFF_STATUS] = 差異有り;
                        }

                        for (int col = 0; col < DataGridView1.Columns.Count; col++)
                        {
                            // The grid lists the helper columns first, so the row is read by the
                            // grid column's bound name, not by its index.
                            string propName = DataGridView1.Columns[col].DataPropertyName;
                            if (dvCsv1[row][propName].ToString() != dvCsv2[row][propName].ToString())
                            {
                                // Helper columns can differ too, such as DIFF_STATUS beside a
                                // placeholder or the hidden joined data, and their cells are
                                // coloured, but they never mark a header.
                                string colName = DataGridView1.Columns[col].HeaderText;
                                if (colName != SORT_KEY &&
                                    colName != DIFF_STATUS &&
                                    colName != ALL_ROW_DATA)
                                {
                                    diffColumnList[DataGridView1.Columns[col].HeaderText] = true;
                                }

                                //該当セルの背景色変更
                                DataGridView1[col, row].Style.BackColor = cellBackColorDiff;
                                DataGridView2[col, row].Style.BackColor = cellBackColorDiff;
                                // Setting ErrorText makes each grid show its error glyph in the
                                // row header of that row.
                                DataGridView1.Rows[row].ErrorText = 差異有り;
                                DataGridView2.Rows[row].ErrorText = 差異有り;
                            }

                        }
                    }

                    //10000行読み込みで明示的にGCを発行する
                    if (row % 10000 == 0)
                    {
                        // The count shown is row + 1, so the label reads 1, 10001, 20001 and so
                        // on.
                        showDebug("差異抽出中・・・  " + (row + 1) + " 行読み込み完了");
                        GC.Collect();
                    }
                }

                return retVal;
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception, and btnRead_Click reports
                // the wrapper.
                throw new Exception("差異チェック中にエラー発生", ex);
            }
            finally
            {
                dtCsv1.EndLoadData();
                dtCsv2.EndLoadData();

                DataGridView1.ResumeLayout();
                DataGridView2.ResumeLayout();
            }
        }

        /// <summary>
        /// デバッグ情報の表示
        /// </summary>
        /// <param name="msg"></param>
        private void showDebug(string msg)
        {
            // Shows the label with the progress text prefix and pumps pending window messages so
            // the text repaints while the caller holds the UI thread.
            lblDebug.Show();
            lblDebug.Text = Resources.process_status + msg;
            Application.DoEvents();
        }
        #region スクロールと行・セル連動タスク

        private void DataGridView1_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            // Row heights are copied to the same index in the other grid; both grids have equal
            // row counts after a read, so the index exists.
            DataGridView2.Rows[e.Row.Index].Height = e.Row.Height;
        }

        private void DataGridView2_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            DataGridView1.Rows[e.Row.Index].Height = e.Row.Height;
        }

        private void DataGridView1_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Widths are copied by column index, so a column keeps the width of the column at the
            // same position in the other grid.
            DataGridView2.Columns[e.Column.Index].Width = e.Column.Width;
        }
        private void DataGridView2_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DataGridView1.Columns[e.Column.Index].Width = e.Column.Width;
        }

        /// <summary>
        /// Copies this grid's scroll position to DataGridView2. The partner's Scroll handler is
        /// detached meanwhile, so moving DataGridView2 does not scroll DataGridView1 back; finally
        /// attaches it again, even after an error.
        /// </summary>
        private void DataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                DataGridView2.Scroll -= new ScrollEventHandler(DataGridView2_Scroll);

                //水平スクロール位置をDataGridView2に合わせる
                DataGridView2.HorizontalScrollingOffset = DataGridView1.HorizontalScrollingOffset;


                // Vertical scrolls take the new first row index from the event; horizontal scrolls
                // copy both the pixel offset above and the first visible column.
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                {
                    //垂直スクロール位置をDataGridView2に合わせる
                    DataGridView2.FirstDisplayedScrollingRowIndex = e.NewValue;
                }
                else
                {
                    //水平スクロールだった場合は初宅の表示列をDataGridView2に合わせる
                    DataGridView2.FirstDisplayedScrollingColumnIndex = DataGridView1.FirstDisplayedScrollingColumnIndex;
                }
            }
            catch (Exception ex)
            {
                SYTATIAMsg.Err("DataGridView1を起点にしたスクロール連動にてエラー発生", ex);
            }
            finally
            {
                DataGridView2.Scroll += new ScrollEventHandler(DataGridView2_Scroll);
            }


        }

        /// <summary>
        /// Same pairing as DataGridView1_Scroll with the roles of the two grids swapped.
        /// </summary>
        private void DataGridView2_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                DataGridView1.Scroll -= new ScrollEventHandler(DataGridView1_Scroll);

                //水平スクロール位置をDataGridView1に合わせる
                DataGridView1.HorizontalScrollingOffset = DataGridView2.HorizontalScrollingOffset;


                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                {
                    //垂直スクロール位置をDataGridView1に合わせる
                    DataGridView1.FirstDisplayedScrollingRowIndex = e.NewValue;
                }
                else
                {
                    //水平スクロールだった場合は初宅の表示列をDataGridView1に合わせる
                    DataGridView1.FirstDisplayedScrollingColumnIndex = DataGridView2.FirstDisplayedScrollingColumnIndex;
                }
            }
            catch (Exception ex)
            {
                SYTATIAMsg.Err("DataGridView2を起点にしたスクロール連動にてエラー発生", ex);
            }
            finally
            {
                DataGridView1.Scroll += new ScrollEventHandler(DataGridView1_Scroll);
            }


        }


        /// <summary>
        /// Moves DataGridView2's current cell to the same column and row; when DataGridView1 has no
        /// current cell the access throws and the error is shown.
        /// </summary>
        private void DataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                DataGridView2.CurrentCell = DataGridView2[DataGridView1.CurrentCell.ColumnIndex,
                    DataGridView1.CurrentCell.RowIndex];
            }
            catch (Exception ex)
            {
                SYTATIAMsg.Err("DataGridView1を起点にしたセル移動連動時にエラー発生", ex);
            }

        }

        private void DataGridView2_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                DataGridView1.CurrentCell = DataGridView1[DataGridView2.CurrentCell.ColumnIndex,
                    DataGridView2.CurrentCell.RowIndex];
            }
            catch (Exception ex)
            {
                SYTATIAMsg.Err("DataGridView2を起点にしたセル移動連動時にエラー発生", ex);
            }

        }
        #endregion

        #region 次の差異箇所移動
        /// <summary>
        ///  次の差異箇所移動
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Walks down from the row after the first selected cell and stops at the first row
            // whose DIFF_STATUS in file 1's view is 該当行無し or 差異有り. Checking file 1 alone is
            // enough, since a placeholder in file 2 leaves file 1's row marked 差異有り. Both grids
            // are moved and scrolled to the found row.
            if (DataGridView1.Rows.Count == 0)
            {
                SYTATIAMsg.Info("差異はありません");
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                bool findOK = false;

                // With row 4 selected, rows 5 onward are checked.
                for (int row = DataGridView1.SelectedCells[0].RowIndex + 1; row <
                    DataGridView1.Rows.Count; row++)
                {
                    string diffStatus = SYTATIATool.ConvertNullToSpace(dvCsv1[row][DIFF_STATUS]);

                    if (diffStatus == 該当行無し || diffStatus == 差異有り)
                    {
                        // The column of the current cell is kept; only the row changes.
                        DataGridView1.CurrentCell = DataGridView1[DataGridView1.CurrentCell.ColumnIndex, row];
                        DataGridView1.FirstDisplayedScrollingRowIndex = row;
                        DataGridView2.CurrentCell = DataGridView2[DataGridView1.CurrentCell.ColumnIndex, row];
                        DataGridView2.FirstDisplayedScrollingRowIndex = row;
                        findOK = true;
                        break;
                    }

                    if (findOK)
                    {
                        break;
                    }
                }

                // Reaching the end without a match only shows a message; the search does not wrap
                // to the top.
                if (findOK == false)
                {
                    SYTATIAMsg.Info("一番下まで検索しました");
                }
            }
            catch (Exception ex)
            {
                SYTATIAMsg.Err(btnNext.Text + "ボタン押下時にエラー発生", ex);

            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 前の差異箇所移動
        /// <summary>
        /// 前の差異箇所移動
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Same as btnNext_Click but walks upward from the row before the selection down to row
            // 0, without wrapping.
            if (DataGridView1.Rows.Count == 0)
            {
                SYTATIAMsg.Info("差異はありません");
                return;
            }


            try
            {
                Cursor = Cursors.WaitCursor;

                bool findOK = false;
                for (int row = DataGridView1.SelectedCells[0].RowIndex - 1; row > -1; row--)
                {
                    string diffStatus = SYTATIATool.ConvertNullToSpace(dvCsv1[row][DIFF_STATUS]);

                    if (diffStatus == 該当行無し || diffStatus == 差異有り)
                    {
                        DataGridView1.CurrentCell = DataGridView1[DataGridView1.CurrentCell.ColumnIndex, row];
                        DataGridView1.FirstDisplayedScrollingRowIndex = row;
                        DataGridView2.CurrentCell = DataGridView2[DataGridView1.CurrentCell.ColumnIndex, row];
                        DataGridView2.FirstDisplayedScrollingRowIndex = row;
                        findOK = true;
                        break;
                    }

                    if (findOK)
                    {
                        break;
                    }
                }

                if (findOK == false)
                {
                    SYTATIAMsg.Info("一番上まで検索しました");
                }
            }
            catch (Exception ex)
            {
                SYTATIAMsg.Err(btnPrev.Text + "ボタン押下時にエラー発生", ex);

            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion

        private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
        }

        /// <summary>
        /// Shows four resource lines followed by the version label text set at load.
        /// </summary>
        private void バージョン情報ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SYTATIAMsg.Info(Resources.ver1 + Environment.NewLine +
                        Resources.ver2 + Environment.NewLine +
                        Resources.ver3 + Environment.NewLine +
                        Resources.ver4 + Environment.NewLine +
                        lblVer.Text);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.software-vendor.example/");
        }

        /// <summary>
        /// Each grid paints the row number in its row header first, then PaintHeader_ErrorIcon may
        /// take over a column header.
        /// </summary>
        private void DataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {

            //行ヘッダに行番号を表示
            JSKGUITool.DataGridViewDrawLineNumber(sender, e, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

            //エラーアイコン表示
            PaintHeader_ErrorIcon((DataGridView)sender, e);
        }

        private void DataGridView2_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //行ヘッダに行番号を表示
            JSKGUITool.DataGridViewDrawLineNumber(sender, e, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

            //エラーアイコン表示
            PaintHeader_ErrorIcon((DataGridView)sender, e);
        }

        /// <summary>
        /// Replaces default painting for the header of a column that differs: background first,
        /// then the icon, then border and text on top, and marks the event handled. Other cells and
        /// unmarked headers paint normally.
        /// </summary>
        private void PaintHeader_ErrorIcon(DataGridView sender, DataGridViewCellPaintingEventArgs e)
        {

            //画像が存在しない場合はスキップ
            if (headerErrorIcon == null) return;

            // 列ヘッダ以外は除外
            if (e.ColumnIndex > -1 && e.RowIndex == -1)
            {

                // The lookup is by header text, the same key CheckDiff used to fill
                // diffColumnList.
                string val = sender.Columns[e.ColumnIndex].HeaderText;

                if (diffColumnList.ContainsKey(val) && diffColumnList[val])
                {
                    //列ヘッダのスタイルを継承したレクトタングルを作成
                    Rectangle rect = e.CellBounds;

                    //座標を右寄せにする
                    rect.X = rect.X + rect.Size.Width - 16;
                    rect.Size = new Size(12, 12);
                    // The icon sits 16 pixels in from the header's right edge, is 12 by 12, and
                    // its Y becomes 6, half its own height, measured from the grid's top; a header
                    // at X 100 with width 80 puts it at (164, 6).
                    rect.Y = rect.Size.Height / 2;

                    // Only the background parts requested for this paint are drawn first so the
                    // icon is not covered; the remaining parts are painted after it.
                    DataGridViewPaintParts paintBgParts = e.PaintParts &
                        (DataGridViewPaintParts.Background | DataGridViewPaintParts.SelectionBackground);
                    //列ヘッダの背景を描画
                    e.Paint(e.ClipBounds, paintBgParts);

                    //イメージを描画
                    e.Graphics.DrawImage(headerErrorIcon, rect);

                    //上記２行で消した背景以外の枠や列ヘッダの表示文字列を描画
                    DataGridViewPaintParts paintPartsExceptBackground = e.PaintParts & ~paintBgParts;
                    e.Paint(e.ClipBounds, paintPartsExceptBackground);

                    //独自に描画したため既定の描画動作を止める
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Holds the most recently opened search window; each menu click opens a new one.
        /// </summary>
        FormSearch frmSearch;
        private void menuKeySearch_Click(object sender, EventArgs e)
        {
            // The new window gets this form and is kept on top of other windows.
            frmSearch = new FormSearch(this);
            frmSearch.TopMost = true;
            frmSearch.Show();
        }

        private void FormMain_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing the main form also minimizes the search window and clears its topmost
            // setting; any other size change restores it and makes it topmost again. Before any
            // search window opens, nothing happens.
            if (this.WindowState == FormWindowState.Minimized)
            {
                if (frmSearch == null) return;
                frmSearch.TopMost = false;
                frmSearch.WindowState = FormWindowState.Minimized;
            }
            else
            {
                if (frmSearch == null) return;
                frmSearch.TopMost = true;
                frmSearch.WindowState = FormWindowState.Normal;
            }
        }
    }
}
