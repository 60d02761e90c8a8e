/*
 * Checks keyword fields one at a time. ValidColumn picks a rule set by matching the column name
 * against resource strings, and the other methods feed it values in a fixed order. The model and
 * row methods stop at the first failing value and return its ValidResult, while ValidColumns
 * collects every failure from a column-to-value map. A null result means the value passed. Every
 * method logs and returns null when an exception is thrown, so callers read a thrown error the
 * same as a pass. The optional account id turns on the domain check, and the optional plan budget
 * adds an upper cap in the numeric branch.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor.Feed.Lanmenia.Model;
using Diagnostics;

namespace Prilarix.HuiChuan.Valid
{
    using StringLookup = StringResources.StringLookup;
    /// <summary>
    /// 关键词验证
    /// </summary>
    public class KeywordValid
    {
        /// <summary>
        /// 关键词列校验
        /// </summary>
        /// <param name="aColumn">列</param>
        /// <param name="aValue">值</param>
        /// <param name="aAccID">账户id</param>
        /// <param name="aPlanbudget">计划预算</param>
        /// <returns></returns>
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null, string aPlanbudget = null)
        {
            try
            {
                // Only the column's name decides the branch, and it is lowercased first, so the
                // resource strings it is compared with must be lowercase to match. A name that
                // matches none of the three branches falls through to a null result, meaning pass.
                string colName = aColumn.Name.ToLower();
                if (colName == StringLookup.GetMessage(4524))
                {
                    string val = aValue == null ? null : aValue.ToString();

                    if (aValue == null || string.IsNullOrEmpty(val))
                    {
                        return ValidCommon.GetValidCommon(9020003, aColumn.Name);
                    }
                    // Length is counted in bytes of Encoding.Default, not in characters, so a
                    // character that takes two bytes counts twice: 20 such characters give 40
                    // bytes and pass, while 21 give 42 and fail.
                    if (Encoding.Default.GetByteCount(val) > 40)
                    {
                        return ValidCommon.GetValidCommon(9014071, aColumn.Name);
                    }

                    // Containing this resource string and containing a special word give the same
                    // error code; only the special-word case adds the offending text to the
                    // message.
                    if (val.Contains(StringLookup.GetMessage(4588)))
                    {
                        return ValidCommon.GetValidCommon(9014072, aColumn.Name);
                    }

                    var oneHas = ValidCommon.SpecialWordValidValid(val);
                    if (!string.IsNullOrEmpty(oneHas))
                    {
                        var result = ValidCommon.GetValidCommon(9014072, aColumn.Name);
                        // The message is rebuilt from the resource format, combining the original
                        // message with the text SpecialWordValidValid returned, so the user sees
                        // which word caused the rejection.
                        result.Message = string.Format(StringLookup.GetMessage(4350), result.Message, oneHas);
                        return result;
                    }
                }
                else if (colName == StringLookup.GetMessage(4542))
                {
                    // A zero value returns before any range check, so zero passes outright.
                    double num = MyConvert.ToDouble(aValue, 0);
                    if (num == 0)
                    {
                        return null;
                    }
                    // The accepted range is 0.3 to 999.99 inclusive: 0.29 and 1000 fail, while 0.3
                    // and 999.99 pass. Negative values fail here because they are below 0.3.
                    if (num < 0.3)
                    {
                        return ValidCommon.GetValidCommon(9020004, aColumn.Name);
                    }
                    else if (num > 999.99)
                    {
                        return ValidCommon.GetValidCommon(9020004, aColumn.Name);
                    }

                    // The budget cap applies only when a budget string is given and it does not
                    // convert to -1. With a budget of "50", a value of 60 fails and 50 passes.
                    if (aPlanbudget != null && MyConvert.ToDouble(aPlanbudget, 0) != -1 && num > MyConvert.ToDouble(aPlanbudget, 0))
                    {
                        return ValidCommon.GetValidCommon(9020004, aColumn.Name);
                    }
                }
                else if (colName == StringLookup.GetMessage(4556))
                {
                    // The landing URL is optional for keywords, so empty passes. The domain check
                    // runs only when an account id is given.
                    if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                    {
                        return null;
                    }
                    string tempStr = aValue.ToString().Trim();
                    // Bytes are counted again via Encoding.Default, and a value over 1024 bytes
                    // fails before the domain lookup runs.
                    int lengthM = Encoding.Default.GetByteCount(tempStr);
                    if (lengthM > 1024)
                    {
                        return ValidCommon.GetValidCommon(9020006, aColumn.Name);
                    }
                    //域名校验
                    if (aAccID.HasValue && !ValidCommon.DomainValid(aAccID.Value, tempStr, false))
                    {
                        return ValidCommon.GetValidCommon(9020005, aColumn.Name);
                    }

                    // The value must begin with one of two resource-string prefixes. This runs
                    // after the domain check, so a value that fails both reports the domain error.
                    if (!tempStr.StartsWith(StringLookup.GetMessage(4372)) && !tempStr.StartsWith(StringLookup.GetMessage(4390)))
                    {
                        return ValidCommon.GetValidCommon(9020007, aColumn.Name);
                    }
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
        public static ValidResult ValidColumn(DataReaderItem aItem)
        {
            try
            {
                // Only the Keyword column of the row is validated, and no account id or budget is
                // passed.
                var resV = KeywordValid.ValidColumn(KeywordEditor.Keyword, aItem[KeywordEditor.Keyword]);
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

        /// <summary>
        /// 模型校验
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        public static ValidResult ValidModel(MKeyword aItem)
        {
            try
            {
                ValidResult vr = null;

                // Each word is checked in list order and the first failure is returned, so later
                // words are never examined. The price is checked, without a budget, only after
                // every word passes.
                foreach (var word in aItem.Words)
                {
                    vr = KeywordValid.ValidColumn(KeywordEditor.Keyword, word);
                    if (vr != null)
                    {
                        return vr;
                    }
                }

                vr = KeywordValid.ValidColumn(KeywordEditor.Price, aItem.Price);
                if (vr != null)
                {
                    return vr;
                }
                return null;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringLookup.GetMessage(2322), ex);
                return null;
            }
        }

        public static ValidResult ValidModel(KeywordEdit aItem, long? accId = null, string planprice = null)
        {
            try
            {
                ValidResult vr = null;

                // Keyword may hold a JSON array of strings. When it deserializes to an array, each
                // element is checked as a separate word; when Deserialize gives null, the raw
                // string is checked as one value. For example, ["a","b"] checks a and then b.
                var words = MyJson.Deserialize<string[]>(aItem.Keyword);
                if (words != null)
                {
                    foreach (var word in words)
                    {
                        vr = KeywordValid.ValidColumn(KeywordEditor.Keyword, word);
                        if (vr != null)
                        {
                            return vr;
                        }
                    }
                }
                else
                {
                    vr = KeywordValid.ValidColumn(KeywordEditor.Keyword, aItem.Keyword);
                    if (vr != null)
                    {
                        return vr;
                    }
                }
                // This is the only caller in the file that passes a plan budget, so the price cap
                // in ValidColumn applies only on this path.
                vr = KeywordValid.ValidColumn(KeywordEditor.Price, aItem.Price, null, planprice);
                if (vr != null)
                {
                    return vr;
                }

                // The destination URL goes last and receives the account id, so its domain check
                // runs only when accId is non-null.
                vr = KeywordValid.ValidColumn(KeywordEditor.DestinationUrl, aItem.DestinationUrl, accId);
                if (vr != null)
                {
                    return vr;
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
        /// 关键词批量添加
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        public static ValidResult ValidModel(KeywordBatchAddModel aItem, long? aAcc = null)
        {
            try
            {
                ValidResult vr = null;
                // Checks run in the order keyword, price, URL, match type and stop at the first
                // failure. The price gets no budget here.
                vr = KeywordValid.ValidColumn(KeywordEditor.Keyword, aItem.Keyword);
                if (vr != null)
                {
                    return vr;
                }
                vr = KeywordValid.ValidColumn(KeywordEditor.Price, aItem.Price);
                if (vr != null)
                {
                    return vr;
                }
                vr = KeywordValid.ValidColumn(KeywordEditor.DestinationUrl, aItem.DestinationUrl, aAcc);
                if (vr != null)
                {
                    return vr;
                }
                // ValidColumn has no branch beyond its three name matches, so the match type
                // passes unless its column name equals one of those resource strings.
                vr = KeywordValid.ValidColumn(KeywordEditor.MatchType, aItem.MatchType);
                if (vr != null)
                {
                    return vr;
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
        /// 关键词批量操作
        /// </summary>
        /// <param name="aDic"></param>
        /// <returns></returns>
        public static List<ValidResult> ValidColumns(Dictionary<Column, object> aDic, long? aAcc = null)
        {
            try
            {
                List<ValidResult> vList = new List<ValidResult>();
                // Unlike the ValidModel overloads, this checks every column and keeps every
                // failure, in the dictionary's enumeration order. No budget is passed, so the
                // numeric cap never applies here.
                foreach (Column col in aDic.Keys)
                {
                    var vr = KeywordValid.ValidColumn(col, aDic[col], aAcc);
                    if (vr != null)
                    {
                        vList.Add(vr);
                    }
                }
                // When nothing fails, the result is null rather than an empty list, so callers
                // test for null. An exception also yields null, after logging a different message
                // from the other methods.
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
