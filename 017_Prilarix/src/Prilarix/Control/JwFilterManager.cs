/*
 * Decides whether a single value passes a filter condition, and builds the popup filter editors
 * for each kind of value. Every value check first treats a missing or empty condition list as no
 * constraint and returns true. It then converts the condition's values into the data's type and
 * applies the comparison chosen by FilterSign. Any exception is logged and reported as a non-match
 * (false), so callers never see a throw. Each factory method follows one order: it rejects a null
 * Popup, builds the editor around that popup, installs it as the popup's Child, wires the submit
 * and close callbacks, and returns it through IFilterControl.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Controls.Primitives;

namespace Prilarix.Control
{
    /// <summary>
    /// Holds only static members and no state, so any call can be made in any order from anywhere
    /// that has the inputs.
    /// </summary>
    public class JwFilterManager
    {
        #region Object

        #region FilterDoubleValue
        /// <summary>
        /// 判断双精度值是否符合筛选条件
        /// </summary>
        /// <param name="aDataValue">需要过滤的双精度值</param>
        /// <param name="aFilterItem">条件值（单个）</param>
        /// <returns>true:满足条件</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FilterDoubleValue(double aDataValue, MSearchFilterItem aFilterItem)
        {
            // Conversion, indexing and comparison all run inside this try, so any exception
            // becomes a logged false rather than reaching the caller.
            try
            {
                // A null item, a null list or an empty list is read as "no condition", so the
                // value passes. This holds even for sign values that the switch below would send
                // to false.
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0)
                {
                    return true;
                }

                // Only the single-value signs read ValueList[0]. Extra entries are ignored there,
                // while Contain and NotContain use every entry and BetweenAnd uses the first two.
                switch (aFilterItem.FilterSign)
                {
                    case EFilterSign.Contain:
                        {
                            var tValueList = new List<double>();
                            foreach (var tItem in aFilterItem.ValueList)
                            {
                                tValueList.Add(MyConvert.ToDouble(tItem, 0d));
                            }

                            // List<double>.Contains uses double.Equals, so a NaN data value can
                            // match a NaN entry here, while the Equal branch's == never matches
                            // NaN. Example: entries ["1","2.5"] with data 2.5 gives true, and data
                            // 3 gives false.
                            return tValueList.Contains(aDataValue);
                        }
                    case EFilterSign.NotContain:
                        {
                            var tValueList = new List<double>();
                            foreach (var tItem in aFilterItem.ValueList)
                            {
                                tValueList.Add(MyConvert.ToDouble(tItem, 0d));
                            }

                            // This is the exact complement of Contain over the same converted
                            // list. Example: entries ["1","2.5"] with data 3 gives true.
                            return !tValueList.Contains(aDataValue);
                        }
                    case EFilterSign.Equal:
                        {
                            // Uses the first entry only. Equality is exact binary comparison, so
                            // 0.1 + 0.2 does not equal an entry of "0.3".
                            var tValue = MyConvert.ToDouble(aFilterItem.ValueList[0], 0d);
                            if (aDataValue == tValue)
                            {
                                return true;
                            }

                            return false;
                        }
                    case EFilterSign.Greater:
                        {
                            // The data value must be strictly above the first entry. Example:
                            // entry "10" with data 10 gives false, and data 10.5 gives true.
                            var tValue = MyConvert.ToDouble(aFilterItem.ValueList[0], 0d);
                            if (aDataValue > tValue)
                            {
                                return true;
                            }

                            return false;
                        }
                    case EFilterSign.Lesser:
                        {
                            // The data value must be strictly below the first entry. Example:
                            // entry "10" with data 9.99 gives true.
                            var tValue = MyConvert.ToDouble(aFilterItem.ValueList[0], 0d);
                            if (aDataValue < tValue)
                            {
                                return true;
                            }

                            return false;
                        }
                    case EFilterSign.GreaterEqual:
                        {
                            // This is inclusive, so an entry of "10" accepts data 10 and anything
                            // above it.
                            var tValue = MyConvert.ToDouble(aFilterItem.ValueList[0], 0d);
                            if (aDataValue >= tValue)
                            {
                                return true;
                            }

                            return false;
                        }
                    case EFilterSign.LesserEqual:
                        {
                            // This is inclusive, so an entry of "10" accepts data 10 and anything
                            // below it.
                            var tValue = MyConvert.ToDouble(aFilterItem.ValueList[0], 0d);
                            if (aDataValue <= tValue)
                            {
                                return true;
                            }

                            return false;
                        }
                    case EFilterSign.BetweenAnd:
                        {
                            // The range is closed at both ends: the lower bound comes from the
                            // first entry and the upper bound from the second.
                            var tValue0 = MyConvert.ToDouble(aFilterItem.ValueList[0], 0d);
                            var tValue1 = 0.0;
                            if (aFilterItem.ValueList.Count > 1)
                            {
                                tValue1 = MyConvert.ToDouble(aFilterItem.ValueList[1], 0d);
                            }
                            // Example: entries ["10","20"] accept data 10, 15 and 20, and reject
                            // 9.9 and 20.1. If the first bound is greater than the second, no
                            // value can satisfy both tests, so the result is false.
                            if (tValue0 <= aDataValue && aDataValue <= tValue1)
                            {
                                return true;
                            }

                            return false;
                        }
                    case EFilterSign.UnEqual:
                        {
                            // Uses the first entry only. With NaN data this returns true, because
                            // != is true for NaN.
                            var tValue = MyConvert.ToDouble(aFilterItem.ValueList[0], 0d);
                            if (aDataValue != tValue)
                            {
                                return true;
                            }

                            return false;
                        }
                    default:
                        {
                            // Signs with no numeric meaning here, such as Like, StartsWith or
                            // EndsWith, always reject the value.
                            return false;
                        }
                }
            }
            catch (Exception ex)
            {
                // Logs the exception through the control logger before the method falls back to a
                // non-match.
                Logging.LogRegistry.Control.Error(Strings.StringTable.oAjdP294dhP(254742), ex);
                return false;
            }
        }

        /// <summary>
        /// 判断双精度值是否符合筛选条件
        /// </summary>
        /// <param name="aDataValue">需要过滤的双精度值</param>
        /// <param name="aFilterItem">条件值（单个）</param>
        /// <returns>true:满足条件</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FilterDoubleValue(string aDataValue, MSearchFilterItem aFilterItem)
        {
            try
            {
                return FilterDoubleValue(MyConvert.ToDouble(aDataValue, 0d), aFilterItem);
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.oAjdP294dhP(254742), ex);
                return false;
            }
        }
        #endregion

        #region FilterLongValue
        /// <summary>
        /// 判断长整型值是否符合筛选条件
        /// </summary>
        /// <param name="aDataValue">需要过滤的长整型值</param>
        /// <param name="aFilterItem">条件值（单个）</param>
        /// <returns>true:满足条件</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FilterLongValue(long aDataValue, MSearchFilterItem aFilterItem)
        {
            // Longs are widened to double before the comparison. Values larger in magnitude than
            // 2^53 are therefore compared after rounding to the nearest double, so two
            // neighbouring longs can compare equal.
            return FilterDoubleValue(MyConvert.ToDouble(aDataValue, 0d), aFilterItem);
        }
        #endregion

        #region FilterIntValue
        /// <summary>
        /// 判断整型值是否符合筛选条件
        /// </summary>
        /// <param name="aDataValue">需要过滤的整型值</param>
        /// <param name="aFilterItem">条件值（单个）</param>
        /// <returns>true:满足条件</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FilterIntValue(int aDataValue, MSearchFilterItem aFilterItem)
        {
            // Every int fits exactly in a double, so the results match a direct integer
            // comparison.
            return FilterDoubleValue(MyConvert.ToDouble(aDataValue, 0d), aFilterItem);
        }
        #endregion

        #region FilterStringValue
        /// <summary>
        /// 判断字符串是否符合筛选条件
        /// </summary>
        /// <param name="aDataValue">需要过滤的字符串值</param>
        /// <param name="aFilterItem">条件值（多个）</param>
        /// <returns>true:满足条件</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FilterStringValue(string aDataValue, MSearchFilterItem aFilterItem)
        {
            // The whole string check is guarded so that any failure, for example a null condition
            // entry, becomes a logged false.
            try
            {
                // An absent or empty condition list passes every value, including null or empty
                // strings, because this test runs before the data check.
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0)
                {
                    return true;
                }
                // Once a condition exists, a null or empty data string fails every sign,
                // NotContain and NotLike included. Example: data "" with NotLike ["x"] gives
                // false.
                if (string.IsNullOrEmpty(aDataValue))
                {
                    return false;
                }

                // Each condition entry is turned into text with ToString, so the tests below
                // always compare strings, whatever the entries' type.
                var tValueList = new List<string>();
                foreach (var tItem in aFilterItem.ValueList)
                {
                    tValueList.Add(tItem.ToString());
                }

                switch (aFilterItem.FilterSign)
                {
                    // Equal and Contain both mean "exactly matches one of the entries". Comparison
                    // is ordinal and case-sensitive, so "Abc" does not match an entry of "abc".
                    case EFilterSign.Equal:
                    case EFilterSign.Contain:
                        {
                            return tValueList.Contains(aDataValue);
                        }
                    // NotContain and UnEqual both mean "matches none of the entries exactly".
                    // Example: data "b" with entries ["a","c"] gives true.
                    case EFilterSign.NotContain:
                    case EFilterSign.UnEqual:
                        {
                            return !tValueList.Contains(aDataValue);
                        }
                    case EFilterSign.Like:
                        {
                            // Succeeds as soon as any entry appears anywhere inside the data,
                            // using an ordinal, case-sensitive substring search. Example: data
                            // "abcdef" with entries ["xy","cd"] gives true on the second entry.
                            foreach (var tItem in tValueList)
                            {
                                if (aDataValue.Contains(tItem))
                                {
                                    return true;
                                }
                            }

                            return false;
                        }
                    case EFilterSign.NotLike:
                        {
                            // Fails as soon as any entry appears inside the data and passes only
                            // if no entry does. An empty-string entry is contained in every
                            // string, so it makes this return false.
                            foreach (var tItem in tValueList)
                            {
                                if (aDataValue.Contains(tItem))
                                {
                                    return false;
                                }
                            }

                            return true;
                        }
                    case EFilterSign.StartsWith:
                        {
                            // Succeeds if the data begins with any entry.
                            // String.StartsWith(string) compares by the current culture, not
                            // ordinally.
                            foreach (var tItem in tValueList)
                            {
                                if (aDataValue.StartsWith(tItem))
                                {
                                    return true;
                                }
                            }

                            return false;
                        }
                    case EFilterSign.EndsWith:
                        {
                            // Succeeds if the data ends with any entry. As with StartsWith, this
                            // uses the current culture's comparison.
                            foreach (var tItem in tValueList)
                            {
                                if (aDataValue.EndsWith(tItem))
                                {
                                    return true;
                                }
                            }

                            return false;
                        }
                    default:
                        {
                            // Numeric-only signs such as Greater or BetweenAnd have no string
                            // meaning here and always reject.
                            return false;
                        }
                }
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.oAjdP294dhP(254742), ex);
                return false;
            }
        }
        #endregion

        #region FilterDateTimeValue
        /// <summary>
        /// 判断日期时间值是否符合筛选条件
        /// </summary>
        /// <param name="aDataValue">需要过滤的日期时间值</param>
        /// <param name="aFilterItem">条件值（日期集合）</param>
        /// <returns>true:满足条件</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool FilterDateTimeValue(DateTime aDataValue, MSearchFilterItem aFilterItem)
        {
            // Conversion and indexing errors inside the date check are caught and turned into a
            // logged false.
            try
            {
                // As with the other checks, a missing or empty condition list lets every date
                // through.
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0)
                {
                    return true;
                }

                // Every condition entry is cut to its date part (midnight) with .Date, but
                // aDataValue keeps its time of day. A data value at noon therefore fails Equal
                // against the same calendar day, yet passes Greater against it.
                var tValueList = new List<DateTime>();
                foreach (var tItem in aFilterItem.ValueList)
                {
                    tValueList.Add(MyConvert.ToDateTime(tItem).Date);
                }

                switch (aFilterItem.FilterSign)
                {
                    // The tests below read the condition from the left, so each comparison is
                    // written with the operator flipped. For example, "entry < data" means the
                    // data is later than the entry.
                    case EFilterSign.Equal:
                        {
                            return tValueList[0] == aDataValue;
                        }
                    case EFilterSign.UnEqual:
                        {
                            return tValueList[0] != aDataValue;
                        }
                    case EFilterSign.Greater:
                        {
                            // The data must be strictly later than midnight of the first entry's
                            // day.
                            return tValueList[0] < aDataValue;
                        }
                    case EFilterSign.GreaterEqual:
                        {
                            return tValueList[0] <= aDataValue;
                        }
                    case EFilterSign.Lesser:
                        {
                            // The data must be strictly earlier than midnight of the first entry's
                            // day, so any time on that day fails.
                            return tValueList[0] > aDataValue;
                        }
                    case EFilterSign.LesserEqual:
                        {
                            return tValueList[0] >= aDataValue;
                        }
                    case EFilterSign.BetweenAnd:
                        {
                            // The range is inclusive at both midnight boundaries. A data value
                            // later on the second entry's day falls outside it, because the upper
                            // bound is that day's midnight. This branch needs at least two
                            // entries.
                            return tValueList[0] <= aDataValue && tValueList[1] >= aDataValue;
                        }
                    default:
                        {
                            // Unsupported signs, for example the Contain or Like families, reject
                            // every date.
                            return false;
                        }
                }
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.oAjdP294dhP(254742), ex);
                return false;
            }
        }
        #endregion

        #region CreateTipFilterControl
        /// <summary>
        /// Builds a plain tip editor with no tag, title or callbacks, so there is nothing to wire
        /// after it becomes the popup content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IFilterControl CreateTipFilterControl(Popup aPopupControl)
        {
            try
            {
                // Without a popup there is nowhere to host the editor, so the method gives null
                // instead of throwing. Callers must check for null.
                if (aPopupControl == null)
                {
                    return null;
                }

                var tResult = new JwFilterTip(aPopupControl);
                // Setting Popup.Child replaces whatever content the popup showed before, so one
                // popup hosts only the most recently created editor.
                aPopupControl.Child = tResult;
                return tResult;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.oAjdP294dhP(254768), ex);
                return null;
            }
        }
        #endregion

        #region CreateDigitFilterControl
        /// <summary>
        /// Builds the numeric editor. The two flags default to true and are passed to the editor's
        /// constructor unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IFilterControl CreateDigitFilterControl(Popup aPopupControl, string aFilterTag, string aFilterTitle, Action<MSearchFilter> aSubmitEvent, Action<string> aCloseFilter, bool aAllowDecimal = true, bool aAllowNegative = true)
        {
            try
            {
                if (aPopupControl == null)
                {
                    return null;
                }

                // The editor is built before it is attached. If construction throws, the popup
                // keeps its old Child and the caller gets null.
                var tResult = new JwFilterDigit(aPopupControl, aFilterTag, aFilterTitle, aAllowDecimal, aAllowNegative);
                aPopupControl.Child = tResult;
                // The caller's callbacks are subscribed after the editor is in place. Calling this
                // factory repeatedly creates a fresh editor each time rather than adding handlers
                // to an old one.
                tResult.SubmitFilter += aSubmitEvent;
                tResult.CloseFilter += aCloseFilter;
                return tResult;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.oAjdP294dhP(254816), ex);
                return null;
            }
        }
        #region CreateDigitPercentFilterControl
        /// <summary>
        /// Builds the percent numeric editor, which takes no decimal or sign flags, using the same
        /// attach-and-wire sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IFilterControl CreateDigitPercentFilterControl(Popup aPopupControl, string aFilterTag, string aFilterTitle, Action<MSearchFilter> aSubmitEvent, Action<string> aCloseFilter)
        {
            try
            {
                if (aPopupControl == null)
                {
                    return null;
                }

                var tResult = new JwFilterDigitPercent(aPopupControl, aFilterTag, aFilterTitle);
                aPopupControl.Child = tResult;
                tResult.SubmitFilter += aSubmitEvent;
                tResult.CloseFilter += aCloseFilter;
                return tResult;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.oAjdP294dhP(254868), ex);
                return null;
            }
        }
        #endregion
        #endregion

        #region CreateEnumFilterControl
        /// <summary>
        /// Builds an editor backed by the given MEnumFilterItem list. The list is passed straight
        /// to the editor's constructor without being checked here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IFilterControl CreateEnumFilterControl(Popup aPopupControl, string aFilterTag, string aFilterTitle, List<MEnumFilterItem> aEnumSource, Action<MSearchFilter> aSubmitEvent, Action<string> aCloseFilter)
        {
            try
            {
                if (aPopupControl == null)
                {
                    return null;
                }

                // aEnumSource reaches the constructor as given, so a null source is handled, or
                // not, by the editor itself.
                var tResult = new JwFilterEnum(aPopupControl, aFilterTag, aFilterTitle, aEnumSource);
                aPopupControl.Child = tResult;
                tResult.SubmitFilter += aSubmitEvent;
                tResult.CloseFilter += aCloseFilter;
                return tResult;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.oAjdP294dhP(254934), ex);
                return null;
            }
        }
        #region CreateBoolFilterControl
        #endregion
        /// <summary>
        /// Builds the bool editor. The fourth constructor argument is always null here, and the
        /// caller cannot supply it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IFilterControl CreateBoolFilterControl(Popup aPopupControl, string aFilterTag, string aFilterTitle, Action<MSearchFilter> aSubmitEvent, Action<string> aCloseFilter)
        {
            try
            {
                if (aPopupControl == null)
                {
                    return null;
                }

                // Apart from the fixed null argument, construction, attachment and event wiring
                // follow the same order as the other factories.
                var tResult = new JwFilterBool(aPopupControl, aFilterTag, aFilterTitle, null);
                aPopupControl.Child = tResult;
                tResult.SubmitFilter += aSubmitEvent;
                tResult.CloseFilter += aCloseFilter;
                return tResult;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.oAjdP294dhP(254934), ex);
                return null;
            }
        }
        #endregion

        #region CreateEnumStringFilterControl
        /// <summary>
        /// Builds the string-keyed enumeration editor from the supplied item list, attached and
        /// wired the same way as the other enumeration factories.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IFilterControl CreateEnumStringFilterControl(Popup aPopupControl, string aFilterTag, string aFilterTitle, List<MEnumFilterItem> aEnumSource, Action<MSearchFilter> aSubmitEvent, Action<string> aCloseFilter)
        {
            try
            {
                if (aPopupControl == null)
                {
                    return null;
                }

                var tResult = new JwFilterEnumString(aPopupControl, aFilterTag, aFilterTitle, aEnumSource);
                aPopupControl.Child = tResult;
                tResult.SubmitFilter += aSubmitEvent;
                tResult.CloseFilter += aCloseFilter;
                return tResult;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.oAjdP294dhP(254984), ex);
                return null;
            }
        }
        #endregion

        #region CreateTextFilterControl
        /// <summary>
        /// Builds the free-text editor. Its submitted MSearchFilter reaches the caller only through
        /// aSubmitEvent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IFilterControl CreateTextFilterControl(Popup aPopupControl, string aFilterTag, string aFilterTitle, Action<MSearchFilter> aSubmitEvent, Action<string> aCloseFilter)
        {
            try
            {
                if (aPopupControl == null)
                {
                    return null;
                }

                var tResult = new JwFilterText(aPopupControl, aFilterTag, aFilterTitle);
                aPopupControl.Child = tResult;
                tResult.SubmitFilter += aSubmitEvent;
                tResult.CloseFilter += aCloseFilter;
                return tResult;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.oAjdP294dhP(255046), ex);
                return null;
            }
        }
        #endregion

        #region CreateEnumSingleFilterControl
        /// <summary>
        /// Builds the single-choice enumeration editor from the supplied item list, using the
        /// shared attach-and-wire order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IFilterControl CreateEnumSingleFilterControl(Popup aPopupControl, string aFilterTag, string aFilterTitle, List<MEnumFilterItem> aEnumSource, Action<MSearchFilter> aSubmitEvent, Action<string> aCloseFilter)
        {
            try
            {
                if (aPopupControl == null)
                {
                    return null;
                }

                var tResult = new JwFilterEnumSingle(aPopupControl, aFilterTag, aFilterTitle, aEnumSource);
                aPopupControl.Child = tResult;
                tResult.SubmitFilter += aSubmitEvent;
                tResult.CloseFilter += aCloseFilter;
                return tResult;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.oAjdP294dhP(254934), ex);
                return null;
            }
        }
        #endregion

        #region CreateDateFilterControl
        /// <summary>
        /// Builds the date editor. The optional start and end dates default to null and are passed
        /// to the editor unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IFilterControl CreateDateFilterControl(Popup aPopupControl, string aFilterTag, string aFilterTitle, Action<MSearchFilter> aSubmitEvent, Action<string> aCloseFilter, DateTime? aSelectedStartDate = null, DateTime? aSelectedEndDate = null)
        {
            try
            {
                if (aPopupControl == null)
                {
                    return null;
                }

                // The preselected dates are handed over as nullable values. This method does not
                // check that the start comes before the end.
                var tResult = new JwFilterDate(aPopupControl, aFilterTag, aFilterTitle, aSelectedStartDate, aSelectedEndDate);
                aPopupControl.Child = tResult;
                tResult.SubmitFilter += aSubmitEvent;
                tResult.CloseFilter += aCloseFilter;
                return tResult;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.oAjdP294dhP(255096), ex);
                return null;
            }
        }

        #region DbDay
        /// <summary>
        /// 创建DbDay过滤器控件
        /// </summary>
        /// <param name="aPopupControl">Popup控件</param>
        /// <param name="aFilterTag">过滤器标签</param>
        /// <param name="aFilterTitle">过滤器标题</param>
        /// <param name="aSubmitEvent">提交事件</param>
        /// <param name="aCloseFilter">关闭过滤器事件</param>
        /// <param name="aSelectedStartDate">已选开始日期（YYYYMMDD格式）</param>
        /// <param name="aSelectedEndDate">已选结束日期（YYYYMMDD格式）</param>
        /// <returns>过滤器控件</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IFilterControl CreateDbDayFilterControl(Popup aPopupControl, string aFilterTag, string aFilterTitle, Action<MSearchFilter> aSubmitEvent, Action<string> aCloseFilter, int? aSelectedStartDate = null, int? aSelectedEndDate = null)
        {
            // Same pattern as the date editor, but the preselected bounds are nullable ints handed
            // to the day-based editor as given.
            try
            {
                if (aPopupControl == null)
                {
                    return null;
                }

                // The int bounds are passed through without range checks, so any value format
                // rules are enforced, if at all, by the editor.
                var tResult = new JwFilterDbDay(aPopupControl, aFilterTag, aFilterTitle, aSelectedStartDate, aSelectedEndDate);
                aPopupControl.Child = tResult;
                tResult.SubmitFilter += aSubmitEvent;
                tResult.CloseFilter += aCloseFilter;
                return tResult;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.oAjdP294dhP(255096), ex);
                return null;
            }
        }
        #endregion

        #region DbMonth
        /// <summary>
        /// 创建DbMonth过滤器控件
        /// </summary>
        /// <param name="aPopupControl">Popup控件</param>
        /// <param name="aFilterTag">过滤器标签</param>
        /// <param name="aFilterTitle">过滤器标题</param>
        /// <param name="aSubmitEvent">提交事件</param>
        /// <param name="aCloseFilter">关闭过滤器事件</param>
        /// <param name="aSelectedStartDate">已选开始年月（YYYYMM格式）</param>
        /// <param name="aSelectedEndDate">已选结束年月（YYYYMM格式）</param>
        /// <returns>过滤器控件</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IFilterControl CreateDbMonthFilterControl(Popup aPopupControl, string aFilterTag, string aFilterTitle, Action<MSearchFilter> aSubmitEvent, Action<string> aCloseFilter, int? aSelectedStartDate = null, int? aSelectedEndDate = null)
        {
            // Month counterpart of the day factory, again forwarding nullable int bounds without
            // validation.
            try
            {
                if (aPopupControl == null)
                {
                    return null;
                }

                // Construction, attachment and wiring follow the shared order. The close callback
                // receives a string, whose meaning is defined by the editor that raises it.
                var tResult = new JwFilterDbMonth(aPopupControl, aFilterTag, aFilterTitle, aSelectedStartDate, aSelectedEndDate);
                aPopupControl.Child = tResult;
                tResult.SubmitFilter += aSubmitEvent;
                tResult.CloseFilter += aCloseFilter;
                return tResult;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error(Strings.StringTable.oAjdP294dhP(255096), ex);
                return null;
            }
        }
        #endregion
        #endregion

        #endregion
    }
}
