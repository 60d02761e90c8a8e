/*
 * Expands `{name}` placeholders in a statement string by removing the braces and keeping the name.
 * A placeholder followed by `~` is emitted in double quotes, and once any such marker appears the
 * whole result is wrapped in square brackets. Formattings builds two outputs side by side: the
 * second passes each quoted name through Tools.ColumnLast. Formatting builds one output, first
 * replacing each name found in the supplied dictionary with its mapped value.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;

namespace Prilarix.Data.V3.Sqlite
{
    /// <summary>
    /// 常用工具示例
    /// </summary>
    public class SqliteCommon
    {
        #region 方法

        /// <summary>
        /// 语句格式化方法
        /// </summary>
        /// <param name="text">语句</param>
        /// <returns>转译后的语句和未进行转译的语句的集合</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static String[] Formattings(String text)
        {
            // ntext and otext receive identical text except inside `~`-marked placeholders, where
            // otext holds the Tools.ColumnLast form.
            String ntext = string.Empty;
            String otext = string.Empty;
            Boolean isArr = false;
            var s = -1;

            // Each pass consumes either the literal text before the next `{` or one whole
            // placeholder, so text shrinks until no `{` remains.
            while ((s = text.IndexOf('{')) > -1)
            {
                if (s > 0)
                {
                    ntext += text.Substring(0, s);
                    otext += text.Substring(0, s);
                    text = text.Remove(0, s);
                }
                else if (s == 0)
                {
                    // Because text starts with `{` here, e is at least 1 and v is whatever lies
                    // between the braces; `{}` gives an empty name.
                    int e = text.IndexOf('}');
                    if (e > -1)
                    {
                        var v = text.Substring(1, e - 1);

                        // The length check makes sure a character exists after `}` before
                        // Substring(e + 1, 1) reads it.
                        if (text.Length - 1 > e)
                        {
                            if (text.Substring(e + 1, 1) == "~")
                            {
                                isArr = true;
                                ntext = $"{ntext}\"{v}\"";
                                otext = $"{otext}\"{Tools.ColumnLast(v)}\"";
                                text = text.Remove(0, e + 2);
                            }
                            else
                            {
                                ntext += v;
                                otext += v;
                                text = text.Remove(0, e + 1);
                            }
                        }
                        else
                        {
                            ntext += v;
                            otext += v;
                            text = text.Remove(0, e + 1);
                        }
                    }
                    else
                    {
                        // A `{` with no `}` ends the scan, and the remaining text, brace included,
                        // is appended unchanged below.
                        break;
                    }
                }
            }

            ntext += text;
            otext += text;
            // A single `~` marker anywhere is enough to bracket both strings as a whole.
            if (isArr)
            {
                return new String[] { $"[{ntext}]", $"[{otext}]" };
            }
            else
            {
                return new String[] { ntext, otext };
            }
        }

        /// <summary>
        /// 语句格式化方法
        /// </summary>
        /// <param name="text">语句</param>
        /// <returns>替换别名后的语句</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static String Formatting(String text, Dictionary<String, String> columns)
        {
            String ntext = string.Empty;
            Boolean isArr = false;
            var s = -1;

            while ((s = text.IndexOf('{')) > -1)
            {
                if (s > 0)
                {
                    ntext += text.Substring(0, s);
                    text = text.Remove(0, s);
                }
                else if (s == 0)
                {
                    int e = text.IndexOf('}');
                    if (e > -1)
                    {
                        var v = text.Substring(1, e - 1);
                        // Names missing from columns stay as written; a mapped value replaces the
                        // name before quoting, so `{b}~` with b→x yields `"x"`.
                        if (columns.TryGetValue(v, out String v_))
                        {
                            v = v_;
                        }

                        if (text.Length - 1 > e)
                        {
                            if (text.Substring(e + 1, 1) == "~")
                            {
                                isArr = true;
                                ntext = $"{ntext}\"{v}\"";
                                text = text.Remove(0, e + 2);
                            }
                            else
                            {
                                ntext += v;
                                text = text.Remove(0, e + 1);
                            }
                        }
                        else
                        {
                            ntext += v;
                            text = text.Remove(0, e + 1);
                        }
                    }
                    else
                    {
                        // An unclosed `{` stops processing, and everything from it onward is
                        // copied verbatim.
                        break;
                    }
                }
            }
            ntext += text;
            // As in Formattings, the brackets enclose the entire statement, not just the quoted
            // names.
            if (isArr)
            {
                return $"[{ntext}]";
            }
            else
            {
                return ntext;
            }
        }

        #endregion 方法
    }
}
