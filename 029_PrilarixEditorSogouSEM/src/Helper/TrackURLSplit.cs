/*
 * Rewrites search-ad tracking URLs and builds target-URL query strings for keywords, turning
 * Chinese names into pinyin where a template asks for it. GetNewUrl, GetNewUrlWithPara and
 * GetDelNewUrl each split off the '#' anchor, cut the query at the first '?' (or at the first '&'
 * when there is no '?'), and drop every 'q=' pair. They then add the new pair or leave it out,
 * reattach the anchor and report the outcome in a URLEditResult. TargetUrlSplicing takes a shared
 * lock and dispatches to TargetURLAppend or TargetURLReplace. Those fill each condition item's
 * ParameterValue from the row through Get or GetFirst, then write name=value pairs into the
 * caller's StringBuilder, and Get relies on the static pinyin tables declared at the top of the
 * class.
 */
using System;
using System.Text;
using System.Linq;
using System.Web;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;

namespace Prilarix.Editor.SogouSEM.Helper
{
    public partial class TrackURLSplit
    {
        /// <summary>
        /// Get(char) reads this as 12 blocks of 33 entries and needs it in ascending order;
        /// pyName[i] is the text returned for pyValue[i], so the two arrays must line up index for
        /// index.
        /// </summary>
        private static int[] pyValue;//汉字按照拼音排序Bytes
        private static string[] pyName;//通过Bytes取得的拼音
        /// <summary>
        /// otherChars[i] pairs with otherPinyins[i]; Get(char) searches these only for codes
        /// between -10246 and -2050.
        /// </summary>
        private static string[] otherChars;//其他的字符
        private static string[] otherPinyins;//其他的拼音
        /// <summary>
        /// Shared by every TargetUrlSplicing call and held while condition items are filled and
        /// written out.
        /// </summary>
        static object objTrackUrlSplitLock = new object();

        #region 关键词参数
        /// <summary>
        /// 获取新网址
        /// </summary>
        /// <param name="aOriUrl">原网址</param>
        /// <param name="aPara">添加的参数</param>
        /// <returns></returns>
        public static URLEditResult GetNewUrl(string aOriUrl, string aPara)
        {
            try
            {
                // The 【网址】 placeholder is removed before any check, so a string holding only that
                // token counts as empty and fails. A null aOriUrl throws here, and the catch turns
                // that into Result=false.
                aOriUrl = aOriUrl.Replace("【网址】", "");
                // Result starts true; only the empty-input path, the unchanged all-q-removed path
                // and the catch set it false.
                URLEditResult urlEditResult = new URLEditResult() { Result = true };
                if (String.IsNullOrEmpty(aOriUrl))
                {
                    urlEditResult.Result = false;
                    return urlEditResult;
                }
                // With ParaEncode set to 1, aPara is assumed to start with a 3-char prefix such as
                // "q=" plus one char. Only the rest is URL-encoded, and the prefix is always
                // rewritten as "q=". A shorter aPara throws, and the catch returns Result=false.
                if (EditorParamConfig.ParaEncode==1)
                {
                    string tempPara = aPara.Substring(3);
                    aPara = "q=" + HttpUtility.UrlEncode(tempPara);
                }                
                string url = aOriUrl;
                string anchor = string.Empty;

                //1、先删除所有#的SEM参数
                if (url.Contains("#"))
                {
                    // Everything from the first '#' on is held aside as the anchor and re-added at
                    // the end of every success path, so the new pair always lands before it.
                    int num = url.IndexOf("#");
                    anchor = url.Substring(num);
                    url = url.Substring(0, num);
                }

                // The query starts at the first '?'; a bare '&' is taken as the start only when
                // there is no '?'.
                int pos = url.IndexOf("?");
                if (pos == -1)
                    pos = url.IndexOf("&");
                if (pos == -1)
                {
                    //判断是否是网址域名
                    IsDomain(url);
                    urlEditResult.NewValue = url + "?" + aPara;
                    if (!String.IsNullOrEmpty(anchor))
                        urlEditResult.NewValue += anchor;
                    return urlEditResult;
                }

                var tempRight = url.Substring(pos + 1);
                if (String.IsNullOrEmpty(tempRight))
                {
                    urlEditResult.NewValue = url + aPara;
                    if (!String.IsNullOrEmpty(anchor))
                        urlEditResult.NewValue += anchor;
                    return urlEditResult;
                }
                // The separator is rewritten as '?', so 'a.com/p&x=1' is rebuilt as
                // 'a.com/p?x=1&...' with the new pair placed by ParaPosition.
                var tempLeft = url.Substring(0, pos);
                tempLeft += "?";

                // Splitting on '&' yields empty pieces for '&&' or a trailing '&'; the loop below
                // drops them.
                var tempRelPara = tempRight.Split('&');

                //2、删除其他RelPara的SEM参数
                string resultStr = string.Empty;
                for (int i = 0; i < tempRelPara.Length; i++)
                {
                    // Every pair whose text starts with 'q=' is removed, so an old keyword
                    // parameter is replaced rather than duplicated; the test is case-sensitive, so
                    // 'Q=' pairs are kept.
                    if (!tempRelPara[i].StartsWith("q=") && !String.IsNullOrEmpty(tempRelPara[i]))
                    {
                        resultStr += tempRelPara[i];
                        resultStr += "&";
                    }
                }

                //3、判断删除完后RelPara是否为空
                if (resultStr.Length > 0)
                {
                    // Trims the single trailing '&' that the loop leaves after the last kept pair.
                    int templeth = resultStr.Length - 1;
                    resultStr = resultStr.Substring(0, templeth);
                }

                if (String.IsNullOrEmpty(resultStr))
                {
                    // When only q= pairs were present, e.g. 'a.com/p?q=old', the result is
                    // 'a.com/p?' plus aPara. Result is false when that equals the original, e.g.
                    // with aPara 'q=old', so callers can tell nothing changed.
                    urlEditResult.NewValue = tempLeft + aPara;
                    if (!string.IsNullOrEmpty(anchor))
                        urlEditResult.NewValue += anchor;
                    urlEditResult.Result = !aOriUrl.Equals(urlEditResult.NewValue);
                    return urlEditResult;
                }

                if (EditorParamConfig.ParaPosition == 0)
                {
                    resultStr = aPara + "&" + resultStr;
                }
                else
                {
                    resultStr = resultStr + "&" + aPara;
                }

                urlEditResult.NewValue = tempLeft + resultStr;
                if (!string.IsNullOrEmpty(anchor))
                    urlEditResult.NewValue += anchor;
                return urlEditResult;
            }
            catch (Exception ex)
            {
                ApplicationInclude.log.Error("TrackURLSplit.GetNewUrl 抛出异常！", ex);
                // Any exception ends here with Result false and NewValue left unset.
                return new URLEditResult() { Result = false };
            }
        }

        /// <summary>
        /// 获取新网址
        /// </summary>
        /// <param name="aOriUrl">原网址</param>
        /// <returns></returns>
        public static URLEditResult GetDelNewUrl(string aOriUrl)
        {
            try
            {                
                // Same placeholder removal as GetNewUrl; a null aOriUrl throws and is caught
                // below.
                aOriUrl = aOriUrl.Replace("【网址】", "");
                // Result starts false and becomes true only when the rebuilt URL differs from the
                // input, or, with no query, when a trailing '/' was trimmed.
                URLEditResult urlEditResult = new URLEditResult() { Result = false };
                if (String.IsNullOrEmpty(aOriUrl))
                {
                    return urlEditResult;
                }

                var url = aOriUrl;
                var anchor = string.Empty;

                //1、先删除所有#的SEM参数
                if (url.Contains("#"))
                {
                    int num = url.IndexOf("#");
                    anchor = url.Substring(num);
                    url = url.Substring(0, num);
                }

                int pos = url.IndexOf("?");
                if (pos == -1)
                    pos = url.IndexOf("&");
                if (pos == -1)
                {
                    if (url.EndsWith("/"))
                    {
                        int num = url.Length - 1;
                        url = url.Substring(0, num);
                        urlEditResult.Result = true;
                    }
                    urlEditResult.NewValue = url;
                    return urlEditResult;
                }

                var tempLeft = url.Substring(0, pos);
                // A '/' just before the query is removed too, so 'a.com/p/?x=1' becomes
                // 'a.com/p?x=1'.
                if (tempLeft.EndsWith("/"))
                {
                    int num = tempLeft.Length - 1;
                    tempLeft = tempLeft.Substring(0, num);
                }

                // Text after the separator, split on '&'; the loop keeps the non-empty pairs that
                // don't start with 'q='.
                var tempRightArr = url.Substring(pos + 1).Split('&');//RelPara

                var tempRight = string.Empty;
                for (int i = 0; i < tempRightArr.Length; i++)
                {
                    if (!tempRightArr[i].StartsWith("q=") && !String.IsNullOrEmpty(tempRightArr[i]))
                    {
                        tempRight += tempRightArr[i];
                        tempRight += "&";
                    }
                }

                if (tempRight.Length > 0)
                {
                    int num = tempRight.Length - 1;
                    tempRight = tempRight.Substring(0, num);
                }

                if (String.IsNullOrEmpty(tempRight))
                {
                    urlEditResult.NewValue = tempLeft;
                }
                else
                {
                    urlEditResult.NewValue = tempLeft + "?" + tempRight;
                }

                if (!string.IsNullOrEmpty(anchor))
                    urlEditResult.NewValue += anchor;
                // The comparison is ordinal and made against the placeholder-stripped input.
                urlEditResult.Result = !aOriUrl.Equals(urlEditResult.NewValue);
                return urlEditResult;
            }
            catch (Exception ex)
            {
                ApplicationInclude.log.Error("TrackURLSplit.GetDelNewUrl 抛出异常！", ex);
                return new URLEditResult() { Result = false };
            }
        }
        /// <summary>
        /// 获取新网址
        /// </summary>
        /// <param name="aOriUrl">原网址</param>
        /// <param name="aPara">添加的参数</param>
        /// <returns></returns>
        public static URLEditResult GetNewUrlWithPara(string aOriUrl, string aPara)
        {
            // Runs the same split-and-filter steps as GetNewUrl, but with no ParaEncode handling,
            // no IsDomain call and no ParaPosition, so the pair always goes last. The Replace runs
            // before the try, so a null aOriUrl throws to the caller instead of returning
            // Result=false.
            URLEditResult urlEditResult = new URLEditResult() { Result = true };
            aOriUrl = aOriUrl.Replace("【网址】", "");
            try
            {
                if (String.IsNullOrEmpty(aOriUrl))
                {
                    urlEditResult.Result = false;
                    return urlEditResult;
                }

                string url = aOriUrl;
                string anchor = string.Empty;

                //1、先删除所有#的SEM参数
                if (url.Contains("#"))
                {
                    int num = url.IndexOf("#");
                    anchor = url.Substring(num);
                    url = url.Substring(0, num);
                }

                int pos = url.IndexOf("?");
                if (pos == -1)
                    pos = url.IndexOf("&");
                if (pos == -1)
                {
                    urlEditResult.NewValue = url + "?" + aPara;
                    if (!String.IsNullOrEmpty(anchor))
                        urlEditResult.NewValue += anchor;
                    return urlEditResult;
                }

                string tempRight = url.Substring(pos + 1);
                // A URL that ends in its separator simply gets the pair appended.
                if (String.IsNullOrEmpty(tempRight))
                {
                    urlEditResult.NewValue = url + aPara;
                    if (!String.IsNullOrEmpty(anchor))
                        urlEditResult.NewValue += anchor;
                    return urlEditResult;
                }

                // Unlike GetNewUrl, the left part keeps the separator as found, so for
                // 'a.com/p&x=1' it stays 'a.com/p&' rather than becoming 'a.com/p?'.
                string tempLeft = url.Substring(0, pos + 1);
                var tempRelPara = tempRight.Split('&');

                //2、删除其他RelPara的SEM参数
                string resultStr = string.Empty;
                for (int i = 0; i < tempRelPara.Length; i++)
                {
                    if (!tempRelPara[i].StartsWith("q=") && !String.IsNullOrEmpty(tempRelPara[i]))
                    {
                        resultStr += tempRelPara[i];
                        resultStr += "&";
                    }
                }

                //3、判断删除完后RelPara是否为空
                if (resultStr.Length > 0)
                {
                    int templeth = resultStr.Length - 1;
                    resultStr = resultStr.Substring(0, templeth);
                }

                if (String.IsNullOrEmpty(resultStr))
                {
                    urlEditResult.NewValue = tempLeft + aPara;
                    if (!String.IsNullOrEmpty(anchor))
                        urlEditResult.NewValue += anchor;
                    urlEditResult.Result = !aOriUrl.Equals(urlEditResult.NewValue);
                    return urlEditResult;
                }

                // Example: 'a.com/p?x=1&q=old' with 'q=new' gives 'a.com/p?x=1&q=new'.
                resultStr = resultStr + "&" + aPara;
                urlEditResult.NewValue = tempLeft + resultStr;
                if (!String.IsNullOrEmpty(anchor))
                    urlEditResult.NewValue += anchor;
                return urlEditResult;
            }
            catch (Exception ex)
            {
                ApplicationInclude.log.Error("TrackURLSplit.GetNewUrl 抛出异常！", ex);
                return new URLEditResult() { Result = false };
            }
        }
        /// <summary>
        /// Reports whether aUrl ends with any entry of DefaultValueConfig.Domains. This is a plain
        /// suffix test, so 'a.com' also matches 'xa.com'. Any exception, such as one from a null
        /// aUrl, is logged and gives false.
        /// </summary>
        public static bool IsDomain(string aUrl)
        {
            try
            {
                foreach (string domain in DefaultValueConfig.Domains)
                {
                    if (aUrl.EndsWith(domain))
                        return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                ApplicationInclude.log.Error("TrackURLSplit.IsDomain 抛出异常！", ex);
                return false;
            }
        }
        #endregion

        #region 目标网址
        /// <summary>
        /// 使用条件模板做目标网址，将拼写完的目标网址写入aTargetURL
        /// </summary>
        /// <param name="aTemplate">条件模板</param>
        /// <param name="aTargetURL">更改后的目标网址</param>
        public static void TargetUrlSplicing(MConditionTemplate aTemplate, StringBuilder aTargetURL, DataReaderItem model, long aKeywordID)
        {
            try
            {
                // Both paths overwrite ParameterValue on the template's items and then read it
                // back, so the lock keeps two calls made through this method from interleaving
                // those writes and reads.
                lock (objTrackUrlSplitLock)
                {
                    //替换方式
                    if (aTemplate.URLModel.URLOpt == EURLEditOpt.Append)
                        TargetURLAppend(aTemplate, aTargetURL, model, aKeywordID);
                    if (aTemplate.URLModel.URLOpt == EURLEditOpt.Replace)
                        TargetURLReplace(aTemplate, aTargetURL, model, aKeywordID);
                }
            }
            catch (Exception ex)
            {
                ApplicationInclude.log.Error("TrackURLSplit.TargetUrlSplicing 抛出异常！", ex);
            }
        }

        /// <summary>
        /// 替换地址样式 
        /// </summary>
        /// <param name="aTemplate"></param>
        /// <param name="aTargetURL"></param>
        /// <param name="model"></param>
        /// <param name="aKeywordID"></param>
        public static void TargetURLReplace(MConditionTemplate aTemplate, StringBuilder aTargetURL, DataReaderItem model, long aKeywordID)
        {
            try
            {
                // The existing URL is kept, and the new pairs follow '?' if it has no query yet or
                // '&' if it does. The separator is added even when no pair is written afterwards.
                if (!aTargetURL.ToString().Contains("?"))
                    aTargetURL.Append("?");
                else
                    aTargetURL.Append("&");

                //如果是转化代码
                if (aTemplate.IsConv)
                {
                    // A conversion-code template writes only the 【模板代码】 token after the separator
                    // and ignores its items.
                    aTargetURL.Append("【模板代码】");
                    return;
                }

                // Read once; it applies to the name and value of every non-System item.
                bool isTransCode = aTemplate.IsTransCode;

                #region 取值
                foreach (MConditionItem item in aTemplate.Conditionitems)
                {
                    // Fills each item's value from the row: AllSpell stores Get's full pinyin,
                    // FirstSpell stores GetFirst's initials and NoSpell stores the raw text. Only
                    // the group, plan and keyword columns are matched; items for other columns,
                    // and System items, keep the ParameterValue they already had.
                    switch (item.ParameterType.SpellType)
                    {
                        case ETrackSpellType.AllSpell:
                            if (item.ParameterType.ColumnName == GroupEditor.GroupName.Name)
                            {
                                item.ParameterValue = Get((string)model[GroupEditor.GroupName]);
                            }
                            else if (item.ParameterType.ColumnName == PlanEditor.PlanName.Name)
                            {
                                item.ParameterValue = Get((string)model[PlanEditor.PlanName]);
                            }
                            else if (item.ParameterType.ColumnName == KeywordEditor.Keyword.Name)
                            {
                                item.ParameterValue = Get((string)model[KeywordEditor.Keyword]);
                            }
                            break;
                        case ETrackSpellType.FirstSpell:
                            if (item.ParameterType.ColumnName == GroupEditor.GroupName.Name)
                            {
                                item.ParameterValue = GetFirst((string)model[GroupEditor.GroupName]);
                            }
                            else if (item.ParameterType.ColumnName == PlanEditor.PlanName.Name)
                            {
                                item.ParameterValue = GetFirst((string)model[PlanEditor.PlanName]);
                            }
                            else if (item.ParameterType.ColumnName == KeywordEditor.Keyword.Name)
                            {
                                item.ParameterValue = GetFirst((string)model[KeywordEditor.Keyword]);
                            }
                            break;
                        case ETrackSpellType.NoSpell:
                            if (item.ParameterType.ColumnName == GroupEditor.GroupName.Name)
                            {
                                item.ParameterValue = (string)model[GroupEditor.GroupName];
                            }
                            else if (item.ParameterType.ColumnName == PlanEditor.PlanName.Name)
                            {
                                item.ParameterValue = (string)model[PlanEditor.PlanName];
                            }
                            else if (item.ParameterType.ColumnName == KeywordEditor.Keyword.Name)
                            {
                                item.ParameterValue = (string)model[KeywordEditor.Keyword];
                            }
                            break;
                    }
                }
                #endregion

                int index = 0;
                foreach (MConditionItem item in aTemplate.Conditionitems)
                {
                    // NONE items are skipped, and index counts only the items written, so '&' goes
                    // between them but never before the first.
                    if (item.ParameterType.SpellType != ETrackSpellType.NONE)
                    {
                        if (index != 0)
                        {
                            aTargetURL.Append("&");
                        }
                        index++;

                        if (item.ParameterType.SpellType == ETrackSpellType.System)
                        {
                            aTargetURL.Append(item.ParameterName);
                            aTargetURL.Append("=");
                            aTargetURL.Append(item.ParameterValue);
                            // System items are written unencoded with the literal suffix '_[^&]*',
                            // e.g. name 'term3' and value 'id' give 'term3=id_[^&]*'.
                            aTargetURL.Append("_[^&]*");
                        }
                        else
                        {
                            if (isTransCode)  //转编码
                            {
                                //UTF-8, GBK, ISO-8559-1, GB2312, BIG5
                                string paraName = item.ParameterName;
                                // With IsTransCode, names and values are percent-encoded as GBK
                                // bytes; ASCII letters and digits stay as they are and a space
                                // becomes '+', so 'a b' turns into 'a+b'.
                                paraName = HttpUtility.UrlEncode(paraName, System.Text.Encoding.GetEncoding("GBK"));
                                aTargetURL.Append(paraName);
                            }
                            else
                            {
                                aTargetURL.Append(item.ParameterName);
                            }

                            aTargetURL.Append("=");

                            if (isTransCode)  //转编码
                            {
                                //UTF-8, GBK, ISO-8559-1, GB2312, BIG5
                                string ParameterNameValue = item.ParameterValue;
                                // Name and value are encoded separately, so the '=' between them
                                // stays literal.
                                ParameterNameValue = HttpUtility.UrlEncode(ParameterNameValue, System.Text.Encoding.GetEncoding("GBK"));
                                aTargetURL.Append(ParameterNameValue);
                            }
                            else
                            {
                                aTargetURL.Append(item.ParameterValue);
                            }
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the message is logged, and whatever was already appended stays
                // in aTargetURL.
                ApplicationInclude.log.Error("TrackURLSplit.TargetURLReplace 抛出异常！", ex);
            }
        }

        /// <summary>
        /// 补充地址参数
        /// </summary>
        /// <param name="aTemplate"></param>
        /// <param name="aTargetURL"></param>
        /// <param name="model"></param>
        /// <param name="aKeywordID"></param>
        public static void TargetURLAppend(MConditionTemplate aTemplate, StringBuilder aTargetURL, DataReaderItem model, long aKeywordID)
        {
            try
            {
                // The builder is then emptied, so the result holds only the pairs (or the
                // conversion token) and nothing of the incoming URL, with no leading '?' or '&'.
                bool isTransCode = aTemplate.IsTransCode;
                //清空原地址
                aTargetURL.Clear();
                //term1=[关键词]&term2=[计划分组]&term3=[关键词ID]_[^&]*
                #region 判断是不是转化代码
                //如果是转化代码
                if (aTemplate.IsConv)
                {
                    aTargetURL.Append("【模板代码】");
                    return;
                }
                #endregion

                #region 取值
                // Same value fill as TargetURLReplace; the items are changed in place and keep
                // these values after the call.
                foreach (MConditionItem item in aTemplate.Conditionitems)
                {
                    switch (item.ParameterType.SpellType)
                    {
                        case ETrackSpellType.AllSpell:
                            if (item.ParameterType.ColumnName == GroupEditor.GroupName.Name)
                            {
                                item.ParameterValue = Get((string)model[GroupEditor.GroupName]);
                            }
                            else if (item.ParameterType.ColumnName == PlanEditor.PlanName.Name)
                            {
                                item.ParameterValue = Get((string)model[PlanEditor.PlanName]);
                            }
                            else if (item.ParameterType.ColumnName == KeywordEditor.Keyword.Name)
                            {
                                item.ParameterValue = Get((string)model[KeywordEditor.Keyword]);
                            }
                            break;
                        case ETrackSpellType.FirstSpell:
                            if (item.ParameterType.ColumnName == GroupEditor.GroupName.Name)
                            {
                                item.ParameterValue = GetFirst((string)model[GroupEditor.GroupName]);
                            }
                            else if (item.ParameterType.ColumnName == PlanEditor.PlanName.Name)
                            {
                                item.ParameterValue = GetFirst((string)model[PlanEditor.PlanName]);
                            }
                            else if (item.ParameterType.ColumnName == KeywordEditor.Keyword.Name)
                            {
                                item.ParameterValue = GetFirst((string)model[KeywordEditor.Keyword]);
                            }
                            break;
                        case ETrackSpellType.NoSpell:
                            if (item.ParameterType.ColumnName == GroupEditor.GroupName.Name)
                            {
                                item.ParameterValue = (string)model[GroupEditor.GroupName];
                            }
                            else if (item.ParameterType.ColumnName == PlanEditor.PlanName.Name)
                            {
                                item.ParameterValue = (string)model[PlanEditor.PlanName];
                            }
                            else if (item.ParameterType.ColumnName == KeywordEditor.Keyword.Name)
                            {
                                item.ParameterValue = (string)model[KeywordEditor.Keyword];
                            }
                            break;
                    }
                }
                #endregion

                int index = 0;
                foreach (MConditionItem item in aTemplate.Conditionitems)
                {
                    // Unlike TargetURLReplace, NONE items are not skipped, so every item is
                    // written with '&' before all but the first. Example: term1 (keyword 'abc',
                    // AllSpell) and term3 (System, value 'id') give 'term1=abc&term3=id_[^&]*',
                    // since Get leaves ASCII characters unchanged.
                    if (index != 0)
                    {
                        aTargetURL.Append("&");
                    }
                    index++;

                    #region 是否为系统参数
                    if (item.ParameterType.SpellType == ETrackSpellType.System)
                    {
                        #region 系统参数
                        aTargetURL.Append(item.ParameterName);
                        aTargetURL.Append("=");
                        aTargetURL.Append(item.ParameterValue);
                        aTargetURL.Append("_[^&]*");
                        #endregion
                    }
                    else
                    {
                        #region 非系统参数
                        if (isTransCode)  //转编码
                        {
                            //UTF-8, GBK, ISO-8559-1, GB2312, BIG5
                            string paraName = item.ParameterName;
                            paraName = HttpUtility.UrlEncode(paraName, System.Text.Encoding.GetEncoding("GBK"));
                            aTargetURL.Append(paraName);
                        }
                        else
                        {
                            aTargetURL.Append(item.ParameterName);
                        }

                        aTargetURL.Append("=");

                        if (isTransCode)  //转编码
                        {
                            //UTF-8, GBK, ISO-8559-1, GB2312, BIG5
                            string ParameterNameValue = item.ParameterValue;
                            ParameterNameValue = HttpUtility.UrlEncode(ParameterNameValue, System.Text.Encoding.GetEncoding("GBK"));
                            aTargetURL.Append(ParameterNameValue);
                        }
                        else
                        {
                            aTargetURL.Append(item.ParameterValue);
                        }
                        #endregion
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Logged only; the builder keeps whatever was written before the failure.
                ApplicationInclude.log.Error("TrackURLSplit.TargetURLAppend 抛出异常！", ex);
            }
        }
        #endregion

        #region 参数替换
        /// <summary>
        /// Convenience overloads that discard the Chinese-character flag.
        /// </summary>
        public static string Get(string str)
        {
            bool isChineseCh = false;
            return Get(str, out isChineseCh);
        }
        public static string Get(char ch)
        {
            bool isChineseCh = false;
            return Get(ch, out isChineseCh);
        }

        /// <summary>
        /// 将一个汉字字符串转换为拼音
        /// </summary>
        /// <param name="str">要转换的汉字字符串</param>
        /// <returns>拼音</returns>
        public static string Get(string str, out bool containsChinese)
        {
            containsChinese = false;
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }

            // The capacity is only a starting size; each character contributes itself, a table
            // entry or nothing.
            StringBuilder sb = new StringBuilder(str.Length * 10);
            char[] arrChar = str.ToCharArray();
            bool isChinese = false;
            for (int i = 0; i < arrChar.Length; i++)
            {
                sb.Append(Get(arrChar[i], out isChinese));
                // True once any character gets past the first GB2312 area check in Get(char);
                // stays false for null or empty input.
                containsChinese = containsChinese || isChinese;
            }

            return sb.ToString();
        }

        /// <summary>
        /// 将一个汉字转换为拼音
        /// </summary>
        /// <param name="ch">要转换的汉字</param>
        /// <returns>拼音</returns>
        public static string Get(char ch, out bool isChineseCh)
        {
            // The checks run in order, and each early exit returns the character itself: codes up
            // to 255 first, then punctuation and separators (full-width ones included), then
            // anything outside the CJK Unified Ideographs block 0x4E00–0x9FA5.
            isChineseCh = false;
            //如果是字母，符号，数字等直接返回，如果是汉字则转化为拼音
            if (ch <= 255)
            {
                return ch.ToString();
            }
            if (char.IsPunctuation(ch) || char.IsSeparator(ch))
            {
                return ch.ToString();
            }
            if (ch<0x4E00 || ch>0x9fa5)
            {
                return ch.ToString();
            }

            //如果是汉字，则进行汉字到拼音的转化
            System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding("gb2312");//取得GB2312编码对象 
            // A character GB2312 cannot represent encodes to a single replacement byte and is
            // returned unchanged by the length check.
            byte[] arrCN = gb2312.GetBytes(ch.ToString());
            if (arrCN.Length < 2)
            {
                return ch.ToString();
            }
            // The two GB2312 bytes are combined into one signed code, e.g. bytes 0xC0,0xC0 give
            // 192*256+192-65536 = -16192.
            int area = arrCN[0] * 256 + arrCN[1] - 65536;
            if (area > 0 && area < 160)
            {
                return ch.ToString();
            }
            //中文字符
            isChineseCh = true;
            // isChineseCh is already true here, so a character outside -20319..-2050 reports true
            // while still being returned as itself.
            if (area > -2050 || area < -20319)
            {
                return ch.ToString();
            }
            // Codes from -20319 to -10247 use pyValue. The outer loop picks the highest of the 12
            // blocks whose first entry is at or below the code, the inner loop walks that block
            // backwards to the largest entry not above it, and pyName at the same index is
            // returned. For -16192, that is the highest i with pyValue[i*33] <= -16192.
            if (area <= -10247)
            {
                int i;
                for (i = 11; i >= 0; i--)
                {
                    int n = i * 33;
                    if (area >= pyValue[n])
                    {
                        for (int n1 = n + 32; n1 >= n; n1--)
                        {
                            if (pyValue[n1] <= area)
                                return pyName[n1];
                        }
                        break;
                    }
                }
            }
            else
            {
                //判断用户传入的未识别字符中是不是含有此字符，如有，则返回对应的拼音
                int index = Array.IndexOf<string>(otherChars, ch.ToString());
                if(index != -1)
                {
                    return otherPinyins[index];
                }
            }
            // Returned when no table entry matched, so such a character adds nothing to
            // Get(string) or GetFirst.
            return string.Empty;
        }

        /// <summary>
        /// 将一个汉字字符串首拼音提取
        /// </summary>
        /// <param name="str">要转换的汉字字符串</param>
        /// <returns></returns>
        public static string GetFirst(string str)
        {
            // Concatenates the first letter of each character's conversion. Characters that
            // Get(char) passes through are one character long and stay whole, e.g. 'A1' stays
            // 'A1'. Any exception is logged and yields an empty string.
            try
            {
                if (string.IsNullOrEmpty(str))
                {
                    return string.Empty;
                }
                // One character per input character at most, so this capacity is enough.
                StringBuilder sb = new StringBuilder(str.Length + 1);
                char[] arrChar = str.ToCharArray();
                for (int i = 0; i < arrChar.Length; i++)
                {
                    sb.Append(GetFirst(arrChar[i]));
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                ApplicationInclude.log.Error("TrackURLSplit.GetFirst 抛出异常！", ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 将一个汉字首拼音提取
        /// </summary>
        /// <param name="ch">要转换的汉字</param>
        /// <returns></returns>
        public static string GetFirst(char ch)
        {
            // Keeps only the first character of Get's result; an empty result, where no pinyin was
            // found, stays empty.
            string result = Get(ch);
            if (!string.IsNullOrEmpty(result))
            {
                result = result.Substring(0, 1);
            }
            return result;
        }
        #endregion
    }
}
