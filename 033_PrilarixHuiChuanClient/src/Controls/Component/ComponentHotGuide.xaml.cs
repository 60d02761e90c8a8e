/*
 * Shows hot-guide component rows in a data grid and runs list actions on them: add, batch
 * operations, delete, restore, copy, cut, paste, text and link edits, upload, CSV export and
 * per-field auto edit. The constructor builds one joined query and wraps it in a SearchCache. The
 * grid calls GetSearchs and LoadData, which turn the left-tree account selection into one search
 * index per database. Column setup maps each configured column to a grid column and an
 * advanced-search filter, and the search-template dialogs use that filter list. Most actions read
 * the selection through ThreadGetSelectedKeys and Convert, which group component ids by database
 * index before passing them to the Bll layer.
 */
using Prilarix.LanmeNia;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// ComponentHotGuide.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentHotGuideControl : MainControlContent
    {
        #region 定义
        /// <summary>
        /// Default column set passed to ColumnConfigHelper.GetColumnConfig. The helper returns the
        /// ordered and possibly user-customised list that GetGridColumns walks.
        /// </summary>
        private static readonly List<ColumnConfigEnum> DefaultColumnConfigs = new List<ColumnConfigEnum>
        {
            //指定表头项目
           ColumnConfigEnum.Idea_DatabaseName,
            ColumnConfigEnum.Component_Name   ,
            ColumnConfigEnum.Component_PlaceTag,
            ColumnConfigEnum.Component_StatusPause   ,
            ColumnConfigEnum.Component_StatusDeleted   ,
            ColumnConfigEnum.Component_Bingding,
             ColumnConfigEnum.Account_AccountName,
             ColumnConfigEnum.Account_AccountID
        };


        /// <summary>
        /// Static, so every instance of this control shares one list. GetGridColumns and
        /// InitAdvColumns each replace it with a new list, so whichever ran last decides which
        /// filters the advanced-search dialogs offer.
        /// </summary>
        private static List<MSearchColumnType> AdvSearchColumns = new List<MSearchColumnType>();
        #endregion

        /// <summary>
        /// Builds the columns and hands them to the grid together with the cached table and a
        /// descending sort on the note column. It uses the table field, so it can only run after
        /// the constructor has created that table.
        /// </summary>
        public void InitGridColoumn()
        {
            // A failure here is only logged, and the grid is left without columns.
            try
            {
                List<ExGridDataColumn> columns = GetGridColumns(out int _numFix);
                // The default sort is the EditorTag column, descending.
                ExGridDataSort ExSort = new ExGridDataSort(Data.V3.HuiChuan.ComponentHotGuideEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);

                // The fixed-column count comes from GetGridColumns. The three trailing numbers go
                // to the grid control unchanged.
                JwDataGrid_Content.InitDataGrid(table, columns, ExSort, _numFix, 100, 50, 2000);


            }
            catch (Exception ex)
            {
                // Any exception from column building or grid setup ends here.
                LogManager.Error("初始化Grid表头", ex);
            }
        }

        /// <summary>
        /// Produces the grid columns in display order and, as a side effect, rebuilds
        /// AdvSearchColumns. The status column goes first and the note column second, then the
        /// configured columns follow. numFixed is reset to 3 and then increased by one for each
        /// configured column marked fixed and found in the display map.
        /// </summary>
        private List<ExGridDataColumn> GetGridColumns(out int numFixed )
        {
            //表头排序
            List<ExColumnConfigModel> configList = ColumnConfigHelper.GetColumnConfig(DefaultColumnConfigs ,
                             out numFixed);

            //表头转换
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            // Replaced, not cleared, so a list already handed to an open dialog keeps its old
            // contents.
            AdvSearchColumns = new List<MSearchColumnType>();

            //状态栏
            AddManagerColumnFilter(Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus,
                out ExGridDataColumn columnStatus , out MSearchColumnType columnFilter );
            // AddManagerColumnFilter returns null outputs if a resource lookup throws, so each
            // result is checked before use.
            if (columnStatus != null)
                columns.Insert(0, columnStatus);

            // The status and note branches of AddManagerColumnFilter never set a filter, so this
            // check normally skips both of them.
            if (columnFilter != null)
                AdvSearchColumns.Add(columnFilter);


            //备注栏
            AddManagerColumnFilter(Data.V3.HuiChuan.ComponentHotGuideEditor.EditorTag,
               out ExGridDataColumn columnNote, out MSearchColumnType filterNote);
            // Insert at index 1 places the note column directly after the status column inserted
            // at index 0.
            if (columnNote != null)
                columns.Insert(1, columnNote);

            if (filterNote != null)
                AdvSearchColumns.Add(filterNote);

            //定制
            numFixed = 3;
            // Each configured column is looked up by its lower-cased name in
            // BComponentHotGuide.DisplayColumn. A name with no match is skipped entirely: no
            // column, no filter and no fixed count.
            foreach (ExColumnConfigModel item in configList )
            {
                // The lookup uses item.ColumnName.ToLower(), so the DisplayColumn keys must be
                // lower case for a match.
                if (Bll.BComponentHotGuide.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn value))
                {
                    AddManagerColumnFilter(value , out ExGridDataColumn column, out MSearchColumnType columnFilters);

                    if (column != null)
                    {
                        // The width saved in the column configuration overrides the width chosen
                        // by AddManagerColumnFilter.
                        column.Width = item.Width;
                        columns.Add(column);
                    }

                    if (columnFilters != null)
                        AdvSearchColumns.Add(columnFilters);

                    // Only columns that were found count toward the fixed number. For example, two
                    // fixed matches give 3 + 2 = 5 fixed columns.
                    if (item.IsFixed)
                        numFixed++;
                }
               

            }
            return columns;
        } 

        /// <summary>
        /// Chooses the grid column type and search filter from the SQL column. The status and note
        /// columns are matched by lower-cased name and use cell templates from the control's
        /// resources. Other columns are matched by membership in small column arrays. Anything else
        /// becomes a numeric column. Both outputs start as null and are null again if anything
        /// throws.
        /// </summary>
        private void AddManagerColumnFilter(SqlColumn jwColumn, out ExGridDataColumn column,
          out MSearchColumnType columnFilter )
        {


            // Every branch runs inside this try. A missing resource or a failing constructor
            // yields null outputs instead of an exception.
            try
            {
                // Out parameters must be assigned on every path, so both are set to null before
                // any branch runs.
                column = null;
                columnFilter = null;
                string name = jwColumn.Name.ToLower();

                // Names are compared in lower case on both sides, so the match does not depend on
                // casing.
                if (name == Data.V3.HuiChuan.ComponentHotGuideEditor.EditorTag.Name.ToLower())
                {
                    // The template is read through InvokeHelper.Invoke, which is the same wrapper
                    // this file uses whenever it touches controls.
                    DataTemplate _tempalte = null;
                    InvokeHelper.Invoke(() =>
                    {
                        //获取行样式   
                        _tempalte = (Resources["EditTag"] as DataGridTemplateColumn).CellTemplate;
                    });

                    // The note column's filter uses CommonFilterHelper.ErrorFilter and builds its
                    // WHERE clause with GetNoFilterWhere. No advanced-search filter is produced
                    // for it.
                    column = new ExGridDataColumn(jwColumn.Name, jwColumn, _tempalte  , false, true
                          , new ExGridDataFilter(JwDataGridFilterType.TextHeigh
                          , HuiChuan.Client.Common.CommonFilterHelper.ErrorFilter,
                          GetNoFilterWhere), null,  30);


                }
                else if (name == Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus.Name.ToLower())
                {
                    // Same template lookup as the note column, but reading the EditStatus
                    // resource.
                    DataTemplate _tempalte = null;
                    InvokeHelper.Invoke(() =>
                    {
                        //获取行样式   
                        _tempalte = (Resources["EditStatus"] as DataGridTemplateColumn).CellTemplate;
                    });
                    // Unlike the note column, the status column's filter takes only
                    // CommonFilterHelper.TagFilter and no custom WHERE callback.
                    column = new ExGridDataColumn(jwColumn.Name, jwColumn, _tempalte, false, true
                    , new ExGridDataFilter(JwDataGridFilterType.TextHeigh
                    , HuiChuan.Client.Common.CommonFilterHelper.TagFilter),  
                    null,  30);



                }
                else if (name == Data.V3.HuiChuan.Idea.DatabaseName.Name.ToLower())
                {
                    //库名
                    column = new ExGridDataColumn(jwColumn, false, true, new ExGridDataFilterText(), null, null, null, null);


                    //调整检索                                                                          
                    columnFilter = new MSearchColumnType(jwColumn, FilterEnum.Text, null, "", "", true);
                }
                else if (new SqlColumn[] { Data.V3.HuiChuan.ComponentHotGuideEditor.Name, Data.V3.HuiChuan.Account.AccountName
                    ,Data.V3.HuiChuan.Account.Agent , Data.V3.HuiChuan.ComponentReportStatis.ReportClickCount 
                        ,Data.V3.HuiChuan.ComponentReportStatis.ReportConversionsNum  ,
                  }.Contains(jwColumn))
                {
                    //名称 headline
                    column = new ExGridDataColumn(jwColumn, false, true, new ExGridDataFilterText(), null, null, null, null);

                    //调整检索
                    columnFilter = new MSearchColumnType(jwColumn, FilterEnum.Text, null, "", "", true);
                }
                else if (new SqlColumn[] { Data.V3.HuiChuan.ComponentHotGuideEditor.PlaceTag
                        , Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID 
                    }.Contains(jwColumn))
                {
                    //推广位
                    column = new ExGridDataColumn(jwColumn, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Editable);

                    //调整检索
                    columnFilter = new MSearchColumnType(jwColumn, FilterEnum.Text, null, "", "", true);
                }
                else if (new SqlColumn[] { Data.V3.HuiChuan.ComponentList.ComponentState }.Contains(jwColumn))
                {
                    //绑定状态
                    column = new ExGridDataColumn(jwColumn, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel()), null, null, null, null);

                    //调整检索
                    columnFilter = new MSearchColumnType(jwColumn, FilterEnum.Enum, EnumFilterManager.BindLevel());
                }
                else if (new SqlColumn[] { Data.V3.HuiChuan.Account.IsDeleted, Data.V3.HuiChuan.Account.IsClosed
                    , Data.V3.HuiChuan.ComponentList.ComponentPause }.Contains(jwColumn))
                {
                    //暂停推广
                    column = new ExGridDataColumn(jwColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause), null, null, null, null);

                    //调整检索
                    columnFilter = new MSearchColumnType(jwColumn, FilterEnum.Enum, EnumFilterManager.Pause);
                }
                else if (new SqlColumn[] { Data.V3.HuiChuan.ComponentList.ComponentStatus, Data.V3.HuiChuan.ComponentList.ComponentDeleted }.Contains(jwColumn))
                {
                    //状态
                    column = new ExGridDataColumn(jwColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()), null, null, null, null);

                    //调整检索
                    columnFilter = new MSearchColumnType(jwColumn, FilterEnum.Enum, EnumFilterManager.ComponentStatus());
                }
                else
                {
                    // The fallback treats the column as numeric. The title gets a suffix chosen by
                    // the end of the column name. For example, a column named "XBidRank" with
                    // title "T" shows as "T/名次". A name with none of the three endings keeps its
                    // title unchanged.
                    string title = jwColumn.Title;
                    // EndsWith is case-sensitive and the branches are checked in order, so at most
                    // one suffix is added.
                    if (jwColumn.Name.EndsWith("BidRank"))
                    {
                        title += "/名次";

                    }
                    else if (jwColumn.Name.EndsWith("BidPrice"))
                    {
                        title += "/出价";
                    }
                    else if (jwColumn.Name.EndsWith("BidClick"))
                    {
                        title += "/点击";
                    }
                    //数值 createTime
                    column = new ExGridDataColumn(jwColumn, title, false, true
                        , new ExGridDataFilterDigit(), null, null, null, null);

                    //调整检索
                    columnFilter = new MSearchColumnType(jwColumn, FilterEnum.Digit, null, title);
                }
            }
            catch (Exception ex)
            {
                // Resetting both outputs means a partly built column is never returned after a
                // failure.
                column = null;
                columnFilter = null;
                // The error is logged and not rethrown, so the caller continues with the next
                // column.
                LogManager.Error("初始化GridColumn：增加管理字段", ex);
            }
        }


        /// <summary>
        /// Adapter with the callback signature the note column's filter expects. It passes the
        /// filter's single FilterItem to the overload below.
        /// </summary>
        private Data.V3.WhereBuilder GetNoFilterWhere(SqlColumn column, MSearchFilter filter)
        {

            MSearchFilterItem item = filter.FilterItem;

            return GetNoFilterWhere(column, item);

        }

        /// <summary>
        /// Builds the custom WHERE for the note column filter from the selected values. One value
        /// of 0 keeps rows whose LocalStatus is non-empty, not "0" and not null. One value of 1
        /// keeps rows whose LocalStatus is empty, "0" or null. Two values combine both conditions
        /// with OR. A null or empty value list leaves select at 0, so it behaves like choosing 0.
        /// </summary>
        private Data.V3.WhereBuilder GetNoFilterWhere(SqlColumn column, MSearchFilterItem item)
        {

            Data.V3.WhereBuilder searchFilterCustom = new Data.V3.WhereBuilder();
            Data.V3.WhereBuilder customOr = new Data.V3.WhereBuilder();
            Data.V3.WhereBuilder customAnd = new Data.V3.WhereBuilder();
            try
            {
                // Starts at 0 rather than null, so an absent selection falls into the select == 0
                // case below.
                int? select = 0;

                // Exactly two values: the result is the OR of both opposite conditions, and select
                // is set to null so neither single-value branch adds more.
                if (item.ValueList != null && item.ValueList.Count == 2)
                {

                    // With WhereBuilder operators, & joins conditions with AND and | joins them
                    // with OR. This condition requires all three inequalities.
                    customOr = (Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus != string.Empty
    & Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus != "0" & Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus != new Data.V3.Value(null));

                    // The complementary condition: any one of empty, "0" or null.
                    customAnd = (Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus == string.Empty |
Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus == "0" | Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus == new Data.V3.Value(null));
                    //同时选择无错误和错误，相当于没设置

                    searchFilterCustom = customOr | customAnd;
                    // Null matches neither select == 0 nor select == 1, so the OR built above is
                    // returned as it is.
                    select = null;


                }

                // One value: it is converted to an int. A value that is neither 0 nor 1 adds no
                // condition and returns an empty builder.
                if (item.ValueList != null && item.ValueList.Count == 1)
                {
                    //选择错误
                    select = MyConvert.ToInt(item.ValueList[0]);


                }

                // int? compared to 0 is true only when select has a value equal to 0.
                if (select == 0)
                {

                    //选择没有错误
                    searchFilterCustom.And(Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus != string.Empty
                        & Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus != "0" & Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus != new Data.V3.Value(null));

                }

                // Value 1 selects the empty, "0" or null LocalStatus rows.
                if (select == 1)
                {
                    searchFilterCustom.And(Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus == string.Empty |
Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus == "0" | Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus == new Data.V3.Value(null));

                }

                // The builder starts empty, so a list of three or more values, or any value other
                // than 0 or 1, returns it without conditions.
                return searchFilterCustom;

            }
            catch (Exception ex)
            {
                // Whatever had been built before the exception is returned, so the grid still gets
                // a builder and not null.
                LogManager.Error("", ex);
                return searchFilterCustom;
            }
        }
        /// <summary>
        /// Rebuilds the shared AdvSearchColumns from BIdea.DisplayColumn instead of this grid's
        /// column configuration, keeping only the search filters and dropping the grid columns.
        /// </summary>
        private void InitAdvColumns()
        {
            try
            {
                // A new list replaces the one GetGridColumns may have filled.
                AdvSearchColumns = new List<MSearchColumnType>();
                foreach (var item in Bll.BIdea.DisplayColumn)
                {
                    AddManagerColumnFilter(item.Value, out ExGridDataColumn column, out MSearchColumnType columnFilter);

                    // Entries whose column type has no filter branch, or whose setup threw, are
                    // left out.
                    if (columnFilter != null)
                        AdvSearchColumns.Add(columnFilter);

                }
            }
            catch (Exception ex)
            {
                LogManager.Error("初始化AdvColumns", ex);
            }
        }

        /// <summary>
        /// Setup order matters. SearchTemplateKey must be set before InitEvent, which loads the
        /// templates with it. InitializeComponent must run before the table and events, because
        /// both use named controls. The table must exist before the grid can call LoadData.
        /// </summary>
        public ComponentHotGuideControl()
        {
            // SearchTemplateKey is readonly, so it can only be assigned here. It also prefixes the
            // plan filter key in AddPlanFilterItem.
            SearchTemplateKey = "ComponentHotGuidBoard";
            _LocalType = ELocalMateriayType.ComponentHotGuide;
            // Empty until something else fills it, so GetSearchs returns no indexes at first.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();

            // The cache is keyed by ComponentID and AccountId and uses the joined query from
            // createOuterJoinCommand.
            table = new SearchCache(createOuterJoinCommand(), Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID, Data.V3.HuiChuan.Account.AccountId);

            // The events are wired only after the table exists.
            InitEvent();

        }

        #region 初始化事件监听

        /// <summary>
        /// Connects buttons, grid callbacks, tracking events, the template combo box and the
        /// AutoEdit panel. It also starts the first template load and the first AutoEdit load.
        /// </summary>
        private void InitEvent()
        { 
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;

            JwButtonBoxItem_Delete.Click += Button_ComboDelete_Click;
            JwButtonBoxItem_DeleteReAdd.Click += Button_ComboDeleteReAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            JwButtonBoxItem_WordEdit.Click += Button_WordEditor_Click;
            JwButtonBoxItem_URLEdit.Click += Button_URLEditor_Click;
           Button_AddBatch.Click += Button_AddBatch_Click;
            JwButtonBoxItem_Upload.Click += BtnLoadUp_Click;

            // The grid asks GetSearchs for indexes and LoadData for rows, so both run whenever the
            // grid searches or refreshes.
            JwDataGrid_Content.GetSearchIndex = GetSearchs;
            JwDataGrid_Content.LoadData = LoadData;
            JwDataGrid_Content.SearchWatermark = "输入推广组名称进行筛选";
            // Gives the unique key "GridComponentHotGuideBoard307".
            JwDataGrid_Content.SearchUnique = "GridComponentHotGuideBoard" + 307;
            // A selection change reloads the AutoEdit panel with the selected keys (see
            // UpdateStatus).
            JwDataGrid_Content.SelectedKeysChanged += UpdateStatus;

            JwDataGrid_Content.TrackingFilterEvent += TrackingSearch;
            JwDataGrid_Content.TrackingSortChangedEvent += TrackingSort;
            JwDataGrid_Content.TrackingTextSearchEvent += TrackingText;



            // Templates are identified by UUID and shown by TemplateName. The delete handler also
            // matches them by UUID.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearch_ButtonEditClick;
            // Runs in the background (see LoadAdvSearchTemplates), so the combo box may still be
            // empty when the constructor returns.
            LoadAdvSearchTemplates();

            // Tells the AutoEdit panel which material type it is editing before the handlers are
            // attached.
            AutoEdit.SetControl(Model.ELocalMateriayType.ComponentHotGuide);
            // Each AutoEdit event goes through a lambda to the matching handler further down this
            // file.
            AutoEdit.ChangedEvent += (key, value) =>
            {
                AdvAutoEdit_EditChanged(key, value);

            };
            AutoEdit.DicValueChanged += (key, value) =>
            {
                AdvAutoEdit_DicValueChanged(key, value);
            };
            AutoEdit.SetEditValue += (key) =>
            {
                AdvAutoEdit_SetEditValue(key);
            };
            AutoEdit.JwButtonClick += (key) =>
            {
                AdvAutoEdit_JwButtonClick(key);
            };
            // Loads the panel with no selection.
            AutoEdit.LoadData(null);
        }

        /// <summary>
        /// 获取基础查询项
        /// </summary>
        private Command createOuterJoinCommand()
        {
            // Selects every column in BComponentHotGuide.DisplayColumn from the editor table. The
            // two inner joins keep only editor rows that have a component-list row and an account
            // row. The left join adds report statistics where they exist, leaving report columns
            // empty otherwise.
            Command command = Data.V3.HuiChuan.ComponentHotGuideEditor.Select(Bll.BComponentHotGuide.DisplayColumn.Values.ToArray());
            //关联组件列表

            command.InnerJoin(Data.V3.HuiChuan.ComponentList,
                        new ColumnPair(Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID, Data.V3.HuiChuan.ComponentList.ComponentId));

            //关联账户
            command.InnerJoin(Data.V3.HuiChuan.Account, new ColumnPair(
                 Data.V3.HuiChuan.ComponentList.AccountId, Data.V3.HuiChuan.Account.AccountId));
            //命中报告
            command.LeftJoin(Data.V3.HuiChuan.ComponentReportStatis,
                      new ColumnPair(Data.V3.HuiChuan.ComponentList.ComponentId, Data.V3.HuiChuan.ComponentReportStatis.ComponentId));
            // Passed to SearchCache in the constructor.
            return command;
        }
        #region 

        /// <summary>
        /// Opens the batch-operation dialog for this material type after the permission check. The
        /// dialog's result is not used.
        /// </summary>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            // Each button handler records its click first, checks permission, then opens its
            // dialog. Exceptions are logged and never shown.
            try
            {

                TrackingManager.ClickAsync(ETrackCode.HC_ComponentHotGuideBoard_Management, 1004000, "批量操作", _LocalType.GetAttachBinderData());

                //权限验证
                if (!StaticHelper.IsCanRunCommand())
                { return; }
                // SetType must be called before the dialog is shown, so the module knows which
                // material it works on.
                ModuleBatchAddAction control = new ModuleBatchAddAction();
                control.SetType(_LocalType);
                ShellWindow.PopupShowDialog("批量操作", control, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                LogManager.Error("点批量操作事件", ex);

            }

        }

        /// <summary>
        /// Deletes the selected rows through DeleteManager, passing the grid selection as a
        /// delegate together with BComponentHotGuide.Delete.
        /// </summary>
        private void Button_ComboDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.HC_ComponentHotGuideBoard_Management, 1005000, "删除", _LocalType.GetAttachBinderData());
                //权限验证
                if (!StaticHelper.IsCanRunCommand())
                { return; }
                // The count is read now for the empty-selection check. The keys themselves are
                // read later, when DeleteManager calls ThreadGetSelectedKeys.
                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    // The same empty-selection tip is used by every handler that needs a
                    // selection.
                    ToastPopup.ShowTips("请选择参数", "提示", false);
                    return;
                }
                // ThreadGetSelectedKeys is passed as a method, not as its result, so the keys are
                // grouped only when DeleteManager calls it.
                DeleteManager.Delete(
                    ThreadGetSelectedKeys,
                    count, _LocalType, Bll.BComponentHotGuide.Delete);
            }
            catch (Exception ex)
            {
                LogManager.Error("点删除按钮事件", ex);
            }
        }

        /// <summary>
        /// Same flow as delete, but uses DeleteManager.DeleReAdd with
        /// BComponentHotGuide.DeleteReAdd.
        /// </summary>
        private void Button_ComboDeleteReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.HC_ComponentHotGuideBoard_Management, 1005001, "删除恢复", _LocalType.GetAttachBinderData());
                //权限验证
                if (!StaticHelper.IsCanRunCommand())
                { return; }
                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    ToastPopup.ShowTips("请选择参数", "提示", false);
                    return;
                }
                // The same deferred selection delegate as delete.
                DeleteManager.DeleReAdd(
                   ThreadGetSelectedKeys,
                   count, _LocalType, Bll.BComponentHotGuide.DeleteReAdd);
            }
            catch (Exception ex)
            {
                LogManager.Error("点删除恢复按钮事件", ex);
            }
        }

        /// <summary>
        /// Opens the batch-add dialog with BatchAdd as its save callback. The grid is refreshed
        /// only when the dialog returns true.
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.HC_ComponentHotGuideBoard_Management, 1003000, "添加热点组件", _LocalType.GetAttachBinderData());
                //权限验证
                if (!StaticHelper.IsCanRunCommand())
                { return; }

                //批量添加
                ComponentAutoAdd task = new ComponentAutoAdd(_LocalType, BatchAdd);
                // The dialog title is the material type's display text plus the "-批量添加" suffix.
                if (ShellWindow.PopupShowDialog(_LocalType.GetAttachBinderData() + "-批量添加", task, Window.GetWindow(this)))
                {
                    // FreshChontrol refreshes the grid only. RefreshDataEx would also reload the
                    // AutoEdit panel.
                    FreshChontrol();
                }
            }
            catch (Exception ex)
            {
                LogManager.Error("点批量添加事件", ex);
            }
        }

        /// <summary>
        /// Turns the values entered in the add dialog into editor-table columns and adds the bind
        /// level and bindings chosen by levelId. Keys of dics are matched to column names exactly
        /// and case-sensitively. Unknown keys are logged and skipped, and a later duplicate
        /// overwrites an earlier one. dics must not already contain ComponentLevel or
        /// ComponentBindings, because Dictionary.Add throws on a duplicate key.
        /// </summary>
        private bool BatchAdd(long accountId, Dictionary<long, List<long>> planIds, Dictionary<string, object> dics , int levelId)
        {


            Dictionary<SqlColumn, object> dicParamValue = new Dictionary<SqlColumn, object>();
            List<Column> columns = Data.V3.HuiChuan.ComponentHotGuideEditor.GetColumns().ToList();
            foreach (var item in dics.Keys)
            {
                //先找找有没有这个字段，没有的话写个SNError

                Column targetColum = columns.Find(x => { return x.Name.Equals(item); });
                //如果找不到对应的属性，则报错
                if (targetColum is null)
                {
                    LogManager.Error("AssignValue通过反射赋值属性不存在:" + item + "为空1");
                    continue;
                }
                // The cast assumes every column returned by GetColumns() is an SqlColumn. Any
                // other type would throw InvalidCastException.
                dicParamValue[(SqlColumn)targetColum] = dics[item];
            }

            // levelId 0 binds to the account, 1 to the plan ids (planIds keys), and 2 to all unit
            // ids (the values). Any other levelId adds neither entry.
            switch (levelId)
            {
                case 0:
                    dicParamValue.Add(Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentLevel, 1);
                    // At account level the bindings hold the raw accountId and not a JSON list.
                    dicParamValue.Add(Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentBindings, accountId);
                    break;
                case 1:
                    dicParamValue.Add(Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentLevel, 2);
                    // The plan ids are serialized with MyJson. For example, keys 10 and 11 give a
                    // one-list JSON value of those two ids.
                    dicParamValue.Add(Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentBindings, MyJson.SerializeObject( planIds.Keys.ToList()));
                    break;
                case 2:
                    dicParamValue.Add(Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentLevel, 3);
                    // Flattens every non-null id list in planIds order. For example, {10:[1,2],
                    // 11:null, 12:[3]} gives [1,2,3].
                    List<long> keyword = new List<long>();
                    foreach (var item in planIds.Values)
                    {
                        if (item == null) { continue; }
                        keyword.AddRange(item);
                    }
                    dicParamValue.Add(Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentBindings, MyJson.SerializeObject(keyword));
                    break;
            }

            // The Bll layer receives the account id and the finished column map, and its result
            // goes back to the dialog.
            return Bll.BComponentHotGuide.AddNew(accountId, dicParamValue);

            
        }       

        /// <summary>
        /// Exports the selected rows to a CSV file. It asks for the path, remembers the folder, and
        /// keeps the visible columns except note and status. The file name, count, columns and
        /// title are stored in fields because the progress worker reads them from there.
        /// </summary>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //权限验证
                if (!StaticHelper.IsCanRunCommand())
                { return; }
                //判断是否选中1条
                if ((_Count = GetSelectedCount()) == 0)
                {
                    ToastPopup.ShowTips("请选择参数", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.HotPoint_Tag_ProductSearch, 1012000, "Excel导出", "1");
                // The last export folder is used as the dialog's starting folder and for choosing
                // the default file name.
                string filePath = AppConfig.Method.GetExportPathEvent() ;
                _FileName = string.Empty;
                Microsoft.Win32.SaveFileDialog SaveDialog = new Microsoft.Win32.SaveFileDialog();
                SaveDialog.InitialDirectory = filePath;
                // FileHelper builds the suggested name from the folder, a base name and the .csv
                // extension.
                SaveDialog.FileName = FileHelper.FileAttachNum_FileName(filePath, "全量API数据导出文件", ".csv");

                SaveDialog.DefaultExt = ".csv";
                // Both filter entries use the *.csv pattern, so either choice saves CSV.
                SaveDialog.Filter = "1.csv|*.csv|2.Excel文件|*.csv";
                SaveDialog.RestoreDirectory = true;

                // ShowDialog returns bool?, and only an explicit false cancels. A null result
                // would go on to FileInfo.
                if (SaveDialog.ShowDialog() == false)
                {
                    return;
                }
                FileInfo fileInfo = new FileInfo(SaveDialog.FileName);

                // Stored before the export starts, so the chosen folder is remembered even if the
                // export later fails.
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                _FileName = SaveDialog.FileName;


                _ColumnsList = new List<ExGridDataColumn>();
                //获取列表头
                List<ExGridDataColumn> Columns_List = JwDataGrid_Content.GetJwColumns();
                // A grid with no columns ends the export quietly, with no message.
                if (Columns_List == null || Columns_List.Count <= 0)
                {
                    return;
                }
                foreach (ExGridDataColumn key in Columns_List)
                {
                    // Hidden columns and the note and status template columns are left out. Names
                    // are compared in lower case.
                    if (key.Visibility == System.Windows.Visibility.Visible && !key.Column.Name.ToLower().Equals(Data.V3.HuiChuan.ComponentHotGuideEditor.EditorTag.Name.ToLower()) && !key.Column.Name.ToLower().Equals(Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus.Name.ToLower()))
                    {
                        _ColumnsList.Add(key);
                    }
                }
                _title = "导出组件推广热点参数";
                // StaticHelper.Driver_ProgressWork runs ComponentHotGuideExportEvent with a
                // progress object. All shared fields must be set before this call.
                StaticHelper.Driver_ProgressWork(_title, "组件推广热点导出任务",
                            ComponentHotGuideExportEvent,
                            null, 0);

            }
            catch (Exception ex)
            {
                LogManager.Error("组件推广热点导出操作", ex);
            }
        }

        /// <summary>
        /// Writes the header row and then one CSV record per selected row, reporting progress after
        /// each one. It reads _FileName, _Count and _ColumnsList set by Button_Export_Click.
        /// FailCount is the selected count minus the rows written.
        /// </summary>
        private void ComponentHotGuideExportEvent(CustomProgress progress)
        {
            int Current = 0, ExportCount = 0, FailCount = 0;
            string FileName = _FileName;
            int totalCount = _Count;
            // The first report is 0 of the total, so the progress bar starts empty.
            progress.ReportProgress(Current, totalCount);
            //crete the csv file   
            using (FileStream fs = new FileStream(FileName, System.IO.FileMode.Create))
            {
                //write the coloumn name on the first line   
                using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default))
                {
                    // The CsvWriter configuration comes from CSVConfig with the common enclosure
                    // string.
                    using (CsvWriter csv = new CsvWriter(sw , CSVConfig.GetConfig(CommonString.ColumnenclosedStr)))
                    {
                        // If there are no columns, the method returns here. The file is left
                        // empty, and neither StopProgress nor the final tracking call runs.
                        if (_ColumnsList == null || _ColumnsList.Count == 0)
                            return;


                        foreach (ExGridDataColumn jwGridColumn in _ColumnsList)
                        {
                            // Header texts come from AccountExportHelper.GetTitleIgnoreReport for
                            // the material type.
                            csv.WriteField(AccountExportHelper.GetTitleIgnoreReport(_LocalType, jwGridColumn));
                        }

                        csv.NextRecord();

                        // Rows are fetched by the grid's currently selected keys, so a selection
                        // change during export changes what is written.
                        List<DataReaderItem> rows = JwDataGrid_Content.GetDataRow(JwDataGrid_Content.GetSelectedKeys().ToArray()).ToList();
                        foreach (DataReaderItem row in rows)
                        {

                            // Current and ExportCount always increase together here, so the
                            // progress position equals the number of rows written.
                            Current++;
                            ExportCount++;
                            //按照表头顺序写入字段数  
                            foreach (ExGridDataColumn jwGridColumn in _ColumnsList)
                            {
                                // Values are read in _ColumnsList order, so each record lines up
                                // with the header row.
                                object oValue = row[jwGridColumn.Column];
                                // A null value becomes an empty field.
                                if (oValue == null)
                                {
                                    csv.WriteField(string.Empty);
                                }
                                else
                                {
                                    // Non-null values are formatted by
                                    // AccountExportHelper.GetIdeaContent for the column.
                                    string cValue = AccountExportHelper.GetIdeaContent((SqlColumn)jwGridColumn.Column.Column, oValue);
                                    csv.WriteField(cValue);
                                }

                            }
                            progress.ReportProgress(Current, totalCount, ExportCount);
                            csv.NextRecord();
                        }

                        // For example, 5 selected and 4 rows returned give 1 failure.
                        FailCount = totalCount - ExportCount;

                    }
                }
            }
            // Reports the final counts and file path, then the success text.
            progress.StopProgress(ExportCount, FailCount, FileName, _title, "文件保存成功!");
            TrackingManager.ClickAsync(ETrackCode.HotPoint_Tag_ProductSearch, 1012001, "Excel导出", "1");
        }

        #endregion

        #region 数据操作


        /// <summary>
        ///点击刷新按钮。
        /// </summary>
        public override void RefreshData()
        {
            //初始化Grid表头   初始化Grid数据
            JwDataGrid_Content.ToRefreshData();

        }

        /// <summary>
        /// Refreshes the grid and then reloads the AutoEdit panel with the selection, so the panel
        /// shows values saved by an edit. The edit dialogs and AutoEdit editors use this as their
        /// callback.
        /// </summary>
        private void RefreshDataEx()
        {
            FreshChontrol();
            this.AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }

        /// <summary>
        /// Called on every grid selection change. The panel loads the values for the new selection.
        /// </summary>
        private void UpdateStatus(List<string> numbers)
        {
            try
            {
                this.AutoEdit.LoadData(numbers);
            }
            catch (Exception ex)
            {
                LogManager.Error("选中项变更", ex);
            }
        }
        #region data

        /// <summary>
        /// Builds one search index per selected left-tree item. Each index gets the database from
        /// the item's accId and the grid's current WHERE. Every index uses the same Where object.
        /// It also stores the condition in _Condition and applies its sort to the cache. With no
        /// tree items it returns an empty array; on an exception it returns null.
        /// </summary>
        private SearchIndex[] GetSearchs(ExGridDataCondition Condition)
        {
            try
            {
                _Condition = Condition;
                List<SearchIndex> indexs = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    // DBKeyHelper maps the account id to the database index the search runs
                    // against.
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    // Without a WHERE in the condition, the index has no condition and its whole
                    // database is searched.
                    if (null != _Condition && null != _Condition.Where)
                    {
                        index.Where = _Condition.Where;
                    }

                    indexs.Add(index);
                    // Called once for each index, after that index is added.
                    DBKeyHelper.ReportStatis(Data.V3.HuiChuan.ComponentReportStatis, index.Index);
                }
                // Sets the sort order on the cache for the next GetIndexs call.
                table.Sort = Condition.Sort;
                return indexs.ToArray();

            }
            catch (Exception ex)
            {

                LogManager.Error("GridTable查询", ex);
                return null;
            }

        }
        /// <summary>
        /// The grid's load callback. GetSearchs supplies the indexes, and the cache builds
        /// ComponentHotGuideItem rows from them.
        /// </summary>
        private IJwDataGridItem[] LoadData(ExGridDataCondition Condition)
        {
            IJwDataGridItem[] indexs = table.GetIndexs<ComponentHotGuideItem>(GetSearchs(Condition));


            return indexs;
        }

        /// <summary>
        /// Groups the selected keys by database index and wraps each group in a SelectedIndex with
        /// the fixed first argument 8. The auto-edit managers call it to learn which rows to
        /// update. On an exception it returns the groups built so far.
        /// </summary>
        private List<SelectedIndex<long>> GetSearchKeys()
        {
            List<SelectedIndex<long>> Indexs = new List<SelectedIndex<long>>();

            try
            {
                //获取选中的账户index



                Dictionary<long, List<long>> dic = Convert(JwDataGrid_Content.GetSelectedKeys());
                foreach (var item in dic)
                {


                    // Each database id becomes one entry holding all of its selected component
                    // ids.
                    Indexs.Add(new SelectedIndex<long>(8, item.Key, item.Value));


                }



            }
            catch (Exception ex)
            {
                LogManager.Error("GridTable查询Key", ex);
            }
            return Indexs;

        }

        #endregion


        /// <summary>
        /// 获取Grid选中项的数量
        /// </summary>
        /// <returns>选中量</returns>
        private int GetSelectedCount()
        {

            // Reads the grid's count directly. The auto-edit managers also receive this method as
            // a delegate.
            return JwDataGrid_Content.SelectedCount;
        }


        /// <summary>
        /// 获取选中项
        /// </summary>
        /// <returns>选中项</returns>
        private ComponentHotGuideItem GetSelected()
        {

            // Returns null unless exactly one row is selected, or if that key is not a
            // ComponentHotGuideItem.
            List<Data.V3.SearchKey> keys = JwDataGrid_Content.GetSelectedKeys();
            if (keys == null || keys.Count != 1) { return null; }

            ComponentHotGuideItem item = keys[0] as ComponentHotGuideItem;

            return item;
        }



        private List<ComponentHotGuideItem> GetAllSelected()
        {

            // Returns null for no selection. Keys that are not ComponentHotGuideItem become null
            // entries because of the as cast.
            List<Data.V3.SearchKey> keys = JwDataGrid_Content.GetSelectedKeys();
            List<ComponentHotGuideItem> items = new List<ComponentHotGuideItem>();
            if (keys == null || keys.Count == 0)
            {
                return null;
            }
            foreach (var key in keys)
            {
                items.Add(key as ComponentHotGuideItem);
            }


            return items;
        }

        /// <summary>
        /// 获取选中项的Id
        /// </summary>
        /// <returns>选中key</returns>
        private List<Data.V3.SearchKey> loGet()
        {

            // Returns the raw keys without grouping. Copy and cut pass this with Convert so
            // CopyManager can do the grouping.
            List<Data.V3.SearchKey> keys = JwDataGrid_Content.GetSelectedKeys();
            return keys;
        }

        /// <summary>
        /// 获取选中项的Id
        /// </summary>
        /// <returns>选中key</returns>
        private Dictionary<long, List<long>> ThreadGetSelectedKeys()
        {
            // The keys are read inside InvokeHelper.Invoke, which is the same wrapper used for
            // control access elsewhere. The managers that receive this delegate call it when they
            // need the selection.
            List<Data.V3.SearchKey> _Keys = new List<Data.V3.SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                _Keys = JwDataGrid_Content.GetSelectedKeys();
            });

            // The empty starting list only remains if the invoked code did not assign _Keys.
            // Convert then returns an empty dictionary.
            return Convert(_Keys);
        }


        /// <summary>
        /// Groups component ids by the database id of each key, in selection order. For example,
        /// keys (db 3, 100), (db 3, 101) and (db 5, 7) give {3:[100,101], 5:[7]}. A duplicate key
        /// is added twice. Each key's Key[0] must be a boxed long, because unboxing any other type
        /// to long throws InvalidCastException.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<Data.V3.SearchKey> aKeys)
        {
            Dictionary<long, List<long>> dic = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                // Creates the list the first time a database id appears, so later keys for that
                // database are appended to it.
                if (!dic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    dic[aKeys[i].DBIndex.ID] = new List<long>();
                }
                dic[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);


            }
            return dic;
        }

        #region Tracking
        /// <summary>
        /// Records a search-box search. The argument is not used.
        /// </summary>
        private void TrackingText(object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.HC_ComponentHotGuideBoard_Management, 2001001, "搜索框搜索", "1");
        }

        /// <summary>
        /// Records a sort. The column name is included only when the argument is a
        /// JwDataGridColumnSort; otherwise the label has an empty name.
        /// </summary>
        private void TrackingSort(object obj)
        {
            string sortStr = string.Empty;
            if (obj is JwDataGridColumnSort)
                sortStr = (obj as JwDataGridColumnSort).ColumnSortName;
            TrackingManager.ClickAsync(ETrackCode.HC_ComponentHotGuideBoard_Management, 2003001, "排序：" + sortStr + "列", "1");
        }

        /// <summary>
        /// Records a column filter, and only when the argument is an ExGridDataColumn.
        /// </summary>
        private void TrackingSearch(object obj)
        {
            if (obj is ExGridDataColumn column)
                TrackingManager.ClickAsync(ETrackCode.HC_ComponentHotGuideBoard_Management, 2002001, "筛选：" + column.ColumnName + "列", "1");
        }

        #endregion
        #endregion

        #region 表头定制



        /// <summary>
        /// Rebuilds the columns after the column configuration changes and resets them on the grid
        /// without a new default sort. It then refreshes the data. Like InitGridColoumn, it also
        /// replaces AdvSearchColumns.
        /// </summary>
        internal void RefreshGridColoumn()
        {
            try
            {
                List<ExGridDataColumn> columns = GetGridColumns(out int _numFix);


                // ResetColumn receives the same fixed count GetGridColumns computed.
                JwDataGrid_Content.ResetColumn(table, columns, _numFix);
                RefreshData();
            }
            catch (Exception ex)
            {
                LogManager.Error("刷新重置Grid表头", ex);
            }
        }
        #endregion

        #region 刷新控件
        /// <summary>
        /// Grid-only refresh. It does not reload the AutoEdit panel.
        /// </summary>
        private void FreshChontrol()
        {
            JwDataGrid_Content.FreshChontrol();
        }
        #endregion

        #region 公共菜单
        /// <summary>
        /// Opens the batch text editor. Each edit type is mapped to its BComponentHotGuide method.
        /// The selection is read later through ThreadGetSelectedKeys.
        /// </summary>
        private void Button_WordEditor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
               TrackingManager.ClickAsync(ETrackCode.HC_ComponentHotGuideBoard_Management, 1010000, "热点组件修改", "批量文字编辑" + _LocalType.GetAttachBinderData());
                 //权限验证
                 if (!StaticHelper.IsCanRunCommand())
                { return; }
                // This local _Count hides the field of the same name. Only the export handler
                // assigns the field.
                int _Count = GetSelectedCount();
                if (_Count == 0)
                {
                    ToastPopup.ShowTips("请选择参数", "提示", false);
                    return;
                }
                // The module runs the method mapped to the edit type the user picks. Edit types
                // missing from this map have no handler here.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> ParamFuncdic = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>
                {
                    { EWordEditType.EqualCommon,   BComponentHotGuide.WordEditCommon},
                    { EWordEditType.Replace ,       BComponentHotGuide.WordEditReplace},
                    { EWordEditType.InsertBefore,  BComponentHotGuide.WordEditInsert},
                    { EWordEditType.Delete       , BComponentHotGuide.WordEditDelete}
                };
               
                // RefreshDataEx is the completion callback, so the panel also reloads after the
                // edit.
                ModuleWordEdit controlWordEdit = new ModuleWordEdit(_LocalType,
                      _Count,
                      ThreadGetSelectedKeys, ParamFuncdic,
                      RefreshDataEx);

                ShellWindow.PopupShowDialog("批量文字编辑", controlWordEdit, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Error("点文字编辑事件", ex);
            }
        }

        /// <summary>
        /// Puts the selected rows on the copy/cut clipboard as a copy. loGet supplies the raw keys,
        /// Convert groups them, and mCopyColumn names the columns to take.
        /// </summary>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.HC_ComponentHotGuideBoard_Management, 1006000, "复制", _LocalType.GetAttachBinderData());
                //权限验证
                if (!StaticHelper.IsCanRunCommand())
                { return; }
                int _Count = JwDataGrid_Content.SelectedCount;
                if (_Count == 0)
                {
                    ToastPopup.ShowTips("请选择参数", "提示", false);
                    return;
                }

                // Button_Cut_Click makes the same call and differs only in CopyCutPasteType.
                CopyManager.CopyMateriay(loGet, Convert,
                              _Count,
                               Bll.BComponentHotGuide.mCopyColumn,
                               _LocalType, CopyCutPasteType.copy,
                Bll.BComponentHotGuide.Copy
                              );
            }
            catch (Exception ex)
            {
                LogManager.Error("点复制事件", ex);
            }
        }

        /// <summary>
        /// Pastes the clipboard into targets chosen in ModuleBatchCopy. If the clipboard holds
        /// another material type, it returns silently. The grid is refreshed only when the dialog
        /// returns true.
        /// </summary>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.HC_ComponentHotGuideBoard_Management, 1008000, "粘贴", _LocalType.GetAttachBinderData());
                //权限验证
                if (!StaticHelper.IsCanRunCommand())
                { return; }

                // The clipboard model is read again in Copy_ClickSubmit, so a change made while
                // the dialog is open is what gets pasted.
                var mode = CopyCutPasteHelper.GetModel();
                if (mode.DataType != _LocalType)
                { return; }

                ModuleBatchCopy control = new ModuleBatchCopy();
                // Mode 1 is set before SetType, and the target type is Plan.
                control.setmdeliveryMode(1);//暂时默认只能推广组件

                control.SetType(_LocalType, ELocalMateriayType.Plan);
                // Copy_ClickSubmit does the actual paste when the user confirms.
                control.ClickSubmit += Copy_ClickSubmit;

                if (ShellWindow.PopupShowDialog("批量粘贴", control, Window.GetWindow(this)))
                {
                     
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.HC_ComponentHotGuideBoard_Management, 1008001, "粘贴刷新", _LocalType.GetAttachBinderData());
                }
            }
            catch (Exception ex)
            {
                LogManager.Error("点粘贴事件", ex);
            }
        }

        /// <summary>
        /// Runs the paste for each target key the dialog returns, one progress item per target. All
        /// items report to one shared progress object. The total is the number of copied indexes
        /// times the number of targets; for example, 4 copied rows and 3 targets give 12. The
        /// dialog's result is returned on success and the driver's result otherwise.
        /// </summary>
        private IResult Copy_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup control)
        {
            ModuleBatchCopy target = (ModuleBatchCopy)control;
            Dictionary<long, Dictionary<long, List<long>>> plandic = target.Result.Data;

            CopyCutPasteModel data = CopyCutPasteHelper.GetModel();
            // The source rows are grouped by database id once and reused for every target.
            Dictionary<long, List<long>> _SourceDic = Convert(data.Indexs);


            string title = "批量粘贴";
            //启动进度条
            Progress _Progress = new Progress(title, null);
            // data.Indexs.Count counts the individual copied keys, not the database groups.
            int TotalValue = data.Indexs.Count * plandic.Keys.Count;

            _Progress.TotalValue = TotalValue;
            _Progress.SetValue(0);

            IResult result = StaticHelper.Driver_Progress(plandic.Keys.ToList(),
                           (item) =>
                           {
                               Progress _Item = new Progress()
                               {
                                   StartRunFunction = (p, parent) =>
                                   {

                                       // Each target passes the clipboard edit type, the grouped
                                       // source ids and the shared outer progress to
                                       // BComponentHotGuide.Paste.
                                       Bll.BComponentHotGuide.Paste(item,
                                                  data.EditType,
                                                  _SourceDic,
                                                  _Progress);
                                       // The item always reports OK. Paste's own result is not
                                       // checked here.
                                       return ProgressState.OK;
                                   }
                               };
                               return _Item;
                           }, title);

            // State 0 is treated as success, and the dialog's own result is returned then.
            if (result.State == 0)
            {
                return target.Result;
            }
            else
            {
                return result;
            }


        }

        /// <summary>
        /// Same as copy but marks the clipboard content as cut.
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.HC_ComponentHotGuideBoard_Management, 1007000, "剪切", _LocalType.GetAttachBinderData());
                //权限验证
                if (!StaticHelper.IsCanRunCommand())
                { return; }
                int _Count = JwDataGrid_Content.SelectedCount;
                if (_Count == 0)
                {
                    ToastPopup.ShowTips("请选择参数", "提示", false);
                    return;
                }
                CopyManager.CopyMateriay(loGet, Convert,
                             _Count,
                              Bll.BComponentHotGuide.mCopyColumn,
                              _LocalType, CopyCutPasteType.cut,
                   Bll.BComponentHotGuide.Copy);
            }
            catch (Exception ex)
            {
                LogManager.Error("点剪切事件", ex);
            }
        }

        /// <summary>
        /// Restores the selected rows through RestoreManager. Afterwards it refreshes with
        /// RefreshData, which does not reload the AutoEdit panel.
        /// </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.HC_ComponentHotGuideBoard_Management, 1009000, "还原", _LocalType.GetAttachBinderData());
                //权限验证
                if (!StaticHelper.IsCanRunCommand())
                { return; }
                int _Count = JwDataGrid_Content.SelectedCount;
                if (_Count == 0)
                {
                    ToastPopup.ShowTips("请选择参数", "提示", false);
                    return;
                }
                RestoreManager.Restore(
                    ThreadGetSelectedKeys,
                       _Count,
                       _LocalType, Bll.BComponentHotGuide.Restore, RefreshData);
            }
            catch (Exception ex)
            {
                LogManager.Error("点还原事件", ex);
            }
        }

        /// <summary>
        /// Opens the bind-type editor for the selection and ignores the button key. RefreshDataEx
        /// runs after the update.
        /// </summary>
        private void AdvAutoEdit_JwButtonClick(string key)
        {
            try
            {
                EditManager.ShowEditBindType(GetSelectedCount(), _LocalType, RefreshDataEx, Window.GetWindow(this), ThreadGetSelectedKeys, Bll.BComponentHotGuide.UpdateBindType);
            }
            catch (Exception ex)
            {
                LogManager.Error("点编辑事件", ex);
            }
        }
        /// <summary>
        /// Opens the upload window with the deferred selection delegate. Nothing is refreshed after
        /// it closes.
        /// </summary>
        private void BtnLoadUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.HC_ComponentHotGuideBoard_Management, 1001000, "上传创意数据", _LocalType.GetAttachBinderData());
                //权限验证
                if (!StaticHelper.IsCanRunCommand())
                { return; }

                #region 验证是否选择账户
               
                if (JwDataGrid_Content.SelectedCount == 0)
                {
                    ToastPopup.ShowTips("请选择参数", "提示", false);
                    return;
                }
                #endregion

                #region 弹出上传菜单
                UploadWindow controlUpload = new UploadWindow(ThreadGetSelectedKeys, _LocalType);
                ShellWindow.PopupShowDialog("上传计划操作", controlUpload, Window.GetWindow(this));
                #endregion

            }

            catch (Exception ex)
            {
                LogManager.Error("点Api操作上传按钮事件", ex);
            }
        }
        #endregion
        #region 高级操作
        /// <summary>
        /// Opens the batch link editor with BComponentHotGuide.UrlEdit as the save method.
        /// RefreshDataEx runs after the edit.
        /// </summary>
        private void Button_URLEditor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.HC_ComponentHotGuideBoard_Management, 1010000, "热点组件修改", "批量链接" + _LocalType.GetAttachBinderData());
                int _Count = GetSelectedCount();
                if (_Count == 0)
                {
                    ToastPopup.ShowTips("请选择参数", "提示", false);
                    return;
                }

                ModuleURLEdit controlURLEdit = new ModuleURLEdit(_LocalType,
                      _Count,
                      ThreadGetSelectedKeys, Bll.BComponentHotGuide.UrlEdit,
                      RefreshDataEx);

                ShellWindow.PopupShowDialog(_LocalType.GetAttachBinderData() + "-批量链接编辑", controlURLEdit, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Error("点链接编辑事件", ex);
            }
        }
        #endregion
        #endregion

        #region 高级筛选
        /// <summary>
        /// Applies a saved search template when its row is clicked. The template is taken from the
        /// Border's Tag. A template that produces no conditions is ignored, so the current filter
        /// stays.
        /// </summary>
        private void AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            if (sender is Border border)
                item = border.Tag as MAdvSearchTemplateItem;

            if (item == null)
                return;


            // GetAdvSearchWhere may change the template's conditions in place (see below).
            var where = GetAdvSearchWhere(item.Conditions);
            if (where.WhereCount <= 0)
                return;
            //高级搜索
            JwDataGrid_Content.SetFilterCustomWhere("FilterAdvSearchCustom", item.TemplateName, where);
        }
        /// <summary>
        /// Joins the conditions with AND. A text column's "must be empty" condition becomes Equal
        /// to "", and "must have text" becomes NoEqual to "". Each condition is turned into a WHERE
        /// by AdvSearchManager.FilterValue and is skipped if it is empty. Null or empty conditions
        /// give an empty builder.
        /// </summary>
        public Data.V3.WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            var where = new Data.V3.WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return where;

            foreach (var advSearchItem in conditions)
            {
                // The rewrite applies only to VarChar columns. Other types go straight to the
                // general path below.
                if (advSearchItem.Column.Type == Data.V3.DataType.VarChar)
                {
                    if (advSearchItem.Filter.FilterSign == global::Prilarix.Control.EFilterSign.MustNoText || advSearchItem.Filter.FilterSign == global::Prilarix.Control.EFilterSign.MustText)
                    {
                        if (advSearchItem.Filter.FilterSign == global::Prilarix.Control.EFilterSign.MustNoText)
                        {
                            // The filter object is modified in place, so after this call the
                            // template item itself holds Equal with an empty text and value.
                            advSearchItem.Filter.FilterSign = global::Prilarix.Control.EFilterSign.Equal;
                            advSearchItem.Filter.TextList = new List<string> { "" };
                            advSearchItem.Filter.ValueList = new List<object> { "" };
                        }
                        else if (advSearchItem.Filter.FilterSign == global::Prilarix.Control.EFilterSign.MustText)
                        {
                            // The matching in-place rewrite: NoEqual with an empty text and value.
                            advSearchItem.Filter.FilterSign = global::Prilarix.Control.EFilterSign.NoEqual;
                            advSearchItem.Filter.TextList = new List<string> { "" };
                            advSearchItem.Filter.ValueList = new List<object> { "" };
                        }
                        // The rewritten filter is converted here.
                        var filterValue = AdvSearchManager.FilterValue(advSearchItem.Column, advSearchItem.Filter);
                        if (filterValue.WhereCount > 0)
                        {
                            where.And(filterValue);
                        }


                        // Skips the general path below so the condition is not added twice.
                        continue;
                    }
                }

                // The general path for every condition the text branch did not handle.
                var filterValue22222 = AdvSearchManager.FilterValue(advSearchItem.Column, advSearchItem.Filter);
                if (filterValue22222.WhereCount > 0)
                {
                    where.And(filterValue22222);
                }



            }
            return where;
        }
        /// <summary>
        /// Opens the advanced-search dialog with the clicked template, taken from the Button's Tag,
        /// for editing. AdvSearchColumns defines which columns it offers, and AdvSearch_Callback
        /// runs afterwards.
        /// </summary>
        private void AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem itemEdit = null;
                if (sender is Button buttonEdit)
                    itemEdit = buttonEdit.Tag as MAdvSearchTemplateItem;

                if (itemEdit == null)
                    return;

                ModuleAdvSearch searchModule = new ModuleAdvSearch();
                searchModule.IniAdvSearch(SearchTemplateKey, AdvSearchColumns, AdvSearch_Callback, itemEdit);
                ShellWindow.PopupShowDialog("高级搜索", searchModule, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Error(SearchTemplateKey + "-点高级检索编辑按钮事件", ex);
            }
        }

        /// <summary>
        /// After a confirmation, deletes a template. It reloads the user's saved templates, removes
        /// the first one with the same UUID, saves the list and reloads the combo box. If no UUID
        /// matches, the list is saved unchanged.
        /// </summary>
        private void AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem itemDelete = null;
                if (sender is Button buttonDelete)
                    itemDelete = buttonDelete.Tag as MAdvSearchTemplateItem;

                if (itemDelete == null)
                    return;

                if (global::Prilarix.Control.JwMessageBox.Show("是否删除'" + itemDelete.TemplateName + "'模版", "提示", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    return;

                // The templates are read again from storage rather than from the combo box, so the
                // removal works on the stored list.
                var searchUI = AdvSearchManager.GetSearchTemplates(SearchTemplateKey, DataCache.UserId, Data.V3.HuiChuan.DataBase);
                MAdvSearchTemplateItem itemSelect = null;
                foreach (var item2 in searchUI)
                {
                    if (itemDelete.UUID == item2.UUID)
                    {
                        itemSelect = item2;
                        break;
                    }
                }
                if (itemSelect != null)
                    searchUI.Remove(itemSelect);


                // Saves under the same key and user id used for reading.
                AdvSearchManager.SaveTemplates(SearchTemplateKey, DataCache.UserId, searchUI);
                LoadAdvSearchTemplates();
            }
            catch (Exception ex)
            {
                LogManager.Error(SearchTemplateKey + "-点高级检索删除按钮事件", ex);
            }
        }

        /// <summary>
        /// Opens the advanced-search dialog for a new template with the current AdvSearchColumns.
        /// </summary>
        private void AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch searchModule = new ModuleAdvSearch();
                searchModule.IniAdvSearch(SearchTemplateKey, AdvSearchColumns, AdvSearch_Callback);
                ShellWindow.PopupShowDialog("高级搜索", searchModule, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogManager.Error(SearchTemplateKey + "-点高级检索添加按钮事件", ex);
            }
        }
        /// <summary>
        /// Runs after the advanced-search dialog. It always reloads the template list. With a
        /// template, it applies that template's WHERE and refreshes, even when the WHERE is empty,
        /// unlike the click handler.
        /// </summary>
        void AdvSearch_Callback(MAdvSearchTemplateItem searchItem)
        {
            LoadAdvSearchTemplates();
            if (searchItem == null)
                return;

            var where = GetAdvSearchWhere(searchItem.Conditions);
            JwDataGrid_Content.SetFilterCustomWhere("FilterAdvSearchCustom", searchItem.TemplateName, where);

            RefreshData();
        }
        #endregion

        #region 简单筛选菜单

        #region Search
        /// <summary>
        /// 加载检索模版
        /// </summary>
        private void LoadAdvSearchTemplates()
        {
            // addItems runs through ThreadPoolHelper.Work, so reading templates does not hold up
            // the caller.
            ThreadPoolHelper.Work(addItems, "");
        }

        /// <summary>
        /// Reads the templates, then assigns them to the combo box through
        /// InvokeHelper.BeginInvoke, passing this control.
        /// </summary>
        private void addItems()
        {
            var templates = AdvSearchManager.GetSearchTemplates(SearchTemplateKey, DataCache.UserId, Data.V3.HuiChuan.DataBase);
            InvokeHelper.BeginInvoke(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;

            }, this);
        }
        #endregion

        #region JwItem

        /// <summary>
        /// 增加菜单项
        /// </summary>
        /// <param name="Return"></param>
        internal void AddPlanFilterItem(KeyValueItem Return)
        {
            // Adds an attached filter that limits the grid to one plan. The plan id comes from
            // Return.Tag. A Tag that does not convert to a positive number is ignored.
            try
            {
                // MyConvert.ToLong returns the default 0 when the Tag does not convert, and the
                // next check rejects that.
                long planId = MyConvert.ToLong(Return.Tag, 0);
                if (planId <= 0)
                    return;

                var text = Return.Key;
                Data.V3.WhereBuilder where = new Data.V3.WhereBuilder();
                where.And(Data.V3.HuiChuan.PlanList.PlanId == planId);
                // The key is SearchTemplateKey plus "FilterPlan", which gives
                // "ComponentHotGuidBoardFilterPlan". The plan name is the display text.
                JwDataGrid_Content.SetFilterAttach(SearchTemplateKey + "FilterPlan", "1", text, where);
            }
            catch (Exception ex)
            {
                LogManager.Error("添加菜单项", ex);
            }
        }

        #endregion
        #endregion
        #region 自动批量修改
        /// <summary>
        /// Loads one row's values into the AutoEdit panel. The key has the form
        /// "instanceId_componentId"; for example, "12_345" reads ComponentID 345 from the database
        /// of account 12. Values are built in the order of InitAdvColumnsIndex. Status and bind
        /// level become display texts, and every other column is cast to string. A row count other
        /// than one clears the panel.
        /// </summary>
        private void AdvAutoEdit_SetEditValue(string key)
        {
            try
            {

                // The column map is built on first use.
                if (InitAdvColumnsIndex == null)
                {
                    InitAutoEdit();
                }
                List<SqlColumn> columnAll = InitAdvColumnsIndex.Values.ToList();

                // LocalStatus and ComponentBindings are selected in addition to the mapped
                // columns, because the error text and the bind count are read from them.
                columnAll.Add(Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus);
                columnAll.Add(Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentBindings);

                Command command = Data.V3.HuiChuan.ComponentHotGuideEditor.Select(columnAll.ToArray());

                string[] keys = key.Split('_');
                // Anything but exactly two parts, such as "12" or "1_2_3", leaves the panel
                // unchanged.
                if (keys == null || keys.Length != 2)
                    return;

                long Instanceid = MyConvert.ToLong(keys[0]);
                long planid = MyConvert.ToLong(keys[1]);
                // The query filters on ComponentID alone. The instance part only picks the
                // database.
                command.WhereBuilder = Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentID == planid;

                DataReader dataReader = command.ExecuteDataReader(Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(Instanceid));
                // Zero or several matching rows clear the panel, so it never shows values from the
                // wrong row.
                if (dataReader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                DataReaderItem dataReaderItem = dataReader.Read().First();

                List<string> strings = new List<string>();
                foreach (var item in InitAdvColumnsIndex.Values) {
                    // A null status shows the Pause display text. Otherwise the number is shown as
                    // its EComponentStatus text.
                    if (item.Column.Name.Equals(Data.V3.HuiChuan.ComponentHotGuideEditor.Status.Name))
                    {
                        object objects = dataReaderItem[item.Column];
                        strings.Add(objects == null ? EComponentStatus.Pause.GetAttachBinderData() : ((EComponentStatus)MyConvert.ToInt(objects)).GetAttachBinderData());
                    }
                    else if (item.Column.Name.Equals(Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentLevel.Name))
                    {
                        // The cast requires the value to be a boxed int. A null or another numeric
                        // type throws and is caught below.
                        int level = (int)dataReaderItem[item.Column];
                        if (level == (int)EComponentBindLevel.Account)
                            strings.Add(((EComponentBindLevel)level).GetAttachBinderData());
                        else if (level == 0)
                            strings.Add(((EComponentBindLevel)level).GetAttachBinderData());
                        else
                        {
                            // For plan or unit levels the bindings are a JSON id list; if decoding
                            // fails, MyJson is given an empty list as the default. For example, 3
                            // ids show as "3/" followed by the level's display text. An empty list
                            // shows the text of EPlanSpeed value 0.
                            List<long> value = MyJson.Deserialize<List<long>>((string)dataReaderItem[Data.V3.HuiChuan.ComponentHotGuideEditor.ComponentBindings], new List<long>());
                            if (value.Count == 0)
                                strings.Add(((EPlanSpeed)0).GetAttachBinderData());
                            else
                                strings.Add(value.Count + "/" + ((EComponentBindLevel)level).GetAttachBinderData());
                        }
                    }
                    else
                    {
                        // The cast needs a string or null. Any other stored type throws
                        // InvalidCastException.
                        strings.Add((string)dataReaderItem[item.Column]);
                    }

                }


                // The values are passed in map order, which must match the order the panel
                // expects.
                AutoEdit.SetValue(strings);

                // The LocalStatus text is shown as the error at position 0.
                AutoEdit.SetError(0, (string)dataReaderItem[Data.V3.HuiChuan.ComponentHotGuideEditor.LocalStatus]);

            }
            catch (Exception ex1)
            {
                LogManager.Error("-点组件推广热点自动化修改SetEditValue", ex1);
            }


        }
        /// <summary>
        /// Applies a per-row value map from the panel to the selected rows through
        /// EditManager.EditBatchMethod. It does not build the column map, so it does nothing until
        /// SetEditValue or EditChanged has run InitAutoEdit. Null or empty input is ignored.
        /// </summary>
        private void AdvAutoEdit_DicValueChanged(string key, Dictionary<long, string> value)
        {
            try
            {
                if (InitAdvColumnsIndex == null || value == null || value.Count == 0 || string.IsNullOrEmpty(key))
                    return;

                // The control key is turned into a column name by ControlHelper.GetName before the
                // lookup.
                string resultKey = ControlHelper.GetName(key);
                if (!InitAdvColumnsIndex.TryGetValue(resultKey, out SqlColumn column))
                {
                    LogManager.Error("dic" + resultKey + "为空1");
                    return;
                }
                // The managers get the selection count and SelectedIndex groups through delegates,
                // and update with BComponentHotGuide.UpdataEditor.
                CommandManager.EditManager.EditBatchMethod(column.Column
                       , value,
                       GetSelectedCount, GetSearchKeys, RefreshDataEx, Bll.BComponentHotGuide.UpdataEditor, null);


            }
            catch (Exception ex)
            {
                LogManager.Error("-点ComponentHotGuide自动化修改AdvAutoEdit_DicValueChanged1", ex);
            }
        }

        /// <summary>
        /// Saves one value from the panel to the selected rows through EditManager.EditorMethod.
        /// Unchanged values are ignored. An empty value is ignored when more than one row is
        /// selected, so a field can only be cleared for a single row.
        /// </summary>
        private void AdvAutoEdit_EditChanged(string key, JwReturnData value)
        {
            try
            {
                if (InitAdvColumnsIndex == null)
                {
                    InitAutoEdit();
                }

                if (!value.IsChanged) { return; }
                if (string.IsNullOrEmpty(value.Value) && GetSelectedCount() > 1) { return; }
                string resultKey = ControlHelper.GetName(key);
                if (!InitAdvColumnsIndex.TryGetValue(resultKey, out SqlColumn column))
                {
                    LogManager.Error("dic" + resultKey + "为空1");
                    return;
                }


                EditManager.EditorMethod(column.Column, value.Value,
                     GetSelectedCount, GetSearchKeys, RefreshDataEx, Bll.BComponentHotGuide.UpdataEditor, null);


            }
            catch (Exception ex)
            {
                LogManager.Error("-点推广计划RefreshGridValue自动化修改AdvAutoEdit_EditChanged1", ex);
            }
        }

        /// <summary>
        /// Maps AutoEdit control names to editor-table columns. It stays null until InitAutoEdit
        /// runs.
        /// </summary>
        private Dictionary<string, SqlColumn> InitAdvColumnsIndex;
        /// <summary>
        /// The search cache created in the constructor from createOuterJoinCommand.
        /// </summary>
        private SearchCache table;
        /// <summary>
        /// The last condition the grid passed to GetSearchs.
        /// </summary>
        private ExGridDataCondition _Condition;
        private ELocalMateriayType _LocalType;
        /// <summary>
        /// Export row total, assigned only in Button_Export_Click and read by
        /// ComponentHotGuideExportEvent.
        /// </summary>
        private int _Count;
        /// <summary>
        /// Export path chosen in the save dialog. It is reset to empty before each new export.
        /// </summary>
        private string _FileName;
        /// <summary>
        /// Export columns in header order, excluding hidden, note and status columns.
        /// </summary>
        private List<ExGridDataColumn> _ColumnsList;
        /// <summary>
        /// Export progress title, also used when the export finishes.
        /// </summary>
        private string _title;
        private readonly string SearchTemplateKey;

        /// <summary>
        /// AdvAutoEdit初始化
        /// </summary>
        private void InitAutoEdit()
        {
            try
            {
                List<string> Keys = AutoEdit.GetAutoEditControlNames();
                // The map is created before the loop, so if an exception occurs it holds the
                // entries added so far and is not null.
                InitAdvColumnsIndex = new Dictionary<string, SqlColumn>();

                List<Data.V3.Column> columns = Data.V3.HuiChuan.ComponentHotGuideEditor.GetColumns().ToList();

                foreach (string item in Keys)
                {
                    Column targetColum = columns.Find(x => { return x.Name.Equals(item); });
                    //如果找不到对应的属性，则跳过
                    if (targetColum is null)
                    {
                        continue;
                    }

                    // The indexer assignment means a repeated control name replaces the earlier
                    // entry instead of throwing.
                    InitAdvColumnsIndex[item] = (SqlColumn)targetColum;

                }
            }
            catch (Exception ex)
            {
                LogManager.Error("-点推广热点组件自动化修改InitAdvColumnsIndex1", ex);
            }
        }
        #endregion
    }
}
