/*
 * Turns one search filter item into a WhereBuilder condition on a given column; one method handles
 * numeric values and one handles text. Each method returns an empty builder when the item or its
 * value list is null or empty. Otherwise it switches on FilterSign and adds conditions with And,
 * using the Column operator overloads. On an exception, FilterDoubleValue logs and returns the
 * builder as built so far, while FilterStringValue logs and returns null, so callers must handle
 * both outcomes.
 */
namespace Prilarix.TouTiao.Helper
{
    using System;
    using Prilarix.Control;
    using Prilarix.Data.V3;
    using log4net;
    /// <summary>
    /// 筛选条件管理
    /// </summary>
    public class FilterWhereManager
    {
        /// <summary>
        /// 筛选双类型值
        /// </summary>
        public static WhereBuilder FilterDoubleValue(Column column, MSearchFilterItem aFilterItem)
        {

            WhereBuilder whereStr = new WhereBuilder();
            try
            {
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0) { return whereStr; }
                //1	等于
                //2	包含以下值
                //3	不包含
                //4	起始字符
                //5	终止字符
                //6	大于
                //7	小于
                //8	大于等于
                //9	小于等于
                //10	介于
                //11 不等于
                switch (aFilterItem.FilterSign)
                {
                    // In and NotIn convert every list entry to a Value and compare the column
                    // against the whole array with the == or != overload.
                    case EFilterSign.In:
                        //创建数组
                        var values_2 = new System.Collections.Generic.List<Prilarix.Data.V3.Value>();
                        foreach (var value in aFilterItem.ValueList)
                        {
                            values_2.Add(new Prilarix.Data.V3.Value(value));
                        }
                        whereStr.And(column == values_2.ToArray());
                        break;
                    case EFilterSign.NotIn:
                        //创建数组
                        var values_3 = new System.Collections.Generic.List<Prilarix.Data.V3.Value>();
                        foreach (var value in aFilterItem.ValueList)
                        {
                            values_3.Add(new Prilarix.Data.V3.Value(value));
                        }
                        whereStr.And(column != values_3.ToArray());
                        break;
                    // Single comparisons read only ValueList[0], and any further entries are
                    // ignored. The check at the top guarantees that index 0 exists.
                    case EFilterSign.GreaterThan:
                        whereStr.And(column > new Prilarix.Data.V3.Value((aFilterItem.ValueList)[0]));
                        break;
                    case EFilterSign.Equal:
                        whereStr.And(column == new Prilarix.Data.V3.Value((aFilterItem.ValueList)[0]));
                        break;
                    case EFilterSign.LessThan:
                        whereStr.And(column < new Prilarix.Data.V3.Value((aFilterItem.ValueList)[0]));
                        break;
                    case EFilterSign.DLargeEqual:
                        whereStr.And(column >= new Prilarix.Data.V3.Value((aFilterItem.ValueList)[0]));
                        break;
                    case EFilterSign.DSmallEqual:
                        whereStr.And(column <= new Prilarix.Data.V3.Value((aFilterItem.ValueList)[0]));
                        break;
                    // With values [10, 20] this adds column >= 10 and column <= 20. With only
                    // [10], it adds column >= 10 and no upper bound. The initial 0 for valueRight
                    // is never used in a condition.
                    case EFilterSign.Between:
                        var valueLeft = new Prilarix.Data.V3.Value((aFilterItem.ValueList)[0]);
                        Prilarix.Data.V3.Value valueRight = 0;
                        if (aFilterItem.ValueList.Count > 1)
                        {
                            valueRight = new Prilarix.Data.V3.Value((aFilterItem.ValueList)[1]);
                            whereStr.And(column >= valueLeft);
                            whereStr.And(column <= valueRight);
                        }
                        else
                        {
                            whereStr.And(column >= valueLeft);
                        }
                        break;
                    case EFilterSign.NotEqual://不等如
                        whereStr.And(column != new Prilarix.Data.V3.Value((aFilterItem.ValueList)[0]));
                        break;

                }
            }
            catch (Exception ex)
            {
                ILog logger = LogManager.GetLogger("Filter");
                logger.Error("筛选双类型值错误", ex);
                // Any conditions added before the failure stay in the returned builder.
                return whereStr;
            }
            // Signs with no case here, such as StartWith, leave the builder empty.
            return whereStr;
        }

        /// <summary>
        /// 筛选字符串类型值
        /// </summary>
        public static WhereBuilder FilterStringValue(Column column, MSearchFilterItem aFilterItem)
        {
            WhereBuilder whereStr = new WhereBuilder();
            try
            {
                if (aFilterItem == null || aFilterItem.ValueList == null || aFilterItem.ValueList.Count == 0) return whereStr;
                //筛选符号（1-等于 2-包含以下值 3-不包含 4-起始字符 5-终止字符）
                switch (aFilterItem.FilterSign)
                {
                    // Equal shares the In branch, so every value in the list takes part, not only
                    // the first. NotEqual does the same with NotIn.
                    case EFilterSign.Equal://等于值
                    case EFilterSign.In:
                        //创建数组
                        var values_2 = new System.Collections.Generic.List<Prilarix.Data.V3.Value>();
                        foreach (var value in aFilterItem.ValueList)
                        {
                            values_2.Add(new Prilarix.Data.V3.Value(value));
                        }
                        whereStr.And(column == values_2.ToArray());
                        break;
                    case EFilterSign.NotIn:
                    case EFilterSign.NotEqual://不等如
                        //创建数组
                        var values_3 = new System.Collections.Generic.List<Prilarix.Data.V3.Value>();
                        foreach (var value in aFilterItem.ValueList)
                        {
                            values_3.Add(new Prilarix.Data.V3.Value(value));
                        }
                        whereStr.And(column != values_3.ToArray());
                        break;
                    case EFilterSign.StartWith:
                        //创建数组
                        var values_4 = new System.Collections.Generic.List<Prilarix.Data.V3.Value>();
                        foreach (var value in aFilterItem.ValueList)
                        {
                            // Each value is followed by %, so for example "ab"
                            // becomes "ab%", matching it only at the start of the text.
                            values_4.Add(
                                value.ToString() + "%"
                                );
                        }
                        // The pattern strings convert implicitly to Value when added to the list.
                        // The * operator then applies the whole array of patterns to the column at
                        // once.
                        whereStr.And(column * values_4.ToArray());
                        break;
                    case EFilterSign.EndWith:
                        //创建数组
                        var values_5 = new System.Collections.Generic.List<Prilarix.Data.V3.Value>();
                        foreach (var value in aFilterItem.ValueList)
                        {
                            // Each value is preceded by %, so the text is matched only at the
                            // end; the values go to the same LIKE operator as StartWith.
                            values_5.Add(
                                "%" + value.ToString()
                                );
                        }
                        whereStr.And(column * values_5.ToArray());
                        break;
                    default:
                        // Comparison signs such as GreaterThan or Between have no text branch, so
                        // they produce an empty builder rather than an error.
                        return whereStr;

                }
                return whereStr;
            }
            catch (Exception ex)
            {
                ILog logger = LogManager.GetLogger("Filter");
                logger.Error("筛选双类型值错误", ex);
                // Unlike FilterDoubleValue, this returns null on failure, so a caller that chains
                // on the result must check for null.
                return null;
            }
        }
    }
}
