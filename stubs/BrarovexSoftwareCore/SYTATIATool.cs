// Stand-in for the maker's BrarovexSoftwareCore library, which can't be had: general helpers.
using System;

namespace BrarovexSoftwareCore
{
    public static class SYTATIATool
    {
        /// <summary>
        /// null（DBNull含む）を空文字に変換する
        /// </summary>
        public static string ConvertNullToSpace(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>
        /// オブジェクトを破棄する
        /// </summary>
        public static void ObjectDestroy(object obj)
        {
            (obj as IDisposable)?.Dispose();
        }
    }
}
