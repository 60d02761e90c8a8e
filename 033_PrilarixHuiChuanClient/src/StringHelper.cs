/*
 * Text helpers for string editing and URL prefixes. They replace the first or last match of a
 * substring, remove punctuation and symbol characters, append a numbered "_副本" suffix until a name
 * is unique in a list, and test for or remove an http, https or ftp prefix. Each method is static
 * and keeps no state, so calls need no set order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// 字符串辅助类
    /// </summary>
    public class StringHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReplaceFirstOccurrence(string aSource, string aFind, string aReplace)
        {
            // aFind must occur in aSource, because Remove is called directly with the index
            // IndexOf returns and no check is made for a missing match.
            int index = aSource.IndexOf(aFind);
            return aSource.Remove(index, aFind.Length).Insert(index, aReplace);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReplaceLastOccurrence(string aSource, string aFind, string aReplace)
        {
            // Same precondition as the first-occurrence version, but the search runs from the end.
            // For example, replacing "a" with "b" in "aXa" gives "aXb".
            int a = aSource.LastIndexOf(aFind);
            return aSource.Remove(a, aFind.Length).Insert(a, aReplace);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReplaceSpecialChar(string aText)
        {
            if (string.IsNullOrEmpty(aText))
            {
                // Null and empty input come back unchanged, so the Trim call below never sees
                // null.
                return aText;
            }
            else
            {
                aText = aText.Trim();
                // Trim runs first, so leading and trailing whitespace of any kind is removed. The
                // character class then deletes each single listed character wherever it appears,
                // one at a time; it does not match whole sequences.
                return Regex.Replace(aText, "[ \\[ \\] \\^ \\-_*×――(^)$%~!@#$…&%￥—+=<>《》!！,， . ? ？:  ：•`·、。；;‘’“”-]", "");
            }
        }

        /// <summary>
        /// 追加后缀，防止重名
        /// </summary>
        /// <param name="sources"></param>
        /// <param name="aName"></param>
        /// <param name="aExt"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string NameAttachNum(List<string> sources, string aName, string aExt = "")
        {
            try
            {
                int i = 1;
                string outName = $"{aName}{aExt}";
                // Example: with sources ["a", "a_副本1"] and aName "a", the first pass builds
                // "a_副本1", which is taken. The next pass strips "_副本1" and builds "a_副本2", which
                // is returned.
                while (sources.Contains(outName))
                {
                    string lastStr = "_副本" + (i - 1).ToString();
                    if (outName.EndsWith(lastStr))
                    {
                        outName = outName.Substring(0, outName.Length - lastStr.Length);
                    }

                    string currStr = "_副本" + i.ToString();
                    if (outName.EndsWith(currStr))
                    {
                        outName = outName.Substring(0, outName.Length - currStr.Length);
                    }
                    else
                    {
                        // The candidate is rebuilt from aName, so aExt appears only once.
                        outName = $"{aName}{currStr}{aExt}";
                    }
                    i++;
                }
                return outName;
            }
            catch (Exception ex)
            {
                // On any exception the bare aName is returned, without aExt and without a suffix.
                LogHelper.Log.Error("重名添加前缀错误！", ex);
                return aName;
            }
        }


        /// <summary>
        /// 判断字符串是否包含httpurl前缀
        /// </summary>
        /// <param name="str">需要判断的字符串</param>
        /// <returns>是则true，否则false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsHttpHeader(string str)
        {
            if (string.IsNullOrEmpty(str))
                return false;
            return str.StartsWith("http://") || str.StartsWith("https://") || str.StartsWith("ftp://");
        }

        /// <summary>
        /// 移除httpurl前缀
        /// </summary>
        /// <param name="str">需要判断的字符串</param>
        /// <returns>返回去掉之后的url</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string RemoveHttpHeader(string str)
        {
            if (string.IsNullOrEmpty(str))
                return str;
            // Each branch drops only the prefix. For example, "http://abc/"
            // gives "abc/".
            if (str.StartsWith("http://"))
                return str.Substring(7);
            else if (str.StartsWith("https://"))
                return str.Substring(8);
            else if (str.StartsWith("ftp://"))
                return str.Substring(6);
            return str;
        }
    }
}
