/*
 * Validates the cells of an ad-creative row (a title, two descriptions, a PC URL, a mobile URL and
 * a mobile real URL) and turns each rule it breaks into a ValidResult built by
 * ValidCommon.GetValidCommon from a numeric code and the column name. ValidColumn(Column, object,
 * long?) holds every per-cell rule, picked by the column's Name. Each other method only feeds it
 * values from a DataReaderItem, IdeaBatchAddModel, MIdea or dictionary and either stops at the
 * first result or collects all of them. A null result means the cell passed, and the class keeps
 * no state of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Valid
{
    /// <summary>
    /// 创意校验
    /// </summary>
    public class IdeaValid
    {
        #region 单元格校验
        /// <summary>
        /// 单元格校验
        /// </summary>
        /// <param name="aColumn">列</param>
        /// <param name="aValue">值</param>
        /// <param name="aAccID">账户ID</param>
        /// <returns></returns>
        public static ValidResult ValidColumn(Prilarix.Data.V3.Column aColumn, object aValue, long? aAccID = null)
        {
            // Any exception thrown while checking is logged and turned into null, which is the
            // same value a passing cell returns.
            try
            {
                // The match on Name is exact and case-sensitive, so a column whose Name matches no
                // label falls to default and passes unchecked.
                switch (aColumn.Name)
                {
                    // Both the Chinese label and "title" share one block, so either column name
                    // gets the same title rules.
                    case "标题":
                    case "title":
                        {
                            #region 标题验证
                            // A title made only of whitespace is treated as empty.
                            if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                            {
                                return ValidCommon.GetValidCommon(901821, aColumn.Name);
                            }
                            // A brace is allowed only if the raw, untrimmed value starts with "{",
                            // so "abc{x}" fails here while "{x}abc" goes on to the next check.
                            if (aValue.ToString().Contains("{") && !aValue.ToString().StartsWith("{"))
                            {
                                return ValidCommon.GetValidCommon(9251154, aColumn.Name);
                            }
                            if (aValue.ToString().Contains("{"))
                            {
                                // Splitting on '}' and counting pieces that still hold '{' counts
                                // the opening tags: "{A}hi" gives ["{A","hi"] and one tag, while
                                // "{A}x{B}" gives ["{A","x{B",""] and two tags, which fails.
                                string[] temp = aValue.ToString().Split('}');
                                int i = 0;
                                for (int j = 0; j < temp.Length; j++)
                                {
                                    if (temp[j].Contains("{"))
                                    {
                                        i++;
                                    }
                                }
                                if (i > 1)
                                {
                                    return ValidCommon.GetValidCommon(909018, aColumn.Name);
                                }
                            }
                            // Only the trimmed text is measured and checked for wildcards; the
                            // brace checks above saw the untrimmed value.
                            string title = aValue.ToString().Trim();
                            //去除通配符标签后字符串
                            title = ValidCommon.GetStringExcludeRegion(title);
                            //去括号、空格、制表符字符串
                            title = ValidCommon.GetStringExcludeBrackets(title);

                            // The length is a byte count under Encoding.Default, not a character
                            // count. Under an encoding where each Chinese character takes two
                            // bytes, four Chinese characters plus one ASCII letter give 9 bytes
                            // and just pass the minimum.
                            title = ValidCommon.GetPunctuationString(title);
                            //计算默认编码下的字节长度
                            int length = Encoding.Default.GetByteCount(title);

                            //最小长度限制
                            //最大长度限制
                            if (length < 9 || length > 50)
                            {
                                // The inclusive range is 9 to 50 bytes, measured after the region
                                // tags, brackets, spaces and punctuation have been taken out.
                                return ValidCommon.GetValidCommon(901833, aColumn.Name);
                            }
                            //创意标题中包含通配符校验。
                            ValidResult result = ValidCommon.TitleWildValid(title);
                            // The wildcard checks run on the stripped title, after the region tags
                            // have been removed, and the first failing check is returned.
                            if (result != null
                                && result.IsError)
                            {
                                return result;
                            }

                            result = ValidCommon.RegionWildValid(title);
                            if (result != null
                                && result.IsError)
                            {
                                return result;
                            }
                            #endregion
                            break;
                        }
                    // Description 1 is required, and unlike the title its empty check does not
                    // trim, so a whitespace-only value gets past it and is judged by the rules
                    // that follow.
                    case "description1":
                        {
                            #region  描述验证
                            if (aValue == null || string.IsNullOrEmpty(aValue.ToString()))
                            {
                                return ValidCommon.GetValidCommon(901822, aColumn.Name);
                            }
                            string desc1 = aValue.ToString();

                            //创意描述1中包含通配符校验。
                            ValidResult result = ValidCommon.DescWildValid(desc1);
                            // Unlike the title, both wildcard checks here see the raw description,
                            // before region tags and brackets are taken out.
                            if (result != null
                                && result.IsError)
                            {
                                return result;
                            }

                            //地域通配符校验。
                            result = ValidCommon.RegionWildValid(desc1);
                            if (result != null
                                && result.IsError)
                            {
                                return result;
                            }

                            // After stripping, the same byte count is used as for the title, but
                            // the allowed range is 9 to 80 bytes.
                            string desc1Str = ValidCommon.GetStringExcludeRegion(desc1);
                            //去括号、空格、制表符字符串
                            desc1Str = ValidCommon.GetStringExcludeBrackets(desc1Str);

                            desc1Str = ValidCommon.GetPunctuationString(desc1Str);
                            //计算默认编码下的字节长度
                            int desc1Lenght = Encoding.Default.GetByteCount(desc1Str);

                            //最小长度限制
                            //最大长度限制
                            if (desc1Lenght < 9 || desc1Lenght > 80)
                            {
                                return ValidCommon.GetValidCommon(901843, aColumn.Name);
                            }
                            #endregion
                            break;
                        }
                    // Description 2 has no empty check: an empty string measures 0 bytes, passes
                    // the limit and returns null. Of the wildcard checks, only DescWildValid is
                    // run.
                    case "description2":
                        {
                            #region 描述二
                            // Unlike description 1, there is no null or empty check before
                            // ToString is called.
                            string desc2 = aValue.ToString();
                            //创意描述2中包含通配符校验。
                            ValidResult result = ValidCommon.DescWildValid(desc2);
                            if (result != null
                                && result.IsError)
                            {
                                return result;
                            }
                            string desc2Str = ValidCommon.GetStringExcludeRegion(desc2);
                            //去括号、空格、制表符字符串
                            desc2Str = ValidCommon.GetStringExcludeBrackets(desc2Str);

                            desc2Str = ValidCommon.GetPunctuationString(desc2Str);
                            //计算默认编码下的字节长度
                            int desc2Lenght = Encoding.Default.GetByteCount(desc2Str);

                            //最大长度限制
                            if (desc2Lenght <= 80)
                            {
                                // Only an upper limit of 80 bytes applies, with no minimum, so
                                // breaking here means the cell passed.
                                break;
                            }
                            else
                            {
                                return ValidCommon.GetValidCommon(901851, aColumn.Name);
                            }
                            #endregion
                        }
                    // The PC URL is required and is trimmed before it is measured and checked
                    // against the account's domains.
                    case "pcdestinationurl":
                        {
                            #region pc访问url
                            // A null, empty or whitespace-only PC URL fails with its own code.
                            if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                            {
                                return ValidCommon.GetValidCommon(9251151, aColumn.Name);
                            }
                            string pcUrl = aValue.ToString().Trim();

                            // The limit is 1024 bytes of the trimmed text under Encoding.Default.
                            if (Encoding.Default.GetByteCount(pcUrl) > 1024)
                            {
                                return ValidCommon.GetValidCommon(901862, aColumn.Name);
                            }
                            //如果上线，要用域名校验
                            if (!ValidCommon.DomainValid(aAccID.Value, pcUrl, false))
                            {
                                // DomainValid reads aAccID.Value, so this branch needs an account
                                // ID. The row methods pass one only for the URL columns.
                                return ValidCommon.GetValidCommon(901863, aColumn.Name);
                            }
                            break;
                            #endregion
                        }
                    // The mobile URL follows the same steps as the PC URL but uses its own codes
                    // for an empty value and a domain failure. Its length failure shares code
                    // 901862 with the PC URL.
                    case "mobiledestinationurl":
                        {
                            #region 移动端访问url
                            if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                            {
                                return ValidCommon.GetValidCommon(9251152, aColumn.Name);
                            }
                            string mobileUrl = aValue.ToString().Trim();

                            // The mobile limit is 1024 - 7 = 1017 bytes, tighter than the 1024
                            // allowed for the PC URL and the mobile real URL.
                            if (Encoding.Default.GetByteCount(mobileUrl) > 1024 - 7)
                            {
                                return ValidCommon.GetValidCommon(901862, aColumn.Name);
                            }
                            //如果上线，要用域名校验
                            if (!ValidCommon.DomainValid(aAccID.Value, mobileUrl, false))
                            {
                                return ValidCommon.GetValidCommon(9018631, aColumn.Name);
                            }
                            break;
                            #endregion
                        }
                    // The mobile real URL is optional, and none of the row-level methods in this
                    // class check it, so only ValidColumn and ValidColumns reach this branch.
                    case "mobiledestinationrealurl":
                        {
                            #region 移动端实际访问url
                            if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                            {
                                // An empty value returns null at once, so an empty real URL is
                                // accepted without the length or scheme checks.
                                return null;
                            }
                            string mobileUrl = aValue.ToString().Trim();

                            if (Encoding.Default.GetByteCount(mobileUrl) > 1024)
                            {
                                return ValidCommon.GetValidCommon(925123, aColumn.Name);
                            }
                            if (!mobileUrl.StartsWith("http://") && !mobileUrl.StartsWith("https://"))
                            {
                                return ValidCommon.GetValidCommon(925122, aColumn.Name);
                            }
                            break;
                            #endregion
                        }

                    // Unknown columns produce no result, so they count as valid.
                    default: break;
                }
                // Reaching this line means the cell broke no rule for its column.
                return null;
            }
            catch (Exception ex)
            {
                // Every catch in this class logs under the same "Logduplicate" key.
                HyperLogger.Log.Error("Logduplicate", ex);
                return null;
            }
        }
        #endregion

        #region 整行校验

        /// <summary>
        /// 整行校验
        /// </summary>
        /// <param name="aItem">行</param>
        /// <param name="aAccId">账户ID</param>
        /// <returns></returns>
        public static ValidResult ValidColumn(DataReaderItem aItem, long? aAccId)
        {
            // Fails fast in a fixed order (title, description 1, description 2, mobile URL, PC
            // URL), so only the first broken rule is reported.
            try
            {
                // Text columns get a null account because their branches never read it.
                ValidResult result = ValidColumn(IdeaEditor.Title, aItem[IdeaEditor.Title], null);
                if (result != null)
                {
                    return result;
                }
                result = ValidColumn(IdeaEditor.Description1, aItem[IdeaEditor.Description1], null);
                if (result != null)
                {
                    return result;
                }
                result = ValidColumn(IdeaEditor.Description2, aItem[IdeaEditor.Description2], null);
                if (result != null)
                {
                    return result;
                }
                // The account is passed only for the URL columns, where DomainValid needs a value.
                result = ValidColumn(IdeaEditor.MobileDestinationUrl, aItem[IdeaEditor.MobileDestinationUrl], aAccId);
                if (result != null)
                {
                    return result;
                }
                result = ValidColumn(IdeaEditor.PcDestinationUrl, aItem[IdeaEditor.PcDestinationUrl], aAccId);
                if (result != null)
                {
                    return result;
                }
                return null;
            }
            catch (Exception ex)
            {
                HyperLogger.Log.Error("Logduplicate", ex);
                return null;
            }
        }

        /// <summary>
        /// 整行校验
        /// </summary>
        /// <param name="aItem">行</param>
        /// <param name="aAcc">账户</param>
        /// <returns></returns>
        public static ValidResult ValidModel(IdeaBatchAddModel aItem, long? aAcc = null)
        {
            // Same fail-fast check as the DataReaderItem overload, but taking values from the
            // batch-add model and checking the PC URL before the mobile URL.
            try
            {
                ValidResult result = ValidColumn(IdeaEditor.Title, aItem.Title, null);
                if (result != null)
                {
                    return result;
                }
                result = ValidColumn(IdeaEditor.Description1, aItem.Description1, null);
                if (result != null)
                {
                    return result;
                }
                result = ValidColumn(IdeaEditor.Description2, aItem.Description2, null);
                if (result != null)
                {
                    return result;
                }
                // aAcc defaults to null, so the URL checks here need the caller to pass an
                // account.
                result = ValidColumn(IdeaEditor.PcDestinationUrl, aItem.PcDestinationUrl, aAcc);
                if (result != null)
                {
                    return result;
                }
                result = ValidColumn(IdeaEditor.MobileDestinationUrl, aItem.MobileDestinationUrl, aAcc);
                if (result != null)
                {
                    return result;
                }
                return null;
            }
            catch (Exception ex)
            {
                HyperLogger.Log.Error("Logduplicate", ex);
                return null;
            }
        }

        /// <summary>
        /// 整行校验
        /// </summary>
        /// <param name="aItem">行</param>
        /// <param name="aAccId"></param>
        /// <returns></returns>
        public static List<ValidResult> ValidModel(DataReaderItem aItem, long aAccId)
        {
            // Unlike the other row checks, this one collects every failing column instead of
            // stopping at the first.
            try
            {
                // The list is returned even when empty, so callers test Count. ValidColumns
                // returns null in that case instead.
                List<ValidResult> lResult = new List<ValidResult>();
                ValidResult result;
                // Description 2 is not checked in this overload; only title, description 1 and the
                // two URLs are.
                result = ValidColumn(IdeaEditor.Title, aItem[IdeaEditor.Title], null);
                if (result != null)
                {
                    lResult.Add(result);
                }
                result = ValidColumn(IdeaEditor.Description1, aItem[IdeaEditor.Description1], null);
                if (result != null)
                {
                    lResult.Add(result);
                }
                // The non-nullable aAccId always carries a value, so DomainValid gets a real
                // account ID here.
                result = ValidColumn(IdeaEditor.PcDestinationUrl, aItem[IdeaEditor.PcDestinationUrl], aAccId);
                if (result != null)
                {
                    lResult.Add(result);
                }
                result = ValidColumn(IdeaEditor.MobileDestinationUrl, aItem[IdeaEditor.MobileDestinationUrl], aAccId);
                if (result != null)
                {
                    lResult.Add(result);
                }
                // An exception anywhere above discards the results gathered so far and returns
                // null instead of a list.
                return lResult;
            }
            catch (Exception ex)
            {
                HyperLogger.Log.Error("Logduplicate", ex);
                return null;
            }
        }

        /// <summary>
        /// 整行校验
        /// </summary>
        /// <param name="aItem">行</param>
        /// <returns></returns>
        public static ValidResult ValidModel(MIdea aItem)
        {
            try
            {
                // Checks only the title and description 1 of an MIdea, so neither URL needs an
                // account in this overload.
                ValidResult result = ValidColumn(IdeaEditor.Title, aItem.IdeaTitle, null);
                if (result != null)
                {
                    return result;
                }
                result = ValidColumn(IdeaEditor.Description1, aItem.Desc1, null);
                if (result != null)
                {
                    return result;
                }
                return null;
            }
            catch (Exception ex)
            {
                HyperLogger.Log.Error("Logduplicate", ex);
                return null;
            }
        }

        /// <summary>
        /// 整行校验
        /// </summary>
        /// <param name="aItem">行</param>
        /// <param name="aAccId">账户</param>
        public static ValidResult ValidModel(MIdea aItem, long aAccId)
        {
            try
            {
                // Fail-fast check of an MIdea with an account, in the order title, description 1,
                // PC URL, description 2, mobile URL.
                ValidResult result = ValidColumn(IdeaEditor.Title, aItem.IdeaTitle, null);
                if (result != null)
                {
                    return result;
                }
                result = ValidColumn(IdeaEditor.Description1, aItem.Desc1, null);
                if (result != null)
                {
                    return result;
                }
                // The PC URL rules are applied to the model's VisitUrl.
                result = ValidColumn(IdeaEditor.PcDestinationUrl, aItem.VisitUrl, aAccId);
                if (result != null)
                {
                    return result;
                }
                // Description 2 is checked after the PC URL here, so a row with a bad PC URL and a
                // bad description 2 reports the URL.
                result = ValidColumn(IdeaEditor.Description2, aItem.Desc2, null);
                if (result != null)
                {
                    return result;
                }
                result = ValidColumn(IdeaEditor.MobileDestinationUrl, aItem.MobileDestinationUrl, aAccId);
                if (result != null)
                {
                    return result;
                }
                return null;
            }
            catch (Exception ex)
            {
                HyperLogger.Log.Error("Logduplicate", ex);
                return null;
            }
        }
        #endregion

        #region 多列校验
        /// <summary>
        /// 单元格校验
        /// </summary>
        /// <param name="aDic">单元格</param>
        /// <param name="aAcc">所选账户</param>
        /// <returns></returns>
        public static List<ValidResult> ValidColumns(Dictionary<Prilarix.Data.V3.Column, object> aDic, long? aAcc = null)
        {
            try
            {
                // Each dictionary entry is checked on its own with the same account, in the
                // dictionary's enumeration order, and the failures are gathered.
                List<ValidResult> list = new List<ValidResult>();
                foreach (Prilarix.Data.V3.Column column in aDic.Keys)
                {
                    ValidResult result = ValidColumn(column, aDic[column], aAcc);
                    if (result != null)
                    {
                        list.Add(result);
                    }
                }
                // An empty result list is turned into null, so callers of this method test for
                // null rather than Count.
                if (list.Count == 0)
                {
                    return null;
                }
                return list;
            }
            catch (Exception ex)
            {
                HyperLogger.Log.Error("Logduplicate", ex);
                return null;
            }
        }
        #endregion
    }
}
