/*
 * Turns each SqlColumn of the plan editor query into a grid column definition and a multi-search
 * column definition, picking template, filter kind and flags by the column's lowercased name. Some
 * filters carry callbacks. TargetIdCallBackFilter passes the filter item to GetTenderFilter, which
 * builds a WhereBuilder on LocalStatus and RepeatTag from the item's values.
 * OptTargetCallBackFilter maps the chosen display names to ids through
 * EnumFilterManager.ConvertNameToType and compares the column with them. Errors are logged through
 * App.log and give null outputs, or the builder built so far in GetTenderFilter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor;
using static Prilarix.Data.V3.Database;
using System.Windows.Controls;
using Prilarix.HuiChuan.Client.Common;
using System.Windows.Threading;
using log4net;
using Prilarix.HuiChuan;


using System.Windows;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// 生成列
        /// </summary>
        /// <param name="aColumn"></param>
        void ConvertToColunm(SqlColumn aColumn, out ExGridDataColumn aDataGridColumn, out MSearchColumnType aSearchColumn)
        {


            // Any exception below is caught, logged and turned into two null outputs, so callers
            // must accept a null grid column and a null search column.
            try
            {
                // Both out parameters start as null, so cases that set only the grid column
                // (States, RepeatTag) give no search column, and States3 gives neither.
                aDataGridColumn = null;
                aSearchColumn = null;

                // The switch compares the lowercased name, so only case constants written in
                // lowercase can ever match; anything else falls to default.
                switch (aColumn.Name.ToLower())
                {
                    
                    // States3 yields no column at all, so it is left out of both the grid and the
                    // search panel.
                    case DataConvert.PlanEditor.States3:
                        break;
                    case DataConvert.PlanEditor.States:
                        // The template is built inside InvokeHelper.Invoke at
                        // DispatcherPriority.Normal and read right after the call, so it is only
                        // non-null here if the delegate has already run.
                        ExTemplate template = null;
                        InvokeHelper.Invoke(() =>
                        {
                            // The same DicItem list feeds both the combobox editor and the display
                            // template, so edited and shown values come from one list.
                            DicItem[] aDicItem = ExEnumManager.GetDenPlanTypeList();
                            template = new ExTemplate(TemplateFactory.GetDicItemComboboxEditor(aDicItem)
                            , null, TemplateFactory.GetDicItemComboboxDisplay(aDicItem));
                        }, null, true, DispatcherPriority.Normal);
                        // The filter pairs CommonFilterHelper.ErrorFilter with
                        // TargetIdCallBackFilter, so a search on this column is built through
                        // GetTenderFilter.
                        ExGridDataFilter allDataFilter = new ExGridDataFilter(JwDataGridFilterType.Common, CommonFilterHelper.ErrorFilter, this.TargetIdCallBackFilter);
                        // This overload takes the column name explicitly, and no search column is
                        // made here, so States appears only in the grid.
                        aDataGridColumn = new ExGridDataColumn(aColumn.Name, aColumn, template, false, true
                            , allDataFilter, null, 30);
                        break;
                    case DataConvert.PlanEditor.RepeatTag:
                        ExTemplate template2 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            // The repeat templates are built with an editor and a display template
                            // only, without a dictionary list.
                            template2 = new ExTemplate(TemplateFactory.GetRepeatTemplateEidtor()
                            , TemplateFactory.GetRepeatTemplateDisplay());
                        }, null, true, DispatcherPriority.Normal);
                        // The tag filter has no callback, so CommonFilterHelper.TagFilter alone
                        // decides the condition.
                        ExGridDataFilter allDataFilter2 = new ExGridDataFilter(JwDataGridFilterType.Common, CommonFilterHelper.TagFilter, null);
                        aDataGridColumn = new ExGridDataColumn(aColumn.Name, aColumn, template2, false, true
                            , allDataFilter2, null, 30);
                        break;
                    // SID, Optprice and State share a digit grid filter and a search column with
                    // FilterEnum.Nothing, so they are listed in search without an input filter.
                    case DataConvert.CommonColumns.SID:
                    case DataConvert.PlanEditor.Optprice:
                    case DataConvert.PlanEditor.State:
                        aDataGridColumn = new ExGridDataColumn(aColumn, false, true
                        , new ExGridDataFilterDigit());
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Nothing);
                        break;
                    // Tag and Extended3 below get the same text filter and simple search setup.
                    case DataConvert.PlanEditor.Tag:
                        aDataGridColumn = new ExGridDataColumn(aColumn, false, true
                        , new ExGridDataFilterText());
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Simple);
                        break;
                    case DataConvert.PlanEditor.Extended3:
                        aDataGridColumn = new ExGridDataColumn(aColumn, false, true
                        , new ExGridDataFilterText());
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Simple);
                        break;
                    // Email matches the Tag setup except that the first boolean argument is true.
                    case DataConvert.PlanEditor.Email:
                        aDataGridColumn = new ExGridDataColumn(aColumn, true, true
                            , new ExGridDataFilterText());
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Simple);
                        break;
                    // ChargeState also passes ExTemplateType.CommandButton, so its cells use the
                    // command button template instead of the default one.
                    case DataConvert.PlanEditor.ChargeState:
                        aDataGridColumn = new ExGridDataColumn(aColumn, true, true
                            , new ExGridDataFilterText(), null, null, null, null, ExTemplateType.CommandButton);
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Simple);
                        break;
                    case DataConvert.PlanEditor.Pause:
                        // In each enum case the grid filter and the search column take the same
                        // EnumFilterManager list, so both offer the same choices.
                        aDataGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;
                    case DataConvert.PlanEditor.Planstates:
                        aDataGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.PlanStates));
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Enum, EnumFilterManager.PlanStates);
                        break;
                    case DataConvert.PlanEditor.ChargeType:
                        aDataGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.ChargeType));
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Enum, EnumFilterManager.ChargeType);
                        break;
                    case DataConvert.PlanEditor.Bidstage:
                        aDataGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.BidStage));
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Enum, EnumFilterManager.BidStage);
                        break;
                    case DataConvert.PlanEditor.ConvertType:
                        aDataGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.ConvertType));
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Enum, EnumFilterManager.ConvertType);
                        break;
                    case DataConvert.PlanEditor.Optvalue:
                    case DataConvert.PlanEditor.Chargesum:
                        // The text filter carries OptTargetCallBackFilter, so the entered names
                        // are turned into ConvertType ids before the query is built.
                        var columnTypeFilter = new ExGridDataFilterText(OptTargetCallBackFilter);
                        aDataGridColumn = new ExGridDataColumn(aColumn, false, true, columnTypeFilter, null, null, null, null, ExTemplateType.Default);
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Enum,EnumFilterManager.ConvertType);
                        break;
                    case DataConvert.PlanEditor.Actmoney:
                        // Actmoney gets the same text filter with callback and the same search
                        // setup as Optvalue and Chargesum.
                        var columnTypeFilter2 = new ExGridDataFilterText(OptTargetCallBackFilter);
                        aDataGridColumn = new ExGridDataColumn(aColumn, false, true, columnTypeFilter2, null, null, null, null, ExTemplateType.Default);
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Enum, EnumFilterManager.ConvertType);
                        break;
                    case DataConvert.PlanEditor.OptTargetType:
                        aDataGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.ObjectiveType));
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Enum, EnumFilterManager.ObjectiveType);
                        break;
                    case DataConvert.PlanEditor.OptType:
                        aDataGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.OptTargetType));
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Enum, EnumFilterManager.OptTargetType);
                        break;
                    case DataConvert.PlanEditor.TargetId:
                        // The digit filter carries TargetIdCallBackFilter, so the query for
                        // TargetId is built by GetTenderFilter.
                        aDataGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterDigit(TargetIdCallBackFilter));
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Simple);
                        break;
                    default:
                        // Other columns get a title suffix from their name ending, checked in the
                        // order Name, Code, Title, so only the first match is added; for example
                        // title "Plan" with a name ending in the Name constant becomes "Plan_"
                        // followed by that constant.
                        string title = aColumn.Title;
                        if (aColumn.Name.EndsWith(DataConvert.PlanEditor.Name))
                        {
                            title += "_" + DataConvert.PlanEditor.Name;
                        }
                        else if (aColumn.Name.EndsWith(DataConvert.PlanEditor.Code))
                        {
                            title += "_" + DataConvert.PlanEditor.Code;
                        }
                        else if (aColumn.Name.EndsWith(DataConvert.PlanEditor.Title))
                        {
                            title += "_" + DataConvert.PlanEditor.Title;
                        }
                        // The same adjusted title goes to the grid column and the search column so
                        // both show one label.
                        aDataGridColumn = new ExGridDataColumn(aColumn, title, false, true
                        , new ExGridDataFilterDigit());
                        aSearchColumn = new MSearchColumnType(aColumn, FilterEnum.Nothing, null, title);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Both outputs are reset so a grid column built before a later failure is not
                // handed back alone.
                aDataGridColumn = null;
                aSearchColumn = null;

                App.log.Error("*ConvertToColunm", ex);
            }
        }
        /// <summary>
        /// 报价目标
        /// </summary>
        /// <param name="asColumn"></param>
        /// <param name="aSearchFilter"></param>
        /// <returns></returns>
        WhereBuilder TargetIdCallBackFilter(SqlColumn asColumn, MSearchFilter aSearchFilter)
        {
            // Only the filter item is passed on; the filter sign is not looked at on this path.
            MSearchFilterItem filteritem = aSearchFilter.FilterItem;
            return GetTenderFilter(asColumn, filteritem);
        }
        /// <summary>
        /// 成交总价 报价目标
        /// </summary>
        /// <param name="asColumn"></param>
        /// <param name="aSearchFilter"></param>
        /// <returns></returns>
        WhereBuilder OptTargetCallBackFilter(SqlColumn asColumn, MSearchFilter aSearchFilter)
        {
            try
            {
                // The builder starts empty and is returned unchanged for any sign other than Eq
                // and Nq.
                var whBuilder = new WhereBuilder();
                var enumIds = new List<int>();

                switch (aSearchFilter.FilterItem.FilterSign)
                {
                    case Control.EFilterSign.Eq:
                        var convertTypes = new Dictionary<long, long>();
                        // Keys are walked in dictionary order and kept when TextList has an equal
                        // string, so texts that are no key are dropped; if none match, the id
                        // array is empty.
                        foreach (var key in EnumFilterManager.ConvertNameToType.Keys)
                        {
                            if (aSearchFilter.FilterItem.TextList.Exist(t => t == key))
                            {
                                enumIds.Add(EnumFilterManager.ConvertNameToType[key]);
                            }
                        }
                        // The overloaded == between the column and the int array builds the
                        // condition from the collected ids.
                        whBuilder = asColumn.Column == enumIds.ToArray();
                        break;
                    // Nq collects the ids the same way and builds the opposite comparison with !=.
                    case Control.EFilterSign.Nq:
                        convertTypes = new Dictionary<long, long>();
                        foreach (var key in EnumFilterManager.ConvertNameToType.Keys)
                        {
                            if (aSearchFilter.FilterItem.TextList.Exist(t => t == key))
                            {
                                enumIds.Add(EnumFilterManager.ConvertNameToType[key]);
                            }
                        }
                        whBuilder = asColumn.Column != enumIds.ToArray();
                        break;
                }
                return whBuilder;
            }
            catch (Exception ex)
            {
                // On error the callback returns null rather than an empty builder.
                App.log.Error("RCI7UiLdhuU(125125)", ex);
                return null;
            }
        }
        /// <summary>
        /// 已收服务费 查询
        /// </summary>
        /// <param name="asColumn"></param>
        /// <param name="filteritem"></param>
        /// <returns></returns>
        WhereBuilder GetTenderFilter(SqlColumn asColumn, MSearchFilterItem filteritem)
        {
            WhereBuilder whBuilder = new WhereBuilder();
            WhereBuilder stateBuilder1 = new WhereBuilder();
            WhereBuilder stateBuilder2 = new WhereBuilder();
            try
            {
                var tmpColumnName = asColumn.Column;
                // tmp starts at 0, so a null ValueList or one with neither one nor two values
                // falls into the local branch below.
                int? tmp = 0;
                if (filteritem.ValueList != null && filteritem.ValueList.Count == 2)
                {//状态是本地
                    // stateBuilder1 matches a LocalStatus that is set (not "", not "-", not null);
                    // stateBuilder2 matches the other rows, so their OR spans both states.
                    stateBuilder1 = PlanEditor.LocalStatus != "" & PlanEditor.LocalStatus != "-" & PlanEditor.LocalStatus != new Prilarix.Data.V3.Value((object)null);
                    stateBuilder2 = PlanEditor.LocalStatus == "" | PlanEditor.LocalStatus == "-" | PlanEditor.LocalStatus == new Prilarix.Data.V3.Value((object)null);

                    whBuilder = stateBuilder1 | stateBuilder2;
                    // With two values selected tmp becomes null, which skips both branches below
                    // and keeps the OR of both states.
                    tmp = null;
                }
                if (filteritem.ValueList != null && filteritem.ValueList.Count == 1)
                {
                    // A single value is converted with ToInt(0), so a value that cannot be
                    // converted counts as 0 and selects the local branch; a ValueList that is not
                    // a List<object> makes the cast throw into the catch.
                    tmp = ((List<object>)filteritem.ValueList)[0].ToInt(0);
                }
                // Local rows: LocalStatus set, joined by Or with a RepeatTag that is neither 0 nor
                // null.
                if (tmp == 0 && tmp.HasValue)
                {//本地
                    whBuilder.And(PlanEditor.LocalStatus != "" & PlanEditor.LocalStatus != "-" & PlanEditor.LocalStatus != new Prilarix.Data.V3.Value((object)null));
                    whBuilder.Or(PlanEditor.RepeatTag != 0 & PlanEditor.RepeatTag != new Prilarix.Data.V3.Value((object)null));
                }
                // Server rows: LocalStatus empty, "-" or null, and also RepeatTag 0 or null.
                if (tmp == 1 && tmp.HasValue)
                {//服务器
                    whBuilder.And(PlanEditor.LocalStatus == "" | PlanEditor.LocalStatus == "-" | PlanEditor.LocalStatus == new Prilarix.Data.V3.Value((object)null));
                    whBuilder.And(PlanEditor.RepeatTag == 0 | PlanEditor.RepeatTag == new Prilarix.Data.V3.Value((object)null));
                }
            }
            catch (Exception ex)
            {
                App.log.Error("*RCI7UiLdhuU(125149)", ex);
                // On error the builder is returned as built so far, which may hold only part of
                // the conditions.
                return whBuilder;
            }
            return whBuilder;
        }
    }
}
