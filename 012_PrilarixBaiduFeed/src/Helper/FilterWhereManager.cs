/*
 * Turns one search filter item into a WhereBuilder condition for a column. Numeric filters support
 * equality lists, ordered comparisons and a range, and string filters support equality lists and
 * wildcard-wrapped contains tests. Each method starts from an empty builder, adds only the
 * conditions for the chosen FilterSign and returns it, so callers can combine the results. A null
 * item, a null value list, an empty value list or an unhandled sign each yield an empty builder.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Baidu.Feed.Helper
{
    public class FilterWhereManager
    {
        /// <summary>
        /// Takes a SqlColumn and builds against its Column property. On any exception the error is
        /// logged and the builder is returned as built so far, never null.
        /// </summary>
        public static WhereBuilder FilterDoubleValue(SqlColumn column, MSearchFilterItem aFilterItem)
        {

            WhereBuilder wb = new WhereBuilder();
            try
            {
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0)
                {
                    return wb;
                }

                switch (aFilterItem.FilterSign)
                {
                    case EFilterSign.等于:
                    case EFilterSign.精确匹配:
                        // Every value in the list goes into one array compared with ==, so several
                        // values form a single condition on the column.
                        List<Value> lvW0 = new List<Value>();
                        foreach (var vw0 in aFilterItem.ValueList)
                        {
                            lvW0.Add(new Value(vw0));
                        }

                        wb.And(column.Column == lvW0.ToArray());
                        break;
                    case EFilterSign.不等于:
                    case EFilterSign.未匹配:
                        List<Value> lvW1 = new List<Value>();
                        foreach (var vw1 in aFilterItem.ValueList)
                        {
                            lvW1.Add(new Value(vw1));
                        }
                        // The != form takes the same whole value array as the equality case.
                        wb.And(column.Column != lvW1.ToArray());
                        break;
                    case EFilterSign.大于:
                        // Ordered comparisons use only the first value, and any further values are
                        // ignored.
                        wb.And(column.Column > new Value(aFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.小于:
                        wb.And(column.Column < new Value(aFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.大于等于:
                        wb.And(column.Column >= new Value(aFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.小于等于:
                        wb.And(column.Column <= new Value(aFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.介于:
                        Value vStartW = new Value(aFilterItem.ValueList[0]);
                        Value vEndW = (Value)0;
                        // With two or more values the range is inclusive on both ends, so [10, 20]
                        // gives >= 10 and <= 20. With a single value only the lower bound is
                        // applied, and the placeholder 0 end value goes unused.
                        if (aFilterItem.ValueList.Count > 1)
                        {
                            vEndW = new Value(aFilterItem.ValueList[1]);
                            wb.And(column.Column >= vStartW);
                            wb.And(column.Column <= vEndW);
                        }
                        else
                        {
                            wb.And(column.Column >= vStartW);
                        }
                        break;
                    default:
                        return wb;
                }
                return wb;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("FilterWhereManager->FilterStringValue->出现异常:", ex);
                return wb;
            }
        }

        /// <summary>
        /// Works on a Column directly. Unlike FilterDoubleValue, it returns null rather than a
        /// builder when an exception is caught, so callers must check for null.
        /// </summary>
        public static WhereBuilder FilterStringValue(Prilarix.Data.V3.Column column, MSearchFilterItem aFilterItem)
        {
            try
            {
                WhereBuilder wb = new WhereBuilder();
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0)
                {
                    return wb;
                }

                switch (aFilterItem.FilterSign)
                {
                    case EFilterSign.等于:
                    case EFilterSign.精确匹配:
                        List<Value> lvW0 = new List<Value>();
                        foreach (var vw0 in aFilterItem.ValueList)
                        {
                            lvW0.Add(new Value(vw0));
                        }
                        wb.And(column == lvW0.ToArray());
                        break;
                    case EFilterSign.不等于:
                    case EFilterSign.未匹配:
                        List<Value> lvW1 = new List<Value>();
                        foreach (var vw1 in aFilterItem.ValueList)
                        {
                            lvW1.Add(new Value(vw1));
                        }
                        wb.And(column != lvW1.ToArray());
                        break;
                    case EFilterSign.包含:
                        List<Value> lvW2 = new List<Value>();
                        foreach (var vw2 in aFilterItem.ValueList)
                        {
                            // Each value is wrapped in % on both sides, so abc becomes %abc%. The
                            // patterns are combined with the column's * operator, and the
                            // exclusion case below builds the same patterns for ^.
                            lvW2.Add((Value)("%" + vw2.ToString() + "%"));
                        }
                        wb.And(column * lvW2.ToArray());
                        break;
                    case EFilterSign.不包含:
                        List<Value> lvW3 = new List<Value>();
                        foreach (var vw3 in aFilterItem.ValueList)
                        {
                            lvW3.Add((Value)("%" + vw3.ToString() + "%"));
                        }
                        wb.And(column ^ lvW3.ToArray());
                        break;
                    default:
                        return wb;
                }
                return wb;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("FilterWhereManager->FilterStringValue->出现异常:", ex);
                return null;
            }
        }
    }

}
