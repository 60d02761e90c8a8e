/*
 * Shows goods-window component records in a data grid and drives every edit, copy, paste, delete,
 * restore, upload, export and filtering action on them. The grid pulls rows through GetSearchIndex
 * and LoadData, which turn each entry of SelectTreeItems into a database index and run the joined
 * query from GetSelectCommand through _SearchCache. Each toolbar handler logs a tracking click and
 * usually checks OperateHelper.CheckOperate and a non-empty selection. It then hands a manager or
 * popup the selection grouped by database ID (Convert) plus the matching BComponentGoodsWindow
 * method. The AutoEdit side panel shows the single selected record and writes edits back through
 * _EditorControl, which is built lazily from the panel's control names. Advanced-search templates
 * are loaded on a worker thread and applied as custom where filters. They share the
 * SearchColumnType list that GetGridDataColumns rebuilds.
 */
using Prilarix.LanmeNia;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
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
using Prilarix.Login.V3;
using QuaveNor.Ellanix;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using TrackingHandler = Prilarix.Control.TrackingHandler;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class ComponentGoodsWindowControl : MainControlContent
    {
        /// <summary>
        /// Storage key for this grid's advanced-search templates, used when loading, saving and
        /// deleting them; it also prefixes the plan filter name and several log messages.
        /// </summary>
        private readonly string ComponentStr = "GoodsWindow";
        /// <summary>
        /// Maps an AutoEdit control name to its editor-table column. It stays null until
        /// GetControlColumn runs, which setLableValueForControl and setEditorValueForControl
        /// trigger on first use; setEditorDicValueForControl does nothing while it is still null.
        /// </summary>
        private Dictionary<string, SqlColumn> _EditorControl;
        /// <summary>
        /// Query cache shared by the grid: InitGridColoumn and ReSetDataGrid hand it to the grid,
        /// LoadData reads through it, and GetSearchIndex updates its Sort on every search.
        /// </summary>
        private SearchCache _SearchCache;
        /// <summary>
        /// Last grid condition seen by GetSearchIndex; its Where is copied onto every per-account
        /// search index.
        /// </summary>
        private ExGridDataCondition mCondition;
        /// <summary>
        /// Fixed to GoodsWindow in the constructor and passed to every manager, popup, clipboard
        /// check and tracking label, so all shared helpers treat the rows as goods-window material.
        /// </summary>
        private ELocalMateriayType ELocalMateriayType;

        /// <summary>
        /// The order matters: the material type must be set before InitEvent calls
        /// AutoEdit.SetControl with it, and InitializeComponent must run before InitEvent touches
        /// the named controls.
        /// </summary>
        public ComponentGoodsWindowControl()
        { ELocalMateriayType = ELocalMateriayType.GoodsWindow;
            // Starts empty, so GetSearchIndex returns no indexes and the grid shows nothing until
            // tree items are added to this list.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // The cache builds row keys from the component ID and account ID columns; Convert
            // later reads the first key part as the component ID.
            _SearchCache = new SearchCache(GetSelectCommand(), new Column[] { HuiChuan.ComponentGoodsWindowEditor.ComponentID, HuiChuan.Account.AccountId });
            InitEvent();
        }

        /// <summary>
        /// Wires every button, grid callback and side-panel event once; it is only called from the
        /// constructor, so calling it again would attach each handler twice.
        /// </summary>
        private void InitEvent()
        {
            Button_Add.Click += new RoutedEventHandler(Button_Add_Click);
            Button_Export.Click += new RoutedEventHandler(Button_Export_Click);
            MenuBoxItem_Delete.Click += new RoutedEventHandler(MenuBoxItem_Delete_Click);
            MenuBoxItem_DeleteReWrite.Click += new RoutedEventHandler(MenuBoxItem_DeleteReWrite_Click);
            Button_Restore.Click += new RoutedEventHandler(Button_Restore_Click);
            Button_Copy.Click += new RoutedEventHandler(Button_Copy_Click);
            Button_Paste.Click += new RoutedEventHandler(Button_Paste_Click);
            Button_Cut.Click += new RoutedEventHandler(Button_Cut_Click);
            MenuBoxItem_BatchEditor.Click += new RoutedEventHandler(MenuBoxItem_BatchEditor_Click);
            MenuBoxItem_SeniorEditor.Click += new RoutedEventHandler(MenuBoxItem_SeniorEditor_Click);
            Button_AddBatch.Click += new RoutedEventHandler(Button_AddBatch_Click);
            JwButtonBoxItem_Upload.Click += new RoutedEventHandler(JwButtonBoxItem_Upload_Click);
            // The grid calls back into GetSearchIndex and LoadData whenever it needs rows, so
            // refreshes, filters and sorts all pass through those two methods.
            JwDataGrid_Content.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Content.LoadData = LoadData;
            JwDataGrid_Content.SearchWatermark = "请输入关键词搜索";
            JwDataGrid_Content.SearchUnique = SystemPage.GetIdeaWindow + 307.ToString();

            // Each selection change reloads the side editor with the newly selected keys.
            JwDataGrid_Content.SelectedKeysChanged += loadEditedMaterial;
            JwDataGrid_Content.TrackingFilterEvent += new TrackingHandler(JwDataGrid_Content_TrackingFilterEvent);
            JwDataGrid_Content.TrackingSortChangedEvent += new TrackingHandler(JwDataGrid_Content_TrackingSortChangedEvent);
            JwDataGrid_Content.TrackingTextSearchEvent += new TrackingHandler(JwDataGrid_Content_TrackingTextSearchEvent);

            // The combo box binds items by UUID and shows TemplateName, the same two template
            // properties that deletion and filter naming rely on.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += new RoutedEventHandler(Template_Selected);
            JwComboBoxSearch_AdvSearch.ButtonAddClick += new RoutedEventHandler(Template_Add_Click);
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += new RoutedEventHandler(Template_Delete_Click);
            JwComboBoxSearch_AdvSearch.ButtonEditClick += new RoutedEventHandler(Template_Edit_Click);
            // Template loading runs on a worker thread, so the combo box may still be empty right
            // after construction.
            initTemplateCondition();
            // The control type must be set before LoadData; the initial LoadData(null) runs before
            // any row is selected.
            AutoEdit.SetControl(ELocalMateriayType);
            AutoEdit.ChangedEvent += setEditorValueForControl;
            AutoEdit.DicValueChanged += setEditorDicValueForControl;
            AutoEdit.SetEditValue += setLableValueForControl;
            AutoEdit.JwButtonClick += editValueForMethod;
            AutoEdit.GetSize += WindowSize;
            AutoEdit.LoadData(null);
        }

        /// <summary>
        /// Starts from the editor table and joins the component list and account table with inner
        /// joins, so editor rows with no matching component or account are not shown. Report
        /// statistics are left-joined, so components with no statistics row still appear, with null
        /// statistic values that export writes as empty fields.
        /// </summary>
        private Command GetSelectCommand()
        {
            Command command = HuiChuan.ComponentGoodsWindowEditor.Select(BComponentGoodsWindow.DisplayColumn.Values.ToArray());
            command.InnerJoin(HuiChuan.ComponentList, new ColumnPair[] { new ColumnPair(HuiChuan.ComponentGoodsWindowEditor.ComponentID, HuiChuan.ComponentList.ComponentId) });
            command.InnerJoin(HuiChuan.Account, new ColumnPair[] { new ColumnPair(HuiChuan.ComponentList.AccountId, HuiChuan.Account.AccountId) });
            command.LeftJoin(HuiChuan.ComponentReportStatis, new ColumnPair[] { new ColumnPair(HuiChuan.ComponentList.ComponentId, HuiChuan.ComponentReportStatis.ComponentId) });
            return command;
        }

        #region 按钮事件

        /// <summary>
        /// Opens the link editor for the selected rows. Only a non-empty selection is required
        /// here; there is no OperateHelper.CheckOperate gate as in the other actions.
        /// </summary>
        private void MenuBoxItem_SeniorEditor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 1010000L, "高级编辑", "链接编辑" + ELocalMateriayType.GetAttachBinderData());
                int count = SelectedCount();
                if (count == 0)
                {
                    TipHelper.ShowTip("请选择要编辑的数据", "提示", false);
                    return;
                }
                // SelectedGoodsWindowDic is passed as a delegate, so the module reads the
                // selection when it needs it; RefreshForEditor reloads the grid and side panel
                // afterwards.
                ModuleURLEdit urlEdit = new ModuleURLEdit(ELocalMateriayType, count, SelectedGoodsWindowDic, BComponentGoodsWindow.UrlEdit, RefreshForEditor, null);
                ShellWindow.PopupShowDialog(ELocalMateriayType.GetAttachBinderData() + "链接编辑", urlEdit, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("链接编辑错误", ex);
            }
        }

        /// <summary>
        /// The control name argument is ignored; whichever AutoEdit button raised JwButtonClick
        /// opens the bind-type editor for the current selection, which saves through
        /// BComponentGoodsWindow.UpdateBindType.
        /// </summary>
        private void editValueForMethod(string controlName)
        {
            try
            {
                EditManager.ShowEditBindType(SelectedCount(), ELocalMateriayType, RefreshForEditor, Window.GetWindow(this), SelectedGoodsWindowDic, BComponentGoodsWindow.UpdateBindType);
            }
            catch (Exception ex)
            {
                LogHelper.Error("编辑绑定类型错误", ex);
            }
        }

        /// <summary>
        /// Uploads the selected rows; the permission check runs before the selection check, so a
        /// blocked operation never shows the selection tip.
        /// </summary>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 1001000L, "上传", ELocalMateriayType.GetAttachBinderData());
                if (!OperateHelper.CheckOperate())
                {
                    return;
                }
                if (JwDataGrid_Content.SelectedCount == 0)
                {
                    TipHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }
                UploadWindow upload = new UploadWindow(SelectedGoodsWindowDic, ELocalMateriayType, false);
                ShellWindow.PopupShowDialog("上传", upload, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("上传错误", ex);
            }
        }

        /// <summary>
        /// Batch add needs no selection; the tree and plan batch types are left at their enum
        /// defaults and only the material type drives the dialog.
        /// </summary>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 1004000L, "批量新增", ELocalMateriayType.GetAttachBinderData());
                if (!OperateHelper.CheckOperate())
                {
                    return;
                }
                ModuleBatchAddAction batchAdd = new ModuleBatchAddAction();
                batchAdd.SetType(ELocalMateriayType, default(EExBatchTreeType), default(EPlanBatchAddType), true);
                ShellWindow.PopupShowDialog("批量新增", batchAdd, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量新增错误", ex);
            }
        }

        /// <summary>
        /// Batch word editing: after the permission and selection checks, each edit mode is mapped
        /// to its BComponentGoodsWindow implementation and the module picks one from the user's
        /// choice.
        /// </summary>
        private void MenuBoxItem_BatchEditor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 1010000L, "高级编辑", "批量编辑" + ELocalMateriayType.GetAttachBinderData());
                if (!OperateHelper.CheckOperate())
                {
                    return;
                }
                int count = SelectedCount();
                if (count == 0)
                {
                    TipHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }
                // Each action's long and List<long> parameters have the same shape as one entry of
                // the dictionary returned by SelectedGoodsWindowDic.
                Dictionary<EWordEditType, Action<Progress, long, List<long>, object>> editMethods = new Dictionary<EWordEditType, Action<Progress, long, List<long>, object>>()
                {
                    { EWordEditType.Common, BComponentGoodsWindow.WordEditCommon },
                    { EWordEditType.Replace, BComponentGoodsWindow.WordEditReplace },
                    { EWordEditType.Insert, BComponentGoodsWindow.WordEditInsert },
                    { EWordEditType.Delete, BComponentGoodsWindow.WordEditDelete }
                };
                ModuleWordEdit wordEdit = new ModuleWordEdit(ELocalMateriayType, count, SelectedGoodsWindowDic, editMethods, RefreshForEditor, null);
                ShellWindow.PopupShowDialog("批量编辑", wordEdit, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error("批量编辑错误", ex);
            }
        }

        /// <summary>
        /// Cut and Copy make the same CopyManager call and differ only in CopyCutPasteType; the
        /// selection is passed as delegates (GetSelectedKeys, Convert) rather than as values.
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 1007000L, "剪切", ELocalMateriayType.GetAttachBinderData());
                if (!OperateHelper.CheckOperate())
                {
                    return;
                }
                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    TipHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BComponentGoodsWindow.mCopyColumn, ELocalMateriayType, CopyCutPasteType.Cut, BComponentGoodsWindow.Copy);
            }
            catch (Exception ex)
            {
                LogHelper.Error("剪切错误", ex);
            }
        }

        /// <summary>
        /// Paste is silently ignored when the clipboard model holds another material type, so
        /// content copied from another grid cannot land here.
        /// </summary>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 1008000L, "粘贴", ELocalMateriayType.GetAttachBinderData());
                if (!OperateHelper.CheckOperate())
                {
                    return;
                }
                if (CopyCutPasteHelper.GetModel().DataType != ELocalMateriayType)
                {
                    return;
                }
                ModuleBatchCopy batchCopy = new ModuleBatchCopy();
                batchCopy.setmdeliveryMode(1);
                batchCopy.SetType(ELocalMateriayType, ELocalMateriayType.Account);
                batchCopy.ClickSubmit += new UserControlPopup.ButtonClickEventHandler(PasteSubmit);
                // The grid reloads and the success tracking event fires only when the dialog
                // reports success; cancelling leaves the grid untouched.
                if (ShellWindow.PopupShowDialog("粘贴", batchCopy, Window.GetWindow(this)))
                {
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.DataGrid, 1008001L, "粘贴成功", ELocalMateriayType.GetAttachBinderData());
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("粘贴错误", ex);
            }
        }

        /// <summary>
        /// Submit handler of the paste dialog: it pastes the clipboard rows into each chosen target
        /// key and returns the dialog's own result on success, otherwise the failed run result.
        /// </summary>
        private IResult PasteSubmit(UserControlPopup.ButtonType type, UserControlPopup popup)
        {
            ModuleBatchCopy batchCopy = (ModuleBatchCopy)popup;
            Dictionary<long, Dictionary<long, List<long>>> targets = batchCopy.Result.Data;
            CopyCutPasteModel data = CopyCutPasteHelper.GetModel();
            // The clipboard keys are regrouped by database ID with the same Convert used for the
            // grid selection.
            Dictionary<long, List<long>> sourceDic = Convert(data.Indexs);
            string title = "粘贴";
            Progress progress = new Progress(title, null);
            // The shared progress expects one step per copied row per target; for example, 5
            // copied rows pasted into 2 targets gives a total of 10.
            int total = data.Indexs.Count * targets.Keys.Count;
            progress.TotalValue = total;
            progress.SetValue(0d);
            // One child progress per target key; each calls Paste with the shared outer progress
            // and reports Success unless Paste throws.
            IResult result = OperateHelper.RunProgress<long>(targets.Keys.ToList(), item => new Progress()
            {
                StartRunFunction = (p, parent) =>
                {
                    BComponentGoodsWindow.Paste(item, data.EditType, sourceDic, progress);
                    return ProgressState.Success;
                }
            }, title, "");
            // A state of 0 is treated as success and hands back the dialog's result object, so the
            // caller sees what the dialog prepared rather than the run summary.
            if (result.State == 0)
            {
                return batchCopy.Result;
            }
            return result;
        }

        /// <summary>
        /// Same flow as Cut, but the clipboard mode is Copy.
        /// </summary>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 1006000L, "复制", ELocalMateriayType.GetAttachBinderData());
                if (!OperateHelper.CheckOperate())
                {
                    return;
                }
                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    TipHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, count, BComponentGoodsWindow.mCopyColumn, ELocalMateriayType, CopyCutPasteType.Copy, BComponentGoodsWindow.Copy);
            }
            catch (Exception ex)
            {
                LogHelper.Error("复制错误", ex);
            }
        }

        /// <summary>
        /// Restore gets RefreshData as its completion callback, so the grid reloads after
        /// restoring.
        /// </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 1009000L, "还原", ELocalMateriayType.GetAttachBinderData());
                if (!OperateHelper.CheckOperate())
                {
                    return;
                }
                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    TipHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }
                RestoreManager.Restore(SelectedGoodsWindowDic, count, ELocalMateriayType, BComponentGoodsWindow.Restore, RefreshData);
            }
            catch (Exception ex)
            {
                LogHelper.Error("还原错误", ex);
            }
        }

        /// <summary>
        /// Deletes and re-adds the selected rows through BComponentGoodsWindow.DeleteReAdd; no
        /// refresh callback is passed here.
        /// </summary>
        private void MenuBoxItem_DeleteReWrite_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 1005001L, "删除重写", ELocalMateriayType.GetAttachBinderData());
                if (!OperateHelper.CheckOperate())
                {
                    return;
                }
                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    TipHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }
                DeleteManager.DeleReAdd(SelectedGoodsWindowDic, count, ELocalMateriayType, BComponentGoodsWindow.DeleteReAdd);
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除重写错误", ex);
            }
        }

        /// <summary>
        /// Deletes the selected rows through BComponentGoodsWindow.Delete; as with delete-rewrite,
        /// no refresh callback is passed from here.
        /// </summary>
        private void MenuBoxItem_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 1005000L, "删除", ELocalMateriayType.GetAttachBinderData());
                if (!OperateHelper.CheckOperate())
                {
                    return;
                }
                int count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    TipHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }
                DeleteManager.Delete(SelectedGoodsWindowDic, count, ELocalMateriayType, BComponentGoodsWindow.Delete);
            }
            catch (Exception ex)
            {
                LogHelper.Error("删除错误", ex);
            }
        }

        /// <summary>
        /// Opens the add dialog with AddNewComponent as its save callback and refreshes the grid
        /// only when the dialog returns true.
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 1003000L, "新增", ELocalMateriayType.GetAttachBinderData());
                if (!OperateHelper.CheckOperate())
                {
                    return;
                }
                ComponentAutoAdd autoAdd = new ComponentAutoAdd(ELocalMateriayType, AddNewComponent);
                autoAdd.GetSize += WindowSize;
                if (ShellWindow.PopupShowDialog(ELocalMateriayType.GetAttachBinderData() + "新增", autoAdd, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("新增错误", ex);
            }
        }

        /// <summary>
        /// Size callback for the side panel and the add dialog: it wraps the requested width and
        /// height in a one-element list, or returns null if that throws.
        /// </summary>
        private List<Size> WindowSize(double width, double height)
        {
            try
            {
                return new List<Size>() { new Size() { Width = width, Height = height } };
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取窗体大小错误", ex);
                return null;
            }
        }

        /// <summary>
        /// Builds the column/value map for a new component and saves it. Value keys are matched to
        /// editor columns by exact, case-sensitive name; unknown keys are logged and skipped.
        /// </summary>
        private bool AddNewComponent(long accountId, Dictionary<long, List<long>> bindings, Dictionary<string, object> values, int bindType)
        {
            Dictionary<SqlColumn, object> columnValues = new Dictionary<SqlColumn, object>();
            List<Column> srcColumns = HuiChuan.ComponentGoodsWindowEditor.GetColumns().ToList();
            foreach (string key in values.Keys)
            {
                Column column = srcColumns.Find(a => a.Name.Equals(key));
                if (column is null)
                {
                    LogHelper.Error("新增时没有对应的列:" + key);
                }
                else
                {
                    columnValues[(SqlColumn)column] = values[key];
                }
            }
            // The bind type sets the level and the bindings value. 0 stores level 1 and the
            // account ID itself. 1 stores level 2 and a JSON list of the binding keys. 2 stores
            // level 3 and a JSON list of every ID in all the lists. With bindings {10:[1,2],
            // 11:null, 12:[3]}, type 1 stores [10,11,12] and type 2 stores [1,2,3]. Any other
            // value adds neither column.
            switch (bindType)
            {
                case 0:
                    columnValues.Add(HuiChuan.ComponentGoodsWindowEditor.ComponentLevel, 1);
                    columnValues.Add(HuiChuan.ComponentGoodsWindowEditor.ComponentBindings, accountId);
                    break;
                case 1:
                    columnValues.Add(HuiChuan.ComponentGoodsWindowEditor.ComponentLevel, 2);
                    columnValues.Add(HuiChuan.ComponentGoodsWindowEditor.ComponentBindings, MyJson.SerializeObject(bindings.Keys.ToList(), ""));
                    break;
                case 2:
                    columnValues.Add(HuiChuan.ComponentGoodsWindowEditor.ComponentLevel, 3);
                    List<long> ids = new List<long>();
                    // Null lists are skipped, so a key with no child IDs adds nothing to the
                    // flattened list.
                    foreach (List<long> list in bindings.Values)
                    {
                        if (list != null)
                        {
                            ids.AddRange(list);
                        }
                    }
                    columnValues.Add(HuiChuan.ComponentGoodsWindowEditor.ComponentBindings, MyJson.SerializeObject(ids, ""));
                    break;
            }
            return BComponentGoodsWindow.AddNew(accountId, columnValues);
        }

        /// <summary>
        /// Exports the selected rows to a CSV file the user picks. The dialog opens in the last
        /// export folder, and the chosen folder is saved back before writing.
        /// </summary>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!OperateHelper.CheckOperate())
                {
                    return;
                }
                int count = SelectedCount();
                if (count == 0)
                {
                    TipHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.Export, 1012000L, "导出", "");
                string path = AppConfig.Method.GetExportPathEvent();
                string fileName = string.Empty;
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = path;
                dialog.FileName = FileHelper.FileAttachNum_FileName(path, "商品橱窗组件", ".csv");
                dialog.DefaultExt = ".csv";
                dialog.Filter = "CSV文件|*.csv";
                dialog.RestoreDirectory = true;
                if (dialog.ShowDialog() == false)
                {
                    return;
                }
                FileInfo info = new FileInfo(dialog.FileName);
                AppConfig.Method.SetExportPathEvent(info.DirectoryName);
                fileName = dialog.FileName;
                List<ExGridDataColumn> columnsList = new List<ExGridDataColumn>();
                List<ExGridDataColumn> columns = JwDataGrid_Content.GetJwColumns();
                // With no grid columns, the dialog has already been confirmed but nothing is
                // written.
                if (columns == null || columns.Count <= 0)
                {
                    return;
                }
                foreach (ExGridDataColumn column in columns)
                {
                    // Only visible columns are exported, minus the editor tag and local status
                    // columns, compared case-insensitively.
                    if (column.Visibility == Visibility.Visible
                        && !column.Column.Name.ToLower().Equals(HuiChuan.ComponentGoodsWindowEditor.EditorTag.Name.ToLower())
                        && !column.Column.Name.ToLower().Equals(HuiChuan.ComponentGoodsWindowEditor.LocalStatus.Name.ToLower()))
                    {
                        columnsList.Add(column);
                    }
                }
                string title = "导出商品橱窗组件";
                // The export runs inside a custom progress window; count comes from the grid's
                // selected count, not from the rows actually read.
                OperateHelper.RunCustomProgress(title, "正在导出", progress => ExportToCsv(progress, count, fileName, columnsList, title), null, 0);
            }
            catch (Exception ex)
            {
                LogHelper.Error("导出错误", ex);
            }
        }

        /// <summary>
        /// Writes the header and then one record per selected grid row. FileMode.Create overwrites
        /// an existing file. Encoding.Default depends on the runtime and system.
        /// </summary>
        private void ExportToCsv(CustomProgress progress, int count, string fileName, List<ExGridDataColumn> columnsList, string title)
        {
            int total = count;
            int success = 0;
            progress.ReportProgress(0, total);
            int index = 0;
            using (FileStream stream = new FileStream(fileName, FileMode.Create))
            {
                using (StreamWriter writer = new StreamWriter(stream, Encoding.Default))
                {
                    using (CsvWriter csv = new CsvWriter(writer, CSVConfig.GetConfig(",")))
                    {
                        // An empty column list returns inside the using blocks, leaving the
                        // created file empty and skipping the result dialog and success tracking.
                        if (columnsList == null || columnsList.Count == 0)
                        {
                            return;
                        }
                        foreach (ExGridDataColumn column in columnsList)
                        {
                            // Headers come from AccountExportHelper.GetTitleIgnoreReport rather
                            // than the grid headers.
                            csv.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType, column));
                        }
                        csv.NextRecord();
                        foreach (DataReaderItem row in JwDataGrid_Content.GetDataRow(JwDataGrid_Content.GetSelectedKeys().ToArray()))
                        {
                            index++;
                            // success is raised for every row read, so any shortfall reported
                            // afterwards is only the gap between the selected count and the rows
                            // GetDataRow returned.
                            success++;
                            foreach (ExGridDataColumn column in columnsList)
                            {
                                // Null cells become empty fields; other values are formatted by
                                // AccountExportHelper.GetIdeaContent for their SQL column.
                                object value = row[column.Column];
                                if (value == null)
                                {
                                    csv.WriteField(string.Empty);
                                }
                                else
                                {
                                    string content = AccountExportHelper.GetIdeaContent((SqlColumn)column.Column.Column, value);
                                    csv.WriteField(content);
                                }
                            }
                            progress.ReportProgress(index, total, success);
                            csv.NextRecord();
                        }
                    }
                }
            }
            // With 10 selected rows and 8 rows returned by the grid, this reports 8 succeeded and
            // 2 failed.
            progress.ShowExportResult(success, total - success, fileName, title, "导出完成");
            TrackingManager.ClickAsync(ETrackCode.Export, 1012001L, "导出成功", "");
        }

        #endregion

        #region 列表事件

        //列表内容检索
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            // Builds one search index per selected tree item, taking the database index from its
            // account ID and copying the grid's current Where onto each. For example, three tree
            // items for three accounts give three indexes sharing one filter; a repeated account
            // ID gives a repeated index. Each database index is also registered for the
            // report-statistics table, and the grid's sort is copied to the cache. On any
            // exception it logs and returns null.
            try
            {
                mCondition = condition;
                List<SearchIndex> indexs = new List<SearchIndex>();
                foreach (MLeftTreeFilter filterItem in SelectTreeItems)
                {
                    SearchIndex searchindex = new SearchIndex();
                    searchindex.Index = DBKeyHelper.GetDBIndex(filterItem.accId);
                    if (mCondition != null && mCondition.Where != null)
                    {
                        searchindex.Where = mCondition.Where;
                    }
                    indexs.Add(searchindex);
                    DBKeyHelper.ReportStatis(HuiChuan.ComponentReportStatis, searchindex.Index);
                }
                _SearchCache.Sort = condition.Sort;
                return indexs.ToArray();
            }
            catch (Exception ex)
            {
                LogHelper.Error(LogHelper.ErrorLog, ex);
                return null;
            }
        }

        /// <summary>
        /// Computes the search indexes itself from the condition and queries the cache for
        /// ComponentGoodsWindowItem rows, so every grid reload also refreshes mCondition and the
        /// cache sort.
        /// </summary>
        private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {

            var result = _SearchCache.GetIndexs<ComponentGoodsWindowItem>(GetSearchIndex(condition));

            return result;
        }
        #endregion
        #region 获取列表勾选内容相应方法

        /// <summary>
        /// Groups the selected keys by database ID and wraps each group in a SelectedIndex; this is
        /// the selection shape that the AutoEdit editing methods receive. On an error it logs and
        /// returns whatever was built so far.
        /// </summary>
        private List<SelectedIndex<long>> GetSelectedIndexs()
        {
            List<SelectedIndex<long>> indexs = new List<SelectedIndex<long>>();
            try
            {
                foreach (var item in Convert(JwDataGrid_Content.GetSelectedKeys()))
                {
                    indexs.Add(new SelectedIndex<long>(8, item.Key, item.Value));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(LogHelper.ErrorLog, ex);
            }
            return indexs;
        }

        /// <summary>
        /// Reloads the side editor for the new selection; failures are logged so a bad row cannot
        /// break grid selection.
        /// </summary>
        private void loadEditedMaterial(List<string> keys)
        {
            try
            {
                AutoEdit.LoadData(keys);
            }
            catch (Exception ex)
            { LogHelper.Error(LogHelper.ErrorLog, ex); }
        }

        /// <summary>
        /// Returns a row only when exactly one key is selected; otherwise, or when the key is not a
        /// ComponentGoodsWindowItem, it returns null.
        /// </summary>
        private ComponentGoodsWindowItem SelectedSingleGoodsWindow()
        {
            List<SearchKey> keys = JwDataGrid_Content.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
            {
                return null;
            }
            return (object)keys[0] as ComponentGoodsWindowItem;
        }

        /// <summary>
        /// Returns null for no selection; otherwise one entry per key, which is null for any key
        /// that is not a ComponentGoodsWindowItem.
        /// </summary>
        private List<ComponentGoodsWindowItem> SelectedMultiGoodsWindow()
        {
            List<SearchKey> keys = JwDataGrid_Content.GetSelectedKeys();
            List<ComponentGoodsWindowItem> result = new List<ComponentGoodsWindowItem>();
            if (keys == null || keys.Count == 0)
            {
                return null;
            }
            foreach (var item in keys)
            {
                result.Add((object)item as ComponentGoodsWindowItem);
            }
            return result;
        }

        private int SelectedCount()
        {
            return JwDataGrid_Content.SelectedCount;
        }

        private List<SearchKey> GetSelectedKeys()
        {
            return JwDataGrid_Content.GetSelectedKeys();
        }

        /// <summary>
        /// Reads the selected keys through InvokeHelper.Invoke so the selection is read on the
        /// grid's dispatcher; the managers that receive this method as a delegate can therefore
        /// call it from other threads.
        /// </summary>
        private Dictionary<long, List<long>> SelectedGoodsWindowDic()
        {
            List<SearchKey> keys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                keys = JwDataGrid_Content.GetSelectedKeys();
            }, null, true, DispatcherPriority.Normal);
            return Convert(keys);
        }


        /// <summary>
        /// Groups keys by database ID in order of first appearance, keeping duplicates. For
        /// example, keys (db 7, 100), (db 7, 101) and (db 9, 5) give {7:[100,101], 9:[5]}. The
        /// first key part is unboxed as long, so any other stored type throws InvalidCastException,
        /// and a null list throws before the loop.
        /// </summary>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            Dictionary<long, List<long>> result = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!result.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    result[aKeys[i].DBIndex.ID] = new List<long>();
                }
                result[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return result;
        }

        #endregion

        #region 重置列表列

        /// <summary>
        /// 配置列表列
        /// </summary>
        /// 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InitGridColoumn()
        {
            // Sets up the grid columns, the frozen column count and a default descending sort on
            // the editor tag column, binding the grid to _SearchCache; errors are only logged,
            // leaving the grid without columns.
            try
            {
                int index = 0;
                List<ExGridDataColumn> displayColumns = GetGridDataColumns(out index);
                ExGridDataSort sort = new ExGridDataSort(HuiChuan.ComponentGoodsWindowEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);

                JwDataGrid_Content.InitDataGrid(_SearchCache, displayColumns, sort, index, 100, 50, 2000);
            }
            catch (Exception ex)
            {
                LogHelper.Error(LogHelper.ErrorLog, ex);
            }
        }

        /// <summary>
        /// Column-config categories requested from ColumnConfigHelper; the returned configuration
        /// decides which extra columns appear and in what order.
        /// </summary>
        private static readonly List<ColumnConfigEnum> used = new List<ColumnConfigEnum>() { ColumnConfigEnum.ComponentTag,ColumnConfigEnum.CompPrice, ColumnConfigEnum.ChargeTime,ColumnConfigEnum.Brand, ColumnConfigEnum.PurchaseProducts, ColumnConfigEnum.Level, ColumnConfigEnum.TargetSite, ColumnConfigEnum.BusinessMode };
        /// <summary>
        /// Static, so it is shared by every instance of this control: each call to
        /// GetGridDataColumns replaces it, and the template dialogs read whatever the latest call
        /// built.
        /// </summary>
        private static List<MSearchColumnType> SearchColumnType = new List<MSearchColumnType>();
        /// <summary>
        /// Places local status first and the editor tag second, then appends each configured column
        /// that BComponentGoodsWindow.DisplayColumn knows by lowercase name, using the configured
        /// width. Configured names not found there are skipped entirely.
        /// </summary>
        private List<ExGridDataColumn> GetGridDataColumns(out int index)
        {
            int fixCount;
            List<ExColumnConfigModel> lscol = ColumnConfigHelper.GetColumnConfig(used, out fixCount);
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            SearchColumnType = new List<MSearchColumnType>();
            ExGridDataColumn column0; MSearchColumnType mtype0;
            UpdDataGrid_Column(HuiChuan.ComponentGoodsWindowEditor.LocalStatus, out column0, out mtype0);
            if (column0 != null)
            {
                columns.Insert(0, column0);
            }
            if (mtype0 != null)
            {
                SearchColumnType.Add(mtype0);
            }
            ExGridDataColumn column1; MSearchColumnType mtype1;
            UpdDataGrid_Column(HuiChuan.ComponentGoodsWindowEditor.EditorTag, out column1, out mtype1);
            if (column1 != null)
            {
                columns.Insert(1, column1);
            }
            if (mtype1 != null)
            {
                SearchColumnType.Add(mtype1);
            }
            // The fixed count starts at 3 and grows by one for each fixed configured column that
            // was found; with two fixed configured columns the grid freezes 5.
            index = 3;
            foreach (ExColumnConfigModel item in lscol)
            {
                SqlColumn sqlcol;
                if (BComponentGoodsWindow.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out sqlcol))
                {
                    ExGridDataColumn column; MSearchColumnType mtype;
                    UpdDataGrid_Column(sqlcol, out column, out mtype);
                    if (column != null)
                    {
                        column.Width = item.Width;
                        columns.Add(column);
                    }
                    if (mtype != null)
                    {
                        SearchColumnType.Add(mtype);
                    }
                    if (item.IsFixed)
                    {
                        index++;
                    }
                }
            }
            return columns;
        }

        /// <summary>
        /// Builds the grid column and the advanced-search type for one SQL column, chosen by its
        /// lowercase name. A null search type keeps the column out of advanced search; any
        /// exception returns both as null, and callers then skip the column.
        /// </summary>
        private void UpdDataGrid_Column(SqlColumn item, out ExGridDataColumn column, out MSearchColumnType mtype)
        {
            try
            {
                column = null;
                mtype = null;
                string key = item.Name.ToLower();
                switch (key)
                {
                    case "localstatus":
                        DataTemplate _tempalte = null;
                        // The cell template is read from the control's resources on the dispatcher
                        // thread; a missing resource fails the cast to null and ends in the catch
                        // below.
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte = (this.Resources[SystemPage.CardImg] as DataGridTemplateColumn).CellTemplate;
                        }, null, true, DispatcherPriority.Normal);
                        // Local status uses a custom filter backed by ErrorLogFilter and gets no
                        // search type, so it cannot be chosen in advanced search.
                        column = new ExGridDataColumn(item.Name, item, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, CommonFilterHelper.ErrorFilter, ErrorLogFilter), null, 30);
                        break;
                    case "componenttag":
                        DataTemplate _tempalte1 = null;
                        InvokeHelper.Invoke(() =>
                        {
                            _tempalte1 = (this.Resources[SystemPage.StarImg] as DataGridTemplateColumn).CellTemplate;
                        }, null, true, DispatcherPriority.Normal);
                        column = new ExGridDataColumn(item.Name, item, _tempalte1, false, true, new ExGridDataFilter(JwDataGridFilterType.Custom, CommonFilterHelper.TagFilter, null), null, 30);
                        break;

                    case "productname":
                    case "filepath":
                    case "userid":
                    case "offerjson":
                    case "preview":
                    case "compilemessage":
                    case "component_bindings":
                    case "accountname":
                    case "title":
                    case "subtitle":
                    case "buttontext":
                    case "brandname":
                    case "goodsname":
                    case "goodsprice":
                    case "goodsdesc":
                    case "tracklink":
                    case "remark":
                    case "errormessage":
                    case "goodsid":
                        // Plain text columns get a text filter and a string search type.
                        column = new ExGridDataColumn(item, false, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Str);
                        mtype = new MSearchColumnType(item, FilterEnum.String, null, "", "", true);
                        break;
                    case "imageurl":
                        // The URL columns show a resource cell template and get neither a filter
                        // nor a search type.
                        column = new ExGridDataColumn(item, GetCellTemplate("ImageUrlTemplate"), false, true, null, null, null, null, null);
                        mtype = null;
                        break;
                    case "videourl":
                        column = new ExGridDataColumn(item, GetCellTemplate("VideoUrlTemplate"), false, true, null, null, null, null, null);
                        mtype = null;
                        break;
                    case "logourl":
                        column = new ExGridDataColumn(item, GetCellTemplate("LogoUrlTemplate"), false, true, null, null, null, null, null);
                        mtype = null;
                        break;
                    case "landingurl":
                        column = new ExGridDataColumn(item, GetCellTemplate("LandingUrlTemplate"), false, true, null, null, null, null, null);
                        mtype = null;
                        break;
                    case "componentname":
                        column = new ExGridDataColumn(item, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Link);
                        mtype = new MSearchColumnType(item, FilterEnum.String, null, "", "", true);
                        break;
                    case "componentlevel":
                        // Enum columns use the same option list for the grid filter and for
                        // advanced search, so both offer identical choices.
                        column = new ExGridDataColumn(item, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel()), null, null, null, null, ExTemplateType.Str);
                        mtype = new MSearchColumnType(item, FilterEnum.Enum, EnumFilterManager.BindLevel(), "", "", true);
                        break;
                    case "paused":
                        column = new ExGridDataColumn(item, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause), null, null, null, null, ExTemplateType.Str);
                        mtype = new MSearchColumnType(item, FilterEnum.Enum, EnumFilterManager.Pause, "", "", true);
                        break;
                    case "status":
                        column = new ExGridDataColumn(item, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()), null, null, null, null, ExTemplateType.Str);
                        mtype = new MSearchColumnType(item, FilterEnum.Enum, EnumFilterManager.ComponentStatus(), "", "", true);
                        break;
                    // Any other column is treated as numeric. A unit is appended when the name
                    // ends in rate, cost or cpc, so "clickrate" becomes its title plus "(%)". The
                    // test uses the original name and is case-sensitive.
                    default:
                        string title = item.Title;
                        if (item.Name.EndsWith("rate"))
                        {
                            title += "(%)";
                        }
                        else if (item.Name.EndsWith("cost"))
                        {
                            title += "(元)";
                        }
                        else if (item.Name.EndsWith("cpc"))
                        {
                            title += "(元)";
                        }
                        column = new ExGridDataColumn(item, title, false, true, new ExGridDataFilterDigit(), null, null, null, null, ExTemplateType.Str);
                        mtype = new MSearchColumnType(item, FilterEnum.Integer, null, title, "", true);
                        break;
                }
            }
            catch (Exception ex)
            {
                column = null;
                mtype = null;
                LogHelper.Error("程序处理ComponentGoodsWindowIdeaWindow表表列友好化错误", ex);
            }
        }

        /// <summary>
        /// Fetches a cell template from this control's resources on the dispatcher thread; it
        /// returns null only if the lookup runs without finding a template column.
        /// </summary>
        private DataTemplate GetCellTemplate(string resourceKey)
        {
            DataTemplate dataTemplate = null;
            InvokeHelper.Invoke(() =>
            {
                dataTemplate = (this.Resources[resourceKey] as DataGridTemplateColumn).CellTemplate;
            }, this, true, DispatcherPriority.Normal);
            return dataTemplate;
        }

        //列表公共配置信息
        private WhereBuilder ErrorLogFilter(SqlColumn column, MSearchFilter filter)
        {
            // Grid filter entry point: only the filter's single FilterItem is used.
            MSearchFilterItem mItem = filter.FilterItem;
            return ErrorLogFilter(column, mItem);
        }

        /// <summary>
        /// Builds the local-status filter from the selected values. With two values it ORs the
        /// empty and non-empty tests, which matches every row. With one value it parses it as an
        /// int (0 if unparseable): 0 keeps rows whose status is not "", "null" or NULL, and 1 keeps
        /// rows where it is. Any other number adds no condition. A null or differently sized value
        /// list falls through as 0. On an exception, the builder as built so far is returned.
        /// </summary>
        private WhereBuilder ErrorLogFilter(SqlColumn a, MSearchFilterItem b)
        {
            WhereBuilder wb = new WhereBuilder();
            WhereBuilder wb_err = new WhereBuilder();
            try
            {
                int? iType = 0;
                if (b.ValueList != null && b.ValueList.Count == 2)
                {
                    wb = HuiChuan.ComponentGoodsWindowEditor.LocalStatus != "" & HuiChuan.ComponentGoodsWindowEditor.LocalStatus != "null" & HuiChuan.ComponentGoodsWindowEditor.LocalStatus != new Value(null);
                    wb_err = HuiChuan.ComponentGoodsWindowEditor.LocalStatus == "" | HuiChuan.ComponentGoodsWindowEditor.LocalStatus == "null" | HuiChuan.ComponentGoodsWindowEditor.LocalStatus == new Value(null);
                    wb = wb | wb_err;
                    // Clearing iType stops the single-value branches below from adding a further
                    // condition.
                    iType = null;
                }
                if (b.ValueList != null && b.ValueList.Count == 1)
                {
                    iType = MyConvert.ToInt(b.ValueList[0], 0);
                }
                if (iType == 0)
                {
                    wb.And(HuiChuan.ComponentGoodsWindowEditor.LocalStatus != "" & HuiChuan.ComponentGoodsWindowEditor.LocalStatus != "null" & HuiChuan.ComponentGoodsWindowEditor.LocalStatus != new Value(null));
                }
                if (iType == 1)
                {
                    wb.And(HuiChuan.ComponentGoodsWindowEditor.LocalStatus == "" | HuiChuan.ComponentGoodsWindowEditor.LocalStatus == "null" | HuiChuan.ComponentGoodsWindowEditor.LocalStatus == new Value(null));
                }
                return wb;
            }
            catch (Exception ex)
            {
                LogHelper.Error("程序处理Token日志权限错误", ex);
                return wb;
            }
        }
        #endregion

        public override void RefreshData()
        {
            // Asks the grid to reload, which calls LoadData again with the current condition.
            JwDataGrid_Content.ToRefreshData();
        }

        #region EditorMethod
        /// <summary>
        /// Refreshes the grid and then reloads the side editor for the current selection, so edited
        /// values show in both places.
        /// </summary>
        private void RefreshForEditor()
        {
            FreshControl();
            AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }


        #endregion

        private void FreshControl()
        {
            // Lighter refresh than RefreshData; used after adding a component and after side-panel
            // edits.
            this.JwDataGrid_Content.FreshChontrol();
        }

        #region 自定义过滤条件采集
        /// <summary>
        /// Rebuilds the grid columns after the column configuration changes, keeping the same
        /// cache, and then reloads the data.
        /// </summary>
        internal void ReSetDataGrid()
        {
            try
            {
                int index = 0;
                List<ExGridDataColumn> displayColumns = GetGridDataColumns(out index);
                JwDataGrid_Content.ResetColumn(_SearchCache, displayColumns, index);

                RefreshData();
            }
            catch (Exception ex)
            { LogHelper.Error("设计图窗列表存储配置错误", ex); }
        }
        #endregion

        #region 列表事件
        /// <summary>
        /// The three handlers below only send tracking events and do not change the grid.
        /// </summary>
        private void JwDataGrid_Content_TrackingTextSearchEvent(object param)
        {
            TrackingManager.ClickAsync(ETrackCode.DataGrid, 2001001L, "列表通用搜索", "");
        }

        private void JwDataGrid_Content_TrackingSortChangedEvent(object param)
        {
            string name = string.Empty;
            // Without sort information, the column name in the tracking label is left empty.
            JwDataGridColumnSort sort = param as JwDataGridColumnSort;
            if (sort != null)
            {
                name = sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.DataGrid, 2003001L, "列表排序：" + name + "列", "");
        }

        private void JwDataGrid_Content_TrackingFilterEvent(object param)
        {
            // A filter event is tracked only when its parameter is a grid column.
            ExGridDataColumn dgColumn = param as ExGridDataColumn;
            if (dgColumn != null)
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 2002001L, "列表过滤：" + dgColumn.ColumnName + "列", "");
            }
        }

        #endregion

        #region 其他方法

        /// <summary>
        /// Applies a clicked template as the grid's custom where filter. The template comes from
        /// the clicked Border's Tag, and a template whose conditions produce no where parts is
        /// ignored.
        /// </summary>
        private void Template_Selected(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem template = null;
            Border item = sender as Border;
            if (item != null)
            {
                template = item.Tag as MAdvSearchTemplateItem;
            }
            if (template == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }
            // Uses the same filter key as AdvSearchSaveCallBack, so both paths set one shared
            // advanced-search slot.
            JwDataGrid_Content.SetFilterCustomWhere("AdvSearchWhere", template.TemplateName, where);
        }

        /// <summary>
        /// ANDs together the where parts of every condition and skips conditions that produce none;
        /// a null or empty list gives an empty builder.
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
                // For string columns, Empty and NotEmpty are rewritten in place into Equal and
                // NotEqual against "". This changes the template's own condition objects, so later
                // calls see the rewritten sign.
                if (condition.Column.Type == DataType.String
                    && (condition.Filter.FilterSign == EFilterSign.Empty || condition.Filter.FilterSign == EFilterSign.NotEmpty))
                {
                    if (condition.Filter.FilterSign == EFilterSign.Empty)
                    {
                        condition.Filter.FilterSign = EFilterSign.Equal;
                        condition.Filter.TextList = new List<string>() { "" };
                        condition.Filter.ValueList = new List<object>() { "" };
                    }
                    if (condition.Filter.FilterSign == EFilterSign.NotEmpty)
                    {
                        condition.Filter.FilterSign = EFilterSign.NotEqual;
                        condition.Filter.TextList = new List<string>() { "" };
                        condition.Filter.ValueList = new List<object>() { "" };
                    }
                    WhereBuilder emptyWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                    if (emptyWhere.WhereCount > 0)
                    {
                        where.And(emptyWhere);
                    }
                    continue;
                }
                WhereBuilder itemWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (itemWhere.WhereCount > 0)
                {
                    where.And(itemWhere);
                }
            }
            return where;
        }

        #region 已配置模板复用
        /// <summary>
        /// Opens the advanced-search editor on the template held by the clicked button's Tag;
        /// clicks from other senders or with no template do nothing.
        /// </summary>
        private void Template_Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                Button button = sender as Button;
                MAdvSearchTemplateItem item;
                if (button != null)
                {
                    item = button.Tag as MAdvSearchTemplateItem;
                    if (item == null) return;

                }
                else return;
                ModuleAdvSearch medit = new ModuleAdvSearch();
                medit.IniAdvSearch(ComponentStr, SearchColumnType, AdvSearchSaveCallBack, item);
                ShellWindow.PopupShowDialog(LanguageHelper.AdvancedFilter, medit, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(ComponentStr + "修改物料高级筛选处理错误", ex);
            }
        }

        /// <summary>
        /// After confirmation, reloads the stored templates, removes the first one with the same
        /// UUID and saves the list again, even when no match was found. It then reloads the combo
        /// box.
        /// </summary>
        private void Template_Delete_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                Button button = sender as Button;
                MAdvSearchTemplateItem item;
                if (button != null)
                {
                    item = button.Tag as MAdvSearchTemplateItem;
                    if (item == null) return;

                }
                else return;
                if (JwMessageBox.Show("确认要删除模板:" + item.TemplateName + "?", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    MSearchTemplates mTemplates = AdvSearchManager.GetSearchTemplates(ComponentStr, DataCache.UserId, HuiChuan.DataBase);
                    MAdvSearchTemplateItem find = null;
                    foreach (MAdvSearchTemplateItem tmpItem in mTemplates)
                    {
                        if (item.UUID == tmpItem.UUID)
                        {
                            find = tmpItem;
                            break;
                        }
                    }
                    if (find != null)
                    {
                        mTemplates.Remove(find);
                    }
                    AdvSearchManager.SaveTemplates(ComponentStr, DataCache.UserId, mTemplates);
                    initTemplateCondition();
                }
                return;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ComponentStr + "删除物料高级筛选条件模板错误", ex);
            }
        }

        /// <summary>
        /// Opens the advanced-search editor with no template, to create a new one.
        /// </summary>
        private void Template_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch medit = new ModuleAdvSearch();
                medit.IniAdvSearch(ComponentStr, SearchColumnType, AdvSearchSaveCallBack, null);
                ShellWindow.PopupShowDialog(LanguageHelper.AdvancedFilter, medit, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(ComponentStr + "新增物料高级筛选条件模板错误", ex);
            }
        }


        #endregion

        /// <summary>
        /// Loads templates on the thread pool so reading storage does not block the UI.
        /// </summary>
        private void initTemplateCondition()
        {
            ThreadPoolHelper.Work(getTemplateCondition, "");
        }

        private void getTemplateCondition()
        {
            MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(ComponentStr, DataCache.UserId, HuiChuan.DataBase);
            // The combo box is filled on the control's dispatcher, because its ItemsSource cannot
            // be set from the worker thread.
            InvokeHelper.BeginInvoke(() =>
            {
                JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }, this, true, DispatcherPriority.Normal);
        }

        #endregion

        #region 配置模板相关

        //高级筛选配置
        private void SearchCoumnsConfig()
        {
            // Rebuilds the shared search-type list from BIdea.DisplayColumn rather than from this
            // control's display columns, keeping only columns that produce a search type.
            try
            {
                SearchColumnType = new List<MSearchColumnType>();
                foreach (var item in BIdea.DisplayColumn)
                {
                    ExGridDataColumn column; MSearchColumnType mtype;
                    UpdDataGrid_Column(item.Value, out column, out mtype);
                    if (mtype != null)
                    {
                        SearchColumnType.Add(mtype);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("高级筛选列配置错误", ex);
            }
        }


        //高级筛选添加操作
        private void AdvSearchSaveCallBack(MAdvSearchTemplateItem item)
        {
            // The template list is reloaded first so a saved template appears in the combo box; a
            // null item stops after that reload.
            initTemplateCondition();
            if (item == null) return;
            WhereBuilder where = GetAdvSearchWhere(item.Conditions);
            // Applies the saved template immediately and reloads the grid.
            JwDataGrid_Content.SetFilterCustomWhere("AdvSearchWhere", item.TemplateName, where);
            RefreshData();
        }



        internal void SetPlanFilter(Prilarix.Common.KeyValueItem a)
        {
            try
            {
                // The plan ID comes from the item's Tag; a missing, unparseable or non-positive
                // value leaves the existing filter unchanged. The item's Key becomes the text
                // shown for the filter.
                long b = MyConvert.ToLong(a.Tag, 0L);
                if (b > 0L)
                {
                    string c = a.Key;
                    WhereBuilder d = new WhereBuilder();
                    d.And(HuiChuan.PlanList.PlanId == (Value)b);
                    // Attaches a plan-ID condition under a name built from ComponentStr, so
                    // setting it again uses the same name.
                    this.JwDataGrid_Content.SetFilterAttach(ComponentStr + "_Attach_PlanFilter", SystemPage.PlanFilter, c, d);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(LogHelper.ErrorLog, ex);
            }
        }

        #endregion

        #region 高级编辑

        /// <summary>
        /// Fills the side panel for one row key of the form "databaseId_componentId". For example,
        /// "7_1234" queries component 1234 in database 7. A key without exactly one underscore is
        /// ignored, and non-numeric parts become 0. Unless exactly one row comes back, the panel is
        /// cleared.
        /// </summary>
        private void setLableValueForControl(string a)
        {
            try
            {
                if (_EditorControl == null)
                {
                    GetControlColumn();
                }
                // Local status and bindings are added to the query because the level text and the
                // error display below need them, even when no control shows them.
                List<SqlColumn> cols = _EditorControl.Values.ToList();
                cols.Add(HuiChuan.ComponentGoodsWindowEditor.LocalStatus);
                cols.Add(HuiChuan.ComponentGoodsWindowEditor.ComponentBindings);
                Command commadn = HuiChuan.ComponentGoodsWindowEditor.Select(cols.ToArray());
                var index = a.Split('_');
                if (index == null || index.Count() != 2)
                    return;
                var dbid = MyConvert.ToLong(index[0], 0);
                var cid = MyConvert.ToLong(index[1], 0);
                commadn.WhereBuilder = HuiChuan.ComponentGoodsWindowEditor.ComponentID == cid;
                DataReader reader = commadn.ExecuteDataReader(DBKeyHelper.GetDBIndex(dbid));
                if (reader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                DataReaderItem bItem = reader.Read().First();
                List<string> values = new List<string>();
                // Values are added in the map's order, one per editor control, and that list is
                // what AutoEdit.Show receives.
                foreach (var col in _EditorControl.Values)
                {
                    if (col.Column.Name.Equals(HuiChuan.ComponentGoodsWindowEditor.Status.Name))
                    {
                        object eStatus = bItem[col.Column];
                        // A numeric status is shown as its enum display text; a null status is
                        // shown as "--".
                        values.Add(eStatus != null ? (((EComponentStatus)MyConvert.ToInt(eStatus, 0)).GetAttachBinderData()) : "--");
                    }
                    else if (col.Column.Name.Equals(HuiChuan.ComponentGoodsWindowEditor.ComponentLevel.Name))
                    {
                        // Account level shows the level's own text and 0 shows "--". Any other
                        // level counts the IDs in the bindings JSON, so "[5,6,7]" gives "已绑定 3 个"
                        // plus the level text and an empty list gives "未绑定". A null level fails
                        // the int cast and ends in the catch.
                        int level = (int)bItem[col.Column];
                        if (level == (int)EComponentBindLevel.Account)
                            values.Add(EComponentBindLevel.Account.GetAttachBinderData());
                        else if (level == 0)
                            values.Add("--");
                        else
                        {
                            List<long> binding = MyJson.Deserialize((string)bItem[HuiChuan.ComponentGoodsWindowEditor.ComponentBindings], new List<long>());
                            if (binding.Count == 0)
                                values.Add("未绑定");
                            else
                                values.Add(string.Format("已绑定 {0} 个 {1}", binding.Count, ((EComponentBindLevel)level).GetAttachBinderData()));
                        }
                    }
                    else
                        values.Add(((string)bItem[col.Column]));
                }
                AutoEdit.Show(values);
                // Shows the row's local status text as the panel's error message.
                AutoEdit.SetError(0, (string)bItem[HuiChuan.ComponentGoodsWindowEditor.LocalStatus]);
            }
            catch (Exception ex)
            {
                LogHelper.Error("赋值物料中的值不一致", ex);
            }
        }

        /// <summary>
        /// Saves per-row values from one side-panel control. It does nothing while the column map
        /// is unbuilt, when no values are given or when the control name is empty. Names without a
        /// mapped column are logged and skipped.
        /// </summary>
        private void setEditorDicValueForControl(string controlName, Dictionary<long, string> valueDics)
        {
            try
            {
                if (_EditorControl == null || valueDics == null || valueDics.Count == 0 || string.IsNullOrEmpty(controlName)) return;

                string key = ControlHelper.GetName(controlName);
                SqlColumn col;
                if (!_EditorControl.TryGetValue(key, out col))
                {
                    LogHelper.Error("AutoEdit控件中没有对应的列:" + key);
                    return;
                }
                // The count and selection are passed as delegates so EditManager reads them when
                // it runs; BComponentGoodsWindow.UpdataEditor does the write and RefreshForEditor
                // runs afterwards.
                CommandManager.EditManager.EditBatchMethod(col.Column, valueDics, SelectedCount, GetSelectedIndexs, RefreshForEditor, BComponentGoodsWindow.UpdataEditor, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Saves one value from a side-panel control to all selected rows. Unchanged values are
        /// ignored. An empty value is skipped when more than one row is selected, so clearing a
        /// field applies only when one row (or none) is selected.
        /// </summary>
        private void setEditorValueForControl(string a, Prilarix.ExControl.Models.JwReturnData b)
        {

            try
            {
                if (_EditorControl == null)
                {
                    GetControlColumn();
                }
                if (!b.IsChanged) return;
                if (string.IsNullOrEmpty(b.Value) && SelectedCount() > 1)
                {
                    return;
                }
                string key = ControlHelper.GetName(a);
                SqlColumn col;
                if (!_EditorControl.TryGetValue(key, out col))
                {
                    LogHelper.Error("AutoEdit控件中没有对应的列:" + key);
                    return;
                }
                CommandManager.EditManager.EditorMethod(col.Column, b.Value, SelectedCount, GetSelectedIndexs, RefreshForEditor, BComponentGoodsWindow.UpdataEditor, null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        /// <summary>
        /// Maps each AutoEdit control name to the editor-table column with exactly that name;
        /// controls without a matching column stay unmapped, and edits from them are logged as
        /// missing.
        /// </summary>
        private void GetControlColumn()
        {
            try
            {
                List<string> names = AutoEdit.GetControlName();
                _EditorControl = new Dictionary<string, SqlColumn>();
                List<Prilarix.Data.V3.Column> srcColumns = HuiChuan.ComponentGoodsWindowEditor.GetColumns().ToList();
                foreach (var item in names)
                {
                    var ccc = srcColumns.Find(a => a.Name.Equals(item));
                    if (ccc is not null)
                        _EditorControl[item] = (SqlColumn)ccc;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取编辑器控件列错误", ex);
            }
        }

        #endregion
    }
}
