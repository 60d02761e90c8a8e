/*
 * Maps each column of the ad-group grid to a grid column definition and, for most columns, a
 * search-panel column definition, choosing the filter kind, template and search mode from the
 * column's name. CreateGridDataColumn does the mapping through a chain of name comparisons. For
 * three columns it runs a helper object's method through InvokeHelper.Invoke and then reads that
 * object's _tempalte field into the grid column. The error column's grid filter calls back into
 * ErrorFilterWhere, which turns the selected enum value into a WhereBuilder over
 * GroupEditor.LocalStatus and GroupEditor.RepeatTag.
 */
using System;
using static Prilarix.Data.V3.Sem;
using PysCD2ned5p5o9KX8a;
using rbfIxrGmYStpA1KjPD;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.ExControl;
using QuaveNor;
using PlatformConverter = Prilarix.Editor.SogouSEM.Client.Converter.PlatformConverter;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class GroupControl : MainControlContent
    {
        /// <summary>
        /// Names are compared exactly, so the first matching branch wins, and any unmatched name
        /// falls to the generic text column at the end. Both outputs come back null when an
        /// exception is caught or when the platform list can't be loaded, so callers must expect a
        /// null columnDataTemplate.
        /// </summary>
        private void CreateGridDataColumn(Column column, out ExGridDataColumn columnDataTemplate, out MSearchColumnType mseachColumn)
        {
            try
            {
                // Assigning both out parameters up front lets the early return in the platform
                // branch compile and leave them null.
                columnDataTemplate = null;
                mseachColumn = null;
                string name = column.Name;
                if (name == "templateuv")
                {
                    // The helper's _tempalte is cleared, its abb method is run through
                    // InvokeHelper.Invoke at Normal dispatcher priority, and whatever _tempalte
                    // holds afterwards becomes the column's template, passed on as is even if
                    // still null.
                    cg errorClosure = new cg();
                    errorClosure.aba = this;
                    errorClosure._tempalte = null;
                    InvokeHelper.Invoke(new Action(errorClosure.abb), null, true, DispatcherPriority.Normal);
                    SqlColumn sqlColumn = (SqlColumn)column;
                    // The custom delegate sends this filter's query building to ErrorFilterWhere
                    // below, and no search column is produced for the error column.
                    ExGridDataFilter errorFilter = new ExGridDataFilter(JwDataGridFilterType.SelectEnum, CommonFilterHelper.ErrorFilter, new ExGridDataFilterCustomDelegate(this.ErrorFilterWhere));
                    columnDataTemplate = new ExGridDataColumn(sqlColumn, errorClosure._tempalte, false, true, errorFilter, null, new double?(30.0), default(double?), default(double?));
                    mseachColumn = null;
                }
                else if (name == "userid")
                {
                    ch tagClosure = new ch();
                    tagClosure.abc = this;
                    tagClosure._tempalte = null;
                    InvokeHelper.Invoke(new Action(tagClosure.abd), null, true, DispatcherPriority.Normal);
                    SqlColumn sqlColumn2 = (SqlColumn)column;
                    // userid follows the same template pattern but uses the group-tag list with no
                    // custom delegate, and it also gets no search column.
                    ExGridDataFilter tagFilter = new ExGridDataFilter(JwDataGridFilterType.SelectEnum, CommonFilterHelper.GroupTagFilter, null);
                    columnDataTemplate = new ExGridDataColumn(sqlColumn2, tagClosure._tempalte, false, true, tagFilter, null, new double?(30.0), default(double?), default(double?));
                    mseachColumn = null;
                }
                else if (name == "createtime")
                {
                    SqlColumn sqlColumn3 = (SqlColumn)column;
                    columnDataTemplate = new ExGridDataColumn(sqlColumn3, false, true, new ExGridDataFilter(JwDataGridFilterType.NumberRange, null, null), null, null, null, null, ExTemplateType.Default);
                    // Create time is shown and filtered like the other date columns, and is
                    // searched as a date range.
                    mseachColumn = new MSearchColumnType(column, FilterEnum.InputDateRange, null, "", "", true);
                }
                else if (name == "modifiedtime")
                {
                    SqlColumn sqlColumn4 = (SqlColumn)column;
                    columnDataTemplate = new ExGridDataColumn(sqlColumn4, false, true, new ExGridDataFilter(JwDataGridFilterType.NumberRange, null, null), null, null, null, null, ExTemplateType.Default);
                    // Differs from createtime only in passing false as the last MSearchColumnType
                    // argument, the same setting the next group of names uses.
                    mseachColumn = new MSearchColumnType(column, FilterEnum.InputDateRange, null, "", "", false);
                }
                else if (name == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(11790) || name == "lastmodifiedtime" || name == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(11806))
                {
                    SqlColumn sqlColumn5 = (SqlColumn)column;
                    columnDataTemplate = new ExGridDataColumn(sqlColumn5, false, true, new ExGridDataFilter(JwDataGridFilterType.NumberRange, null, null), null, null, null, null, ExTemplateType.Default);
                    mseachColumn = new MSearchColumnType(column, FilterEnum.InputDateRange, null, "", "", false);
                }
                else if (name == "pausedtime")
                {
                    SqlColumn sqlColumn6 = (SqlColumn)column;
                    columnDataTemplate = new ExGridDataColumn(sqlColumn6, false, true, new ExGridDataFilter(JwDataGridFilterType.NumberRange, null, null), null, null, null, null, ExTemplateType.Default);
                    mseachColumn = new MSearchColumnType(column, FilterEnum.InputDateRange, null, "", "", true);
                }
                else if (name == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(11844) || name == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(11868) || name == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(11896) || name == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(11928))
                {
                    // These four names share the numeric-range grid filter and the date-range
                    // search with the last flag set to true, as createtime and pausedtime do.
                    SqlColumn sqlColumn13 = (SqlColumn)column;
                    columnDataTemplate = new ExGridDataColumn(sqlColumn13, false, true, new ExGridDataFilter(JwDataGridFilterType.NumberRange, null, null), null, null, null, null, ExTemplateType.Default);
                    mseachColumn = new MSearchColumnType(column, FilterEnum.InputDateRange, null, "", "", true);
                }
                else if (name == "localstatus")
                {
                    // The grid filter and the search column reuse this one two-item list, mapping
                    // 无 (none) to 0 and 有 (present) to 1. The repeattag branch builds an identical
                    // list.
                    List<MEnumFilterItem> list = new List<MEnumFilterItem>();
                    list.Add(new MEnumFilterItem
                    {
                        Text = "无",
                        Value = 0L
                    });
                    list.Add(new MEnumFilterItem
                    {
                        Text = "有",
                        Value = 1L
                    });
                    SqlColumn sqlColumn7 = (SqlColumn)column;
                    columnDataTemplate = new ExGridDataColumn(sqlColumn7, false, true, new ExGridDataFilter(JwDataGridFilterType.SelectEnum, list, null), null, null, null, null, ExTemplateType.Default);
                    mseachColumn = new MSearchColumnType(column, FilterEnum.SelectEnum, list, "", "", true);
                }
                else if (name == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(12012) || name == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(12042))
                {
                    SqlColumn sqlColumn14 = (SqlColumn)column;
                    // The numeric-range grid filter here is evaluated through
                    // FilterLongWithDefault and shown with a button template, while the search
                    // panel still treats the column as a date range.
                    columnDataTemplate = new ExGridDataColumn(sqlColumn14, false, true, new ExGridDataFilter(JwDataGridFilterType.NumberRange, null, new ExGridDataFilterCustomDelegate(this.FilterLongWithDefault)), null, null, null, null, ExTemplateType.Button);
                    mseachColumn = new MSearchColumnType(column, FilterEnum.InputDateRange, null, "", "", true);
                }
                else if (name == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(12082))
                {
                    SqlColumn sqlColumn15 = (SqlColumn)column;
                    // This is the only branch that passes true as the first flag after the column
                    // to ExGridDataColumn.
                    columnDataTemplate = new ExGridDataColumn(sqlColumn15, true, true, new ExGridDataFilter(JwDataGridFilterType.NumberRange, null, null), null, null, null, null, ExTemplateType.Default);
                    mseachColumn = new MSearchColumnType(column, FilterEnum.InputDateRange, null, "", "", true);
                }
                else if (name == "repeattag")
                {
                    List<MEnumFilterItem> list = new List<MEnumFilterItem>();
                    list.Add(new MEnumFilterItem
                    {
                        Text = "无",
                        Value = 0L
                    });
                    list.Add(new MEnumFilterItem
                    {
                        Text = "有",
                        Value = 1L
                    });
                    SqlColumn sqlColumn8 = (SqlColumn)column;
                    columnDataTemplate = new ExGridDataColumn(sqlColumn8, false, true, new ExGridDataFilter(JwDataGridFilterType.SelectEnum, list, null), null, null, null, null, ExTemplateType.Default);
                    mseachColumn = new MSearchColumnType(column, FilterEnum.SelectEnum, list, "", "", true);
                }
                else if (name == "platform")
                {
                    ci platformClosure = new ci();
                    platformClosure.abe = this;
                    // If the ad-group platform list comes back null, the method logs the failure
                    // and returns with both outputs still null from the initial assignment.
                    List<MEnumFilterItem> filter = CommonFilterHelper.GetFilter(EMaterialType.AdGroup);
                    if (filter == null)
                    {
                        K51w97jcflVhllat8D.Ic16V1Bxx.Error("获取目标平台列表失败");
                        return;
                    }
                    platformClosure._tempalte = null;
                    InvokeHelper.Invoke(new Action(platformClosure.abf), null, true, DispatcherPriority.Normal);
                    SqlColumn sqlColumn9 = (SqlColumn)column;
                    // Platform selections are matched through FilterLong, and the same list feeds
                    // the search panel's enum selector.
                    ExGridDataFilter platformFilter = new ExGridDataFilter(JwDataGridFilterType.SelectEnum, filter, new ExGridDataFilterCustomDelegate(this.FilterLong));
                    columnDataTemplate = new ExGridDataColumn(sqlColumn9, platformClosure._tempalte, false, true, platformFilter, null, null, null, null);
                    mseachColumn = new MSearchColumnType(column, FilterEnum.SelectEnum, filter, "", "", true);
                }
                else if (name == "rejectreason")
                {
                    SqlColumn sqlColumn10 = (SqlColumn)column;
                    // The button columns from here on use a Clear grid filter and FilterEnum.None
                    // in search. Among them only rejectreason passes false as the last search
                    // flag.
                    columnDataTemplate = new ExGridDataColumn(sqlColumn10, false, true, new ExGridDataFilter(JwDataGridFilterType.Clear, null, null), null, null, null, null, ExTemplateType.Button);
                    mseachColumn = new MSearchColumnType(column, FilterEnum.None, null, "", "", false);
                }
                else if (name == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(12138))
                {
                    SqlColumn sqlColumn16 = (SqlColumn)column;
                    // A FilterString delegate is attached even though the grid filter type is
                    // Clear. The next branch does the same with FilterLongWithDefaultPc.
                    columnDataTemplate = new ExGridDataColumn(sqlColumn16, false, true, new ExGridDataFilter(JwDataGridFilterType.Clear, null, new ExGridDataFilterCustomDelegate(this.FilterString)), null, null, null, null, ExTemplateType.Button);
                    mseachColumn = new MSearchColumnType(column, FilterEnum.None, null, "", "", true);
                }
                else if (name == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(12162))
                {
                    SqlColumn sqlColumn17 = (SqlColumn)column;
                    columnDataTemplate = new ExGridDataColumn(sqlColumn17, false, true, new ExGridDataFilter(JwDataGridFilterType.Clear, null, new ExGridDataFilterCustomDelegate(this.FilterLongWithDefaultPc)), null, null, null, null, ExTemplateType.Button);
                    mseachColumn = new MSearchColumnType(column, FilterEnum.None, null, "", "", true);
                }
                else if (name == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(12190) || name == j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(12230))
                {
                    SqlColumn sqlColumn11 = (SqlColumn)column;
                    columnDataTemplate = new ExGridDataColumn(sqlColumn11, false, true, new ExGridDataFilter(JwDataGridFilterType.Clear, null, null), null, null, null, null, ExTemplateType.Button);
                    mseachColumn = new MSearchColumnType(column, FilterEnum.None, null, "", "", true);
                }
                else
                {
                    string text = column.Title;
                    // The suffix checks use the name as given, so they are case-sensitive, while
                    // the remote-search lookup below lower-cases it first. Only the first matching
                    // suffix adds its hint. For example, a name ending in label gets the
                    // ID:tag-name hint telling users to separate several entries with |.
                    if (column.Name.EndsWith("label"))
                    {
                        text += "(ID:标签名) \n多个之间使用|分割";
                    }
                    else if (column.Name.EndsWith("interest"))
                    {
                        text += "(ID:定向行业名) \n多个之间使用|分割";
                    }
                    else if (column.Name.EndsWith("district"))
                    {
                        text += "(ID:商圈名) \n多个之间使用|分割";
                    }
                    string tip = "";
                    // A column listed in _remoteSearchColumns gets the |远程搜索 (remote search) tip
                    // in the search panel. Every other column gets an empty tip.
                    if (GroupControl._remoteSearchColumns.Contains(column.Name.ToLower()))
                    {
                        tip = "|远程搜索";
                    }
                    SqlColumn sqlColumn12 = (SqlColumn)column;
                    // The extended title serves as both the grid column text and the search
                    // column's text.
                    columnDataTemplate = new ExGridDataColumn(sqlColumn12, text, false, true, new ExGridDataFilter(JwDataGridFilterType.Clear, null, null), null, null, null, null, ExTemplateType.Default);
                    mseachColumn = new MSearchColumnType(column, FilterEnum.None, null, text, tip, false);
                }
            }
            catch (Exception exception)
            {
                // Any failure while building either definition nulls both outputs, so a failed
                // build never returns one definition without the other.
                columnDataTemplate = null;
                mseachColumn = null;
                K51w97jcflVhllat8D.Ic16V1Bxx.Error("GroupControl->InitColumns->生成待查询的对象出错", exception);
            }
        }

        /// <summary>
        /// Builds the query for the error column's enum filter from the first selected value. It
        /// returns null when exactly two values are selected, and returns the builder as built so
        /// far if an exception is thrown.
        /// </summary>
        private WhereBuilder ErrorFilterWhere(SqlColumn column, MSearchFilter filter)
        {
            WhereBuilder whereBuilder = new WhereBuilder();
            try
            {
                string column2 = column.Name;
                MSearchFilterItem filterItem = filter.FilterItem;
                int num = 0;
                if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
                {
                    return null;
                }
                // A null or empty ValueList leaves num at 0. For example, ValueList ["1"] gives
                // num 1 and takes the else branch.
                if (filterItem.ValueList != null && filterItem.ValueList.Count > 0)
                {
                    num = MyConvert.ToInt(filterItem.ValueList[0], 0);
                }
                if (num == 0)
                {
                    // num 0 selects rows whose LocalStatus is set, not empty and not NoAction, or
                    // whose RepeatTag is nonzero and not null. The builder is replaced by the
                    // combined LocalStatus expression before the RepeatTag condition is joined
                    // with Or.
                    whereBuilder = (GroupEditor.LocalStatus != "" & GroupEditor.LocalStatus != "NoAction" & GroupEditor.LocalStatus != new Value(null));
                    whereBuilder.Or(GroupEditor.RepeatTag != 0 & GroupEditor.RepeatTag != new Value(null));
                }
                else
                {
                    // Any other value selects the complement: LocalStatus empty, NoAction or null,
                    // and RepeatTag 0 or null, with the two conditions joined by And.
                    whereBuilder.And(GroupEditor.LocalStatus == "" | GroupEditor.LocalStatus == "NoAction" | GroupEditor.LocalStatus == new Value(null));
                    whereBuilder.And(GroupEditor.RepeatTag == 0 | GroupEditor.RepeatTag == new Value(null));
                }
                return whereBuilder;
            }
            catch (Exception exception)
            {
                K51w97jcflVhllat8D.Ic16V1Bxx.Error("GroupControl->ErrorFilterWhere->自定义查询失败", exception);
                return whereBuilder;
            }
        }
    }
}
