/*
 * Setup half of the same control. The constructor builds the SearchCache from a component query
 * joined to the component list, the account table and report statistics, keyed by component ID and
 * account ID. It then wires the buttons, the grid callbacks, the advanced search combo and the
 * AutoEdit panel. GetGridColumn builds the grid columns from the user's column configuration and
 * refills the static _AdvSearchColumnType that the advanced search dialogs read.
 * GetGridColumnEvent picks each column's filter, template and search type from its name, and
 * GetErrorWhere turns the status filter choice into conditions on LocalStatus.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using static Prilarix.Data.V3.HuiChuan;
using GHNq0XPexM8iHBgsEQ;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    public partial class ComponentPhoneControl : MainControlContent
    {
        /// <summary>
        /// Column keys passed to ColumnConfigHelper.GetColumnConfig, which returns the order,
        /// widths and fixed flags GetGridColumn applies.
        /// </summary>
        private static readonly List<ColumnConfigEnum> ConfigList = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.PlanPhoneName,
            ColumnConfigEnum.PlanPhoneCreateTime,
            ColumnConfigEnum.PlanPhoneStatus,
            ColumnConfigEnum.PlanPhoneVideoNum,
            ColumnConfigEnum.PlanPhoneOclickRatio,
            ColumnConfigEnum.PlanPhoneOfferPrice,
            ColumnConfigEnum.PlanPhoneMediaNum,
            ColumnConfigEnum.PlanPhoneDay1
        };
        /// <summary>
        /// Static, so all instances share it. Each GetGridColumn or InitAdvSearchColumnType call
        /// replaces it, and the last control to build its columns decides what the advanced search
        /// dialogs offer.
        /// </summary>
        private static List<MSearchColumnType> _AdvSearchColumnType = new List<MSearchColumnType>();
        private readonly string _AdvSearchControlName = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(161758);
        /// <summary>
        /// Null until DiagnosisDic runs. It maps AutoEdit condition names to the SqlColumns those
        /// edits read and write.
        /// </summary>
        private Dictionary<string, SqlColumn> _ConditionDic = null;
        private SearchCache _SearchCache;
        private ExGridDataCondition _ExGridDataCondition;
        /// <summary>
        /// Passed to dialogs, managers and tracking so they all work on phone components.
        /// </summary>
        private Model.ELocalMateriayType _ELocalMateriayType = ELocalMateriayType.Phone;

        /// <summary>
        /// The order of steps matters. The XAML-named elements exist only after
        /// InitializeComponent, and InitEvents attaches handlers to them and calls IniAdvSearch.
        /// _SearchCache must exist before the grid's LoadData callback can run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentPhoneControl()
        {
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // Rows in the cache are identified by the pair of component ID and account ID.
            _SearchCache = new SearchCache(GetSearchCommand(), new Column[] { ComponentPhoneEditor.ComponentID, Data.V3.HuiChuan.Account.AccountId });
            InitEvents();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitEvents()
        {
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            ButtonBoxItem_Delete.Click += Button_Delete_Click;
            ButtonBoxItem_DeleteReAdd.Click += Button_DeleteReAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            ButtonBoxItem_WordEdit.Click += Button_WordEdit_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            JwButtonBoxItem_Upload.Click += Button_Upload_Click;

            // The grid pulls its search indexes and rows through these two delegates, both defined
            // in the other half of the class.
            this.JwDataGrid_Content.GetSearchIndex = JwDataGrid_GetSearchIndex;
            this.JwDataGrid_Content.LoadData = JwDataGrid_LoadData;
            this.JwDataGrid_Content.SearchWatermark = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(155494);
            this.JwDataGrid_Content.SearchUnique = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(161790) + 307.ToString();
            this.JwDataGrid_Content.SelectedKeysChanged += JwDataGrid_SelectedKeysChanged;
            this.JwDataGrid_Content.TrackingFilterEvent += TrackingFilter;
            this.JwDataGrid_Content.TrackingSortChangedEvent += TrackingSortChanged;
            this.JwDataGrid_Content.TrackingTextSearchEvent += TrackingTextSearch;

            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20006);
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(20018);
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearch_ButtonEditClick;
            IniAdvSearch();

            this.AutoEdit.SetControl(ELocalMateriayType.Phone);
            this.AutoEdit.ChangedEvent += AutoEdit_Changed;
            this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            this.AutoEdit.JwButtonClick += AutoEdit_ButtonClick;
            this.AutoEdit.LoadData(null);
        }

        /// <summary>
        /// Selects the display columns for the component editor. The inner joins drop components
        /// with no component-list or account row. The left join keeps components that have no
        /// report statistics.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Command GetSearchCommand()
        {
            Command command = ComponentPhoneEditor.Select(BComponentPhone.DisplayColumn.Values.ToArray());
            command.InnerJoin(ComponentList, new ColumnPair[] { new ColumnPair(ComponentPhoneEditor.ComponentID, ComponentList.ComponentId) });
            command.InnerJoin(Data.V3.HuiChuan.Account, new ColumnPair[] { new ColumnPair(ComponentList.AccountId, Data.V3.HuiChuan.Account.AccountId) });
            command.LeftJoin(ComponentReportStatis, new ColumnPair[] { new ColumnPair(ComponentList.ComponentId, ComponentReportStatis.ComponentId) });
            return command;
        }

        #region vision
        /// <summary>
        /// 初始化表格表头
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitGridColoumn()
        {
            // Builds the columns and gives them to the grid with the shared cache, the
            // fixed-column count and a default descending sort on EditorTag. Failures are logged
            // and leave the grid uninitialized.
            try
            {
                int index;
                var columnList = GetGridColumn(out index);
                ExGridDataSort _ExGridDataSort = new ExGridDataSort(ComponentPhoneEditor.EditorTag, ListSortDirection.Descending);

                this.JwDataGrid_Content.InitDataGrid(_SearchCache, columnList, _ExGridDataSort, index);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19634), ex);
            }
        }

        /// <summary>
        /// LocalStatus goes to position 0 and EditorTag to position 1, followed by the configured
        /// columns with their saved widths. The fixed-column count starts at 3 and rises by one for
        /// each fixed configured column that exists in DisplayColumn; for example, two such columns
        /// give 5. Insert at 1 needs the LocalStatus column to be present first, because an empty
        /// list throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ExGridDataColumn> GetGridColumn(out int index)
        {
            int mIndex;
            var columnConfigModelList = ColumnConfigHelper.GetColumnConfig(ConfigList, out mIndex);

            List<ExGridDataColumn> _ColumnList = new List<ExGridDataColumn>();
            _AdvSearchColumnType = new List<MSearchColumnType>();

            ExGridDataColumn tempExGridDataColumn;
            MSearchColumnType tempMSearchColumnType;
            GetGridColumnEvent(ComponentPhoneEditor.LocalStatus, out tempExGridDataColumn, out tempMSearchColumnType);
            if (tempExGridDataColumn != null)
            {
                _ColumnList.Insert(0, tempExGridDataColumn);
            }
            if (tempMSearchColumnType != null)
            {
                _AdvSearchColumnType.Add(tempMSearchColumnType);
            }
            GetGridColumnEvent(ComponentPhoneEditor.EditorTag, out tempExGridDataColumn, out tempMSearchColumnType);
            if (tempExGridDataColumn != null)
            {
                _ColumnList.Insert(1, tempExGridDataColumn);
            }
            if (tempMSearchColumnType != null)
            {
                _AdvSearchColumnType.Add(tempMSearchColumnType);
            }


            index = 2 + 1;
            foreach (var item in columnConfigModelList)
            {
                SqlColumn column;
                // The config name is lowercased for the lookup. Names missing from DisplayColumn
                // are skipped and do not add to the fixed count, even when they are marked fixed.
                if (BComponentPhone.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out column))
                {
                    GetGridColumnEvent(column, out tempExGridDataColumn, out tempMSearchColumnType);
                    if (tempExGridDataColumn != null)
                    {
                        tempExGridDataColumn.Width = item.Width;
                        _ColumnList.Add(tempExGridDataColumn);
                    }
                    if (tempMSearchColumnType != null)
                    {
                        _AdvSearchColumnType.Add(tempMSearchColumnType);
                    }
                    if (item.IsFixed) index++;
                }
            }

            return _ColumnList;
        }

        /// <summary>
        /// Picks the column setup by comparing the lowercased name with fixed strings. Two names
        /// get resource cell templates, a width of 30 and no search type, so they never reach
        /// advanced search. The other named cases get text or enum filters. Every other name gets a
        /// digit filter, with a title suffix chosen by how the name ends. Both outputs start as
        /// null, and the catch resets them as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetGridColumnEvent(SqlColumn columnItem, out ExGridDataColumn ExGridDataColumn, out MSearchColumnType AdvSearchColumnType)
        {
            try
            {
                ExGridDataColumn = null;
                AdvSearchColumnType = null;
                var itemName = columnItem.Name.ToLower();

                switch (itemName)
                {
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(23938):
                        {
                            DataTemplate _tempalte = null;
                            // The resource lookup runs through InvokeHelper.Invoke. If the
                            // resource is not a DataGridTemplateColumn, as gives null and
                            // .CellTemplate throws; the catch handles it.
                            InvokeHelper.Invoke(new Action(() => _tempalte = (this.Resources[hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(462602)] as DataGridTemplateColumn).CellTemplate), null, true, DispatcherPriority.Normal);
                            // This column's enum filter builds its condition through
                            // ErrorFilterWhere instead of a plain value match.
                            ExGridDataColumn = new ExGridDataColumn(columnItem.Name, columnItem, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, ErrorFilterWhere), width: 30);
                        }
                        break;
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(11596):
                        {
                            DataTemplate _tempalte = null;
                            InvokeHelper.Invoke(new Action(() => _tempalte = (this.Resources[hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(107674)] as DataGridTemplateColumn).CellTemplate), null, true, DispatcherPriority.Normal);
                            ExGridDataColumn = new ExGridDataColumn(columnItem.Name, columnItem, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter), width: 30);
                        }
                        break;
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19680):
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19702):
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19728):
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24096):
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24078):
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24168):
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24152):
                        {
                            ExGridDataColumn = new ExGridDataColumn(columnItem, false, true, new ExGridDataFilterText());
                            AdvSearchColumnType = new MSearchColumnType(columnItem, FilterEnum.String);
                        }
                        break;
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(160930):
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(143934):
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(155350):
                        {
                            ExGridDataColumn = new ExGridDataColumn(columnItem, false, true, new ExGridDataFilterText());
                            AdvSearchColumnType = new MSearchColumnType(columnItem, FilterEnum.String);
                        }
                        break;
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(155394):
                        {
                            ExGridDataColumn = new ExGridDataColumn(columnItem, true, true, new ExGridDataFilterText(), template: ExTemplateType.Text);
                            AdvSearchColumnType = new MSearchColumnType(columnItem, FilterEnum.String);
                        }
                        break;
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(155420):
                        {
                            ExGridDataColumn = new ExGridDataColumn(columnItem, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel()));
                            AdvSearchColumnType = new MSearchColumnType(columnItem, FilterEnum.Enum, EnumFilterManager.BindLevel());
                        }
                        break;
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24188):
                        {
                            ExGridDataColumn = new ExGridDataColumn(columnItem, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                            AdvSearchColumnType = new MSearchColumnType(columnItem, FilterEnum.Enum, EnumFilterManager.Pause);
                        }
                        break;
                    case string _ when itemName == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(11786):
                        {
                            ExGridDataColumn = new ExGridDataColumn(columnItem, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()));
                            AdvSearchColumnType = new MSearchColumnType(columnItem, FilterEnum.Enum, EnumFilterManager.ComponentStatus());
                        }
                        break;
                    default:
                        {
                            var headerTitle = columnItem.Title;

                            // These EndsWith checks use the original Name, not the lowercased one,
                            // and are case-sensitive. The first suffix that matches decides the
                            // title.
                            if (columnItem.Name.EndsWith(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19808)))
                            {
                                headerTitle += hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19820);
                            }
                            else if (columnItem.Name.EndsWith(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19828)))
                            {
                                headerTitle += hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19840);
                            }
                            else if (columnItem.Name.EndsWith(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19850)))
                            {
                                headerTitle += hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19862);
                            }

                            ExGridDataColumn = new ExGridDataColumn(columnItem, headerTitle, false, true, new ExGridDataFilterDigit());
                            AdvSearchColumnType = new MSearchColumnType(columnItem, FilterEnum.Digit, title: headerTitle);
                        }
                        break;
                }
            }

            catch (Exception ex)
            {
                ExGridDataColumn = null;
                AdvSearchColumnType = null;
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19872), ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private WhereBuilder ErrorFilterWhere(SqlColumn Name, MSearchFilter MFilter)
        {
            MSearchFilterItem FilterItem = MFilter.FilterItem;
            return GetErrorWhere(Name, FilterItem);
        }

        #endregion

        #region Method

        /// <summary>
        /// With two selected values, the result is the OR of the has-status and no-status
        /// conditions, and nothing is added after that. With one value parsed as 0, the filter
        /// keeps rows whose LocalStatus is not empty, not a fixed string and not null; parsed as 1,
        /// it keeps rows where LocalStatus is one of those. Other numbers, or no values, return an
        /// empty builder. For example, ["1"] keeps the rows with an empty, fixed or null
        /// LocalStatus.
        /// </summary>
        private WhereBuilder GetErrorWhere(SqlColumn columnItem, MSearchFilterItem mFilter)
        {
            WhereBuilder _WhereBuilder = new WhereBuilder();
            WhereBuilder _SubWhere;
            WhereBuilder _SubWhere2;
            try
            {
                int? error = 0;
                if (mFilter.ValueList != null && mFilter.ValueList.Count == 2)
                {
                    _SubWhere = (ComponentPhoneEditor.LocalStatus != string.Empty & ComponentPhoneEditor.LocalStatus != hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8914) & ComponentPhoneEditor.LocalStatus != new Value(null));
                    _SubWhere2 = (ComponentPhoneEditor.LocalStatus == string.Empty | ComponentPhoneEditor.LocalStatus == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8914) | ComponentPhoneEditor.LocalStatus == new Value(null));
                    _WhereBuilder = _SubWhere | _SubWhere2;
                    error = null;
                }
                else if (mFilter.ValueList != null && mFilter.ValueList.Count == 1)
                {
                    error = MyConvert.ToInt(mFilter.ValueList[0], 0);
                }
                if (error == 0 && error.HasValue)
                {
                    _WhereBuilder.And(ComponentPhoneEditor.LocalStatus != string.Empty & ComponentPhoneEditor.LocalStatus != hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8914) & ComponentPhoneEditor.LocalStatus != new Value(null));
                }
                if (error == 1 && error.HasValue)
                {
                    _WhereBuilder.And(ComponentPhoneEditor.LocalStatus == string.Empty | ComponentPhoneEditor.LocalStatus == hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8914) | ComponentPhoneEditor.LocalStatus == new Value(null));
                }

                return _WhereBuilder;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(24202), ex);
                return _WhereBuilder;
            }
        }

        /// <summary>
        /// Refills the static search types from BIdea.DisplayColumn through GetGridColumnEvent. It
        /// keeps only the search types and drops the grid columns. Errors are logged and leave the
        /// list partly filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitAdvSearchColumnType()
        {
            try
            {
                _AdvSearchColumnType = new List<MSearchColumnType>();
                foreach (var item in BIdea.DisplayColumn)
                {
                    ExGridDataColumn tempExGridDataColumn;
                    MSearchColumnType tempMSearchColumnType;
                    GetGridColumnEvent(item.Value, out tempExGridDataColumn, out tempMSearchColumnType);
                    if (tempMSearchColumnType != null)
                    {
                        _AdvSearchColumnType.Add(tempMSearchColumnType);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(19898), ex);
            }
        }

        #endregion
    }
}
