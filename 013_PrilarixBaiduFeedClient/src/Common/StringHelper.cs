/*
 * Small string utilities for naming and link checks: replacing a single occurrence, stripping
 * characters from names, making a name unique against an existing list, and testing URL prefixes.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public class StringHelper
    {
        /// <summary>
        /// 将aSource中 第1次出现的特定字符串aFind 替换为 aReplace
        /// </summary>
        public static string ReplaceFirstOccurrence(string aSource, string aFind, string aReplace)
        {
            int idx = aSource.IndexOf(aFind);
            if (idx < 0)
            { return aSource; }

            // Removing and then inserting at the same index replaces only that one match, e.g.
            // ("a.b.c", ".", "-") gives "a-b.c".
            return aSource.Remove(idx, aFind.Length).Insert(idx, aReplace);
        }

        /// <summary>
        /// 将aSource中 最后1次出现的特定字符串aFind 替换为 aReplace
        /// </summary>
        public static string ReplaceLastOccurrence(string aSource, string aFind, string aReplace)
        {
            int idx = aSource.LastIndexOf(aFind);
            if (idx < 0)
            { return aSource; }

            // Same splice at the last match: ("a.b.c", ".", "-") gives "a.b-c".
            return aSource.Remove(idx, aFind.Length).Insert(idx, aReplace);
        }
        //去除名称的特殊字符
        public static string ReplaceSpecialChar(string aText)
        {
            if (string.IsNullOrEmpty(aText))
            {
                return aText;
            }
            aText = aText.Trim();
            // The bracket is one character class, so each listed character is removed wherever it
            // appears, including whitespace, parentheses, slashes, colons, question marks, quotes,
            // angle brackets and pipes.
            return Regex.Replace(aText, @"[(\*(\s)+%/)/\/:/：/*/?/？/""《》/ <>| /]", "");
        }
        /// <summary>
        /// 设置行名或设备名后边加带上
        /// </summary>
        /// <param name="sources">已有名称集合</param>
        /// <param name="aName">输入框中名称</param>
        /// <param name="aExt">扩展名</param>
        /// <returns></returns>
        public static string NameAttachNum(List<string> sources, string aName, string aExt = "")
        {
            try
            {
                int num = 1;
                string name = string.Format("{0}{1}", aName, aExt);
                // Each pass strips the previous suffix "(num-1)" and appends "(num)". With sources
                // {"a", "a(1)"} and no extension, the name goes a → a(1) → a(2), and "a(2)" is
                // returned.
                while (sources.Contains(name))
                {
                    string temp1 = "(" + (num - 1).ToString() + ")";
                    if (name.EndsWith(temp1))
                    {
                        name = name.Substring(0, name.Length - temp1.Length);
                    }

                    string temp = "(" + num.ToString() + ")";
                    if (name.EndsWith(temp))
                    {
                        name = name.Substring(0, name.Length - temp.Length);

                    }
                    else
                    {
                        name = name + temp + aExt;
                    }

                    num++;
                } //如果有设备名称存在，后面加编号]
                return name;

            }
            catch (Exception ex)
            {
                LogHelper.Error("SettingManager--NameAttachNum", ex);
                // On any exception the input name is returned unchanged, without a number.
                return aName;
            }
        }
        public static bool IsHttpHeader(string str)
        {
            if (string.IsNullOrEmpty(str))
                return false;

            // A leading "//" (a scheme-relative link) also counts as a web address.
            return str.StartsWith("http://") || str.StartsWith("https://") || str.StartsWith("//");
        }
        public static bool IsAppHeader(string str)
        {
            if (string.IsNullOrEmpty(str))
            { return false; }
            return str.StartsWith("baiduboxapp://")
                || str.StartsWith("https://") || str.StartsWith("http://");
        }
    }

}
