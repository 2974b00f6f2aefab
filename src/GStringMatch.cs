/*
 * Matches a string against a wildcard pattern in two stages. The public IsMatch turns the pattern
 * into a list of literal runs and single wildcard tokens, and the private overload consumes that
 * list recursively, stripping matched text from the front of the string. Each wildcard consumes
 * text up to the first occurrence of the following literal, with no retry at later occurrences.
 * Here a "*" must cover at least one character and a "?" may cover none, and both may cover any
 * number.
 */
using System;
using System.Collections.Generic;

namespace WP.GatherExpert
{
    public static class GStringMatch
    {
        public static bool IsMatch(string str, string strMatch, bool ignoreCase)
        {
            // A null or empty string or pattern never matches, even a pattern of only "*".
            if (string.IsNullOrEmpty(str))
                return false;
            if (string.IsNullOrEmpty(strMatch))
                return false;
            if (ignoreCase)
            {
                str = str.ToUpper();
                strMatch = strMatch.ToUpper();
            }
            
            List<string> list = new List<string>();
            string one = "";
            // Adjacent wildcards collapse into one token, which becomes "?" if the run holds any
            // "?": with ignoreCase false, "a*?b" and "a?*b" both give ["a","?","b"], and "**"
            // gives a single "*". A wildcard token is therefore followed only by a literal or by
            // nothing.
            for (int i = 0; i < strMatch.Length; i++)
            {
                char c = strMatch[i];
                //如果遇到*号
                if (c == '*')
                {
                    //则之前字符串入列表
                    if (!string.IsNullOrEmpty(one))
                    {
                        list.Add(one);
                        one = "";
                    }
                    if (list.Count == 0)
                    {
                        list.Add("*");
                        continue;
                    }
                    if ((string.Compare(list[list.Count - 1], "*") != 0)
                        && (string.Compare(list[list.Count - 1], "?") != 0))
                    {
                        list.Add("*");
                    }
                    continue;
                }
                //如果遇到?号
                if (c == '?')
                {
                    //则之前字符串入列表
                    if (!string.IsNullOrEmpty(one))
                    {
                        list.Add(one);
                        one = "";
                    }
                    if (list.Count == 0)
                    {
                        list.Add("?");
                        continue;
                    }
                    //之前列表最后一个不是*,不是?（那就是有字符串了）
                    if ((string.Compare(list[list.Count - 1], "*") != 0)
                        && (string.Compare(list[list.Count - 1], "?") != 0))
                    {
                        list.Add("?");
                        continue;
                    }
                    //之前列表最后一个是*
                    if (string.Compare(list[list.Count - 1], "*") == 0)
                    {
                        list[list.Count - 1] = "?";//即把*改成?
                        continue;
                    }
                    //之前列表最后一个是?
                    if (string.Compare(list[list.Count - 1], "?") == 0)
                    {
                        //不需要操作
                        continue;
                    }
                }
                else //不是?也不是*，而是普通字符
                {
                    one += c;//加到当前字符串后
                    // Literal text is flushed only here or when a wildcard follows, so a pattern
                    // ending in a literal keeps its last run.
                    if (i == strMatch.Length - 1)
                    {
                        list.Add(one);
                        continue;
                    }
                }
            }
            if (list.Count == 0)
                return false;
            return IsMatch(str, list);
        }


        /// <summary>
        /// Consumes strMatchArray as it recurses, so the list must not be used afterwards; success
        /// requires the list and the string to run out together.
        /// </summary>
        private static bool IsMatch(string str, List<string> strMatchArray)
        {
            //如果已经没有匹配字符串了
            if (strMatchArray.Count == 0)
            {
                //如果目标字符串也已经没有了
                if (string.IsNullOrEmpty(str))
                    return true;
                else
                    return false;
            }

            //出列
            string strMatch = strMatchArray[0];
            //如果要找*号
            if (string.Compare(strMatch, "*") == 0)
            {
                //如果匹配字符串没剩多少了
                if (strMatchArray.Count == 1)
                {
                    //如果目标字符串也没有了
                    if (string.IsNullOrEmpty(str))
                        return false;
                    // A trailing "*" matches any non-empty remainder.
                    return true;
                }
                //是否还有一个匹配字符串
                string strMatch2 = strMatchArray[1];

                // With tokens ["a","*","c"] against "abcbc", the literal leaves "bcbc". The first
                // "c" is at 1, so n1 = 4 - 2 = 2 and the last two characters "bc" remain. The list
                // is then empty and the match fails, although a later "c" ends the string.
                int n = str.IndexOf(strMatch2);//从头开始查找
                if (n < 0)
                    return false;
                // A match at index 0 would leave nothing for "*" to cover, so the whole match
                // fails here instead of looking for a later occurrence.
                if (n == 0)
                    return false;

                int n1 = str.Length - (n + strMatch2.Length);
                if (n1 > 0)
                    str = str.Substring(str.Length - 1 - n1 + 1, n1);
                else
                    str = "";

                //元素出列
                strMatchArray.RemoveAt(0);
                //下一个字符串出列
                strMatchArray.RemoveAt(0);

                return IsMatch(str, strMatchArray);
            }
            else if (string.Compare(strMatch, "?") == 0)
            {
                //如果匹配字符串没剩多少了
                if (strMatchArray.Count == 1)
                {
                    // A trailing "?" matches whatever remains, including nothing.
                    return true;
                }

                //是否还有一个匹配字符串
                string strMatch2 = strMatchArray[1];

                // Unlike "*", an occurrence at index 0 is accepted, so "?" can cover zero
                // characters.
                int n = str.IndexOf(strMatch2);//从头开始查找
                if (n < 0)
                    return false;

                int n1 = str.Length - (n + strMatch2.Length);
                if (n1 > 0)
                    str = str.Substring(str.Length - 1 - n1 + 1, n1);
                else
                    str = "";

                //元素出列
                strMatchArray.RemoveAt(0);
                //下一个字符串出列
                strMatchArray.RemoveAt(0);

                return IsMatch(str, strMatchArray);
            }
            //既不是*号也不是?号

            if (str.Length < strMatch.Length)
                return false; 

            //检测头部是否与搜索字符串一致
            string strTemp = str.Substring(0, strMatch.Length);
            // The front of the string must equal the literal (after any upper-casing); the
            // Substring below starts at Length - n2 and keeps the rest.
            if (string.Compare(strTemp, strMatch) != 0)
                return false;
            //一致则将头部去掉
            int n2 = str.Length - strMatch.Length;
            if(n2 > 0)
                str = str.Substring(str.Length - 1 - n2 + 1, n2);
            else
                str = "";

            //元素出列
            strMatchArray.RemoveAt(0);

            return IsMatch(str, strMatchArray);
        }
    }
}
