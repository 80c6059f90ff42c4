// Stand-in for the maker's BrarovexSoftwareCore library, which can't be had: file helpers.
// The encoding detection is handed on to the UTF.Unknown package.
using System.IO;
using System.Text;
using UtfUnknown;

namespace BrarovexSoftwareCore
{
    public static class SYTATIAFile
    {
        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// ファイルの文字コードを判定する（判定できない場合はnull）
        /// </summary>
        public static Encoding GetEncode(string path)
        {
            return CharsetDetector.DetectFromFile(path).Detected?.Encoding;
        }
    }
}
