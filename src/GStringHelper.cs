/*
 * Finds a pattern in a string, where "(*)" is a wildcard between literal pieces, and returns the
 * inclusive start and end index of the whole match. The pattern is split on "(*)", then each piece
 * is searched for in turn, each search starting just past the previous piece, so pieces must
 * appear left to right without overlapping. Success and the message in the returned GxResult
 * report whether every piece was found.
 */
using System;

namespace WP.GatherExpert
{
    /// <summary>
    /// 字符串查找类
    /// </summary>
    public class GStringHelper
    {
        /// <summary>
        /// 查找一个匹配字符串在字符串中的位置
        /// <param name="str">被查找字符串</param>
        /// <param name="match">匹配字符串</param>
        /// <param name="nStart">起始位置</param>
        /// </summary>
        public static GxResult<int, int> FindString(String str, String match, int nStart)
        {
            GxResult<int, int> sr = new GxResult<int, int>(false, "未知错误");

            // Empty pieces are dropped, so a leading, trailing or doubled (*) changes nothing:
            // "(*)a(*)(*)b" gives ["a","b"]. A limit of 100 leaves any remaining text unsplit in
            // the last piece.
            String[] strArray = match.Split(new String[]{"(*)"}, 100, StringSplitOptions.RemoveEmptyEntries);
            // An empty pattern, or one made only of (*) tokens, fails with the default message.
            if (strArray.Length == 0)
            {
                return sr;
            }
            
            // 处理只有一个 (*) 的情况
            if (strArray.Length == 1)
            {
                int nIndex = str.IndexOf(strArray[0], nStart);

                if (nIndex < 0)
                {
                    sr.Message = "未找到字符串<" + strArray[0] + ">";
                    return sr;
                }

                sr.Success = true;
                sr.ResultValue1 = nIndex;
                // The end index is inclusive: "abc" found at 5 gives 5..7.
                sr.ResultValue2 = nIndex + strArray[0].Length - 1;
                return sr;
            }

            // 大于多个(*) 的情况
            int nNextStartIndex = 0;
            
            // 初始的索引
            int nNextIndex = str.IndexOf(strArray[0], nStart);
            // IndexOf from nStart returns either -1 or an index of at least nStart, so this test
            // catches only the not-found case.
            if (nNextIndex < nStart)
            {
                sr.Message = "未找到字符串<" + strArray[0] + ">";
                return sr;
            }

            sr.ResultValue1 = nNextIndex;
            // The next search starts right after the first piece: a piece of length 4 found at 3
            // gives 7.
            nNextStartIndex = nNextIndex + strArray[0].Length - 1 + 1;

            for (int i = 1; i < strArray.Length; i++)
            {
                nNextIndex = str.IndexOf(strArray[i], nNextStartIndex);
                
                if (nNextIndex < 0)
                {
                    sr.Message = "未找到字符串<" + strArray[i] + ">";
                    return sr;
                }

                nNextStartIndex = nNextIndex + strArray[i].Length - 1 + 1;
                
                if (i == strArray.Length - 1)
                {
                    sr.Success = true;
                    // Example: "<b>(*)</b>" in "x<b>hi</b>" finds "<b>" at 1 (next start 4) and
                    // "</b>" at 6 (next start 10), giving 1..9.
                    sr.ResultValue2 = nNextStartIndex - 1;
                }
            }

            return sr;
        }

        /// <summary>
        /// 查找一个匹配字符串在字符串中的位置
        /// <param name="str">被查找字符串</param>
        /// <param name="match">匹配字符串</param>
        /// </summary>
        public static GxResult<int, int> FindString(String str, String match)
        {
            return FindString(str, match, 0);
        }

        /// <summary>
        /// 返回右边字符串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public static string RightStringByIndex(string str, int nIndex)
        {
            // The length simplifies to str.Length - nIndex, so the result is the tail from nIndex
            // to the end: "abcdef" with 2 gives "cdef".
            return str.Substring(nIndex, str.Length - 1 - nIndex + 1);
        }
        
    }
}
