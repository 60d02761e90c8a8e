/*
 * Validates idea text and URL fields. ValidColumn picks a rule set by comparing the column's exact
 * name with resource strings. The other methods call it for each field of a row, model or batch
 * item in a fixed order and return the first failing ValidResult. ValidColumns instead checks
 * every entry of a column-to-value map and returns all failures, or null when there are none. Text
 * fields are measured in bytes after ValidCommon strips parts of them, while URL fields are
 * measured as given and checked against the account's domains when an account id is supplied.
 * Every method logs and returns null on an exception, the same value that signals a pass.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model.AddModel;
using Diagnostics;

namespace Prilarix.HuiChuan.Valid
{
    using StringLookup = StringResources.StringLookup;
    /// <summary>
    /// 创意校验操作
    /// </summary>
    public class SEMIdeaValid
    {
        /// <summary>
        /// 创意词列校验
        /// </summary>
        /// <param name="aColumn">列</param>
        /// <param name="aValue">值</param>
        /// <param name="aAccID">账户id</param>
        /// <returns></returns>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            try
            {
                // The name is compared exactly, without the lowercasing KeywordValid applies, so
                // its case must match the resource strings. colName and title hold the same value:
                // one is used for matching and the other is passed to the ValidCommon helpers.
                string colName = aColumn.Name;
                string title = aColumn.Name;
                // Two different column names share the title rules.
                if (title == StringLookup.GetMessage(4434) || title == StringLookup.GetMessage(4464))
                {
                    #region 标题检索

                    // Title emptiness is tested after trimming, so a title of only whitespace
                    // fails as empty.
                    if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                    {
                        return ValidCommon.GetValidCommon(9016050, aColumn.Name);
                    }
                    string tStr = aValue.ToString().Trim();
                    var tempResult = ValidCommon.TitleWildValid(tStr, colName);
                    // A helper result is returned only when it is an error. A non-null result
                    // without IsError set is ignored, and checking continues.
                    if (tempResult != null && tempResult.IsError)
                    {
                        return tempResult;
                    }

                    var tempResult1 = ValidCommon.TitleRegionWildValid(tStr, colName);
                    if (tempResult1 != null && tempResult1.IsError)
                    {
                        return tempResult1;
                    }

                    // The byte limit is applied to the string after the three ValidCommon
                    // transforms, not to the input, so any text those helpers remove does not
                    // count toward the 16 to 70 bytes.
                    tStr = ValidCommon.GetStringExcludeRegion(tStr);
                    tStr = ValidCommon.GetStringExcludeBrackets(tStr);
                    tStr = ValidCommon.GetPunctuationString(tStr);
                    int titleLength = Encoding.Default.GetByteCount(tStr);
                    // Both bounds are inclusive. With two-byte characters, 8 characters give 16
                    // bytes and pass, 7 give 14 and fail, and 36 give 72 and fail.
                    if (titleLength < 16 || titleLength > 70)
                    {
                        return ValidCommon.GetValidCommon(909220, aColumn.Name);
                    }
                    #endregion
                }
                else if (title == StringLookup.GetMessage(4486))
                {
                    #region 描述

                    // Unlike the title, the description is not trimmed here, so text of only
                    // whitespace passes this test and is left to the wildcard and length checks.
                    if (aValue == null || string.IsNullOrEmpty(aValue.ToString()))
                    {
                        return ValidCommon.GetValidCommon(9020021, aColumn.Name);
                    }
                    string descV = aValue.ToString();

                    // The description's wildcard and region checks follow the same error-only rule
                    // as the title's, using the untrimmed text.
                    var tempDecVResult = ValidCommon.DescWildValid(descV, colName);
                    if (tempDecVResult != null && tempDecVResult.IsError)
                    {
                        return tempDecVResult;
                    }

                    var tempDecVResult1 = ValidCommon.DescRegionWildValid(descV, colName);
                    if (tempDecVResult1 != null && tempDecVResult1.IsError)
                    {
                        return tempDecVResult1;
                    }

                    descV = ValidCommon.GetStringExcludeRegion(descV);
                    descV = ValidCommon.GetStringExcludeBrackets(descV);
                    descV = ValidCommon.GetPunctuationString(descV);
                    int descVLength = Encoding.Default.GetByteCount(descV);
                    // The same inclusive byte rule as the title applies, with a wider range of 16
                    // to 136 bytes: 68 two-byte characters give 136 and pass, while 69 give 138
                    // and fail.
                    if (descVLength < 16 || descVLength > 136)
                    {
                        return ValidCommon.GetValidCommon(9020022, aColumn.Name);
                    }
                    #endregion
                }
                else if (title == StringLookup.GetMessage(3716))
                {
                    #region 展现url

                    // This URL is required, unlike the optional one in KeywordValid. Its remaining
                    // checks mirror that one: at most 1024 bytes, then the account domain, then a
                    // required prefix.
                    if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                    {
                        return ValidCommon.GetValidCommon(9020010, aColumn.Name);
                    }
                    // Bytes are counted on the trimmed string, so leading and trailing spaces do
                    // not count toward the 1024-byte limit.
                    string tempStr = aValue.ToString().Trim();
                    int lengthM = Encoding.Default.GetByteCount(tempStr);
                    if (lengthM > 1024)
                    {
                        return ValidCommon.GetValidCommon(9020008, aColumn.Name);
                    }
                    //域名校验
                    if (aAccID.HasValue && !ValidCommon.DomainValid(aAccID.Value, tempStr, false))
                    {
                        return ValidCommon.GetValidCommon(9020020, aColumn.Name);
                    }
                    if (!tempStr.StartsWith(StringLookup.GetMessage(4372)) && !tempStr.StartsWith(StringLookup.GetMessage(4390)))
                    {
                        return ValidCommon.GetValidCommon(9020007, aColumn.Name);
                    }
                    #endregion
                }
                else if (title == StringLookup.GetMessage(4506))
                {
                    #region 跳转url

                    // This URL is also required, and empty or whitespace-only input fails with its
                    // own code.
                    if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                    {
                        return ValidCommon.GetValidCommon(9020009, aColumn.Name);
                    }

                    string tempStr = aValue.ToString().Trim();
                    int lengthM = Encoding.Default.GetByteCount(tempStr);
                    if (lengthM > 1024)
                    {
                        return ValidCommon.GetValidCommon(9020008, aColumn.Name);
                    }
                    //域名校验
                    if (aAccID.HasValue && !ValidCommon.DomainValid(aAccID.Value, tempStr, false))
                    {
                        return ValidCommon.GetValidCommon(9020019, aColumn.Name);
                    }
                    // The prefix rule here is the reverse of the other URL branch: a value
                    // starting with either resource prefix is rejected here, while there a prefix
                    // is required. Length and domain errors are still reported before this one.
                    if (tempStr.StartsWith(StringLookup.GetMessage(4372)) || tempStr.StartsWith(StringLookup.GetMessage(4390)))
                    {
                        return ValidCommon.GetValidCommon(9020024, aColumn.Name);
                    }
                    #endregion
                }
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringLookup.GetMessage(2322), ex);
                return null;
            }
        }




        /// <summary>
        /// 列校验
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        public static ValidResult ValidColumn(DataReaderItem aItem, long? aAccId)
        {
            try
            {
                // The title rules are reached through IdeaEditor.Title, while the other three
                // columns come from SEMIdeaEditor; only the column name decides which branch runs.
                // Only the two URL checks receive the account id.
                var resVW = SEMIdeaValid.ValidColumn(IdeaEditor.Title, aItem[IdeaEditor.Title]);
                if (resVW != null)
                {
                    return resVW;
                }
                var resV = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Desctext, aItem[SEMIdeaEditor.Desctext]);
                if (resV != null)
                {
                    return resV;
                }
                var resA = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Showurl, aItem[SEMIdeaEditor.Showurl], aAccId);
                if (resA != null)
                {
                    return resA;
                }

                // resA is reused for the target URL result; any show URL failure has already been
                // returned.
                resA = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Targeturl, aItem[SEMIdeaEditor.Targeturl], aAccId);
                if (resA != null)
                {
                    return resA;
                }
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringLookup.GetMessage(2322), ex);
                return null;
            }
        }

        /// <summary>
        /// 模型校验
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        public static ValidResult ValidModel(MIdea aItem)
        {
            try
            {
                // Only the title and the first description are checked, so no URL or domain checks
                // run for this model.
                var resVW = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Title, aItem.IdeaTitle);
                if (resVW != null)
                {
                    return resVW;
                }
                var resV = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Desctext, aItem.Desc1);
                if (resV != null)
                {
                    return resV;
                }
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringLookup.GetMessage(2322), ex);
                return null;
            }
        }

        public static ValidResult ValidModel(IdeaEdit aItem, long accId)
        {
            try
            {
                // Fields are read through Content. The target URL is checked before the show URL
                // here, the reverse of the other overloads, so when both fail the target URL error
                // is reported. accId is not nullable, so the domain checks always run.
                var resVW = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Title, aItem.Content.Title);
                if (resVW != null)
                {
                    return resVW;
                }
                var resV = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Desctext, aItem.Content.Desctext);
                if (resV != null)
                {
                    return resV;
                }
                var resU = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Targeturl, aItem.Content.TargetUrl, accId);
                if (resU != null)
                {
                    return resU;
                }
                var resS = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Showurl, aItem.Content.ShowUrl, accId);
                if (resS != null)
                {
                    return resS;
                }
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringLookup.GetMessage(2322), ex);
                return null;
            }
        }


        /// <summary>
        /// 创意词批量添加
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        public static ValidResult ValidModel(SEMIdeaBatchAddModel aItem, long? aAcc = null)
        {
            try
            {
                // The order is title, description, show URL, target URL, and checking stops at the
                // first failure. Domain checks run only when aAcc has a value.
                var resW = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Title, aItem.Title);
                if (resW != null)
                {
                    return resW;
                }
                var resD = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Desctext, aItem.Desctext);
                if (resD != null)
                {
                    return resD;
                }
                var resS = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Showurl, aItem.Showurl, aAcc);
                if (resS != null)
                {
                    return resS;
                }
                var resT = SEMIdeaValid.ValidColumn(SEMIdeaEditor.Targeturl, aItem.Targeturl, aAcc);
                if (resT != null)
                {
                    return resT;
                }
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringLookup.GetMessage(2322), ex);
                return null;
            }
        }


        /// <summary>
        /// 创意词批量操作
        /// </summary>
        /// <param name="aDic"></param>
        /// <returns></returns>
        public static List<ValidResult> ValidColumns(Dictionary<Column, object> aDic, long? aAcc = null)
        {
            try
            {
                List<ValidResult> vList = new List<ValidResult>();
                // Every entry is checked and every failure is kept, in the dictionary's
                // enumeration order. Null replaces an empty list when nothing fails, and an
                // exception logs a different message before also returning null.
                foreach (Column col in aDic.Keys)
                {
                    var vr = SEMIdeaValid.ValidColumn(col, aDic[col], aAcc);
                    if (vr != null)
                    {
                        vList.Add(vr);
                    }
                }
                if (vList.Count == 0)
                {
                    return null;
                }
                else
                {
                    return vList;
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringLookup.GetMessage(3994), ex);
                return null;
            }
        }
    }
}
