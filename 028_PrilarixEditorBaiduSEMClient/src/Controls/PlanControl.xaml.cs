/*
 * Builds the data-grid column and the matching search-panel column for one plan field, choosing a
 * layout by the field's exact name. Fields with special display need a template, converter or
 * fixed enum list, and each such case sets them up; every other field falls to a generic text
 * column whose description may gain a suffix-dependent note. The method only fills its two out
 * parameters, so the caller decides where the columns go.
 */
using Prilarix.Control;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.ExControl;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using PlatformConverter = Prilarix.Editor.SogouSEM.Client.Converter.PlatformConverter;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        #region 特殊字段处理
        /// <summary>
        /// Leaves searchCol null for date, hot-rank, status, schedule-time, device and bid-ratio
        /// fields, so callers must expect a grid column with no search column for those names.
        /// </summary>
        void GetColumn(SqlColumn col, out ExGridDataColumn gridCol, out MSearchColumnType searchCol)
        {
            // Both outputs start as null so any failure inside the try still leaves defined
            // values, possibly a grid column set before the failure with a null search column.
            gridCol = null;
            searchCol = null;
            try
            {
                switch (col.Name)
                {
                    case "createtime":
                    case "modifytime":
                        {
                            DataTemplate template = null;
                            // The resource lookup runs inside InvokeHelper.Invoke and writes the
                            // captured local, so template is read only after that call returns;
                            // FindResource throws when the key is missing, and that exception is
                            // logged by the catch below.
                            InvokeHelper.Invoke(() =>
                            {
                                template = this.FindResource("ModifyStateTemplate") as DataTemplate;
                            });
                            // Both timestamp fields share one template and a date filter wired to
                            // CommonFilterHelper.ErrorFilter; a resource that is not a
                            // DataTemplate gives a null template through the as cast.
                            gridCol = new ExGridDataColumn(col, template, false, true, new ExGridDataFilter(Control.JwDataGridFilterType.Date, CommonFilterHelper.ErrorFilter), null, 30);

                        }
                        break;
                    case "hotrank":
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(() =>
                            {
                                template = this.FindResource("HotRankTemplate") as DataTemplate;
                            });
                            // Hot rank uses an enum-style filter, but its values come from
                            // CommonFilterHelper.TagFilter rather than a local item list.
                            gridCol = new ExGridDataColumn(col, template, false, true, new ExGridDataFilter(Control.JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter), null, 30);
                        }
                        break;
                    case "sysstatus":
                        // PlatformConverter here is the alias declared in the using block, which
                        // points to the converter type in the Sogou client namespace.
                        gridCol = new ExGridDataColumn(col, false, true, converter: new PlatformConverter());
                        break;
                    case "regiontarget":
                    case "excluderegiontarget":
                        // Region fields get a custom filter with no items, and the search column
                        // is built from the whole SqlColumn object, while the other cases pass
                        // col.Column.
                        gridCol = new ExGridDataColumn(col, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom), converter: new RegionConverter());
                        searchCol = new MSearchColumnType(col, FilterEnum.Custom);
                        break;
                    case "audiencetarget":
                        gridCol = new ExGridDataColumn(col, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom), converter: new AudienceConverter());
                        // Audience targeting mirrors the region case but uses AudienceConverter
                        // and builds its search column from col.Column.
                        searchCol = new MSearchColumnType(col.Column, FilterEnum.Custom);
                        break;
                    case "regiontype":
                    case "excluderegiontype":
                        {
                            // One item list feeds both the grid filter and the search column, so
                            // both offer the same three values, 0, 1 and 2.
                            var items = new List<MEnumFilterItem>()
                            {
                                 new MEnumFilterItem(){ Text="用户意向",Value=0},
                                 new MEnumFilterItem(){ Text="常驻",Value=1},
                                 new MEnumFilterItem(){ Text="旅游",Value=2}

                            };
                            gridCol = new ExGridDataColumn(col, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items));
                            // The empty string is the search description, and isallexport is set
                            // for every enum-backed search column in this switch.
                            searchCol = new MSearchColumnType(col.Column, FilterEnum.Enum, items, "", isallexport: true);
                        }
                        break;
                    case "scheduletarget":
                        {
                            var items = new List<MEnumFilterItem>()
                            {
                                 new MEnumFilterItem(){ Text="全时段",Value=2},
                                 new MEnumFilterItem(){ Text="分时段",Value=1}
                            };
                            // Value 2 comes before 1 in the list, and grid filtering for this
                            // field also goes through the plan_scheduletarget delegate.
                            gridCol = new ExGridDataColumn(col, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items, new ExGridDataFilterCustomDelegate(plan_scheduletarget)));
                            searchCol = new MSearchColumnType(col.Column, FilterEnum.Enum, items, "", isallexport: true);
                        }
                        break;
                    case "schedulecompletedisplay":
                        {
                            var items = new List<MEnumFilterItem>()
                            {
                                 new MEnumFilterItem(){ Text="展示",Value=0},
                                 new MEnumFilterItem(){ Text="不展示",Value=1}
                                 
                            };
                            gridCol = new ExGridDataColumn(col, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items));
                            searchCol = new MSearchColumnType(col.Column, FilterEnum.Enum, items, "", isallexport: true);
                        }
                        break;
                    case "scheduletargetlayout":
                        {
                            var items = new List<MEnumFilterItem>()
                            {
                                 new MEnumFilterItem(){ Text="继承计划",Value=0},
                                 new MEnumFilterItem(){ Text="自定义时段",Value=1}
                            };
                            gridCol = new ExGridDataColumn(col, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, items));
                            searchCol = new MSearchColumnType(col.Column, FilterEnum.Enum, items, "", isallexport: true);
                        }
                        break;
                    case "planscheduletime":
                        // Schedule-time, device and bid-ratio columns use the editor template with
                        // filtering turned off, and none of them gets a search column.
                        gridCol = new ExGridDataColumn(col, false, true, new ExGridDataFilter(JwDataGridFilterType.None), templateType: ExTemplateType.Editor);
                        break;
                    case "deviceid":
                    case "excludedeviceid":
                    case "plandevicetarget":
                        gridCol = new ExGridDataColumn(col, false, true, new ExGridDataFilter(JwDataGridFilterType.None), templateType: ExTemplateType.Editor);
                        break;
                    case "biddevicepriceratio":
                        gridCol = new ExGridDataColumn(col, false, true, new ExGridDataFilter(JwDataGridFilterType.None), templateType: ExTemplateType.Editor);
                        break;
                    case "provincetarget":
                        // The area filter list is fetched separately for the grid and for the
                        // search column, so the two columns hold distinct list instances.
                        gridCol = new ExGridDataColumn(col, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.GetFilter(EMaterialType.Area)), converter: new ProvinceConvert());
                        searchCol = new MSearchColumnType(col.Column, FilterEnum.Enum, CommonFilterHelper.GetFilter(QuaveNor.EMaterialType.Area), "", "", true);
                        break;
                    default:
                        // For other columns, the title becomes the tooltip and search description.
                        // Names ending in "term" get a note appended that depends on their suffix.
                        string desc = col.Title;
                        // Order matters because each suffix contains the next: for
                        // "unionwebpageterm" the first test fails (it ends with "webpageterm"),
                        // the second fails (it ends with "unionwebpageterm"), and the third adds
                        // the union note; "pcwebpageterm" gets the second note and a name like
                        // "xterm" gets the first.
                        if (col.Name.EndsWith("term") && !col.Name.EndsWith("webpageterm"))
                        {
                            desc += "：时段号，放于END夜间段DAYTIME日间段其余时段";
                        }
                        else if (col.Name.EndsWith("webpageterm") && !col.Name.EndsWith("unionwebpageterm"))
                        {
                            desc += "：时段优先级，0择优、1优先PC网页端、2优先移动端、9仅PC网页端、10仅移动端";
                        }
                        else if (col.Name.EndsWith("unionwebpageterm"))
                        {
                            desc += "：联盟时段优先级，0择优、1优先PC网页端、2优先移动端、9仅PC网页端、10仅移动端";
                        }
                        string size = "";
                        // The name is lowered before the lookup in _warpLines, so a name matches
                        // there whatever its casing, while the switch above and the EndsWith tests
                        // compare case-sensitively.
                        if (_warpLines.Contains(col.Name.ToLower()))
                        {
                            size = "20";
                        }
                        // The grid column gets the extended description and a default filter; the
                        // search column is plain text with a size of "20" for names found in
                        // _warpLines and an empty size otherwise.
                        gridCol = new ExGridDataColumn(col, desc, false, true, new ExGridDataFilter());
                        searchCol = new MSearchColumnType(col.Column, FilterEnum.Text, null, desc, size, false);
                        break;

                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so the caller gets whatever outputs were
                // assigned before the failure instead of an exception.
                LogHelper.Log.Error("GetColumn", ex);
            }

        }
        #endregion
    }
}
