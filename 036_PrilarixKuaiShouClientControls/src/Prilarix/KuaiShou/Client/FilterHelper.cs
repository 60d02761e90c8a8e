/*
 * Builds WhereBuilder conditions for the grid filters from the filter sign and value list in an
 * MSearchFilter. GetBudgetWhere compares a numeric SQL column against the value. It also tests a
 * second column against either a fixed StringTable text or a seven-part text in which only today's
 * slot holds the filter value. GetHostingProjectNameWhere ignores the value itself and reads it as
 * a flag for whether Plan.HostingProjectId is null. Both methods return null when there are no
 * values, and an empty builder when the sign has no branch. On an exception they log it and return
 * the builder as far as it was built.
 */
using System;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Control;
using static Prilarix.Data.V3.KuaiShou;

namespace Prilarix.KuaiShou.Client
{
    /// <summary>
    /// 筛选数据库设置查询条件
    /// </summary>
    public class FilterHelper
    {
        /// <summary>
        /// 根据条件
        /// </summary>
        /// <param name="aParameter"></param>
        /// <param name="aColumn"></param>
        /// <param name="aFilterData"></param>
        /// <returns></returns>
        public static WhereBuilder GetBudgetWhere(SqlColumn aParameter,
            Column aColumn, MSearchFilter aFilterData)
        {
            // The Between branch ANDs onto this empty builder instead of replacing it, so its
            // start state matters; the catch block also returns it, possibly half built.
            WhereBuilder where = new WhereBuilder();
            try
            {
                #region 等于为空或不为空
                // IsNull and NotNull are handled before the value-list check, so they work without
                // any values. IsNull needs both columns null, while NotNull accepts either column
                // being non-null.
                if (aFilterData.FilterItem.FilterSign == EFilterSign.IsNull)
                {
                    where = aParameter.Column == new Value(null);
                    where.And(aColumn == new Value(null));
                    return where;
                }
                if (aFilterData.FilterItem.FilterSign == EFilterSign.NotNull)
                {
                    where = aParameter.Column != new Value(null);
                    where.Or(aColumn != new Value(null));
                    return where;
                }
                #endregion
                // Every later sign needs at least one value. Null here means "no condition", which
                // callers must tell apart from the empty builder returned for unhandled signs.
                if (aFilterData.FilterItem == null || aFilterData.FilterItem.ValueList == null || aFilterData.FilterItem.ValueList.Count <= 0)
                {
                    return null;
                }
                MSearchFilterItem item = aFilterData.FilterItem;
                // Turns DayOfWeek (Sunday = 0) into a Monday-first index: Wednesday gives 3 - 1 =
                // 2, and Sunday gives -1, which is mapped to 6.
                int week = (int)(DateTime.Now.DayOfWeek) - 1;
                if (week == -1)
                {
                    week = 6;
                }
                System.Text.StringBuilder temp = new System.Text.StringBuilder();
                temp.Append(StringTable.Get(930));

                // Writes exactly seven slots. Only the slot at today's index carries the filter
                // value, so the built text depends on the weekday the query is run.
                for (int i = 0; i < 7; i++)
                {
                    if (i == week)
                    {
                        string day = item.ValueList[0].ToString();
                        // Appends a fixed suffix only when the value does not already contain the
                        // marker text, so a value that already carries it is not suffixed twice.
                        if (!item.ValueList[0].ToString().Contains(StringTable.Get(936)))
                        {
                            day = day + StringTable.Get(942);
                        }
                        temp.Append(day + StringTable.Get(950));
                    }
                    else
                    {
                        temp.Append(StringTable.Get(956));
                    }
                }
                // Drops the last character written by the seventh slot before the closing text is
                // added.
                temp.Remove(temp.Length - 1, 1);
                temp.Append(StringTable.Get(964));

                switch (item.FilterSign)
                {
                    case EFilterSign.Equal:
                        if (MyConvert.ToDouble(item.ValueList[0], 0) == 0)
                        {
                            where = aParameter.Column == new Value(item.ValueList[0]);
                            where.And(aColumn == StringTable.Get(970));
                            WhereBuilder whereTemp = aColumn * new Value[] { temp.ToString() };
                            where.Or(whereTemp);
                        }
                        else
                        {
                            where = aParameter.Column == new Value(item.ValueList[0]);
                            where.Or(aColumn * new Value[] { temp.ToString() });
                        }
                        break;
                    case EFilterSign.NotEqual:
                        // With a zero value, a row matches when the parameter is non-zero and
                        // aColumn equals the fixed text. It also matches when aColumn differs from
                        // the fixed text and the ^ comparison with the weekday text holds.
                        if (MyConvert.ToDouble(item.ValueList[0], 0) == 0)
                        {
                            where = aParameter.Column != 0;
                            where.And(aColumn == StringTable.Get(970));

                            WhereBuilder whereTemp = aColumn != StringTable.Get(970);
                            whereTemp.And(aColumn ^ temp.ToString());
                            where.Or(whereTemp);
                        }
                        else
                        {
                            where = aParameter.Column != new Value(item.ValueList[0]);
                            where.And(aColumn ^ temp.ToString());
                        }
                        break;
                    // Both less-than signs exclude rows whose parameter column is 0. For example,
                    // "< 100" keeps 50 but not 0.
                    case EFilterSign.LessThan:
                        where = aParameter.Column < new Value(item.ValueList[0]);
                        where.And(aParameter.Column != 0);
                        break;
                    case EFilterSign.LessThanOrEqual:
                        where = aParameter.Column <= new Value(item.ValueList[0]);
                        where.And(aParameter.Column != 0);
                        break;
                    // Both greater-than signs also admit rows whose parameter is 0 while aColumn
                    // equals the fixed text, so those rows pass whatever the bound.
                    case EFilterSign.GreatThan:
                        where = aParameter.Column > new Value(item.ValueList[0]);
                        WhereBuilder whereTemp1 = aColumn == StringTable.Get(970);
                        whereTemp1.And(aParameter.Column == 0);
                        where.Or(whereTemp1);
                        break;
                    case EFilterSign.GreatThanOrEqua:
                        where = aParameter.Column >= new Value(item.ValueList[0]);
                        WhereBuilder whereTemp3 = aColumn == StringTable.Get(970);
                        whereTemp3.And(aParameter.Column == 0);
                        where.Or(whereTemp3);
                        break;
                    // With two values, the parameter must lie in [min, max] and be non-zero; for
                    // example, 10 and 20 keep 15 but not 0 or 25. With one value, it means ">=
                    // min", plus the same zero and fixed-text rows as the greater-than signs.
                    case EFilterSign.Between:
                        Value valueMin = new Value(item.ValueList[0]);
                        Value valueMax = new Value(0);
                        if (item.ValueList.Count > 1)
                        {
                            valueMax = new Value(item.ValueList[1]);
                            where.And(aParameter.Column != 0);
                            where.And((aParameter.Column >= valueMin));
                            where.And((aParameter.Column <= valueMax));
                        }
                        else
                        {
                            where.And((aParameter.Column >= valueMin));
                            WhereBuilder whereTemp2 = aColumn == StringTable.Get(970);
                            whereTemp2.And(aParameter.Column == 0);
                            where.Or(whereTemp2);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged rather than rethrown, and the partly built where below
                // goes back to the caller.
                LogHelper.Error(StringTable.Get(978), ex);
            }
            return where;
        }

        /// <summary>
        /// 获取投放项目是否存在
        /// </summary>
        /// <param name="aParameter"></param>
        /// <param name="aColumn"></param>
        /// <param name="aFilterData"></param>
        /// <returns></returns>
        public static WhereBuilder GetHostingProjectNameWhere(SqlColumn aParameter,
            Column aColumn, MSearchFilter aFilterData)
        {
            // Only Plan.HostingProjectId is tested here, and each branch adds its condition onto
            // this empty builder.
            WhereBuilder where = new WhereBuilder();
            try
            {
                MSearchFilterItem item = aFilterData.FilterItem;
                // Unlike GetBudgetWhere, there is no early exit for the null signs here, so every
                // sign needs at least one value.
                if (item == null || item.ValueList == null || item.ValueList.Count <= 0)
                {
                    return null;
                }
                switch (item.FilterSign)
                {
                    // The first value is read as a flag: "1" keeps plans that have a hosting
                    // project, and any other value, including text that does not convert, keeps
                    // plans without one. Two values combine both cases with OR.
                    case EFilterSign.Equal:
                    case EFilterSign.Contains:
                        if (item.ValueList.Count == 2)
                        {
                            where.And(Plan.HostingProjectId != new Value(null));
                            where.Or(Plan.HostingProjectId == new Value(null));
                        }
                        else if (MyConvert.ToInt(item.ValueList[0], 0) == 1)
                        {
                            where.And(Plan.HostingProjectId != new Value(null));
                        }
                        else
                        {
                            where.And(Plan.HostingProjectId == new Value(null));
                        }
                        break;
                    // The single-value cases are the reverse of Equal: "1" keeps plans with no
                    // hosting project, and any other value keeps plans that have one.
                    case EFilterSign.NotEqual:
                        if (item.ValueList.Count == 2)
                        {
                            where.And(Plan.HostingProjectId != new Value(null));
                            where.And(Plan.HostingProjectId == new Value(null));
                        }
                        else if (MyConvert.ToInt(item.ValueList[0], 0) == 1)
                        {
                            where.And(Plan.HostingProjectId == new Value(null));
                        }
                        else
                        {
                            where.And(Plan.HostingProjectId != new Value(null));
                        }
                        break;
                    // Any other sign returns the empty builder rather than null.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(StringTable.Get(1010), ex);
            }
            return where;
        }
    }
}
