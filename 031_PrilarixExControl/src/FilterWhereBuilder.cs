/*
 * Turns one grid search filter item into a WhereBuilder condition on a SQL column. Each of the
 * three static methods returns an empty builder for a null item or an empty value list, otherwise
 * switches on the item's filter sign and ANDs one or two conditions built from its values. The two
 * numeric builders differ only in that the first also handles the Empty sign, while the third
 * handles list and text signs. Exceptions are caught and logged rather than thrown, with the third
 * method returning null in that case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Control;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Prilarix.Common;
using System.ComponentModel.Design;
using System.Data.Common;

namespace Prilarix.ExControl
{
    /// <summary>
    /// Holds no state; every call creates and returns its own WhereBuilder, so the methods can be
    /// called in any order.
    /// </summary>
    internal class FilterWhereBuilder
    {
        /// <summary>
        /// Builds a numeric condition for column c from item e. Multi-value signs use the whole
        /// ValueList, single-value comparisons read only the first element, and Between reads the
        /// first two. Example: GreaterThan with values [5, 9] yields only column &gt; 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WhereBuilder BuildNumericWhere(SqlColumn c, MSearchFilterItem e)
        {
            var result = new WhereBuilder();
            try
            {
                // A null item, null list or empty list yields an empty builder; this check runs
                // before the switch, so it applies to every sign.
                if (e == null || e.ValueList == null || e.ValueList.Count == 0)
                {
                    return result;
                }

                switch (e.FilterSign)
                {
                    case EFilterSign.Including:
                        // Every value becomes a Value and the whole array goes to the column's ==
                        // operator, so a single condition covers all listed values, e.g. [1, 2,
                        // 3].
                        var includeValues = new List<Value>();
                        foreach (var item in e.ValueList)
                        {
                            includeValues.Add(new Value(item));
                        }
                        result.And(c.Column == includeValues.ToArray());
                        break;
                    case EFilterSign.NotIncluding:
                        // Mirror of Including, using the array form of the != operator.
                        var excludeValues = new List<Value>();
                        foreach (var item in e.ValueList)
                        {
                            excludeValues.Add(new Value(item));
                        }
                        result.And(c.Column != excludeValues.ToArray());
                        break;
                    // The single-value comparisons below read only ValueList[0]; any further
                    // values are ignored.
                    case EFilterSign.GreaterThan:
                        result.And(c.Column > new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.Equal:
                        result.And(c.Column == new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.LessThan:
                        result.And(c.Column < new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.GreaterThanOrEqual:
                        result.And(c.Column >= new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.LessThanOrEqual:
                        result.And(c.Column <= new Value(e.ValueList[0]));
                        break;
                    // With two or more values this adds column >= first and column <= second, e.g.
                    // [10, 20] gives both bounds; with one value only the lower bound is added and
                    // to is not used.
                    case EFilterSign.Between:
                        var from = new Value(e.ValueList[0]);
                        var to = new Value(0);
                        if (e.ValueList.Count > 1)
                        {
                            to = new Value(e.ValueList[1]);
                            result.And(c.Column >= from);
                            result.And(c.Column <= to);
                        }
                        else
                        {
                            result.And(c.Column >= from);
                        }
                        break;
                    case EFilterSign.NotEqual:
                        result.And(c.Column != new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.Empty:
                        // Adds one condition that joins, with the | operator, a comparison against
                        // null and a comparison against 0.
                        result.And(c.Column == new Value(null) | c.Column == new Value(0));
                        break;
                    // Any other sign adds nothing and the empty builder is returned.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; any conditions already added stay in the
                // builder returned below.
                ExControlLog.Log.Error("ExGridDataFilterDigit GetSQLWhereCondition", ex);
            }

            return result;
        }

        /// <summary>
        /// Same mapping as BuildNumericWhere except that there is no Empty case, so an Empty sign
        /// falls to default and produces no condition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WhereBuilder BuildNumericWhereNoEmpty(SqlColumn c, MSearchFilterItem e)
        {
            var result = new WhereBuilder();
            try
            {
                if (e == null || e.ValueList == null || e.ValueList.Count == 0)
                {
                    return result;
                }

                switch (e.FilterSign)
                {
                    case EFilterSign.Including:
                        var includeValues = new List<Value>();
                        foreach (var item in e.ValueList)
                        {
                            includeValues.Add(new Value(item));
                        }
                        result.And(c.Column == includeValues.ToArray());
                        break;
                    case EFilterSign.NotIncluding:
                        var excludeValues = new List<Value>();
                        foreach (var item in e.ValueList)
                        {
                            excludeValues.Add(new Value(item));
                        }
                        result.And(c.Column != excludeValues.ToArray());
                        break;
                    case EFilterSign.GreaterThan:
                        result.And(c.Column > new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.Equal:
                        result.And(c.Column == new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.LessThan:
                        result.And(c.Column < new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.GreaterThanOrEqual:
                        result.And(c.Column >= new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.LessThanOrEqual:
                        result.And(c.Column <= new Value(e.ValueList[0]));
                        break;
                    // Same bounds rule as in BuildNumericWhere: [10, 20] gives both bounds, [10]
                    // only the lower one.
                    case EFilterSign.Between:
                        var from = new Value(e.ValueList[0]);
                        var to = new Value(0);
                        if (e.ValueList.Count > 1)
                        {
                            to = new Value(e.ValueList[1]);

                            result.And(c.Column >= from);
                            result.And(c.Column <= to);
                        }
                        else
                        {
                            result.And(c.Column >= from);
                        }
                        break;
                    case EFilterSign.NotEqual:
                        result.And(c.Column != new Value(e.ValueList[0]));
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed as in BuildNumericWhere; the builder is still returned
                // after a failure.
                ExControlLog.Log.Error("ExGridDataFilterDigit GetSQLWhereCondition", ex);
            }
            return result;
        }

        /// <summary>
        /// Builds a condition for list or text columns. Unlike the numeric builders it is public,
        /// maps Equal and NotEqual onto the multi-value branches so every value in ValueList is
        /// used, and returns null instead of a builder when an exception is caught, so callers must
        /// handle null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WhereBuilder BuildListAndTextWhere(SqlColumn c, MSearchFilterItem e)
        {
            // Declared before the try because the success path returns it after the try block
            // ends.
            WhereBuilder result;
            try
            {
                result = new WhereBuilder();
                if (e == null || e.ValueList == null || e.ValueList.Count == 0)
                {
                    return result;
                }

                switch (e.FilterSign)
                {
                    // Equal shares the Including branch, so Equal with values [a, b] compares
                    // against both, not just the first.
                    case EFilterSign.Equal:
                    case EFilterSign.Including:
                        var includeValues = new List<Value>();
                        foreach (var item in e.ValueList)
                        {
                            includeValues.Add(new Value(item));
                        }
                        result.And(c.Column == includeValues.ToArray());
                        break;
                    // NotEqual shares the NotIncluding branch and likewise uses every value.
                    case EFilterSign.NotEqual:
                    case EFilterSign.NotIncluding:
                        var excludeValues = new List<Value>();
                        foreach (var item in e.ValueList)
                        {
                            excludeValues.Add(new Value(item));
                        }
                        result.And(c.Column != excludeValues.ToArray());
                        break;
                    // Each item's text is wrapped in single quotes before being cast to Value,
                    // then the array is applied with the column's * operator.
                    case EFilterSign.BeginWith:
                        var beginValues = new List<Value>();
                        foreach (var item in e.ValueList)
                        {
                            beginValues.Add((Value)("'" + item.ToString() + "'"));
                        }
                        result.And(c.Column * beginValues.ToArray());
                        break;
                    // Same quoting as BeginWith, but the array is applied with the column's ^
                    // operator.
                    case EFilterSign.EndWith:
                        var endValues = new List<Value>();
                        foreach (var item in e.ValueList)
                        {
                            endValues.Add((Value)("'" + item.ToString() + "'"));
                        }
                        result.And(c.Column ^ endValues.ToArray());
                        break;
                    case EFilterSign.Contain:
                        var containValues = new List<Value>();
                        foreach (var item in e.ValueList)
                        {
                            containValues.Add((Value)(item.ToString() + "'"));
                        }
                        result.And(c.Column * containValues.ToArray());
                        break;
                    case EFilterSign.NotContain:
                        var notContainValues = new List<Value>();
                        foreach (var item in e.ValueList)
                        {
                            notContainValues.Add((Value)("'" + item.ToString()));
                        }
                        result.And(c.Column * notContainValues.ToArray());
                        break;
                    // Any other sign, such as GreaterThan or Between, returns the empty builder
                    // without adding a condition.
                    default:
                        return result;
                }
            }
            catch (Exception ex)
            {
                // Unlike the numeric builders, a failure here yields null rather than a partially
                // built condition.
                ExControlLog.Log.Error("ExGridDataFilterDigit GetSQLWhereCondition", ex);
                return null;
            }

            return result;
        }
    }
}
