/*
 * Turns one search filter item into a WhereBuilder condition on a single column. A null filter,
 * the None sign, or a missing value list (except for the null checks) yields an empty builder.
 * Each sign maps to a Column operator: equality and inequality compare against one Value or an
 * array, and the contains-style signs pass `%` LIKE patterns to the `*` or `^` operators. Ranges
 * combine `>=` and `<=`. Any exception is logged and not rethrown, and the builder is returned as
 * far as it got.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using Prilarix.Control;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3
{
    internal class LinqHelper
    {
        /// <summary>
        /// 根据查询条件生成相关的Where
        /// </summary>
        /// <param name="col"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static WhereBuilder CreateSQLCondition(Column col,MSearchFilterItem filter)
        {
            // This builder is the result on every return path, so callers always get a non-null
            // object; an empty builder adds no condition.
            WhereBuilder where = new WhereBuilder();

            try
            {
                if (filter == null || filter.FilterSign == EFilterSign.None)
                {
                    return where;
                }

                // IsNull and NotNull need no values, but every other sign needs at least one, and
                // this check also guarantees that the `ValueList[0]` reads further down have an
                // element.
                if (filter.FilterSign != EFilterSign.IsNull
                    && filter.FilterSign != EFilterSign.NotNull)
                {
                    if (filter.ValueList == null || filter.ValueList.Count <= 0)
                    {
                        return where;
                    }
                }

                switch (filter.FilterSign)
                {
                    case EFilterSign.EQ:
                        {
                            List<Value> valueList = new List<Value>();
                            foreach (Object obj in filter.ValueList)
                            {
                                valueList.Add(new Value(obj));
                            }

                            // One value gives a single comparison, while several give an array
                            // comparison; for example, values [3, 5] become `col == {3, 5}`.
                            if (valueList.Count == 1)
                            {
                                where.And(col == valueList[0]);
                            }
                            else
                            {
                                where.And(col == valueList.ToArray());
                            }
                        }
                        break;
                    case EFilterSign.NEQ:
                        {
                            List<Value> valueList = new List<Value>();
                            foreach (Object value in filter.ValueList)
                            {
                                valueList.Add(new Value(value));
                            }

                            if (valueList.Count == 1)
                            {
                                where.And(col != valueList[0]);
                            }
                            else
                            {
                                where.And(col != valueList.ToArray());
                            }
                        }
                        break;
                    //包含任一
                    case EFilterSign.IN:
                    case EFilterSign.INLIST:
                        {
                            List<Value> valueList = new List<Value>();
                            foreach (Object value in filter.ValueList)
                            {
                                // Each value becomes a contains pattern, so "abc" turns into
                                // "%abc%". A null entry throws on ToString, and the catch below
                                // then logs it.
                                valueList.Add("%" + value.ToString() + "%");
                            }

                            where.And(col * valueList.ToArray());
                        }
                        break;
                    //不包含任一
                    case EFilterSign.NIN:
                    case EFilterSign.NINLIST:
                        {
                            List<Value> valueList = new List<Value>();
                            foreach (Object value in filter.ValueList)
                            {
                                valueList.Add("%" + value.ToString() + "%");
                            }

                            where.And(col ^ valueList.ToArray());
                        }
                        break;
                    case EFilterSign.JOIN:
                        {
                            List<Value> valueList = new List<Value>();
                            foreach (Object value in filter.ValueList)
                            {
                                // JOIN builds a prefix pattern, so "abc" becomes "abc%", and
                                // combines it through the `*` operator.
                                valueList.Add(value.ToString() + "%");
                            }

                            where.And(col * valueList.ToArray());
                        }
                        break;
                    case EFilterSign.NJOIN:
                        {
                            List<Value> valueList = new List<Value>();
                            foreach (Object value in filter.ValueList)
                            {
                                // NJOIN builds a suffix pattern, so "abc" becomes "%abc", and it
                                // also uses the `*` operator.
                                valueList.Add("%" + value.ToString());
                            }

                            where.And(col * valueList.ToArray());
                        }
                        break;
                    case EFilterSign.GT:
                        where.And(col > new Value(filter.ValueList[0]));
                        break;
                    case EFilterSign.LT:
                        where.And(col < new Value(filter.ValueList[0]));
                        break;
                    case EFilterSign.GTEQ:
                        where.And(col >= new Value(filter.ValueList[0]));
                        break;
                    case EFilterSign.LTEQ:
                        where.And(col <= new Value(filter.ValueList[0]));
                        break;
                    // With values [10, 20] this adds `col >= 10` and `col <= 20`, while a single
                    // value [10] adds only the lower bound `col >= 10`.
                    case EFilterSign.BW:
                        {
                            Value valueBack = new Value(filter.ValueList[0]);
                            Value valueThen = (Value)0;

                            if (filter.ValueList.Count > 1)
                            {
                                valueThen = new Value(filter.ValueList[1]);
                                where.And(col >= valueBack);
                                where.And(col <= valueThen);
                            }
                            else
                            {
                                where.And(col >= valueBack);
                            }
                        }
                        break;
                    case EFilterSign.IsNull:
                        where.And(col == new Value(null));
                        break;
                    case EFilterSign.NotNull:
                        where.And(col != new Value(null));
                        break;
                    default:
                        // Any sign not handled above returns the builder without adding a
                        // condition.
                        return where;
                }
            }
            catch(Exception ex)
            {
                // The error is logged rather than rethrown, and any conditions added before the
                // exception stay in the builder that is returned.
                OS.Helpers.SystemLogger.Instance.Error("LinqHelper.CreateSQLCondition()", ex);
            }

            return where;
        }
    }
}
