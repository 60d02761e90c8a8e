/*
 * Checks keyword-editing input field by field. Each broken rule becomes a ValidResult that
 * ValidCommon.GetValidCommon builds from a numeric code and the column name; a null result means
 * no error is reported. Two ValidColumn overloads, one taking Column and one taking SqlColumn,
 * hold the rules for keyword text, price and destination URLs, and any other column passes
 * unchecked. The remaining methods feed fields from a data-reader row, a dictionary or a model
 * into those overloads. Some stop at the first failure and others collect every failure into a
 * list. Every method catches its own exceptions, logs them and returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using MyConvert = Prilarix.Common.MyConvert;

namespace Prilarix.Editor.BaiduSEM.Valid
{
    /// <summary>
    /// All members are static and the class keeps no fields, so the checks share no state and can
    /// be called in any order.
    /// </summary>
    public class KeywordValid
    {
        /// <summary>
        /// 单个检测输入合法性
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static Common.ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            // Any exception thrown while checking, for example by a helper call, is logged by the
            // catch below and reported as null, which is the same result as a valid value.
            try
            {
                switch (aColumn.Name)
                {
                    case nameof(KeywordEditor.Keyword):
                        #region
                        var lStr = aValue?.ToString();
                        // A missing keyword is an error: both null and "" give 901633. The URL
                        // fields below are different and treat an empty value as valid.
                        if (aValue == null || string.IsNullOrEmpty(lStr))
                        {
                            #region
                            return ValidCommon.GetValidCommon(901633, aColumn.Name);
                            #endregion
                        }
                        // The limit is counted in bytes under Encoding.Default, not in characters,
                        // so a character that encodes to several bytes uses up more of the 40.
                        // This check runs before the character checks, so an over-long keyword
                        // that also contains "|" reports 901634.
                        if (Encoding.Default.GetByteCount(lStr) > 40)
                        {
                            #region
                            //长度过长
                            return ValidCommon.GetValidCommon(901634, aColumn.Name);
                            #endregion
                        }
                        // A literal "|" anywhere in the keyword is rejected with 901632, even when
                        // the rest of the text is acceptable.
                        if (lStr.Contains("|"))
                        {
                            #region
                            //关键词只能包含数字、字母、空格及常见标点符号（禁用符号 “|” ）
                            return ValidCommon.GetValidCommon(901632, aColumn.Name);
                            #endregion
                        }

                        // SpecialWordValidValid returns null or empty when the keyword passes.
                        // Otherwise it returns a non-empty string, and the branches below use that
                        // string to pick the error code.
                        var lSpecialWordValidValidResult = ValidCommon.SpecialWordValidValid(lStr);
                        if (!string.IsNullOrEmpty(lSpecialWordValidValidResult))
                        {
                            #region
                            Common.ValidResult lR = null;
                            // Four exact return values each map to their own code. The comparison
                            // uses Equals, so only a string equal to one of them takes these
                            // branches.
                            if (lSpecialWordValidValidResult.Equals("后"))
                            {
                                lR = ValidCommon.GetValidCommon(9253005, aColumn.Name);
                            }
                            else if (lSpecialWordValidValidResult.Equals("左"))
                            {
                                lR = ValidCommon.GetValidCommon(9253004, aColumn.Name);
                            }
                            else if (lSpecialWordValidValidResult.Equals("前"))
                            {
                                lR = ValidCommon.GetValidCommon(9253006, aColumn.Name);
                            }
                            else if (lSpecialWordValidValidResult.Equals("右"))
                            {
                                lR = ValidCommon.GetValidCommon(9253007, aColumn.Name);
                            }
                            else
                            {
                                // Any other returned string falls back to 901637. Its message is
                                // rewritten to embed the looked-up message text and the returned
                                // string, so the wording differs from keyword to keyword.
                                lR = ValidCommon.GetValidCommon(901637, aColumn.Name);
                                lR.Message = $"如果关键词需要含{lR.Message}符号：{lSpecialWordValidValidResult}，需要联系百度推广官方客服获取此类关键词的创建权限";
                            }
                            return lR;
                            #endregion
                        }
                        #endregion
                        // Reaching this break means every keyword check passed, and the method
                        // returns null after the switch.
                        break;
                    case nameof(KeywordEditor.Price):
                        #region 竞价
                        var lPrice = MyConvert.ToDouble(aValue);
                        // Negative prices fail with 901651, except exactly -1 and -2, which are
                        // let through. For example, -0.5 fails while -1, -2 and 0 pass. Above the
                        // range, 999.99 passes and 1000 gives 901652.
                        if (lPrice != 0 && lPrice != -1 && lPrice != -2 && lPrice < 0)
                        {
                            //出价不能为负数元
                            return ValidCommon.GetValidCommon(901651, aColumn.Name);
                        }
                        else if (lPrice > 999.99)
                        {
                            //出价不能大于上线
                            return ValidCommon.GetValidCommon(901652, aColumn.Name);
                        }
                        #endregion
                        break;
                    case nameof(KeywordEditor.PcDestinationUrl):
                        #region
                        // The PC URL is optional: null, empty or whitespace-only values pass
                        // without the length or domain checks.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                        {
                            return null;
                        }
                        // The trimmed text is what gets measured and checked, so leading and
                        // trailing spaces never count toward the 1024-byte limit.
                        var lPCDestinationUrl = aValue.ToString().Trim();
                        // A URL over 1024 bytes under Encoding.Default gives 901662, and the
                        // domain lookup does not run.
                        if (Encoding.Default.GetByteCount(lPCDestinationUrl) > 1024)
                        {
                            #region
                            return ValidCommon.GetValidCommon(901662, aColumn.Name);
                            #endregion
                        }
                        // lIsDomain takes the result of the account's domain check for the URL.
                        // aAccID must have a value here, because casting a null long? throws and
                        // the catch then returns null for the field.
                        var lIsDomain = true;
                        if (!string.IsNullOrEmpty(lPCDestinationUrl))
                            lIsDomain = ValidCommon.DomainValid((long)aAccID, lPCDestinationUrl);
                        // A URL whose domain fails DomainValid for this account gives 901663.
                        if (lIsDomain == false)
                        {
                            return ValidCommon.GetValidCommon(901663, aColumn.Name);
                        }
                        #endregion
                        break;
                    case nameof(KeywordEditor.MobileDestinationUrl):
                        #region
                        // Like the PC URL, the mobile URL may be left empty and then passes.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                        {
                            return null;
                        }
                        var lMobileDestinationUrl = aValue.ToString().Trim();
                        // The mobile limit is 1017 bytes, lower than the 1024 used for the PC and
                        // mini-program URLs. Going over it gives 901669; otherwise DomainValid for
                        // the account decides whether 901670 is returned.
                        if (Encoding.Default.GetByteCount(lMobileDestinationUrl) > 1017)
                        {
                            #region
                            return ValidCommon.GetValidCommon(901669, aColumn.Name);
                            #endregion
                        }
                        if (!ValidCommon.DomainValid((long)aAccID, lMobileDestinationUrl))
                        {
                            #region
                            return ValidCommon.GetValidCommon(901670, aColumn.Name);
                            #endregion
                        }
                        #endregion
                        break;

                    case nameof(KeywordEditor.MiniProgramUrl):
                        #region
                        // Mini-program paths are optional as well, and they get no domain check.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                        {
                            return null;
                        }
                        var lMiniProgramUrl = aValue.ToString().Trim();
                        // Length is tested first, so a 2000-byte path without a leading slash
                        // reports 925123, not 925122.
                        if (Encoding.Default.GetByteCount(lMiniProgramUrl) > 1024)
                        {
                            #region
                            return ValidCommon.GetValidCommon(925123, aColumn.Name);
                        }
                        else if (!lMiniProgramUrl.StartsWith("/"))
                        {
                            // The path has to begin with "/": "pages/index" fails with 925122,
                            // while "/pages/index" passes.
                            return ValidCommon.GetValidCommon(925122, aColumn.Name);
                            #endregion
                        }
                        #endregion
                        break;
                    // Columns with no case here are not checked at all and pass with null.
                    default:
                        return null;
                }
                return null;
            }
            catch (Exception ex)
            {
                // Errors are logged under this class's name. Because null is returned, a caller
                // cannot tell a thrown exception from a passing value.
                Common.LoggerHelper.Error(nameof(KeywordValid), ex);
                return null;
            }
        }
        /// <summary>
        /// 单个检测输入合法性
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <returns></returns>
        public static Common.ValidResult ValidColumn(SqlColumn aColumn, object aValue, long? aAccID = null)
        {
            try
            {
                // Applies the same keyword, price and URL rules as the Column overload, for
                // callers holding a SqlColumn. There is no mini-program case, so MiniProgramUrl
                // falls to default and passes here.
                switch (aColumn.Name)
                {
                    case nameof(KeywordEditor.Keyword):
                        #region
                        var lStr = aValue?.ToString();
                        if (aValue == null || string.IsNullOrEmpty(lStr))
                        {
                            #region
                            return ValidCommon.GetValidCommon(901633, aColumn.Name);
                            #endregion
                        }
                        if (Encoding.Default.GetByteCount(lStr) > 40)
                        {
                            #region
                            //长度过长
                            return ValidCommon.GetValidCommon(901634, aColumn.Name);
                            #endregion
                        }
                        if (lStr.Contains("|"))
                        {
                            #region
                            //关键词只能包含数字、字母、空格及常见标点符号（禁用符号 “|” ）
                            return ValidCommon.GetValidCommon(901632, aColumn.Name);
                            #endregion
                        }

                        var lSpecialWordValidValidResult = ValidCommon.SpecialWordValidValid(lStr);
                        if (!string.IsNullOrEmpty(lSpecialWordValidValidResult))
                        {
                            #region
                            Common.ValidResult lR = null;
                            if (lSpecialWordValidValidResult.Equals("后"))
                            {
                                lR = ValidCommon.GetValidCommon(9253005, aColumn.Name);
                            }
                            else if (lSpecialWordValidValidResult.Equals("左"))
                            {
                                lR = ValidCommon.GetValidCommon(9253004, aColumn.Name);
                            }
                            else if (lSpecialWordValidValidResult.Equals("前"))
                            {
                                lR = ValidCommon.GetValidCommon(9253006, aColumn.Name);
                            }
                            else if (lSpecialWordValidValidResult.Equals("右"))
                            {
                                lR = ValidCommon.GetValidCommon(9253007, aColumn.Name);
                            }
                            else
                            {
                                lR = ValidCommon.GetValidCommon(901637, aColumn.Name);
                                lR.Message = $"如果关键词需要含{lR.Message}符号：{lSpecialWordValidValidResult}，需要联系百度推广官方客服获取此类关键词的创建权限";
                            }
                            return lR;
                            #endregion
                        }
                        #endregion
                        break;
                    case nameof(KeywordEditor.Price):
                        #region 竞价
                        var lPrice = MyConvert.ToDouble(aValue);
                        // Same price window as the other overload: below zero fails except exactly
                        // -1 and -2, and anything above 999.99 fails.
                        if (lPrice != 0 && lPrice != -1 && lPrice != -2 && lPrice < 0)
                        {
                            //出价不能为负数元
                            return ValidCommon.GetValidCommon(901651, aColumn.Name);
                        }
                        else if (lPrice > 999.99)
                        {
                            //出价不能大于上线
                            return ValidCommon.GetValidCommon(901652, aColumn.Name);
                        }
                        #endregion
                        break;
                    case nameof(KeywordEditor.PcDestinationUrl):
                        #region
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                        {
                            return null;
                        }
                        var lPCDestinationUrl = aValue.ToString().Trim();
                        if (Encoding.Default.GetByteCount(lPCDestinationUrl) > 1024)
                        {
                            #region
                            return ValidCommon.GetValidCommon(901662, aColumn.Name);
                            #endregion
                        }
                        // The trimmed URL is non-empty at this point, so the domain check runs
                        // directly on it; as above, aAccID needs a value for the cast.
                        if (!ValidCommon.DomainValid((long)aAccID, lPCDestinationUrl))
                        {
                            #region
                            return ValidCommon.GetValidCommon(901663, aColumn.Name);
                            #endregion
                        }
                        #endregion
                        break;
                    case nameof(KeywordEditor.MobileDestinationUrl):
                        #region
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                        {
                            return null;
                        }
                        var lMobileDestinationUrl = aValue.ToString().Trim();
                        // The mobile limit here is also 1017 bytes, matching the Column overload.
                        if (Encoding.Default.GetByteCount(lMobileDestinationUrl) > 1017)
                        {
                            #region
                            return ValidCommon.GetValidCommon(901669, aColumn.Name);
                            #endregion
                        }
                        if (!ValidCommon.DomainValid((long)aAccID, lMobileDestinationUrl))
                        {
                            #region
                            return ValidCommon.GetValidCommon(901670, aColumn.Name);
                            #endregion
                        }
                        #endregion
                        break;
                    default:
                        return null;
                }
                return null;
            }
            catch (Exception ex)
            {
                Common.LoggerHelper.Error(nameof(KeywordValid), ex);
                return null;
            }
        }
        /// <summary>
        /// Runs keyword, price, mobile URL and then match type on one row and returns the first
        /// failure; once one field fails, the later fields are not examined. No account id is
        /// passed on to the mobile URL check.
        /// </summary>
        public static Common.ValidResult ValidColumn(DataReaderItem aItem)
        {
            try
            {
                var lR = ValidColumn(KeywordEditor.Keyword, aItem[KeywordEditor.Keyword]);
                if (lR != null)
                {
                    return lR;
                }                
                lR = ValidColumn(KeywordEditor.Price, aItem[KeywordEditor.Price]);
                if (lR != null)
                {
                    return lR;
                }
                lR = ValidColumn(KeywordEditor.MobileDestinationUrl, aItem[KeywordEditor.MobileDestinationUrl]);
                if (lR != null)
                {
                    return lR;
                }
                
                lR = ValidColumn(KeywordEditor.MatchType, aItem[KeywordEditor.MatchType]);
                if (lR != null)
                {
                    return lR;
                }
                return null;
            }
            catch (Exception ex)
            {
                Common.LoggerHelper.Error(nameof(KeywordValid), ex);
                return null;
            }
        }
        /// <summary>
        /// Checks a batch-add model in the order keyword, price, PC URL, mobile URL, match type and
        /// returns the first failure. aAcc is forwarded only to the two URL checks, which use it
        /// for the domain lookup.
        /// </summary>
        public static Common.ValidResult ValidModel(Model.KeywordBatchAddModel aItem, long? aAcc = null)
        {
            try
            {
                Common.ValidResult lR = null;

                lR = ValidColumn(KeywordEditor.Keyword, aItem.Keyword);
                if (lR != null)
                {
                    return lR;
                }
                lR = ValidColumn(KeywordEditor.Price, aItem.Price);
                if (lR != null)
                {
                    return lR;
                }

                lR = ValidColumn(KeywordEditor.PcDestinationUrl, aItem.PcDestinationUrl, aAcc);
                if (lR != null)
                {
                    return lR;
                }
                lR = ValidColumn(KeywordEditor.MobileDestinationUrl, aItem.MobileDestinationUrl, aAcc);
                if (lR != null)
                {
                    return lR;
                }
                lR = ValidColumn(KeywordEditor.MatchType, aItem.MatchType);
                if (lR != null)
                {
                    return lR;
                }
                return null;
            }
            catch (Exception ex)
            {
                Common.LoggerHelper.Error(nameof(KeywordValid), ex);
                return null;
            }
        }

        /// <summary>
        /// Checks every column in the dictionary in its key enumeration order and returns all
        /// failures. When nothing fails it returns null rather than an empty list, so callers must
        /// test for null.
        /// </summary>
        public static List<Common.ValidResult> ValidColumns(Dictionary<Column, object> aDic, long? aAcc = null)
        {
            try
            {
                var lResultList = new List<Common.ValidResult>();
                // Each column is looked up with its own value, and the account id is passed to
                // every check; only the URL cases read it.
                foreach (var lColumn in aDic.Keys)
                {
                    var lResult = ValidColumn(lColumn, aDic[lColumn], aAcc);
                    if (lResult != null)
                        lResultList.Add(lResult);
                }
                if (lResultList.Count == 0)
                    return null;
                return lResultList;
            }
            catch (Exception ex)
            {
                Common.LoggerHelper.Error(nameof(KeywordValid), ex);
                return null;
            }
        }

        /// <summary>
        /// Gathers failures for keyword, price, both URLs and match type from one row instead of
        /// stopping at the first. The account id is forwarded to the two URL checks.
        /// </summary>
        public static List<Common.ValidResult> ValidModel(DataReaderItem aItem, long aAcc)
        {
            try
            {
                var lResultList = new List<Common.ValidResult>();
                var lR = ValidColumn(KeywordEditor.Keyword, aItem[KeywordEditor.Keyword]);
                if (lR != null)
                {
                    lResultList.Add(lR);
                }
                lR = ValidColumn(KeywordEditor.Price, aItem[KeywordEditor.Price]);
                if (lR != null)
                {
                    lResultList.Add(lR);
                }
                lR = ValidColumn(KeywordEditor.PcDestinationUrl, aItem[KeywordEditor.PcDestinationUrl], aAcc);
                if (lR != null)
                {
                    lResultList.Add(lR);
                }
                lR = ValidColumn(KeywordEditor.MobileDestinationUrl, aItem[KeywordEditor.MobileDestinationUrl], aAcc);
                if (lR != null)
                {
                    lResultList.Add(lR);
                }
                lR = ValidColumn(KeywordEditor.MatchType, aItem[KeywordEditor.MatchType]);
                if (lR != null)
                {
                    lResultList.Add(lR);
                }
                // Unlike ValidColumns, a row with no failures yields an empty list here; null
                // comes back only after an exception was caught.
                return lResultList;
            }
            catch (Exception ex)
            {
                Common.LoggerHelper.Error(nameof(KeywordValid), ex);
                return null;
            }
        }
        /// <summary>
        /// 合法性检测接口
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns>错误的列名称</returns>
        public static Common.ValidResult ValidModel(Model.MKeyword aItem)
        {
            try
            {
                Common.ValidResult lR = null;
                // An empty Words list is checked as the empty keyword "", which gives the
                // missing-keyword error 901633.
                if (aItem.Words.Count == 0)
                {
                    return ValidColumn(KeywordEditor.Keyword, "");
                }
                // Each word is checked on its own, and the first bad one ends the method. For
                // example, with words "a|b" and an over-long one, only 901632 for "a|b" is
                // reported.
                foreach (var lItem in aItem.Words)
                {
                    lR = ValidColumn(KeywordEditor.Keyword, lItem);
                    if (lR != null)
                    {
                        return lR;
                    }
                }
                // Price and the later fields are checked only after every word has passed.
                lR = ValidColumn(KeywordEditor.Price, aItem.Price);
                if (lR != null)
                {
                    return lR;
                }
                // The URL checks in this method are called without an account id.
                lR = ValidColumn(KeywordEditor.MobileDestinationUrl, aItem.MobileDestinationUrl);
                if (lR != null)
                {
                    return lR;
                }
                lR = ValidColumn(KeywordEditor.MatchType, aItem.MatchType);
                if (lR != null)
                {
                    return lR;
                }
                // VisitUrl is checked under the PcDestinationUrl rules: it is optional, limited to
                // 1024 bytes, and subject to the account domain check.
                lR = ValidColumn(KeywordEditor.PcDestinationUrl, aItem.VisitUrl);
                if (lR != null)
                {
                    return lR;
                }

                // The mini-program path is checked last. Its rules (at most 1024 bytes and a
                // leading "/") exist only in the Column overload.
                lR = ValidColumn(KeywordEditor.MiniProgramUrl, aItem.MiniProgramUrl);
                if (lR != null)
                {
                    return lR;
                }

                return null;
            }
            catch (Exception ex)
            {
                Common.LoggerHelper.Error(nameof(KeywordValid), ex);
                return null;
            }
        }
    }
}
