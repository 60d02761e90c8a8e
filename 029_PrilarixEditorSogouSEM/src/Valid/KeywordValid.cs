/*
 * Validates keyword fields (word, bid price, PC and mobile landing URLs, match type), returning
 * null when a value passes and a ValidResult from ValidCommon.GetValidCommon when it fails.
 * ValidColumn applies the rules for one value, chosen by column name, and the other methods only
 * pick which values to feed it: from a DataReaderItem, a column dictionary, a model object or a
 * CSV import package. ValidColumns(DataReaderItem) and the MKeyword and KeywordBatchAddModel
 * overloads of ValidModel stop at the first failure, in the order word, price, PC URL, mobile URL,
 * match type. The dictionary overload, ValidModel(DataReaderItem, ...) and CsvImportValid collect
 * every failure instead. A URL's domain is checked only when an account ID reaches ValidColumn,
 * and every method logs any exception and returns null.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using Prilarix.Editor.SogouSEM.Model;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

namespace Prilarix.Editor.SogouSEM.Valid
{
    /// <summary>
    /// 关键词验证
    /// </summary>
    public class KeywordValid
    {
        /// <summary>
        /// The accepted MatchType integers, shared by every ValidColumn call; a value outside this
        /// list, such as 2 or 3, is rejected with code 901641.
        /// </summary>
        static System.Collections.Generic.List<int> lst = new System.Collections.Generic.List<int> { 1, 5, 7, 8, 9 };
        #region ValidColumn
        /// <summary>
        /// 列值验证
        /// 正确返回null, 错误返回ValidResult
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aValue"></param>
        /// <param name="aAccID">判断URL是否允许重复时需要</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidColumn(Column aColumn, object aValue, long? aAccID = null)
        {
            // Any exception below, including one from a null aColumn, is logged and returns null,
            // the same value a passing check returns.
            try
            {
                // Only the column names in these cases are checked; a column with any other name
                // falls through to the final return null and passes.
                switch (aColumn.Name)
                {
                    // Every caller passes the editor's column (KeywordEditor.Keyword), named apart from Keyword.Word.
                    case nameof(KeywordEditor.Keyword):
                    case nameof(Keyword.Word):
                        // The checks run in the order empty, byte length, carriage return, special
                        // content, so a word that breaks several rules reports only the first one.
                        string word = aValue?.ToString();
                        if (aValue == null || string.IsNullOrEmpty(word))
                        {
                            return ValidCommon.GetValidCommon(901633, aColumn.Name);
                        }
                        else if (Encoding.Default.GetByteCount(word) > 40)
                        {
                            // Reached when the word exceeds 40 bytes under Encoding.Default, so
                            // the limit counts bytes, not characters: 40 ASCII letters pass and 41
                            // fail, and characters outside ASCII can take more than one byte each.
                            return ValidCommon.GetValidCommon(901634, aColumn.Name);
                        }
                        //根据搜狗后台提供资料“搜狗关键词禁止：”
                        if (word.Contains("\r"))
                        {
                            // Only "\r" is tested at this step; a string holding a bare "\n" is
                            // not stopped here.
                            return ValidCommon.GetValidCommon(901632, aColumn.Name);
                        }
                        // A non-empty return from NameSpecialWordValid means offending content was
                        // found, and that content is reported to the user; a null or empty return
                        // lets the word pass.
                        string specialBuf = ValidCommon.NameSpecialWordValid(word);
                        if (!string.IsNullOrEmpty(specialBuf))
                        {
                            var result = ValidCommon.GetValidCommon(901637, aColumn.Name);
                            // For a base message M and returned content X, the message becomes
                            // "M：[[X]]", with a full-width colon.
                            result.Message = string.Format("{0}：[[{1}]]", result.Message, specialBuf);
                            return result;
                        }
                        break;
                    case nameof(Keyword.Price):
                        double bid = MyConvert.ToDouble(aValue, 0);
                        if (bid < 0)
                        {
                            return ValidCommon.GetValidCommon(901651, aColumn.Name);
                        }
                        else if (bid > 999.99)
                        {
                            return ValidCommon.GetValidCommon(901652, aColumn.Name);
                        }
                        break;
                    case nameof(Keyword.PcDestinationUrl):
                        // Null, empty or whitespace-only URLs pass at once; only a URL with
                        // content is tested for scheme, length and domain.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                        {
                            return null;//电脑端或移动端允许为空,允许为空。只验证长度
                        }
                        string pcDestinationUrl = aValue.ToString().Trim();
                        if (!(pcDestinationUrl.StartsWith("http://") || pcDestinationUrl.StartsWith("https://")))
                        {
                            return ValidCommon.GetValidCommon(9016691, aColumn.Name);
                        }
                        else if (Encoding.Default.GetByteCount(pcDestinationUrl) > 1017)
                        {
                            // Reached when the trimmed URL exceeds 1017 bytes under
                            // Encoding.Default.
                            return ValidCommon.GetValidCommon(901669, aColumn.Name);
                        }
                        // The domain check runs only when an account ID is given; callers that
                        // pass none get a check of scheme and length alone.
                        if (aAccID.HasValue)
                        {
                            //验证域名  true:域名正确。false:域名错误
                            bool domainValid = ValidCommon.DomainValid(aAccID.Value, pcDestinationUrl, false);  // PcDestinationUrl
                            if (!domainValid)//域名错误
                            {
                                return ValidCommon.GetValidCommon(901670, aColumn.Name);
                            }
                        }
                        break;
                    case nameof(Keyword.MobileDestinationUrl):
                        // Mirrors the PC URL case step for step, differing only in the result
                        // codes it returns.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString().Trim()))
                        {
                            return null;//电脑端或移动端允许为空,允许为空。只验证长度
                        }
                        string mobileDestinationUrl = aValue.ToString().Trim();
                        if (!(mobileDestinationUrl.StartsWith("http://") || mobileDestinationUrl.StartsWith("https://")))
                        {
                            return ValidCommon.GetValidCommon(9016621, aColumn.Name);
                        }
                        else if (Encoding.Default.GetByteCount(mobileDestinationUrl) > 1017)
                        {
                            return ValidCommon.GetValidCommon(901662, aColumn.Name);
                        }
                        if (aAccID.HasValue)
                        {
                            //验证域名  true:域名正确。false:域名错误
                            bool domainValid = ValidCommon.DomainValid(aAccID.Value, mobileDestinationUrl, false);
                            if (!domainValid)//域名错误
                            {
                                return ValidCommon.GetValidCommon(901663, aColumn.Name);
                            }
                        }
                        break;
                    case nameof(Keyword.MatchType):
                        // MyConvert.ToInt gets -1 as its second argument; any negative result, and
                        // any value not in lst, fails with 901641, so 7 passes and 3 fails.
                        int matchType = MyConvert.ToInt(aValue, -1);
                        if (matchType < 0 || !lst.Contains(matchType))
                        {
                            return ValidCommon.GetValidCommon(901641, aColumn.Name);
                        }
                        break;
                }
                return null;
            }
            catch (Exception ex)
            {
                // The error is logged and null is returned, which callers read as a pass.
                LogHelper.Logger.Error("验证列出错:", ex);
                return null;
            }
        }

        #endregion
        #region ValidColumns
        /// <summary>
        /// 列值验证
        /// 包括:ColumnKeyword,ColumnBid,ColumnMobileDestinationUrl,ColumnMatchType,ColumnPcDestinationUrl
        /// 正确返回null。错误返回ValidResult
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidColumns(DataReaderItem aItem)
        {
            // Checks the five fields in fixed order and returns the first failure; no account ID
            // is passed, so neither URL gets a domain check.
            try
            {
                //关键词验证
                ValidResult validResult = ValidColumn(KeywordEditor.Keyword, aItem[KeywordEditor.Keyword]);
                if (validResult != null)
                {
                    return validResult;
                }

                //出价验证
                validResult = ValidColumn(KeywordEditor.Price, aItem[KeywordEditor.Price]);
                if (validResult != null)
                {
                    return validResult;
                }
                //电脑端URL
                validResult = ValidColumn(KeywordEditor.PcDestinationUrl, aItem[KeywordEditor.PcDestinationUrl]);
                if (validResult != null)
                {
                    return validResult;
                }
                validResult = ValidColumn(KeywordEditor.MobileDestinationUrl, aItem[KeywordEditor.MobileDestinationUrl]);
                if (validResult != null)
                {
                    return validResult;
                }
                //匹配类型
                validResult = ValidColumn(KeywordEditor.MatchType, aItem[KeywordEditor.MatchType]);
                if (validResult != null)
                {
                    return validResult;
                }
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("验证列出错:", ex);
                return null;
            }
        }
        /// <summary>
        /// 列值验证
        /// 正确返回null。错误返回ValidResult列表
        /// </summary>
        /// <param name="aDic"></param>
        /// <param name="aAcc"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ValidResult> ValidColumns(Dictionary<Column, object> aDic, long? aAcc = null)
        {
            try
            {
                List<ValidResult> validResults = new List<ValidResult>();
                // Each key is validated with its own value and the account, and all failures are
                // kept; their order follows the dictionary's key enumeration.
                foreach (Column column in aDic.Keys)
                {
                    ValidResult validResult = ValidColumn(column, aDic[column], aAcc);
                    if (validResult != null)
                    {
                        validResults.Add(validResult);
                    }
                }
                // An empty list becomes null, so here null means every column passed, whereas
                // ValidModel(DataReaderItem, ...) returns an empty list in that case.
                return validResults.Count == 0 ? null : validResults;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("验证列出错:", ex);
                return null;
            }
        }
        #endregion
        #region ValidModel
        /// <summary>
        /// 验证实体有效性
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns>验证结果,正确返回null。错误返回ValidResult</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidModel(MKeyword aItem, long? aAcc = null)
        {
            try
            {
                ValidResult validResult = null;
                // Each entry of Words is checked as a Keyword value and the first failing word
                // ends the method; an empty Words skips the keyword check, and a null one throws
                // into the catch, which returns null.
                foreach (string word in aItem.Words)
                {
                    validResult = ValidColumn(KeywordEditor.Keyword, word);
                    if (validResult != null)
                    {
                        return validResult;
                    }
                }
                //出价验证
                validResult = ValidColumn(KeywordEditor.Price, aItem.Price);
                if (validResult != null)
                {
                    return validResult;
                }
                //电脑链接验证
                validResult = ValidColumn(KeywordEditor.PcDestinationUrl, aItem.VisitUrl, aAcc);
                if (validResult != null)
                {
                    return validResult;
                }
                // MobileVisitUrl is checked as the mobile URL, as VisitUrl was as the PC URL just
                // above; both get aAcc, so domains are verified only when it has a value.
                validResult = ValidColumn(KeywordEditor.MobileDestinationUrl, aItem.MobileVisitUrl, aAcc);
                if (validResult != null)
                {
                    return validResult;
                }
                //匹配类型
                validResult = ValidColumn(KeywordEditor.MatchType, aItem.MatchType);
                if (validResult != null)
                {
                    return validResult;
                }
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("验证列出错:", ex);
                return null;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidResult ValidModel(KeywordBatchAddModel aItem, long? aAcc = null)
        {
            try
            {
                ValidResult validResult = default;             
                // Same first-failure order as the MKeyword overload, but with one Keyword value
                // instead of a word list.
                validResult = ValidColumn(KeywordEditor.Keyword, aItem.Keyword);
                if (validResult != null)
                {
                    return validResult;
                }
                //出价验证
                validResult = ValidColumn(KeywordEditor.Price, aItem.Price);
                if (validResult != null)
                {
                    return validResult;
                }
                //电脑链接验证
                validResult = ValidColumn(KeywordEditor.PcDestinationUrl, aItem.PcDestinationUrl, aAcc);
                if (validResult != null)
                {
                    return validResult;
                }
                validResult = ValidColumn(KeywordEditor.MobileDestinationUrl, aItem.MobileDestinationUrl, aAcc);
                if (validResult != null)
                {
                    return validResult;
                }
                //匹配类型
                validResult = ValidColumn(KeywordEditor.MatchType, aItem.MatchType);
                if (validResult != null)
                {
                    return validResult;
                }
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("验证列出错:", ex);
                return null;
            }
        }
        /// <summary>
        /// 验证实体列有效性
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns>验证结果列表</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ValidResult> ValidModel(DataReaderItem aItem, long aAcc, CustomContent aCustomContent = null)
        {
            try
            {
                // Every field is checked and all failures are collected, so one call can report
                // several problems; an item with none yields an empty list, not null.
                List<ValidResult> validResult = new List<ValidResult>();
                object val;
                ValidResult item;
                {
                    val = aItem[KeywordEditor.Keyword];
                    item = ValidColumn(KeywordEditor.Keyword, val, null);
                    if (item != null)
                    {
                        validResult.Add(item);
                    }
                }

                {
                    // The unboxing cast needs the stored price to be a boxed double; a custom
                    // KeywordPrice, when set, replaces it before the check, so a stored 12.5 with
                    // a custom 3 validates 3.
                    val = (double)aItem[KeywordEditor.Price];
                    if (aCustomContent != null)
                    {
                        if (aCustomContent.KeywordPrice.HasValue)
                        {
                            val = aCustomContent.KeywordPrice.Value;
                        }
                    }
                    item = ValidColumn(KeywordEditor.Price, val, null);
                    if (item != null)
                    {
                        validResult.Add(item);
                    }
                }

                {
                    // A non-empty custom PcUrl replaces the stored URL, and a null or empty one
                    // leaves it in place; the (string) cast keeps a null as null, which
                    // ValidColumn treats as a pass.
                    val = (string)aItem[KeywordEditor.PcDestinationUrl];
                    if (aCustomContent != null)
                    {
                        if (!string.IsNullOrEmpty(aCustomContent.PcUrl))
                        {
                            val = aCustomContent.PcUrl;
                        }
                    }
                    // aAcc is a plain long, so it always has a value here and the domain check
                    // runs for every URL with content.
                    item = ValidColumn(KeywordEditor.PcDestinationUrl, val, aAcc);
                    if (item != null)
                    {
                        validResult.Add(item);
                    }
                }

                {
                    // The mobile URL follows the same override rule, using the custom MobileUrl.
                    val = (string)aItem[KeywordEditor.MobileDestinationUrl];
                    if (aCustomContent != null)
                    {
                        if (!string.IsNullOrEmpty(aCustomContent.MobileUrl))
                        {
                            val = aCustomContent.MobileUrl;
                        }
                    }
                    item = ValidColumn(KeywordEditor.MobileDestinationUrl, val, aAcc);
                    if (item != null)
                    {
                        validResult.Add(item);
                    }
                }
                 {
                    // Match type is taken from the item as it is, with no custom override.
                    val = aItem[KeywordEditor.MatchType];
                    item = ValidColumn(KeywordEditor.MatchType, val, null);
                    if (item != null)
                    {
                        validResult.Add(item);
                    }
                }
                return validResult;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("验证列出错:", ex);
                return null;
            }
        }
        #endregion
        #region CsvImportValid
        /// <summary>
        /// CVS导入请调用验证
        /// </summary>
        /// <param name="aItem"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ValidResult> CsvImportValid(MKeyword aItem, List<ImportDataModel> aPackage, long aAcc)
        {
            try
            {
                // Only columns listed in aPackage are validated, each against the matching field
                // of aItem; a column listed twice is validated twice and can add the same failure
                // twice.
                List<ValidResult> validResult = new List<ValidResult>();
                foreach (ImportDataModel item in aPackage)
                {
                    // The column name is compared with the case labels as it is.
                    switch (item.Column.Name)
                    {
                        case nameof(KeywordEditor.Keyword):
                        case nameof(Keyword.Word):                            
                            // Both the editor's column name and Keyword.Word lead to the model's
                            // single Keyword value.
                            ValidResult valid = ValidColumn(KeywordEditor.Keyword, aItem.Keyword);
                            if (valid != null)
                            {
                                validResult.Add(valid);
                            }
                            break;
                        case nameof(Keyword.Price):
                            valid = ValidColumn(KeywordEditor.Price, aItem.Price);
                            if (valid != null)
                            {
                                validResult.Add(valid);
                            }
                            break;
                        case nameof(Keyword.PcDestinationUrl):
                            // VisitUrl stands in the PC URL role, and since aAcc is always set,
                            // its domain is checked whenever it has content.
                            valid = ValidColumn(KeywordEditor.PcDestinationUrl, aItem.VisitUrl, aAcc);
                            if (valid != null)
                            {
                                validResult.Add(valid);
                            }
                            break;
                        case nameof(Keyword.MobileDestinationUrl):
                            valid = ValidColumn(KeywordEditor.MobileDestinationUrl, aItem.MobileVisitUrl, aAcc);
                            if (valid != null)
                            {
                                validResult.Add(valid);
                            }
                            break;
                        case nameof(Keyword.MatchType):
                            valid = ValidColumn(KeywordEditor.MatchType, aItem.MatchType);
                            if (valid != null)
                            {
                                validResult.Add(valid);
                            }
                            break;
                    }
                }
                // An empty package, or one whose fields all pass, gives an empty list rather than
                // null.
                return validResult;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("验证列出错:", ex);
                return null;
            }
        }
        #endregion
    }
}
