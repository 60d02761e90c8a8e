/*
 * Validates the fields of an ad group before it is saved or imported, and maps each failure to a
 * localized ValidResult built by ValidCommon.GetValidCommon. The single-column ValidColumn holds
 * all the rules and picks one by the column's Name; the other methods read fields from a
 * DataReaderItem, a batch-add model, an MGroup or a column dictionary and pass them to it in a
 * fixed order. The ValidModel and ValidColumn overloads that return one ValidResult stop at the
 * first failure. The list-returning methods collect every failure. A null ValidResult means the
 * value passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Common;
using System.Runtime.CompilerServices;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;

namespace Prilarix.Editor.BaiduSEM.Valid
{
    public class GroupValid
    {
        /// <summary>
        /// Checks one value against the rule for its column and returns null when it passes or when
        /// the column has no rule here. aPara1 and aPara2 carry the phrase and broad ratios for the
        /// ratio check, and aAcc is the account id used for negative-word limits and URL domain
        /// checks. Any exception inside the switch is logged and turned into null, which is the
        /// same value as a pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValidResult ValidColumn(Column aColumn, object aValue, object aPara1 = null, object aPara2 = null, long aAcc = 0)
        {
            try
            {
                switch (aColumn.Name)
                {
                    case "GroupName":
                        // Convert.ToString turns a null value into an empty string, so a missing
                        // name reaches the empty check below instead of throwing.
                        string GroupName = Convert.ToString(aValue).Trim();
                        if (string.IsNullOrEmpty(GroupName) || string.IsNullOrEmpty(GroupName.Trim()))
                        {
                            return ValidCommon.GetValidCommon((long)ControlsLanguageKey.GroupValidInvalidName);
                        }
                        // The limit is in bytes under Encoding.Default, not in characters. Under a
                        // code page that uses two bytes per CJK character, 15 such characters (30
                        // bytes) pass and 16 (32 bytes) fail. Plain ASCII names may have up to 30
                        // characters.
                        if (Encoding.Default.GetByteCount(GroupName) > 30)
                        {
                            return ValidCommon.GetValidCommon(
                                (long)ControlsLanguageKey.GroupValidNameOutOfRange, aColumn.Name);
                        }
                        break;
                    case "PcFinalUrl":
                    case "MobileFinalUrl":
                        // The PC and mobile final URLs share this branch: the URL must be
                        // non-empty, at most 1024 bytes after trimming, and accepted by
                        // ValidCommon.DomainValid for the account in aAcc.
                        if (aValue == null || string.IsNullOrEmpty(aValue.ToString()))
                        {
                            return ValidCommon.GetValidCommon((long)ControlsLanguageKey.MyControlCommonInvalidUrlNotNull, aColumn.Name);
                        }
                        string Url = aValue.ToString().Trim();
                        if (Encoding.Default.GetByteCount(Url) > 1024)
                        {
                            return ValidCommon.GetValidCommon((long)ControlsLanguageKey.MyControlCommonInvalidUrlOutOfRange, aColumn.Name);
                        }
                        if (!ValidCommon.DomainValid(aAcc, Url, false))
                        {
                            return ValidCommon.GetValidCommon((long)ControlsLanguageKey.GroupValidInvalidURL, aColumn.Name);
                        }
                        break;
                    case "NegativeWords":
                        // A null value skips the whole check, so a group with no negative words
                        // passes.
                        List<string> nw = new List<string>();
                        if (aValue != null)
                        {
                            // Two input formats are accepted. A value containing '|' is split on
                            // it; any other value is read as a JSON string array. Splitting keeps
                            // empty pieces, so "a||b" or a trailing '|' yields an empty entry, and
                            // that entry fails the not-null check below.
                            if (aValue.ToString().Contains("|"))
                            {
                                nw = aValue.ToString().Split('|').ToList();
                            }
                            else
                            {
                                nw = MyJson.Deserialize<List<string>>(aValue);
                            }
                            // The maximum number of phrase negative words comes from
                            // NegativeFactory for this account, so it can differ between accounts.
                            // With the default aAcc of 0 the limit is looked up for account 0.
                            int NegativeCount = NegativeFactory.GetGroupNegativeCoun(aAcc);
                            if (nw != null)
                            {
                                // The count is checked before the words themselves, so an
                                // over-long list reports the count error even if some of its words
                                // are also invalid.
                                if (nw.Count > NegativeCount)
                                {
                                    return ValidCommon.GetValidCommon(
                                        (long)ControlsLanguageKey.GroupValidPhraseNegativeCountOutOfRange, aColumn.Name);
                                }
                                foreach (string s in nw)
                                {
                                    if (string.IsNullOrEmpty(s))
                                    {
                                        return ValidCommon.GetValidCommon(
                                           (long)ControlsLanguageKey.NegativeValidNegativeWordsNotNull, aColumn.Name);
                                    }
                                    // Each negative word is limited to 40 bytes under
                                    // Encoding.Default, measured the same way as the group name.
                                    if (Encoding.Default.GetByteCount(s) > 40)
                                    {
                                        return ValidCommon.GetValidCommon(
                                            (long)ControlsLanguageKey.GroupValidPhraseNegativeCOutOfRange, aColumn.Name);
                                    }
                                }
                            }
                        }
                        break;
                    case "ExactNegativeWords":
                        // Exact negative words follow the same parsing and rules as phrase
                        // negative words, but use the account's exact-negative limit and their own
                        // message keys.
                        List<string> nw2 = new List<string>();
                        if (aValue != null)
                        {
                            if (aValue.ToString().Contains("|"))
                            {
                                nw2 = aValue.ToString().Split('|').ToList();
                            }
                            else
                            {
                                nw2 = MyJson.Deserialize<List<string>>(aValue);
                            }
                            int exactNegativeWordsCount = NegativeFactory.GetGroupExNegativeCoun(aAcc);
                            if (nw2 != null)
                            {
                                if (nw2.Count > exactNegativeWordsCount)
                                {
                                    return ValidCommon.GetValidCommon(
                                        (long)ControlsLanguageKey.GroupValidExactNegativeCountOutOfRange, aColumn.Name);
                                }
                                foreach (string s in nw2)
                                {
                                    if (string.IsNullOrEmpty(s))
                                    {
                                        return ValidCommon.GetValidCommon(
                                           (long)ControlsLanguageKey.NegativeValidExactNegativeWordsNotNull, aColumn.Name);
                                    }
                                    if (Encoding.Default.GetByteCount(s) > 40)
                                    {
                                        return ValidCommon.GetValidCommon(
                                            (long)ControlsLanguageKey.GroupValidExactNegativeCOutOfRange, aColumn.Name);
                                    }
                                }
                            }
                        }
                        break;
                    case "MaxPrice":
                        double Price = MyConvert.ToDouble(aValue, 0);
                        if (Price < 0)
                        {
                            return ValidCommon.GetValidCommon(
                                (long)ControlsLanguageKey.KeywordValidBidPriceLowerZero, aColumn.Name);
                        }
                        if (Price > 999.99)
                        {
                            return ValidCommon.GetValidCommon(
                                (long)ControlsLanguageKey.KeywordValidMobileBidPriceLowerZero, aColumn.Name);
                        }
                        break;
                    case "ExactRatio":
                        double ExactRatio = MyConvert.ToDouble(aValue, 0.0);
                        double PhraseRatio = MyConvert.ToDouble(aPara1, 0.0);
                        double BoardRatio = MyConvert.ToDouble(aPara2, 0.0);
                        // The three ratios are checked together. When all are zero, the group sets
                        // no ratios and passes. Once any one is non-zero, all three must be in
                        // range. For example, exact 0 with phrase 1 fails the exact check, because
                        // 0 is below 1.0.
                        if (ExactRatio == 0.0 && PhraseRatio == 0.0 && BoardRatio == 0.0) { return null; }
                        // The ranges differ. Exact must be in 1.0 to 10.0, phrase in 0.1 to 10.0
                        // and broad in 0.0 to 10.0. Each error is reported against its own ratio
                        // column, not the column that was passed in.
                        if (ExactRatio < 1.0 || ExactRatio > 10.0)
                        {
                            return ValidCommon.GetValidCommon((long)ControlsLanguageKey.LangExactRatio, GroupEditor.ExactRotio.Name);
                        }
                        if (PhraseRatio < 0.1 || PhraseRatio > 10.0)
                        {
                            return ValidCommon.GetValidCommon((long)ControlsLanguageKey.LangPhraseRatio, GroupEditor.PhraseRotio.Name);
                        }
                        if (BoardRatio < 0.0 || BoardRatio > 10.0)
                        {
                            return ValidCommon.GetValidCommon((long)ControlsLanguageKey.LangAbroadRatio, GroupEditor.AbroadRotio.Name);
                        }
                        break;
                }
                return null;
            }
            catch (Exception ex)
            {
                log4net_.Log.Error("hale", ex);
                return null;
            }
        }
        /// <summary>
        /// Validates a reader row in order: name, phrase negative words, then maximum price, and
        /// returns the first failure. URLs and ratios are not checked here. No account id is
        /// passed, so the negative-word limit is looked up with the default 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValidResult ValidColumn(DataReaderItem aItem)
        {
            try
            {
                ValidResult Result = ValidColumn(GroupEditor.GroupName, aItem[GroupEditor.GroupName]);
                if (Result != null)
                {
                    return Result;
                }
                Result = ValidColumn(GroupEditor.NegativeWords, aItem[GroupEditor.NegativeWords], aItem[GroupEditor.ExactNegativeWords], null);
                if (Result != null)
                {
                    return Result;
                }
                Result = ValidColumn(GroupEditor.MaxPrice, aItem[GroupEditor.MaxPrice]);
                if (Result != null)
                {
                    return Result;
                }
                return null;
            }
            catch (Exception ex)
            {
                log4net_.Log.Error("hale", ex);
                return null;
            }
        }
        /// <summary>
        /// Validates a batch-add model in order: name, price, PC URL, then mobile URL, and returns
        /// only the first failure. aAccid is passed only to the URL checks, because those are the
        /// only rules here that use the account.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValidResult ValidModel(GroupBatchAddModel aItem, long aAccid = 0)
        {
            try
            {
                ValidResult Result = ValidColumn(GroupEditor.GroupName, aItem.GroupName);
                if (Result != null)
                {
                    return Result;
                }
                Result = ValidColumn(GroupEditor.MaxPrice, aItem.MaxPrice);
                if (Result != null)
                {
                    return Result;
                }
                Result = ValidColumn(GroupEditor.PcFinalUrl, aItem.PcFinalUrl, null, null, aAccid);
                if (Result != null)
                {
                    return Result;
                }
                Result = ValidColumn(GroupEditor.MobileFinalUrl, aItem.MobileFinalUrl, null, null, aAccid);
                if (Result != null)
                {
                    return Result;
                }
                return null;
            }
            catch (Exception ex)
            {
                log4net_.Log.Error("hale", ex);
                return null;
            }
        }
        /// <summary>
        /// Runs the same four checks as the single-result batch-add overload but keeps every
        /// failure, so a caller can show all problems at once. An exception yields an empty list,
        /// which callers cannot tell apart from a fully valid model.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static List<ValidResult> ValidModels(GroupBatchAddModel aItem, long aAccid = 0)
        {
            try
            {
                List<ValidResult> Results = new List<ValidResult>();
                ValidResult Result = ValidColumn(GroupEditor.GroupName, aItem.GroupName);
                if (Result != null)
                {
                    Results.Add(Result);
                }

                Result = ValidColumn(GroupEditor.MaxPrice, aItem.MaxPrice);
                if (Result != null)
                {
                    Results.Add(Result);
                }

                Result = ValidColumn(GroupEditor.PcFinalUrl, aItem.PcFinalUrl, null, null, aAccid);
                if (Result != null)
                {
                    Results.Add(Result);
                }

                Result = ValidColumn(GroupEditor.MobileFinalUrl, aItem.MobileFinalUrl, null, null, aAccid);
                if (Result != null)
                {
                    Results.Add(Result);
                }


                return Results;
            }
            catch (Exception ex)
            {
                log4net_.Log.Error("hale", ex);
                return new List<ValidResult>();
            }
        }
        /// <summary>
        /// Validates an MGroup in order: name, phrase negative words, price, then the three ratios,
        /// and returns the first failure. Accid is used only for the negative-word count limit. The
        /// ratio call passes the phrase and broad ratios through aPara1 and aPara2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ValidResult ValidModel(MGroup aItem, long Accid = 0)
        {
            try
            {
                ValidResult Result = ValidColumn(GroupEditor.GroupName, aItem.GroupName);
                if (Result != null)
                {
                    return Result;
                }
                Result = ValidColumn(GroupEditor.NegativeWords, aItem.NegativeWords, aItem.ExactNegativeWords, null, Accid);
                if (Result != null)
                {
                    return Result;
                }
                Result = ValidColumn(GroupEditor.MaxPrice, aItem.MaxPrice);
                if (Result != null)
                {
                    return Result;
                }

                Result = ValidColumn(GroupEditor.ExactRotio, aItem.ExactRatio, aItem.PhraseRatio, aItem.BoardRatio);
                if (Result != null)
                {
                    return Result;
                }
                return null;
            }
            catch (Exception ex)
            {
                log4net_.Log.Error("hale", ex);
                return null;
            }
        }

        /// <summary>
        /// Collects every failure for an imported reader row across the name, both negative-word
        /// lists, price and both URLs. On an exception the method returns null, not an empty list,
        /// so callers must check for both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ValidResult> ValidModel(DataReaderItem aItem, long aAccId, NegativeWordModel aNegativeWords = null)
        {
            try
            {
                List<ValidResult> results = new List<ValidResult>();

                ValidResult validResult = ValidColumn(GroupEditor.GroupName, aItem[GroupEditor.GroupName]);
                if (validResult != null)
                {
                    results.Add(validResult);
                }

                // The explicit string casts throw if the reader holds a non-string value. That
                // exception lands in the catch below, and the method then returns null.
                string negativeWords = (string)aItem[GroupEditor.NegativeWords];
                string exactNegativeWords = (string)aItem[GroupEditor.ExactNegativeWords];
                // When a NegativeWordModel is supplied, its two lists replace the row's values
                // entirely, including when they are null. Both checks below then use the supplied
                // lists.
                if (aNegativeWords != null)
                {
                    negativeWords = aNegativeWords.NegativeWords;
                    exactNegativeWords = aNegativeWords.ExactNegativeWords;
                }

                validResult = ValidColumn(GroupEditor.NegativeWords, negativeWords, exactNegativeWords, null, aAccId);
                if (validResult != null)
                {
                    results.Add(validResult);
                }

                // Exact negative words are checked on their own here, so a row can report a phrase
                // error and an exact error together.
                validResult = ValidColumn(GroupEditor.ExactNegativeWords, exactNegativeWords, null, null, aAccId);
                if (validResult != null)
                {
                    results.Add(validResult);
                }

                validResult = ValidColumn(GroupEditor.MaxPrice, aItem[GroupEditor.MaxPrice]);
                if (validResult != null)
                {
                    results.Add(validResult);
                }

                validResult = ValidColumn(GroupEditor.PcFinalUrl, aItem[GroupEditor.PcFinalUrl], null, null, aAccId);
                if (validResult != null)
                {
                    results.Add(validResult);
                }

                validResult = ValidColumn(GroupEditor.MobileFinalUrl, aItem[GroupEditor.MobileFinalUrl], null, null, aAccId);
                if (validResult != null)
                {
                    results.Add(validResult);
                }

                return results;
            }
            catch (Exception exception)
            {
                log4net_.Log.Error("hale", exception);
                return null;
            }
        }

        /// <summary>
        /// Collects the name, phrase negative-word and price failures of an MGroup. Unlike
        /// ValidModel(MGroup), it does not check the ratios. A null account is passed as 0 to the
        /// negative-word limit lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ValidResult> ValidAllModel(MGroup aItem, long? aAcc = null)
        {
            try
            {
                List<ValidResult> results = new List<ValidResult>();

                ValidResult validResult = ValidColumn(GroupEditor.GroupName, aItem.GroupName);
                if (validResult != null)
                {
                    results.Add(validResult);
                }

                validResult = ValidColumn(GroupEditor.NegativeWords, aItem.NegativeWords, aItem.ExactNegativeWords, null, aAcc ?? 0);
                if (validResult != null)
                {
                    results.Add(validResult);
                }

                validResult = ValidColumn(GroupEditor.MaxPrice, aItem.MaxPrice);
                if (validResult != null)
                {
                    results.Add(validResult);
                }

                return results;
            }
            catch (Exception ex)
            {
                log4net_.Log.Error("hale", ex);
                return null;
            }
        }

        /// <summary>
        /// Checks every column in the dictionary with the single-column rules and returns the
        /// failures. It returns null when nothing fails, unlike the other list methods, which
        /// return an empty list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<ValidResult> ValidColumns(Dictionary<Column, object> aDic, long aAcc = 0)
        {
            try
            {
                List<ValidResult> Results = new List<ValidResult>();
                foreach (Column column in aDic.Keys)
                {
                    // aPara1 and aPara2 are always null here, so for the ratio column the phrase
                    // and broad ratios read as 0. Any non-zero exact ratio then fails the phrase
                    // check, because 0 is below 0.1. Only an exact ratio of 0 passes.
                    ValidResult Result = ValidColumn(column, aDic[column], null, null, aAcc);
                    if (Result != null)
                    {
                        Results.Add(Result);
                    }
                }
                if (Results.Count == 0)
                {
                    return null;
                }
                else
                {
                    return Results;
                }
            }
            catch (Exception ex)
            {
                log4net_.Log.Error("hale", ex);
                return null;
            }
        }

    }
}
