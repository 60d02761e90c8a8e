/*
 * Validates the fields of an advertising plan and reports problems as ValidResult values, where
 * null means the value passed. One column check, ValidColumn(Column, object, ...), switches on the
 * column name and applies that field's rule: name byte length, budget range, excluded IP count and
 * format, negative word count and word length, non-empty region and schedule, and the region price
 * factor range. The other methods read values from a DataReaderItem, a PlanBatchAddModel or an
 * MPlan and pass them through that check in a fixed order. Some of them return the first failure,
 * and others collect every failure into a list. Every method catches exceptions, logs them and
 * returns null, which for the single-result methods and ValidColumns is also the value for a pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using LogManager = Prilarix.Editor.BaiduSEM.LogHelper;

namespace Prilarix.Editor.BaiduSEM.Valid
{
    public class PlanValid
    {
        #region 验证单个列
        static string Preg = @"^(((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d|\*)|[0-9a-f]{0,4}(:[0-9a-f]{0,4}){2,7})$";
        /// <summary>
        /// Built once and shared by every call. IgnoreCase lets upper-case hex digits match the
        /// lower-case class.
        /// </summary>
        static Regex regPreg = new Regex(Preg, RegexOptions.IgnoreCase);
        /// <summary>
        /// Checks one value against the rule for its column and returns the first problem, or null.
        /// Columns without a case also return null. aAcc is handed to NegativeFactory to get the
        /// per-account negative word limits, and it may be null.
        /// </summary>
        public static ValidResult ValidColumn(Column aColumn, object aValue, object aExactNegativeWords = null, long? aAcc = null)
        {
            try
            {
                switch (aColumn.Name)
                {
                    case nameof(PlanEditor.PlanName):
                        {
                            // Null and whitespace-only names both reach the empty-name code.
                            string _value = aValue?.ToString()?.Trim();
                            if (string.IsNullOrEmpty(_value) || string.IsNullOrEmpty(_value.Trim()))
                            {
                                return ValidCommon.GetValidCommon(901201, aColumn.Name);
                            }
                            else if (Encoding.Default.GetByteCount(_value) > 30)
                            {
                                // The limit counts bytes of Encoding.Default, not characters, and
                                // that encoding depends on the platform. Under a two-byte code
                                // page, 15 Chinese characters take 30 bytes and pass, while 16
                                // take 32 and fail.
                                return ValidCommon.GetValidCommon(901202, aColumn.Name);
                            }
                            break;
                        }
                    case nameof(PlanEditor.Budget):
                        {
                            // The value is converted with 0 as the fallback argument. A budget of
                            // 0 is then treated the same as one that was never given.
                            double _number = MyConvert.ToDouble(aValue, 0);
                            if( _number == -1 || _number == 0) //-1代表不限 0没有传入 不用验证
                            {
                                return null;
                            }
                            else if (_number < 50)
                            {
                                // Only -1 and 0 skip the range check, so any other negative such
                                // as -5 fails here as below 50. For example, 50 and 10000000 pass,
                                // while 49.99 and 10000000.01 fail.
                                return ValidCommon.GetValidCommon(901232, aColumn.Name);
                            }
                            else if (_number > 10000000)
                            {
                                return ValidCommon.GetValidCommon(901233, aColumn.Name);
                            }
                            break;
                        }
                    case nameof(PlanEditor.ExcludeIp):
                        {
                            // The value is read as a JSON array of strings. A null or empty list
                            // passes without further checks.
                            var _list = MyJson.Deserialize<List<string>>(aValue);
                            if (_list != null && _list.Count > 0)
                            {
                                // More than 200 entries are rejected before any single entry is
                                // checked, so an oversized list reports only the count error.
                                if (_list.Count > 200)
                                {
                                    return ValidCommon.GetValidCommon(901274, aColumn.Name);
                                }
                                else
                                {
                                    foreach (var item in _list)
                                    {
                                        // The first entry that does not match stops the loop. A
                                        // null entry makes Regex.Match throw, and the outer catch
                                        // turns that into a logged null result.
                                        if (!regPreg.Match(item).Success)
                                        {
                                            return ValidCommon.GetValidCommon(901273, aColumn.Name);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    case nameof(PlanEditor.NegativeWords):
                        {
                            List<string> _list = new List<string>();
                            // Accepts either a '|'-delimited string or a JSON array. "a|b||c"
                            // splits into four items, and the empty third item then fails the
                            // empty-word check. A single word with no '|' goes down the JSON path
                            // instead.
                            if (aValue != null && aValue.ToString().Contains("|"))
                            {
                                _list = aValue.ToString().Split('|').ToList();
                            }
                            else
                            {
                                _list = MyJson.Deserialize<List<string>>(aValue);
                            }

                            // The count limit is looked up per account. Callers that pass no
                            // account pass null here.
                            var _count = NegativeFactory.GetPlanNegativeCoun(aAcc);                            
                            if (_list != null)
                            {
                                // Only a count strictly above the limit fails, so a list exactly
                                // at the limit passes.
                                if (_list.Count > _count)
                                {
                                    return ValidCommon.GetValidCommon(901251, aColumn.Name);
                                }
                                else
                                {
                                    foreach (var item in _list)
                                    {
                                        // Split leaves empty strings for doubled, leading or
                                        // trailing separators, so "a|" fails here.
                                        if (string.IsNullOrEmpty(item))
                                        {
                                            return ValidCommon.GetValidCommon(901260, nameof(PlanEditor.NegativeWords));
                                        }else if (Encoding.Default.GetByteCount(item) > 40)
                                        {
                                            // Each word is limited to 40 bytes, measured in the
                                            // same Encoding.Default bytes as the plan name.
                                            return ValidCommon.GetValidCommon(901253, nameof(PlanEditor.NegativeWords));
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    // Same parsing and checks as NegativeWords, but with its own account limit and
                    // error codes. Of the methods here, only ValidColumns can send this column,
                    // since the others check NegativeWords only.
                    case nameof(PlanEditor.ExactNegativeWords):
                        {
                            List<string> _list = new List<string>();
                            if (aValue != null && aValue.ToString().Contains("|"))
                            {
                                _list = aValue.ToString().Split('|').ToList();
                            }
                            else
                            {
                                _list = MyJson.Deserialize<List<string>>(aValue);
                            }

                            var _count = NegativeFactory.GetPlanExNegativeCoun(aAcc);
                            if (_list != null)
                            {
                                if (_list.Count > _count)
                                {
                                    return ValidCommon.GetValidCommon(901252, nameof(PlanEditor.ExactNegativeWords));
                                }
                                else
                                {
                                    foreach (var item in _list)
                                    {
                                        if (string.IsNullOrEmpty(item))
                                        {
                                            return ValidCommon.GetValidCommon(901446, nameof(PlanEditor.ExactNegativeWords));
                                        }
                                        else if (Encoding.Default.GetByteCount(item) > 40)
                                        {
                                            return ValidCommon.GetValidCommon(901444, nameof(PlanEditor.ExactNegativeWords));
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    case nameof(PlanEditor.RegionTarget):
                        {
                            // Unlike Schedule, a null region is not skipped. Null, empty and
                            // whitespace-only values all fail.
                            string _value = aValue?.ToString();
                            if (string.IsNullOrEmpty(_value) || string.IsNullOrEmpty(_value.Trim()))
                            {
                                return ValidCommon.GetValidCommon(901243, aColumn.Name);
                            }
                            break;
                        }
                    case nameof(PlanEditor.RegionPriceFactor):
                        {
                            // Flags the first factor outside 0.1 to 10, with both ends inclusive:
                            // 0.1 and 10 pass, while 0.05 and 10.5 fail. The 'as' cast yields null
                            // when the value is not a RegionPriceFactor array.
                            var m = (aValue as RegionPriceFactor[]).Find(Price => (Price.priceFactor > 10 | Price.priceFactor < 0.1));
                            if (m != null)
                            {
                                return ValidCommon.GetValidCommon(901244, aColumn.Name);
                            }
                            break;
                        }
                    case nameof(PlanEditor.Schedule):
                        {
                            // A null schedule counts as not set and passes. A non-null value that
                            // is blank still fails below.
                            if (aValue == null)
                            {
                                return null;
                            }

                            string _value = aValue.ToString();
                            if (string.IsNullOrEmpty(_value) || string.IsNullOrEmpty(_value.Trim()))
                            {
                                return ValidCommon.GetValidCommon(901292, aColumn.Name);
                            }
                            break;
                        }
                    default:
                        break;
                }

                return null;
            }
            catch (Exception ex)
            {
                // Any exception during a check is logged and reported as null, the same value a
                // passing check returns.
                LogManager.Error(LogMessages.PlanValidError, ex);
                return null;
            }
        }
        #endregion

        #region 验证方案
        /// <summary>
        /// Checks the row's columns in a fixed order and returns the first failure, so later
        /// columns are not checked once one fails. ExactNegativeWords and RegionPriceFactor are not
        /// checked here, and no account is passed, so the negative word limit is looked up with
        /// null.
        /// </summary>
        public static ValidResult ValidColumn(Prilarix.Data.V3.DataReaderItem aItem)
        {
            try
            {
                ValidResult _valid = null;

                _valid = ValidColumn(PlanEditor.PlanName, aItem[PlanEditor.PlanName]);
                if (_valid != null)
                {
                    return _valid;
                }

                _valid = ValidColumn(PlanEditor.Budget, aItem[PlanEditor.Budget]);
                if (_valid != null)
                {
                    return _valid;
                }

                _valid = ValidColumn(PlanEditor.ExcludeIp, aItem[PlanEditor.ExcludeIp]);
                if (_valid != null)
                {
                    return _valid;
                }

                _valid = ValidColumn(PlanEditor.NegativeWords, aItem[PlanEditor.NegativeWords], aItem[PlanEditor.ExactNegativeWords]);
                if (_valid != null)
                {
                    return _valid;
                }

                _valid = ValidColumn(PlanEditor.RegionTarget, aItem[PlanEditor.RegionTarget]);
                if (_valid != null)
                {
                    return _valid;
                }

                _valid = ValidColumn(PlanEditor.Schedule, aItem[PlanEditor.Schedule]);
                if (_valid != null)
                {
                    return _valid;
                }

                return null;
            }
            catch (Exception ex)
            {
                LogManager.Error(LogMessages.PlanValidError, ex);
                return null;
            }
        }

        /// <summary>
        /// A batch-add model is checked only for its plan name.
        /// </summary>
        public static ValidResult ValidModel(PlanBatchAddModel aPlan)
        {
            try
            {
                ValidResult _valid = null;

                _valid = ValidColumn(PlanEditor.PlanName, aPlan.PlanName);
                if (_valid != null)
                {
                    return _valid;
                }

                return null;
            }
            catch (Exception ex)
            {
                LogManager.Error(LogMessages.PlanValidError, ex);
                return null;
            }
        }

        /// <summary>
        /// Checks an MPlan in order (name, budget, negative words, region, schedule) and stops at
        /// the first failure. Excluded IPs are not checked here. Accid selects the per-account
        /// negative word limits.
        /// </summary>
        public static ValidResult ValidModel(Prilarix.Editor.BaiduSEM.Model.MPlan aPlan , long? Accid = null)
        {
            try
            {
                ValidResult _valid = null;

                _valid = ValidColumn(PlanEditor.PlanName, aPlan.PlanName);
                if (_valid != null)
                {
                    return _valid;
                }

                _valid = ValidColumn(PlanEditor.Budget, aPlan.PlanBudget);
                if (_valid != null)
                {
                    return _valid;
                }

                _valid = ValidColumn(PlanEditor.NegativeWords, aPlan.NegativeWords, aPlan.ExactNegativeWords, Accid);
                if (_valid != null)
                {
                    return _valid;
                }

                _valid = ValidColumn(PlanEditor.RegionTarget, aPlan.Region);
                if (_valid != null)
                {
                    return _valid;
                }

                _valid = ValidColumn(PlanEditor.Schedule, aPlan.Schedule);
                if (_valid != null)
                {
                    return _valid;
                }

                return null;
            }
            catch (Exception ex)
            {
                LogManager.Error(LogMessages.PlanValidError, ex);
                return null;
            }
        }


        /// <summary>
        /// Region price factors are checked on their own, apart from the other plan fields in
        /// ValidModel.
        /// </summary>
        public static ValidResult RegionpriceValidModel(Prilarix.Editor.BaiduSEM.Model.MPlan aPlan, long? Accid = null)
        {
            try
            {
                ValidResult _valid = null;

                //地域溢价
                _valid = ValidColumn(PlanEditor.RegionPriceFactor, aPlan.regionPriceFactors);
                if (_valid != null)
                {
                    return _valid;
                }

                return null;
            }
            catch (Exception ex)
            {
                LogManager.Error(LogMessages.PlanValidError, ex);
                return null;
            }
        }

        #region 验证实体
        /// <summary>
        /// Collects every failure for one row instead of stopping at the first, and returns an
        /// empty list when all fields pass. The account is required here and drives the negative
        /// word limits.
        /// </summary>
        public static List<ValidResult> ValidModel(DataReaderItem aItem , long aAcc, NegativeWordModel aNegative = null, bool IsBaiduVelsalix=false)
        {
            try
            {
                var _validResults = new List<ValidResult>();

                var _valid = ValidColumn(PlanEditor.PlanName, aItem[PlanEditor.PlanName]);
                if (_valid != null)
                {
                    _validResults.Add(_valid);
                }

                object _budget = aItem[PlanEditor.Budget];
                // When IsBaiduVelsalix is set, any negative budget becomes 0, which the budget
                // rule treats as not given. A budget of -30 then passes instead of failing the 50
                // minimum.
                if(IsBaiduVelsalix && (MyConvert.ToDouble(_budget, 0d) < 0d))
                {
                    _budget = 0;

                }
                _valid = ValidColumn(PlanEditor.Budget, _budget);
                if (_valid != null)
                {
                    _validResults.Add(_valid);
                }

                // A direct string cast is used here, so a non-string value makes it throw, and the
                // method returns null instead of a list.
                var _NegativeWordsstr = (string)aItem[PlanEditor.NegativeWords];
                var _ExactNegativeWordstr = (string)aItem[PlanEditor.ExactNegativeWords];
                // When aNegative is given, both of its word fields replace the row's values, even
                // if those fields are null.
                if(aNegative != null)
                {
                    _NegativeWordsstr = aNegative.NegativeWords;
                    _ExactNegativeWordstr = aNegative.ExactNegativeWords;
                }
                _valid = ValidColumn(PlanEditor.NegativeWords, _NegativeWordsstr, _ExactNegativeWordstr, aAcc);
                if (_valid != null)
                {
                    _validResults.Add(_valid);
                }

                _valid = ValidColumn(PlanEditor.RegionTarget, aItem[PlanEditor.RegionTarget]);
                if (_valid != null)
                {
                    _validResults.Add(_valid);
                }

                _valid = ValidColumn(PlanEditor.Schedule, aItem[PlanEditor.Schedule]);
                if (_valid != null)
                {
                    _validResults.Add(_valid);
                }

                return _validResults;
            }
            catch (Exception ex)
            {
                LogManager.Error(LogMessages.PlanValidError, ex);
                return null;
            }
        }

        /// <summary>
        /// Same collect-all checks as the row version, but reading MPlan properties. There is no
        /// budget adjustment and no negative word override.
        /// </summary>
        public static List<ValidResult> ValidModelModel(MPlan aPlan , long? aAcc = null)
        {
            try
            {
                var _validResults = new List<ValidResult>();

                var _valid = ValidColumn(PlanEditor.PlanName, aPlan.PlanName);
                if (_valid != null)
                {
                    _validResults.Add(_valid);
                }

                _valid = ValidColumn(PlanEditor.Budget, aPlan.PlanBudget);
                if (_valid != null)
                {
                    _validResults.Add(_valid);
                }

                _valid = ValidColumn(PlanEditor.NegativeWords, aPlan.NegativeWords, aPlan.ExactNegativeWords, aAcc);
                if (_valid != null)
                {
                    _validResults.Add(_valid);
                }

                _valid = ValidColumn(PlanEditor.RegionTarget, aPlan.Region);
                if (_valid != null)
                {
                    _validResults.Add(_valid);
                }

                _valid = ValidColumn(PlanEditor.Schedule, aPlan.Schedule);
                if (_valid != null)
                {
                    _validResults.Add(_valid);
                }

                return _validResults;
            }
            catch (Exception ex)
            {
                LogManager.Error(LogMessages.PlanValidError, ex);
                return null;
            }
        }
        #endregion

        /// <summary>
        /// Validates each dictionary entry against its own column, using the given account for
        /// negative word limits. Results follow the dictionary's enumeration order. A run with no
        /// failures returns null, not an empty list.
        /// </summary>
        public static List<ValidResult> ValidColumns(Dictionary<Column, object> aDic , long acc)
        {
            try
            {
                var _valids = new List<ValidResult>();

                foreach (var item in aDic.Keys)
                {

                    var _valid = ValidColumn(item, aDic[item] , null,acc );
                    if (_valid != null)
                    {
                        _valids.Add(_valid);
                    }
                }

                if (_valids.Count == 0)
                {
                    return null;
                }

                return _valids;
            }
            catch (Exception ex)
            {
                LogManager.Error(LogMessages.PlanValidColumnsError, ex);
                return null;
            }
        }
        #endregion
    }
}
