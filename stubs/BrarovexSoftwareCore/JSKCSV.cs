// Stand-in for the maker's BrarovexSoftwareCore library, which can't be had: CSV/TSV reading.
// The parsing is handed on to Microsoft.VisualBasic.FileIO.TextFieldParser.
using System.Data;
using System.Text;
using Microsoft.VisualBasic.FileIO;

namespace BrarovexSoftwareCore
{
    public static class JSKCSV
    {
        /// <summary>
        /// CSV（isCsv=false：TSV）ファイルを文字列列のDataTableに読み込む
        /// </summary>
        /// <param name="headerOnly">列だけを作り、データ行は読まない</param>
        /// <param name="noHeader">ヘッダ行が無い（列名は「列1」「列2」…）</param>
        /// <param name="firstLineIsData">1行目もデータ行として読む</param>
        /// <param name="headerTable">指定時はこの表の列名を使う</param>
        public static DataTable ConvertCsvToDataTable(string path, Encoding encoding, bool headerOnly, bool noHeader,
            bool firstLineIsData, DataTable headerTable, bool isCsv)
        {
            DataTable dt = new DataTable();

            using (TextFieldParser parser = new TextFieldParser(path, encoding))
            {
                parser.SetDelimiters(isCsv ? "," : "\t");
                parser.TrimWhiteSpace = false;

                string[] fields = parser.ReadFields();
                if (fields == null) return dt;

                for (int col = 0; col < fields.Length; col++)
                {
                    string name = headerTable != null ? headerTable.Columns[col].ColumnName
                        : noHeader ? "列" + (col + 1) : fields[col];
                    dt.Columns.Add(name, typeof(string));
                }
                if (headerOnly) return dt;

                dt.BeginLoadData();
                if (firstLineIsData)
                {
                    dt.Rows.Add(fields);
                }
                while (!parser.EndOfData)
                {
                    dt.Rows.Add(parser.ReadFields());
                }
                dt.EndLoadData();
            }
            return dt;
        }
    }
}
