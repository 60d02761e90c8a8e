/*
 * Hosts the plan grid. On construction it wires buttons, context-menu items, hotkeys and grid
 * callbacks, then builds grid columns from the user's saved column configuration. It feeds a
 * SearchCache with a join of the plan, editor, account and report-statistics tables. Each data
 * request turns every SelectTreeItems entry and the grid condition into one SearchIndex per table
 * index, and keeps that latest condition so later selection lookups reuse it. Column filters and
 * saved advanced-search templates become WhereBuilder conditions. Copy, cut, paste, delete,
 * restore, upload, bid-ratio and export actions read the selection as a map from table index ID to
 * plan IDs.
 */
using EPlatform = Prilarix.Common.EPlatform;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using QuaveNor.Ellanix.V4;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.Add;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Editor.SogouSEM.Client.Converter;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Export;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using System.Windows.Media.Effects;
using System.Windows.Threading;
// The client's advanced-search popup stands under the VelsalixSEM namespace.
using ModuleAdvSearch = Prilarix.Editor.VelsalixSEM.Client.Controls.ModuleAdvSearch;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
  /// <summary>
  /// 推广计划
  /// </summary>
  public partial class PlanControl : MainControlContent
  {
    #region 顶部菜单部分获取到的值

    /// <summary>
    /// Column-configuration groups that InitColumn passes to ColumnConfigHelper.GetColumnConfig to
    /// read the user's saved column list, with widths and fixed flags.
    /// </summary>
    private static readonly List<ColumnConfigEnum> SysColumnConfigEnums = new List<ColumnConfigEnum>
      {
        ColumnConfigEnum.Sogou_Plan,
        ColumnConfigEnum.Sogou_Title,
        ColumnConfigEnum.Sogou_Common
      };

    #endregion

    #region 搜索相关

    /// <summary>
    /// 高级搜索类型
    /// </summary>
    private static List<MSearchColumnType> sSearchColumnTypeList = new List<MSearchColumnType>();

    /// <summary>
    /// Set once in the constructor from Lang.Md. Advanced-search templates are loaded, saved and
    /// deleted under this key, and it is handed to every ModuleAdvSearch popup.
    /// </summary>
    private readonly string coHighSearchTypeName;

    /// <summary>
    /// Built in the constructor from GetNormalSearchCommand, with account ID then plan ID as key
    /// columns. That order is why GetDicByListKeys reads the plan ID from key position 1. GetIndexs
    /// reads rows through it and GetSearchIndexs sets its Sort.
    /// </summary>
    private SearchCache _SearchCache;
    /// <summary>
    /// The last grid condition seen by GetSearchIndexs. GetExSelectedKey replays it so
    /// selection-based actions work on the same filtered set the grid shows. It stays null until
    /// the grid first asks for indexes.
    /// </summary>
    private ExGridDataCondition _LatestCondition;

    /// <summary>
    /// Lower-cased names of ratio columns in the report-statistics table. In ColumnCreate's default
    /// branch these get a "%" tooltip in their advanced-search column type.
    /// </summary>
    private static readonly List<string> NoQueryColumns = new List<string>
      {
        Data.V3.Sem.PlanReportConvertStatis.CTR.Name.ToLower(),
        Data.V3.Sem.PlanReportConvertStatis.ITR.Name.ToLower(),
        Data.V3.Sem.PlanReportConvertStatis.CAR.Name.ToLower(),
        Data.V3.Sem.PlanReportConvertStatis.WSR.Name.ToLower(),
      };

    /// <summary>
    /// InitColumn skips any configured column whose lower-cased name is in this list. Entries must
    /// therefore be lower-case to ever match.
    /// </summary>
    private static readonly List<string> NoSelectColumns=new List<string>
    {
      "ismarkerror",
      Lang.Md(7996),
    };

    /// <summary>
    /// Holds the last data returned by the word-edit popup, so the next BtnWordEdit_OnClick opens
    /// prefilled with it.
    /// </summary>
    private WordEditModel _CurrentAddWordModel;

    /// <summary>
    /// Holds the last submitted bid-ratio input. EditPriceSubmit sets it and BtnMobileRatio_OnClick
    /// feeds it back into the next ModuleBid.
    /// </summary>
    private MEditPriceItem _LastEditPriceItem;

    #endregion

    #region 快捷键命令

    /// <summary>
    /// Routed commands for the hotkeys. RegisterEvent attaches each one only when HotkeyManager
    /// returns a hotkey for its name.
    /// </summary>
    private readonly RoutedCommand _AddCommand = new RoutedCommand();
    private readonly RoutedCommand _CopyCommand = new RoutedCommand();
    private readonly RoutedCommand _CutCommand = new RoutedCommand();
    private readonly RoutedCommand _DeleteCommand = new RoutedCommand();
    private readonly RoutedCommand _PasteCommand = new RoutedCommand();
    private readonly RoutedCommand _RestoreCommand = new RoutedCommand();
    private readonly RoutedCommand _SelectAllCommand = new RoutedCommand();
    private readonly RoutedCommand _BatchAddCommand = new RoutedCommand();
    private readonly RoutedCommand _DeleReAddCommand = new RoutedCommand();

    #endregion

    /// <summary>
    /// 选中某个计划，点击计划名称的时候会触发
    /// </summary>
    public event Action<KeyValueItem> ClickPlanNameEvent;

    /// <summary>
    /// Forwarded to the add-plan popup's AGroupAdd event when that popup opens. Its nested ID map
    /// is built by the popup, not here.
    /// </summary>
    public Action<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> AGroupAdd;

    /// <summary>
    /// The order matters. InitializeComponent creates the named controls that RegisterEvent hooks,
    /// and the SearchCache must exist before InitGrid hands it to the grid.
    /// </summary>
    public PlanControl()
    {
      coHighSearchTypeName = Lang.Md(28284);
      InitializeComponent();
      RegisterEvent();
      _SearchCache = new SearchCache(GetNormalSearchCommand(), new Column[] { Data.V3.Sem.Account.AccountId, Data.V3.Sem.PlanList.PlanId });
      _SearchCache.IsOpenNewConnGetCount = true;
      InitGrid();
    }

    #region 初始化

    /// <summary>
    /// Toolbar buttons and context-menu items are attached to the same handlers, so both run the
    /// same action. Only the sender differs, and that matters for Copy and Cut.
    /// </summary>
    private void RegisterEvent()
    {
      JwButtonBoxItem_UploadSelected.Click += Upload_CheckSelect;
      JwButtonBoxItem_Upload.Click += Upload_CheckAll;
      Button_Add.Click += MenuItem_Add;
      Button_Export.Click += BtnExprot_OnClick;
      JwButtonBoxItem_Delete.Click += Button_Del_OnClick;
      JwButtonBoxItem_DeleReAdd.Click += BtnDeleReAdd_OnClick;
      Button_Restore.Click += Button_Restore_OnClick;
      Button_Copy.Click += Button_Copy_OnClick;
      Button_Paste.Click += Button_Paste_OnClick;
      Button_Cut.Click += Button_Cut_OnClick;
      JwButtonBoxItem_WordEdit.Click += BtnWordEdit_OnClick;
      JwButtonBoxItem_MobileRatio.Click += BtnMobileRatio_OnClick;
      Button_BatchAdd.Click += MenuItem_BatchAdd;
      JwDataGrid_Plan.SelectedKeysChanged += JwDataGrid_Plan_OnSelectedChangedEvent;
      JwDataGrid_Plan.SelectedCountChanged += JwDataGrid_Plan_OnSelectedCountChangedEvent;
      // The row loader and the index provider both go through GetSearchIndexs, which also records
      // the latest condition used by selection-based actions.
      JwDataGrid_Plan.LoadData += GetIndexs;
      JwDataGrid_Plan.GetSearchIndex = GetSearchIndex;
      JwDataGrid_Plan.SearchWatermark = "请输入计划名称";
      JwDataGrid_Plan.SearchUnique = "sm_plan_list_view" + 156.ToString();
      JwDataGrid_Plan.TrackingFilterEvent += TrackingFilter;
      JwDataGrid_Plan.TrackingSortChangedEvent += TrackingSortChanged;
      JwDataGrid_Plan.TrackingTextSearchEvent += TrackingTextSearch;
      JwDataGrid_Plan.MouseDoubleClick += JwDataGrid_OnMouseDoubleClick;
      PlanEdit.GetSelectedKey += GetSelectedKey;
      PlanEdit.GetSelectedCount += GetSelectedCount;
      PlanEdit.GetExSelectedKey += GetExSelectedKey;
      PlanEdit.RefreshGrid += PlanEditRefresh;
      JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
      JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
      JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearch_ItemBorderMouseDown;
      JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearch_ButtonAddClick;
      JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearch_ButtonDeleteClick;
      JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearch_ButtonEditClick;
      // Templates are loaded on a pool thread, so the combo box items appear some time after
      // construction, not at this line.
      RefreshSearchTemplates();
      Menu_Copy.Click += Button_Copy_OnClick;
      Menu_Cut.Click += Button_Cut_OnClick;
      Menu_Paste.Click += Button_Paste_OnClick;
      Menu_Delete.Click += Button_Del_OnClick;
      Menu_DeleteReAdd.Click += BtnDeleReAdd_OnClick;
      Menu_Restore.Click += Button_Restore_OnClick;
      Menu_Upload.Click += Upload_CheckAll;
      Menu_Export.Click += BtnExprot_OnClick;
      Menu_SelectAll.Click += MenuItem_SelectAll;
      Menu_CopyName.Click += MenuItem_CopyName;

      // Each block below follows one pattern. Look the hotkey up by name and, only if one is
      // configured, bind the routed command, its handler and the key with modifiers. When no
      // hotkey exists for a name, this method assigns no command to that KeyBinding.
      HotkeyModel hotkey = null;
      hotkey = HotkeyManager.GetHotkey(Lang.Md(890));
      if (hotkey != null)
      {
        CommandBinding_SelectAll.Command = _SelectAllCommand;
        CommandBinding_SelectAll.Executed += SelectAllCommand_Executed;
        KeyBinding_SelectAll.Key = hotkey.Key;
        KeyBinding_SelectAll.Modifiers = hotkey.Modifier;
        KeyBinding_SelectAll.Command = CommandBinding_SelectAll.Command;
      }

      hotkey = HotkeyManager.GetHotkey(Lang.Md(912));
      if (hotkey != null)
      {
        CommandBinding_Add.Command = _AddCommand;
        CommandBinding_Add.Executed += AddCommand_Executed;
        KeyBinding_Add.Key = hotkey.Key;
        KeyBinding_Add.Modifiers = hotkey.Modifier;
        KeyBinding_Add.Command = CommandBinding_Add.Command;
      }

      hotkey = HotkeyManager.GetHotkey(Lang.Md(922));
      if (hotkey != null)
      {
        CommandBinding_Delete.Command = _DeleteCommand;
        CommandBinding_Delete.Executed += DeleteCommand_Executed;
        KeyBinding_Delete.Key = hotkey.Key;
        KeyBinding_Delete.Modifiers = hotkey.Modifier;
        KeyBinding_Delete.Command = CommandBinding_Delete.Command;
      }

      hotkey = HotkeyManager.GetHotkey(Lang.Md(938));
      if (hotkey != null)
      {
        CommandBinding_Restore.Command = _RestoreCommand;
        CommandBinding_Restore.Executed += RestoreCommand_Executed;
        KeyBinding_Restore.Key = hotkey.Key;
        KeyBinding_Restore.Modifiers = hotkey.Modifier;
        KeyBinding_Restore.Command = CommandBinding_Restore.Command;
      }

      hotkey = HotkeyManager.GetHotkey(Lang.Md(956));
      if (hotkey != null)
      {
        CommandBinding_Copy.Command = _CopyCommand;
        CommandBinding_Copy.Executed += CopyCommand_Executed;
        KeyBinding_Copy.Key = hotkey.Key;
        KeyBinding_Copy.Modifiers = hotkey.Modifier;
        KeyBinding_Copy.Command = CommandBinding_Copy.Command;
      }

      hotkey = HotkeyManager.GetHotkey(Lang.Md(968));
      if (hotkey != null)
      {
        CommandBinding_Paste.Command = _PasteCommand;
        CommandBinding_Paste.Executed += PasteCommand_Executed;
        KeyBinding_Paste.Key = hotkey.Key;
        KeyBinding_Paste.Modifiers = hotkey.Modifier;
        KeyBinding_Paste.Command = CommandBinding_Paste.Command;
      }

      hotkey = HotkeyManager.GetHotkey(Lang.Md(982));
      if (hotkey != null)
      {
        CommandBinding_Cut.Command = _CutCommand;
        CommandBinding_Cut.Executed += CutCommand_Executed;
        KeyBinding_Cut.Key = hotkey.Key;
        KeyBinding_Cut.Modifiers = hotkey.Modifier;
        KeyBinding_Cut.Command = CommandBinding_Cut.Command;
      }

      hotkey = HotkeyManager.GetHotkey(Lang.Md(992));
      if (hotkey != null)
      {
        CommandBinding_BatchAdd.Command = _BatchAddCommand;
        CommandBinding_BatchAdd.Executed += BatchAddCommand_Executed;
        KeyBinding_BatchAdd.Key = hotkey.Key;
        KeyBinding_BatchAdd.Modifiers = hotkey.Modifier;
        KeyBinding_BatchAdd.Command = CommandBinding_BatchAdd.Command;
      }

      hotkey = HotkeyManager.GetHotkey(Lang.Md(1012));
      if (hotkey != null)
      {
        CommandBinding_DeleReAdd.Command = _DeleReAddCommand;
        CommandBinding_DeleReAdd.Executed += DeleReAddCommand_Executed;
        KeyBinding_DeleReAdd.Key = hotkey.Key;
        KeyBinding_DeleReAdd.Modifiers = hotkey.Modifier;
        KeyBinding_DeleReAdd.Command = CommandBinding_DeleReAdd.Command;
      }
    }

    /// <summary>
    /// Builds columns, sets the default sort of plan ID descending, and initializes the grid with
    /// the shared SearchCache. The system column count from InitColumn sets how many leading
    /// columns the grid treats as system columns. Any exception is only logged, which leaves the
    /// grid uninitialized.
    /// </summary>
    private void InitGrid()
    {
      try
      {
        List<ExGridDataColumn> JwColumns = InitColumn(out int iSystemColumnCount);
        //排序
        ExGridDataSort Sort = new ExGridDataSort(Data.V3.Sem.PlanList.PlanId, ListSortDirection.Descending);
        JwDataGrid_Plan.InitDataGrid(_SearchCache, JwColumns, Sort, iSystemColumnCount, 120, 50, 800);

        ThreadPoolHelper.Work(MAddTables, coHighSearchTypeName + "会被优化掉，因为这玩意耗时太久");
      }
      catch (Exception ex)
      {
        Main.LogException("初始化视图出错", ex);
      }
    }

    /// <summary>
    /// 重置列
    /// </summary>
    internal void ResetGrid()
    {
      try
      {
        // Rebuilding columns also refills the static sSearchColumnTypeList, so advanced-search
        // popups opened afterwards see the new column set. Null is passed as the sort argument
        // here.
        List<ExGridDataColumn> JwColumns = InitColumn(out int iSystemColumnCount);
        JwDataGrid_Plan.ResetColumn(_SearchCache, JwColumns, null, iSystemColumnCount);
        JwDataGrid_Plan.ToRefreshData();
      }
      catch (Exception ex)
      {
        Main.LogException("重置视图出错", ex);
      }
    }

    /// <summary>
    /// 初始化列
    /// </summary>
    /// <returns></returns>
    private List<ExGridDataColumn> InitColumn(out int intSystemColumnCount)
    {
      // The static list is replaced on every call. It holds only the search types from the latest
      // column build and is shared by every PlanControl instance.
      sSearchColumnTypeList = new List<MSearchColumnType>();
      var reValue = new List<ExGridDataColumn>();
      // If an exception is thrown, the caller gets zero and an empty list, because reValue is
      // assigned the built list only at the end.
      intSystemColumnCount = 0;
      try
      {
        //获取用户自定义的列
        int iConfigCount;
        List<ExColumnConfigModel> ListColumn = ColumnConfigHelper.GetColumnConfig(SysColumnConfigEnums, out iConfigCount);

        var ResJwColumn = new List<ExGridDataColumn>();
        //原始列
        ExGridDataColumn exTempGridDataColumn;
        MSearchColumnType columnType;
        // The status column goes first and the tag column second, ahead of all configured columns.
        // Their search types are discarded, so neither is offered in advanced search.
        ColumnCreate(Data.V3.Sem.PlanEditor.LocalStatus, out exTempGridDataColumn, out columnType);
        if (exTempGridDataColumn != null)
        {
          ResJwColumn.Insert(0, exTempGridDataColumn);
        }
        ColumnCreate(Data.V3.Sem.PlanEditor.Tag, out exTempGridDataColumn, out columnType);
        if (exTempGridDataColumn != null)
        {
          ResJwColumn.Add(exTempGridDataColumn);
        }

        // The count starts at three and each configured entry marked fixed adds one. For example,
        // two fixed entries give a system column count of five.
        int iSystemColumn = 3;

        foreach (ExColumnConfigModel item in ListColumn)
        {

          if (NoSelectColumns.Contains(item.ColumnName.ToLower()))
          {
            continue;
          }

          // Configured columns missing from BPlan.DisplayColumn are dropped. The search command
          // selects only DisplayColumn values, so they would have no data.
          if (!Bll.BPlan.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn column))
          {
            continue;
          }

          ColumnCreate(column, out exTempGridDataColumn, out columnType);
          // ColumnCreate sets its two outputs independently. A search type is collected even when
          // no grid column was produced, and the reverse.
          if(columnType != null)
          {
            sSearchColumnTypeList.Add(columnType);
          }
          
          if (exTempGridDataColumn != null)
          {
            // The saved width overrides whatever width ColumnCreate chose for the column.
            exTempGridDataColumn.Width = item.Width;
            ResJwColumn.Add(exTempGridDataColumn);
          }

          // The count rises for every fixed entry that reaches this point, whether or not a grid
          // column was added for it.
          if (item.IsFixed)
          {
            //冻结的就是系统列
            iSystemColumn++;
          }
        }

        intSystemColumnCount = iSystemColumn;
        reValue = ResJwColumn;

        return reValue;
      }
      catch (Exception ex)
      {
        Main.LogException("InitColumn", ex);
        return reValue;
      }
    }

    /// <summary>
    /// Native环境下，初始化数据列
    /// </summary>
    private void ColumnCreate(Data.V3.SqlColumn column, out ExGridDataColumn exGridDataColumn, out MSearchColumnType columnType)
    {
      // Both outputs start null, so an exception or early return leaves the caller with no column
      // and no search type.
      exGridDataColumn = null;
      columnType = null;
      try
      {
        string cloumnName = column.Name;
        // Matches the exact column name to a cell template, a filter kind and an advanced-search
        // type. Any name not listed becomes a numeric column in the default branch.
        switch (cloumnName)
        {
          case "isdel":
            {
              DataTemplate _tempalte = null;
              // The template is read inside InvokeHelper.Invoke, and the captured local is used on
              // the following lines to build the column.
              InvokeHelper.Invoke(() =>
                _tempalte = ((this.Resources["TemplateIsDelete"] as DataGridTemplateColumn).CellTemplate));
              // The isdel column gets a bool-list filter whose condition comes from
              // ErrorStatusFilter. It has no advanced-search type.
              ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.BoolList,
                CommonFilterHelper.ErrorFilter, this.ErrorStatusFilter);
              exGridDataColumn = new ExGridDataColumn(column, _tempalte, false, true, filter, null, 30);
              columnType = null;
            }
            break;
          case "ismarkerror":
            {
              DataTemplate _tempalte = null;
              InvokeHelper.Invoke(() =>
                _tempalte = ((this.Resources["TemplateTagColor"] as DataGridTemplateColumn).CellTemplate));
              // The ismarkerror column uses the tag-colour template and the tag filter options,
              // with no condition callback and no advanced-search type.
              ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.BoolList,
                CommonFilterHelper.TagFilter, null);
              exGridDataColumn = new ExGridDataColumn(column, _tempalte, false, true, filter, null, 30);
              columnType = null;
            }
            break;
          case "platform":
            {
              // Platform values are shown through PlatformConverter. The column has no filter and
              // no advanced-search entry.
              exGridDataColumn = new ExGridDataColumn(column,
                false, true, null, new PlatformConverter());
              columnType = null;
            }
            break;
          case "parentissue":  //生效状态
            {
              exGridDataColumn = new ExGridDataColumn(column, true, true,
                new ExGridDataFilter(JwDataGridFilterType.SelectList, null, null), null);
              columnType = new MSearchColumnType(column, FilterEnum.MultipleSelect, null, "", "", true);
            }
            break;
          case "localsubstatus":
            {
              exGridDataColumn = new ExGridDataColumn(column,
                false, true,
                new ExGridDataFilter(JwDataGridFilterType.SelectList));
              columnType = new MSearchColumnType(column, FilterEnum.MultipleSelect, null, "", "", false);
            }
            break;
          case "pausereason": //推广计划暂停原因
          // A second column name taken from Lang.Md shares the pausereason handling through a when
          // guard. A case label needs a compile-time constant, and the Lang result is not one.
          case string _ when cloumnName == Lang.Md(13290):
            {
              exGridDataColumn =
                new ExGridDataColumn(column,
                  false, true,
                  new ExGridDataFilter(JwDataGridFilterType.SelectList, null, PauseReasonFilter));
              columnType = new MSearchColumnType(column, FilterEnum.MultipleSelect, null, "", "", true);
            }
            break;
          case "region_target":
            {
              exGridDataColumn =
                new ExGridDataColumn(column,
                  false, true,
                  new ExGridDataFilter(JwDataGridFilterType.SelectList, null, RegionFilter));
              columnType = new MSearchColumnType(column, FilterEnum.MultipleSelect, null, "", "", true);
            }
            break;
          case "lastresult":
            {
              // lastresult offers the three fixed values 0, 1 and 2, each with a localized label.
              // The same list feeds both the grid filter and the advanced-search type.
              List<MEnumFilterItem> li_Result = new List<MEnumFilterItem>();
              li_Result.Add(new MEnumFilterItem
              {
                Text = Lang.Md(27250),
                Value = 0
              });
              li_Result.Add(new MEnumFilterItem
              {
                Text = Lang.Md(27262),
                Value = 1
              });
              li_Result.Add(new MEnumFilterItem
              {
                Text = Lang.Md(27274),
                Value = 2
              });
              exGridDataColumn = new ExGridDataColumn(column,
                false, true,
                new ExGridDataFilter(JwDataGridFilterType.BoolList, li_Result));
              columnType = new MSearchColumnType(column, FilterEnum.Gender, li_Result, "", "", true);
            }
            break;
          case "operatormanaged": //加粗标识
            {
              List<MEnumFilterItem> li_result = new List<MEnumFilterItem>();
              // operatormanaged offers 1 and 0, labelled by the attached text of EJoinUnion.Join
              // and EJoinUnion.UnJoin.
              li_result.AddRange(new[] { new MEnumFilterItem()
              {
                Text= EJoinUnion.Join.GetAttachBinderData(),
                Value =1,
              },new MEnumFilterItem()
              {
                Text=EJoinUnion.UnJoin.GetAttachBinderData(),
                Value=0
              }});
              exGridDataColumn = new ExGridDataColumn(column,
                false, true,
                new ExGridDataFilter(JwDataGridFilterType.BoolList, li_result));
              columnType = new MSearchColumnType(column, FilterEnum.Gender, li_result, "", "", true);
            }
            break;
          case "pauseschedule":
            {
              // pauseschedule offers value 2 and value 1. ScheduleModeFilter treats 1 as having no
              // schedule and any other value as having one. Choosing both options yields no
              // condition.
              List<MEnumFilterItem> _filterItems = new List<MEnumFilterItem>()
              {
                new MEnumFilterItem{ Text =  Lang.Md(27286), Value = 2 },
                new MEnumFilterItem{ Text =  Lang.Md(27298), Value = 1 },
              };

              exGridDataColumn = new ExGridDataColumn(column,
                false, true,
                new ExGridDataFilter(JwDataGridFilterType.BoolList, _filterItems, ScheduleModeFilter));
              columnType = new MSearchColumnType(column, FilterEnum.Gender, _filterItems, "", "", true);
            }
            break;
          case "pausedesc":
            {
              // pausedesc offers 0 and 1 with no condition callback passed to its filter.
              List<MEnumFilterItem> EnumItems = new List<MEnumFilterItem>();
              EnumItems.Add(new MEnumFilterItem()
              {
                Text = Lang.Md(9932),
                Value = 0
              });
              EnumItems.Add(new MEnumFilterItem()
              {
                Text = Lang.Md(9940),
                Value = 1
              });
              exGridDataColumn =
                new ExGridDataColumn(column,
                  false, true,
                  new ExGridDataFilter(JwDataGridFilterType.BoolList, EnumItems));
              columnType = new MSearchColumnType(column, FilterEnum.Gender, EnumItems, "", "", true);
            }
            break;
          case "bid":
            {
              // bid filters numerically through NumberFilter, which treats zero specially for the
              // greater and less signs.
              exGridDataColumn = new ExGridDataColumn(column,
                false, true,
                new ExGridDataFilter(JwDataGridFilterType.Number, null, NumberFilter));
              columnType = new MSearchColumnType(column, FilterEnum.Number1, null, "", "", false);
            }
            break;
          case "localstatus":
            {
              // Options come from CommonFilterHelper. If none are returned, the method exits early
              // with no grid column at all, so the status column is then absent from the grid.
              List<MEnumFilterItem> EnumItems = CommonFilterHelper.GetFilter(EMaterialType.Plan);
              if (EnumItems == null)
              {
                Main.LogError("获取推广计划暂停原因的筛选项出错");
                columnType = null;
                return;
              }

              DataTemplate _tempalte = null;
              InvokeHelper.Invoke(() =>
                _tempalte = ((this.Resources["TemplatePlanIsPause"] as DataGridTemplateColumn).CellTemplate));
              // StatusFilter maps the chosen option texts back to status codes.
              ExGridDataFilter filter = new ExGridDataFilter(JwDataGridFilterType.BoolList, EnumItems, StatusFilter);
              exGridDataColumn =
                new ExGridDataColumn(column, _tempalte, false, true, filter);
              columnType = new MSearchColumnType(column, FilterEnum.Gender, EnumItems, "", "", true);
            }
            break;
          // These select-list columns have names taken from Lang.Md, so they are matched with when
          // guards rather than constant case labels.
          case string _ when cloumnName == Lang.Md(5494):
            {
              exGridDataColumn = new ExGridDataColumn(column,
                false, true,
                new ExGridDataFilter(JwDataGridFilterType.SelectList));
              columnType = new MSearchColumnType(column, FilterEnum.MultipleSelect, null, "", "", false);
            }
            break;
          case string _ when cloumnName == Lang.Md(5472) || cloumnName == Lang.Md(13206):
            {
              exGridDataColumn = new ExGridDataColumn(column,
                false, true,
                new ExGridDataFilter(JwDataGridFilterType.SelectList));
              columnType = new MSearchColumnType(column, FilterEnum.MultipleSelect, null, "", "", false);
            }
            break;
          default:
            {
              // The endings are checked in order and only the first match appends a suffix. A name
              // matching a later ending as well still gets just one suffix.
              string title = column.Title;
              if(column.Name.EndsWith(Lang.Md(5614)))
              {
                title += Lang.Md(5626);
              }
              else if(column.Name.EndsWith(Lang.Md(5634)))
              {
                title += Lang.Md(5646);
              }
              else if(column.Name.EndsWith(Lang.Md(5656)))
              {
                title += Lang.Md(5668);
              }
              string toolTip = "";
              if (NoQueryColumns.Contains(column.Name.ToLower()))
              {
                toolTip = "%";
              }

              // The suffixed title is used both as the grid header and as the advanced-search
              // label. The "%" tooltip goes only to the search type.
              exGridDataColumn = new ExGridDataColumn(column, title, false, true,
                new ExGridDataFilter(JwDataGridFilterType.Number));
              columnType = new MSearchColumnType(column, FilterEnum.Number1, null, title, toolTip, true);
            }
            break;
        }
      }
      catch (Exception ex)
      {
        Main.LogException("设置显示列出错", ex);
      }
    }

    /// <summary>
    /// 暂停原因筛选
    /// </summary>
    private WhereBuilder PauseReasonFilter(SqlColumn sqlColumn, MSearchFilter value)
    {
      // Builds the pause-reason condition from the sign. Equal, In and IsLike wrap each value in %
      // on both sides and combine the array with the column's * operator. The negated signs use ^
      // on the same patterns. Include and Exclude keep the * operator but put a Lang.Md text
      // before or after the value. Empty text, null and the text 0 count as having no reason.
      WhereBuilder wWhere = new WhereBuilder();
      try
      {
        var column = sqlColumn.Column;
        var filterItem = value.FilterItem;
        switch (filterItem.FilterSign)
        {
          case EFilterSign.Equal:
          case EFilterSign.In:
          case EFilterSign.IsLike:
            {
              List<Value> listValue = new List<Value>();
              foreach (var item in filterItem.ValueList)
              {
                // For example, a selected value abc becomes %abc%.
                listValue.Add("%" + item + "%");
              }
              wWhere.And(column * listValue.ToArray());
            }
            break;

          case EFilterSign.IsNotIn:
          case EFilterSign.IsNotLike:
          case EFilterSign.Inequal:
            {
              List<Value> listValue = new List<Value>();
              foreach (var item in filterItem.ValueList)
              {
                listValue.Add("%" + item + "%");
              }
              wWhere.And(column ^ listValue.ToArray());
            }
            break;

          case EFilterSign.Include:
            {
              List<Value> listValue = new List<Value>();
              foreach (var item in filterItem.ValueList)
              {
                // Include keeps % only after the value, with a Lang.Md text in front. Exclude is
                // the mirror image, with % in front.
                listValue.Add(Lang.Md(13372) + item + "%");
              }
              wWhere.And(column * listValue.ToArray());
            }
            break;
          case EFilterSign.Exclude:
            {
              List<Value> listValue = new List<Value>();
              foreach (var item in filterItem.ValueList)
              {
                listValue.Add("%" + item + Lang.Md(13380));
              }

              wWhere.And(column * listValue.ToArray());
            }
            break;
          case EFilterSign.IsNull:
            // IsNull matches any of the three empty forms. IsNotNull requires the column to be
            // none of them.
            wWhere.And(column == "" | column == new Value(null) | column == "0");
            break;
          case EFilterSign.IsNotNull:
            wWhere.And(column != "" & column != new Value(null) & column != "0");
            break;
        }
        // A sign not listed above returns an empty builder, which means no restriction.
        return wWhere;
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(5854), ex);
        return wWhere;
      }
    }

    private WhereBuilder ScheduleModeFilter(SqlColumn column, MSearchFilter value)
    {
      WhereBuilder wWhere = new WhereBuilder();
      try
      {
        // The discard touches column.Column, but the conditions below always target
        // PlanEditor.Schedule, whichever column was passed.
        _ = column.Column;
        MSearchFilterItem filterItem = value.FilterItem;
        // Both options chosen means no restriction. This is signalled by returning null, not an
        // empty builder.
        if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
        {
          return null;
        }

        int iS = 0;
        if (filterItem.ValueList != null && filterItem.ValueList.Count > 0)
        {
          iS = MyConvert.ToInt(filterItem.ValueList[0]);

        }
        // Only the first value is read. Value 1 matches a Schedule that is null, 0, empty or the
        // literal 无限制. Any other value, including 0 when nothing is selected, matches the
        // opposite.
        if (iS == 1)
        {
          wWhere = Data.V3.Sem.PlanEditor.Schedule == new Value(null) | Data.V3.Sem.PlanEditor.Schedule == "0" |
                   Data.V3.Sem.PlanEditor.Schedule == "" | Data.V3.Sem.PlanEditor.Schedule == "无限制";
        }else { wWhere = Data.V3.Sem.PlanEditor.Schedule != new Value(null) & Data.V3.Sem.PlanEditor.Schedule != "0" &
                 Data.V3.Sem.PlanEditor.Schedule != "" & Data.V3.Sem.PlanEditor.Schedule != "无限制"; }

        return wWhere;

      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(5854), ex);
        return wWhere;
      }
    }

    private WhereBuilder ErrorStatusFilter(SqlColumn column, MSearchFilter value)
    {
      WhereBuilder wWhere = new WhereBuilder();
      try
      {
        _ = column.Column;
        MSearchFilterItem filterItem = value.FilterItem;
        // Both options chosen returns null for no restriction, as in ScheduleModeFilter.
        if (filterItem.ValueList != null && filterItem.ValueList.Count == 2)
        {
          return null;
        }

        int iS = 0;
        if (filterItem.ValueList != null && filterItem.ValueList.Count > 0)
        {
          iS = MyConvert.ToInt(filterItem.ValueList[0]);

        }

        // Value 0, which is also used when nothing is selected, matches rows with a local status
        // set, then adds with Or rows whose RepeatTag is nonzero and not null. Any other value
        // matches the complement: no local status, then with And a RepeatTag of zero or null.
        if (iS == 0)
        {
          wWhere = Data.V3.Sem.PlanEditor.LocalStatus != "" & Data.V3.Sem.PlanEditor.LocalStatus != "0"
                                                            & Data.V3.Sem.PlanEditor.LocalStatus !=
                                                            new Value(null);
          wWhere.Or(Data.V3.Sem.PlanEditor.RepeatTag != 0 & Data.V3.Sem.PlanEditor.RepeatTag != new Value(null));
        }
        else
        {
          wWhere = Data.V3.Sem.PlanEditor.LocalStatus == "" | Data.V3.Sem.PlanEditor.LocalStatus == "0" |
                   Data.V3.Sem.PlanEditor.LocalStatus == new Value(null);
          wWhere.And(Data.V3.Sem.PlanEditor.RepeatTag == 0 | Data.V3.Sem.PlanEditor.RepeatTag == new Value(null));
        }


        return wWhere;

      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(9982), ex);
        return wWhere;
      }
    }

    /// <summary>
    /// 状态筛选
    /// </summary>
    private WhereBuilder StatusFilter(SqlColumn sqlColumn, MSearchFilter value)
    {
      WhereBuilder wWhere = new WhereBuilder();
      try
      {
        // Collects codes for the column first, then turns them into a condition from the sign.
        // Only the localstatus name, one Lang.Md region name and pauseschedule produce conditions.
        // Any other column returns an empty builder.
        Column column = sqlColumn.Column;
        MSearchFilterItem filterItem = value.FilterItem;
        List<long> codes = new List<long>();
        string name = column.Name.ToLower();
        if (name == "localstatus")
        {
          // Each index reads both TextList and ValueList, so TextList must be at least as long as
          // ValueList. The option text is mapped to codes through CommonFilterHelper, and the raw
          // value is used only when that lookup returns null.
          for (int i = 0; i < filterItem.ValueList.Count; i++)
          {
            string text = filterItem.TextList[i];
            List<long> statusCodes = CommonFilterHelper.GetCode(EMaterialType.Plan, text);
            if (statusCodes != null)
            {
              codes.AddRange(statusCodes);
            }
            else
            {
              codes.Add(MyConvert.ToInt(filterItem.ValueList[i]));
            }
          }
        }
        else if (name == Lang.Md(6748))
        {
          // Null selections are skipped. Each remaining value is converted to a region code
          // through RegionManager.ToCode.
          foreach (object item in filterItem.ValueList)
          {
            if (item != null)
            {
              codes.Add(RegionManager.ToCode(EPlatform.Sogou, MyConvert.ToInt(item)));
            }
          }
        }
        else if (name == "pauseschedule")
        {
          // Only the first value is read. Type 1 yields column equal to "0", any other positive
          // type yields column not equal to "0", and zero or negative types give no condition.
          if (filterItem.ValueList == null)
          {
            return wWhere;
          }

          int type = MyConvert.ToInt(filterItem.ValueList[0]);
          if (type <= 0)
          {
            return wWhere;
          }

          if (type == 1)
          {
            wWhere = column == "0";
          }
          else
          {
            wWhere = column != "0";
          }
          return wWhere;
        }
        else
        {
          return wWhere;
        }

        // When no codes were collected, the list is replaced by the single code 999999, so the
        // condition is built over one value instead of an empty array.
        if (codes.Count <= 0)
        {
          codes = new List<long> { 999999 };
        }

        // Equal, In and IsLike compare the column with == against all codes, and the negated signs
        // use !=. Other signs leave the builder empty even though codes were collected.
        switch (filterItem.FilterSign)
        {
          case EFilterSign.Equal:
          case EFilterSign.In:
          case EFilterSign.IsLike:
            {
              List<Value> listValue = new List<Value>();
              foreach (long code in codes)
              {
                listValue.Add(new Value(code));
              }
              wWhere.And(column == listValue.ToArray());
            }
            break;
          case EFilterSign.IsNotIn:
          case EFilterSign.IsNotLike:
          case EFilterSign.Inequal:
            {
              List<Value> listValue = new List<Value>();
              foreach (long code in codes)
              {
                listValue.Add(new Value(code));
              }
              wWhere.And(column != listValue.ToArray());
            }
            break;
        }
        return wWhere;
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(5854), ex);
        return wWhere;
      }
    }

    /// <summary>
    /// 推广地域筛选
    /// </summary>
    private WhereBuilder RegionFilter(SqlColumn sqlColumn, MSearchFilter value)
    {
      WhereBuilder wWhere = new WhereBuilder();
      try
      {
        Column column = sqlColumn.Column;
        MSearchFilterItem filterItem = value.FilterItem;
        List<int> listRegion = new List<int>();
        // Null entries are skipped. Each remaining value goes through MyConvert.ToInt and
        // RegionManager.ToCode.
        foreach (object t in filterItem.ValueList)
        {
          if (t == null) continue;
          listRegion.Add(RegionManager.ToCode(EPlatform.Baidu, MyConvert.ToInt(t)));
        }
        // With no codes, the single code 999999 is used so the condition is built over one value.
        if (listRegion.Count <= 0)
        {
          listRegion = new List<int> { 999999 };
        }
        // Sorting makes the serialized list for Equal and Inequal independent of selection order.
        // For example, codes 12 and 3 always serialize as "3" then "12".
        listRegion.Sort();

        switch (filterItem.FilterSign)
        {
          // Equal compares the whole column text with the serialized list of code strings. In and
          // IsLike wrap each code as [code] for the * operator. Inequal negates Equal. IsNotIn and
          // IsNotLike add one ^ condition per code, joined with And.
          case EFilterSign.Equal:
            {
              List<string> listRegion1 = new List<string>();
              foreach (int i in listRegion)
              {
                listRegion1.Add(i.ToString());
              }

              wWhere.And(column == MyJson.SerializeObject(listRegion1));
            }
            break;
          case EFilterSign.In:
          case EFilterSign.IsLike:
            {
              List<Value> listValue = new List<Value>();
              foreach (int i in listRegion)
              {
                listValue.Add("[" + i.ToString() + "]");
              }

              wWhere.And(column * listValue.ToArray());
            }
            break;
          case EFilterSign.Inequal:
            {
              List<string> listRegion2 = new List<string>();
              foreach (int i in listRegion)
              {
                listRegion2.Add(i.ToString());
              }

              wWhere.And(column != MyJson.SerializeObject(listRegion2));
            }
            break;
          case EFilterSign.IsNotIn:
          case EFilterSign.IsNotLike:
            foreach (int i in listRegion)
            {
              wWhere.And(column ^ "[" + i.ToString() + "]");
            }
            break;
        }
        return wWhere;
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(5854), ex);
        return wWhere;
      }
    }

    /// <summary>
    /// 数值筛选
    /// </summary>
    private WhereBuilder NumberFilter(SqlColumn sqlColumn, MSearchFilter value)
    {
      WhereBuilder wWhere = new WhereBuilder();
      try
      {
        Column column = sqlColumn.Column;
        MSearchFilterItem filterItem = value.FilterItem;
        // A missing filter item or an empty value list returns an empty builder, meaning no
        // restriction.
        if (filterItem == null || filterItem.ValueList == null || filterItem.ValueList.Count == 0)
        {
          return wWhere;
        }

        // The greater signs also admit rows whose value is zero, and the less signs exclude them.
        // With 5, MoreEqual matches 7 and 0 but not 5, and Less matches 3 but not 0. IsBetween is
        // exclusive at both ends and reads a second value.
        switch (filterItem.FilterSign)
        {
          case EFilterSign.Equal:
            wWhere.And(column == MyConvert.ToDouble(filterItem.ValueList[0]));
            break;
          case EFilterSign.Inequal:
            wWhere.And(column != MyConvert.ToDouble(filterItem.ValueList[0]));
            break;
          case EFilterSign.IsBetween:
            wWhere.And(column > MyConvert.ToDouble(filterItem.ValueList[0])
                       & column < MyConvert.ToDouble(filterItem.ValueList[1]));
            break;
          case EFilterSign.MoreEqual:
            wWhere.And(column > MyConvert.ToDouble(filterItem.ValueList[0]) | column == 0);
            break;
          case EFilterSign.NotLessEqual:
            wWhere.And(column >= MyConvert.ToDouble(filterItem.ValueList[0]) | column == 0);
            break;
          case EFilterSign.Less:
            wWhere.And(column < MyConvert.ToDouble(filterItem.ValueList[0]) & column != 0);
            break;
          case EFilterSign.Lessequal:
            wWhere.And(column <= MyConvert.ToDouble(filterItem.ValueList[0]) & column != 0);
            break;
        }
        return wWhere;
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(5704), ex);
        return wWhere;
      }
    }

    private void MAddTables()
    {
    }

    #endregion

    #region 快捷键

    /// <summary>
    /// Each hotkey handler forwards to the matching click handler with a null sender and arguments,
    /// and logs any exception. Because the sender is null, Copy and Cut take their non-toolbar
    /// branch.
    /// </summary>
    private void AddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        MenuItem_Add(null, null);
      }
      catch (Exception ex)
      {
        Main.LogException(ex);
      }
    }

    private void CopyCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        Button_Copy_OnClick(null, null);
      }
      catch (Exception ex)
      {
        Main.LogException(ex);
      }
    }

    private void CutCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        Button_Cut_OnClick(null, null);
      }
      catch (Exception ex)
      {
        Main.LogException(ex);
      }
    }

    private void DeleteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        Button_Del_OnClick(null, null);
      }
      catch (Exception ex)
      {
        Main.LogException(ex);
      }
    }

    private void PasteCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        Button_Paste_OnClick(null, null);
      }
      catch (Exception ex)
      {
        Main.LogException(ex);
      }
    }

    private void RestoreCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        Button_Restore_OnClick(null, null);
      }
      catch (Exception ex)
      {
        Main.LogException(ex);
      }
    }

    private void SelectAllCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        JwDataGrid_Plan.SetSelectedAll();
      }
      catch (Exception ex)
      {
        Main.LogException(ex);
      }
    }

    private void BatchAddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        MenuItem_BatchAdd(null, null);
      }
      catch (Exception ex)
      {
        Main.LogException(ex);
      }
    }

    private void DeleReAddCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      try
      {
        BtnDeleReAdd_OnClick(null, null);
      }
      catch (Exception ex)
      {
        Main.LogException(ex);
      }
    }

    #endregion

    #region 单页面刷新

    public override void RefreshData()
    {
      JwDataGrid_Plan.ToRefreshData();
    }

    /// <summary>
    /// Attached to PlanEdit.RefreshGrid and passed to ModuleWordEdit. It queues a grid control
    /// refresh and reloads the edit panel only when exactly one row is selected.
    /// </summary>
    private void PlanEditRefresh()
    {
      SetToolBarUI();
      if (GetSelectedCount() == 1)
      {
        PlanEdit.LoadData(JwDataGrid_Plan.GetSelectedKeysList(), false);
      }
    }

    /// <summary>
    /// Reloads the edit panel for the current selection. EditPriceSubmit invokes it through
    /// InvokeHelper after a single-row bid-ratio edit.
    /// </summary>
    private void LoadPlanEdit()
    {
      PlanEdit.LoadData(JwDataGrid_Plan.GetSelectedKeysList(), false);
    }

    private void SetToolBarUI()
    {
      // Queues FreshControl with BeginInvoke rather than running it directly, so callers such as
      // the bid-ratio task do not touch the grid themselves.
      InvokeHelper.BeginInvoke(FreshControl);
    }

    private void FreshControl()
    {
      try
      {
        JwDataGrid_Plan.FreshChontrol();
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(7496), ex);
      }
    }

    /// <summary>
    /// 刷新列表时
    /// </summary>
    /// <param name="condition">刷新后的条件</param>
    /// <returns></returns>
    SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
    {
      return GetSearchIndexs(condition);
    }

    private PlanItem[] GetIndexs(ExGridDataCondition condition)
    {
      // Builds index sets for the condition and asks the SearchCache for PlanItem rows. If
      // GetSearchIndexs fails, its null result is passed to the cache unchanged.
      return _SearchCache.GetIndexs<PlanItem>(GetSearchIndexs(condition));
    }

    /// <summary>
    /// 开始搜索，真实的数据语句
    /// </summary>
    /// <returns></returns>
    private static Command GetNormalSearchCommand()
    {
      // Selects every BPlan.DisplayColumn column from the plan list. The inner join to the editor
      // table on plan ID keeps only plans that have an editor row. The left joins to account and
      // report statistics keep plans even when those rows are missing.
      Command cSelect = Data.V3.Sem.PlanList.Select(Bll.BPlan.DisplayColumn.Values.ToArray());
      cSelect.InnerJoin(Data.V3.Sem.PlanList, Data.V3.Sem.PlanEditor,
        new ColumnPair(Data.V3.Sem.PlanList.PlanId, Data.V3.Sem.PlanEditor.PlanId));
      cSelect.LeftJoin(Data.V3.Sem.PlanList, Data.V3.Sem.Account,
        new ColumnPair(Data.V3.Sem.PlanList.AccountId, Data.V3.Sem.Account.AccountId));
      cSelect.LeftJoin(Data.V3.Sem.PlanList, Data.V3.Sem.PlanReportConvertStatis,
        new ColumnPair(Data.V3.Sem.PlanList.PlanId, Data.V3.Sem.PlanReportConvertStatis.PlanId));
      return cSelect;
    }

    /// <summary>
    /// Builds one SearchIndex per SelectTreeItems entry, with its table index derived from the
    /// entry's account ID. When the entry has full or half-selected first-level IDs, plan ID is
    /// restricted to them and the grid condition is added with And. Without such IDs, the grid
    /// condition is used alone. For example, first-level ID 5 and half ID 9 give plan ID in 5 and
    /// 9, plus the grid filter.
    /// </summary>
    private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
    {
      try
      {
        // Saved before building, so GetExSelectedKey can rebuild the same index sets later. It is
        // stored even if the build then fails.
        _LatestCondition = condition;
        List<SearchIndex> searchIndexList = new List<SearchIndex>();
        foreach (MLeftTreeFilter item in SelectTreeItems)
        {
          var cachSearchIndexItem = new SearchIndex();
          cachSearchIndexItem.Index = DBKeyHelper.GetTableIndex(item.accId);
          List<long> childTreeInfoList = new List<long>();
          if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
          {
            childTreeInfoList.AddRange(item.FirstLevelIds);
          }

          if (item.HalfFirstLevelIds != null && item.HalfFirstLevelIds.Count > 0)
          {
            childTreeInfoList.AddRange(item.HalfFirstLevelIds);
          }

          if (childTreeInfoList != null && childTreeInfoList.Count > 0)
          {
            cachSearchIndexItem.Where = Data.V3.Sem.PlanList.PlanId == childTreeInfoList.ToArray();
          }
          if (cachSearchIndexItem.Where == null)
          {
            // Every index without tree IDs gets the same condition.Where object, so a change made
            // through one of them shows in the others.
            cachSearchIndexItem.Where = condition.Where;
          }
          else if (condition.Where != null)
          {
            cachSearchIndexItem.Where.And(condition.Where);
          }

          searchIndexList.Add(cachSearchIndexItem);

          DBKeyHelper.ReportStatis(Data.V3.Sem.PlanReportConvertStatis, cachSearchIndexItem.Index);

        }
        // The sort is set on the shared cache, not per index, so the most recent condition's sort
        // applies to all of them.
        _SearchCache.Sort = condition.Sort;
        return searchIndexList.ToArray();
      }
      catch (Exception ex)
      {
        Main.LogException("GetSearchIndexs", ex);
        // Returns null on failure. GetExSelectedKey calls ToList on the result, which then throws
        // into its own catch and leaves mIndexs unset.
        return null;
      }
    }

    /// <summary>
    /// 导出
    /// </summary>
    private void BtnExprot_OnClick(object sender, RoutedEventArgs e)
    {
      try
      {
        // Exports the selected rows to CSV. It asks for a path, keeps the visible columns except
        // tag and local status, and writes a header row followed by one row per returned record
        // inside a progress dialog.
        List<SearchKey> _Keys = JwDataGrid_Plan.GetSelectedKeys();
        if (_Keys == null || _Keys.Count == 0)
        {
          MessageTipHelper.Show(Lang.Md(6470), Lang.Md(6038), false);
          return;
        }

        /*推广计划-推广计划-导出*/
        TrackingManager.ClickAsync(ETrackCode.ToolsDataExport, 1012000, Lang.Md(6492), Lang.Nmd(15570));

        // The dialog starts in the stored export folder. The chosen file's folder is stored back
        // as soon as the dialog succeeds, before any column check.
        var path = AppConfig.Method.GetExportPathEvent();
        string _FileName = string.Empty;
        var dialog = new Microsoft.Win32.SaveFileDialog();
        dialog.InitialDirectory = path;
        dialog.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(path, "推广计划", Lang.Md(6522));
        dialog.DefaultExt = Lang.Md(6522);
        dialog.Filter = Lang.Md(6534);
        dialog.RestoreDirectory = true;
        bool? result = dialog.ShowDialog();
        // Only an explicit false cancels, so a null dialog result would continue to the export.
        if (result == false)
        {
          return;
        }

        var file = new FileInfo(dialog.FileName);
        AppConfig.Method.SetExportPathEvent(file.DirectoryName);
        _FileName = dialog.FileName;
        //从界面中获取列
        List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
        List<ExGridDataColumn> exGridDatas = JwDataGrid_Plan.GetJwColumns();
        // Having no grid columns ends the export silently, after the export folder has already
        // been saved.
        if (exGridDatas == null || exGridDatas.Count <= 0)
          return;

        //过滤自动生成列
        foreach (var dataColumn in exGridDatas)
        {
          if (dataColumn.Visibility == Visibility.Visible)
          {
            if (!dataColumn.Column.Name.ToLower().Equals(Data.V3.Sem.PlanEditor.Tag.Name.ToLower()))
            {
              if (!dataColumn.Column.Name.ToLower().Equals(Data.V3.Sem.PlanEditor.LocalStatus.Name.ToLower()))
              {
                _ColumnsList.Add(dataColumn);
              }
            }
          }
        }

        string title = "推广计划";
        CustomProgressHelper.Show(title, Lang.Md(6566), (progress) =>
        {
          // Total counts the selected keys. The failure count later reported to ShowResult is the
          // number of keys for which the grid returned no row.
          int _Total = _Keys.Count;
          int _SuccessRowCount = 0;

          progress.ReportProgress(0, _Total);
          int index = 0;
          using (var memory = new FileStream(_FileName, FileMode.Create))
          using (var wr = new StreamWriter(memory, Encoding.Default))
          using (var csv = new CsvWriter(wr, new CsvConfiguration(CultureInfo.InvariantCulture)))
          {
            // The file is already created at this point, so an empty column list leaves an empty
            // file and skips the result report.
            if (_ColumnsList == null || _ColumnsList.Count == 0)
            {
              return;
            }

            // The header defaults to the grid title. It is replaced by ExportHelper's title when
            // ExportHelper knows the column's table.
            foreach (var item in _ColumnsList)
            {
              string displayName = item.ColumnTitle;
              if (ExportHelper.TableNameTypes.TryGetValue(item.Column.Column.Table.GetTableName(), out var type))
              {
                displayName = ExportHelper.GetTitle(type, item.Column);
              }

              // The offsettype header uses the RegionTarget title. Here type is whatever the
              // lookup above returned, or its default if that lookup failed.
              if (item.Column.Name.ToLower().Equals("offsettype"))
              {
                displayName = ExportHelper.GetTitle(type, Data.V3.Sem.PlanEditor.RegionTarget);
              }
              csv.WriteField(displayName);
            }

            csv.NextRecord();

            foreach (DataReaderItem dataReader in JwDataGrid_Plan.GetDataRow(_Keys.ToArray()))
            {
              index++;
              _SuccessRowCount++;
              // Reset for each row. When the offsettype column is reached, its value is kept and
              // its cell is filled from RegionTarget instead. Columns after it in the same row see
              // that offset in GetDataByType, while earlier columns see 0.
              int offsetTypeInt = 0;
              foreach (ExGridDataColumn item in _ColumnsList)
              {
                object data = dataReader[item.Column];
                if (item.Column.Name.ToLower().Equals("offsettype"))
                {
                  offsetTypeInt = MyConvert.ToInt(data);
                  data = dataReader[Data.V3.Sem.PlanEditor.RegionTarget];
                }

                if (data == null)
                {
                  csv.WriteField(string.Empty);
                }
                else
                {
                  var value = GetDataByType(item.Column.Column, data, offsetTypeInt);
                  csv.WriteField(value);
                }
              }
              progress.ReportProgress(index, _Total, _SuccessRowCount);
              csv.NextRecord();
            }
          }

          progress.ShowResult(_SuccessRowCount, _Total - _SuccessRowCount, _FileName, title, Lang.Md(57950));//成功导出
          TrackingManager.ClickAsync(ETrackCode.ToolsDataExport, 1012001, Lang.Md(57964), Lang.Nmd(15570));//导出成功
        }, null);
      }
      catch (Exception ex)
      {
        Main.LogException("BtnExprot_OnClick", ex);
      }
    }

    /// <summary>
    /// Formats one export cell by its lower-cased column name. Null becomes the empty-text
    /// placeholder, known columns get their own formatting, percent columns are scaled, and
    /// anything else is written as it is. On any exception the raw value is returned.
    /// </summary>
    private object GetDataByType(Data.V3.Column item, object data, int offsetTypeInt = 2)
    {
      try
      {
        if (data == null)
        {
          return Lang.NonMd(4994);   //空
        }

        string sqlColumnName = item.Name.ToLower();
        switch (sqlColumnName)
        {
          case "platform": //推广平台
            {
              int intValue = MyConvert.ToInt(data);
              // An unknown platform number becomes the placeholder.
              if (EnumFilterManager.PlatformName.TryGetValue(intValue, out string value))
              {
                return value;
              }

              return Lang.NonMd(4994);   //空
            }
          case "localstatus": //状态
            {
              int intValue = MyConvert.ToInt(data);
              // The status name is looked up for the plan material type and the PC device. An
              // unknown code becomes the placeholder.
              QuaveNor.Model.StatusItem status = StatusManager.GetStatus(
                  Prilarix.Common.EPlatform.Sogou,
                  QuaveNor.EMaterialType.Plan,
                  intValue,
                  QuaveNor.EDevice.Pc
                  );

              if (status == null)
              {
                return Lang.NonMd(4994);   //空
              }

              return status.Name;
            }
          case "pausedesc": //暂停状态
            {
              return CommonTypeManager.GetPauseDesc(data);
            }
          case "operatormanaged": //手动管理计划
            {
              if (data == null)
              {
                return Lang.NonMd(4994);   //空
              }

              // Only the text 1 gets the first label, and every other value gets the second.
              return data.ToString()== "1" ? Lang.NonMd(28402) : Lang.NonMd(28392);
            }
          case "bid": //出价
            {
              // A zero bid shows a fixed Lang text. Other bids get two decimals, so 1.5 becomes
              // 1.50.
              double doubleValue = MyConvert.ToDouble(data);
              if (doubleValue == 0)
              {
                return Lang.NonMd(6854);
              }
              else
              {
                return doubleValue.ToString("f2");
              }
            }
          case "offsettype":
          case string _ when sqlColumnName == Lang.Md(6748):
            {
              // Offset 0 and 1 return fixed labels without reading data. Other offsets parse data
              // as a JSON int list, where a single 0 or 1 entry maps to the same two labels and
              // anything else goes through RegionManager.ToRegionText. For example, offset 2 with
              // data [0] gives the offset-0 label.
              switch (offsetTypeInt)
              {
                case 0:
                  return Lang.Md(27250);//本地新闻
                case 1:
                  return Lang.Md(27262);//本地生活圈
                default:
                  List<int> ListRegion = MyJson.Deserialize<List<int>>(data.ToString());
                  if (ListRegion.Count == 1)
                  {
                    if (ListRegion[0] == 0)
                    {
                      return Lang.Md(27250);//"本地新闻
                    }

                    if (ListRegion[0] == 1)
                    {
                      return Lang.Md(27262);//"本地生活圈
                    }
                  }

                  return RegionManager.ToRegionText(ListRegion);
              }
            }
          case "pauseschedule":
            {
              return GetScheduleFormat(data);
            }
          case "cost":
            {
              // Only plain non-negative numbers with no decimals or exactly two decimals get a
              // leading space. 12 and 12.50 match, but 12.5 and -3 do not.
              Regex reg = new Regex("^[0-9]+([.][0-9]{2})?$");
              string dataStr = data.ToString();
              if (reg.IsMatch(dataStr))
              {
                return " " + data.ToString();//解决EXCEl默认转为科学计数的BUG
              }
              return data.ToString();
            }
          case "currentconsume":
          case string _ when sqlColumnName == Lang.Md(6794) || sqlColumnName == Lang.Md(6808)
                             || sqlColumnName == Lang.Md(6820) || sqlColumnName == Lang.Md(6840):
            {
              // For these consumption columns, zero becomes the placeholder and other values go
              // through DisplayHelper.Double.
              var d = MyConvert.ToDouble(data);
              if (d == 0)
              {
                return Lang.NonMd(4994);//空
              }
              else
              {
                return DisplayHelper.Double(d);
              }
            }
          default:
            {
              // Percent columns whose title contains 率 or 指数 use DisplayHelper.DoublePercent, and
              // other percent columns use DisplayHelper.Double. Zero becomes the placeholder in
              // both cases.
              if (item.Type == DataType.Percent)
              {
                var percentData = MyConvert.ToDouble(data);
                if (item.Title.IndexOf("率") >= 0
                     || item.Title.IndexOf("指数") >= 0)
                {
                  if (percentData == 0)
                  {
                    return Lang.NonMd(4994);//空
                  }
                  else
                  {
                    return DisplayHelper.DoublePercent(percentData);
                  }
                }
                else
                {
                  if (percentData == 0)
                  {
                    return Lang.NonMd(4994);//空
                  }
                  else
                  {
                    return DisplayHelper.Double(percentData);
                  }
                }
              }
              else
              {
                return data;
              }
            }
        }
      }
      catch (Exception ex)
      {
        Main.LogException("GetDataByType", ex);
        return data;
      }
    }

    /// <summary>
    /// 推广时段的excel 导出格式
    /// </summary>
    private string GetScheduleFormat(object data)
    {
      try
      {
        // Empty or 0 data returns the unlimited text. Otherwise data is deserialized into
        // PlanSchedule entries, and each non-empty day text is appended followed by a full-width
        // comma, so the result ends with that comma. Any failure returns a fixed Lang text.
        string value = data.ToString();
        if (string.IsNullOrEmpty(value) || value.Equals("0"))
        {
          //如果某个值为null，或者为0，表示无限制
          return Lang.NonMd(27298);
        }
        var timeArr = MyJson.Deserialize<QuaveNor.Model.PlanSchedule[]>(data);

        StringBuilder duraionStrBuilder = new StringBuilder();
        foreach (QuaveNor.Model.PlanSchedule item in timeArr)
        {
          string duraion = GetDurationStr(item);
          if (!string.IsNullOrEmpty(duraion))
          {
            duraionStrBuilder.Append(duraion);
            duraionStrBuilder.Append("，");
          }
        }

        return duraionStrBuilder.ToString();
      }
      catch (Exception ex)
      {
        Main.LogException("GetScheduleFormat", ex);
        return Lang.NonMd(28436);
      }
    }

    /// <summary>
    /// 返回推广时段的文本
    /// </summary>
    private string GetDurationText(QuaveNor.Model.PlanSchedule time)
    {
      StringBuilder sBuilder = new StringBuilder();
      string d = "";
      string end = Lang.NonMd(28450);
      string firstStart = "";
      string firstEnd = "";

      for (var i = 0; i < time.Hour.Length; i++)
      {
        if (time.Hour[i] == 0)
        {
          if (string.IsNullOrEmpty(d))
          {
            if (i == 23)
            {
              d = firstStart;
              end = firstEnd;
            }
          }
          else if (firstStart != "")
          {
            if (firstEnd == "")
            {
              firstEnd = i.ToString();
            }

            end = i.ToString();
            d = "";
            end = Lang.NonMd(28450);
          }
        }
        else
        {
          if (firstStart == "")
          {
            firstStart = d;
          }

          if (string.IsNullOrEmpty(d))
          {
            d = i.ToString();
          }
        }
      }

      if (!string.IsNullOrEmpty(d))
      {
        //得出结果
        switch (time.Week)
        {
          case 1:
            sBuilder.Insert(0, Lang.NonMd(26908));
            break;
          case 2:
            sBuilder.Insert(0, Lang.NonMd(26918));
            break;
          case 3:
            sBuilder.Insert(0, Lang.NonMd(26928));
            break;
          case 4:
            sBuilder.Insert(0, Lang.NonMd(26938));
            break;
          case 5:
            sBuilder.Insert(0, Lang.NonMd(26948));
            break;
          case 6:
            sBuilder.Insert(0, Lang.NonMd(26958));
            break;
          case 7:
            sBuilder.Insert(0, Lang.NonMd(26968));
            break;
        }
        sBuilder.Append(d + Lang.NonMd(28458) + end);
        sBuilder.Append(Lang.NonMd(13890));
      }

      if (sBuilder.Length > 0)
      {
        int length = sBuilder.Length;
        sBuilder = sBuilder.Remove(length - 1, 1);
      }

      return sBuilder.ToString();
    }
    private string GetDurationStr(QuaveNor.Model.PlanSchedule time)
    {
      // Turns one day's hour flags into text. Consecutive nonzero hours merge into half-open
      // segments written as start, a Lang separator and end, each followed by another Lang
      // separator. The day label is chosen by Week 1 to 7, and the last character is removed at
      // the end. For example, hours 8, 9, 10 and 14 set give segments 8 to 11 and 14 to 15.
      StringBuilder res = new StringBuilder();
      List<HourSegment> HourSegments = new List<HourSegment>();
      string a = "";
      string end = Lang.NonMd(28450);
      string firstStart = "";
      string firstEnd = "";
      HourSegment hourSegment = null;
      for (var j = 0; j < time.Hour.Length; j++)
      {
        if (time.Hour[j] == 0)
        {
          if (string.IsNullOrEmpty(a))
          {
            if (j == 23)
            {
              a = firstStart;
              end = firstEnd;
            }
          }
          else if (firstStart != "")
          {
            if (firstEnd == "")
            {
              firstEnd = j.ToString();
            }

            end = j.ToString();
            end = Lang.NonMd(28450);
          }
        }
        else
        {
          if (firstStart == "")
          {
            firstStart = a;
          }

          // The first set hour opens a segment ending one hour later. From then on a stays
          // non-empty, which is what marks that the day has some time set.
          if (string.IsNullOrEmpty(a))
          {
            a = j.ToString();
            end = (j + 1).ToString();
            hourSegment = new HourSegment();
            hourSegment.StartHour = j;
            hourSegment.EndHour = j + 1;
          }
          else
          {
            // An hour equal to the current end extends the segment by one. Any other set hour
            // closes the current segment and opens a new one.
            if (j == MyConvert.ToInt(end))
            {
              end = (j + 1).ToString();
              hourSegment.EndHour = j + 1;
            }
            else
            {
              a = j.ToString();
              end = (j + 1).ToString();
              HourSegments.Add(hourSegment);
              hourSegment = new HourSegment();
              hourSegment.StartHour = j;
              hourSegment.EndHour = j + 1;
            }
          }
        }
      }
      // The last open segment is added after the loop, because only a gap followed by a new set
      // hour adds segments inside it.
      if(hourSegment!=null)
      {
        HourSegments.Add(hourSegment);
      }

      // A day with no set hour returns empty text, which GetScheduleFormat skips. A Week outside 1
      // to 7 keeps the segments but gets no day label.
      if (!string.IsNullOrEmpty(a))
      {
        //得出结果
        switch (time.Week)
        {
          case 1:
            res.Insert(0, Lang.NonMd(26908));
            break;
          case 2:
            res.Insert(0, Lang.NonMd(26918));
            break;
          case 3:
            res.Insert(0, Lang.NonMd(26928));
            break;
          case 4:
            res.Insert(0, Lang.NonMd(26938));
            break;
          case 5:
            res.Insert(0, Lang.NonMd(26948));
            break;
          case 6:
            res.Insert(0, Lang.NonMd(26958));
            break;
          case 7:
            res.Insert(0, Lang.NonMd(26968));
            break;
        }
        foreach (var item in HourSegments)
        {
          res.Append(item.StartHour + Lang.NonMd(28458) + item.EndHour);
          res.Append(Lang.NonMd(13890));
        }
      }

      // Removes the final character of the text, which drops the trailing separator when that
      // separator is one character long.
      if (res.Length > 0)
      {
        int length = res.Length;
        res = res.Remove(length - 1, 1);
      }

      return res.ToString();
    }

    private string ConMobileRatio(object value)
    {
      return MyConvert.ToDouble(value).ToString("F2") + "%";
    }

    #endregion

    #region 右键菜单

    private int GetSelectedCount()
    {
      return JwDataGrid_Plan.SelectedCount;
    }

    private List<QuaveNor.Ellanix.V4.SelectedIndex<long>> GetSelectedKey()
    {
      // Builds one SelectedIndex per table index, each holding the constant 2, the table index ID
      // and its plan IDs. An exception leaves whatever entries were added before it.
      List<QuaveNor.Ellanix.V4.SelectedIndex<long>> ListSelected = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
      try
      {
        foreach (KeyValuePair<long, List<long>> item in GetDicByListKeys(JwDataGrid_Plan.GetSelectedKeys()))
        {
          ListSelected.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(2, item.Key, item.Value));
        }
      }
      catch (Exception ex)
      {
        Main.LogException("PlanControl_GetSelectedKey", ex);
      }
      return ListSelected;
    }

    /// <summary>
    /// 获取选中（或排除选中）的数据
    /// </summary>
    private GetExSelectedModel GetExSelectedKey()
    {
      // When TotalCount reaches MaxDisplay and IsSelectedAll is anything but false, the model
      // carries the keys the user excluded, with IsExceptSelected true. Otherwise it carries the
      // selected keys. For example, 1200 rows with MaxDisplay 1000 and select-all on yield only
      // the unticked rows. Both paths rebuild index sets from _LatestCondition.
      GetExSelectedModel getExSelectedModel = new GetExSelectedModel();
      getExSelectedModel.GetDic = new Dictionary<long, List<long>>();
      try
      {
        List<SearchKey> list = new List<SearchKey>();
        if (JwDataGrid_Plan.TotalCount >= JwDataGrid_Plan.MaxDisplay && JwDataGrid_Plan.IsSelectedAll != false)
        {
          getExSelectedModel.IsExceptSelected = true;
          list = JwDataGrid_Plan.GetExceptSelectedKeys();
          getExSelectedModel.mIndexs = GetSearchIndexs(_LatestCondition).ToList();
        }
        else
        {
          getExSelectedModel.IsExceptSelected = false;
          list = JwDataGrid_Plan.GetSelectedKeys();
          getExSelectedModel.mIndexs = GetSearchIndexs(_LatestCondition).ToList();
        }

        // GetDic stays the empty map set above when there are no keys. GetSelected then ends up as
        // an empty list.
        if (list != null && list.Count > 0)
        {
          getExSelectedModel.GetDic = GetDicByListKeys(list);
        }

        getExSelectedModel.GetSelected = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
        foreach (long key in getExSelectedModel.GetDic.Keys)
        {
          getExSelectedModel.GetSelected.Add(new QuaveNor.Ellanix.V4.SelectedIndex<long>(2, key, getExSelectedModel.GetDic[key]));
        }
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(5978), ex);
      }

      return getExSelectedModel;
    }

    private Dictionary<long, List<long>> GetSelectedDic()
    {
      List<SearchKey> keys = new List<SearchKey>();
      // Unlike GetGridSelectedKeys, the read is wrapped in InvokeHelper.Invoke. This is the
      // callback handed to UploadWindow.
      InvokeHelper.Invoke(() => keys = JwDataGrid_Plan.GetSelectedKeys());
      return GetDicByListKeys(keys);
    }

    private List<SearchKey> GetGridSelectedKeys()
    {
      return JwDataGrid_Plan.GetSelectedKeys();
    }

    /// <summary>
    /// Groups keys by DBIndex.ID and takes the plan ID from key position 1, matching the
    /// SearchCache key order of account ID then plan ID. Keys (3,10), (3,11) and (4,20) give 3
    /// mapped to 10 and 11, and 4 mapped to 20. Duplicates are kept. The cast requires that
    /// position to hold a boxed long.
    /// </summary>
    private Dictionary<long, List<long>> GetDicByListKeys(List<SearchKey> keys)
    {
      Dictionary<long, List<long>> dictionary = new Dictionary<long, List<long>>();
      for (int i = 0; i < keys.Count; i++)
      {
        if (!dictionary.ContainsKey(keys[i].DBIndex.ID))
        {
          dictionary[keys[i].DBIndex.ID] = new List<long>();
        }

        dictionary[keys[i].DBIndex.ID].Add((long)keys[i].Key[1]);
      }

      return dictionary;
    }

    private void MenuItem_SelectAll(object sender, RoutedEventArgs e)
    {
      JwDataGrid_Plan.SetSelectedAll();
    }

    /// <summary>
    /// 复制名称
    /// </summary>
    private void MenuItem_CopyName(object sender, RoutedEventArgs e)
    {
      try
      {
        // Refuses an empty selection or more than 5000 rows. It then calls CopyManager.CopyPlan
        // with true, which is the only difference from the plain copy handler.
        int _Count = JwDataGrid_Plan.SelectedCount;
        if (_Count == 0)
        {
          MessageTipHelper.Show(Lang.Md(6470), Lang.Md(6038), false);
          return;
        }

        if (_Count > 5000)
        {
          MessageTipHelper.Show(Lang.Md(10528), Lang.Md(6038), false);
          return;
        }

        CopyManager.CopyPlan(GetGridSelectedKeys, GetDicByListKeys, _Count, true, 0);
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(10642), ex);
      }
    }

    #endregion

    #region 表格变化事件好做右键菜单的同步

    private void JwDataGrid_Plan_OnSelectedChangedEvent(List<string> allKey)
    {
      try
      {
        // Keeps the edit panel in step with the grid. One selected row loads its keys with IsAll
        // false, several rows load no keys with IsAll true, and no selection loads no keys with
        // IsAll null.
        bool? IsAll = null;
        var ListNewKeys = new List<string>();
        if (JwDataGrid_Plan.HasSelected)
        {
          if (JwDataGrid_Plan.SelectedOne)
          {
            //单个搜索对象
            IsAll = false;
            ListNewKeys = JwDataGrid_Plan.GetSelectedKeysList();
          }
          else
          {
            IsAll = true;
          }

          if (!PlanEdit.IsEnabled)
            PlanEdit.IsEnabled = true;
        }

        PlanEdit.LoadData(ListNewKeys, IsAll);
      }
      catch (Exception ex)
      {
        Main.ErrorLog("JwDataGrid_OnSelectedChangedEvent", ex);
      }
    }

    private void JwDataGrid_Plan_OnSelectedCountChangedEvent(int iCount1, int OrdinaryCount)
    {
      // A zero count disables and clears the edit panel, and any positive count enables it.
      if (iCount1 <= 0)
      {
        PlanEdit.IsEnabled = false;
        PlanEdit.LoadData(new List<string>(), null);
      }
      else
      {
        PlanEdit.IsEnabled = true;
      }
    }


    #endregion

    #region 推广计划Edit 的相关方法

    /// <summary>
    /// 获取当前选择的对象
    /// </summary>
    private PlanItem GetSelectRowModel()
    {
      // Returns a row only for a single selection. BtnMobileRatio_OnClick uses it to read the
      // current ratio.
      if (GetSelectedCount() != 1)
        return null;

      return JwDataGrid_Plan.GetSelectedData() as PlanItem;
    }

    #endregion

    #region MyRegion

    /// <summary>
    /// 推广计划名称跳转
    /// </summary>
    private void JwDataGrid_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
    {
      try
      {
        // The event carries the plan ID as Tag and the plan name as Key for whatever row the grid
        // reports as selected.
        PlanItem model = JwDataGrid_Plan.GetSelectedData() as PlanItem;
        if (model == null)
          return; //不进行跳转（我这个的鼠标双击事件只有在明细列表中显示才会没有值，可以跳过）

        ClickPlanNameEvent?.Invoke(new KeyValueItem()
        { Tag = model.planid, Key = model.planname });
      }
      catch (Exception ex)
      {
        Main.ErrorLog("MouseDoubleClick", ex);
      }
    }

    private void PlanEdit_OnMouseDown(object sender, MouseButtonEventArgs e)
    {
      // Moves keyboard focus back to the grid.
      JwDataGrid_Plan.Focus();
    }

    #endregion

    #region 批量编辑

    /// <summary>
    /// 批量编辑关键词
    /// </summary>
    private void BtnWordEdit_OnClick(object sender, RoutedEventArgs e)
    {
      try
      {
        if (GetSelectedCount() == 0)
        {
          MessageTipHelper.Show(Lang.Md(10222), Lang.Md(6038), false);
          return;
        }

        // ModuleWordEdit receives callbacks instead of data, so it reads the selection and count
        // itself and refreshes through PlanEditRefresh. Its returned data is kept only when
        // non-null.
        ModuleWordEdit moduleWordEdit = new ModuleWordEdit(ELocalMateriayType.Plan, GetExSelectedKey, PlanEditRefresh, GetSelectedCount, _CurrentAddWordModel);
        ShellWindow.PopupShowDialog(Lang.Md(13744), moduleWordEdit, Window.GetWindow(this));
        if (moduleWordEdit.GetValue().Data != null)
        {
          _CurrentAddWordModel = moduleWordEdit.GetValue().Data;
        }
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(10430), ex);
      }
    }

    /// <summary>
    /// 修改移动出价比例
    /// </summary>
    private void BtnMobileRatio_OnClick(object sender, RoutedEventArgs e)
    {
      try
      {
        if (GetSelectedCount() == 0)
        {
          MessageTipHelper.Show(Lang.Md(10222), Lang.Md(6038), false);
          return;
        }

        // The starting ratio is the single selected plan's vpriceratio when it is above zero, and
        // 0 otherwise, including for any multi-row selection.
        double ratio = 0.0;
        PlanItem planItem = GetSelectRowModel();
        if (planItem != null && MyConvert.ToDouble(planItem.vpriceratio) > 0.0)
        {
          ratio = MyConvert.ToDouble(planItem.vpriceratio);
        }

        ModuleBid moduleBid = new ModuleBid
        {
          DescText = "",
          Width = 340.0,
          Height = 100.0,
          ItemsText = Lang.Md(28606)
        };
        moduleBid.ExGroupPrice_Editor.SetWatermark(Lang.Md(28660));
        moduleBid.ExGroupPrice_Editor.SetTailShow(false);
        // Prefills the popup with the last submitted input, then SetShow passes the count
        // callback, percent mode, the starting ratio and 0.1M.
        if (_LastEditPriceItem != null)
        {
          moduleBid.SetValue(_LastEditPriceItem);
        }

        moduleBid.SetShow(GetSelectedCount, EEditPriceType.Percent, ratio, 0.1M);
        moduleBid.ClickSubmit += EditPriceSubmit;
        ShellWindow.PopupShowDialog(Lang.Md(28690), moduleBid, Window.GetWindow(this));
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(13604), ex);
      }
    }

    private IResult EditPriceSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
    {
      // The edit runs inside ThreadPoolHelper.Work. _LastEditPriceItem and the returned popup
      // result are set in this method whatever happens to the edit.
      ModuleBid moduleBid = (ModuleBid)popup;
      try
      {
        MEditPriceItem itemPrice = moduleBid.Result.Data;
        ConcurrentDictionary<long, List<long>> planIds = new ConcurrentDictionary<long, List<long>>();
        ThreadPoolHelper.Work(() =>
        {
          string title = Lang.Md(58684);
          Prilarix.Common.Progress progress = new Prilarix.Common.Progress(title, null);
          CustomProgressHelper.ShowWithProgress(progress, title, Lang.Md(58708), customProgress =>
          {
            // The selection is read again inside the task through GetExSelectedKey, so it reflects
            // the grid at that moment rather than when the popup opened.
            GetExSelectedModel selectedModel = GetExSelectedKey();
            int indexCount = selectedModel.mIndexs.Count;
            // The progress total is the selected count times the number of table indexes. For
            // example, 30 rows over 2 indexes give 60.
            int total = GetSelectedCount() * indexCount;
            customProgress.ReportProgress(0, total);
            progress.SetValue(0);
            // Up to four table indexes are edited in parallel. Each iteration stores the IDs
            // reported by BPlan.EditPriceRatio under its index ID, and once progress is cancelled
            // the remaining iterations return without editing.
            Parallel.ForEach(selectedModel.mIndexs, new ParallelOptions { MaxDegreeOfParallelism = 4 }, item =>
            {
              if (progress.IsCancel)
              {
                return;
              }

              List<long> ids = null;
              BPlan.EditPriceRatio(progress, item.Index.ID, selectedModel, itemPrice, out ids);
              planIds.TryAdd(item.Index.ID, ids);
            });
            customProgress.Finish();
            SetToolBarUI();
            // The edited plans are marked bold through DeleteManager.SetTreeFont. A single
            // selection also reloads the edit panel through InvokeHelper.Invoke.
            DeleteManager.SetTreeFont.Invoke(ELocalMateriayType.Plan, planIds, FontWeights.Bold);
            if (GetSelectedCount() == 1)
            {
              InvokeHelper.Invoke(LoadPlanEdit);
            }
          }, null);
        }, "");
        _LastEditPriceItem = itemPrice;
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(13652), ex);
      }

      return moduleBid.Result;
    }

    #endregion

    #region 复制 剪切 粘贴 还原

    /// <summary>
    /// 剪切
    /// </summary>
    private void Button_Cut_OnClick(object sender, RoutedEventArgs e)
    {
      try
      {
        int _Count = JwDataGrid_Plan.SelectedCount;
        if (_Count == 0)
        {
          MessageTipHelper.Show(Lang.Md(6470), Lang.Md(6038), false);
          return;
        }

        // A toolbar image button passes 100, and any other sender passes 0. That includes menu
        // items and the null sender from the hotkey.
        if (sender is JwButtonImage)
        {
          CopyManager.CutPlan(GetGridSelectedKeys, GetDicByListKeys, _Count, 100);
        }
        else
        {
          CopyManager.CutPlan(GetGridSelectedKeys, GetDicByListKeys, _Count, 0);
        }
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(10554), ex);
      }
    }

    /// <summary>
    /// 粘贴
    /// </summary>
    private void Button_Paste_OnClick(object sender, RoutedEventArgs e)
    {
      try
      {
        // Does nothing unless the stored copy/cut model holds plans. The popup is set up with the
        // plan and account material types, and PasteSubmit does the work.
        if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType.Plan)
        {
          return;
        }

        ModuleBatchCopy moduleBatchCopy = new ModuleBatchCopy();
        moduleBatchCopy.SetType(ELocalMateriayType.Plan, ELocalMateriayType.Account);
        moduleBatchCopy.ClickSubmit += PasteSubmit;
        ShellWindow.PopupShowDialog(Lang.Md(28710), moduleBatchCopy, Window.GetWindow(this));
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(10602), ex);
      }
    }

    private IResult PasteSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
    {
      ModuleBatchCopy moduleBatchCopy = (ModuleBatchCopy)popup;
      // Target keys are account IDs, and the source keys come from the stored copy/cut model
      // grouped by table index. The total counts each source plan plus its groups, ideas and
      // keywords, times the number of targets. For example, 2 plans with 10 children pasted to 3
      // accounts give 36.
      Dictionary<long, Dictionary<long, List<long>>> targetDic = moduleBatchCopy.Result.Data;
      CopyCutPasteModel data = CopyCutPasteHelper.GetModel();
      ThreadPoolHelper.Work(() =>
      {
        Dictionary<long, List<long>> sourceDic = GetDicByListKeys(data.Indexs);
        string title = Lang.Md(58730);
        Prilarix.Common.Progress progress = new Prilarix.Common.Progress(title, null);
        CustomProgressHelper.ShowWithProgress(progress, title, Lang.Md(35222), customProgress =>
        {
          int count = 0;
          foreach (KeyValuePair<long, List<long>> item in sourceDic)
          {
            count += item.Value.Count;
            count += GetChildCount(item.Key, item.Value);
          }

          int total = count * targetDic.Count;
          customProgress.ReportProgress(0, total);
          progress.TotalValue = total;
          progress.SetValue(0);
          // Up to four target accounts are pasted in parallel through BPlan.Paste with the stored
          // edit type. A cancelled progress makes the remaining iterations return and skips
          // Finish.
          Parallel.ForEach(targetDic.Keys, new ParallelOptions { MaxDegreeOfParallelism = 4 }, accountId =>
          {
            if (progress.IsCancel)
            {
              return;
            }

            BPlan.Paste(progress, accountId, data.EditType, sourceDic);
          });
          if (progress.IsCancel)
          {
            return;
          }

          customProgress.Finish();
        }, null);
        // The refresh for the target accounts runs after the progress call, whether or not the
        // paste was cancelled.
        InvokeHelper.Invoke(() => DeleteManager.Refresh?.Invoke(ELocalMateriayType.Plan, targetDic.Keys.ToList()));
      }, "");
      return moduleBatchCopy.Result;
    }

    /// <summary>
    /// 计划下的单元、创意、关键词数量
    /// </summary>
    private int GetChildCount(long accountId, List<long> planIds)
    {
      // Counts groups, ideas and keywords whose plan ID is in the list, with three separate count
      // queries against the same table index.
      int count = 0;
      Command groupCommand = Data.V3.Sem.GroupList.SelectCount();
      groupCommand.WhereBuilder = Data.V3.Sem.GroupList.PlanId == planIds.ToArray();
      count += groupCommand.ExecuteCount(DBKeyHelper.GetTableIndex(accountId));
      Command ideaCommand = Data.V3.Sem.IdeaList.SelectCount();
      ideaCommand.WhereBuilder = Data.V3.Sem.IdeaList.PlanId == planIds.ToArray();
      count += ideaCommand.ExecuteCount(DBKeyHelper.GetTableIndex(accountId));
      Command keywordCommand = Data.V3.Sem.KeywordList.SelectCount();
      keywordCommand.WhereBuilder = Data.V3.Sem.KeywordList.PlanId == planIds.ToArray();
      return count + keywordCommand.ExecuteCount(DBKeyHelper.GetTableIndex(accountId));
    }

    /// <summary>
    /// 复制
    /// </summary>
    private void Button_Copy_OnClick(object sender, RoutedEventArgs e)
    {
      try
      {
        int _Count = JwDataGrid_Plan.SelectedCount;
        if (_Count == 0)
        {
          MessageTipHelper.Show(Lang.Md(6470), Lang.Md(6038), false);
          return;
        }

        // A toolbar image button passes 100, and any other sender passes 0. The false flag marks a
        // plain copy, as opposed to the name copy.
        if (sender is JwButtonImage)
        {
          CopyManager.CopyPlan(GetGridSelectedKeys, GetDicByListKeys, _Count, false, 100);
        }
        else
        {
          CopyManager.CopyPlan(GetGridSelectedKeys, GetDicByListKeys, _Count, false, 0);
        }
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(10642), ex);
      }
    }

    /// <summary>
    /// 还原
    /// </summary>
    private void Button_Restore_OnClick(object sender, RoutedEventArgs e)
    {
      try
      {
        int _Count = JwDataGrid_Plan.SelectedCount;
        if (_Count == 0)
        {
          MessageTipHelper.Show(Lang.Md(6470), Lang.Md(6038), false);
          return;
        }

        // The checkbox state is read whatever the answer. Only Yes restores, using
        // GetExSelectedKey's current model and that flag.
        CheckBox checkBox = new CheckBox { Content = Lang.Md(13776) };
        MessageBoxResult messageBoxResult = JwMessageBox.Show(Lang.Md(10680), Lang.Md(10792), JwMessageBoxButton.YesNo, checkBox);
        bool isChecked = checkBox.IsChecked.Value;
        if (messageBoxResult == MessageBoxResult.Yes)
        {
          RestoreManager.RestorePlan(GetExSelectedKey(), _Count, isChecked);
        }
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(10800), ex);
      }
    }

    #endregion

    #region 粘贴

    /// <summary>
    /// 删除并重添加
    /// </summary>
    private void BtnDeleReAdd_OnClick(object sender, RoutedEventArgs e)
    {
      try
      {
        int _Count = JwDataGrid_Plan.SelectedCount;
        if (_Count == 0)
        {
          MessageTipHelper.Show(Lang.Md(6470), Lang.Md(6038), false);
          return;
        }

        // GetExSelectedKey is passed as a callback, so DeleteManager reads the selection itself.
        DeleteManager.DeleReAddPlan(GetExSelectedKey, _Count);
      }
      catch (Exception ex)
      {
        Main.LogException("MBtnDeleReAdd_Click", ex);
      }
    }

    /// <summary>
    /// 删除
    /// </summary>
    private void Button_Del_OnClick(object sender, RoutedEventArgs e)
    {
      try
      {
        int _Count = JwDataGrid_Plan.SelectedCount;
        if (_Count == 0)
        {
          MessageTipHelper.Show(Lang.Md(6470), Lang.Md(6038), false);
          return;
        }

        // Deletion goes through DeleteManager only after the user answers Yes. The selection is
        // read by callback, as for delete-and-re-add.
        if (JwMessageBox.Show(Lang.Md(10914), Lang.Md(6038),
            JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
          DeleteManager.DeletePlan(GetExSelectedKey, _Count);
      }
      catch (Exception ex)
      {
        Main.LogException("MBtnDelete_Click", ex);
      }
    }
    #endregion

    #region 批量添加计划

    /// <summary>
    /// 批量添加计划
    /// </summary>
    private void MenuItem_BatchAdd(object sender, RoutedEventArgs e)
    {
      try
      {
        var popup = new ModuleBatchAdd();
        popup.SetType(ELocalMateriayType.Plan, EExBatchTreeType.Not);
        ShellWindow.PopupShowDialog(Lang.Md(28722), popup, Window.GetWindow(this));
      }
      catch (Exception ex)
      {
        Main.LogException("MenuItem_BatchAdd", ex);
      }
    }


    /// <summary>
    /// 添加计划
    /// </summary>
    private void MenuItem_Add(object sender, RoutedEventArgs e)
    {
      try
      {
        // The += adds AGroupAdd's current value as a handler. A later assignment to AGroupAdd does
        // not reach a popup that is already open, and a null value adds nothing.
        var popup = new Prilarix.Editor.SogouSEM.Client.Controls.Add.PlanAdd();
        popup.AGroupAdd += AGroupAdd;
        ShellWindow.PopupShowDialog(Lang.Md(28738), popup, Window.GetWindow(this));
      }
      catch (Exception ex)
      {
        Main.LogException("PlanControl_AddPlan", ex);
      }
    }
    #endregion

    #region 上传

    private void Upload_CheckAll(object sender, RoutedEventArgs e)
    {
      try
      {
        if (JwDataGrid_Plan.SelectedCount == 0)
        {
          MessageTipHelper.Show(Lang.Md(6470), Lang.Md(6038), false);
          return;
        }

        // The two upload handlers differ only in the last UploadWindow argument: false here and
        // true in Upload_CheckSelect. Both refuse an empty selection and hand over GetSelectedDic
        // as a callback.
        var popup = new UploadWindow(GetSelectedDic, ELocalMateriayType.Plan, false);
        ShellWindow.PopupShowDialog(Lang.Md(7672), popup, Window.GetWindow(this));
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(11138), ex);
      }
    }

    /// <summary>
    /// 选中数据上传
    /// </summary>
    private void Upload_CheckSelect(object sender, RoutedEventArgs e)
    {
      try
      {
        if (JwDataGrid_Plan.SelectedCount == 0)
        {
          MessageTipHelper.Show(Lang.Md(6470), Lang.Md(6038), false);
          return;
        }
        var popup = new UploadWindow(GetSelectedDic, ELocalMateriayType.Plan, true);
        ShellWindow.PopupShowDialog(Lang.Md(7672), popup, Window.GetWindow(this));
      }
      catch (Exception ex)
      {
        Main.LogException(Lang.Md(11138), ex);
      }
    }
    #endregion

    #region 埋点

    private void TrackingTextSearch(object value)
    {
      TrackingManager.ClickAsync(ETrackCode.ToolsReportAnalysis, 2001000, Lang.Md(6940), Lang.Nmd(15570));
    }

    private void TrackingSortChanged(object value)
    {
      // The sort tracking appends the sorted column name. The name stays empty when the value is
      // not a JwDataGridColumnSort.
      string sortName = string.Empty;
      if (value is JwDataGridColumnSort columnSort)
      {
        sortName = columnSort.ColumnSortName;
      }

      TrackingManager.ClickAsync(ETrackCode.ToolsReportAnalysis, 2005000, Lang.Md(6954) + sortName, Lang.Nmd(15570));
    }

    private void TrackingFilter(object value)
    {
      // Filter tracking is sent only when the value is an ExGridDataColumn, and carries that
      // column's name.
      if (value is ExGridDataColumn exGridDataColumn)
      {
        TrackingManager.ClickAsync(ETrackCode.ToolsReportAnalysis, 2002000, Lang.Md(6964) + exGridDataColumn.ColumnName, Lang.Nmd(15570));
      }
    }

    #endregion

    #region 高级搜索

    private void AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
    {
      // Applies a saved template. The clicked Border's Tag holds the template, and its conditions
      // become a WhereBuilder. An empty result leaves the grid untouched; otherwise the custom
      // filter is set under the template name and data reloads.
      MAdvSearchTemplateItem item = null;
      if (sender is Border border)
      {
        item = border.Tag as MAdvSearchTemplateItem;
      }

      if (item == null)
      {
        return;
      }

      WhereBuilder advSearchWhere = GetAdvSearchWhere(item.Conditions);
      if (advSearchWhere.WhereCount <= 0)
      {
        return;
      }

      JwDataGrid_Plan.SetFilterCustomWhere(Lang.Md(6974), item.TemplateName, advSearchWhere);
      RefreshData();
    }

    /// <summary>
    /// Joins every condition with And. pauseschedule, the two Lang.Md-named pause-reason keys and
    /// bid get custom handling that mirrors the column filters. Every other column goes to
    /// AdvSearchManager.FilterValue.
    /// </summary>
    public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
    {
      WhereBuilder wWhere = new WhereBuilder();
      if (conditions == null || conditions.Count <= 0)
      {
        return wWhere;
      }

      foreach (var item in conditions)
      {
        var column = item.Column;
        var iSearchKey = item.Column.Name.ToLower();
        if (iSearchKey == "pauseschedule")
        {
          switch (item.Filter.FilterSign)
          {
            // Equal joins with Or one builder per value, where 1 means no schedule and other
            // values mean a schedule. Inequal joins the opposites with And. So Equal with values 1
            // and 2 matches rows with or without a schedule.
            case EFilterSign.Equal:
              {
                WhereBuilder orWhere = new WhereBuilder();
                foreach (object value in item.Filter.ValueList)
                {
                  WhereBuilder andWhere = new WhereBuilder();
                  if (MyConvert.ToInt(value) == 1)
                  {
                    andWhere = Data.V3.Sem.PlanEditor.Schedule == new Value(null) |
                               Data.V3.Sem.PlanEditor.Schedule == "0" |
                               Data.V3.Sem.PlanEditor.Schedule == "" |
                               Data.V3.Sem.PlanEditor.Schedule == "无限制";
                  }
                  else
                  {
                    andWhere = Data.V3.Sem.PlanEditor.Schedule != new Value(null) &
                               Data.V3.Sem.PlanEditor.Schedule != "0" &
                               Data.V3.Sem.PlanEditor.Schedule != "" &
                               Data.V3.Sem.PlanEditor.Schedule != "无限制";
                  }

                  orWhere.Or(andWhere);
                }

                wWhere.And(orWhere);
              }
              break;

            case EFilterSign.Inequal:
              {
                WhereBuilder notWhere = new WhereBuilder();
                foreach (object value in item.Filter.ValueList)
                {
                  WhereBuilder andWhere = new WhereBuilder();
                  if (MyConvert.ToInt(value) == 1)
                  {
                    andWhere = Data.V3.Sem.PlanEditor.Schedule != new Value(null) &
                               Data.V3.Sem.PlanEditor.Schedule != "0" &
                               Data.V3.Sem.PlanEditor.Schedule != "" &
                               Data.V3.Sem.PlanEditor.Schedule != "无限制";
                  }
                  else
                  {
                    andWhere = Data.V3.Sem.PlanEditor.Schedule == new Value(null) |
                               Data.V3.Sem.PlanEditor.Schedule == "0" |
                               Data.V3.Sem.PlanEditor.Schedule == "" |
                               Data.V3.Sem.PlanEditor.Schedule == "无限制";
                  }

                  notWhere.And(andWhere);
                }

                wWhere.And(notWhere);
              }
              break;
          }
        }
        else if (iSearchKey == Lang.Md(13820) || iSearchKey == Lang.Md(13860))
        {
          switch (item.Filter.FilterSign)
          {
            // Include and Exclude build the same affixed patterns as PauseReasonFilter and combine
            // them with the * operator.
            case EFilterSign.Include:
              {
                List<Value> listValue = new List<Value>();
                foreach (var pauseReason in item.Filter.ValueList)
                {
                  listValue.Add(Lang.Md(13372) + pauseReason.ToString() + "%");
                }
                wWhere.And(column * listValue.ToArray());
              }
              break;
            case EFilterSign.Exclude:
              {
                List<Value> listValue = new List<Value>();
                foreach (var pauseReason in item.Filter.ValueList)
                {
                  listValue.Add("%" + pauseReason.ToString() + Lang.Md(13380));
                }
                wWhere.And(column * listValue.ToArray());
              }
              break;
            case EFilterSign.IsNull:
              wWhere.And(item.Column == "" | item.Column == new Value(null) | item.Column == "0");
              break;
            case EFilterSign.IsNotNull:
              wWhere.And(item.Column != "" & item.Column != new Value(null) & item.Column != "0");
              break;
            case EFilterSign.Equal:
              {
                string reason = string.Empty;
                // The values are serialized one by one, joined with commas and wrapped in
                // brackets. The column text must equal that whole text for Equal, or differ from
                // it for Inequal.
                if (item.Filter.ValueList.Count > 1)
                {
                  foreach (var pauseReason in item.Filter.ValueList)
                  {
                    reason += MyJson.SerializeObject(pauseReason) + ",";
                  }
                  reason = reason.Remove(reason.Length - 1);
                }
                else
                {
                  reason = MyJson.SerializeObject(item.Filter.ValueList[0]);
                }

                reason = "[" + reason + "]";
                wWhere.And(item.Column == reason);
              }
              break;
            case EFilterSign.Inequal:
              {
                string str = string.Empty;
                if (item.Filter.ValueList.Count > 1)
                {
                  foreach (var pauseReason in item.Filter.ValueList)
                  {
                    str += MyJson.SerializeObject(pauseReason) + ",";
                  }
                  str = str.Remove(str.Length - 1);
                }
                else
                {
                  str = MyJson.SerializeObject(item.Filter.ValueList[0]);
                }

                str = "[" + str + "]";
                wWhere.And(item.Column != str);
              }
              break;
            // Any other sign for these keys is handled by AdvSearchManager.FilterValue, and added
            // only when it yields a condition.
            default:
              {
                WhereBuilder customWhere = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (customWhere.WhereCount > 0)
                {
                  wWhere.And(customWhere);
                }
              }
              break;
          }
        }
        else if (iSearchKey == "bid")
        {
          switch (item.Filter.FilterSign)
          {
            // Same comparison rules as NumberFilter. The greater signs also admit zero, the less
            // signs exclude zero, and IsBetween is exclusive at both ends.
            case EFilterSign.Equal:
              wWhere.And(column == MyConvert.ToDouble(item.Filter.ValueList[0]));
              break;
            case EFilterSign.Inequal:
              wWhere.And(column != MyConvert.ToDouble(item.Filter.ValueList[0]));
              break;
            case EFilterSign.IsBetween:
              wWhere.And(column > MyConvert.ToDouble(item.Filter.ValueList[0])
                         & column < MyConvert.ToDouble(item.Filter.ValueList[1]));
              break;
            case EFilterSign.MoreEqual:
              wWhere.And(column > MyConvert.ToDouble(item.Filter.ValueList[0]) | column == 0);
              break;
            case EFilterSign.NotLessEqual:
              wWhere.And(column >= MyConvert.ToDouble(item.Filter.ValueList[0]) | column == 0);
              break;
            case EFilterSign.Less:
              wWhere.And(column < MyConvert.ToDouble(item.Filter.ValueList[0]) & column != 0);
              break;
            case EFilterSign.Lessequal:
              wWhere.And(column <= MyConvert.ToDouble(item.Filter.ValueList[0]) & column != 0);
              break;
          }
        }
        else
        {
          // For list-typed columns, IsNull and IsNotNull are rewritten to Equal and Inequal
          // against an empty text. This changes the stored filter, so the template item keeps the
          // rewritten form after this call.
          if (item.Column.Type == DataType.List)
          {
            if (item.Filter.FilterSign == EFilterSign.IsNull ||
                item.Filter.FilterSign == EFilterSign.IsNotNull)
            {
              if (item.Filter.FilterSign == EFilterSign.IsNull)
              {
                item.Filter.FilterSign = EFilterSign.Equal;
                item.Filter.TextList = new List<string> { "" };
                item.Filter.ValueList = new List<object> { "" };
              }
              if (item.Filter.FilterSign == EFilterSign.IsNotNull)
              {
                item.Filter.FilterSign = EFilterSign.Inequal;
                item.Filter.TextList = new List<string> { "" };
                item.Filter.ValueList = new List<object> { "" };
              }
              WhereBuilder customWhereNull = AdvSearchManager.FilterValue(item.Column, item.Filter);
              if (customWhereNull.WhereCount > 0)
              {
                wWhere.And(customWhereNull);
              }
              continue;
            }
          }

          WhereBuilder customWhere = AdvSearchManager.FilterValue(item.Column, item.Filter);
          if (customWhere.WhereCount > 0)
          {
            wWhere.And(customWhere);
          }
        }
      }
      return wWhere;
    }

    private void AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
    {
      try
      {
        // Edit opens ModuleAdvSearch with the existing template, while Add passes null. Both use
        // the current static sSearchColumnTypeList and OnAdvSearchSaved as the save callback.
        if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem item))
        {
          return;
        }

        ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
        moduleAdvSearch.IniAdvSearch(coHighSearchTypeName, sSearchColumnTypeList, OnAdvSearchSaved, item);
        ShellWindow.PopupShowDialog(Lang.Md(7004), moduleAdvSearch, Window.GetWindow(this));
      }
      catch (Exception ex)
      {
        Main.LogException(coHighSearchTypeName + "高级搜索_编辑模板异常", ex);
      }
    }

    private void AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
    {
      try
      {
        if (!(sender is Button button) || !(button.Tag is MAdvSearchTemplateItem item))
        {
          return;
        }

        if (JwMessageBox.Show(Lang.Md(7116) + item.TemplateName + Lang.Md(7134), Lang.Md(6038), JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
        {
          // Reloads the stored templates, removes the first one with the same UUID, and saves the
          // list. The list is saved unchanged if nothing matched, and then the combo box is
          // reloaded.
          MSearchTemplates searchTemplate = AdvSearchManager.GetSearchTemplates(coHighSearchTypeName, User.UserId, Data.V3.Sem.DataBase);
          MAdvSearchTemplateItem removeItem = null;
          foreach (MAdvSearchTemplateItem template in searchTemplate)
          {
            if (item.UUID == template.UUID)
            {
              removeItem = template;
              break;
            }
          }

          if (removeItem != null)
          {
            searchTemplate.Remove(removeItem);
          }

          AdvSearchManager.SaveTemplates(coHighSearchTypeName, User.UserId, searchTemplate);
          RefreshSearchTemplates();
        }
      }
      catch (Exception ex)
      {
        Main.LogException(coHighSearchTypeName + "高级搜索_删除模板异常", ex);
      }
    }

    private void AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
    {
      try
      {
        ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
        moduleAdvSearch.IniAdvSearch(coHighSearchTypeName, sSearchColumnTypeList, OnAdvSearchSaved, null);
        ShellWindow.PopupShowDialog(Lang.Md(7004), moduleAdvSearch, Window.GetWindow(this));
      }
      catch (Exception ex)
      {
        Main.LogException(coHighSearchTypeName + "高级搜索_添加模板异常", ex);
      }
    }

    private void OnAdvSearchSaved(MAdvSearchTemplateItem item)
    {
      // Reloads the templates first. Unlike a click on a template, this applies the saved one even
      // when its condition is empty.
      RefreshSearchTemplates();
      if (item == null)
      {
        return;
      }

      WhereBuilder advSearchWhere = GetAdvSearchWhere(item.Conditions);
      JwDataGrid_Plan.SetFilterCustomWhere(Lang.Md(6974), item.TemplateName, advSearchWhere);
      RefreshData();
    }

    private void RefreshSearchTemplates()
    {
      Prilarix.Common.ThreadHelper.Pool(LoadSearchTemplates, "");
    }

    private void LoadSearchTemplates()
    {
      // Runs on the pool through ThreadHelper.Pool. Only the ItemsSource assignment is posted back
      // through BeginInvoke.
      MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(coHighSearchTypeName, User.UserId, Data.V3.Sem.DataBase);
      InvokeHelper.BeginInvoke(() => JwComboBoxSearch_AdvSearch.ItemsSource = templates, this);
    }

    #endregion
  }
}
