/*
 * Turns one search-filter item into a WhereBuilder condition on the given column.
 * HandleFilterCondition returns an empty builder for a null item or the NULL sign. It also returns
 * an empty builder when the value list is null or empty for any sign but IS and IS_NOT. Otherwise
 * the switch picks the Column operator overload for the sign and ANDs one or two conditions onto
 * the builder. Exceptions are logged and the builder built so far is returned, so callers always
 * get a builder back.
 */
using Prilarix.Control;
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.TouTiao.Client.Common
{
    class FilterConditionHelper
    {
        /// <summary>
        /// 根据MSearchFilterItem，生成Data.V3.WhereBuilder
        /// </summary>
        public static WhereBuilder HandleFilterCondition(Column column, MSearchFilterItem filterItem)
        {
            // Created before the try so the catch path can still return it.
            var result = new WhereBuilder();

            try
            {
                if (filterItem == null || filterItem.FilterSign == EFilterSign.NULL)
                {
                    return result;
                }

                // IS and IS_NOT compare against null and need no values, so only they skip the
                // empty-list check.
                if (filterItem.FilterSign != EFilterSign.IS && filterItem.FilterSign != EFilterSign.IS_NOT)
                {
                    if (filterItem.ValueList == null || filterItem.ValueList.Count <= 0)
                    {

                        return result;
                    }
                }

                switch (filterItem.FilterSign)
                {
                    case EFilterSign.IN:
                        {
                            List<Prilarix.Data.V3.Value> inValues = new List<Data.V3.Value>();
                            foreach (var item in filterItem.ValueList)
                            {
                                inValues.Add(new Data.V3.Value(item));
                            }

                            // One value uses the scalar == overload and two or more use the array
                            // overload; for example, [3] gives column == 3, while [3, 5] passes
                            // both values as an array.
                            if (inValues.Count == 1)
                            {
                                result.And(column == inValues[0]);
                            }

                            else
                            {
                                result.And(column == inValues.ToArray());
                            }
                        }
                        break;
                    // Mirrors IN, using the != overloads for the scalar and array cases.
                    case EFilterSign.NOT_IN:
                        {
                            List<Prilarix.Data.V3.Value> notInValues = new List<Data.V3.Value>();
                            foreach (var item in filterItem.ValueList)
                            {
                                notInValues.Add(new Data.V3.Value(item));
                            }
                            if (notInValues.Count == 1)
                            {
                                result.And(column != notInValues[0]);
                            }
                            else
                            {
                                result.And(column != notInValues.ToArray());
                            }
                        }
                        break;
                    case EFilterSign.LIKE:
                    case EFilterSign.LIKE_CONTENT:
                        {
                            List<Prilarix.Data.V3.Value> likeValues = new List<Data.V3.Value>();
                            foreach (var item in filterItem.ValueList)
                            {
                                // Each value is wrapped on both sides, so "abc" becomes "%abc%";
                                // LIKE and LIKE_CONTENT build the same condition through the *
                                // operator.
                                likeValues.Add("%" + item.ToString() + "%");
                            }

                            result.And(column * likeValues.ToArray());
                        }
                        break;
                    case EFilterSign.NO_LIKE:
                    case EFilterSign.NO_LIKE_CONTENT:
                        {
                            List<Prilarix.Data.V3.Value> noLikeValues = new List<Data.V3.Value>();
                            foreach (var item in filterItem.ValueList)
                            {
                                noLikeValues.Add("%" + item.ToString() + "%");
                            }

                            // Uses the same wrapping as the LIKE case but combines the values with
                            // the ^ operator instead of *.
                            result.And(column ^ noLikeValues.ToArray());
                        }
                        break;
                    case EFilterSign.LIKE_AFTER:
                        {
                            List<Prilarix.Data.V3.Value> likeValues = new List<Data.V3.Value>();
                            foreach (var item in filterItem.ValueList)
                            {
                                // Only a trailing % is added here, so "abc" becomes "abc%",
                                // whereas LIKE_BEFORE below puts the % only in front, giving
                                // "%abc".
                                likeValues.Add(item.ToString() + "%");
                            }

                            result.And(column * likeValues.ToArray());
                        }
                        break;
                    case EFilterSign.LIKE_BEFORE:
                        {
                            List<Prilarix.Data.V3.Value> likeValues = new List<Data.V3.Value>();
                            foreach (var item in filterItem.ValueList)
                            {
                                likeValues.Add("%" + item.ToString());
                            }

                            result.And(column * likeValues.ToArray());
                        }
                        break;
                    case EFilterSign.GREATER:
                        // The comparison signs read only the first value and ignore any further
                        // entries.
                        result.And(column > new Data.V3.Value(filterItem.ValueList[0]));
                        break;
                    case EFilterSign.LESS:
                        result.And(column < new Data.V3.Value(filterItem.ValueList[0]));
                        break;
                    case EFilterSign.GREATER_EQUAL:
                        result.And(column >= new Data.V3.Value(filterItem.ValueList[0]));
                        break;
                    case EFilterSign.LESS_EQUAL:
                        result.And(column <= new Data.V3.Value(filterItem.ValueList[0]));
                        break;
                    case EFilterSign.BETWEEN:
                        {
                            var value1 = new Data.V3.Value(filterItem.ValueList[0]);
                            // value2 is only used when a second value exists; [10] gives just
                            // column >= 10, while [10, 20] ANDs column >= 10 and column <= 20.
                            var value2 = (Data.V3.Value)0;
                            //是否存在第二个数据
                            if (filterItem.ValueList.Count > 1)
                            {
                                value2 = new Data.V3.Value(filterItem.ValueList[1]);
                                result.And(column >= value1);
                                result.And(column <= value2);
                            }
                            else
                            {
                                result.And(column >= value1);
                            }
                        }
                        break;
                    case EFilterSign.IS:
                        // Casting null to object makes the compiler pick the Value constructor
                        // that takes an object.
                        result.And(column == new Data.V3.Value((object)null));
                        break;
                    case EFilterSign.IS_NOT:
                        result.And(column != new Data.V3.Value((object)null));
                        break;
                    // Any sign not handled above leaves the builder empty.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown; a condition ANDed before the failure, such
                // as the lower bound of BETWEEN, stays in the returned builder.
                Logger.Error(@"HandleFilterCondition: ", ex);
            }

            return result;
        }

    }
}
