/*
 * Builds the ad-group list screen: it turns the user's column configuration into data-grid columns
 * with per-column filters, sets the default sort, and then queues the data load on a worker
 * thread. Init drives the flow, calling GetColumns, which looks each configured column up in
 * BGroup.DisplayColumn and hands it to MakeColumn to pick a text, link, enum or numeric filter. A
 * few columns get custom filter callbacks. These are GetExpectCpaWhere, which tests both the
 * column and Group.CpaBid; GetDayBudgetWhere; and GetPromotionTimeWhere and GetScheduleTimeWhere,
 * which turn an enum choice into null or fixed-value tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Contexts;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.KuaiShou;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Bll;
using Prilarix.KuaiShou.Client.Common;
using QuaveNor.v3;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Feed.Kuaishou;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl : MainControlContent
    {
        /// <summary>
        /// Prefix of the background task name given to ThreadPoolHelper.Work when the list data is
        /// loaded.
        /// </summary>
        private readonly string moduleName;

        /// <summary>
        /// Default column set passed to ColumnConfigHelper.GetColumnConfig; the saved user
        /// configuration is resolved against it, and only entries that also exist in
        /// BGroup.DisplayColumn reach the grid.
        /// </summary>
        private static readonly List<ColumnConfigEnum> DefaultColumns = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.GroupName,
            ColumnConfigEnum.GroupId,
            ColumnConfigEnum.UnitCount,

            ColumnConfigEnum.Site,
            ColumnConfigEnum.PromotionType,
            ColumnConfigEnum.StyleId,
            ColumnConfigEnum.FeedBindAdgroupCount,
            ColumnConfigEnum.CampaignType,

            ColumnConfigEnum.BidType,
            ColumnConfigEnum.ExpectCpm,
            ColumnConfigEnum.ExpectCpa,
            ColumnConfigEnum.PromotionTimeType,
            ColumnConfigEnum.ScheduleTimeType,
            ColumnConfigEnum.DayBudget,
            ColumnConfigEnum.OcpxActionType,
            ColumnConfigEnum.DeepConversionType,

            ColumnConfigEnum.DeeplinkUrl,
            ColumnConfigEnum.PreDeeplinkUrl,
            ColumnConfigEnum.InappActive,
            ColumnConfigEnum.CrowdPackages,
            ColumnConfigEnum.DeepBid,
            ColumnConfigEnum.DeepCpaBid,

            ColumnConfigEnum.NegativeFilterList,

        };

        private static List<MSearchColumnType> searchColumnTypes = null;

        /// <summary>
        /// Handed to the grid in InitDataGrid as its search cache.
        /// </summary>
        private SearchCache searchCache;
        private Action<long, KeyValueItem> selectedCallback;

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Any failure while building columns or starting the load is logged and swallowed, so
            // the control stays up with an empty grid instead of throwing to the caller.
            try
            {
                // Columns must exist before InitDataGrid, because the grid is created with them
                // and with the frozen-column count worked out alongside them.
                var columns = GetColumns(out int fixedCount);

                //默认按ID排序
                ExGridDataSort orderBy = new ExGridDataSort(Group.GroupId, System.ComponentModel.ListSortDirection.Descending);

                // Grid setup is done before the load is queued, so LoadData always finds an
                // initialised grid; the three trailing numbers are passed through to the grid as
                // they stand.
                JwDataGrid_Group.InitDataGrid(searchCache, columns, orderBy, fixedCount, 120, 50, 2000);

                // LoadData runs on a thread-pool thread, so Init returns without waiting for the
                // data.
                ThreadPoolHelper.Work(LoadData, $"{this.moduleName}" + GroupColumnKeys.LoadDataTaskName());
            }
            catch (Exception ex)
            {
                LogHelper.LogHandle.Error("初始化列表错误：", ex);
            }
        }

        /// <summary>
        /// Returns the grid columns in the configured order; the out count is how many leading
        /// columns InitDataGrid freezes.
        /// </summary>
        private List<ExGridDataColumn> GetColumns(out int fixedCount)
        {
            // The fixed count produced here is overwritten below, and only the column list is
            // kept.
            var columns = ColumnConfigHelper.GetColumnConfig(DefaultColumns, out fixedCount);

            List<ExGridDataColumn> result = new List<ExGridDataColumn>();

            // Starts at 1 so the first column is always frozen, then adds one for each matched
            // column flagged IsFixed; two fixed columns in the config give a count of 3.
            fixedCount = 1;//这个列表默认id冻结

            foreach (var column in columns)
            {
                SqlColumn item;
                // Lookup is by the lower-cased ColumnName, so DisplayColumn keys must be lower
                // case; configured columns with no match are silently dropped.
                if (BGroup.DisplayColumn.TryGetValue(column.ColumnName.ToLower(), out item))
                {
                    ExGridDataColumn exGridDataColumn;
                    MSearchColumnType mSearchColumnType;
                    // Only the grid column is used here; the search-column descriptor MakeColumn
                    // also produces is discarded.
                    MakeColumn(item, out exGridDataColumn, out mSearchColumnType);
                    // MakeColumn leaves a null column when it hits an exception, so such a column
                    // is skipped rather than added half-built.
                    if (exGridDataColumn != null)
                    {
                        // The configured display name and width override whatever the SqlColumn
                        // supplies.
                        exGridDataColumn.ColumnTitle = column.Name;
                        exGridDataColumn.Width = column.Width;
                        result.Add(exGridDataColumn);
                    }
                    if (column.IsFixed)
                    {
                        ++fixedCount;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 生成列以及筛选条件
        /// </summary>
        private void MakeColumn(SqlColumn column, out ExGridDataColumn dataColumn, out MSearchColumnType mSearchColumnType)
        {
            // An exception in any case sets both outputs to null and logs it, which is the signal
            // GetColumns checks for.
            try
            {
                // Dispatch is on the lower-cased SqlColumn name, so the GroupColumnKeys constants
                // must be lower case to match.
                switch (column.Name.ToLower())
                {
                    // The four text columns share one setup: a text filter in the grid and a
                    // text-type search entry.
                    case GroupColumnKeys.TextColumn1:
                    case GroupColumnKeys.TextColumn2:
                    case GroupColumnKeys.TextColumn3:
                    case GroupColumnKeys.TextColumn4:
                        dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText());
                        mSearchColumnType = new MSearchColumnType(column, FilterEnum.文本, ColumnName: "");
                        break;

                    case GroupColumnKeys.ReferenceId:
                        // The template is created inside InvokeHelper.Invoke against this control
                        // and read back through the captured variable; if the delegate does not
                        // run, the column is built with a null template.
                        DataTemplate dataTemplate = null;
                        InvokeHelper.Invoke(this, () => { dataTemplate = MakeReferenceIDLink(); }, "", 0);
                        dataColumn = new ExGridDataColumn(column, dataTemplate, true, true, new ExGridDataFilterText());
                        mSearchColumnType = new MSearchColumnType(column, FilterEnum.文本, ColumnName: "");
                        break;

                    case GroupColumnKeys.LinkColumn:
                        // Same text filter as above, but rendered with the Link template type.
                        dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Link);
                        mSearchColumnType = new MSearchColumnType(column, FilterEnum.文本, ColumnName: "");
                        break;

                    case GroupColumnKeys.Pause:
                        // Enum columns pass the same EnumFilterManager list to both the grid
                        // filter and the search entry, so the two always offer the same choices.
                        dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        mSearchColumnType = new MSearchColumnType(column, FilterEnum.是否, EnumFilterManager.Pause);
                        break;

                    case GroupColumnKeys.UnitStatus:
                        dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterEnum(EnumFilterManager.UnitStatus));
                        mSearchColumnType = new MSearchColumnType(column, FilterEnum.是否, EnumFilterManager.UnitStatus);
                        break;


                    case GroupColumnKeys.CampaignType:
                        // The only case that passes false as the second constructor flag;
                        // everything else passes true.
                        dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.CampaignType));
                        mSearchColumnType = new MSearchColumnType(column, FilterEnum.是否, EnumFilterManager.CampaignType);
                        break;

                    case GroupColumnKeys.OcpxActionType:
                        dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterEnum(EnumFilterManager.OcpxActionType));
                        mSearchColumnType = new MSearchColumnType(column, FilterEnum.是否, EnumFilterManager.OcpxActionType);
                        break;

                    case GroupColumnKeys.BidType:
                        dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterEnum(EnumFilterManager.BidType));
                        mSearchColumnType = new MSearchColumnType(column, FilterEnum.是否, EnumFilterManager.BidType);
                        break;

                    case GroupColumnKeys.ExpectCpa:
                        var title = column.Title;
                        // Uses a numeric filter whose condition comes from GetExpectCpaWhere, so a
                        // filter on this column also checks Group.CpaBid.
                        dataColumn = new ExGridDataColumn(column, title, true, true, new ExGridDataFilterDigit(GetExpectCpaWhere));
                        mSearchColumnType = new MSearchColumnType(column, FilterEnum.数字, ColumnName: title);
                        break;

                    case GroupColumnKeys.DeepConversionType:
                        dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterEnum(EnumFilterManager.DeepConversionType));
                        mSearchColumnType = new MSearchColumnType(column, FilterEnum.是否, EnumFilterManager.DeepConversionType);
                        break;

                    case GroupColumnKeys.PromotionTimeType:
                        // Enum filter whose selection is turned into SQL by GetPromotionTimeWhere
                        // instead of a plain equality.
                        dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterEnum(EnumFilterManager.PromotionTimeType, GetPromotionTimeWhere));
                        mSearchColumnType = new MSearchColumnType(column, FilterEnum.是否, EnumFilterManager.PromotionTimeType);
                        break;

                    case GroupColumnKeys.ScheduleTimeType:
                        // Enum filter whose selection is turned into SQL by GetScheduleTimeWhere.
                        dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterEnum(EnumFilterManager.ScheduleTimeType, GetScheduleTimeWhere));
                        mSearchColumnType = new MSearchColumnType(column, FilterEnum.是否, EnumFilterManager.ScheduleTimeType);
                        break;

                    case GroupColumnKeys.DayBudget:
                        var title2 = column.Title;
                        // Numeric filter whose condition is built by GetDayBudgetWhere, so it is
                        // not a plain comparison on the column.
                        dataColumn = new ExGridDataColumn(column, title2, true, true, new ExGridDataFilterDigit(GetDayBudgetWhere));
                        mSearchColumnType = new MSearchColumnType(column, FilterEnum.数字, ColumnName: title2);
                        break;

                    default:
                        var title1 = column.Title;
                        // Any name not listed above is treated as a plain numeric column with a
                        // default digit filter.
                        dataColumn = new ExGridDataColumn(column, title1, true, true, new ExGridDataFilterDigit());
                        mSearchColumnType = new MSearchColumnType(column, FilterEnum.数字, ColumnName: title1);
                        break;
                }
            }
            catch (Exception ex)
            {
                dataColumn = null;
                mSearchColumnType = null;
                LogHelper.LogHandle.Error("获取列错误：", ex);
            }
        }

        /// <summary>
        /// 日预算筛选条件
        /// </summary>
        private WhereBuilder GetDayBudgetWhere(SqlColumn column, MSearchFilter filter)
        {
            // Passes Group.DayBudgetSchedule along with the filtered column, so
            // FilterHelper.GetBudgetWhere can consider both.
            return FilterHelper.GetBudgetWhere(column, Group.DayBudgetSchedule, filter);
        }

        /// <summary>
        /// 期望CPA筛选条件
        /// </summary>
        private WhereBuilder GetExpectCpaWhere(SqlColumn column, MSearchFilter filter)
        {
            // Starts empty so the Between branch can append conditions to it, and so the catch
            // block has something to return.
            WhereBuilder where = new WhereBuilder();
            try
            {
                // IsNull requires both the column and Group.CpaBid to be null; a row with either
                // one set does not match.
                if (filter.FilterItem.FilterSign == EFilterSign.IsNull)
                {
                    where = (WhereBuilder)(column.Column == new Value((object)null));
                    where.And(Group.CpaBid == new Value((object)null));
                    return where;
                }
                // IsNotNull is the reverse: a row matches when either the column or Group.CpaBid
                // has a value.
                if (filter.FilterItem.FilterSign == EFilterSign.IsNotNull)
                {
                    where = (WhereBuilder)(column.Column != new Value((object)null));
                    where.Or(Group.CpaBid != new Value((object)null));
                    return where;
                }

                MSearchFilterItem item = filter.FilterItem;
                // With no value to compare against, null is returned and no condition is added for
                // this filter.
                if (item == null || item.ValueList == null || item.ValueList.Count <= 0)
                {
                    return null;
                }

                switch (item.FilterSign)
                {
                    // Equal matches when either field equals the value; NotEqual below requires
                    // both fields to differ.
                    case EFilterSign.Equal:
                        where = (WhereBuilder)(column.Column == new Value(item.ValueList[0]));
                        where.Or(Group.CpaBid == new Value(item.ValueList[0]));
                        break;
                    case EFilterSign.NotEqual:
                        where = (WhereBuilder)(column.Column != new Value(item.ValueList[0]));
                        where.And(Group.CpaBid != new Value(item.ValueList[0]));
                        break;
                    // Each comparison is made on the column and on Group.CpaBid separately,
                    // excludes zero on that side, and joins the two with Or; for "< 50" a row with
                    // column 30 matches, while a row whose only value is 0 does not.
                    case EFilterSign.LessThan:
                        {
                            where = (WhereBuilder)(column.Column < new Value(item.ValueList[0]));
                            where.And(column.Column != (Value)0);
                            WhereBuilder cpaWhere = (WhereBuilder)(Group.CpaBid < new Value(item.ValueList[0]));
                            cpaWhere.And(Group.CpaBid != (Value)0);
                            where.Or(cpaWhere);
                        }
                        break;
                    case EFilterSign.LessThanOrEqual:
                        {
                            where = (WhereBuilder)(column.Column <= new Value(item.ValueList[0]));
                            where.And(column.Column != (Value)0);
                            WhereBuilder cpaWhere = (WhereBuilder)(Group.CpaBid <= new Value(item.ValueList[0]));
                            cpaWhere.And(Group.CpaBid != (Value)0);
                            where.Or(cpaWhere);
                        }
                        break;
                    case EFilterSign.GreaterThan:
                        {
                            where = (WhereBuilder)(column.Column > new Value(item.ValueList[0]));
                            where.And(column.Column != (Value)0);
                            WhereBuilder cpaWhere = (WhereBuilder)(Group.CpaBid > new Value(item.ValueList[0]));
                            cpaWhere.And(Group.CpaBid != (Value)0);
                            where.Or(cpaWhere);
                        }
                        break;
                    case EFilterSign.GreaterThanOrEqual:
                        {
                            where = (WhereBuilder)(column.Column >= new Value(item.ValueList[0]));
                            where.And(column.Column != (Value)0);
                            WhereBuilder cpaWhere = (WhereBuilder)(Group.CpaBid >= new Value(item.ValueList[0]));
                            cpaWhere.And(Group.CpaBid != (Value)0);
                            where.Or(cpaWhere);
                        }
                        break;
                    // Between with two values, for example [10, 20], appends column >= 10, <= 20
                    // and != 0 to the empty builder, then ORs in the same range on Group.CpaBid;
                    // with one value only the lower bound is applied.
                    case EFilterSign.Between:
                        {
                            Value minValue = new Value(item.ValueList[0]);
                            Value maxValue = (Value)0;
                            if (item.ValueList.Count > 1)
                            {
                                maxValue = new Value(item.ValueList[1]);
                                where.And(column.Column >= minValue);
                                where.And(column.Column <= maxValue);
                                where.And(column.Column != (Value)0);
                                WhereBuilder cpaWhere = (WhereBuilder)(Group.CpaBid >= minValue);
                                cpaWhere.And(Group.CpaBid <= maxValue);
                                cpaWhere.And(Group.CpaBid != (Value)0);
                                where.Or(cpaWhere);
                            }
                            else
                            {
                                where.And(column.Column >= minValue);
                                where.And(column.Column != (Value)0);
                                WhereBuilder cpaWhere = (WhereBuilder)(Group.CpaBid >= minValue);
                                cpaWhere.And(Group.CpaBid != (Value)0);
                                where.Or(cpaWhere);
                            }
                        }
                        break;
                }
                // A sign with no case here returns the empty builder.
                return where;
            }
            catch (Exception ex)
            {
                // On an exception the builder is returned as far as it was built, so the condition
                // may be partial.
                LogHelper.LogHandle.Error("期望CPA筛选条件错误：", ex);
                return where;
            }
        }

        /// <summary>
        /// 投放时间筛选条件
        /// </summary>
        private WhereBuilder GetPromotionTimeWhere(SqlColumn column, MSearchFilter filter)
        {
            // Returned as is when the first value converts to zero or less, or when an exception
            // is caught.
            WhereBuilder where = new WhereBuilder();
            try
            {
                // Returns null, not an empty builder, when nothing is selected or when both
                // choices are selected.
                if (filter.FilterItem.ValueList == null || filter.FilterItem.ValueList.Count <= 0 || filter.FilterItem.ValueList.Count == 2)
                {
                    return null;
                }

                // A value that cannot be converted becomes 0 and so falls into the empty-builder
                // return below.
                int value = MyConvert.ToInt(filter.FilterItem.ValueList[0], 0);
                if (value <= 0)
                {
                    return where;
                }

                // A selected value of 2 matches rows whose column is null; any other positive
                // value matches rows where it is set. For example, ["2"] gives column IS NULL.
                if (value == 2)
                {
                    where &= column.Column == new Value((object)null);
                }
                else
                {
                    where &= column.Column != new Value((object)null);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogHandle.Error("投放时间筛选条件错误：", ex);
            }
            return where;
        }

        /// <summary>
        /// 投放时段筛选条件
        /// </summary>
        private WhereBuilder GetScheduleTimeWhere(SqlColumn column, MSearchFilter filter)
        {
            // Also returned when the filter sign is neither Equal, Contains nor NotEqual, in which
            // case no condition is added.
            WhereBuilder where = new WhereBuilder();
            try
            {
                if (filter.FilterItem.ValueList == null || filter.FilterItem.ValueList.Count <= 0)
                {
                    return where;
                }

                EFilterSign sign = filter.FilterItem.FilterSign;
                // Equal and Contains are handled the same way, and both return null when both
                // choices are selected.
                if (sign == EFilterSign.Equal || sign == EFilterSign.Contains)
                {
                    if (filter.FilterItem.ValueList.Count == 2)
                    {
                        return null;
                    }

                    // A selected value of 2 matches columns equal to neither ScheduleUnset1 nor
                    // ScheduleUnset2; any other value matches columns equal to one of them.
                    if (MyConvert.ToInt(filter.FilterItem.ValueList[0], 0) == 2)
                    {
                        where &= (column.Column != GroupColumnKeys.ScheduleUnset1) & (column.Column != GroupColumnKeys.ScheduleUnset2);
                    }
                    else
                    {
                        where &= (column.Column == GroupColumnKeys.ScheduleUnset1) | (column.Column == GroupColumnKeys.ScheduleUnset2);
                    }
                }
                else if (sign == EFilterSign.NotEqual)
                {
                    // For NotEqual with both choices selected, only rows equal to ScheduleBoth
                    // match, and the method returns at once.
                    if (filter.FilterItem.ValueList.Count == 2)
                    {
                        where &= column.Column == GroupColumnKeys.ScheduleBoth;
                        return where;
                    }

                    // The single-value NotEqual cases are the inverse of the Equal branch, so
                    // excluding the value 2 matches ScheduleUnset1 or ScheduleUnset2.
                    if (MyConvert.ToInt(filter.FilterItem.ValueList[0], 0) == 2)
                    {
                        where &= (column.Column == GroupColumnKeys.ScheduleUnset1) | (column.Column == GroupColumnKeys.ScheduleUnset2);
                    }
                    else
                    {
                        where &= (column.Column != GroupColumnKeys.ScheduleUnset1) & (column.Column != GroupColumnKeys.ScheduleUnset2);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and the builder is returned as far as it was built.
                LogHelper.LogHandle.Error("投放时段筛选条件错误：", ex);
            }
            return where;
        }
    }
}
