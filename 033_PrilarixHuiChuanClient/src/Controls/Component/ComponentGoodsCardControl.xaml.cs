/*
 * Shows component goods card rows from one or more account databases in a grid and lets the user
 * edit, add, copy, cut, paste, delete, restore, upload and export the selected rows. The
 * constructor builds a search cache from a joined select command, and InitControl wires every
 * toolbar button, grid callback, advanced-search box and partial-editor event. The grid pulls its
 * data through MGetSearchIndex and MGetRow, which turn the left-tree account selection and the
 * current filter into one search index per database. Most actions group the selected row keys
 * through Convert into a map from database index ID to component IDs, then hand that, usually as a
 * delegate, to a shared manager or popup together with a BComponentGoodsCard method. The partial
 * editor finds columns through dicAutoEdit, which is built lazily from the editor's used column
 * names.
 */
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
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
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;


namespace Prilarix.HuiChuan.Client.Controls.Component
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class ComponentGoodsCardControl : MainControlContent
    {
        /// <summary>
        /// 列显示类型
        /// </summary>
        private static readonly List<ColumnConfigEnum> ColumnConfigTableType = new List<ColumnConfigEnum>() {
        ColumnConfigEnum.Text_ComponentGoodsCard,
        ColumnConfigEnum.IsUsed_ComponentGoodsCard,
        ColumnConfigEnum.FormattedComponentLevel_ComponentGoodsCard,
        ColumnConfigEnum.ReportStatis_ComponentGoodsCard,

        ColumnConfigEnum.FormattedStatus_ComponentGoodsCard,
        ColumnConfigEnum.UpdateTime_ComponentGoodsCard,
        ColumnConfigEnum.CreatedTime_ComponentGoodsCard,
        ColumnConfigEnum.Remarks_ComponentGoodsCard,
        };
        /// <summary>
        /// 高级搜索的数据类型
        /// </summary>
        private static List<MSearchColumnType> AdvSearchColumnTypes = new List<MSearchColumnType>();
        /// <summary>
        /// 查询条件缓存
        /// </summary>
        Prilarix.Data.V3.SearchCache m_SearchCache;

        /// <summary>
        /// Set once in the constructor and passed to every manager, popup and tracking label, so
        /// all shared dialogs know which material type they work on.
        /// </summary>
        private ELocalMateriayType m_ControlType;

        /// <summary>
        /// Holds the last grid condition seen by MGetSearchIndex; its Where, when present, is
        /// copied into every search index built from the tree selection.
        /// </summary>
        private ExGridDataCondition SelectCondition;

        #region 局部编辑
        /// <summary>
        /// Key under which advanced-search templates are loaded and saved per user; it also
        /// prefixes the plan filter name and several log messages.
        /// </summary>
        private readonly string AdvSearchFormName;
        /// <summary>
        /// Maps the column names used by the partial editor to editor-table columns. It stays null
        /// until AutoEdit_ChangedEvent or AutoEdit_SetEditValue builds it, and
        /// AutoEdit_DicValueChanged does nothing while it is null.
        /// </summary>
        Dictionary<string, SqlColumn> dicAutoEdit;
        /// <summary>
        /// The fields are set before InitializeComponent. The search cache is built after it and
        /// before InitControl, because the grid callbacks wired there read m_SearchCache.
        /// InitGridColoumn is not called here, so the grid has no columns until a caller invokes
        /// it.
        /// </summary>
        public ComponentGoodsCardControl()
        {
            AdvSearchFormName = EAStringName.ComponentGoodsCard;
            this.m_ControlType = ELocalMateriayType.ComponentGoodsCard;
            // Starts empty, so MGetSearchIndex returns no indexes and the grid loads no rows until
            // tree items are added.
            this.SelectTreeItems = new List<MLeftTreeFilter>();
            this.InitializeComponent();
            // The cache keys each row by component ID and account ID and runs the joined command
            // from GetSearchCommand; grid set-up and column resets both hand this same cache to
            // the grid.
            m_SearchCache = new SearchCache(GetSearchCommand(), HuiChuan.ComponentGoodsCardEditor.ComponentID, HuiChuan.Account.AccountId);
            InitControl();
        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                int tFixedCount;
                // GetColumns also replaces the static AdvSearchColumnTypes list, so the
                // advanced-search dialogs see the columns of the latest grid layout.
                var results = GetColumns(out tFixedCount);
                // The default order is descending on the editor tag column.
                ExGridDataSort tSort = new ExGridDataSort(HuiChuan.ComponentGoodsCardEditor.EditorTag, ListSortDirection.Descending);
                // Any exception is only logged, so a failed set-up leaves the grid without the new
                // columns and without an error shown to the user.
                JwDataGrid_Content.InitDataGrid<ExGridDataColumn>(m_SearchCache, results, tSort, tFixedCount, 100, 50, 2000);
            }
            catch (Exception err)
            {
                Log.Error("初始化列表异常", err);
            }
        }

        /// <summary>
        /// Subscribes every handler once, with no unsubscribing, so calling this method a second
        /// time would make each handler run twice per event.
        /// </summary>
        private void InitControl()
        {
            //操作栏
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            RecoveryBox.Click += Delet_Click;
            DelReAdd.Click += DeleReAdd_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Combination_Click;
            Button_Paste.Click += Button_Paste_Combination_Click;
            Button_Cut.Click += Button_Cut_Combination_Click;
            UAccountLevel.Click += UAccountLevel_Click;
            UAccountUrl.Click += UAccountUrl_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;  //上传

            //列表
            JwDataGrid_Content.GetSearchIndex = MGetSearchIndex;
            // The grid pulls its data through these two delegates; MGetRow calls MGetSearchIndex
            // again, so each load refreshes SelectCondition and the cached sort.
            JwDataGrid_Content.LoadData = MGetRow;
            JwDataGrid_Content.SearchWatermark = "输入组合名称，模糊查询";
            JwDataGrid_Content.SearchUnique = "QueryComponentGoodsCard_" + 307.ToString();
            // A selection change reloads the partial editor with the new keys; the three tracking
            // events below only send usage clicks.
            JwDataGrid_Content.SelectedKeysChanged += JwDataGrid_Content_SelectedKeysChanged;
            JwDataGrid_Content.TrackingFilterEvent += JwDataGrid_Content_TrackingFilterEvent;
            JwDataGrid_Content.TrackingSortChangedEvent += JwDataGrid_Content_TrackingSortChangedEvent;
            JwDataGrid_Content.TrackingTextSearchEvent += JwDataGrid_Content_TrackingTextSearchEvent;

            //高级搜索
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // The template list loads on a worker thread and is set on the UI thread later, so the
            // box can be empty right after construction.
            RefreshAdvSearchList();

            //设置局部编辑
            this.AutoEdit.SetControl(m_ControlType);
            this.AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            this.AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            this.AutoEdit.SetEditValue += AutoEdit_SetEditValue;
            this.AutoEdit.JwButtonClick += AutoEdit_JwButtonClick;

            // GetControlSize reports the requested size back as a one-element list.
            this.AutoEdit.GetSize += GetControlSize;
            // 设置需要显示的 局部编辑
            this.AutoEdit.LoadData(null);
        }

        /// <summary>
        /// Selects the display columns from the editor table. Inner joins to the component list and
        /// then to the account drop any editor row without a matching component or account, while
        /// the left join on report statistics keeps rows that have no statistics, with null
        /// statistic values.
        /// </summary>
        private Command GetSearchCommand()
        {
            var comSql = Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.Select(BComponentGoodsCard.DisplayColumn.Values.ToArray());
            comSql.InnerJoin(Prilarix.Data.V3.HuiChuan.ComponentList, new ColumnPair(Prilarix.Data.V3.HuiChuan.ComponentGoodsCardEditor.ComponentID, Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId));
            comSql.InnerJoin(Prilarix.Data.V3.HuiChuan.Account, new ColumnPair(Prilarix.Data.V3.HuiChuan.ComponentList.AccountId, Prilarix.Data.V3.HuiChuan.Account.AccountId));
            comSql.LeftJoin(Prilarix.Data.V3.HuiChuan.ComponentReportStatis, new ColumnPair(Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId, Prilarix.Data.V3.HuiChuan.ComponentReportStatis.ComponentId));
            return comSql;
        }

        /// <summary>
        /// 重新编辑远程局部编辑器
        /// </summary>
        private void AutoEdit_JwButtonClick(string name)
        {
            try
            {
                // GetCheckedKeys is passed as a delegate, not as its result, so the manager reads
                // the selection when it calls it; UpdateBindType performs the change and
                // RefreshAutoEditorDesign reloads the grid and editor afterwards.
                EditManager.ShowEditBindType(GetCheckedItemsCount(), m_ControlType, RefreshAutoEditorDesign, Window.GetWindow(this), GetCheckedKeys, BComponentGoodsCard.UpdateBindType);
            }
            catch (Exception err)
            {
                Log.Error("组合URL编辑异常", err);
            }
        }

        /// <summary>
        /// 设置Url
        /// </summary>
        private void UAccountUrl_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Tracking runs before the selection check, so a click with nothing selected is
                // still counted.
                TrackingManager.ClickAsync(ETrackCode.offline_operate, 1010000, "", "URL设置_" + m_ControlType.GetAttachBinderData());

                int items = GetCheckedItemsCount();
                // With no selected rows the user is told so and no dialog opens.
                if (items == 0)
                {
                    JwMessageBox.Show("没有选中任何需要添加或修改的组合", "提示", JwMessageBoxButton.OK);
                    return;
                }

                // The URL dialog receives the selection as a delegate and
                // BComponentGoodsCard.UrlEdit to apply the change; RefreshAutoEditorDesign is its
                // completion callback.
                ModuleURLEdit component = new ModuleURLEdit(
                             m_ControlType,
                             items,
                             GetCheckedKeys,
                             BComponentGoodsCard.UrlEdit, RefreshAutoEditorDesign, null);
                ShellWindow.PopupShowDialog(m_ControlType.GetAttachBinderData() + "URL设置", component,Window.GetWindow(this));
            }
            catch (Exception err)
            {
                Log.Error("批量修改八大URL异常", err);
            }
        }

        //批量调整比例数
        private void UAccountLevel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.offline_operate, 1010000, "", "批量提词比例_" + m_ControlType.GetAttachBinderData());
                // When CheckEllanixCore returns false, the action stops here without any message
                // from this method.
                if (CheckEllanixCore() == false)
                {
                    return;
                }

                int items = GetCheckedItemsCount();
                if (items == 0)
                {
                    JwMessageBox.Show("没有选中任何需要添加或修改的组合", "提示", JwMessageBoxButton.OK);
                    return;
                }

                // Maps each word-edit mode to the BComponentGoodsCard method that carries it out;
                // ModuleWordEdit runs the entry for the mode chosen in the dialog, passing a
                // Progress, a long, a list of longs and an object.
                var wordDict = new Dictionary<EWordEditType, Action<Progress, long, List<long>, Object>> {
                {EWordEditType.BatchPercentage, BComponentGoodsCard.WordEditCommon },//提词比例
                {EWordEditType.BatchSubstitute,BComponentGoodsCard.WordEditReplace},// 批量替换
                {EWordEditType.BatchAdded,  BComponentGoodsCard.WordEditInsert},// 批量添加
                {EWordEditType.BatchDeleted,BComponentGoodsCard.WordEditDelete},// 批量删除
        };
                ModuleWordEdit component = new ModuleWordEdit(m_ControlType, items, GetCheckedKeys, wordDict, RefreshAutoEditorDesign, null);
                ShellWindow.PopupShowDialog("批量提词比例修改", component, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                Log.Error("批量修提词比例异常", err);
            }
        }
        /// <summary>
        /// Opens the template editor for the template stored in the button's Tag; a sender that is
        /// not a Button, or a Tag that is not a template, ends the handler without doing anything.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button tButton = sender as Button;
                MAdvSearchTemplateItem tMAdvSearchTemplateItem;
                if (tButton == null)
                {
                    return;
                }
                else
                {
                    tMAdvSearchTemplateItem = tButton.Tag as MAdvSearchTemplateItem;
                    if (tMAdvSearchTemplateItem == null)
                    {
                        return;
                    }
                }

                // The dialog gets the current static search column list and AdvSearchHandle as its
                // callback, so saving re-applies the template and reloads the grid.
                ModuleAdvSearch tControl = new ModuleAdvSearch();
                tControl.IniAdvSearch(AdvSearchFormName, AdvSearchColumnTypes, AdvSearchHandle, tMAdvSearchTemplateItem);
                ShellWindow.PopupShowDialog("高级搜索管理", tControl, Window.GetWindow(this));

            }
            catch (Exception err)
            {
                Log.Error(AdvSearchFormName + " 编辑查询模板时出现异常。", err);
            }
        }
        /// <summary>
        /// Deletes a template after confirmation. It reloads the stored list and matches by UUID
        /// rather than by reference to the Tag object, removes the first match, saves the whole
        /// list back and refreshes the box. When no UUID matches, the unchanged list is still
        /// saved.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Button tButton = sender as Button;
                MAdvSearchTemplateItem tMAdvSearchTemplateItem;
                if (tButton == null)
                {
                    return;
                }
                else
                {
                    tMAdvSearchTemplateItem = tButton.Tag as MAdvSearchTemplateItem;
                    if (tMAdvSearchTemplateItem == null)
                    {
                        return;
                    }
                }
                if (JwMessageBox.Show("确定要删除 " + tMAdvSearchTemplateItem.TemplateName + " 吗？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates tTemplates = AdvSearchManager.GetSearchTemplates(AdvSearchFormName, Prilarix.Data.V3.Ellanix.DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem tM = null;
                    foreach (MAdvSearchTemplateItem item in tTemplates)
                    {
                        if (tMAdvSearchTemplateItem.UUID == item.UUID)
                        {
                            tM = item;
                            break;
                        }
                    }
                    if (tM != null)
                    {
                        tTemplates.Remove(tM);
                    }
                    AdvSearchManager.SaveTemplates(AdvSearchFormName, Prilarix.Data.V3.Ellanix.DataCache.UserId, tTemplates);
                    RefreshAdvSearchList();
                }
            }
            catch (Exception err)
            {
                Log.Error(AdvSearchFormName + " 删除查询模板时出现异常。", err);
            }
        }
        /// <summary>
        /// Passing null instead of a template makes the same dialog create a new template.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch tControl = new ModuleAdvSearch();
                tControl.IniAdvSearch(AdvSearchFormName, AdvSearchColumnTypes, AdvSearchHandle, null);
                ShellWindow.PopupShowDialog("高级搜索管理", tControl, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                Log.Error(AdvSearchFormName + " 添加查询模板时出现异常。", err);
            }
        }
        /// <summary>
        /// 添加组合
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            // Opens the add dialog with V3BusinessAdd as its save callback; the grid is refreshed
            // only when the dialog returns true.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.offline_operate, 1003000, "", m_ControlType.GetAttachBinderData());
                if (CheckEllanixCore() == false)
                {
                    return;
                }
                ComponentAutoAdd component = new ComponentAutoAdd(m_ControlType, V3BusinessAdd);
                //局部刷新控件
                component.GetSize += GetControlSize;
                if (ShellWindow.PopupShowDialog(m_ControlType.GetAttachBinderData() + "-添加组合", component, Window.GetWindow(this)))
                {
                    RefreshMainControl();
                }
            }
            catch (Exception err)
            {
                Log.Error("新建组合异常", err);
            }
        }

        /// <summary>
        /// 局部控件的尺寸
        /// </summary>
        private List<Size> GetControlSize(double aWidth, double aHeight)
        {
            try
            {
                return new List<Size> { new Size { Width = aWidth, Height = aHeight } };
            }
            catch (Exception err)
            {
                Log.Error("获取控件尺寸异常", err);
                return null;
            }
        }

        /// <summary>
        /// Turns the dialog's name-keyed values into column-keyed values and adds the binding level
        /// and bindings for the chosen target type before calling AddNew. Names that match no
        /// editor column, compared case-sensitively, are logged and skipped. Type 0 binds the
        /// account ID itself, type 1 serialises the keys of bindings, and type 2 serialises all
        /// their values flattened. For example, bindings {5: [11, 12], 6: null} gives 5 and 6 for
        /// type 1, and 11 and 12 for type 2. Any other type adds neither entry.
        /// </summary>
        private bool V3BusinessAdd(long accountId, Dictionary<long, List<long>> bindings, Dictionary<string, Object> values, int targetType)
        {
            Dictionary<SqlColumn, object> AddValue = new Dictionary<SqlColumn, object>();
            List<Column> allColumn = HuiChuan.ComponentGoodsCardEditor.GetColumns().ToList();
            foreach (string item in values.Keys)
            {
                //获取字段信息
                Column tFind = allColumn.Find((col) => { return col.Name.Equals(item); });
                if (tFind is null)
                {
                    Log.Error("转化SQL字段信息" + item + "失败");
                    continue;
                }
                // Indexer assignment, so a repeated name overwrites the earlier value.
                AddValue[(SqlColumn)tFind] = values[item];
            }
            switch (targetType)
            {
                case 0:
                    // Dictionary.Add throws if values already held the level or bindings column;
                    // the caller's catch then logs the failure.
                    AddValue.Add(HuiChuan.ComponentGoodsCardEditor.ComponentLevel, (int)EComponentBindLevel.Account);
                    AddValue.Add(HuiChuan.ComponentGoodsCardEditor.ComponentBindings, accountId);
                    break;
                case 1:
                    AddValue.Add(HuiChuan.ComponentGoodsCardEditor.ComponentLevel, (int)EComponentBindLevel.Plan);
                    AddValue.Add(HuiChuan.ComponentGoodsCardEditor.ComponentBindings, MyJson.SerializeObject(bindings.Keys.ToList()));
                    break;
                case 2:
                    AddValue.Add(HuiChuan.ComponentGoodsCardEditor.ComponentLevel, (int)EComponentBindLevel.Unit);
                    //这个地方得获取所有的绑定过的单子，得到单子的ID如下
                    List<long> unitIDs = new List<long>();
                    // Null unit lists are skipped, so a key with no units adds nothing to the
                    // flattened list.
                    foreach (List<long> ulist in bindings.Values)
                    {
                        if (ulist != null)
                        {
                            unitIDs.AddRange(ulist);
                        }
                    }
                    AddValue.Add(HuiChuan.ComponentGoodsCardEditor.ComponentBindings, MyJson.SerializeObject(unitIDs));
                    break;
            }
            // The result of AddNew is what the add dialog receives as success or failure.
            return BComponentGoodsCard.AddNew(accountId, AddValue);
        }
        /// <summary>
        /// Opens the upload window for the selected rows, read through the GetCheckedKeys delegate;
        /// it stops with a message when nothing is selected.
        /// </summary>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.offline_operate, 1001000, "上传", m_ControlType.GetAttachBinderData());
                if (CheckEllanixCore() == false)
                {
                    return;
                }
                int items = GetCheckedItemsCount();
                if (items == 0)
                {
                    JwMessageBox.Show("没有选中任何需要上传的组合", "提示", JwMessageBoxButton.OK);
                    return;
                }

                UploadWindow component = new UploadWindow(GetCheckedKeys, m_ControlType, false);
                ShellWindow.PopupShowDialog("立即上传", component, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                Log.Error("上传组合异常", err);
            }
        }
        /// <summary>
        /// Unlike the other row actions, batch add needs no selection; it opens a tree-based batch
        /// dialog and does not refresh the grid afterwards.
        /// </summary>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.offline_operate, 1004000, "批量添加", m_ControlType.GetAttachBinderData());
                if (CheckEllanixCore() == false)
                {
                    return;
                }
                ModuleBatchAddAction component = new ModuleBatchAddAction();
                component.SetType(m_ControlType, EExBatchTreeType.DataTree, EPlanBatchAddType.Promotion, true);
                ShellWindow.PopupShowDialog("批量添加组合", component, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                Log.Error("批量添加组合异常", err);
            }
        }
        /// <summary>
        /// 组合剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Cut_Combination_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.offline_operate, 1007000, "批量剪切", m_ControlType.GetAttachBinderData());
                if (CheckEllanixCore() == false)
                {
                    return;
                }
                // Reads the count straight from the grid rather than through GetCheckedItemsCount;
                // both return SelectedCount.
                int items = JwDataGrid_Content.SelectedCount;
                if (items == 0)
                {
                    JwMessageBox.Show("没有选中任何需要剪切的项", "提示", JwMessageBoxButton.OK);
                    return;
                }
                // CopyManager gets the raw keys through SelectedKeyIDs and Convert to group them
                // by database; this call differs from the copy action only in
                // CopyCutPasteType.Cut.
                CopyManager.CopyMateriay(SelectedKeyIDs, Convert, items, BComponentGoodsCard.mCopyColumn, m_ControlType, CopyCutPasteType.Cut, BComponentGoodsCard.Copy);
            }
            catch (Exception err)
            {
                Log.Error("批量剪切异常", err);
            }
        }

        /// <summary>
        /// 粘贴组合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Paste_Combination_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.offline_operate, 1008000, "批量粘贴", m_ControlType.GetAttachBinderData());
                if (CheckEllanixCore() == false)
                {
                    return;
                }
                // Pastes only when the clipboard model holds this control's material type;
                // anything else is ignored without a message.
                if (CopyCutPasteHelper.GetModel().DataType != m_ControlType)
                {
                    return;
                }

                ModuleBatchCopy component = new ModuleBatchCopy();
                component.setmdeliveryMode(1);
                // The paste target is chosen at account level in the batch dialog.
                component.SetType(m_ControlType, ELocalMateriayType.Account);
                // Runs on submit. It builds one child progress per target key in the dialog's
                // result, and each child pastes the whole clipboard into its key with the
                // clipboard's edit type, reporting on a shared progress. On success the dialog's
                // own result is returned, otherwise the failed results object.
                component.ClickSubmit += delegate (UserControlPopup.ButtonType a, UserControlPopup b)
                {
                    ModuleBatchCopy tUserControlPopup = (ModuleBatchCopy)b;
                    Dictionary<long, Dictionary<long, List<long>>> dicTaskLists = tUserControlPopup.Result.Data;
                    var _CopyCutPasteModel = CopyCutPasteHelper.GetModel();
                    // Groups the clipboard keys by database index once, so every target uses the
                    // same source map.
                    var _SourceDic = Convert(_CopyCutPasteModel.Indexs);
                    string _title = ModuleBatchCopy.TITLE;
                    var _Progress = new Progress(_title);
                    // The total counts one step per source row per target: 4 copied rows into 3
                    // targets gives 12.
                    int _TotalCount = _CopyCutPasteModel.Indexs.Count * dicTaskLists.Keys.Count; //计算块
                    _Progress.TotalValue = _TotalCount;
                    _Progress.SetValue(0);
                    var results = dicTaskLists.Keys.ToList().FroceChildAttach(item => new Progress()
                    {
                        StartRunFunction = (p, parent) =>
                        {
                            BComponentGoodsCard.Paste(item, _CopyCutPasteModel.EditType, _SourceDic, _Progress);
                            return ProgressState.Finish;
                        }
                    }, ModuleBatchCopy.TITLE, "");
                    if (results.State == ShowResult.EState.Success)
                    {
                        return tUserControlPopup.Result;
                    }
                    return results;
                };
                // The grid refresh and the success tracking run only when the dialog returns true.
                if (ShellWindow.PopupShowDialog(ModuleBatchCopy.TITLE, component, Window.GetWindow(this)))
                {
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.offline_operate, 1008001, "粘贴成功", m_ControlType.GetAttachBinderData());
                }
            }
            catch (Exception err)
            {
                Log.Error("批量搬移异常", err);
            }
        }
        /// <summary>
        /// 组合复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Copy_Combination_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.offline_operate, 1006000, "批量复制", m_ControlType.GetAttachBinderData());
                if (CheckEllanixCore() == false)
                {
                    return;
                }
                int items = JwDataGrid_Content.SelectedCount;
                if (items == 0)
                {
                    JwMessageBox.Show("没有选中任何需要复制的项", "提示", JwMessageBoxButton.OK);
                    return;
                }
                // Same flow as cut, with CopyCutPasteType.Copy, so the source rows are kept.
                CopyManager.CopyMateriay(SelectedKeyIDs, Convert, items, BComponentGoodsCard.mCopyColumn, m_ControlType, CopyCutPasteType.Copy, BComponentGoodsCard.Copy);
            }
            catch (Exception err)
            {
                Log.Error("批量复制异常", err);
            }
        }
        /// <summary>
        /// 还原
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.offline_operate, 1009000, "还原", m_ControlType.GetAttachBinderData());
                if (CheckEllanixCore() == false)
                {
                    return;
                }
                int items = JwDataGrid_Content.SelectedCount;
                if (items == 0)
                {
                    JwMessageBox.Show("没有选中任何需要还原的组合", "提示", JwMessageBoxButton.OK);
                    return;
                }
                // RestoreManager receives RefreshData as its completion callback, so the grid
                // reloads after restoring.
                RestoreManager.Restore(GetCheckedKeys, items, m_ControlType, BComponentGoodsCard.Restore, () => RefreshData());
            }
            catch (Exception err)
            {
                Log.Error("批量还原异常", err);
            }
        }
        /// <summary>
        /// 删除并重新添加
        /// </summary>
        private void DeleReAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.offline_operate, 1005001, "", m_ControlType.GetAttachBinderData());
                if (CheckEllanixCore() == false)
                {
                    return;
                }
                int items = JwDataGrid_Content.SelectedCount;
                if (items == 0)
                {
                    JwMessageBox.Show("没有选中任何需要删除的组合", "提示", JwMessageBoxButton.OK);
                    return;
                }
                // Hands the selection delegate and BComponentGoodsCard.DeleteReAdd to
                // DeleteManager; no refresh callback is passed from here.
                DeleteManager.DeleReAdd(GetCheckedKeys, items, m_ControlType, BComponentGoodsCard.DeleteReAdd);
            }
            catch (Exception err)
            {
                Log.Error("组合删除并重添异常", err);
            }
        }
        private void Delet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.offline_operate, 1005000, "", m_ControlType.GetAttachBinderData());
                if (CheckEllanixCore() == false)
                {
                    return;
                }
                int items = JwDataGrid_Content.SelectedCount;
                if (items == 0)
                {
                    JwMessageBox.Show("没有选中任何需要删除的组合", "提示", JwMessageBoxButton.OK);
                    return;
                }
                // Same flow as delete-and-re-add, but with BComponentGoodsCard.Delete.
                DeleteManager.Delete(GetCheckedKeys, items, m_ControlType, BComponentGoodsCard.Delete);
            }
            catch (Exception err)
            {
                Log.Error("删除组合异常", err);
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            // Writes the selected rows to a CSV file chosen by the user. It exports only visible
            // grid columns other than the editor tag and local status, writes one title row, then
            // one record per row returned for the selected keys. Null cells become empty fields
            // and the rest are formatted by GetIdeaContent. The success count is the number of
            // rows written, and the rest of the selection count is reported as failures.
            try
            {
                if (CheckEllanixCore() == false)
                {
                    return;
                }
                int tCount = GetCheckedItemsCount();
                if (tCount == 0)
                {
                    JwMessageBox.Show("没有选中任何需要导出的组合", "提示", JwMessageBoxButton.OK);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.offline_export, 1012000, "", "");
                // The last export folder is the dialog's start folder and is saved again from the
                // chosen file's folder.
                var fileName = AppConfig.Method.GetExportPathEvent();
                string _FileName = string.Empty;
                Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog()
                {
                    InitialDirectory = fileName,
                    FileName = FileHelper.FileAttachNum_FileName(fileName, "组合制作信息", ".csv"),
                    DefaultExt = ".csv",
                    Filter = "导出组合制作信息(CSV文件)|*.csv|所有文件|*.*",
                    RestoreDirectory = true,
                };
                // ShowDialog returns a nullable bool; only an explicit false cancels, since null
                // compared with false is false.
                if (saveFileDialog.ShowDialog() == false)
                {
                    return;
                }
                FileInfo tFile = new FileInfo(saveFileDialog.FileName);
                AppConfig.Method.SetExportPathEvent(tFile.DirectoryName);
                _FileName = saveFileDialog.FileName;

                var _ColumnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> tColumns = JwDataGrid_Content.GetJwColumns();
                // If the grid has no columns the method returns after the file was chosen, and
                // nothing is written.
                if (tColumns == null || tColumns.Count <= 0)
                {
                    return;
                }
                foreach (ExGridDataColumn item in tColumns)
                {
                    // Names are compared in lower case, so the two excluded columns are dropped
                    // whatever their casing.
                    if (item.Visibility == Visibility.Visible
                        && (!item.Column.Name.ToLower().Equals(HuiChuan.ComponentGoodsCardEditor.EditorTag.Name.ToLower()))
                        && (!item.Column.Name.ToLower().Equals(HuiChuan.ComponentGoodsCardEditor.LocalStatus.Name.ToLower())))
                    {
                        _ColumnsList.Add(item);
                    }
                }
                //导出
                string _title = ModuleBatchProgressbar.TITLE;
                ModuleBatchProgressbar.ShowDialog(_title, null, (progress) =>
                {
                    int _TotalCount = tCount;
                    int _CurrentCount = 0;
                    int _SuccessResult = 0;
                    progress.ReportProgress(0, _TotalCount);
                    // FileMode.Create replaces an existing file of the same name.
                    using (var stream = new FileStream(_FileName, FileMode.Create))
                    {
                        using (var sw = new StreamWriter(stream, Encoding.Default))
                        {
                            using (var csvWrite = new CsvHelper.CsvWriter(sw, CSVConfig.GetConfig(EAStringField.DataId)))
                            {
                                // With no qualifying columns the file has already been created and
                                // stays empty, and no result is appended to the progress.
                                if (_ColumnsList == null || _ColumnsList.Count == 0) { return; }
                                //字段  
                                foreach (var item in _ColumnsList)
                                {
                                    csvWrite.WriteField(AccountExportHelper.GetTitleIgnoreReport(this.m_ControlType, item));
                                }
                                csvWrite.NextRecord();
                                //数据
                                foreach (var item in JwDataGrid_Content.GetDataRow(this.JwDataGrid_Content.GetSelectedKeys().ToArray()))
                                {
                                    _CurrentCount++;
                                    _SuccessResult++;
                                    foreach (var tItem in _ColumnsList)
                                    {
                                        var result = item[tItem.Column];
                                        if (result == null)
                                        {
                                            csvWrite.WriteField(string.Empty);
                                        }
                                        else
                                        {

                                            var value = AccountExportHelper.GetIdeaContent(tItem.Column.Column, result);
                                            csvWrite.WriteField(value);
                                        }
                                    }
                                    // Progress is reported after each row's fields are written and
                                    // before the record is ended.
                                    progress.ReportProgress(_CurrentCount, _TotalCount, _SuccessResult);
                                    csvWrite.NextRecord();
                                }
                            }
                        }
                    }
                    // Reported only after all three writers are disposed, so the file is complete
                    // when the result shows.
                    progress.BatchAppendResult(_SuccessResult, _TotalCount - _SuccessResult, _FileName,
                                               _title, "导出完成");
                    TrackingManager.ClickAsync(ETrackCode.offline_export, 1012001, "导出", "");
                });
            }
            catch (Exception err)
            {
                Log.Error("数据导出异常", err);
            }
        }

        /// <summary>
        /// Asks the grid to reload, which calls MGetRow again.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Content.ToRefreshData();
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void RefreshAutoEditorDesign()
        {
            RefreshMainControl();
            this.AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }

        #region 主列表

        /// <summary>
        /// 系统调用的列表查询方法
        /// </summary>
        Prilarix.Data.V3.SearchIndex[] MGetSearchIndex(ExGridDataCondition aExGridDataCondition)
        {
            try
            {
                SelectCondition = aExGridDataCondition;
                List<Prilarix.Data.V3.SearchIndex> ret = new List<Prilarix.Data.V3.SearchIndex>();
                foreach (MLeftTreeFilter item in this.SelectTreeItems)
                {
                    var info = new Prilarix.Data.V3.SearchIndex();
                    info.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (SelectCondition != null && SelectCondition.Where != null)
                    {
                        info.Where = SelectCondition.Where;
                    }
                    ret.Add(info);
                    DBKeyHelper.ReportStatis(HuiChuan.ComponentReportStatis, info.Index);
                }
                // The grid's sort is copied into the cache on every call. A null condition reaches
                // this line and throws, which the catch turns into a null result.
                m_SearchCache.Sort = aExGridDataCondition.Sort;//缓存的查询条件，必须设置以下。
                return ret.ToArray();
            }
            catch (Exception err)
            {
                Log.Error("获取查询条件异常", err);
                return null;
            }
        }

        /// <summary>
        /// 系统调用的列表数据加载方法
        /// </summary>
        IJwDataGridItem[] MGetRow(ExGridDataCondition aExGridDataCondition)
        {
            IJwDataGridItem[] tResult = m_SearchCache.GetIndexs<ComponentGoodsCardItem>(MGetSearchIndex(aExGridDataCondition));
            return tResult;
        }

        /// <summary>
        /// 获取所有选中的组合
        /// </summary>
        private List<SelectedIndex<long>> GetSelectedIndexs()
        {
            List<SelectedIndex<long>> result = new List<SelectedIndex<long>>();
            try
            {
                foreach (var item in this.Convert(this.JwDataGrid_Content.GetSelectedKeys()))
                {
                    result.Add(new SelectedIndex<long>((int)EAccountType.Component, item.Key, item.Value));
                }
            }
            catch (Exception err)
            {
                Log.Error("获取所有选中的组合异常", err);
            }
            return result;
        }

        /// <summary>
        /// 数据改变时，刷新面板
        /// </summary>
        /// <param name="searchkeies"></param>
        private void JwDataGrid_Content_SelectedKeysChanged(List<string> searchkeies)
        {
            try
            {
                this.AutoEdit.LoadData(searchkeies);
            }
            catch (Exception err)
            {
                Log.Error("细节面板刷新异常", err);
            }
        }

        /// <summary>
        /// 获取选中项的数量
        /// </summary>
        /// <returns></returns>
        private int GetCheckedItemsCount()
        {
            return this.JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        /// Returns the selected row only when exactly one is selected; a key that is not a
        /// ComponentGoodsCardItem also gives null.
        /// </summary>
        private ComponentGoodsCardItem TryGetSelItem()
        {
            List<SearchKey> tKeys = JwDataGrid_Content.GetSelectedKeys();
            if (tKeys == null || tKeys.Count != 1)
                return null;

            return tKeys[0] as ComponentGoodsCardItem;
        }

        /// <summary>
        /// 获取主控件选中的情况
        /// </summary>
        private List<ComponentGoodsCardItem> TryGetSelItems()
        {
            List<SearchKey> tKeys = JwDataGrid_Content.GetSelectedKeys();
            List<ComponentGoodsCardItem> tResults = new List<ComponentGoodsCardItem>();
            if (tKeys == null || tKeys.Count == 0)
            {
                return null;
            }
            foreach (var item in tKeys)
            {
                tResults.Add(item as ComponentGoodsCardItem);
            }

            return tResults;
        }
        /// <summary>
        /// 返回选中得搜索条件
        /// </summary>
        private List<SearchKey> SelectedKeyIDs()
        {
            return this.JwDataGrid_Content.GetSelectedKeys();
        }

        /// <summary>
        /// 整理选中的组合
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, List<long>> GetCheckedKeys()
        {
            List<SearchKey> tResult = new List<SearchKey>();
            InvokeHelper.Invoke(new Action(() =>
            {
                tResult = JwDataGrid_Content.GetSelectedKeys();
            }), null, true, DispatcherPriority.Normal);
            return Convert(tResult);
        }

        /// <summary>
        /// 整理下面的选项为接口
        /// </summary>
        /// <param name="aKeys"></param>
        /// <returns></returns>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> tResult = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!tResult.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    tResult[aKeys[i].DBIndex.ID] = new List<long>();
                }
                tResult[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return tResult;
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        internal void ResetJwDGTitles()
        {
            try
            {
                int tFixedCount;
                var results = GetColumns(out tFixedCount);
                JwDataGrid_Content.ResetColumn<ExGridDataColumn>(m_SearchCache, results, tFixedCount);
                RefreshData();
            }
            catch (Exception err)
            {
                Log.Error("重置列表异常", err);
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        private void RefreshMainControl()
        {
            JwDataGrid_Content.FreshChontrol();
        }

        /// <summary>
        /// 统计用户操作
        /// </summary>
        /// <param name="obj"></param>
        private void JwDataGrid_Content_TrackingTextSearchEvent(object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.offline_operate, 2001001, "", "");
        }

        /// <summary>
        /// 统计用户操作
        /// </summary>
        /// <param name="obj"></param>
        private void JwDataGrid_Content_TrackingSortChangedEvent(object obj)
        {
            string tSort = string.Empty;
            var tColumnSort = obj as JwDataGridColumnSort;
            if (tColumnSort != null)
            {
                tSort = tColumnSort.ColumnSortName;
            }

            TrackingManager.ClickAsync(ETrackCode.offline_operate, 2003001, "排序_" + tSort + "_按钮点击", "");
        }

        /// <summary>
        /// 统计用户操作
        /// </summary>
        /// <param name="obj"></param>
        private void JwDataGrid_Content_TrackingFilterEvent(object obj)
        {
            var tDataGridTemplateColumn = obj as ExGridDataColumn;
            if (tDataGridTemplateColumn != null)
            {
                TrackingManager.ClickAsync(ETrackCode.offline_operate, 2002001, "筛选_" + tDataGridTemplateColumn.ColumnName + "_按钮点击", "");
            }
        }

        #endregion

        #region 高级搜索

        /// <summary>
        /// 选择高级搜咋
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem tItem = null;
            Border tBorder = sender as Border;
            if (tBorder != null)
            {
                tItem = tBorder.Tag as MAdvSearchTemplateItem;
            }
            if (tItem == null)
            {
                return;
            }

            WhereBuilder tWhere = GetAdvSearchWhere(tItem.Conditions);
            if (tWhere.WhereCount <= 0)
            {
                return;
            }
            JwDataGrid_Content.SetFilterCustomWhere(EExColumnFilter.AdvSearch, tItem.TemplateName, tWhere);
        }

        /// <summary>
        /// 把数据模板转化为查询条件
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                if (condition.Column.Type == DataType.DateTime)
                {
                    //按月比较的时候稍微有点特别
                    if (condition.Filter.FilterSign == EFilterSign.MonthEqual || condition.Filter.FilterSign == EFilterSign.MonthNotEquals)
                    {
                        // MonthEqual becomes EqualNot with one empty value. Because the sign has
                        // changed, the next check does not also fire for the same condition.
                        if (condition.Filter.FilterSign == EFilterSign.MonthEqual)
                        {
                            condition.Filter.FilterSign = EFilterSign.EqualNot;
                            condition.Filter.TextList = new List<string>() { "" };
                            condition.Filter.ValueList = new List<object>() { "" };
                        }
                        // MonthNotEquals becomes Equal with one empty value.
                        if (condition.Filter.FilterSign == EFilterSign.MonthNotEquals)
                        {
                            condition.Filter.FilterSign = EFilterSign.Equal;
                            condition.Filter.TextList = new List<string>() { "" };
                            condition.Filter.ValueList = new List<object>() { "" };
                        }
                        var _where = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                        if (_where.WhereCount > 0)
                        {
                            where.And(_where);
                        }
                        // Skips the general path below, so a rewritten month condition is added
                        // only once.
                        continue;
                    }
                }

                WhereBuilder tColumnItemWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (tColumnItemWhere.WhereCount > 0)
                {
                    where.And(tColumnItemWhere);
                }
            }
            return where;
        }

        /// <summary>
        /// 刷新高级搜索列表
        /// </summary>
        private void RefreshAdvSearchList()
        {
            ThreadPoolHelper.Work(refreshAdvSearchListb, "");
        }

        /// <summary>
        /// Reads the user's templates for this form off the UI thread, then posts the ItemsSource
        /// assignment back to the UI thread with BeginInvoke.
        /// </summary>
        private void refreshAdvSearchListb()
        {
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(AdvSearchFormName, Prilarix.Data.V3.Ellanix.DataCache.UserId, HuiChuan.DataBase);
            InvokeHelper.BeginInvoke(new Action(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }), this, true, DispatcherPriority.Normal);
        }
        /// <summary>
        /// Callback from the template dialog. It always reloads the template list; for a non-null
        /// template it applies the where clause, even an empty one, and reloads the grid.
        /// </summary>
        private void AdvSearchHandle(MAdvSearchTemplateItem item)
        {
            RefreshAdvSearchList();
            if (item == null)
            {
                return;
            }
            WhereBuilder tWhere = GetAdvSearchWhere(item.Conditions);
            JwDataGrid_Content.SetFilterCustomWhere(EExColumnFilter.AdvSearch, item.TemplateName, tWhere);
            this.RefreshData();
        }

        /// <summary>
        /// 按计划过滤
        /// </summary>
        internal void FilterByPlan(KeyValueItem aItem)
        {
            try
            {
                long tPlanId = MyConvert.ToLong(aItem.Tag, 0);
                if (tPlanId > 0)
                {
                    string tName = aItem.Key;
                    WhereBuilder tWhere = new WhereBuilder();
                    tWhere.And(HuiChuan.PlanList.PlanId == tPlanId);
                    JwDataGrid_Content.SetFilterAttach(AdvSearchFormName + "_PlanId", "", tName, tWhere);
                }
            }
            catch (Exception err)
            {
                Log.Error("按计划过滤异常", err);
            }
        }
        #endregion

        #region 列表组装

        /// <summary>
        /// 组装列表事件
        /// </summary>
        void GetColumn(SqlColumn aColumn, out ExGridDataColumn aGridColumn, out MSearchColumnType aSearchType)
        {
            try
            {
                // Both outputs start null, so a case that sets only a grid column gives no search
                // type.
                aGridColumn = null;
                aSearchType = null;
                string tName = aColumn.Name.ToLower();
                //通用字段
                switch (tName)
                {

                    case "componenteditor":
                        DataTemplate tcomponentEditortempalte = null;
                        InvokeHelper.Invoke(new Action(() =>
                        {
                            tcomponentEditortempalte = (Resources["ResourceColumnOpera"] as DataGridTemplateColumn).CellTemplate;
                        }), null, true, DispatcherPriority.Normal);
                        // This column filters through the shared error filter with MErrorFilter as
                        // its custom clause builder.
                        aGridColumn = new ExGridDataColumn(aColumn.Name, aColumn, tcomponentEditortempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Text, CommonFilterHelper.ErrorFilter, MErrorFilter), null, 30);
                        break;
                    case "tag":
                        DataTemplate tTagtempalte = null;
                        InvokeHelper.Invoke(new Action(() =>
                        {
                            tTagtempalte = (Resources["ResourceColumnTag"] as DataGridTemplateColumn).CellTemplate;
                        }), null, true, DispatcherPriority.Normal);
                        aGridColumn = new ExGridDataColumn(aColumn.Name, aColumn, tTagtempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Text, CommonFilterHelper.TagFilter), null, 30);
                        break;
                    case "componenteditor_eveninput":
                        aGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterText(), null, ExTemplateType.Text);
                        aSearchType = new MSearchColumnType(aColumn, FilterEnum.MInputString, null, "", "");
                        break;
                    case "isused":
                        aGridColumn = new ExGridDataColumn(aColumn, true, true, new ExGridDataFilterText(), null, ExTemplateType.IsUsed);
                        aSearchType = new MSearchColumnType(aColumn, FilterEnum.MInputString, null, "", "");
                        break;
                    case "componentlevel":
                        // BindLevel() is called separately for the grid filter and for the search
                        // type.
                        aGridColumn = new ExGridDataColumn(aColumn, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel()), null, ExTemplateType.Text);
                        aSearchType = new MSearchColumnType(aColumn, FilterEnum.MEnmu, EnumFilterManager.BindLevel(), "");
                        break;
                    case "pause":
                        aGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause), null, ExTemplateType.Text);
                        aSearchType = new MSearchColumnType(aColumn, FilterEnum.MEnmu, EnumFilterManager.Pause, "");
                        break;
                    case "status":
                        aGridColumn = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()), null, ExTemplateType.Text);
                        aSearchType = new MSearchColumnType(aColumn, FilterEnum.MEnmu, EnumFilterManager.ComponentStatus(), "");
                        break;

                    default:
                        string tTitle = aColumn.Title;
                        // The suffix check uses the original column name, so it is case-sensitive,
                        // unlike the switch. For example, a column ending in
                        // componentreportstatis_hour with title X gets the title X<br/>小时.
                        if (aColumn.Name.EndsWith("componentreportstatis_imptransform"))
                        {
                            tTitle += "<br/>导入";
                        }
                        else if (aColumn.Name.EndsWith("componentreportstatis_minute"))
                        {
                            tTitle += "<br/>分钟";
                        }
                        else if (aColumn.Name.EndsWith("componentreportstatis_hour"))
                        {
                            tTitle += "<br/>小时";
                        }

                        aGridColumn = new ExGridDataColumn(aColumn, tTitle, false, true, new ExGridDataFilterDigit(), null, templateType: ExTemplateType.Text);
                        aSearchType = new MSearchColumnType(aColumn, FilterEnum.MNumric, null, tTitle, "");
                        break;
                }
            }
            catch (Exception err)
            {
                aGridColumn = null;
                aSearchType = null;
                Log.Error("列表生成异常", err);
            }
        }

        /// <summary>
        /// 错误过滤类型
        /// </summary>
        WhereBuilder MErrorFilter(SqlColumn aColumn, MSearchFilter aMSearchFilter)
        {
            var aMSearchFilterItem = aMSearchFilter.FilterItem;
            return FilterComponentTransform(aColumn, aMSearchFilterItem);
        }

        /// <summary>
        /// 过滤转化页面
        /// </summary>
        WhereBuilder FilterComponentTransform(SqlColumn aColumn, MSearchFilterItem aMSearchFilterItem)
        {
            WhereBuilder result = new WhereBuilder();
            WhereBuilder tErrorBuilder = new WhereBuilder();
            WhereBuilder tNotErrorBuilder = new WhereBuilder();
            try
            {
                int? statusValue = 0;
                if (aMSearchFilterItem.ValueList != null && aMSearchFilterItem.ValueList.Count == 2)
                {
                    tNotErrorBuilder = (HuiChuan.ComponentGoodsCardEditor.LocalStatus != "" & HuiChuan.ComponentGoodsCardEditor.LocalStatus != "本地通过" & HuiChuan.ComponentGoodsCardEditor.LocalStatus != new Value(null));
                    tErrorBuilder = (HuiChuan.ComponentGoodsCardEditor.LocalStatus == "" | HuiChuan.ComponentGoodsCardEditor.LocalStatus == "本地通过" | HuiChuan.ComponentGoodsCardEditor.LocalStatus == new Value(null));
                    result = tNotErrorBuilder | tErrorBuilder;
                    statusValue = null;
                }
                if (aMSearchFilterItem.ValueList != null && aMSearchFilterItem.ValueList.Count == 1)
                {
                    // Unparseable values convert to 0, so for example "x" selects the same rows as
                    // "0", while "1" selects the other group.
                    statusValue = MyConvert.ToInt(aMSearchFilterItem.ValueList[0], 0);
                }
                if (statusValue == 0)
                {
                    result.And(HuiChuan.ComponentGoodsCardEditor.LocalStatus != "" & HuiChuan.ComponentGoodsCardEditor.LocalStatus != "本地通过" & HuiChuan.ComponentGoodsCardEditor.LocalStatus != new Value(null));
                }
                if (statusValue == 1)
                {
                    result.And(HuiChuan.ComponentGoodsCardEditor.LocalStatus == "" | HuiChuan.ComponentGoodsCardEditor.LocalStatus == "本地通过" | HuiChuan.ComponentGoodsCardEditor.LocalStatus == new Value(null));
                }

                return result;
            }
            catch (Exception err)
            {
                Log.Error("过滤条件转化异常", err);
            }
            return result;
        }

        /// <summary>
        /// 获取搜索条件下的列表显示
        /// </summary>
        private void GetAdvSearchColumn()
        {
            try
            {
                AdvSearchColumnTypes = new List<MSearchColumnType>();
                foreach (var item in BIdea.DisplayColumn)
                {
                    ExGridDataColumn tExGridDataColumn;
                    MSearchColumnType tSearchType;
                    GetColumn(item.Value, out tExGridDataColumn, out tSearchType);
                    if (tSearchType != null)
                    {
                        AdvSearchColumnTypes.Add(tSearchType);
                    }
                }
            }
            catch (Exception err)
            {
                Log.Error("创建解析器时出现异常。", err);
            }
        }

        /// <summary>
        /// 获取列表显示
        /// </summary>
        /// <returns></returns>
        private List<ExGridDataColumn> GetColumns(out int aFixedCount)
        {
            int tFroceX;
            List<ExColumnConfigModel> columns = ColumnConfigHelper.GetColumnConfig(ColumnConfigTableType, out tFroceX);

            List<ExGridDataColumn> resu = new List<ExGridDataColumn>();
            AdvSearchColumnTypes = new List<MSearchColumnType>();
            //添加生成的列
            ExGridDataColumn tLocalStatus;
            MSearchColumnType tLocalStatusAdvSearch;
            //添加固定列（本地状态和操作列）
            GetColumn(HuiChuan.ComponentGoodsCardEditor.LocalStatus, out tLocalStatus, out tLocalStatusAdvSearch);
            if (tLocalStatus != null) resu.Insert(0, tLocalStatus);
            if (tLocalStatusAdvSearch != null) AdvSearchColumnTypes.Add(tLocalStatusAdvSearch);

            ExGridDataColumn tEditorTag;
            MSearchColumnType tEditorTagAdvSearch;
            GetColumn(HuiChuan.ComponentGoodsCardEditor.EditorTag, out tEditorTag, out tEditorTagAdvSearch);
            if (tEditorTag != null) resu.Insert(1, tEditorTag);
            if (tEditorTagAdvSearch != null) AdvSearchColumnTypes.Add(tEditorTagAdvSearch);

            aFixedCount = 3;//加上本地状态，操作

            //显示列表
            foreach (var item in columns)
            {
                SqlColumn showcol;
                // Configured names missing from the display map are skipped entirely and are not
                // counted as fixed.
                if (!BComponentGoodsCard.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out showcol))
                { continue; }

                ExGridDataColumn tExGridDataColumn;
                MSearchColumnType tSearchType;
                GetColumn(showcol, out tExGridDataColumn, out tSearchType);
                if (tExGridDataColumn != null)
                {
                    tExGridDataColumn.Width = item.Width;
                    resu.Add(tExGridDataColumn);
                }
                if (tSearchType != null)
                {
                    AdvSearchColumnTypes.Add(tSearchType);
                }

                //设置固定列
                if (item.IsFixed)
                {
                    aFixedCount++;
                }
            }
            return resu;
        }

        #endregion

        #endregion 后面都是基本事件处理

        /// <summary>
        /// Applies per-row replacement values from one editor control to the selection. It does
        /// nothing when the column map is not built yet, when the map of values is empty, or when
        /// the control name is empty. The control name is turned into a column key, and
        /// EditBatchMethod receives the count and index delegates, the refresh callback and
        /// UpdataEditor.
        /// </summary>
        void AutoEdit_DicValueChanged(string controlName, Dictionary<long, string> replaceValue)
        {
            try
            {
                if (dicAutoEdit == null || replaceValue == null || replaceValue.Count == 0 || string.IsNullOrEmpty(controlName))
                {
                    return;
                }
                string key = ControlHelper.GetName(controlName);

                if (!dicAutoEdit.TryGetValue(key, out var value))
                {
                    Log.Error("无法找到" + key + "的列信息");
                    return;
                }

                EditManager.EditBatchMethod(value.Column, replaceValue, GetCheckedItemsCount, GetSelectedIndexs, RefreshAutoEditorDesign, BComponentGoodsCard.UpdataEditor);
            }
            catch (Exception ex)
            {
                Log.Error("AutoEdit_DicValueChanged", ex);
            }
        }

        /// <summary>
        /// Applies a single edited value to the selected rows, building the column map on first
        /// use. Unchanged values are ignored. An empty value is applied only when at most one row
        /// is selected; with two or more selected the blank is ignored.
        /// </summary>
        void AutoEdit_ChangedEvent(string controlName, JwReturnData Value)
        {
            try
            {
                if (dicAutoEdit == null)
                {
                    InitDicAutoEdit();
                }

                if (!Value.IsChanged) { return; }
                if (string.IsNullOrEmpty(Value.Value) && GetCheckedItemsCount() > 1)
                {
                    return;
                }
                string key = ControlHelper.GetName(controlName);

                // A control whose name has no matching column is logged and not saved.
                if (!dicAutoEdit.TryGetValue(key, out var value))
                {
                    Log.Error("无法找到" + key + "的列信息");
                    return;
                }

                EditManager.EditorMethod(value.Column, Value.Value, GetCheckedItemsCount, GetSelectedIndexs, RefreshAutoEditorDesign, BComponentGoodsCard.UpdataEditor);
            }
            catch (Exception ex)
            {
                Log.Error("Value", ex);
            }
        }

        /// <summary>
        /// Keeps only the editor's column names that exactly match an editor-table column name;
        /// unmatched names are left out, so later lookups for them log a missing-column error.
        /// </summary>
        void InitDicAutoEdit()
        {
            try
            {
                var items = this.AutoEdit.GetUsedColumnName();
                this.dicAutoEdit = new Dictionary<string, SqlColumn>();

                //字段集合优化
                List<Column> sqlColumns = HuiChuan.ComponentGoodsCardEditor.GetColumns().ToList();
                foreach (var item in items)
                {
                    Column filterMaterialyColm = sqlColumns.Find(ff => ff.Name.Equals(item));
                    if (filterMaterialyColm is not null)
                    {
                        this.dicAutoEdit[item] = (SqlColumn)filterMaterialyColm;
                    }
                }
            }
            catch (Exception err)
            {
                Log.Error("生成编辑器失败：", err);
            }
        }

        /// <summary>
        /// 显示数据绑定的URL
        /// </summary>
        void AutoEdit_SetEditValue(string obj)
        {
            try
            {
                if (dicAutoEdit == null)
                {
                    InitDicAutoEdit();
                }
                var Key = dicAutoEdit.Values.ToList();
                Key.Add(HuiChuan.ComponentGoodsCardEditor.LocalStatus);
                Key.Add(HuiChuan.ComponentGoodsCardEditor.ComponentBindings);

                var select = HuiChuan.ComponentGoodsCardEditor.Select(Key.ToArray());

                // The key must split on '_' into exactly two parts: "12_34" gives account 12 and
                // component 34, while "12_34_5" is rejected.
                string[] keys = obj.Split('_');//账户ID_组合ID
                if (keys == null || keys.Length != 2)
                {
                    return;
                }

                long accountID = MyConvert.ToLong(keys[0]);
                long aimID = MyConvert.ToLong(keys[1]);

                select.WhereBuilder = HuiChuan.ComponentGoodsCardEditor.ComponentID == aimID;

                DataReader tDataReader = select.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountID));

                if (tDataReader.Read().Count() != 1)
                {
                    this.AutoEdit.SetClear();
                    return;
                }
                DataReaderItem item = tDataReader.Read().First();

                List<string> items = new List<string>();
                foreach (var showitem in dicAutoEdit.Values)
                {
                    if (showitem.Column.Name.Equals(HuiChuan.ComponentGoodsCardEditor.Status.Name))
                    {
                        object statusobj = item[showitem.Column];
                        // A null status shows as empty; any other value is converted to int and
                        // shown through the enum's display text.
                        items.Add(statusobj == null ? "" : ((EComponentStatus)MyConvert.ToInt(statusobj)).GetAttachBinderData());
                    }
                    else if (showitem.Column.Name.Equals(HuiChuan.ComponentGoodsCardEditor.ComponentLevel.Name))
                    {
                        int levelValue = (int)item[showitem.Column];
                        // Level 1 shows the account level's text and level 0 shows 未绑定; neither
                        // reads the bindings.
                        if (levelValue == 1)
                        {
                            items.Add(EComponentBindLevel.Account.GetAttachBinderData());
                            continue;
                        }
                        if (levelValue == 0)
                        {
                            items.Add("未绑定");
                            continue;
                        }
                        // For other levels the count of bound IDs is shown. For example, level 2
                        // with three IDs gives 绑定3个 followed by the display text of level 2, and
                        // an empty list shows 未绑定.
                        List<long> valuelist = MyJson.Deserialize<List<long>>((string)item[HuiChuan.ComponentGoodsCardEditor.ComponentBindings], new List<long>());
                        if (valuelist.Count == 0)
                        {
                            items.Add("未绑定");
                            continue;
                        }
                        items.Add($"绑定{valuelist.Count}个{((EComponentBindLevel)levelValue).GetAttachBinderData()}");

                    }
                    else
                    {
                        // All other columns are shown as their raw string value.
                        items.Add((string)item[showitem.Column]);
                    }
                }
                this.AutoEdit.SetData(items);
                // The local status text goes to the editor's first error slot, so it appears
                // beside the loaded values.
                this.AutoEdit.SetError(0, (string)item[HuiChuan.ComponentGoodsCardEditor.LocalStatus]);
            }
            catch (Exception err)
            {
                Log.Error("局部编辑器数据刷新异常", err);
            }
        }
    }
}
