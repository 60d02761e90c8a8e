/*
 * Turns one search filter item, made of a sign and a list of values, into a WhereBuilder condition
 * on a single column. FilterDoubleValue wraps values with the Value constructor and also handles
 * ordering and range signs. FilterStringValue converts values with ToString and handles only the
 * equality and character-matching signs. Both return an empty builder when the item or its value
 * list is null or empty, or when the sign is not handled, so callers get no condition rather than
 * an error. On an exception they differ: the double variant returns its builder, while the string
 * variant returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.Control;

namespace Prilarix.Editor.SogouSEM.Helper
{
    public class FilterWhereManager
    {

        /// <summary>
        /// Each matched sign adds its condition through result.And. The single-bound signs read
        /// only ValueList[0]; for example, 大于 with values [5, 9] yields column &gt; 5 and ignores
        /// 9.
        /// </summary>
        public static WhereBuilder FilterDoubleValue(Column column, MSearchFilterItem aFilterItem)
        {
            WhereBuilder result = new WhereBuilder();
            try
            {
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0)
                {
                    return result;
                }
                switch (aFilterItem.FilterSign)
                {
                    case EFilterSign.等于:
                    case EFilterSign.包含:
                        {
                            List<Value> valueList = new List<Value>();
                            foreach (var searchValue in aFilterItem.ValueList)
                            {

                                valueList.Add(new Value(searchValue));
                            }
                            // The whole value list goes into one comparison as an array, so 等于 and
                            // 包含 with [1, 2] add a single condition built from both values.
                            result.And(column == valueList.ToArray());
                        }

                        break;
                    case EFilterSign.不等于:
                    case EFilterSign.不包含:
                        {
                            List<Value> valueList = new List<Value>();
                            foreach (var searchValue in aFilterItem.ValueList)
                            {

                                valueList.Add(new Value(searchValue));
                            }
                            result.And(column != valueList.ToArray());
                        }
                        break;
                    case EFilterSign.大于:
                        result.And(column > new Value(aFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.小于:
                        result.And(column < new Value(aFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.大于等于:
                        result.And(column >= new Value(aFilterItem.ValueList[0]));
                        break;
                    case EFilterSign.小于等于:
                        result.And(column <= new Value(aFilterItem.ValueList[0]));
                        break;
                    // With two or more values, the first two become inclusive bounds, so [10, 20]
                    // gives column >= 10 and column <= 20. With a single value only the lower
                    // bound is applied, and values past the second are ignored.
                    case EFilterSign.介于:
                        {
                            Value value1 = new Value(aFilterItem.ValueList[0]);
                            Value value2 = 0;
                            if (aFilterItem.ValueList.Count > 1)
                            {
                                value2 = new Value(aFilterItem.ValueList[1]);
                                result.And(column >= value1);
                                result.And(column <= value2);
                            }
                            else
                            {
                                result.And(column >= value1);
                            }
                        }
                        break;
                    case EFilterSign.包含字符:
                        {
                            List<Value> valueList = new List<Value>();
                            foreach (var searchValue in aFilterItem.ValueList)
                            {
                                // Values are turned into text and wrapped in % on both sides, so
                                // 12 becomes "%12%", before being joined to the column through the
                                // * operator; 不包含字符 below does the same with ^.
                                valueList.Add("%" + searchValue.ToString() + "%");
                            }
                            result.And(column * valueList.ToArray());
                        }

                        break;
                    case EFilterSign.不包含字符:
                        {
                            List<Value> valueList = new List<Value>();
                            foreach (var searchValue in aFilterItem.ValueList)
                            {
                                valueList.Add("%" + searchValue.ToString() + "%");
                            }
                            result.And(column ^ valueList.ToArray());
                        }
                        break;

                    default:
                        return result;
                }

                return result;
            }
            catch (Exception ex)
            {
                // The exception is logged and the same builder is returned, keeping any condition
                // already added before the failure.
                AppConfig.Log.Error("FilterWhereManager,error", ex);
                return result;
            }
        }

        /// <summary>
        /// Ordering and range signs such as 大于 or 介于 are not listed here, so they fall to the
        /// default branch and add nothing.
        /// </summary>
        public static WhereBuilder FilterStringValue(Column column, MSearchFilterItem aFilterItem)
        {
            try
            {
                // The builder is created inside the try, so the catch block cannot return it and
                // returns null instead; callers must allow for a null result.
                WhereBuilder result = new WhereBuilder();
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0)
                {
                    return result;
                }

                switch (aFilterItem.FilterSign)
                {
                    case EFilterSign.等于:
                    case EFilterSign.包含:
                        {
                            List<Value> valueList = new List<Value>();
                            foreach (var searchValue in aFilterItem.ValueList)
                            {

                                // Each value is converted with ToString, so a null entry in
                                // ValueList throws and ends in the catch, which returns null.
                                valueList.Add(searchValue.ToString());
                            }
                            result.And(column == valueList.ToArray());
                        }

                        break;
                    case EFilterSign.不等于:
                    case EFilterSign.不包含:
                        {
                            List<Value> valueList = new List<Value>();
                            foreach (var searchValue in aFilterItem.ValueList)
                            {
                                valueList.Add(searchValue.ToString());
                            }
                            result.And(column != valueList.ToArray());
                        }
                        break;
                    case EFilterSign.包含字符:
                        {
                            List<Value> valueList = new List<Value>();
                            foreach (var searchValue in aFilterItem.ValueList)
                            {
                                // For example "abc" becomes "%abc%" before being joined through
                                // the * operator; 不包含字符 below does the same with the ^ operator.
                                valueList.Add("%" + searchValue.ToString() + "%");
                            }
                            result.And(column * valueList.ToArray());
                        }

                        break;
                    case EFilterSign.不包含字符:
                        {
                            List<Value> valueList = new List<Value>();
                            foreach (var searchValue in aFilterItem.ValueList)
                            {
                                valueList.Add("%" + searchValue.ToString() + "%");
                            }
                            result.And(column ^ valueList.ToArray());
                        }
                        break;

                    default:
                        return result;
                }

                return result;
            }
            catch (Exception e)
            {
                AppConfig.Log.Error("FilterWhereManager,error", e);
                return null;
            }
        }

    }
}
