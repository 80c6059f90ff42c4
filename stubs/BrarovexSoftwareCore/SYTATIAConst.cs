// Stand-in for the maker's BrarovexSoftwareCore library, which can't be had: shared constants.
using System.Text;

namespace BrarovexSoftwareCore
{
    public static class SYTATIAConst
    {
        /// <summary>
        /// Shift-JIS
        /// </summary>
        public static readonly Encoding ENCODE_SJIS = Encoding.GetEncoding("shift_jis");
    }
}
