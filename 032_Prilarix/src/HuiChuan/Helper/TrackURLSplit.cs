/*
 * Edits tracking query strings on URLs and builds parameter strings from templates, with a
 * Chinese-to-pinyin converter used to fill parameter values. GetNewUrl, GetNewUrlWithPara and
 * GetDelNewUrl each cut off the fragment at the first '#', find the query by '?' or "%3f", and
 * drop every parameter beginning with "X=". The first two then insert the new parameter, and all
 * three report in URLEditResult whether anything was produced or changed. TargetUrlSplicing takes
 * syncRoot and passes control to TargetURLAppend or TargetURLReplace, which first write converted
 * values into the template's condition items and then emit those items into the caller's
 * StringBuilder. Get turns characters into pinyin through their GB2312 codes and static lookup
 * tables shared by all calls.
 */
using Diagnostics;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using System;
using System.Linq;
using System.Text;

namespace Prilarix.HuiChuan.Helper
{
    /// <summary>
    /// 链接拼接工具/链接替换参数工具
    /// </summary>
    public partial class TrackURLSplit
    {
        /// <summary>
        /// Ascending GB2312 code bounds that Get(char) searches in 12 blocks of 33, reading indices
        /// 0 to 395; an index h here pairs with pinyinByCode[h].
        /// </summary>
        private static int[] gbCodeBounds;
        /// <summary>
        /// Pinyin returned for the bound at the same index in gbCodeBounds.
        /// </summary>
        private static string[] pinyinByCode;
        /// <summary>
        /// Characters matched by exact string for codes above -10247; specialPinyin at the same
        /// index holds their pinyin.
        /// </summary>
        private static string[] specialChars;
        private static string[] specialPinyin;
        /// <summary>
        /// Lock object taken by TargetUrlSplicing so that concurrent splicing calls do not
        /// interleave their writes to shared template items.
        /// </summary>
        private static object syncRoot;

        /// <summary>
        /// 替换字符为拼音
        /// </summary>
        /// <param name="aOriUrl"></param>
        /// <param name="aPara"></param>
        /// <returns></returns>
        public static URLEditResult GetNewUrl(string aOriUrl, string aPara)
        {
            try
            {
                // The literal "&nbsp;" is removed before parsing so that pasted HTML spacing does
                // not end up inside the query. A null aOriUrl throws here, and the catch returns
                // Result false.
                aOriUrl = aOriUrl.Replace("&nbsp;", "");

                // Result starts true; only the branch where the query held nothing but "X="
                // parameters compares the output with the input.
                URLEditResult result = new URLEditResult() { Result = true };
                if (string.IsNullOrEmpty(aOriUrl))
                {
                    result.Result = false;
                    return result;
                }

                // When ParaEncode is 1, aPara is expected to begin with a three-character prefix;
                // the rest is URL-encoded and the prefix is rebuilt as "&X=". An aPara shorter
                // than three characters throws and ends in the catch.
                if (EditorParamConfig.ParaEncode == 1)
                {
                    string itm = aPara.Substring(3); //去除 "&X="
                    aPara = "&X=" + System.Web.HttpUtility.UrlEncode(itm);
                }

                string newvalue = aOriUrl;
                string extvalue = string.Empty;
                // The fragment from the first '#' onward is held aside and appended after the
                // rebuilt query, so a '?' inside the fragment is never taken as the query start.
                if (newvalue.Contains("#"))
                {
                    int index1 = newvalue.IndexOf("#");
                    extvalue = newvalue.Substring(index1);
                    newvalue = newvalue.Substring(0, index1);
                }

                // A literal '?' is preferred; the encoded form "%3f", as written, is searched only
                // when no '?' is found.
                int index = newvalue.IndexOf("?");
                if (index == -1)
                {
                    index = newvalue.IndexOf("%3f");
                }

                if (index == -1)
                {
                    result.NewValue = newvalue + "?" + aPara;
                    if (!string.IsNullOrEmpty(extvalue))
                    {
                        result.NewValue += extvalue;
                    }
                    return result;
                }

                // Skips three characters after "%3f" or one after '?', so para holds only the
                // query text.
                string para = newvalue.Substring(index + (newvalue[index] == '%' ? 3 : 1));
                // The URL ends in the query marker, so aPara is appended directly, e.g. "a.com/p?"
                // with "X=1" gives "a.com/p?X=1"; a "%3f" marker stays as it was.
                if (string.IsNullOrEmpty(para))
                {
                    result.NewValue = newvalue + aPara;
                    if (!string.IsNullOrEmpty(extvalue))
                    {
                        result.NewValue += extvalue;
                    }
                    return result;
                }

                // From here both marker forms are rebuilt as a single '?'.
                string uri = newvalue.Substring(0, index);
                uri += "?";
                string[] paraArr = para.Split(new char[] { '&' });
                string parstr = string.Empty;
                // Keeps every non-empty parameter that does not start with "X=", in order, so the
                // new X value takes the place of any old one; empty pieces from "&&" or a trailing
                // '&' are dropped.
                for (int i = 0; i < paraArr.Length; i++)
                {
                    if (!paraArr[i].StartsWith("X=") && !string.IsNullOrEmpty(paraArr[i]))
                    {
                        parstr += paraArr[i];
                        parstr += "&";
                    }
                }
                // Removes the trailing '&' left by the loop.
                if (parstr.Length > 0)
                {
                    int index2 = parstr.Length - 1;
                    parstr = parstr.Substring(0, index2);
                }
                // Every existing parameter was an X parameter or empty, so the query becomes aPara
                // alone.
                if (string.IsNullOrEmpty(parstr))
                {
                    result.NewValue = uri + aPara;
                    if (!string.IsNullOrEmpty(extvalue))
                    {
                        result.NewValue += extvalue;
                    }
                    // The comparison uses aOriUrl after "&nbsp;" removal, so a URL whose only
                    // change would be that removal reports false.
                    result.Result = !aOriUrl.Equals(result.NewValue); //结果相同则保存按钮不再使用
                    return result;
                }
                if (EditorParamConfig.ParaPosition == 0)
                {
                    parstr = aPara + "&" + parstr;
                }
                else
                {
                    parstr = parstr + "&" + aPara;
                }

                result.NewValue = uri + parstr;
                if (!string.IsNullOrEmpty(extvalue))
                {
                    result.NewValue += extvalue;
                }
                return result;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as Result false with NewValue left unset.
                AppLogger.Logger.Error("URL拼接工具异常", ex);
                return new URLEditResult() { Result = false };
            }
        }

        /// <summary>
        /// 删除url
        /// </summary>
        /// <param name="aOriUrl"></param>
        /// <returns></returns>
        public static URLEditResult GetDelNewUrl(string aOriUrl)
        {

            try
            {
                aOriUrl = aOriUrl.Replace("&nbsp;", "");

                // Result starts false and turns true only when a change is made, unlike GetNewUrl.
                URLEditResult result = new URLEditResult() { Result = false };
                if (string.IsNullOrEmpty(aOriUrl))
                {
                    return result;
                }
                string newvalue = aOriUrl;
                string extvalue = string.Empty;
                if (newvalue.Contains("#"))
                {
                    int index1 = newvalue.IndexOf("#");
                    extvalue = newvalue.Substring(index1);
                    newvalue = newvalue.Substring(0, index1);
                }


                int index = newvalue.IndexOf("?");
                if (index == -1)
                {
                    index = newvalue.IndexOf("%3f");
                }

                if (index == -1)
                {
                    if (newvalue.EndsWith("/"))
                    {
                        int index2 = newvalue.Length - 1;
                        newvalue = newvalue.Substring(0, index2);
                        result.Result = true;
                    }
                    result.NewValue = newvalue;
                    return result;
                }

                // One trailing '/' before the query marker is also removed.
                string uri = newvalue.Substring(0, index);
                if (uri.EndsWith("/"))
                {
                    int index3 = uri.Length - 1;
                    uri = uri.Substring(0, index3);
                }
                // Same filtering as GetNewUrl: every "X=" parameter and every empty piece is
                // dropped, and the rest keep their order.
                string[] paraArr = newvalue.Substring(index + (newvalue[index] == '%' ? 3 : 1)).Split(new char[] { '&' });
                string parstr = string.Empty;
                for (int i = 0; i < paraArr.Length; i++)
                {
                    if (!paraArr[i].StartsWith("X=") && !string.IsNullOrEmpty(paraArr[i]))
                    {
                        parstr += paraArr[i];
                        parstr += "&";
                    }
                }
                if (parstr.Length > 0)
                {
                    int index2 = parstr.Length - 1;
                    parstr = parstr.Substring(0, index2);
                }
                if (string.IsNullOrEmpty(parstr))
                {
                    result.NewValue = uri;
                }
                else
                {
                    result.NewValue = uri + "?" + parstr;
                }
                if (!string.IsNullOrEmpty(extvalue))
                {
                    result.NewValue += extvalue;
                }
                result.Result = !aOriUrl.Equals(result.NewValue); //结果相同则保存按钮不再使用
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("URL拼接工具异常", ex);
                return new URLEditResult() { Result = false };
            }
        }

        /// <summary>
        /// 只返回带参数的url,不带URLEncode
        /// </summary>
        /// <param name="aOriUrl"></param>
        /// <param name="aPara"></param>
        /// <returns></returns>
        public static URLEditResult GetNewUrlWithPara(string aOriUrl, string aPara)
        {
            URLEditResult result = new URLEditResult() { Result = true };

            // This replacement runs before the try, so a null aOriUrl throws to the caller instead
            // of returning Result false.
            aOriUrl = aOriUrl.Replace("&nbsp;", "");

            try
            {
                if (string.IsNullOrEmpty(aOriUrl))
                {
                    result.Result = false;
                    return result;
                }

                string newvalue = aOriUrl;
                string extvalue = string.Empty;
                if (newvalue.Contains("#"))
                {
                    int index1 = newvalue.IndexOf("#");
                    extvalue = newvalue.Substring(index1);
                    newvalue = newvalue.Substring(0, index1);
                }

                int index = newvalue.IndexOf("?");
                if (index == -1)
                {
                    index = newvalue.IndexOf("%3f");
                }

                if (index == -1)
                {
                    result.NewValue = newvalue + "?" + aPara;
                    if (!string.IsNullOrEmpty(extvalue))
                    {
                        result.NewValue += extvalue;
                    }
                    return result;
                }

                // Exactly one character after the found marker is skipped, and uri keeps the text
                // through that character, so a '?' marker is kept as written rather than rebuilt.
                string para = newvalue.Substring(index + 1);
                if (string.IsNullOrEmpty(para))
                {
                    result.NewValue = newvalue + aPara;
                    if (!string.IsNullOrEmpty(extvalue))
                    {
                        result.NewValue += extvalue;
                    }
                    return result;
                }

                string uri = newvalue.Substring(0, index + 1);
                string[] paraArr = para.Split(new char[] { '&' });
                string parstr = string.Empty;
                for (int i = 0; i < paraArr.Length; i++)
                {
                    if (!paraArr[i].StartsWith("X=") && !string.IsNullOrEmpty(paraArr[i]))
                    {
                        parstr += paraArr[i];
                        parstr += "&";
                    }
                }
                if (parstr.Length > 0)
                {
                    int index2 = parstr.Length - 1;
                    parstr = parstr.Substring(0, index2);
                }
                // Only X parameters or empty pieces were present, so aPara becomes the whole
                // query, and Result reports whether the URL changed.
                if (string.IsNullOrEmpty(parstr))
                {
                    result.NewValue = uri + aPara;
                    if (!string.IsNullOrEmpty(extvalue))
                    {
                        result.NewValue += extvalue;
                    }
                    result.Result = !aOriUrl.Equals(result.NewValue); //结果相同则保存按钮不再使用
                    return result;
                }

                // Neither ParaPosition nor ParaEncode applies here: aPara always goes last and
                // unencoded, e.g. "a.com/p?b=1&X=old" with "X=new" gives "a.com/p?b=1&X=new".
                parstr = parstr + "&" + aPara;

                result.NewValue = uri + parstr;
                if (!string.IsNullOrEmpty(extvalue))
                {
                    result.NewValue += extvalue;
                }
                return result;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("URL拼接工具异常", ex);
                return new URLEditResult() { Result = false };
            }
        }

        /// <summary>
        /// 是否是域名结尾
        /// </summary>
        /// <param name="aUrl"></param>
        /// <returns></returns>
        public static bool IsDomain(string aUrl)
        {
            try
            {
                // Plain suffix test against each configured domain entry, returning true at the
                // first match. A null aUrl with a non-empty list, or a null list, ends in the
                // catch and returns false.
                foreach (string itm in DefaultValueConfig.Domains)
                {
                    if (aUrl.EndsWith(itm))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("URL拼接工具异常", ex);
                return false;
            }
        }

        /// <summary>
        /// 目标网址拼接
        /// </summary>
        /// <param name="aTemplate">参数模板</param>
        /// <param name="aTargetURL">目标网址</param>
        /// <param name="model">关键词数据类</param>
        /// <param name="aKeywordID">关键词ID</param>
        public static void TargetUrlSplicing(MConditionTemplate aTemplate, StringBuilder aTargetURL, DataReaderItem model, long aKeywordID)
        {
            try
            {
                // The lock covers both branches because each writes ParameterValue into the
                // template's condition items before reading them back; calling TargetURLAppend or
                // TargetURLReplace directly does not take it.
                lock (syncRoot)
                {
                    //追加合并
                    if (aTemplate.URLModel.URLOpt == EURLEditOpt.Append)
                    {
                        TargetURLAppend(aTemplate, aTargetURL, model, aKeywordID);
                    }
                    //整体替换
                    if (aTemplate.URLModel.URLOpt == EURLEditOpt.Replace)
                    {
                        TargetURLReplace(aTemplate, aTargetURL, model, aKeywordID);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller gets no signal of failure.
                AppLogger.Logger.Error("回传验证模板添加链接发生异常", ex);
                return;
            }
        }


        /// <summary>
        /// 目标网站拼接正常方式【整体替换】
        /// </summary>
        /// <param name="aTemplate">模板</param>
        /// <param name="aTargetURL">目标网址</param>
        /// <param name="model">关键词数据类</param>
        /// <param name="aKeywordID">关键词ID</param>
        public static void TargetURLReplace(MConditionTemplate aTemplate, StringBuilder aTargetURL, DataReaderItem model, long aKeywordID)
        {
            try
            {
                // The whole current builder text is scanned for '?': a URL with no query gets '?',
                // otherwise '&' joins the new parameters to the existing ones.
                if (!aTargetURL.ToString().Contains("?"))
                {
                    aTargetURL.Append("?");
                }
                else
                {
                    aTargetURL.Append("&");
                }

                //对方转换
                if (aTemplate.IsConv)
                {
                    aTargetURL.Append("advalid=");
                    return;
                }

                bool IsTransCode = aTemplate.IsTransCode; //是否操作参数名称编码

                // First pass: fills each item's ParameterValue from the matching column of model,
                // as full pinyin (Get), per-character GetFirst results, or the raw text. Items
                // whose column is not the group, plan or keyword name keep their previous value,
                // as do items of other spell types.
                foreach (MConditionItem conditem in aTemplate.Conditionitems)
                {
                    #region 填充参数信息
                    switch (conditem.ParameterType.SpellType)
                    {
                        case ETrackSpellType.AllSpell:
                            if (conditem.ParameterType.ColumnName == GroupEditor.GroupName.Name)
                            {
                                conditem.ParameterValue = Get((string)model[GroupEditor.GroupName]);
                            }
                            else if (conditem.ParameterType.ColumnName == PlanEditor.PlanName.Name)
                            {
                                conditem.ParameterValue = Get((string)model[PlanEditor.PlanName]);
                            }
                            else if (conditem.ParameterType.ColumnName == KeywordEditor.Keyword.Name)
                            {
                                conditem.ParameterValue = Get((string)model[KeywordEditor.Keyword]);
                            }
                            break;
                        case ETrackSpellType.FirstSpell:
                            if (conditem.ParameterType.ColumnName == GroupEditor.GroupName.Name)
                            {
                                conditem.ParameterValue = GetFirst((string)model[GroupEditor.GroupName]);
                            }
                            else if (conditem.ParameterType.ColumnName == PlanEditor.PlanName.Name)
                            {
                                conditem.ParameterValue = GetFirst((string)model[PlanEditor.PlanName]);
                            }
                            else if (conditem.ParameterType.ColumnName == KeywordEditor.Keyword.Name)
                            {
                                conditem.ParameterValue = GetFirst((string)model[KeywordEditor.Keyword]);
                            }
                            break;
                        case ETrackSpellType.NoSpell:
                            if (conditem.ParameterType.ColumnName == GroupEditor.GroupName.Name)
                            {
                                conditem.ParameterValue = (string)model[GroupEditor.GroupName];
                            }
                            else if (conditem.ParameterType.ColumnName == PlanEditor.PlanName.Name)
                            {
                                conditem.ParameterValue = (string)model[PlanEditor.PlanName];
                            }
                            else if (conditem.ParameterType.ColumnName == KeywordEditor.Keyword.Name)
                            {
                                conditem.ParameterValue = (string)model[KeywordEditor.Keyword];
                            }
                            break;
                        default:
                            break;
                    }
                    #endregion
                }

                #region 追加链接修改

                // Second pass: j counts the items written so far and places '&' only between them;
                // items with SpellType NONE are skipped entirely and use no separator.
                int j = 0;
                foreach (MConditionItem item in aTemplate.Conditionitems)
                {
                    if (item.ParameterType.SpellType != ETrackSpellType.NONE)
                    {
                        if (j != 0)
                        {
                            aTargetURL.Append("&");
                        }

                        j++;
                        // System items are written as name, '=', value and then
                        // ConvertConst.ParameterSplitC, in that order.
                        if (item.ParameterType.SpellType == ETrackSpellType.System)
                        {
                            aTargetURL.Append(item.ParameterName);
                            aTargetURL.Append("=");
                            aTargetURL.Append(item.ParameterValue);
                            aTargetURL.Append(ConvertConst.ParameterSplitC);

                            // For the KEYWORDID item with a non-zero aKeywordID, an extra
                            // INNERKEYWORDID entry carrying the ID is appended; with aKeywordID 0
                            // nothing extra is written.
                            if (item.ParameterName.Equals("KEYWORDID") && aKeywordID != 0)
                            {
                                aTargetURL.Append("&");
                                aTargetURL.Append("INNERKEYWORDID");
                                aTargetURL.Append(ConvertConst.ParameterSplitC);
                                aTargetURL.Append(aKeywordID.ToString());
                            }
                        }
                        else
                        {
                            // With IsTransCode, both name and value are URL-encoded from their
                            // GB2312 bytes rather than UTF-8; otherwise they go in as stored, with
                            // ConvertConst.ParameterSplitC between them.
                            if (IsTransCode)
                            {
                                string tempname = item.ParameterName;
                                tempname = System.Web.HttpUtility.UrlEncode(tempname, System.Text.Encoding.GetEncoding("gb2312"));
                                aTargetURL.Append(tempname);
                            }
                            else
                            {
                                aTargetURL.Append(item.ParameterName);
                            }

                            aTargetURL.Append(ConvertConst.ParameterSplitC);

                            if (IsTransCode)
                            {
                                string tempvalue = item.ParameterValue;
                                tempvalue = System.Web.HttpUtility.UrlEncode(tempvalue, System.Text.Encoding.GetEncoding("gb2312"));
                                aTargetURL.Append(tempvalue);
                            }
                            else
                            {
                                aTargetURL.Append(item.ParameterValue);
                            }

                        }
                    }
                }

                #endregion

            }
            catch (Exception ex)
            {
                // Logged and swallowed; any text appended before the failure stays in aTargetURL.
                AppLogger.Logger.Error("目标网站拼接发生异常[整体替换]", ex);
            }
        }



        /// <summary>
        /// 目标网站拼接一些特殊方式【追加合并】
        /// </summary>
        /// <param name="aTemplate">模板</param>
        /// <param name="aTargetURL">目标网址</param>
        /// <param name="model">关键词数据类</param>
        /// <param name="aKeywordID">关键词ID</param>
        public static void TargetURLAppend(MConditionTemplate aTemplate, StringBuilder aTargetURL, DataReaderItem model, long aKeywordID)
        {
            try
            {
                bool IsTransCode = aTemplate.IsTransCode; //是否操作参数名称编码
                // The builder is cleared first, so aTargetURL ends up holding only the parameter
                // string, not the incoming URL, and no leading '?' or '&' is written.
                aTargetURL.Clear();

                //对方转换
                if (aTemplate.IsConv)
                {
                    aTargetURL.Append("advalid=");
                    return;
                }

                #region 填充参数信息
                // Same filling pass as in TargetURLReplace, writing into the template items shared
                // with other callers.
                foreach (MConditionItem conditem in aTemplate.Conditionitems)
                {
                    switch (conditem.ParameterType.SpellType)
                    {
                        case ETrackSpellType.AllSpell:
                            if (conditem.ParameterType.ColumnName == GroupEditor.GroupName.Name)
                            {
                                conditem.ParameterValue = Get((string)model[GroupEditor.GroupName]);
                            }
                            else if (conditem.ParameterType.ColumnName == PlanEditor.PlanName.Name)
                            {
                                conditem.ParameterValue = Get((string)model[PlanEditor.PlanName]);
                            }
                            else if (conditem.ParameterType.ColumnName == KeywordEditor.Keyword.Name)
                            {
                                conditem.ParameterValue = Get((string)model[KeywordEditor.Keyword]);
                            }
                            break;
                        case ETrackSpellType.FirstSpell:
                            if (conditem.ParameterType.ColumnName == GroupEditor.GroupName.Name)
                            {
                                conditem.ParameterValue = GetFirst((string)model[GroupEditor.GroupName]);
                            }
                            else if (conditem.ParameterType.ColumnName == PlanEditor.PlanName.Name)
                            {
                                conditem.ParameterValue = GetFirst((string)model[PlanEditor.PlanName]);
                            }
                            else if (conditem.ParameterType.ColumnName == KeywordEditor.Keyword.Name)
                            {
                                conditem.ParameterValue = GetFirst((string)model[KeywordEditor.Keyword]);
                            }
                            break;
                        case ETrackSpellType.NoSpell:
                            if (conditem.ParameterType.ColumnName == GroupEditor.GroupName.Name)
                            {
                                conditem.ParameterValue = (string)model[GroupEditor.GroupName];
                            }
                            else if (conditem.ParameterType.ColumnName == PlanEditor.PlanName.Name)
                            {
                                conditem.ParameterValue = (string)model[PlanEditor.PlanName];
                            }
                            else if (conditem.ParameterType.ColumnName == KeywordEditor.Keyword.Name)
                            {
                                conditem.ParameterValue = (string)model[KeywordEditor.Keyword];
                            }
                            break;
                        default:
                            break;
                    }
                }
                #endregion

                #region 追加链接修改

                // Unlike TargetURLReplace, every item is written, NONE included, and each one
                // after the first is preceded by '&'.
                int j = 0;
                foreach (MConditionItem item in aTemplate.Conditionitems)
                {

                    if (j != 0)
                    {
                        aTargetURL.Append("&");
                    }

                    j++;
                    if (item.ParameterType.SpellType == ETrackSpellType.System)
                    {
                        aTargetURL.Append(item.ParameterName);
                        aTargetURL.Append("=");
                        aTargetURL.Append(item.ParameterValue);
                        aTargetURL.Append(ConvertConst.ParameterSplitC);

                        // Same INNERKEYWORDID rule as in TargetURLReplace: it is added only for
                        // the KEYWORDID item and a non-zero ID.
                        if (item.ParameterName.Equals("KEYWORDID") && aKeywordID != 0)
                        {
                            aTargetURL.Append("&");
                            aTargetURL.Append("INNERKEYWORDID");
                            aTargetURL.Append(ConvertConst.ParameterSplitC);
                            aTargetURL.Append(aKeywordID.ToString());
                        }
                    }
                    else
                    {
                        if (IsTransCode)
                        {
                            string tempname = item.ParameterName;
                            tempname = System.Web.HttpUtility.UrlEncode(tempname, System.Text.Encoding.GetEncoding("gb2312"));
                            aTargetURL.Append(tempname);
                        }
                        else
                        {
                            aTargetURL.Append(item.ParameterName);
                        }

                        aTargetURL.Append(ConvertConst.ParameterSplitC);

                        if (IsTransCode)
                        {
                            string tempvalue = item.ParameterValue;
                            tempvalue = System.Web.HttpUtility.UrlEncode(tempvalue, System.Text.Encoding.GetEncoding("gb2312"));
                            aTargetURL.Append(tempvalue);
                        }
                        else
                        {
                            aTargetURL.Append(item.ParameterValue);
                        }

                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                // Logged and swallowed; a partial parameter string may remain in aTargetURL.
                AppLogger.Logger.Error("目标网站拼接发生异常[追加合并]", ex);
            }
        }


        /// <summary>
        /// 汉字字符转换成最原始的ASCII码（拼音大写）
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string Get(string str)
        {
            // Overload that discards the flag reporting whether any Chinese character was seen.
            bool containsChinese = false;
            return Get(str, out containsChinese);
        }
        /// <summary>
        /// 获取拼音
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        public static string Get(char ch)
        {
            bool isChineseCh = false;
            return Get(ch, out isChineseCh);
        }
        /// <summary>
        /// 获取拼音
        /// </summary>
        /// <param name="str"></param>
        /// <param name="containsChinese"></param>
        /// <returns></returns>
        public static string Get(string str, out bool containsChinese)
        {
            containsChinese = false;
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }

            // A capacity of ten per input character is only a size hint; the builder grows if
            // longer output is produced.
            StringBuilder sb = new StringBuilder(str.Length * 10);

            char[] charArray = str.ToCharArray();
            bool b = false;
            for (int i = 0; i < charArray.Length; i++)
            {
                // Each character adds its own result, so non-Chinese text passes through and a
                // character with no table match adds nothing; containsChinese becomes true once
                // any character sets its flag.
                sb.Append(Get(charArray[i], out b));
                containsChinese = containsChinese || b;
            }

            return sb.ToString();
        }
        /// <summary>
        /// 获取拼音
        /// </summary>
        /// <param name="ch"></param>
        /// <param name="isChineseCh">是否是汉字，如果不是汉字，则返回false</param>
        /// <returns></returns>
        public static string Get(char ch, out bool isChineseCh)
        {
            isChineseCh = false;
            // Characters up to 255 are returned unchanged and flagged as not Chinese.
            if (ch <= 255)
            {
                return ch.ToString();
            }
            //标点符号
            if (char.IsPunctuation(ch) || char.IsSeparator(ch))
            {
                return ch.ToString();
            }
            // Only characters from 0x4E00 to 0x9FA5 go on to the GB2312 lookup; every other
            // character is returned as it is.
            if (ch < 0x4e00 || ch > 0x9fa5)//19968 - 40869
            {
                return ch.ToString();
            }
            // A result of fewer than two bytes, such as the single replacement byte for a
            // character GB2312 cannot map, returns the character unchanged.
            Byte[] array = System.Text.Encoding.GetEncoding("gb2312").GetBytes(ch.ToString());
            if (array.Length < 2)
            {
                return ch.ToString();
            }
            // The two bytes form a big-endian code shifted to a negative number: bytes 0xB0 0xA1
            // give 176*256+161-65536 = -20319, the lowest value accepted below.
            int i1 = array[0] * 256 + array[1] - 65536;
            //GB2312前半部分为ASCII码字符
            if (i1 > 0 && i1 < 160)
            {
                return ch.ToString();
            }
            // The flag is set before the range test, so a character that reaches this point is
            // reported as Chinese even when it comes back unchanged or as an empty string.
            isChineseCh = true;
            //GB2312中对应的汉字是按拼音顺序排列的
            if (i1 > -2050 || i1 < -20319)
            {
                return ch.ToString();
            }
            // Codes up to -10247 use the ordered bound table; codes from -10246 to -2050 use the
            // specialChars list.
            if (i1 <= -10247)
            {
                // The outer loop walks the block starts 363, 330, ..., 0 and stops at the first
                // block whose first bound is at most i1; the inner loop walks that block's 33
                // entries downward to the largest bound not above i1. Example: if i1 lies between
                // gbCodeBounds[40] and gbCodeBounds[41], block k=33 is chosen and h=40 returns
                // pinyinByCode[40].
                for (int j = 11; j >= 0; j--)
                {
                    int k = j * 33;
                    if (i1 >= gbCodeBounds[k])
                    {
                        for (int h = k + 32; h >= k; h--)
                        {
                            if (gbCodeBounds[h] <= i1)
                            {
                                return pinyinByCode[h];
                            }
                        }
                        // If the chosen block has no bound at or below i1, or no block matches,
                        // control falls through to the empty-string return.
                        break;
                    }
                }
            }
            else
            {
                // Matched by the character's string form; a miss leads to the empty-string return.
                int m = Array.IndexOf(specialChars, ch.ToString());
                if (m != -1)
                {
                    return specialPinyin[m];
                }
            }
            // An empty string here means a character in the accepted code range for which no
            // pinyin was found.
            return string.Empty;
        }
        /// <summary>
        /// 获取汉字首字母
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetFirst(string str)
        {
            try
            {
                if (string.IsNullOrEmpty(str))
                {
                    return string.Empty;
                }

                // Capacity of one per input character plus one is only a size hint.
                StringBuilder sb = new StringBuilder(str.Length + 1);

                char[] charArray = str.ToCharArray();
                for (int i = 0; i < charArray.Length; i++)
                {
                    // Each character goes to GetFirst(char) of the TrackURLSplit class in
                    // Prilarix.LanmeNia.Helper, not to a member of this class; the results are
                    // joined in input order.
                    sb.Append(Prilarix.LanmeNia.Helper.TrackURLSplit.GetFirst(charArray[i]));
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Any exception discards the partial result and returns an empty string.
                AppLogger.Logger.Error("获取汉字首字母异常", ex);
                return string.Empty;
            }
        }
    }

}
