/*
 * Checks the fields of an advertising plan (name, budget, price ratio, plain and exact negative
 * word lists, region and schedule) and reports each violation as a ValidResult built by
 * ValidCommon.GetValidCommon from a numeric code and a column name. The first ValidColumn overload
 * holds every rule: it picks the rule by column name and returns null when the value passes or the
 * column has no rule. The other methods read values from a DataReaderItem, an MPlan, a
 * PlanBatchAddModel or an import package and pass them through that overload in a fixed order.
 * Some stop at the first failure, while others collect every failure into a list. Each method
 * catches any exception, logs it and returns null, so for the single-result methods an exception
 * and a pass look the same to the caller.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Import;
using Prilarix.Editor.SogouSEM.Model;
using System;
using System.Collections.Generic;
using System.Text;

namespace Prilarix.Editor.SogouSEM.Valid
{
    public class PlanValid
    {
        /// <summary>
        /// Matches aColumn by name and returns the first rule broken by aValue. aExactNegativeWords
        /// is read only by the negative-words case, which checks both lists in one call.
        /// </summary>
        public static ValidResult ValidColumn(Column aColumn, Object aValue, Object aExactNegativeWords = null, long? aAcc = null)
        {
            try
            {
                switch (aColumn.Name)
                {
                    case string name when name == PlanEditor.PlanName.Name:
                        {
                            // The name is trimmed before checking, so surrounding spaces neither
                            // count toward the limit nor let a blank name pass.
                            String s = aValue?.ToString().Trim();

                            if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(s.Trim()))
                                return ValidCommon.GetValidCommon(901201, aColumn.Name);
                            else if (Encoding.Default.GetByteCount(s) > 36)
                                return ValidCommon.GetValidCommon(901202, aColumn.Name);
                        }
                        break;
                    case string name when name == PlanEditor.Budget.Name:
                        {
                            // Any value that converts to the default 0 skips every budget check.
                            // Otherwise the range is 50 to 10,000,000 inclusive: 49.99 gives
                            // 901232, 50 passes, and 10000000.01 gives 1005013.
                            double tmpValue = MyConvert.ToDouble(aValue, 0);
                            if (tmpValue == 0)
                                return null;   //不修改
                            else if (tmpValue < 50)
                                return ValidCommon.GetValidCommon(901232, aColumn.Name);
                            else if (tmpValue > 10000000)
                                return ValidCommon.GetValidCommon(1005013, aColumn.Name);
                        }
                        break;
                    case string name when name == PlanEditor.PriceRatio.Name:
                        {

                            // Unlike the budget, 0 has no pass-through here, so a missing or
                            // unconvertible ratio becomes 0 and fails. The bounds are inclusive:
                            // 0.10 and 10.00 pass, while 0.09 fails.
                            double tmpValue = MyConvert.ToDouble(aValue, 0);
                            if (tmpValue < 0.10 || tmpValue > 10.00)
                                return ValidCommon.GetValidCommon(90113722, aColumn.Name);
                        }
                        break;
                    case string name when name == PlanEditor.NegativeWords.Name || name == PlanEditor.ExactNegativeWords.Name:
                        {
                            // Both lists arrive as JSON string arrays. A list that deserializes to
                            // null skips all of its checks.
                            List<String> wordList = MyJson.Deserialize<List<String>>(aValue);
                            List<String> exactWordList = MyJson.Deserialize<List<String>>(aExactNegativeWords);
                            // The 300 cap applies to each list on its own, so 300 plain words plus
                            // 300 exact words still pass.
                            int max = 300;
                            // Plain-list errors are always reported under the NegativeWords column
                            // name, even when the case was entered through ExactNegativeWords.
                            if (wordList != null)
                            {
                                if (wordList.Count > max)
                                    return ValidCommon.GetValidCommon(901251, PlanEditor.NegativeWords.Name);
                                else
                                {
                                    foreach (string s in wordList)
                                    {
                                        // IsNullOrEmpty rejects only null or empty entries, so a
                                        // word made of spaces passes. The byte limit per word is
                                        // 40, measured in the same way as the plan name.
                                        if (String.IsNullOrEmpty(s))
                                            return ValidCommon.GetValidCommon(901260, PlanEditor.NegativeWords.Name);
                                        else if (Encoding.Default.GetByteCount(s) > 40)
                                            return ValidCommon.GetValidCommon(901253, PlanEditor.NegativeWords.Name);
                                    }
                                }
                            }

                            // The exact list is checked only after the plain list has fully
                            // passed, because any plain-list failure returns first.
                            if (exactWordList != null)
                            {
                                if (exactWordList.Count > max)
                                    return ValidCommon.GetValidCommon(901252, PlanEditor.ExactNegativeWords.Name);
                                else
                                {
                                    foreach (string s in exactWordList) 
                                    {
                                        if (String.IsNullOrEmpty(s))
                                            return ValidCommon.GetValidCommon(901261, PlanEditor.ExactNegativeWords.Name);
                                        else if (Encoding.Default.GetByteCount(s) > 40)
                                            return ValidCommon.GetValidCommon(901254, PlanEditor.ExactNegativeWords.Name);
                                    }
                                }
                            }
                        }
                        break;
                    case string name when name == PlanEditor.RegionTarget.Name:
                        {
                            // Any non-blank text passes; the content of the region value is not
                            // examined here.
                            string s = aValue?.ToString();
                            if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(s.Trim()))
                            {
                                return ValidCommon.GetValidCommon(901243, aColumn.Name);
                            }
                        }
                        break;
                    case string name when name == PlanEditor.Schedule.Name:
                        {

                            // As with the region, only a null, empty or whitespace-only schedule
                            // is rejected.
                            string s = aValue?.ToString();

                            if (string.IsNullOrEmpty(s) || string.IsNullOrEmpty(s.Trim()))
                                return ValidCommon.GetValidCommon(901292, aColumn.Name);
                        }
                        break;
                }

                // Reached when the value passed its rule or when the column name matched no case.
                return null;
            }
            catch (Exception error)
            {
                // Returning null after logging means a failure inside a rule reads as a pass to
                // the caller.
                MyLog.Logger.Error("Plan validation failed", error);
                return null;
            }
        }
        /// <summary>
        /// Validates one reader row in the order name, budget, negative words, region, schedule and
        /// price ratio, and returns the first failure found or null.
        /// </summary>
        public static ValidResult ValidColumn(DataReaderItem aItem, Int64? aAcc = null)
        {
            try
            {
                ValidResult rst = ValidColumn(PlanEditor.PlanName, aItem[PlanEditor.PlanName]);
                if (rst != null)
                    return rst;
                rst = ValidColumn(PlanEditor.Budget, aItem[PlanEditor.Budget]);
                if (rst != null)
                    return rst;

                // Negative words are checked only when an account id is supplied; without one,
                // both lists go unchecked.
                if (aAcc != null)
                {
                    rst = ValidColumn(PlanEditor.NegativeWords, aItem[PlanEditor.NegativeWords], aItem[PlanEditor.ExactNegativeWords], aAcc);
                    if (rst != null)
                        return rst;
                }

                rst = ValidColumn(PlanEditor.RegionTarget, aItem[PlanEditor.RegionTarget]);
                if (rst != null)
                    return rst;
                rst = ValidColumn(PlanEditor.Schedule, aItem[PlanEditor.Schedule]);
                if (rst != null)
                    return rst;
                rst = ValidColumn(PlanEditor.PriceRatio, aItem[PlanEditor.PriceRatio]);
                if (rst != null)
                    return rst;
                return null;
            }
            catch (Exception error)
            {
                MyLog.Logger.Error("Plan validation failed", error);
                return null;
            }
        }
        /// <summary>
        /// Runs the same sequence as the reader overload on an MPlan, taking the budget from
        /// PlanBudget and the region from Region.
        /// </summary>
        public static ValidResult ValidModel(MPlan aPlan, Int64? aAcc = null)
        {
            try
            {
                ValidResult rst = ValidColumn(PlanEditor.PlanName, aPlan.PlanName);
                if (rst != null)
                    return rst;
                rst = ValidColumn(PlanEditor.Budget, aPlan.PlanBudget);
                if (rst != null)
                    return rst;
                if (aAcc != null)
                {
                    rst = ValidColumn(PlanEditor.NegativeWords, aPlan.NegativeWords, aPlan.ExactNegativeWords, aAcc);
                    if (rst != null)
                        return rst;
                }

                rst = ValidColumn(PlanEditor.RegionTarget, aPlan.Region);
                if (rst != null)
                    return rst;
                rst = ValidColumn(PlanEditor.Schedule, aPlan.Schedule);
                if (rst != null)
                    return rst;
                rst = ValidColumn(PlanEditor.PriceRatio, aPlan.PriceRatio);
                if (rst != null)
                    return rst;
                return null;
            }
            catch (Exception error)
            {
                MyLog.Logger.Error("Plan validation failed", error);
                return null;
            }
        }
        /// <summary>
        /// For each imported column, validates the matching property of aPlan rather than a value
        /// held by the import entry, and collects every failure. A column that appears twice is
        /// checked twice and can add two results, while unknown columns are ignored.
        /// </summary>
        public static List<ValidResult> CsvImportValid(MPlan aPlan, List<ImportDataModel> aPackage, Int64? aAcc = null)
        {
            try
            {
                List<ValidResult> results = new List<ValidResult>();
                foreach (ImportDataModel model in aPackage)
                {
                    // Both sides are lowercased, so column names from the import match regardless
                    // of case.
                    switch (model.Column.Name.ToLower())
                    {
                        case string name when name == PlanEditor.PlanName.Name.ToLower():
                            ValidResult rst = ValidColumn(PlanEditor.PlanName, aPlan.PlanName);
                            if (rst != null)
                                results.Add(rst);
                            break;
                        case string name when name == PlanEditor.Budget.Name.ToLower():
                            rst = ValidColumn(PlanEditor.Budget, aPlan.PlanBudget);
                            if (rst != null)
                                results.Add(rst);
                            break;
                        case string name when name == PlanEditor.NegativeWords.Name.ToLower() || name == PlanEditor.ExactNegativeWords.Name.ToLower():
                            // This case runs regardless of aAcc. Either negative-words column
                            // checks both lists.
                            rst = ValidColumn(PlanEditor.NegativeWords, aPlan.NegativeWords, aPlan.ExactNegativeWords, aAcc);
                            if (rst != null)
                                results.Add(rst);
                      
                            break; 
                        case string name when name == PlanEditor.RegionTarget.Name.ToLower():
                            rst = ValidColumn(PlanEditor.RegionTarget, aPlan.Region);
                            if (rst != null)
                                results.Add(rst);
                            break;
                        case string name when name == PlanEditor.Schedule.Name.ToLower():
                            rst = ValidColumn(PlanEditor.Schedule, aPlan.Schedule);
                            if (rst != null)
                                results.Add(rst);
                            break;
                        case string name when name == PlanEditor.PriceRatio.Name.ToLower():
                            rst = ValidColumn(PlanEditor.PriceRatio, aPlan.PriceRatio);
                            if (rst != null)
                                results.Add(rst);
                            break;
                        // Columns without a rule here, such as any not listed above, add nothing
                        // to the results.
                        default:
                            break;
                    }
                }
                return results;
            }
            catch (Exception error)
            {
                MyLog.Logger.Error("Plan validation failed", error);
                // An exception discards any results already collected and returns null instead of
                // a partial list.
                return null;
            }
        }
        /// <summary>
        /// A batch-added plan is checked only for its name.
        /// </summary>
        public static ValidResult ValidModel(PlanBatchAddModel aPlan)
        {
            try
            {
                ValidResult rst = ValidColumn(PlanEditor.PlanName, aPlan.PlanName);
                if (rst != null)
                    return rst;

                return null;
            }
            catch (Exception error)
            {
                MyLog.Logger.Error("Plan validation failed", error);
                return null;
            }
        }
        /// <summary>
        /// Collects every failure instead of stopping at the first one. Because aAcc is not
        /// nullable here, the negative words are always checked.
        /// </summary>
        public static List<ValidResult> ValidModel(DataReaderItem aItem, Int64 aAcc, NegativeWordModel aNegative = null, Boolean IsBaiduVelsalix = false)
        {
            try
            {
                List<ValidResult> results = new List<ValidResult>();
                ValidResult rst = ValidColumn(PlanEditor.PlanName, aItem[PlanEditor.PlanName]);
                if (rst != null)
                    results.Add(rst);
                object value = aItem[PlanEditor.Budget];
                // Under IsBaiduVelsalix a negative budget becomes 0, which the Budget rule treats as
                // "not modified", so it passes instead of failing the 50 minimum.
                if (IsBaiduVelsalix && MyConvert.ToDouble(value, 0) < 0)
                {
                    value = 0;
                }
                rst = ValidColumn(PlanEditor.Budget,value);
                if (rst != null)
                    results.Add(rst);

                // The casts require the cells to hold strings or null; any other type throws, and
                // the catch below then returns null for the whole row.
                String word = (String)aItem[PlanEditor.NegativeWords];
                String exactWord = (String)aItem[PlanEditor.ExactNegativeWords];
                // When aNegative is given, its two lists replace both lists read from the row,
                // including any null they hold.
                if(aNegative!=null)
                {
                    word = aNegative.NegativeWords;
                    exactWord = aNegative.ExactNegativeWords;
                }

                    rst = ValidColumn(PlanEditor.NegativeWords,word, exactWord, aAcc);
                    if (rst != null)
                        results.Add(rst);

                rst = ValidColumn(PlanEditor.RegionTarget, aItem[PlanEditor.RegionTarget]);
                if (rst != null)
                    results.Add(rst);
                rst = ValidColumn(PlanEditor.Schedule, aItem[PlanEditor.Schedule]);
                if (rst != null)
                    results.Add(rst);
                rst = ValidColumn(PlanEditor.PriceRatio, aItem[PlanEditor.PriceRatio]);
                if (rst != null)
                    results.Add(rst);
                // An empty list means every rule passed; null means an exception was logged.
                return results;
            }
            catch (Exception error)
            {
                MyLog.Logger.Error("Plan validation failed", error);
                return null;
            }
        }
    }
}
