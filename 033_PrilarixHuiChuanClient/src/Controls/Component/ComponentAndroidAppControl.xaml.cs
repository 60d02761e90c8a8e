/*
 * Shows app-or-game components in a searchable grid, with an auto editor and toolbar actions that
 * change the selected rows. Rows come from the joined query built in CreateCommand and held by
 * mSearchCache. On each load, OnJwDataGrid_GetIndex turns the selected tree items into one
 * SearchIndex per account database. A selection change reloads the editor. Editor edits are saved
 * through EditManager and BComponentAndroidApp, and ControlChangedDicMethodListen then refreshes
 * both the grid and the editor. Convert groups the selected keys by database id before they go to
 * the managers, and advanced-search templates are turned into WHERE builders by GetAdvSearchWhere.
 */
using Account = QuaveNor.Feed.Lanmenia.Account;
using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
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
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;
using HuiChuanDb = Prilarix.Data.V3.HuiChuan;
using AndroidAppSelectorModel = Prilarix.LanmeNia.Client.Controls.Edit.AndroidAppSelectorModel;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    ///     ComponentAndroidAppControl.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentAndroidAppControl : MainControlContent
    {
        #region 列配置类型集合

        /// <summary>
        /// Column configuration types handed to ColumnConfigHelper in GetColumns. The helper
        /// returns width, order and a fixed flag for each entry. Only entries whose lower-cased
        /// name is also a key of BComponentAndroidApp.DisplayColumn become grid columns; the rest
        /// are skipped.
        /// </summary>
        private static readonly List<ColumnConfigEnum> ColumnConfigEnumList = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.组件素材包名,
            ColumnConfigEnum.组件素材名称,
            ColumnConfigEnum.组件素材图标,
            ColumnConfigEnum.组件下载地址,
            ColumnConfigEnum.组件应用包版本,
            ColumnConfigEnum.开发者,
            ColumnConfigEnum.权限说明地址,
            ColumnConfigEnum.隐私条款地址
        };

        #endregion

        #region 高级搜索属性

        /// <summary>
        /// Search column types offered by the advanced-search dialogs. The field is static and
        /// GetColumns rebuilds it from scratch on every call, so it holds the last layout built by
        /// any instance. It stays empty until InitGridColoumn or EditorColumnSort has run.
        /// </summary>
        private static List<MSearchColumnType> AdvColumnTypes = new List<MSearchColumnType>();

        #endregion

        #region 普通字段

        /// <summary>
        ///     高级搜索Key
        /// </summary>
        private readonly string AdvColumnsUnique = "advsearch_androidapp";

        /// <summary>
        ///     自动编辑器控制列
        /// </summary>
        private Dictionary<string, SqlColumn> AutoEditControlColumns;

        /// <summary>
        /// Grid data source built around the joined query from CreateCommand. OnJwDataGrid_GetIndex
        /// writes the current sort into it, and JwDataGrid_Content_LoadData asks it for the rows
        /// behind each index.
        /// </summary>
        private SearchCache mSearchCache;

        /// <summary>
        /// Last grid condition seen by OnJwDataGrid_GetIndex. Its Where is copied onto every
        /// per-account SearchIndex built in that call.
        /// </summary>
        private ExGridDataCondition lastCondition;

        /// <summary>
        /// Material type of this view. It is passed to tracking, upload, copy, restore and delete,
        /// and it is compared with the clipboard model before a paste.
        /// </summary>
        private static ELocalMateriayType mELocalMateriayType = ELocalMateriayType.组件_APP或游戏;

        /// <summary>
        /// App chosen per account while the add dialog is open. window_OnSetSelecteApps fills it
        /// and window_OnGetApp reads it to preset each account's app picker. Button_AddClick
        /// replaces it with an empty dictionary after the dialog closes, so the next add starts
        /// blank.
        /// </summary>
        private Dictionary<long, ModuleAndroidIOSAppItem> mSetAppInfo = new Dictionary<long, ModuleAndroidIOSAppItem>();

        #endregion

        #region 构造函数

        /// <summary>
        /// InitializeComponent must run first because FeedBackConfigInit wires handlers onto the
        /// controls it creates. SelectTreeItems starts as an empty list, so OnJwDataGrid_GetIndex
        /// yields no indexes while it stays empty.
        /// </summary>
        public ComponentAndroidAppControl()
        {
            InitializeComponent();
            SelectTreeItems = new List<MLeftTreeFilter>();
            // The cache receives the joined command from CreateCommand together with the
            // ComponentID and AccountId columns.
            mSearchCache = new SearchCache(CreateCommand(), ComponentAndroidAppEditor.ComponentID, HuiChuanDb.Account.AccountId);

            FeedBackConfigInit();
        }

        /// <summary>
        /// Wires every toolbar button, grid callback, advanced-search combo event and auto-editor
        /// event to the handlers below. It then starts the template load and gives the editor an
        /// empty selection.
        /// </summary>
        private void FeedBackConfigInit()
        {
            Button_Add.Click += Button_AddClick;
            Button_Export.Click += Button_ExportClick;
            JwButtonBoxItem_Delete.Click += JwButtonBoxItem_Delete_Click;
            JwButtonBoxItem_AddBatchAuto.Click += JwButtonBoxItem_AddBatchAuto_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            JwButtonBoxItem_Edit.Click += JwButtonBoxItem_Edit_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;
            // The grid calls back into these delegates. LoadData runs the condition through
            // OnJwDataGrid_GetIndex and then pulls the rows from mSearchCache.
            JwDataGrid_Content.GetSearchIndex = OnJwDataGrid_GetIndex;
            JwDataGrid_Content.LoadData = JwDataGrid_Content_LoadData;
            JwDataGrid_Content.SearchWatermark = "关键字";
            JwDataGrid_Content.SearchUnique = "search_androidapp_" + 307;
            JwDataGrid_Content.SelectedKeysChanged += JwDataGrid_Content_SelectedKeysChanged;
            JwDataGrid_Content.TrackingFilterEvent += JwDataGrid_Content_TrackingFilterEvent;
            JwDataGrid_Content.TrackingSortChangedEvent += JwDataGrid_Content_TrackingSortChangedEvent;
            JwDataGrid_Content.TrackingTextSearchEvent += JwDataGrid_Content_TrackingTextSearchEvent;

            #region 高级搜索

            // Templates are matched by UUID and displayed by TemplateName. The delete handler uses
            // the same UUID to find the stored entry.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxBadCasesMaterial_AdvSearch1_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxBadCasesMaterial_AdvSearch1_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxBadCasesMaterial_AdvSearch1_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxBadCasesMaterial_AdvSearch1_ButtonEditClick;
            // Loads the saved advanced-search templates on a worker thread. The combo box is
            // filled later through the dispatcher, so it is still empty right after construction.
            InitFile();

            #endregion

            #region 编辑器配置

            // The editor is configured for the same material type as the grid. The handlers
            // attached below route its edits back here to be saved.
            AutoEdit.SetControl(ELocalMateriayType.组件_APP或游戏);
            AutoEdit.ChangedEvent += AutoEdit_ControlChangedEvent;
            AutoEdit.DicValueChanged += AutoEdit_OnControlValueChangedDicEvent;
            AutoEdit.SetEditValue += AutoEdit_SetControlValue;
            AutoEdit.JwButtonClick += AutoEdit_OnJwButtonClick;
            AutoEdit.GetSize += AutoEdit_GetSize;
            AutoEdit.GetApp += AutoEdit_OnGetApp;
            AutoEdit.SelecteApps += AutoEdit_OnSelecteApps;
            AutoEdit.TypeChangedEvent += AutoEdit_CommponetTypeChangedEvent;
            // A null selection makes the editor start with no component loaded.
            // JwDataGrid_Content_SelectedKeysChanged and ControlChangedDicMethodListen load real
            // selections later.
            AutoEdit.LoadData(null);

            #endregion
        }

        #endregion

        #region 基础方法

        #region 编辑器按钮点击

        /// <summary>
        ///     批量修改素材属性
        ///     根据属性设置
        /// </summary>
        private void AutoEdit_OnJwButtonClick(string obj)
        {
            try
            {
                // Opens the bind-type editor for the current selection. GetSelectedKeys is passed
                // as a delegate, so the dialog reads the selection only when it needs it.
                // ControlChangedDicMethodListen refreshes the grid and the editor after
                // BComponentAndroidApp.UpdateBindType runs. The string argument is not used.
                EditManager.ShowEditBindType(GetSelectedCount(), ELocalMateriayType.组件_APP或游戏,
                    ControlChangedDicMethodListen, Window.GetWindow(this), GetSelectedKeys,
                    BComponentAndroidApp.UpdateBindType);
            }
            catch (Exception exception)
            {
                LogHelper.LogError("素材修改素材绑定属性", exception);
            }
        }

        #endregion

        #region 上传

        /// <summary>
        ///     点击上传按钮
        /// </summary>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Tracking is sent before the login check. A click is therefore recorded even when
                // the user is not logged in and the handler stops; the other buttons follow the
                // same order.
                TrackingManager.ClickAsync(ETrackCode.按钮点击, 1001000L, "素材管理-组件-APP或游戏-上传",
                    mELocalMateriayType.GetAttachBinderData());
                // No message is shown here when the login check fails.
                if (!InitSdk.IsLogined())
                {
                    return;
                }

                if (JwDataGrid_Content.SelectedCount == 0)
                {
                    MessageHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }

                // The upload window gets the GetSelectedKeys delegate rather than a snapshot. The
                // keys it reads are grouped per database id by Convert.
                var uploadWindow = new UploadWindow(GetSelectedKeys, mELocalMateriayType, false);
                ShellWindow.PopupShowDialog("上传", uploadWindow, Window.GetWindow(this));
            }
            catch (Exception exception)
            {
                LogHelper.LogError("素材批量上传按钮", exception);
            }
        }

        #endregion

        #region 追投

        /// <summary>
        ///     手动追投
        /// </summary>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.按钮点击,
                    1004000L, "素材管理-组件-APP或游戏-批量添加并追投", mELocalMateriayType.GetAttachBinderData());
                //权限验证
                if (!InitSdk.IsLogined())
                {
                    return;
                }

                // Opens the batch add-and-follow dialog in batch-operation tree mode. It does not
                // take the grid selection, so no selection check is made.
                var ModuleBatchAddAction = new ModuleBatchAddAction();
                ModuleBatchAddAction.SetType(mELocalMateriayType, EExBatchTreeType.批量操作, EPlanBatchAddType.基础批量追投, true);
                ShellWindow.PopupShowDialog("批量追投", ModuleBatchAddAction, Window.GetWindow(this));
            }
            catch (Exception exception)
            {
                LogHelper.LogError("批量计划-追投按钮", exception);
            }
        }

        #endregion

        #region 编辑工具

        /// <summary>
        ///     高级编辑
        /// </summary>
        private void JwButtonBoxItem_Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                #region TrackingManager

                TrackingManager.ClickAsync(ETrackCode.按钮点击,
                    1010000L, "素材管理-组件-APP或游戏-编辑-高级编辑", "素材管理-" + mELocalMateriayType.GetAttachBinderData());

                #endregion

                //权限验证
                if (!InitSdk.IsLogined())
                {
                    return;
                }

                var count = GetSelectedCount();
                if (count == 0)
                {
                    MessageHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }

                // Maps each word-edit mode to the business method that applies it. Each action
                // takes a progress object, a long, a list of ids and an argument object.
                // ModuleWordEdit also gets the selection count and the GetSelectedKeys delegate.
                var wordEditActions = new Dictionary<EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>>
                {
                    {EWordEditType.通用, BComponentAndroidApp.WordEditCommon},
                    {EWordEditType.替换, BComponentAndroidApp.WordEditReplace},
                    {EWordEditType.插入, BComponentAndroidApp.WordEditInsert},
                    {EWordEditType.删除, BComponentAndroidApp.WordEditDelete}
                };
                var moduleWordEdit = new ModuleWordEdit(mELocalMateriayType, count, GetSelectedKeys, wordEditActions,
                    ControlChangedDicMethodListen, null);
                ShellWindow.PopupShowDialog("高级编辑", moduleWordEdit, Window.GetWindow(this));
            }
            catch (Exception exception)
            {
                LogHelper.LogError("素材高级编辑按钮", exception);
            }
        }

        /// <summary>
        ///     剪切
        /// </summary>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                #region TrackingManager

                TrackingManager.ClickAsync(ETrackCode.按钮点击,
                    1007000L, "素材管理-组件-APP或游戏-编辑-剪切", mELocalMateriayType.GetAttachBinderData());

                #endregion

                //权限验证
                if (!InitSdk.IsLogined())
                {
                    return;
                }

                var count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    MessageHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }

                // Cut uses the same CopyManager path as copy and differs only in CopyCutPasteType.
                // GetKeys supplies the raw SearchKeys and Convert groups them per database id. No
                // 5000-row limit is checked here.
                CopyManager.CopyMateriay(GetKeys, Convert, count,
                    BComponentAndroidApp.mCopyColumn, mELocalMateriayType, CopyCutPasteType.剪切,
                    BComponentAndroidApp.Copy);
            }
            catch (Exception exception)
            {
                LogHelper.LogError("素材剪切按钮", exception);
            }
        }

        /// <summary>
        ///     特殊的粘贴方法
        /// </summary>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                #region TrackingManager

                TrackingManager.ClickAsync(ETrackCode.按钮点击,
                    1008000L, "素材管理-组件-APP或游戏-编辑-粘贴", mELocalMateriayType.GetAttachBinderData());

                #endregion

                //权限验证
                if (!InitSdk.IsLogined())
                {
                    return;
                }

                // The paste goes ahead only when the clipboard model was copied from this same
                // material type. Otherwise the handler returns without any message.
                if (CopyCutPasteHelper.GetModel().DataType != mELocalMateriayType)
                {
                    return;
                }

                var moduleBatchCopy = new ModuleBatchCopy();
                moduleBatchCopy.setmdeliveryMode(1);
                moduleBatchCopy.SetType(mELocalMateriayType, ELocalMateriayType.组件);
                // ClickSubmit does the paste when the dialog is confirmed. A true dialog result
                // then reloads the grid and sends the confirm tracking.
                moduleBatchCopy.ClickSubmit += ModuleBatchCopy_ClickSubmit;
                if (ShellWindow.PopupShowDialog("粘贴", moduleBatchCopy, Window.GetWindow(this)))
                {
                    RefreshData();

                    #region Tracking

                    TrackingManager.ClickAsync(ETrackCode.按钮点击,
                        1008001L, "素材管理-组件-APP或游戏-编辑-粘贴-确认", mELocalMateriayType.GetAttachBinderData());

                    #endregion
                }
            }
            catch (Exception exception)
            {
                LogHelper.LogError("素材粘贴按钮", exception);
            }
        }

        /// <summary>
        ///     粘贴确认，按目标账户并行粘贴
        /// </summary>
        private IResult ModuleBatchCopy_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup control)
        {
            // Casts back to the dialog that raised the event. The keys of Result.Data are the
            // target accounts to paste into.
            var batchControl = (ModuleBatchCopy) control;
            var destDic = batchControl.Result.Data;
            var data = CopyCutPasteHelper.GetModel();
            // The clipboard Indexs are grouped per database id, the same shape the copy and cut
            // handlers stored.
            var ModuleAndroidIOSAppItem = Convert(data.Indexs);

            var title = "粘贴";
            var progress = new Prilarix.Common.Progress(title, null);
            // The progress total is the number of copied items times the number of target
            // accounts. For example, 3 items pasted into 4 accounts gives 12 steps.
            var num = data.Indexs.Count * destDic.Keys.Count;
            progress.TotalValue = num;
            progress.SetValue(0);
            InitSdk.ProgressRun(progress, title, "正在处理...", customProgress =>
            {
                customProgress.ReportProgress(0, num);
                // Each target account is pasted in its own parallel iteration. Cancel is checked
                // only before an account starts, so accounts that are already running finish their
                // paste.
                Parallel.ForEach(destDic.Keys, acc =>
                {
                    if (progress.IsCancel)
                    {
                        return;
                    }

                    BComponentAndroidApp.Paste(acc, progress, data.EditType, ModuleAndroidIOSAppItem);
                });
                // Finish is skipped after a cancel, so the progress is not shown as completed.
                if (progress.IsCancel)
                {
                    return;
                }

                customProgress.Finish();
            }, null, 100);

            // Returns the dialog's own Result object as it is. The paste outcome shows only
            // through the progress.
            return batchControl.Result;
        }

        /// <summary>
        ///     复制
        /// </summary>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                #region TrackingManager

                TrackingManager.ClickAsync(ETrackCode.按钮点击,
                    1006000L, "素材管理-组件-APP或游戏-编辑-复制", mELocalMateriayType.GetAttachBinderData());

                #endregion

                //权限验证
                if (!InitSdk.IsLogined())
                {
                    return;
                }

                var count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    MessageHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }

                // Rejects selections of 5000 rows or more before anything is copied.
                if (count >= 5000)
                {
                    MessageHelper.ShowTip("复制数量不能超过5000条", "提示", false);
                    return;
                }

                CopyManager.CopyMateriay(GetKeys, Convert, count,
                    BComponentAndroidApp.mCopyColumn, mELocalMateriayType, CopyCutPasteType.复制,
                    BComponentAndroidApp.Copy);
            }
            catch (Exception exception)
            {
                LogHelper.LogError("素材复制按钮", exception);
            }
        }

        /// <summary>
        ///     恢复
        /// </summary>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                #region TrackingManager

                TrackingManager.ClickAsync(ETrackCode.按钮点击,
                    1009000L, "素材管理-组件-APP或游戏-编辑-恢复", mELocalMateriayType.GetAttachBinderData());

                #endregion

                //权限验证
                if (!InitSdk.IsLogined())
                {
                    return;
                }

                var count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    MessageHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }

                // RefreshData is passed as the callback, so the grid reloads after the restore.
                RestoreManager.Restore(GetSelectedKeys, count, mELocalMateriayType, BComponentAndroidApp.Restore, RefreshData);
            }
            catch (Exception exception)
            {
                LogHelper.LogError("素材恢复按钮", exception);
            }
        }

        /// <summary>
        ///     删除再添加
        /// </summary>
        private void JwButtonBoxItem_AddBatchAuto_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                #region TrackingManager

                TrackingManager.ClickAsync(ETrackCode.按钮点击,
                    1005001L, "素材管理-组件-APP或游戏-编辑-删除再添加",
                    mELocalMateriayType.GetAttachBinderData());

                #endregion

                //权限验证
                if (!InitSdk.IsLogined())
                {
                    return;
                }

                #region 批量删除再添加处理

                var count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    MessageHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }

                // Runs delete-and-re-add for the selection. Unlike restore, no refresh callback is
                // passed to DeleteManager.
                DeleteManager.DeleReAdd(GetSelectedKeys, count, mELocalMateriayType, BComponentAndroidApp.DeleteReAdd);

                #endregion
            }
            catch (Exception exception)
            {
                LogHelper.LogError("素材批量删除再添加按钮", exception);
            }
        }

        /// <summary>
        ///     删除
        /// </summary>
        private void JwButtonBoxItem_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                #region TrackingManager

                TrackingManager.ClickAsync(ETrackCode.按钮点击,
                    1005000L, "素材管理-组件-APP或游戏-编辑-删除", mELocalMateriayType.GetAttachBinderData());

                #endregion

                //权限验证
                if (!InitSdk.IsLogined())
                {
                    return;
                }

                var count = JwDataGrid_Content.SelectedCount;
                if (count == 0)
                {
                    MessageHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }

                // Delete also passes no refresh callback.
                DeleteManager.Delete(GetSelectedKeys, count, mELocalMateriayType, BComponentAndroidApp.Delete);
            }
            catch (Exception exception)
            {
                LogHelper.LogError("素材删除按钮", exception);
            }
        }

        #endregion

        #region 增加

        /// <summary>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                #region TrackingManager

                TrackingManager.ClickAsync(ETrackCode.按钮点击,
                    1003000L, "素材管理-组件-APP或游戏-编辑-增加", mELocalMateriayType.GetAttachBinderData());

                #endregion

                //权限验证
                if (!InitSdk.IsLogined())
                {
                    return;
                }

                // The add dialog calls ControlGetAddDics for each target with the entered values.
                // GetApp and SetSelecteApps let it show an app picker per account and remember the
                // apps chosen in it.
                var window = new ComponentAutoAdd(ELocalMateriayType.组件_APP或游戏, ControlGetAddDics);
                window.GetSize += AutoEdit_GetSize;
                window.GetApp += window_OnGetApp;
                window.SetSelecteApps += window_OnSetSelecteApps;
                if (ShellWindow.PopupShowDialog(mELocalMateriayType.GetAttachBinderData() + "-新增", window,
                    Window.GetWindow(this)))
                {
                    // The grid refreshes only when the dialog returns true.
                    RefreshMethod();
                }

                // The reset runs whether the dialog was confirmed or cancelled, so apps chosen in
                // one add session do not carry over to the next.
                mSetAppInfo = new Dictionary<long, ModuleAndroidIOSAppItem>();
            }
            catch (Exception exception)
            {
                LogHelper.LogError("素材增加按钮", exception);
            }
        }

        /// <summary>
        ///     设置尺寸问题
        /// </summary>
        private List<Size> AutoEdit_GetSize(double width, double height)
        {
            try
            {
                // Returns one size equal to the requested width and height. No list of allowed
                // sizes is looked up.
                return new List<Size> { new Size { Width = width, Height = height } };
            }
            catch (Exception exception)
            {
                LogHelper.LogError("获取组件尺寸Size", exception);
                return null;
            }
        }

        /// <summary>
        ///     读取编辑器默认配置
        /// </summary>
        private Dictionary<long, Dictionary<string, object>> window_OnGetApp(List<long> accList)
        {
            try
            {
                //处理返回的数据
                var dic = new Dictionary<long, Dictionary<string, object>>();
                // Builds one app picker per requested account. Each is labelled with the account
                // name followed by its id in parentheses, for example "name(1001)".
                foreach (var accId in accList)
                {
                    var accName = BAccount.GetAccountName(accId, true);
                    var autoEdit = new ModuleAndroidIOSApp();
                    // Hides the link section, fixes the app type to key "0" and disables it, so
                    // the picker offers only that type.
                    autoEdit.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                    autoEdit.JwGroupBox_AppType.SetSelectedByKey(new[] {"0"});
                    autoEdit.JwGroupBox_AppType.IsEnabled = false;
                    autoEdit.SetAccId(accId, EObjectiveType.应用下载);
                    ModuleAndroidIOSAppItem ModuleAndroidIOSAppItem = null;
                    // TryGetValue leaves the item null when no app has been chosen for this
                    // account yet, and SetValue then receives null.
                    mSetAppInfo.TryGetValue(accId, out ModuleAndroidIOSAppItem);
                    autoEdit.SetValue(ModuleAndroidIOSAppItem, true);
                    dic[accId] = new Dictionary<string, object>
                        {{accName + "(" + accId + ")", autoEdit}};
                }

                return dic;
            }
            catch (Exception exception)
            {
                LogHelper.LogError("读取编辑器默认配置", exception);
                return null;
            }
        }

        /// <summary>
        ///     添加时复制应用
        /// </summary>
        private void window_OnSetSelecteApps(Dictionary<long, ModuleAndroidIOSAppItem> obj)
        {
            // Replaces the whole dictionary, so each call drops the apps set by earlier calls.
            mSetAppInfo = obj;
        }

        /// <summary>
        ///     控件资源处理
        /// </summary>
        private bool ControlGetAddDics(long key, Dictionary<long, List<long>> dic, Dictionary<string, object> values,
            int type)
        {
            // Collects the column values for one new component; key is the target the add dialog
            // passes, dic holds the bound keys and type picks the bind level. App-derived values
            // are written first. Plain editor values then overwrite any same column. The level and
            // bindings are added last.
            var controlDateDics = new Dictionary<SqlColumn, object>();

            #region 1.通用字段输入

            // Columns of the editor table, used to resolve the names found in values and in the
            // app's ColumnDic.
            var columns = ComponentAndroidAppEditor.GetColumns().ToList();

            #region 设置了应用的数据

            object obj;
            if (values.TryGetValue(ComponentAndroidAppEditor.Appid.Name, out obj))
            {
                // The Appid entry holds the app selector model, which is deserialized here, not a
                // plain id.
                var app = MyJson.Deserialize<AndroidAppSelectorModel>(obj);
                if (app != null)
                {
                    // ColumnDic takes priority. When it is present, AppInfoDic is not read even if
                    // it is set.
                    if (app.ColumnDic != null)
                    {
                        foreach (var item in app.ColumnDic.Keys)
                        {
                            var column = columns.Find(a => a.Name.Equals(item));
                            if (column is null)
                            {
                                LogHelper.LogError($"editor下未找到{item}字段");
                                continue;
                            }

                            controlDateDics[(SqlColumn) column] = app.ColumnDic[item];
                            Dictionary<long, string> urlDic;
                            // A per-account URL in MuiltyUrlDic replaces the shared ColumnDic
                            // value for the same column. For example, a shared value A with
                            // MuiltyUrlDic[column][key] = B stores B for this key.
                            if (app.MuiltyUrlDic != null && app.MuiltyUrlDic.TryGetValue(item, out urlDic))
                            {
                                if (urlDic.TryGetValue(key, out var url))
                                {
                                    controlDateDics[(SqlColumn) column] = url;
                                }
                            }
                        }
                    }
                    else if (app.AppInfoDic != null)
                    {
                        // Otherwise the app chosen for this account fills Appid and Channelid. The
                        // other app columns are read from the local app and channel-package tables
                        // by package key.
                        if (app.AppInfoDic.TryGetValue(key, out var ModuleAndroidIOSAppItem) && ModuleAndroidIOSAppItem != null)
                        {
                            controlDateDics[ComponentAndroidAppEditor.Appid] = ModuleAndroidIOSAppItem.appKey;
                            controlDateDics[ComponentAndroidAppEditor.Channelid] = ModuleAndroidIOSAppItem.packageKey;

                            var cm = MaterialAndroidApp.Select();
                            cm.InnerJoin(MaterialAndroidAppChannelPackage,
                                new ColumnPair(MaterialAndroidApp.AppId, MaterialAndroidAppChannelPackage.AppId));
                            cm.WhereBuilder = MaterialAndroidAppChannelPackage.PackageKey ==
                                              ModuleAndroidIOSAppItem.packageKey;
                            // Runs against the database for this key. If several rows match, the
                            // last row's values win. If none match, the eight columns stay unset.
                            foreach (var item in cm.ExecuteDataReader(DBKeyHelper.GetDBIndex(key)).Read())
                            {
                                controlDateDics[ComponentAndroidAppEditor.Apppackagename] =
                                    item[MaterialAndroidApp.PackageName];
                                controlDateDics[ComponentAndroidAppEditor.Appname] =
                                    item[MaterialAndroidApp.AppName];
                                controlDateDics[ComponentAndroidAppEditor.Apppic] =
                                    item[MaterialAndroidApp.AppIcon];
                                controlDateDics[ComponentAndroidAppEditor.Appdownloadurl] =
                                    item[MaterialAndroidAppChannelPackage.AndroidDownloadUrl];
                                controlDateDics[ComponentAndroidAppEditor.Appdeveloper] =
                                    item[MaterialAndroidApp.Developers];
                                controlDateDics[ComponentAndroidAppEditor.Appversionname] =
                                    item[MaterialAndroidAppChannelPackage.PackageVersion];
                                controlDateDics[ComponentAndroidAppEditor.Apppermission] =
                                    item[MaterialAndroidApp.PermissionDetailUrl];
                                controlDateDics[ComponentAndroidAppEditor.Appprivacy] =
                                    item[MaterialAndroidApp.PrivacyPolicyUrl];
                            }
                        }
                        else
                        {
                            // With no app for this account, the eight app columns are written as
                            // null, so the new component carries no app data.
                            controlDateDics[ComponentAndroidAppEditor.Apppackagename] = null;
                            controlDateDics[ComponentAndroidAppEditor.Appname] = null;
                            controlDateDics[ComponentAndroidAppEditor.Apppic] = null;
                            controlDateDics[ComponentAndroidAppEditor.Appdownloadurl] = null;
                            controlDateDics[ComponentAndroidAppEditor.Appdeveloper] = null;
                            controlDateDics[ComponentAndroidAppEditor.Appversionname] = null;
                            controlDateDics[ComponentAndroidAppEditor.Apppermission] = null;
                            controlDateDics[ComponentAndroidAppEditor.Appprivacy] = null;
                        }
                    }
                }
            }

            #endregion

            // Plain editor values are copied next. Names without a matching column are logged and
            // skipped, and Appid is skipped because it was expanded above.
            foreach (var item in values.Keys)
            {
                var column = columns.Find(a => a.Name.Equals(item));
                if (column is null)
                {
                    LogHelper.LogError($"editor下未找到{item}字段");
                    continue;
                }

                if (!item.Equals(ComponentAndroidAppEditor.Appid.Name))
                {
                    controlDateDics[(SqlColumn) column] = values[item];
                }
            }

            #endregion

            // Add is used here, so values must not already contain the ComponentLevel or
            // ComponentBindings column.
            switch (type)
            {
                // Type 0 stores level 1, and bindings holds the key itself.
                case 0:
                    controlDateDics.Add(ComponentAndroidAppEditor.ComponentLevel, 1);
                    controlDateDics.Add(ComponentAndroidAppEditor.ComponentBindings, key);
                    break;
                // Type 1 stores level 2, and bindings is the JSON list of dic keys. For example,
                // keys 10 and 11 give [10,11].
                case 1:
                    controlDateDics.Add(ComponentAndroidAppEditor.ComponentLevel, 2);
                    controlDateDics.Add(ComponentAndroidAppEditor.ComponentBindings,
                        MyJson.SerializeObject(dic.Keys.ToList()));
                    break;
                // Type 2 stores level 3, and bindings is all dic values flattened, with null lists
                // skipped. For example, {10:[1,2], 11:null} gives [1,2]. Any other type adds
                // neither column.
                case 2:
                    controlDateDics.Add(ComponentAndroidAppEditor.ComponentLevel, 3);
                    var bindList = new List<long>();
                    foreach (var itemList in dic.Values)
                    {
                        if (itemList != null)
                        {
                            bindList.AddRange(itemList);
                        }
                    }

                    controlDateDics.Add(ComponentAndroidAppEditor.ComponentBindings, MyJson.SerializeObject(bindList));
                    break;
            }

            // The boolean from AddNew is what the add dialog receives for this key.
            return BComponentAndroidApp.AddNew(key, controlDateDics);
        }

        #endregion

        #region 导出

        /// <summary>
        ///     导出数据
        /// </summary>
        private void Button_ExportClick(object sender, RoutedEventArgs e)
        {
            try
            {
                #region TrackingManager

                TrackingManager.ClickAsync(ETrackCode.按钮点击,
                    1012000L, "素材管理-组件-APP或游戏-导出", mELocalMateriayType.GetAttachBinderData());

                #endregion

                //权限验证
                if (!InitSdk.IsLogined())
                {
                    return;
                }

                // Only selected rows are exported. This count is both the progress total and the
                // base for the failure count.
                var exportCount = GetSelectedCount();
                if (exportCount == 0)
                {
                    MessageHelper.ShowTip("请选择要操作的数据", "提示", false);
                    return;
                }

                // The dialog opens in the last export folder and proposes a numbered file name
                // there.
                var exportPath = AppConfig.Method.GetExportPathEvent();
                var fileName = string.Empty;
                var saveFileDialog = new Microsoft.Win32.SaveFileDialog
                {
                    InitialDirectory = exportPath,
                    FileName = FileHelper.FileAttachNum_FileName(exportPath, "组件APP或游戏", ".csv"),
                    DefaultExt = ".csv",
                    Filter = "CSV文件|*.csv",
                    RestoreDirectory = true
                };
                if (saveFileDialog.ShowDialog() == false)
                {
                    return;
                }

                var fileInfo = new FileInfo(saveFileDialog.FileName);
                // The chosen folder is remembered for the next export before anything is written.
                AppConfig.Method.SetExportPathEvent(fileInfo.DirectoryName);
                fileName = saveFileDialog.FileName;
                var columnsList = new List<ExGridDataColumn>();
                var columns = JwDataGrid_Content.GetJwColumns();
                if (columns == null || columns.Count <= 0)
                {
                    return;
                }

                // Only visible columns are exported. The EditorTag and LocalStatus status columns
                // are left out, compared case-insensitively by name.
                foreach (var item in columns)
                {
                    if (item.Visibility != Visibility.Visible)
                    {
                        continue;
                    }

                    if (item.Column.Name.ToLower().Equals(ComponentAndroidAppEditor.EditorTag.Name.ToLower()))
                    {
                        continue;
                    }

                    if (item.Column.Name.ToLower().Equals(ComponentAndroidAppEditor.LocalStatus.Name.ToLower()))
                    {
                        continue;
                    }

                    columnsList.Add(item);
                }

                var title = "组件导出";
                // The export runs as a task. The column list and file name it uses are fixed
                // before the task starts.
                InitSdk.TaskRun(title, "正在导出...", (p) =>
                {
                    var pCount = 0;
                    var pOkCount = 0;
                    p.ReportProgress(0, exportCount);
                    // FileMode.Create overwrites an existing file of the same name.
                    using (var stream = new FileStream(fileName, FileMode.Create))
                    {
                        using (var streamWriter = new StreamWriter(stream, Encoding.Default))
                        {
                            using (var csvWriter = new CsvHelper.CsvWriter(streamWriter, CSVConfig.GetConfig("中文")))
                            {
                                // With no exportable columns, the task returns after creating the
                                // file. FinishExport and the export tracking are then skipped.
                                if (columnsList == null || columnsList.Count == 0)
                                {
                                    return;
                                }

                                foreach (var item in columnsList)
                                {
                                    csvWriter.WriteField(AccountExportHelper.GetTitleIgnoreReport(ELocalMateriayType.组件_APP或游戏, item));
                                }

                                csvWriter.NextRecord();
                                // The selected keys are read again here, inside the task, and the
                                // grid returns their rows.
                                foreach (var item in JwDataGrid_Content.GetDataRow(
                                    JwDataGrid_Content.GetSelectedKeys().ToArray()))
                                {
                                    pCount++;
                                    pOkCount++;
                                    foreach (var item1 in columnsList)
                                    {
                                        // Null cells become empty fields. Other cells are
                                        // formatted by GetIdeaContent according to their SQL
                                        // column.
                                        var content = item[item1.Column];
                                        if (content == null)
                                        {
                                            csvWriter.WriteField(string.Empty);
                                        }
                                        else
                                        {
                                            var value =
                                                AccountExportHelper.GetIdeaContent((SqlColumn) item1.Column.Column, content);
                                            csvWriter.WriteField(value);
                                        }
                                    }

                                    p.ReportProgress(pCount, exportCount, pOkCount);
                                    csvWriter.NextRecord();
                                }
                            }
                        }
                    }

                    // Every written row counts as a success, so the failure figure is exportCount
                    // minus the rows written. For example, 10 selected and 10 written gives 0
                    // failures.
                    p.FinishExport(pOkCount, exportCount - pOkCount, fileName, title, "导出完成");
                    TrackingManager.ClickAsync(ETrackCode.数据导出,
                        1002003L, "素材管理-组件-APP或游戏-导出", mELocalMateriayType.GetAttachBinderData());
                }, null, 0);
            }
            catch (Exception exception)
            {
                LogHelper.LogError("素材导出按钮", exception);
            }
        }

        #endregion

        #endregion

        #region 基础数据 / 方法

        /// <summary>
        /// </summary>
        private Command CreateCommand()
        {
            // Selects the display columns from the editor table. The inner joins keep only
            // components that have both a component-list entry and an account. The left join to
            // report statistics keeps components that have no statistics.
            var commandModel = ComponentAndroidAppEditor.Select(BComponentAndroidApp.DisplayColumn.Values.ToArray());
            commandModel.InnerJoin(HuiChuanDb.ComponentList,
                new ColumnPair(ComponentAndroidAppEditor.ComponentID, HuiChuanDb.ComponentList.ComponentId));
            commandModel.InnerJoin(HuiChuanDb.Account,
                new ColumnPair(HuiChuanDb.ComponentList.AccountId, HuiChuanDb.Account.AccountId));
            commandModel.LeftJoin(ComponentReportStatis,
                new ColumnPair(HuiChuanDb.ComponentList.ComponentId, ComponentReportStatis.ComponentId));
            return commandModel;
        }

        /// <summary>
        /// </summary>
        private SearchIndex[] OnJwDataGrid_GetIndex(ExGridDataCondition condition)
        {
            try
            {
                // Keeps the condition so that its Where can be copied onto each index.
                lastCondition = condition;
                var indexList = new List<SearchIndex>();
                // Builds one SearchIndex per selected tree item, pointing at that account's
                // database. With nothing selected the array is empty.
                foreach (var item in SelectTreeItems)
                {
                    var index = new SearchIndex
                    {
                        Index = DBKeyHelper.GetDBIndex(item.accId)
                    };
                    if (lastCondition != null && lastCondition.Where != null)
                    {
                        index.Where = lastCondition.Where;
                    }

                    indexList.Add(index);
                    DBKeyHelper.ReportStatis(ComponentReportStatis, index.Index);
                }

                // The grid's sort is pushed into the cache before the cache is asked for rows.
                mSearchCache.Sort = condition.Sort;
                return indexList.ToArray();
            }
            catch (Exception exception)
            {
                LogHelper.LogError("组件数据Grid_GetSearchIndex", exception);
                return null;
            }
        }

        /// <summary>
        ///     获取组件批量操作参数
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> GetControlMethodListen()
        {
            // Builds one SelectedIndex per database id from the grouped selection. On failure the
            // error is logged and the entries built so far are returned, never null.
            var selects = new List<SelectedIndex<long>>();
            try
            {
                var dataSelected = Convert(JwDataGrid_Content.GetSelectedKeys());
                foreach (var item in dataSelected)
                {
                    selects.Add(new SelectedIndex<long>(8, item.Key, item.Value));
                }
            }
            catch (Exception exception)
            {
                LogHelper.LogError("获取组件批量操作参数", exception);
            }

            return selects;
        }

        /// <summary>
        /// </summary>
        private void AutoEdit_ControlChangedEvent(string controlName, JwReturnData returnData)
        {
            try
            {
                // Fills the column map on first use; later events reuse it.
                if (AutoEditControlColumns == null)
                {
                    FillmComSourceDic();
                }

                // Events where the value did not change are ignored.
                if (!returnData.IsChanged)
                {
                    return;
                }

                // An empty value is ignored when more than one row is selected, so a blank field
                // does not clear that column on every selected row.
                if (string.IsNullOrEmpty(returnData.Value) && GetSelectedCount() > 1)
                {
                    return;
                }

                // ControlHelper.GetName turns the control name into a column name. Names with no
                // mapped column are logged and dropped.
                var name = ControlHelper.GetName(controlName);
                if (!AutoEditControlColumns.TryGetValue(name, out var column))
                {
                    LogHelper.LogError($"没找到{name}的SqlColumns");
                    return;
                }

                // EditManager receives delegates rather than values. It reads the count and the
                // per-database selection itself, saves through UpdataEditor and refreshes through
                // ControlChangedDicMethodListen.
                EditManager.EditorMethod(column.Column, returnData.Value, GetSelectedCount, GetControlMethodListen,
                    ControlChangedDicMethodListen, BComponentAndroidApp.UpdataEditor);
            }
            catch (Exception exception)
            {
                LogHelper.LogError("编辑器修改对应的属性", exception);
            }
        }

        /// <summary>
        /// </summary>
        private void AutoEdit_OnControlValueChangedDicEvent(string controlName, Dictionary<long, string> values)
        {
            try
            {
                // Unlike the single-value handler, this one does not fill the column map. It does
                // nothing until another editor event has filled it.
                if (AutoEditControlColumns == null || values == null || values.Count == 0 || string.IsNullOrEmpty(controlName))
                {
                    return;
                }

                var name = ControlHelper.GetName(controlName);
                if (!AutoEditControlColumns.TryGetValue(name, out var column))
                {
                    LogHelper.LogError($"没找到{name}的SqlColumn");
                    return;
                }

                // The values dictionary maps long keys to their own values, so each key can get a
                // different value in one batch save.
                EditManager.EditBatchMethod(column.Column, values, GetSelectedCount, GetControlMethodListen,
                    ControlChangedDicMethodListen, BComponentAndroidApp.UpdataEditor);
            }
            catch (Exception exception)
            {
                LogHelper.LogError("编辑器修改对应属性", exception);
            }
        }

        /// <summary>
        ///     选中组件后把数据回填到编辑器
        /// </summary>
        private void AutoEdit_SetControlValue(string obj)
        {
            try
            {
                if (AutoEditControlColumns == null)
                {
                    FillmComSourceDic();
                }

                // Reads the editor columns plus Channelid, EditorTag, LocalStatus and
                // ComponentBindings, which the code below needs but which are not editor fields of
                // their own.
                var selectColumns = AutoEditControlColumns.Values.ToList();
                selectColumns.Add(ComponentAndroidAppEditor.Channelid);
                selectColumns.Add(ComponentAndroidAppEditor.EditorTag);
                selectColumns.Add(ComponentAndroidAppEditor.LocalStatus);
                selectColumns.Add(ComponentAndroidAppEditor.ComponentBindings);
                var command = ComponentAndroidAppEditor.Select(selectColumns.ToArray());
                // These columns are folded into the Appid JSON or used elsewhere. They get no
                // entry of their own in the list passed to SetValues.
                var ignoreNames = new List<string>
                {
                    ComponentAndroidAppEditor.EditorTag.Name,
                    ComponentAndroidAppEditor.Appname.Name,
                    ComponentAndroidAppEditor.Apppic.Name,
                    ComponentAndroidAppEditor.Appdownloadurl.Name,
                    ComponentAndroidAppEditor.Appversionname.Name,
                    ComponentAndroidAppEditor.Appdeveloper.Name,
                    ComponentAndroidAppEditor.Appprivacy.Name,
                    ComponentAndroidAppEditor.Apppermission.Name,
                    ComponentAndroidAppEditor.Channelid.Name,
                    ComponentAndroidAppEditor.Apppackagename.Name,
                    ComponentAndroidAppEditor.MaterialLibRelations.Name
                };
                // The argument has the form "accId_componentId", for example "12_345" for account
                // 12 and component 345. Any other number of parts returns without a change.
                var keys = obj.Split('_');
                if (keys == null || keys.Length != 2)
                {
                    return;
                }

                // Parts that cannot be parsed become 0.
                var accId = MyConvert.ToLong(keys[0], 0L);
                var componentId = MyConvert.ToLong(keys[1], 0L);
                command.WhereBuilder = ComponentAndroidAppEditor.ComponentID == componentId;
                var reader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
                // Any result other than exactly one row clears the editor.
                if (reader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }

                var row = reader.Read().First();
                var valueList = new List<string>();
                // The list is positional. It gets one entry per non-ignored column, in the map's
                // enumeration order.
                foreach (var column in AutoEditControlColumns.Values)
                {
                    if (column.Column.Name.Equals(ComponentAndroidAppEditor.Status.Name))
                    {
                        // Status is shown as the label of its EComponentStatus value, or as empty
                        // when null.
                        var status = row[column.Column];
                        valueList.Add(status.Value == null
                            ? ""
                            : ((EComponentStatus) MyConvert.ToInt(status, 0)).GetAttachBinderData());
                    }
                    else if (column.Column.Name.Equals(ComponentAndroidAppEditor.ComponentLevel.Name))
                    {
                        // Level 0 shows unbound and level 1 shows the account label. Higher levels
                        // show the bindings count with the level label. For example, level 2 with
                        // bindings [5,6,7] gives "3个" plus the level-2 label, and an empty list
                        // gives "无".
                        var level = (int) row[column.Column];
                        if (level == 0)
                        {
                            valueList.Add("未绑定");
                        }
                        else if (level == 1)
                        {
                            valueList.Add(EComponentBindLevel.账户_Account.GetAttachBinderData());
                        }
                        else
                        {
                            var bindings = MyJson.Deserialize<List<long>>(
                                (string) row[ComponentAndroidAppEditor.ComponentBindings], new List<long>());
                            if (bindings.Count == 0)
                            {
                                valueList.Add("无");
                            }
                            else
                            {
                                valueList.Add(string.Format("{0}个{1}", bindings.Count,
                                    ((EComponentBindLevel) level).GetAttachBinderData()));
                            }
                        }
                    }
                    else if (!ignoreNames.Contains(column.Column.Name))
                    {
                        // Appid is sent as one JSON object that carries all eleven app fields,
                        // keyed by column name.
                        if (column.Column.Name.Equals(ComponentAndroidAppEditor.Appid.Name))
                        {
                            var appValues = new Dictionary<string, string>();
                            appValues[ComponentAndroidAppEditor.EditorTag.Name] = (string) row[ComponentAndroidAppEditor.EditorTag];
                            appValues[ComponentAndroidAppEditor.Appname.Name] = (string) row[ComponentAndroidAppEditor.Appname];
                            appValues[ComponentAndroidAppEditor.Apppic.Name] = (string) row[ComponentAndroidAppEditor.Apppic];
                            appValues[ComponentAndroidAppEditor.Appdownloadurl.Name] = (string) row[ComponentAndroidAppEditor.Appdownloadurl];
                            appValues[ComponentAndroidAppEditor.Appversionname.Name] = (string) row[ComponentAndroidAppEditor.Appversionname];
                            appValues[ComponentAndroidAppEditor.Appdeveloper.Name] = (string) row[ComponentAndroidAppEditor.Appdeveloper];
                            appValues[ComponentAndroidAppEditor.Appprivacy.Name] = (string) row[ComponentAndroidAppEditor.Appprivacy];
                            appValues[ComponentAndroidAppEditor.Apppermission.Name] = (string) row[ComponentAndroidAppEditor.Apppermission];
                            appValues[ComponentAndroidAppEditor.Appid.Name] = (string) row[ComponentAndroidAppEditor.Appid];
                            appValues[ComponentAndroidAppEditor.Channelid.Name] = (string) row[ComponentAndroidAppEditor.Channelid];
                            appValues[ComponentAndroidAppEditor.Apppackagename.Name] = (string) row[ComponentAndroidAppEditor.Apppackagename];
                            valueList.Add(MyJson.SerializeObject(appValues));
                        }
                        else
                        {
                            valueList.Add((string) row[column.Column]);
                        }
                    }
                }

                // LocalStatus is passed to SetError with key 0.
                AutoEdit.SetValues(valueList);
                AutoEdit.SetError(0L, (string) row[ComponentAndroidAppEditor.LocalStatus]);
            }
            catch (Exception exception)
            {
                LogHelper.LogError("编辑器回填组件数据", exception);
            }
        }

        /// <summary>
        ///     准备数据
        /// </summary>
        private void FillmComSourceDic()
        {
            try
            {
                // Keeps only the config names that exactly match an editor column. A failure
                // partway leaves a partly filled map.
                var configNames = AutoEdit.GetConfigNames();
                AutoEditControlColumns = new Dictionary<string, SqlColumn>();
                var sqlColumn = ComponentAndroidAppEditor.GetColumns().ToList();
                foreach (var item in configNames)
                {
                    var find = sqlColumn.Find(a => a.Name.Equals(item));
                    if (find is not null)
                    {
                        AutoEditControlColumns[item] = (SqlColumn) find;
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.LogError("准备映射关系", exception);
            }
        }

        /// <summary>
        ///     读取选中组件的应用配置
        /// </summary>
        private Dictionary<long, Dictionary<string, object>> AutoEdit_OnGetApp()
        {
            try
            {
                // An empty selection yields an empty dictionary.
                var selects = GetControlMethodListen();
                if (selects == null)
                {
                    return null;
                }

                var dic = new Dictionary<long, Dictionary<string, object>>();
                var accNames = new Dictionary<long, string>();
                foreach (var item in selects)
                {
                    // Account names are looked up once per account within this call.
                    if (!accNames.TryGetValue(item.accId, out var accName))
                    {
                        accName = BAccount.GetAccountName(item.accId, true);
                        accNames[item.accId] = accName;
                    }

                    // Only the first selected component of each account is read to preset that
                    // account's picker.
                    var row = BComponentAndroidApp.GetAndroidApps(item.accId, item.keys[0]);
                    if (row.HasValue)
                    {
                        var autoEdit = new ModuleAndroidIOSApp();
                        autoEdit.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                        autoEdit.SetAccId(item.accId, EObjectiveType.应用下载);
                        // The flag passed to SetValue is true only when EditorTag is 1. Any other
                        // value, or one that cannot be parsed, counts as false.
                        autoEdit.SetValue(GetAppItem(row, item.accId),
                            MyConvert.ToInt((string) row.Value[ComponentAndroidAppEditor.EditorTag], 0) == 1);
                        autoEdit.JwGroupBox_AppType.SetSelectedByKey(new[] {"0"});
                        autoEdit.JwGroupBox_AppType.IsEnabled = false;
                        dic[item.accId] = new Dictionary<string, object>
                            {{accName + "(" + item.accId + ")", autoEdit}};
                    }
                }

                return dic;
            }
            catch (Exception exception)
            {
                LogHelper.LogError("读取组件应用配置", exception);
                return null;
            }
        }

        /// <summary>
        ///     组件行数据转为应用信息
        /// </summary>
        private ModuleAndroidIOSAppItem GetAppItem(DataReaderItem? row, long accId)
        {
            try
            {
                if (!row.HasValue)
                {
                    return null;
                }

                var appItem = new ModuleAndroidIOSAppItem();
                var data = row.Value;
                // Reads the relation list from JSON, defaulting to an empty list, and keeps the
                // first entry with LibType 2. That entry's LibId is the package key.
                var relation = MyJson.Deserialize<List<MaterialLibRelationVo>>(
                        (string) data[ComponentAndroidAppEditor.MaterialLibRelations], new List<MaterialLibRelationVo>())
                    .Find(a => a.LibType == 2);
                long appKey = 0L;
                if (relation != null)
                {
                    // Looks up the app id that owns that package in this account's database. No
                    // row gives 0.
                    var command = MaterialAndroidAppChannelPackage.Select(MaterialAndroidAppChannelPackage.AppId);
                    command.WhereBuilder = MaterialAndroidAppChannelPackage.PackageKey == relation.LibId;
                    appKey = MyConvert.ToLong(command.ExecuteScalar(DBKeyHelper.GetDBIndex(accId)), 0L);
                }

                // Without a relation, appKey and packageKey are both 0, while the text fields
                // still come from the row.
                appItem.appKey = appKey;
                appItem.packageKey = relation == null ? 0L : relation.LibId;
                appItem.appLogo = (string) data[ComponentAndroidAppEditor.Apppic];
                appItem.appName = (string) data[ComponentAndroidAppEditor.Appname];
                appItem.developer = (string) data[ComponentAndroidAppEditor.Appdeveloper];
                appItem.downloadUrl = (string) data[ComponentAndroidAppEditor.Appdownloadurl];
                appItem.packageName = (string) data[ComponentAndroidAppEditor.Apppackagename];
                appItem.permission = (string) data[ComponentAndroidAppEditor.Apppermission];
                appItem.privacy = (string) data[ComponentAndroidAppEditor.Appprivacy];
                appItem.versionName = (string) data[ComponentAndroidAppEditor.Appversionname];
                return appItem;
            }
            catch (Exception exception)
            {
                LogHelper.LogError("组件转换应用信息", exception);
                return null;
            }
        }

        /// <summary>
        ///     批量修改选中组件的应用
        /// </summary>
        private void AutoEdit_OnSelecteApps(Dictionary<long, ModuleAndroidIOSAppItem> appInfo)
        {
            try
            {
                var syncRoot = "修改组件应用";
                // The selection is grouped per database id, and appInfo is indexed by the same
                // ids.
                var keys = GetSelectedKeys();
                if (keys == null)
                {
                    return;
                }

                var title = "修改应用";
                InitSdk.TaskRun(title, "正在处理...", customProgress =>
                {
                    customProgress.ReportProgress(0, keys.Count);
                    var count = 0;
                    // This progress object is separate from customProgress. It carries the cancel
                    // flag into AppChanged and the loop.
                    var progress = new Prilarix.Common.Progress(title, null);
                    Parallel.ForEach(keys, item =>
                    {
                        if (progress.IsCancel)
                        {
                            return;
                        }

                        var appModel = new AndroidAndIOSAppModel();
                        // Ids whose picker returned no app are skipped.
                        if (appInfo[item.Key] == null)
                        {
                            return;
                        }

                        appModel.appKey = appInfo[item.Key].appKey;
                        appModel.packageKey = appInfo[item.Key].packageKey;
                        appModel.packageName = appInfo[item.Key].packageName;
                        appModel.appName = appInfo[item.Key].appName;
                        appModel.appLogo = appInfo[item.Key].appLogo;
                        appModel.downloadUrl = appInfo[item.Key].downloadUrl;
                        appModel.versionName = appInfo[item.Key].versionName;
                        appModel.developer = appInfo[item.Key].developer;
                        appModel.privacy = appInfo[item.Key].privacy;
                        appModel.permission = appInfo[item.Key].permission;
                        // Each database id is handled in its own parallel iteration. The counts
                        // returned by AppChanged are summed under the lock.
                        var result = BComponentAndroidApp.AppChanged(item.Key, item.Value, appModel, progress);
                        lock (syncRoot)
                        {
                            count += result;
                        }
                    });
                    if (progress.IsCancel)
                    {
                        return;
                    }

                    customProgress.Finish();
                }, null, 100);
                // Refreshes the grid and reloads the editor once TaskRun returns.
                ControlChangedDicMethodListen();
            }
            catch (Exception exception)
            {
                LogHelper.LogError("修改组件应用", exception);
            }
        }

        /// <summary>
        ///     组件类型切换时清空素材库关联
        /// </summary>
        private void AutoEdit_CommponetTypeChangedEvent(int type)
        {
            // Type 0 clears MaterialLibRelations on every selected component through the normal
            // editor save path. Other types change nothing here.
            if (type == 0)
            {
                EditManager.EditorMethod(ComponentAndroidAppEditor.MaterialLibRelations, "", GetSelectedCount,
                    GetControlMethodListen, ControlChangedDicMethodListen, BComponentAndroidApp.UpdataEditor);
            }
        }

        #endregion

        #region 表格数据

        /// <summary>
        /// </summary>
        private IJwDataGridItem[] JwDataGrid_Content_LoadData(ExGridDataCondition condition)
        {
            // Each grid load rebuilds the per-account indexes from the current tree selection
            // before rows are read.
            var items = mSearchCache.GetIndexs<ComponentAndroidAppItem>(OnJwDataGrid_GetIndex(condition));
            return items;
        }

        /// <summary>
        ///     初始化Grid
        /// </summary>
        public void InitGridColoumn()
        {
            try
            {
                var columnList = GetColumns(out var showIndex);
                // The default sort is EditorTag, descending. The trailing numbers are grid
                // settings passed as they are.
                var mSort = new ExGridDataSort(ComponentAndroidAppEditor.EditorTag, ListSortDirection.Descending);
                JwDataGrid_Content.InitDataGrid(mSearchCache, columnList, mSort, showIndex, 100, 50, 2000);
            }
            catch (Exception exception)
            {
                LogHelper.LogError("InitGridColoumn", exception);
            }
        }

        /// <summary>
        ///     获取列配置
        /// </summary>
        /// <returns></returns>
        private List<ExGridDataColumn> GetColumns(out int showIndex)
        {
            // The configured column order decides the order of all columns after the two status
            // columns.
            var lsitColumnConfig = ColumnConfigHelper.GetColumnConfig(ColumnConfigEnumList, out var defaultShowIndex);
            var columns = new List<ExGridDataColumn>();
            // The shared search types are reset here and refilled alongside the columns.
            AdvColumnTypes = new List<MSearchColumnType>();
            GetStatusColumn(ComponentAndroidAppEditor.LocalStatus, out var columnLocalStatus,
                out var searchColumnTypeLocalStatus);
            if (columnLocalStatus != null)
            {
                // LocalStatus goes first and EditorTag second, ahead of every configured column.
                columns.Insert(0, columnLocalStatus);
            }

            if (searchColumnTypeLocalStatus != null)
            {
                AdvColumnTypes.Add(searchColumnTypeLocalStatus);
            }

            GetStatusColumn(ComponentAndroidAppEditor.EditorTag, out var columnEditorTag, out var searchColumnTypeEditorTag);
            if (columnEditorTag != null)
            {
                columns.Insert(1, columnEditorTag);
            }

            if (searchColumnTypeEditorTag != null)
            {
                AdvColumnTypes.Add(searchColumnTypeEditorTag);
            }

            // showIndex starts at 3 and grows by one for each displayable configured column marked
            // fixed. For example, two such columns give 5. The helper's defaultShowIndex is not
            // used.
            showIndex = 3;
            foreach (var item in lsitColumnConfig)
            {
                // Config names are lower-cased to match the DisplayColumn keys. Names not found
                // there are skipped entirely.
                if (BComponentAndroidApp.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out var column))
                {
                    #region 列构造

                    GetStatusColumn(column, out var columnTemp, out var searchColumnTypeTemp);
                    if (columnTemp != null)
                    {
                        // The width from the saved config replaces the column's default width.
                        columnTemp.Width = item.Width;
                        columns.Add(columnTemp);
                    }

                    if (searchColumnTypeTemp != null)
                    {
                        AdvColumnTypes.Add(searchColumnTypeTemp);
                    }

                    if (item.IsFixed)
                    {
                        showIndex++;
                    }

                    #endregion
                }
            }

            return columns;
        }

        /// <summary>
        /// </summary>
        /// <param name="Column">列信息</param>
        /// <param name="column">返回的列</param>
        /// <param name="searchColumnType">搜索列</param>
        private void GetStatusColumn(SqlColumn Column, out ExGridDataColumn column, out MSearchColumnType searchColumnType)
        {
            try
            {
                column = null;
                searchColumnType = null;
                // The switch matches the lower-cased column name.
                var columnName = Column.Name.ToLower();
                switch (columnName)
                {
                    // LocalStatus and EditorTag get template columns with enum filters and no
                    // advanced-search type. Of the two, only LocalStatus uses CommonFilter to
                    // build its where clause.
                    case "localstatus":
                        DataTemplate t = null;
                        InvokeHelper.Invoke(() =>
                        {
                            t = (Resources["dataTemplateEditorTag"] as DataGridTemplateColumn).CellTemplate;
                        });
                        column = new ExGridDataColumn(Column.Name, Column, t, false, true,
                            new ExGridDataFilter(JwDataGridFilterType.Enum,
                                CommonFilterHelper.ErrorFilter, CommonFilter), null, 30);
                        break;
                    case "editortag":
                        DataTemplate dataTemplate = null;
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemplate = (Resources["dataTemplateStatus"] as DataGridTemplateColumn).CellTemplate;
                        });
                        column = new ExGridDataColumn(Column.Name, Column, dataTemplate, false, true,
                            new ExGridDataFilter(JwDataGridFilterType.Enum,
                                CommonFilterHelper.TagFilter, null), null, 30);
                        break;
                    // Time columns get a text filter in the grid and in advanced search.
                    case "creationtime":
                    case "modifytime":
                    case "systemmodifytime":
                        column = new ExGridDataColumn(Column, false, true,
                            new ExGridDataFilterText(null));
                        searchColumnType = new MSearchColumnType(Column, FilterEnum.Text);
                        break;
                    // The icon column shows an image template and has no filter or search type.
                    case "apppic":
                        DataTemplate picTemplate = null;
                        InvokeHelper.Invoke(() =>
                        {
                            picTemplate = (Resources["dataTemplateAppPic"] as DataGridTemplateColumn).CellTemplate;
                        }, this);
                        column = new ExGridDataColumn(Column, picTemplate, false, true, null);
                        searchColumnType = null;
                        break;
                    case "appscreenshot":
                    case "appname":
                    case "apppackagename":
                    case "downloadurl":
                    case "actionurl":
                    case "traceid":
                    case "exposeclickurl":
                    case "webviewurl":
                    case "appdownloadurl":
                    case "appprivacy":
                    case "apppermission":
                    case "playableclickurl":
                    case "videoclickurl":
                    case "txvideourl":
                    case "weiboclickurl":
                    case "firstreceivedurl":
                        column = new ExGridDataColumn(Column, false, true, new ExGridDataFilterText(null), null);
                        searchColumnType = new MSearchColumnType(Column, FilterEnum.Text);
                        break;
                    // Level name is shown as a link column with a text filter.
                    case "levelname":
                        column = new ExGridDataColumn(Column, true, true,
                            new ExGridDataFilterText(null), null, null, null, null, ExTemplateType.Url);
                        searchColumnType = new MSearchColumnType(Column, FilterEnum.Text);
                        break;
                    case "levelname_id":
                        column = new ExGridDataColumn(Column, true, true,
                            new ExGridDataFilterEnum(EnumFilterManager.BindLevel()));
                        searchColumnType = new MSearchColumnType(Column, FilterEnum.Enum, EnumFilterManager.BindLevel());
                        break;
                    case "status_id":
                        column = new ExGridDataColumn(Column, false, true,
                            new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        searchColumnType = new MSearchColumnType(Column, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;
                    case "componentstatus_id":
                        column = new ExGridDataColumn(Column, false, true,
                            new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()));
                        searchColumnType = new MSearchColumnType(Column, FilterEnum.Enum, EnumFilterManager.ComponentStatus());
                        break;
                    // Any other column gets a digit filter. Names ending in _id, _name or _key get
                    // a title suffix, which both the grid header and the search entry use.
                    default:
                        var columnTitle = Column.Title;
                        if (Column.Name.EndsWith("_id"))
                        {
                            columnTitle = columnTitle + "_批量添加区分大小写";
                        }
                        else if (Column.Name.EndsWith("_name"))
                        {
                            columnTitle = columnTitle + "_批量添加区分大小写";
                        }
                        else if (Column.Name.EndsWith("_key"))
                        {
                            columnTitle = columnTitle + "_批量添加区分大小写";
                        }

                        column = new ExGridDataColumn(Column, columnTitle, false, true,
                            new ExGridDataFilterDigit(null),
                            null, null, null, null, ExTemplateType.None);
                        searchColumnType = new MSearchColumnType(Column, FilterEnum.Digit, null, columnTitle);
                        break;
                }
            }
            catch (Exception exception)
            {
                // On failure both outputs are null, so GetColumns skips the column.
                column = null;
                searchColumnType = null;
                LogHelper.LogError("GetStatusColumn设置列", exception);
            }
        }

        /// <summary>
        /// </summary>
        private WhereBuilder CommonFilter(SqlColumn column, MSearchFilter filter)
        {
            // Passes the filter's single item to CreateWhereBuilderByStatus.
            var filterItem = filter.FilterItem;
            return CreateWhereBuilderByStatus(column, filterItem);
        }

        /// <summary>
        /// </summary>
        private WhereBuilder CreateWhereBuilderByStatus(SqlColumn column, MSearchFilterItem item)
        {
            var outerWhere = new WhereBuilder();
            var where = new WhereBuilder();
            try
            {
                // value starts at 0, so a null ValueList or a count other than one or two falls
                // into the 0 branch below.
                int? value = 0;
                //筛选
                if (item.ValueList != null && item.ValueList.Count == 2)
                {
                    // With two values selected, the non-empty case and the empty/"0"/null case are
                    // OR-ed together, which matches every row. value is set to null, so neither
                    // branch below adds a condition.
                    var wb1 = ((ComponentAndroidAppEditor.LocalStatus != "") &
                               (ComponentAndroidAppEditor.LocalStatus != "0") &
                               (ComponentAndroidAppEditor.LocalStatus != new Value(null)));
                    where = ((ComponentAndroidAppEditor.LocalStatus == "") |
                             (ComponentAndroidAppEditor.LocalStatus == "0") |
                             (ComponentAndroidAppEditor.LocalStatus == new Value(null)));
                    outerWhere = wb1 | where;
                    value = null;
                }

                if (item.ValueList != null && item.ValueList.Count == 1)
                {
                    // With one value, 0 keeps rows whose LocalStatus is non-empty, not "0" and not
                    // null, and 1 keeps rows where it is empty, "0" or null. A value that cannot
                    // be parsed counts as 0.
                    value = MyConvert.ToInt(item.ValueList[0], 0);
                }

                if (value == 0)
                {
                    outerWhere.And((ComponentAndroidAppEditor.LocalStatus != "") &
                                   (ComponentAndroidAppEditor.LocalStatus != "0") &
                                   (ComponentAndroidAppEditor.LocalStatus != new Value(null)));
                }

                if (value == 1)
                {
                    outerWhere.And((ComponentAndroidAppEditor.LocalStatus == "") |
                                   (ComponentAndroidAppEditor.LocalStatus == "0") |
                                   (ComponentAndroidAppEditor.LocalStatus == new Value(null)));
                }

                return outerWhere;
            }
            catch (Exception exception)
            {
                LogHelper.LogError("CreateWhereBuilderByStatus状态筛选", exception);
            }

            // On failure, whatever outerWhere held so far is returned, which can be an empty
            // builder.
            return outerWhere;
        }

        #endregion

        #region 刷新

        /// <summary>
        ///     刷新
        /// </summary>
        public override void RefreshData()
        {
            // Asks the grid to reload its data; RefreshMethod calls FreshChontrol instead.
            JwDataGrid_Content.ToRefreshData();
        }

        /// <summary>
        ///     刷新表格控件并重新加载编辑器
        /// </summary>
        private void ControlChangedDicMethodListen()
        {
            // Refreshes the grid first, then reloads the editor with the current selection so that
            // it shows the saved values.
            RefreshMethod();
            AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }

        #endregion

        #region Tracing 统计

        /// <summary>
        ///     高级搜索统计
        /// </summary>
        private void JwDataGrid_Content_TrackingTextSearchEvent(object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.按钮点击, 2001001L, "素材管理-组件-APP或游戏-文字搜索", mELocalMateriayType.GetAttachBinderData());
        }

        /// <summary>
        ///     列排序统计
        /// </summary>
        private void JwDataGrid_Content_TrackingSortChangedEvent(object obj)
        {
            var name = string.Empty;
            // The sort name is empty when the event object is not a column sort.
            if (obj is JwDataGridColumnSort sortColumn)
            {
                name = sortColumn.ColumnSortName;
            }

            TrackingManager.ClickAsync(ETrackCode.按钮点击, 2003001L, "素材管理-组件-APP或游戏-表格列排序" + name + "排序", mELocalMateriayType.GetAttachBinderData());
        }

        /// <summary>
        ///     列过滤统计
        /// </summary>
        private void JwDataGrid_Content_TrackingFilterEvent(object obj)
        {
            // Objects that are not columns are not tracked.
            if (obj is ExGridDataColumn filterColumn)
            {
                TrackingManager.ClickAsync(ETrackCode.按钮点击, 2002001L, "素材管理-组件-APP或游戏-表格列过滤" + filterColumn.ColumnName + "过滤", mELocalMateriayType.GetAttachBinderData());
            }
        }

        #endregion

        #region 选中操作

        /// <summary>
        ///     选中
        /// </summary>
        private void JwDataGrid_Content_SelectedKeysChanged(List<string> obj)
        {
            try
            {
                // Every selection change reloads the editor with the selected key strings.
                AutoEdit.LoadData(obj);
            }
            catch (Exception exception)
            {
                LogHelper.LogError("选中组件改变", exception);
            }
        }

        #region 获取搜索key

        /// <summary>
        ///     获取当前选项框数
        /// </summary>
        private int GetSelectedCount()
        {
            return JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        ///     返回列表
        /// </summary>
        private List<SearchKey> GetKeys()
        {
            return JwDataGrid_Content.GetSelectedKeys();
        }

        /// <summary>
        ///     返回字典
        /// </summary>
        private Dictionary<long, List<long>> GetSelectedKeys()
        {
            // Unlike GetKeys, this reads the grid inside InvokeHelper.Invoke. It is the delegate
            // handed to the managers, dialogs and TaskRun bodies.
            var selectedKeys = new List<SearchKey>();
            InvokeHelper.Invoke(() =>
            {
                selectedKeys = JwDataGrid_Content.GetSelectedKeys();
            });
            return Convert(selectedKeys);
        }

        /// <summary>
        ///     转换SearchKeys为字典
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            var dic = new Dictionary<long, List<long>>();
            // Groups keys by DBIndex.ID and takes the first key part as a long id. For example,
            // (5,100), (5,101) and (7,200) give {5:[100,101], 7:[200]}. An empty list gives an
            // empty dictionary.
            for (var i = 0; i < aKeys.Count; i++)
            {
                if (!dic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    dic[aKeys[i].DBIndex.ID] = new List<long>();
                }

                dic[aKeys[i].DBIndex.ID].Add((long) aKeys[i].Key[0]);
            }

            return dic;
        }

        #endregion

        #endregion

        #region 表格设置

        /// <summary>
        ///     列设置
        /// </summary>
        internal void EditorColumnSort()
        {
            try
            {
                // Rebuilds the columns from the current config, resets them on the grid with the
                // same cache, and reloads the data.
                var columnList = GetColumns(out var showIndex);
                JwDataGrid_Content.ResetColumn(mSearchCache, columnList, showIndex);
                RefreshData();
            }
            catch (Exception exception)
            {
                LogHelper.LogError("素材EditorColumnSort", exception);
            }
        }

        #endregion

        #region 搜索

        #region 高级搜索

        #region 方法

        /// <summary>
        ///     更新高级搜索
        /// </summary>
        private void RefreshMethod()
        {
            JwDataGrid_Content.FreshChontrol();
        }

        /// <summary>
        ///     应用左侧筛选条件并刷新
        /// </summary>
        internal void SetAttachCondition(KeyValueItem item)
        {
            try
            {
                // Tag holds the plan id. Zero, negative or unparsable values skip the filter.
                var planID = MyConvert.ToLong(item.Tag, 0);
                if (planID > 0)
                {
                    var key = item.Key;
                    var planListFilter = new WhereBuilder();
                    planListFilter.And(HuiChuanDb.PlanList.PlanId == planID);
                    // The filter is attached under AdvColumnsUnique + "_plan" on PlanList and
                    // labelled with item.Key.
                    JwDataGrid_Content.SetFilterAttach(AdvColumnsUnique + "_plan",
                        "PlanList", key, planListFilter);
                }
            }
            catch (Exception exception)
            {
                LogHelper.LogError("应用左侧筛选条件并刷新", exception);
            }
        }

        #endregion

        #region 事件

        /// <summary>
        ///     点击高级搜索模板
        /// </summary>
        private void JwComboBoxBadCasesMaterial_AdvSearch1_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem templateItem = null;
            // The clicked border carries the template in its Tag; anything else is ignored.
            if (sender is Border border)
            {
                templateItem = border.Tag as MAdvSearchTemplateItem;
            }

            if (templateItem == null)
            {
                return;
            }

            var where = GetAdvSearchWhere(templateItem.Conditions);
            // Templates that yield no condition are not applied.
            if (where.WhereCount <= 0)
            {
                return;
            }

            // Uses the same "advsearch" key as SearchBad_SaveComplate.
            JwDataGrid_Content.SetFilterCustomWhere("advsearch", templateItem.TemplateName, where);
        }

        /// <summary>
        ///     获取搜索条件
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // Combines all conditions with AND. Null or empty conditions give an empty builder.
            var where = new WhereBuilder();
            if (conditions != null && conditions.Count > 0)
            {
                foreach (var item in conditions)
                {
                    // Bool equality is rewritten as a text test against an empty string: not-equal
                    // becomes contains "", and equal becomes does-not-contain "". The not-equal
                    // check runs first and changes the sign, so the equal check cannot also fire
                    // for the same item. The rewrite changes the condition objects themselves.
                    if (item.Column.Type == DataType.Bool)
                    {
                        if (item.Filter.FilterSign == EFilterSign.不等于 || item.Filter.FilterSign == EFilterSign.等于)
                        {
                            if (item.Filter.FilterSign == EFilterSign.不等于)
                            {
                                item.Filter.FilterSign = EFilterSign.包含;
                                item.Filter.TextList = new List<string> {""};
                                item.Filter.ValueList = new List<object> {""};
                            }

                            if (item.Filter.FilterSign == EFilterSign.等于)
                            {
                                item.Filter.FilterSign = EFilterSign.不包含;
                                item.Filter.TextList = new List<string> {""};
                                item.Filter.ValueList = new List<object> {""};
                            }

                            var whereBuilder = AdvSearchManager.FilterValue(item.Column, item.Filter);
                            if (whereBuilder.WhereCount <= 0)
                            {
                                continue;
                            }

                            where.And(whereBuilder);
                            continue;
                        }
                    }

                    // Non-bool conditions, and bool conditions with other signs, are used as
                    // given. Empty results are dropped.
                    var where1 = AdvSearchManager.FilterValue(item.Column, item.Filter);
                    if (where1.WhereCount > 0)
                    {
                        where.And(where1);
                    }
                }
            }

            return where;
        }

        /// <summary>
        ///     编辑
        /// </summary>
        private void JwComboBoxBadCasesMaterial_AdvSearch1_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag must hold the template; other senders are ignored.
                if (!(sender is System.Windows.Controls.Button button) ||
                    !(button.Tag is MAdvSearchTemplateItem templateItem))
                {
                    return;
                }

                var moduleAdvSearch = new ModuleAdvSearch();
                // Seeds the dialog with the current AdvColumnTypes and the template being edited.
                // SearchBad_SaveComplate runs when the dialog saves.
                moduleAdvSearch.IniAdvSearch(AdvColumnsUnique, AdvColumnTypes, SearchBad_SaveComplate, templateItem);
                ShellWindow.PopupShowDialog("高级搜索", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception exception)
            {
                LogHelper.LogError(AdvColumnsUnique + "编辑", exception);
            }
        }

        /// <summary>
        ///     删除
        /// </summary>
        private void JwComboBoxBadCasesMaterial_AdvSearch1_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is System.Windows.Controls.Button button) ||
                    !(button.Tag is MAdvSearchTemplateItem templateItem))
                {
                    return;
                }

                if (JwMessageBox.Show("确定删除" + templateItem.TemplateName + "?",
                    "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Reloads the stored templates and removes the one with the same UUID before
                    // saving. If no UUID matches, the list is saved unchanged.
                    var templates =
                        AdvSearchManager.GetSearchTemplates(AdvColumnsUnique, DataCache.UserId, DataBase);
                    MAdvSearchTemplateItem mSearchTemplateItemDelete = null;
                    foreach (MAdvSearchTemplateItem item in templates)
                    {
                        if (templateItem.UUID == item.UUID)
                        {
                            mSearchTemplateItemDelete = item;
                            break;
                        }
                    }

                    if (mSearchTemplateItemDelete != null)
                    {
                        templates.Remove(mSearchTemplateItemDelete);
                    }

                    AdvSearchManager.SaveTemplates(AdvColumnsUnique, DataCache.UserId, templates);
                    // Reloads the combo box from storage.
                    InitFile();
                }
            }
            catch (Exception exception)
            {
                LogHelper.LogError(AdvColumnsUnique + "删除", exception);
            }
        }

        /// <summary>
        ///     添加
        /// </summary>
        private void JwComboBoxBadCasesMaterial_AdvSearch1_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var moduleAdvSearch = new ModuleAdvSearch();
                // A null template opens an empty dialog for a new search.
                moduleAdvSearch.IniAdvSearch(AdvColumnsUnique, AdvColumnTypes, SearchBad_SaveComplate, null);
                ShellWindow.PopupShowDialog("高级搜索", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception exception)
            {
                LogHelper.LogError(AdvColumnsUnique + "添加", exception);
            }
        }

        /// <summary>
        /// </summary>
        private void SearchBad_SaveComplate(MAdvSearchTemplateItem arg)
        {
            // The combo box is reloaded even when no template comes back. A returned template is
            // applied at once and the grid is reloaded.
            InitFile();
            if (arg == null)
            {
                return;
            }

            var where = GetAdvSearchWhere(arg.Conditions);
            JwDataGrid_Content.SetFilterCustomWhere("advsearch", arg.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// </summary>
        private void InitFile()
        {
            // Reads the templates on a pool thread and assigns ItemsSource back through
            // BeginInvoke. The call therefore returns before the list is shown.
            ThreadPoolHelper.Work(() =>
            {
                var templates =
                    AdvSearchManager.GetSearchTemplates(AdvColumnsUnique, DataCache.UserId, DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            }, "");
        }

        #endregion

        #endregion

        #endregion
    }
}
