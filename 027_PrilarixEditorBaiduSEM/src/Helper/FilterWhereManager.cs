/*
 * Turns one search-filter item into a WhereBuilder condition on a given column, in a numeric form
 * and a text form. Both return an empty builder when the item or its value list is missing or
 * empty. Otherwise they map the filter sign to a Column operator applied to Value objects and AND
 * the result into the builder. The numeric form also handles ordering comparisons and ranges.
 * Signs a method does not handle leave its builder with no condition added.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.BaiduSEM.Helper
{
    /// <summary>
    /// where 管理过滤
    /// </summary>
    public class FilterWhereManager
    {
        /// <summary>
        /// Numeric filter. Equality-style signs use every value in the list, while ordering signs
        /// use only the first. An exception is logged, and the builder built so far is still
        /// returned, never null.
        /// </summary>
        public static WhereBuilder FilterDoubleValue(Column column, MSearchFilterItem aFilterItem)
        {
            WhereBuilder where = new WhereBuilder();
            try
            {
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0)
                {
                    return where;
                }
                switch (aFilterItem.FilterSign)
                {
                    // 等于 and 包含 share one branch: the whole list goes to the column's == operator
                    // as one array. For example, values [1, 2] yield a single condition covering
                    // both.
                    case EFilterSign.等于:
                    case EFilterSign.包含:
                       
                        List<Value> v = new List<Value>();
                        foreach(var item in aFilterItem.ValueList)
                        {
                            v.Add(new Value(item));
                        }
                        where.And(column == v.ToArray());
                        break;
                    // 不等于 and 不包含 likewise pass the whole list, as one array, to the != operator.
                    case EFilterSign.不等于:
                    case EFilterSign.不包含:
                        List<Value> values = new List<Value>();
                        foreach (var item in aFilterItem.ValueList)
                        {
                            values.Add(new Value(item));
                        }
                        where.And(column != values.ToArray());
                        break;
                    // This and the next three ordering signs ignore any values after the first.
                    case EFilterSign.小于:
                        where.And(column < new Value(aFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.大于:
                        where.And(column > new Value(aFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.大于等于:
                        where.And(column >= new Value(aFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.小于等于:
                        where.And(column <= new Value(aFilterItem.ValueList[0]));
                        break;
                    // Range case. With [10, 20] it adds column >= 10 and column <= 20. With only
                    // [10] it adds just column >= 10, leaving the range open above.
                    case EFilterSign.介于:
                        Value v1 = new Value(aFilterItem.ValueList[0]);
                        Value v2 = new Value(0);

                        if (aFilterItem.ValueList.Count > 1)
                        {
                            v2 = new Value(aFilterItem.ValueList[1]);

                            where.And(column >= v1);
                            where.And(column <= v2);
                        }
                        else
                        {
                            where.And(column >= v1);
                        }
                        break;
                    // Each value is converted to its string and the array goes to the column's *
                    // operator. 右包含 below does the same with the ^ operator.
                    case EFilterSign.左包含:
                        List<Value> leftValues = new List<Value>();
                        foreach (var item in aFilterItem.ValueList)
                        {
                            leftValues.Add(new Value(""+item.ToString()+""));
                        }
                        where.And(column * leftValues.ToArray());
                        break;
                    case EFilterSign.右包含:
                        List<Value> rightValues = new List<Value>();
                        foreach (var item in aFilterItem.ValueList)
                        {
                            rightValues.Add(new Value("" + item.ToString() + ""));
                        }
                        where.And(column ^ rightValues.ToArray());
                        break;
                    // Unhandled signs return the builder with no condition added.
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                DDS.Logger.SoftLog.MLog.IGatGNaS4.Error("过滤操作出错（通用代码优化）", exception);
            }
            return where;
        }

        /// <summary>
        /// Text filter with the same structure as FilterDoubleValue. Here values are turned into
        /// strings and implicitly converted to Value. Only equality, inequality, 左包含 and 右包含 are
        /// handled, so ordering and range signs add nothing.
        /// </summary>
        public static WhereBuilder FilterStringValue(Column column, MSearchFilterItem aFilterItem)
        {
            WhereBuilder where = new WhereBuilder();
            try
            {
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0)
                {
                    return where;
                }
                switch (aFilterItem.FilterSign)
                {
                    case EFilterSign.等于:
                    case EFilterSign.包含:
                        List<Value> Values = new List<Value>();
                        foreach (var item in aFilterItem.ValueList)
                        {
                            Values.Add(item.ToString());
                        }
                        where.And(column == Values.ToArray());
                        break;
                    case EFilterSign.不等于:
                    case EFilterSign.不包含:
                        List<Value> values = new List<Value>();
                        foreach (var item in aFilterItem.ValueList)
                        {
                            values.Add(item.ToString());
                        }
                        where.And(column != values.ToArray());
                        break;
                    case EFilterSign.左包含:
                        List<Value> leftValues = new List<Value>();
                        foreach (var item in aFilterItem.ValueList)
                        {
                            // The * and ^ operators receive string Values, as in the numeric form.
                            leftValues.Add("" + item.ToString() + "");
                        }
                        where.And(column * leftValues.ToArray());
                        break;
                    case EFilterSign.右包含:
                        List<Value> rightValues = new List<Value>();
                        foreach (var item in aFilterItem.ValueList)
                        {
                            rightValues.Add("" + item.ToString() + "");
                        }
                        where.And(column ^ rightValues.ToArray());
                        break;
                    default:
                        break;
                }
            }
            catch (Exception exception)
            {
                DDS.Logger.SoftLog.MLog.IGatGNaS4.Error("过滤操作出错（通用代码优化）", exception);
                // Unlike the numeric form, an exception here returns null, so callers must check
                // for null before combining the result.
                return null;
            }
            return where;
        }
    }
}
