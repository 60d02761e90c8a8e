/*
 * Builds the grid's column set and the matching search-box field types. InitGridColoumn takes the
 * columns and a frozen-column count from GetGridColumns. It then initialises JwDataGrid_Content
 * with them, _searchCache and a descending sort on EditorTag. GetGridColumns places the
 * LocalStatus and EditorTag columns first, then adds each saved column whose name is a display
 * column, refilling _searchColumnTypes as it goes. GetColumnSetting decides the cell template,
 * grid filter and search type for each column name.
 */
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    public partial class ComponentGoodsContentDetailsControl : MainControlContent
    {
        #region 代码呈现

        /// <summary>
        /// 初始化表格的列
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                int freezingCount;
                List<ExGridDataColumn> columnList = this.GetGridColumns(out freezingCount);
                ExGridDataSort sort = new ExGridDataSort(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                this.JwDataGrid_Content.InitDataGrid<ExGridDataColumn>(_searchCache, columnList, sort, freezingCount, 100, 50, 2000);
            }
            catch (Exception ex)
            {
                Log.Error(LanguageHelper.InitDataGrid, ex);
            }
        }

        /// <summary>
        /// 获取表格的标题对应的字段
        /// </summary>
        /// <returns></returns>
        private List<ExGridDataColumn> GetGridColumns(out int count)
        {
            // The saved layout supplies order, width and fixed flags; its second output is not
            // used.
            var columnList = ColumnConfigHelper.GetColumnConfig(ComponentGoodsContentDetailsControl.RibbonColumnConfigs, out _);
            List<ExGridDataColumn> list = new List<ExGridDataColumn>();
            // The search types are rebuilt on each call so they follow the columns produced here.
            _searchColumnTypes = new List<MSearchColumnType>();

            //状态
            this.GetColumnSetting(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus, out ExGridDataColumn localstatus, out MSearchColumnType searchlocalstatus);
            // The status column goes to position 0 and the tag column to position 1, ahead of
            // every configured column.
            if (localstatus != null) list.Insert(0, localstatus);
            if (searchlocalstatus != null) _searchColumnTypes.Add(searchlocalstatus);

            //打标
            this.GetColumnSetting(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.EditorTag, out ExGridDataColumn editorTag, out MSearchColumnType searchEditorTag);
            if (editorTag != null) list.Insert(1, editorTag);
            if (searchEditorTag != null) _searchColumnTypes.Add(searchEditorTag);

            // The frozen count starts at 3 and grows by one for each configured fixed column; with
            // two fixed columns in the saved layout it reaches 5.
            count = 2 + 1;
            foreach (ExColumnConfigModel model in columnList)
            {
                // Configured names are lower-cased before the lookup in DisplayColumn; names not
                // found there are skipped, together with their fixed flag.
                if (Bll.BComponentGoodsContentDetails.DisplayColumn.TryGetValue(model.ColumnName.ToLower(), out Prilarix.Data.V3.SqlColumn column))
                {
                    this.GetColumnSetting(column, out ExGridDataColumn gridDataColumn, out MSearchColumnType SearchColumnType);
                    if (gridDataColumn != null)
                    {
                        gridDataColumn.Width = model.Width;
                        list.Add(gridDataColumn);
                    }
                    if (SearchColumnType != null) _searchColumnTypes.Add(SearchColumnType);
                    if (model.IsFixed) count++;
                }
            }
            return list;
        }

        /// <summary>
        /// 获取列名对应的表格列应该设置的参数，所需要的数据
        /// </summary>
        private void GetColumnSetting(Prilarix.Data.V3.SqlColumn a, out ExGridDataColumn b, out MSearchColumnType c)
        {
            try
            {
                // Both outputs start null, so a column that gets no grid or search setting leaves
                // them null and the caller skips it.
                b = null;
                c = null;

                string t = a.Name.ToLower();

                switch (t)
                {
                    case "localstatus":
                        DataTemplate localStatusTemplate = null;
                        // The template is read from the control's resources through
                        // InvokeHelper.Invoke at normal dispatcher priority, since WPF resources
                        // belong to the UI thread.
                        InvokeHelper.Invoke(() =>
                        {
                            localStatusTemplate = (this.Resources["LocalStatusColumn"] as DataGridTemplateColumn).CellTemplate;
                        }, null, true, DispatcherPriority.Normal);
                        // The status filter takes its options from CommonFilterHelper.ErrorFilter
                        // and builds its condition through LocalStatusCustomFilter; no search type
                        // is set, so this column is not offered in the search box.
                        ExGridDataFilter localStatusFilter = new ExGridDataFilter(Prilarix.Control.JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, this.LocalStatusCustomFilter);
                        b = new ExGridDataColumn(a.Name, a, localStatusTemplate, false, true, localStatusFilter, null, 30, null, null);
                        break;
                    case "editortag":
                        DataTemplate editorTagTemplate = null;
                        InvokeHelper.Invoke(() =>
                        {
                            editorTagTemplate = (this.Resources["EditorTagColumn"] as DataGridTemplateColumn).CellTemplate;
                        }, null, true, DispatcherPriority.Normal);
                        // The tag column filters by the options in CommonFilterHelper.TagFilter
                        // and, like the status column, has no search type.
                        ExGridDataFilter editorTagFilter = new ExGridDataFilter(Prilarix.Control.JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter, null);
                        b = new ExGridDataColumn(a.Name, a, editorTagTemplate, false, true, editorTagFilter, null, 30, null, null);
                        break;
                    case "account":
                    case "accountid":
                    case "user":
                    case "usertag":
                    case "createtime":
                    case "createuser":
                    case "createusertag":
                    case "edittime":
                    case "edituser":
                    case "edituserusertag":
                    case "predict":
                        // Identity, user and time columns get a text filter in the grid and a text
                        // search field.
                        b = new ExGridDataColumn(a, false, true, new ExGridDataFilterText(), null, null, null, null);
                        c = new MSearchColumnType(a, FilterEnum.Text);
                        break;
                    case "planname":
                        DataTemplate planNameTemplate = null;
                        InvokeHelper.Invoke(() =>
                        {
                            planNameTemplate = (this.Resources["PlanNameColumn"] as DataGridTemplateColumn).CellTemplate;
                        }, this, true, DispatcherPriority.Normal);
                        // The plan name is shown through its own template, without a grid filter
                        // or search field.
                        b = new ExGridDataColumn(a, planNameTemplate, false, true, null, null, null, null, null);
                        c = null;
                        break;
                    case "statis":
                        // statis uses a dynamic-property text block template, with a text filter
                        // and text search.
                        b = new ExGridDataColumn(a, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.DynamicPropertyDataGridTextBlock);
                        c = new MSearchColumnType(a, FilterEnum.Text);
                        break;
                    case "bindlevel":
                        // Enum columns use the same option source for the grid filter and the
                        // search field, so both offer the same choices.
                        b = new ExGridDataColumn(a, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel()), null, null, null, null);
                        c = new MSearchColumnType(a, FilterEnum.Enum, EnumFilterManager.BindLevel());
                        break;
                    case "pause":
                        b = new ExGridDataColumn(a, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause), null, null, null, null);
                        c = new MSearchColumnType(a, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;
                    case "status":
                        b = new ExGridDataColumn(a, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()), null, null, null, null);
                        c = new MSearchColumnType(a, FilterEnum.Enum, EnumFilterManager.ComponentStatus());
                        break;
                    default:
                        // Any other column is treated as numeric, with a digit filter and digit
                        // search, and its title gets a period suffix taken from the name ending.
                        string title = a.Title;
                        if (a.Name.EndsWith("_td"))
                        {
                            title += "（" + LanguageHelper.Today + "）";
                        }
                        else if (a.Name.EndsWith("_td7"))
                        {
                            title += "（" + LanguageHelper.Last7Day + "）";
                        }
                        else if (a.Name.EndsWith("_last7"))
                        {
                            title += "（" + LanguageHelper.Last7Day + "）";
                        }
                        b = new ExGridDataColumn(a, title, false, true, new ExGridDataFilterDigit(), null, null, null, null);
                        c = new MSearchColumnType(a, FilterEnum.Digit, null, title, "", true);
                        break;
                }
            }
            catch (Exception ex)
            {
                // On failure both outputs are null, so the column is left out of the grid and the
                // search box.
                b = null;
                c = null;
                Log.Error("获取列名对应的表格列应该设置的参数，所需要的数据" + LanguageHelper.TitleException, ex);
            }
        }

        #endregion
    }
}
