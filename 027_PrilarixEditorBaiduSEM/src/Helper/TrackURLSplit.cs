/*
 * Rewrites tracking parameters in ad URLs and turns Chinese text into letter spellings for use as
 * parameter values. GetNewUrl, GetNewUrlWithPara and GetDelNewUrl split a URL into base, query and
 * '#' fragment. They drop every query segment that starts with '@', then add the new parameter or
 * leave none, and report the outcome through URLEditResult. TargetUrlSplicing chooses append or
 * replace from the template and, under a static lock, fills each condition item's value from the
 * data row as full spelling, first letters or raw text, then writes name=value pairs into a
 * StringBuilder. The spelling methods encode a character to GB2312, combine its two bytes into one
 * number and look it up in the static code tables, which must be filled before any spelling call.
 */
using System;
using System.Linq;
using System.Text;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using static Prilarix.Data.V3.Sem;
using log4net;
using System.Web;
using System.ComponentModel;
using Prilarix.Data.V3.Ellanix;
using System.Linq.Expressions;
using EditorParamConfig = Prilarix.Editor.BaiduSEM.Client.Config.EditorConfig;

namespace Prilarix.Editor.BaiduSEM.Helper
{
    /// <summary>
    /// TrackURL的替换
    /// </summary>
    public partial class TrackURLSplit
    {
        /// <summary>
        /// 拼音码表的区位码
        /// </summary>
        private static int[] tableCode;

        /// <summary>
        /// 与区位码对应的拼音
        /// </summary>
        private static string[] tableChar;

        /// <summary>
        /// 二级汉字
        /// </summary>
        private static string[] subTableChar;

        /// <summary>
        /// 与二级汉字对应的拼音
        /// </summary>
        private static string[] subTableSpell;

        /// <summary>
        /// Serializes calls to TargetUrlSplicing, because they write ParameterValue into the
        /// template's shared items and then read it back. Direct calls to TargetURLAppend or
        /// TargetURLReplace don't take this lock.
        /// </summary>
        private static object mylock = new object();

        #region Part1

        /// <summary>
        /// 返回新的URL变量，把参数加到tUrl上去。
        /// </summary>
        /// <param name="aOriUrl">原始Url</param>
        /// <param name="aPara">要追加Url</param>
        /// <returns></returns>
        public static URLEditResult GetNewUrl(string aOriUrl, string aPara)
        {
            try
            {
                // Removes the placeholder marker from the whole URL before parsing. Later
                // comparisons against aOriUrl use this stripped text, not the caller's original.
                aOriUrl = aOriUrl.Replace("@BlankPara", "");
                URLEditResult temp = new URLEditResult()
                {
                    Result = true
                };
                // Empty after marker removal gives Result false with NewValue unset. A null
                // aOriUrl already threw in the Replace call above, and the catch returns Result
                // false.
                if (string.IsNullOrEmpty(aOriUrl))
                {
                    temp.Result = false;
                    return temp;
                }

                ///参数进行Url编码
                if (EditorParamConfig.ParaEncode == 1)
                {
                    // Keeps aPara from index 3 on, URL-encodes that part and puts a single '@' in
                    // front. The encoded parameter still starts with '@', so a later call
                    // recognizes it as a tracking segment and removes it. An aPara shorter than
                    // three characters throws here, and the catch returns Result false.
                    string realAPara = aPara.Substring(3);
                    aPara = "@" + System.Web.HttpUtility.UrlEncode(realAPara);
                }

                string tUrl = aOriUrl;
                string tStatic = string.Empty;
                if (tUrl.Contains("#"))
                {
                    int tPosStatic = tUrl.IndexOf("#");
                    tStatic = tUrl.Substring(tPosStatic);
                    tUrl = tUrl.Substring(0, tPosStatic);
                }

                int tPos = tUrl.IndexOf("?");
                if (tPos == -1)
                {
                    // With no "?", an HTML-escaped "&amp;" is taken as the query start. tPos then
                    // points at its "&", and the text after it begins with "amp;".
                    tPos = tUrl.IndexOf("&amp;");
                }

                if (tPos == -1)
                {
                    IsDomain(tUrl);
                    temp.NewValue = tUrl + "?" + aPara;

                    if (!string.IsNullOrEmpty(tStatic))
                    {
                        temp.NewValue = temp.NewValue + tStatic;
                    }

                    return temp;
                }

                string tUrl1 = tUrl.Substring(tPos + 1);

                // The URL ends right at its '?', so aPara goes straight after it with no '&'. For
                // the "&amp;" form this text starts with "amp;" and is never empty.
                if (string.IsNullOrEmpty(tUrl1))
                {
                    temp.NewValue = tUrl + aPara;
                    if (!string.IsNullOrEmpty(tStatic))
                    {
                        temp.NewValue = temp.NewValue + tStatic;
                    }

                    return temp;
                }

                // This rebuilds the base with "?" even when the split happened at "&amp;", which
                // turns that form into a normal query.
                string tUrl4 = tUrl.Substring(0, tPos);
                tUrl4 = tUrl4 + "?";
                // Splits on '&' and keeps only segments that are non-empty and don't start with
                // '@'. Every old tracking parameter and any doubled '&' drop out, and the other
                // parameters keep their order. Example: "x=1&@old=2" collects "x=1&" before the
                // trailing '&' is cut.
                string[] tUrl2 = tUrl1.Split('&');


                string tUrl3 = string.Empty;
                for (int i = 0; i < tUrl2.Length; ++i)
                {
                    if (!tUrl2[i].StartsWith("@"))
                    {
                        if (!string.IsNullOrEmpty(tUrl2[i]))
                        {
                            tUrl3 = tUrl3 + tUrl2[i];
                            tUrl3 = tUrl3 + "&";
                        }
                    }
                }

                ///去掉最后一个&符号
                if (tUrl3.Length > 0)
                {
                    int tPos1 = tUrl3.Length - 1;
                    tUrl3 = tUrl3.Substring(0, tPos1);
                }

                if (string.IsNullOrEmpty(tUrl3))
                {
                    temp.NewValue = tUrl4 + aPara;
                    if (!string.IsNullOrEmpty(tStatic))
                    {
                        temp.NewValue = temp.NewValue + tStatic;
                    }
                    temp.Result = !aOriUrl.Equals(temp.NewValue);
                    return temp;
                }

                // ParaPosition 0 puts the new parameter first; any other value puts it last. With
                // "x=1" and "@k=v" the query is "@k=v&x=1" or "x=1&@k=v", then "#top" follows if a
                // fragment was split off.
                if (EditorParamConfig.ParaPosition == 0)
                {
                    tUrl3 = aPara + "&" + tUrl3;
                }
                else
                {
                    tUrl3 = tUrl3 + "&" + aPara;

                }

                // On this path Result stays true, even when the rebuilt URL equals the input.
                temp.NewValue = tUrl4 + tUrl3;

                if (!string.IsNullOrEmpty(tStatic))
                {
                    temp.NewValue = temp.NewValue + tStatic;
                }

                return temp;

            }
            catch (Exception ex)
            {
                // Any exception is logged, and the caller gets Result false with NewValue unset.
                Logger.Error("GetNewUrl:", ex);
                return new URLEditResult()
                {
                    Result = false
                };
            }
        }

        /// <summary>
        /// A column's URL with its "@" tracking parameters taken out (BIdea's restore), as
        /// GetDelNewUrl strips them; a URL it can't strip stays as it is. The column and the local
        /// statuses are the call's form: every stored parameter is removed.
        /// </summary>
        public static string GetDelParaValue(string aValue, SqlColumn aColumn, System.Collections.Generic.List<LocalStatusModel> aStatuses)
        {
            URLEditResult result = GetDelNewUrl(aValue);
            // Falls back to aValue whenever the strip reports no change or fails. If "@BlankPara"
            // was the only thing removable, the caller gets the original text with the marker
            // still in it.
            return result.Result ? result.NewValue : aValue;
        }

        /// <summary>
        /// 根据一个Url去掉所有的参数
        /// </summary>
        /// <param name="aOriUrl"></param>
        /// <returns></returns>
        public static URLEditResult GetDelNewUrl(string aOriUrl)
        {
            try
            {
                // A null aOriUrl throws here and ends in the catch below.
                aOriUrl = aOriUrl.Replace("@BlankPara", "");

                // Result starts false and is set at the end by comparing texts, so true means the
                // URL actually changed.
                URLEditResult temp = new URLEditResult()
                {
                    Result = false
                };
                if (string.IsNullOrEmpty(aOriUrl))
                {
                    return temp;
                }

                string tUrl = aOriUrl;
                string tStatic = string.Empty;
                if (tUrl.Contains("#"))
                {
                    int tPosStatic = tUrl.IndexOf("#");
                    tStatic = tUrl.Substring(tPosStatic);
                    tUrl = tUrl.Substring(0, tPosStatic);
                }

                int tPos = tUrl.IndexOf("?");
                if (tPos == -1)
                {
                    tPos = tUrl.IndexOf("&amp;");
                }

                // With no query part, NewValue is the text before any '#' and Result stays false.
                // The fragment is not re-appended on this path, so GetDelParaValue falls back to
                // the original value.
                if (tPos == -1)
                {
                    ///如何以?结尾则去掉。
                    if (tUrl.EndsWith("?"))
                    {
                        int len = tUrl.Length - 1;
                        tUrl = tUrl.Substring(0, len);
                        temp.Result = true;
                    }

                    temp.NewValue = tUrl;

                    return temp;
                }
                // The base excludes the separator: the '?' for a normal query, or the '&' of
                // "&amp;". A '?' is put back below only if non-tracking parameters remain.
                string tUrl4 = tUrl.Substring(0, tPos);
                ///如何以?结尾则去掉。
                if (tUrl4.EndsWith("?"))
                {
                    int len = tUrl4.Length - 1;
                    tUrl4 = tUrl4.Substring(0, len);
                }

                // Uses the same filter as GetNewUrl. Segments starting with '@' and empty segments
                // are dropped, and the rest are rejoined with '&'.
                string[] tUrl2 = tUrl.Substring(tPos + 1).Split('&');

                string tUrl3 = string.Empty;
                for (int i = 0; i < tUrl2.Length; ++i)
                {
                    if (!tUrl2[i].StartsWith("@"))
                    {
                        if (!string.IsNullOrEmpty(tUrl2[i]))
                        {
                            tUrl3 = tUrl3 + tUrl2[i];
                            tUrl3 = tUrl3 + "&";
                        }
                    }
                }

                ///去掉最后一个&符号
                if (tUrl3.Length > 0)
                {
                    int tPos1 = tUrl3.Length - 1;
                    tUrl3 = tUrl3.Substring(0, tPos1);
                }

                if (string.IsNullOrEmpty(tUrl3))
                {
                    temp.NewValue = tUrl4;
                }
                else
                {
                    temp.NewValue = tUrl4 + "?" + tUrl3;

                }

                if (!string.IsNullOrEmpty(tStatic))
                {
                    temp.NewValue = temp.NewValue + tStatic;
                }

                // Compares against the marker-stripped input. A URL whose only removable content
                // was "@BlankPara" therefore reports false.
                temp.Result = !aOriUrl.Equals(temp.NewValue);
                return temp;
            }
            catch (Exception ex)
            {
                Logger.Error("GetDelNewUrl:", ex);
                return new URLEditResult()
                {
                    Result = false
                };
            }
        }

        /// <summary>
        /// 返回新的URL变量，把参数加到tUrl上去。
        /// </summary>
        /// <param name="aOriUrl">原始Url</param>
        /// <param name="aPara">要追加Url</param>
        /// <returns></returns>
        public static URLEditResult GetNewUrlWithPara(string aOriUrl, string aPara)
        {
            URLEditResult temp = new URLEditResult()
            {
                Result = true
            };

            // Runs before the try, so a null aOriUrl throws to the caller instead of being logged.
            aOriUrl = aOriUrl.Replace("@BlankPara", "");
            try
            {
                if (string.IsNullOrEmpty(aOriUrl))
                {
                    temp.Result = false;
                    return temp;
                }
                string tUrl = aOriUrl;
                string tStatic = string.Empty;
                if (tUrl.Contains("#"))
                {
                    int tPosStatic = tUrl.IndexOf("#");
                    tStatic = tUrl.Substring(tPosStatic);
                    tUrl = tUrl.Substring(0, tPosStatic);
                }
                int tPos = tUrl.IndexOf("?");
                if (tPos == -1)
                {
                    tPos = tUrl.IndexOf("&amp;");
                }

                if (tPos == -1)
                {
                    // With no query, "?" and aPara are added and then any fragment follows, as in
                    // GetNewUrl but without the ParaEncode step.
                    temp.NewValue = tUrl + "?" + aPara;
                    if (!string.IsNullOrEmpty(tStatic))
                    {
                        temp.NewValue = temp.NewValue + tStatic;
                    }
                    return temp;
                }

                string tUrl1 = tUrl.Substring(tPos + 1);

                if (string.IsNullOrEmpty(tUrl1))
                {
                    temp.NewValue = tUrl + aPara;
                    if (!string.IsNullOrEmpty(tStatic))
                    {
                        temp.NewValue = temp.NewValue + tStatic;
                    }
                    return temp;
                }
                // Unlike GetNewUrl, the base keeps the separator character found at tPos. The
                // "&amp;" form stays as "&" followed by the kept "amp;..." segment rather than
                // becoming '?'.
                string tUrl4 = tUrl.Substring(0, tPos + 1);
                string[] tUrl2 = tUrl1.Split('&');
                string tUrl3 = string.Empty;

                for (int i = 0; i < tUrl2.Length; ++i)
                {
                    if (!tUrl2[i].StartsWith("@"))
                    {
                        if (!string.IsNullOrEmpty(tUrl2[i]))
                        {
                            tUrl3 = tUrl3 + tUrl2[i];
                            tUrl3 = tUrl3 + "&";
                        }
                    }
                }
                ///去掉最后一个&符号
                if (tUrl3.Length > 0)
                {
                    int tPos1 = tUrl3.Length - 1;
                    tUrl3 = tUrl3.Substring(0, tPos1);
                }

                if (string.IsNullOrEmpty(tUrl3))
                {
                    temp.NewValue = tUrl4 + aPara;
                    if (!string.IsNullOrEmpty(tStatic))
                    {
                        temp.NewValue = temp.NewValue + tStatic;
                    }

                    temp.Result = !aOriUrl.Equals(temp.NewValue);
                    return temp;
                }

                // Always appends at the end and ignores ParaPosition. aPara is used exactly as
                // given, with no encoding.
                tUrl3 = tUrl3 + "&" + aPara;
                temp.NewValue = tUrl4 + tUrl3;

                if (!string.IsNullOrEmpty(tStatic))
                {
                    temp.NewValue = temp.NewValue + tStatic;
                }

                return temp;
            }
            catch (Exception ex)
            {
                Logger.Error("GetNewUrl:", ex);
                return new URLEditResult()
                {
                    Result = false
                };
            }
        }

        /// <summary>
        ///判断是不是域名。
        /// </summary>
        /// <param name="aUrl"></param>
        /// <returns></returns>
        public static bool IsDomain(string aUrl)
        {
            try
            {
                // Plain suffix test against each configured entry, and the first match returns
                // true. An exception, for example from a null aUrl, is logged and gives false.
                foreach (var tTemp in DafaultValueConfig.Domains)
                {
                    if (aUrl.EndsWith(tTemp))
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                Logger.Error("IsDomain:", ex);
                return false;
            }

        }

        #endregion

        #region Part2

        /// <summary>
        /// ToURL拼接
        /// 注意：这里的model是会用到KeywordEditor的
        /// </summary>
        /// <param name="aTemplate"></param>
        /// <param name="aTargetURL"></param>
        /// <param name="model"></param>
        /// <param name="aKeywordID">这个是为关键词参数新增的。-1则认为是新加的，需要取ID而不是Code。</param>
        public static void TargetUrlSplicing(MConditionTemplate aTemplate, StringBuilder aTargetURL, DataReaderItem model, long aKeywordID)
        {
            try
            {
                // The lock spans the whole fill-and-write pass, so two threads can't interleave
                // writes to the same items' ParameterValue.
                lock (mylock)
                {
                    //追加
                    if (aTemplate.URLModel.URLOpt == EURLEditOpt.Append)
                    {
                        // Only the Append and Replace options do anything; any other option leaves
                        // aTargetURL as it was. Exceptions are logged and swallowed, so the
                        // builder may hold partial output.
                        TargetURLAppend(aTemplate, aTargetURL, model, aKeywordID);
                    }
                    //替换
                    if (aTemplate.URLModel.URLOpt == EURLEditOpt.Replace)
                    {
                        TargetURLReplace(aTemplate, aTargetURL, model, aKeywordID);
                    }
                }
            }
            catch (Exception ex)
            {

                Logger.Error("TargetUrlSplicing:", ex);
            }
        }

        /// <summary>
        /// TargetUrl替换
        /// </summary>
        ///  <param name="aTemplate"></param>
        /// <param name="aTargetURL"></param>
        /// <param name="model"></param>
        /// <param name="aKeywordID">这个是为关键词参数新增的。-1则认为是新加的，需要取ID而不是Code。</param>
        public static void TargetURLReplace(MConditionTemplate aTemplate, StringBuilder aTargetURL, DataReaderItem model, long aKeywordID)
        {
            try
            {

                //判断为？还是&
                if (!aTargetURL.ToString().Contains("?"))
                {
                    aTargetURL.Append("?");

                }
                else
                {
                    aTargetURL.Append("&");
                }

                // IsConv skips all condition items and writes only the fixed conversion pair after
                // the separator just added.
                if (aTemplate.IsConv)
                {
                    aTargetURL.Append("qdi_ic_id=@QDICID");
                    return;
                }
                var tIsTransCode = aTemplate.IsTransCode;

                // Refreshes ParameterValue from the current row for items bound to GroupName,
                // PlanName or Keyword. Items of other columns or other spell types keep their
                // existing value. A row value that isn't a string makes the cast throw, which the
                // catch logs.
                foreach (var e in aTemplate.Conditionitems)
                {
                    switch (e.ParameterType.SpellType)
                    {
                        case ETrackSpellType.AllSpell:
                            {
                                if (e.ParameterType.ColumnName == "GroupName")
                                {
                                    e.ParameterValue = TrackURLSplit.Get((string)model[GroupEditor.GroupName]);
                                }
                                else if (e.ParameterType.ColumnName == "PlanName")
                                {
                                    e.ParameterValue = TrackURLSplit.Get((string)model[PlanEditor.PlanName]);
                                }
                                else if (e.ParameterType.ColumnName == "Keyword")
                                {
                                    e.ParameterValue = TrackURLSplit.Get((string)model[KeywordEditor.Keyword]);
                                }
                                break;

                            }
                        case ETrackSpellType.FirstSpell:
                            {
                                if (e.ParameterType.ColumnName == "GroupName")
                                {
                                    e.ParameterValue = TrackURLSplit.GetFirst((string)model[GroupEditor.GroupName]);
                                }
                                else if (e.ParameterType.ColumnName == "PlanName")
                                {
                                    e.ParameterValue = TrackURLSplit.GetFirst((string)model[PlanEditor.PlanName]);
                                }
                                else if (e.ParameterType.ColumnName == "Keyword")
                                {
                                    e.ParameterValue = TrackURLSplit.GetFirst((string)model[KeywordEditor.Keyword]);
                                }
                                break;
                            }
                        case ETrackSpellType.NoSpell:
                            {
                                if (e.ParameterType.ColumnName == "GroupName")
                                {
                                    e.ParameterValue = (string)model[GroupEditor.GroupName];
                                }
                                else if (e.ParameterType.ColumnName == "PlanName")
                                {
                                    e.ParameterValue = (string)model[PlanEditor.PlanName];
                                }
                                else if (e.ParameterType.ColumnName == "Keyword")
                                {
                                    e.ParameterValue = (string)model[KeywordEditor.Keyword];
                                }
                                break;
                            }
                    }
                }

                // tRowCount puts '&' between written pairs but not before the first. NONE items
                // are skipped and not counted; if every item is NONE, the URL ends with the
                // separator added above.
                var tRowCount = 0;
                ///追加转换后的Url
                foreach (var e in aTemplate.Conditionitems)
                {
                    if (e.ParameterType.SpellType != ETrackSpellType.NONE)
                    {
                        if (tRowCount != 0)
                        {
                            aTargetURL.Append("&");

                        }

                        ++tRowCount;

                        // System items are written as name="value" with literal quotes and are
                        // never URL-encoded, whatever IsTransCode says.
                        if (e.ParameterType.SpellType == ETrackSpellType.System)
                        {
                            aTargetURL.Append(e.ParameterName);
                            aTargetURL.Append("=\"");
                            aTargetURL.Append(e.ParameterValue);
                            aTargetURL.Append("\"");

                            /// 新增判断，如果是KeywordID特殊处理，使用传入的ID而不是编码。
                            if (e.ParameterName.Equals("KeywordID") && aKeywordID != 0)
                            {
                                // Any nonzero aKeywordID, including -1, adds a second, unquoted
                                // KeywordID pair. Example: value "k1" with aKeywordID 42 gives
                                // KeywordID="k1"&KeywordID=42.
                                aTargetURL.Append("&");
                                aTargetURL.Append("KeywordID");
                                aTargetURL.Append("=");
                                aTargetURL.Append(aKeywordID.ToString());
                            }
                        }
                        else
                        {
                            // With IsTransCode, both name and value are UTF-8 URL-encoded: spaces
                            // become '+' and Chinese text becomes %XX byte escapes. Without it,
                            // both are written as they are.
                            if (tIsTransCode)
                            {
                                string tKey = e.ParameterName;
                                tKey = System.Web.HttpUtility.UrlEncode(tKey, Encoding.GetEncoding("UTF-8"));
                                aTargetURL.Append(tKey);
                            }
                            else
                            {
                                aTargetURL.Append(e.ParameterName);
                            }

                            aTargetURL.Append("=");
                            if (tIsTransCode)
                            {
                                string tValue = e.ParameterValue;
                                tValue = System.Web.HttpUtility.UrlEncode(tValue, Encoding.GetEncoding("UTF-8"));
                                aTargetURL.Append(tValue);
                            }
                            else
                            {
                                aTargetURL.Append(e.ParameterValue);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Error("TargetURLReplace", ex);
            }
        }

        /// <summary>
        /// TargetUrl追加
        /// </summary>
        ///  <param name="aTemplate"></param>
        /// <param name="aTargetURL"></param>
        /// <param name="model"></param>
        /// <param name="aKeywordID">这个是为关键词参数新增的。-1则认为是新加的，需要取ID而不是Code。</param>
        public static void TargetURLAppend(MConditionTemplate aTemplate, StringBuilder aTargetURL, DataReaderItem model, long aKeywordID)
        {
            try
            {
                var tIsTransCode = aTemplate.IsTransCode;

                // Clears the builder first, so the result is only the parameter string, with no
                // base URL and no leading '?'. Whatever the caller had in the builder is lost.
                aTargetURL.Clear();

                ///如果选中了转换 就只显示转换信息
                if (aTemplate.IsConv)
                {
                    // With IsConv, the builder ends up holding only this fixed pair.
                    aTargetURL.Append("qdi_ic_id=@QDICID");
                    return;
                }

                // Fills values exactly as TargetURLReplace does. Row values replace earlier ones
                // only for the three named columns and the three spell types.
                foreach (var e in aTemplate.Conditionitems)
                {

                    switch (e.ParameterType.SpellType)
                    {
                        case ETrackSpellType.AllSpell:
                            {
                                if (e.ParameterType.ColumnName == "GroupName")
                                {
                                    e.ParameterValue = TrackURLSplit.Get((string)model[GroupEditor.GroupName]);
                                }
                                else if (e.ParameterType.ColumnName == "PlanName")
                                {
                                    e.ParameterValue = TrackURLSplit.Get((string)model[PlanEditor.PlanName]);
                                }
                                else if (e.ParameterType.ColumnName == "Keyword")
                                {
                                    e.ParameterValue = TrackURLSplit.Get((string)model[KeywordEditor.Keyword]);
                                }

                                break;
                            }
                        case ETrackSpellType.FirstSpell:
                            {
                                if (e.ParameterType.ColumnName == "GroupName")
                                {
                                    e.ParameterValue = TrackURLSplit.GetFirst((string)model[GroupEditor.GroupName]);
                                }
                                else if (e.ParameterType.ColumnName == "PlanName")
                                {
                                    e.ParameterValue = TrackURLSplit.GetFirst((string)model[PlanEditor.PlanName]);
                                }
                                else if (e.ParameterType.ColumnName == "Keyword")
                                {
                                    e.ParameterValue = TrackURLSplit.GetFirst((string)model[KeywordEditor.Keyword]);
                                }

                                break;
                            }
                        case ETrackSpellType.NoSpell:
                            {

                                if (e.ParameterType.ColumnName == "GroupName")
                                {
                                    e.ParameterValue = (string)model[GroupEditor.GroupName];
                                }
                                else if (e.ParameterType.ColumnName == "PlanName")
                                {
                                    e.ParameterValue = (string)model[PlanEditor.PlanName];
                                }
                                else if (e.ParameterType.ColumnName == "Keyword")
                                {
                                    e.ParameterValue = (string)model[KeywordEditor.Keyword];
                                }
                                break;
                            }
                    }
                }

                var tRowCount = 0;
                ///追加转换后的Url
                foreach (var e in aTemplate.Conditionitems)
                {
                    // Unlike TargetURLReplace, NONE items are not skipped: every item is written,
                    // with '&' between pairs. Example: kw (NoSpell, keyword "abc") and src (NONE,
                    // value "x"), with IsTransCode off, give "kw=abc&src=x".
                    if (tRowCount != 0)
                    {
                        aTargetURL.Append("&");

                    }

                    ++tRowCount;

                    if (e.ParameterType.SpellType == ETrackSpellType.System)
                    {
                        aTargetURL.Append(e.ParameterName);
                        aTargetURL.Append("=\"");
                        aTargetURL.Append(e.ParameterValue);
                        aTargetURL.Append("\"");

                        /// 新增判断，如果是KeywordID特殊处理，使用传入的ID而不是编码。
                        if (e.ParameterName.Equals("KeywordID") && aKeywordID != 0)
                        {
                            aTargetURL.Append("&");
                            aTargetURL.Append("KeywordID");
                            aTargetURL.Append("=");
                            aTargetURL.Append(aKeywordID.ToString());
                        }
                    }
                    else
                    {
                        if (tIsTransCode)
                        {

                            string tKey = e.ParameterName;
                            tKey = System.Web.HttpUtility.UrlEncode(tKey, Encoding.GetEncoding("UTF-8"));
                            aTargetURL.Append(tKey);
                        }
                        else
                        {
                            aTargetURL.Append(e.ParameterName);
                        }


                        aTargetURL.Append("=");
                        if (tIsTransCode)
                        {

                            string tValue = e.ParameterValue;
                            tValue = System.Web.HttpUtility.UrlEncode(tValue, Encoding.GetEncoding("UTF-8"));
                            aTargetURL.Append(tValue);

                        }
                        else
                        {
                            aTargetURL.Append(e.ParameterValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                Logger.Error("TargetURLAppend", ex);
            }
        }

        #endregion

        #region Part3

        /// <summary>  
        /// 根据GB2312编码格式判断字符串 是不是汉字(中文)           
        /// 
        /// 但不能判断大部分繁体中文以及生僻字
        /// </summary>  
        /// <param name="str"></param>  
        /// <returns></returns>  
        public static string Get(string str)
        {
            var tIsChinese = false;

            // Discards the Chinese flag and returns only the spelled text.
            return Get(str, out tIsChinese);
        }

        public static string Get(char ch)
        {
            var tIsChinese = false;

            return Get(ch, out tIsChinese);
        }
        /// <summary>  
        /// 根据GB2312编码格式判断字符串 是不是汉字(中文)           
        /// 
        /// 但不能判断大部分繁体中文以及生僻字
        /// </summary>  
        /// <param name="str"></param>  
        /// <returns></returns>  
        public static string Get(string str, out bool containsChinese)
        {
            // containsChinese becomes true if any character reached the GB2312 range check, even
            // when no spelling was found for it.
            containsChinese = false;

            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }

            StringBuilder tBuilder = new StringBuilder(str.Length * 10);

            ///遍历判断。
            char[] tChars = str.ToCharArray();
            var tIsChinese = false;

            for (int i = 0; i < tChars.Length; i++)
            {
                // Each character contributes its spelling or itself. A CJK character with no table
                // entry contributes nothing. Example: "a1" stays "a1".
                tBuilder.Append(TrackURLSplit.Get(tChars[i], out tIsChinese));
                containsChinese |= tIsChinese;
            }

            return tBuilder.ToString();
        }

        /// <summary>
        /// 获得一个字符对应的拼音
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="isChineseCh"></param>
        /// <returns></returns>
        public static string Get(char ch, out bool isChineseCh)
        {
            isChineseCh = false;

            ///不包括有效ascii编码、标点和头部空白。
            if (ch <= 255)
            {
                // Every char up to 255, ASCII and Latin-1, is returned unchanged and not flagged
                // as Chinese.
                return ch.ToString();
            }

            // Punctuation and separators, including full-width Chinese punctuation, pass through
            // as they are.
            if (char.IsPunctuation(ch) || char.IsSeparator(ch))
            {
                return ch.ToString();
            }

            // Only chars from U+4E00 to U+9FA5 go on to the lookup. Others, such as kana or
            // Hangul, are returned unchanged.
            if (ch < '一' || ch > '龥')
            {
                return ch.ToString();
            }

            byte[] iCur = System.Text.Encoding.GetEncoding("GB2312").GetBytes(ch.ToString());

            // A character GB2312 can't represent encodes to a single replacement byte, so it is
            // returned unchanged.
            if (iCur.Length < 2)
            {
                return ch.ToString();
            }

            // Combines the two bytes as high*256+low and subtracts 65536, which makes the value
            // negative. Example: bytes 0xC0 and 0xA1 give 49152+161-65536 = -16223.
            int iTemp = iCur[0] * 256 + iCur[1] - 65536;

            if (iTemp > 0 && iTemp < 160)
            {
                return ch.ToString();
            }

            ///一个中文。
            isChineseCh = true;

            // Values outside -20319 to -2050 are returned unchanged, but isChineseCh has already
            // been set to true for them.
            if (iTemp > -2050 || iTemp < -20319)
            {
                return ch.ToString();
            }

            // Values up to -10247 use the numeric table; higher values use the two string tables.
            // Example: -16223 takes the numeric-table path.
            if (iTemp <= -10247)
            {
                // tableCode is read as 12 blocks of 33 ascending codes, indexes 0 to 395. The
                // outer loop finds the last block whose first code is at most iTemp. The inner
                // loop finds the last entry in that block at most iTemp, and tableChar at the same
                // index is the spelling. If no block start qualifies, the loop ends and the empty
                // string is returned.
                for (int i = 11; i >= 0; --i)
                {
                    int lPos = i * 33;

                    if (iTemp >= tableCode[lPos])
                    {
                        for (int j = lPos + 32; j >= lPos; --j)
                        {
                            if (tableCode[j] <= iTemp)
                            {
                                return tableChar[j];
                            }
                        }

                        break;
                    }
                }
            }
            else
            {
                // Linear search for the one-character string in subTableChar, whose entries must
                // line up index for index with subTableSpell. A character that isn't listed yields
                // the empty string, so it vanishes from the output.
                var idx = Array.IndexOf(subTableChar, ch.ToString());
                if (idx != -1)
                {
                    return subTableSpell[idx];
                }
            }

            // Reached when neither table yields a spelling for the character.
            return string.Empty;
        }

        /// <summary>
        /// 获取字符串的第一个字母
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetFirst(string str)
        {

            // Unlike Get(string), any exception from the per-character lookups is caught here. It
            // is logged, and the whole result is empty.
            try
            {

                if (string.IsNullOrEmpty(str))
                {
                    return string.Empty;
                }

                StringBuilder tBuilder = new StringBuilder(str.Length + 1);

                ///遍历判断。
                char[] tChars = str.ToCharArray();

                for (int i = 0; i < tChars.Length; i++)
                {

                    // Each character adds the first letter of its spelling. Non-Chinese characters
                    // add themselves, so "ab" stays "ab".
                    tBuilder.Append(TrackURLSplit.GetFirst(tChars[i]));

                }

                return tBuilder.ToString();
            }
            catch (Exception ex)
            {

                Logger.Error("GetFirst", ex);
                return string.Empty;
            }


        }

        public static string GetFirst(char ch)
        {
            // Uses the full spelling and keeps only its first character; for example, a spelling
            // "abc" gives "a". Characters Get returns unchanged come back as themselves, and an
            // empty spelling stays empty, so that character is dropped.
            var tValue = Get(ch);
            if (!string.IsNullOrEmpty(tValue))
            {
                tValue = tValue.Substring(0, 1);
            }

            return tValue;
        }

        #endregion

    }
}
