/*
 * Turns one search-filter item (a filter sign plus a list of values) into a WhereBuilder condition
 * on a single SQL column. The two comparison builders handle equality, ordering and range signs
 * and have identical bodies, while the text builder handles equality and wildcard pattern signs.
 * Every method returns an empty WhereBuilder when the item or its value list is missing or empty,
 * or when the sign is not handled. On an exception the comparison builders log it and return
 * whatever was built so far, but the text builder logs it and returns null.
 */
using System;
using Prilarix.Control;
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.Common;
using System.Windows;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using System.Linq;

namespace Prilarix.ExControl.MainUtilties
{
    /// <summary>
    /// 报表模块相关的工具类
    /// <code>internal</code>
    /// </summary>
    internal class JwReportUtils
    {
        /// <summary>
        /// For 等于 and 不等于 every value is used, while the single-value signs read only ValueList[0]
        /// and ignore the rest. For example, 大于 with values [5, 9] yields column &gt; 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WhereBuilder GetCompareWhere(SqlColumn c, MSearchFilterItem e)
        {
            // Created before the try block so that the early exits and the catch path return this
            // builder rather than null.
            WhereBuilder ret = new WhereBuilder();

            try
            {
                // A missing item or an empty value list adds no condition, so the column is left
                // unrestricted.
                if (e == null || e.ValueList == null || e.ValueList.Count == 0)
                {
                    return ret;
                }
                switch (e.FilterSign)
                {
                    case EFilterSign.等于:
                        // All values are wrapped and the whole array is handed to the column's ==
                        // operator in one call.
                        List<Value> list = new List<Value>();
                        foreach (Object v in e.ValueList)
                        {
                            list.Add(new Value(v));
                        }
                        ret.And(c.Column == list.ToArray());
                        break;
                    case EFilterSign.不等于:
                        List<Value> list2 = new List<Value>();
                        foreach (Object v in e.ValueList)
                        {
                            list2.Add(new Value(v));
                        }
                        ret.And(c.Column != list2.ToArray());
                        break;
                    case EFilterSign.大于:
                        ret.And(c.Column > new Value(e.ValueList[0]));
                        break;
                    // Unlike 等于 above, this sign compares against the first value only.
                    case EFilterSign.等于_0:
                        ret.And(c.Column == new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.小于:
                        ret.And(c.Column < new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.大于等于:
                        ret.And(c.Column >= new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.小于等于:
                        ret.And(c.Column <= new Value(e.ValueList[0]));
                        break;
                    // With two or more values this is an inclusive range on the first two, so [10,
                    // 20] gives column >= 10 and column <= 20. A single value gives only the lower
                    // bound, and a third value or later is ignored.
                    case EFilterSign.介于:
                        Value n1 = new Value(e.ValueList[0]);
                        //只选择一个条件时避免超出索引范围
                        Value n2 = 0;
                        if (e.ValueList.Count > 1)
                        {
                            n2 = new Value(e.ValueList[1]);
                            ret.And(c.Column >= n1);
                            ret.And(c.Column <= n2);
                        }
                        else
                        {
                            ret.And(c.Column >= n1);
                        }

                        break;
                    case EFilterSign.不等于_0:
                        ret.And(c.Column != new Value(e.ValueList[0]));
                        break;
                    // Signs not listed here, such as the pattern signs, leave the builder empty.
                    default:
                        return ret;
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the caller receives the conditions added
                // before the failure.
                LogHelper.Log.Error("4299102712.,zdps", ex);
            }

            return ret;
        }
        /// <summary>
        /// Same rules as GetCompareWhere, case for case, and an edit to one does not carry over to
        /// the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WhereBuilder GetCompareWhere2(SqlColumn c, MSearchFilterItem e)
        {
            WhereBuilder ret = new WhereBuilder();

            try
            {
                if (e == null || e.ValueList == null || e.ValueList.Count == 0)
                {
                    return ret;
                }
                switch (e.FilterSign)
                {
                    case EFilterSign.等于:
                        List<Value> list = new List<Value>();
                        foreach (Object v in e.ValueList)
                        {
                            list.Add(new Value(v));
                        }
                        ret.And(c.Column == list.ToArray());
                        break;
                    case EFilterSign.不等于:
                        List<Value> list2 = new List<Value>();
                        foreach (Object v in e.ValueList)
                        {
                            list2.Add(new Value(v));
                        }
                        ret.And(c.Column != list2.ToArray());
                        break;
                    case EFilterSign.大于:
                        ret.And(c.Column > new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.等于_0:
                        ret.And(c.Column == new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.小于:
                        ret.And(c.Column < new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.大于等于:
                        ret.And(c.Column >= new Value(e.ValueList[0]));
                        break;
                    case EFilterSign.小于等于:
                        ret.And(c.Column <= new Value(e.ValueList[0]));
                        break;
                    // Same range rules as in GetCompareWhere: two values give an inclusive range
                    // and one value gives a lower bound only.
                    case EFilterSign.介于:
                        Value n1 = new Value(e.ValueList[0]);
                        //只选择一个条件时避免超出索引范围
                        Value n2 = 0;
                        if (e.ValueList.Count > 1)
                        {
                            n2 = new Value(e.ValueList[1]);
                            ret.And(c.Column >= n1);
                            ret.And(c.Column <= n2);
                        }
                        else
                        {
                            ret.And(c.Column >= n1);
                        }

                        break;
                    case EFilterSign.不等于_0:
                        ret.And(c.Column != new Value(e.ValueList[0]));
                        break;
                    default:
                        return ret;
                }
            }
            catch (Exception ex)
            {
                // As in GetCompareWhere, the builder is returned after logging instead of null.
                LogHelper.Log.Error("4299102712.,zdps", ex);
            }

            return ret;
        }
        /// <summary>
        /// 依据列扩展出来的过滤器列表的情况,将其依次的转换为WhereBuilder来进行检索,以达成完成动态检索的需求
        /// </summary>
        /// <param name="c">要检索的列</param>
        /// <param name="e">检索的条件表达式</param>
        /// <returns>当检索出错的时候,就会返回Null否则,就会返回完整的WhereBuilder语句</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WhereBuilder GetTextWhere(SqlColumn c, MSearchFilterItem e)
        {
            // Callers must check for null, because the catch below returns null, unlike the
            // comparison builders.
            WhereBuilder ret = new WhereBuilder();
            try
            {
                if (e == null || e.ValueList == null || e.ValueList.Count == 0)
                {
                    return ret;
                }
                switch (e.FilterSign)
                {
                    // Both equality signs share this branch, so 等于_0 uses every value here rather
                    // than only the first.
                    case EFilterSign.等于:
                    case EFilterSign.等于_0:
                        //筛选封装成符合值
                        List<Value> list = new List<Value>();
                        foreach (Object v in e.ValueList)
                        {
                            list.Add(new Value(v));
                        }
                        ret.And(c.Column == list.ToArray());
                        break;
                    // Both inequality signs share this branch and use every value.
                    case EFilterSign.不等于:
                    case EFilterSign.不等于_0:
                        //筛选封装成符合值
                        List<Value> list2 = new List<Value>();
                        foreach (Object v in e.ValueList)
                        {
                            list2.Add(new Value(v));
                        }
                        ret.And(c.Column != list2.ToArray());
                        break;
                    // Each value is wrapped in % on both sides, so "abc" becomes "%abc%". The
                    // patterns are passed together through the column's * operator.
                    case EFilterSign.模糊匹配:
                        List<Value> list3 = new List<Value>();
                        foreach (Object v in e.ValueList)
                        {
                            // A null entry makes ToString throw, which lands in the catch and
                            // makes the method return null.
                            list3.Add(("%" + v.ToString() + "%"));
                        }
                        ret.And(c.Column * list3.ToArray());
                        break;
                    // Builds the same %value% patterns as 模糊匹配 but combines them with the ^
                    // operator.
                    case EFilterSign.反模糊:
                        List<Value> list4 = new List<Value>();
                        foreach (Object v in e.ValueList)
                        {
                            list4.Add(("%" + v.ToString() + "%"));
                        }
                        ret.And(c.Column ^ list4.ToArray());
                        break;
                    // Only a leading wildcard is added, so "abc" becomes "%abc".
                    case EFilterSign.右匹配:
                        List<Value> rightMatchList = new List<Value>();
                        foreach (Object v in e.ValueList)
                        {
                            rightMatchList.Add(("%" + v.ToString()));
                        }
                        ret.And(c.Column * rightMatchList.ToArray());
                        break;
                    // Only a trailing wildcard is added, so "abc" becomes "abc%".
                    case EFilterSign.左匹配:
                        List<Value> leftMatchList = new List<Value>();
                        foreach (Object v in e.ValueList)
                        {
                            leftMatchList.Add((v.ToString() + "%"));
                        }
                        ret.And(c.Column * leftMatchList.ToArray());
                        break;
                    // Ordering and range signs are not handled for text columns, so they yield an
                    // empty builder.
                    default:
                        return ret;
                }
                return ret;
            }
            catch (Exception ex)
            {
                // Logs the failure and discards any partial conditions by returning null.
                LogHelper.Log.Error("4299102712.,zdps", ex);
                return null;
            }
        }
    }
}
