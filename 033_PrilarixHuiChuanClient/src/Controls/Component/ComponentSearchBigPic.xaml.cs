/*
 * Shows component records from several per-account databases in a grid and lets the user create,
 * edit, copy, cut, paste, delete, restore, upload, export and filter them. The constructor builds
 * a SearchCache from a joined select command. InitButtonEvent then wires the buttons, the grid's
 * data callbacks, the advanced-search combo box and the AutoEdit side editor. The grid asks
 * GetSearchIndex and GetData for rows, and both turn each selected left-tree item into a
 * SearchIndex that carries the current filter. Selection changes reload AutoEdit, whose edits are
 * written back through EditManager with the selected rows grouped by database through Convert.
 * GetColumn also refills the static _ColumnSearch list that the advanced-search dialogs offer, so
 * the grid columns must be built before those dialogs list any searchable columns.
 */
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Client.Controls.SeniorEditor;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using QuaveNor.Ellanix;
using CsvHelper;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.ImportExport.Export;
using System.IO;
using Prilarix.Login.V3;
using static Prilarix.Data.V3.HuiChuan;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using MLeftTreeFilter = Prilarix.HuiChuan.Model.MLeftTreeFilter;
using EHcMsgBoxButton = Prilarix.Control.JwMessageBoxButton;
using EHcMsgBoxImage = Prilarix.Control.JwMessageBoxImage;
using ResultCodeState = Prilarix.HuiChuan.Client.Controls.ResultState;
using Constant = QuaveNor.Constant;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    /// <summary>
    /// ComponentSearchBigPic.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentSearchBigPic : MainControlContent
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ComponentSearchBigPic()
        {
            // Set to an empty list first so GetSearchIndexs, which loops over it, returns no
            // database indexes instead of failing before any tree item has been chosen.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Must run before any code that touches the named XAML elements (grid, buttons,
            // AutoEdit), which InitButtonEvent and its handlers use.
            InitializeComponent();
            // The cache runs the joined command from GetCommand and is keyed by component ID plus
            // account ID. The same instance is later handed to the grid by InitGridColoumn and
            // ResetColoumnEvent.
            _searchCache = new SearchCache(GetCommand(), new Column[] { ComponentSearchBigPicEditor.ComponentID, global::Prilarix.Data.V3.HuiChuan.Account.AccountId });
            // Wires the handlers last, once the controls and the cache both exist; it also starts
            // the template load and the first AutoEdit load.
            InitButtonEvent();
        }

        /// <summary>
        /// 右键列Id 不要乱动 顺序各方面都有关系 如果实在没办法动，需要改原始搜索语句
        /// </summary>
        private static readonly List<ColumnConfigEnum> _Columns = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.ComponentName,
            ColumnConfigEnum.Language,
            ColumnConfigEnum.Format,
            ColumnConfigEnum.AdSpec,
            ColumnConfigEnum.Signature,
            ColumnConfigEnum.FileKey,
            ColumnConfigEnum.AdvertisingGoal,
            ColumnConfigEnum.TargetProduct,
        };
        /// <summary>
        /// Key under which advanced-search templates attach their custom WHERE to the grid; with
        /// 307 appended it also becomes the grid's SearchUnique, so the two keys never collide.
        /// </summary>
        private const string mAttachUnique = "JwHuiChuanClientComponentComponentSearchBigPic";
        /// <summary>
        /// Maps AutoEdit control names to editor-table columns. It stays null until
        /// SetDicNeedColumns builds it lazily on the first change or value-load event.
        /// </summary>
        private Dictionary<string, Data.V3.SqlColumn> _dicNeedColumns = null;


        //缓存查询
        private SearchCache _searchCache = null;
        //上一次查询条件
        private ExGridDataCondition _oldCondition = null;
        //高级搜索
        private static List<MSearchColumnType> _ColumnSearch = new List<MSearchColumnType>();
        /// <summary>
        /// Material type passed to every manager, tracking call and clipboard check in this
        /// control; the paste path compares it against the clipboard's DataType.
        /// </summary>
        private ELocalMateriayType _LocalMateriayType = ELocalMateriayType.ComponentSearchBigPic;

        /// <summary>
        /// 按钮事件
        /// </summary>
        private void InitButtonEvent()
        {
            // Each toolbar and button-box click is routed to a handler that tracks the click,
            // checks menu rights and then hands the current selection to a shared manager.
            Button_Add.Click += Button_Add_Click;
            Button_Export.Click += Button_Export_Click;
            JwButtonBoxItem_Delete.Click += SpecialCleanUp_Click;
            JwButtonBoxItem_DeleteReAdd.Click += SpecialRestoDel_Click;
            Button_Restore.Click += Button_Restore_Click;
            Button_Copy.Click += Button_Copy_Click;
            Button_Paste.Click += Button_Paste_Click;
            Button_Cut.Click += Button_Cut_Click;
            JwButtonBoxItem_WordEdit.Click += Edvance_OneSec_Click;
            Button_AddBatch.Click += Button_AddBatch_Click;
            JwButtonBoxItem_Upload.Click += JwButtonBoxItem_Upload_Click;
            // The grid pulls data only through these two delegates; both go through
            // GetSearchIndexs, which also records the latest condition in _oldCondition.
            JwDataGrid_Content.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Content.LoadData = GetData;
            JwDataGrid_Content.SearchWatermark = "请输入商品名称或Id";
            // String concatenation yields mAttachUnique followed by "307", giving the text-search
            // box a key distinct from the advanced-search filter key.
            JwDataGrid_Content.SearchUnique = mAttachUnique + 307;
            // Each selection change reloads the side editor with the newly selected keys.
            JwDataGrid_Content.SelectedKeysChanged += JwDataGrid_Content_SelectedKeysChanged;
            //记录日志
            JwDataGrid_Content.TrackingFilterEvent += JwDataGrid_Content_TrackingFilterEvent;
            JwDataGrid_Content.TrackingSortChangedEvent += JwDataGrid_Content_TrackingSortChangedEvent;
            JwDataGrid_Content.TrackingTextSearchEvent += JwDataGrid_Content_TrackingTextSearchEvent;

            //高级搜索
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            // Clicking an item applies its filter at once, while the add, edit and delete buttons
            // open the template dialog or remove the template.
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Loads the templates on a worker thread, so the combo box fills some time after the
            // constructor returns.
            LoadSearchTemplate();
            //编辑器
            AutoEdit.SetControl(ELocalMateriayType.ComponentSearchBigPic);
            AutoEdit.ChangedEvent += AutoEdit_ChangedEvent;
            AutoEdit.GetSize += OnComponentSearchBigPic_GetSize;
            AutoEdit.DicValueChanged += AutoEdit_DicValueChanged;
            // SetEditValue calls back with a "dbId_id" string, which AutoEdit_GetIdEditResult uses
            // to read one record and fill the editor.
            AutoEdit.SetEditValue += AutoEdit_GetIdEditResult;
            AutoEdit.JwButtonClick += AutoEdit_JwButtonClick;

            // Initial load without keys, before the user has selected any row.
            AutoEdit.LoadData();

        }

        /// <summary>
        /// Selects the DisplayColumn values from the editor table. The inner joins keep only rows
        /// whose component and account both exist, and the left join keeps components that have no
        /// report-statistics row.
        /// </summary>
        private Command GetCommand()
        {
            var cmd = ComponentSearchBigPicEditor.Select(BComponentSearchBigPic.DisplayColumn.Values.ToArray());
            cmd.InnerJoin(ComponentList, new ColumnPair[] { new ColumnPair(ComponentSearchBigPicEditor.ComponentID, ComponentList.ComponentId) });
            cmd.InnerJoin(global::Prilarix.Data.V3.HuiChuan.Account, new ColumnPair[] { new ColumnPair(ComponentList.AccountId, global::Prilarix.Data.V3.HuiChuan.Account.AccountId) });
            cmd.LeftJoin(ComponentReportStatis, new ColumnPair[] { new ColumnPair(ComponentList.ComponentId, ComponentReportStatis.ComponentId) });
            cmd.GetSqlText(DBKeyHelper.GetDBIndex(210812805));
            return cmd;
        }

        //批量修改账户信息
        private void AutoEdit_JwButtonClick(string obj)
        {
            try
            {
                // Opens the bind-type dialog. It passes the selection count, GetFilterDictionary
                // so the dialog reads the selection grouped by database itself, RefreshDataEvent
                // to run afterwards, and UpdateBindType as the write routine.
                CommandManager.EditManager.ShowEditBindType(SelectedCount(), _LocalMateriayType, RefreshDataEvent,
               Window.GetWindow(this), GetFilterDictionary, BComponentSearchBigPic.UpdateBindType);
            }
            catch (Exception er)
            {
                CLog.Error("修改账户信息", er);
            }
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Paste_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The click is tracked before the rights check, so refused clicks are also
                // recorded.
                TrackingManager.ClickAsync(ETrackCode.搜索列表按钮, 1008000, "粘贴数据", _LocalMateriayType.GetAttachBinderData());

                // Each toolbar action stops silently here when CheckLocalMenu returns false.
                if (!AuthorityCheckManageHelper.CheckLocalMenu()) return;

                // Pastes only data copied or cut from this same material type; any other clipboard
                // content is ignored without a message.
                if (CopyCutPasteHelper.GetModel().DataType != _LocalMateriayType) //检查数据类型是否正确
                {
                    return;
                }

                //批量粘贴映射
                ModuleBatchCopy module = new ModuleBatchCopy();
                // The dialog maps clipboard rows onto account targets and calls BackGroundExecute1
                // when the user submits.
                module.setmdeliveryMode(1);
                module.SetType(_LocalMateriayType, ELocalMateriayType.Account);
                module.ClickSubmit += BackGroundExecute1;

                // PopupShowDialog returns true only when the dialog ended by submitting, and only
                // then is the grid refreshed and the success tracked.
                if (ShellWindow.PopupShowDialog("粘贴数据", module, Window.GetWindow(this)))
                {
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.搜索列表按钮, 1008001, "成功粘贴数据", _LocalMateriayType.GetAttachBinderData());

                }
            }
            catch (Exception er)
            {
                CLog.Error("粘贴数据", er);
            }
        }

        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButtonBoxItem_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.搜索列表按钮, 1001000, "上传", _LocalMateriayType.GetAttachBinderData());

                if (!AuthorityCheckManageHelper.CheckLocalMenu()) return;

                // Uploading requires at least one selected row; otherwise an error box is shown.
                if (JwDataGrid_Content.SelectedCount == 0)
                {
                    MsgBox.Show(Constant.ERROR_NO_SELECTED, Constant.INFO_HINT, EHcMsgBoxButton.OK, EHcMsgBoxImage.Error);
                    return;
                }
                // Passes GetFilterDictionary as a delegate, so the window collects the selected
                // IDs per database when it needs them.
                UploadWindow module = new UploadWindow(GetFilterDictionary, _LocalMateriayType, false);
                ShellWindow.PopupShowDialog("上传素材", module, Window.GetWindow(this));
            }
            catch (Exception er)
            {
                CLog.Error("上传素材", er);
            }
        }

        #region 编辑器内部处理

        private void AutoEdit_ChangedEvent(string arg1, JwReturnData arg2)
        {
            try
            {
                // Builds the control-to-column map on first use, because it needs the control
                // names from AutoEdit.
                if (_dicNeedColumns == null)//缓存没有就查一次
                {
                    SetDicNeedColumns();
                }
                // Events that did not change the value do nothing.
                if (!arg2.IsChanged) return;
                // An empty value with several rows selected is dropped, so clearing a field cannot
                // blank many records at once; with one row selected the empty value is written.
                if (string.IsNullOrEmpty(arg2.Value) && SelectedCount() > 1) return;

                // The raw control name is reduced by ControlHelper.GetName to the key used in
                // _dicNeedColumns.
                string name = ControlHelper.GetName(arg1);
                if (!_dicNeedColumns.TryGetValue(name, out var sql))
                {
                    CLog.Error("没有找到要处理的控建,获取修改列信息失败Name=" + name + Constant.ERROR_IN_ADDMATERIAL);
                    return;
                }
                // SelectedCount and GetFilterIndexGroup are passed as delegates so the manager
                // reads the selection when it runs; RefreshDataEvent reloads the grid and editor
                // afterwards.
                EditManager.EditorMethod(sql.Column, arg2.Value, SelectedCount, GetFilterIndexGroup, RefreshDataEvent, BComponentSearchBigPic.UpdataEditor, null);

            }
            catch (Exception er)
            {
                CLog.Error("选择改变", er);
            }
        }

        /// <summary>
        /// 设置变量 供外部使用
        /// </summary>
        private void SetDicNeedColumns()
        {
            try
            {
                // Only controls that AutoEdit actually shows get an entry, so the editor and the
                // column list stay aligned.
                var haveColumnName = AutoEdit.GetControlNames();

                // If GetControlNames throws, this assignment is never reached and the field stays
                // null, so the next caller tries again.
                _dicNeedColumns = new Dictionary<string, Data.V3.SqlColumn>();

                var cs = ComponentSearchBigPicEditor.GetColumns().ToList();
                foreach (var item in haveColumnName)
                {
                    // Exact, case-sensitive name match between control and column; names with no
                    // column are skipped, and a repeated name keeps the last column.
                    var c = cs.Find(a => a.Name.Equals(item));
                    if (c is null) continue;
                    _dicNeedColumns[item] = (Data.V3.SqlColumn)c;
                }
            }
            catch (Exception er)
            {
                CLog.Error("右键初始化修改列", er);
            }
        }

        private void AutoEdit_DicValueChanged(string arg1, Dictionary<long, string> arg2)
        {
            try
            {
                // Unlike AutoEdit_ChangedEvent, this does not build the map; batch values are
                // ignored until the map exists, and empty input or a missing name also returns.
                if (_dicNeedColumns == null || arg2 == null || arg2.Count == 0 || string.IsNullOrEmpty(arg1)) return;

                string name = ControlHelper.GetName(arg1);
                if (!_dicNeedColumns.TryGetValue(name, out var sql))
                {
                    CLog.Error("没有找到要处理的控建,获取修改列信息失败Name=" + name + Constant.ERROR_IN_ADDMATERIAL);
                    return;
                }
                // Writes one value per record ID from the dictionary, using the same selection and
                // refresh delegates as the single-value edit.
                EditManager.EditBatchMethod(sql.Column, arg2, SelectedCount, GetFilterIndexGroup, RefreshDataEvent, BComponentSearchBigPic.UpdataEditor, null);

            }
            catch (Exception er)
            {
                CLog.Error(string.Empty, er);
            }

        }


        private void AutoEdit_GetIdEditResult(string param)
        {
            try
            {
                if (_dicNeedColumns == null)
                {
                    SetDicNeedColumns();
                }
                // A new list, so adding LocalStatus and ComponentBindings does not change the map.
                // They are read for the level text and the error display, not as editor fields.
                List<Data.V3.SqlColumn> _columns = _dicNeedColumns.Values.ToList();

                _columns.Add(ComponentSearchBigPicEditor.LocalStatus);
                _columns.Add(ComponentSearchBigPicEditor.ComponentBindings);

                var cmd = ComponentSearchBigPicEditor.Select(_columns.ToArray());

                // Expects exactly one underscore: "12_345" gives dbId 12 and 345 in _accountID.
                // Text without one, or with more than one, returns without touching the editor.
                string[] isKeyStr = param.Split('_');
                if (isKeyStr == null || isKeyStr.Length != 2) return;
                // Non-numeric parts fall back to 0 through MyConvert.ToLong.
                long dbId = MyConvert.ToLong(isKeyStr[0], 0);
                long _accountID = MyConvert.ToLong(isKeyStr[1], 0);
                // The second part, held in _accountID, is matched against ComponentID on the
                // database chosen by dbId.
                cmd.WhereBuilder = ComponentSearchBigPicEditor.ComponentID == _accountID;
                var reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(dbId));
                // Anything other than exactly one matching row clears the editor.
                if (reader.Read().Count() != 1)
                {
                    AutoEdit.SetClear();
                    return;
                }
                var item = reader.Read().First();
                List<string> _ValueString = new List<string>();
                // Builds one display string per mapped column, in the order of the map's values,
                // and passes the whole list to AutoEdit.SetValue.
                foreach (var sqlColumn in _dicNeedColumns.Values)
                {
                    // Status is shown as the enum's display text instead of its number; a null
                    // status shows as an empty string.
                    if (sqlColumn.Column.Name.Equals(ComponentSearchBigPicEditor.Status.Name))
                    {
                        var value = item[sqlColumn.Column];
                        _ValueString.Add(value.Value == null ? "" : ((EComponentStatus)MyConvert.ToInt(value, 0)).GetAttachBinderData());//显示用名称
                        continue;
                    }
                    // Level 0 shows the whole-account text and level 1 the component label. Higher
                    // levels count the IDs in the JSON bindings: with level 2 and bindings "[5,9]"
                    // the text reads 选中了2个 followed by level 2's label.
                    if (sqlColumn.Column.Name.Equals(ComponentSearchBigPicEditor.ComponentLevel.Name))
                    {
                        int level = (int)item[sqlColumn.Column];
                        if (level == 0)
                        {
                            _ValueString.Add("全账户");
                            continue;
                        }
                        if (level == 1)
                        {
                            _ValueString.Add(EComponentBindLevel.组件.GetAttachBinderData());
                        }
                        else
                        {
                            var list = MyJson.Deserialize((string)item[ComponentSearchBigPicEditor.ComponentBindings], new List<long>());
                            // An empty binding list at level 2 or above shows the "no binding
                            // chosen" text instead of a zero count.
                            if (list.Count == 0)
                            {
                                _ValueString.Add("没有选择绑定");
                            }
                            else
                            {
                                _ValueString.Add(string.Format("选中了{0}个{1}", list.Count, ((EComponentBindLevel)level).GetAttachBinderData()));
                            }
                        }
                        continue;
                    }
                    // Every other mapped column is cast straight to string.
                    _ValueString.Add((string)item[sqlColumn.Column]);//值
                }
                AutoEdit.SetValue(_ValueString);
                // The row's LocalStatus text is passed to the editor's error display at index 0.
                AutoEdit.SetError(0, (string)item[ComponentSearchBigPicEditor.LocalStatus]);

                return;
            }
            catch (Exception er)
            {
                CLog.Error("得到修改表状态", er);
            }
        }
        #endregion

        /// <summary>
        /// 派下单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddBatch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The tracking label and the dialog title both come from the dispatch type that
                // ParseDispatchType gives for this material.
                TrackingManager.ClickAsync(ETrackCode.搜索列表按钮, 1004000, CommandManager.CopyManagerStatus.ParseDispatchType(ELocalMateriayType.ComponentSearchBigPic), _LocalMateriayType.GetAttachBinderData());

                if (!AuthorityCheckManageHelper.CheckLocalMenu()) return;

                Prilarix.HuiChuan.Client.Controls.Modules.ModuleBatchAddAction module = new Modules.ModuleBatchAddAction();
                // Configures the batch-add dialog with an account-group tree and the component
                // plan type for this material.
                module.SetType(_LocalMateriayType, Prilarix.ExControl.EExBatchTreeType.SelectAccountGroup, EPlanBatchAddType.组件, true);
                ShellWindow.PopupShowDialog(CommandManager.CopyManagerStatus.ParseDispatchType(ELocalMateriayType.ComponentSearchBigPic) + "被派下", module, Window.GetWindow(this));
            }
            catch (Exception er)
            {
                CLog.Error("派下素材", er);
            }
        }

        /// <summary>
        /// Runs when the paste dialog is submitted. The dialog's result keys are the paste targets,
        /// and the clipboard rows are grouped by source database through Convert.
        /// </summary>
        private IResult BackGroundExecute1(UserControlPopup.ButtonType button_type, UserControlPopup popup)
        {
            var module = (ModuleBatchCopy)popup;
            var results = module.Result.Data;
            CopyCutPasteModel Model = CopyCutPasteHelper.GetModel();
            var _SourceDic = Convert(Model.Indexs);

            string title = "粘贴数据";

            Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(title, null);

            // The progress total is sources times targets: 3 copied rows pasted into 2 targets
            // gives 6.
            var total = Model.Indexs.Count * results.Keys.Count;

            _Progress.TotalValue = total;

            _Progress.SetValue(0);

            // KeysRun builds one Progress per target key. Each one calls Paste with the same
            // clipboard data and the shared outer _Progress, then reports Over.
            IResult reseult = SelectedViews._dbTreeManager.KeysRun<long>(results.Keys.ToList(),
                (long item) => {
                    return new Prilarix.Common.Progress()
                    {

                        StartRunFunction = (Prilarix.Common.Progress pp, Prilarix.Common.IProgress parent) =>
                        {
                            BComponentSearchBigPic.Paste(item, Model.EditType, _SourceDic, _Progress);
                            return ProgressState.Over;
                        }
                    };
                }, title, "");

            // On success the dialog's own result is returned so the dialog sees what the user
            // chose; otherwise the failing KeysRun result is passed back.
            if (reseult.State == ResultCodeState.Succeed)
            {
                return module.Result;
            }
            else
            {
                return reseult;
            }
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.搜索列表按钮, 1006000, "复制数据", _LocalMateriayType.GetAttachBinderData());

                if (!AuthorityCheckManageHelper.CheckLocalMenu()) return;

                int _count = JwDataGrid_Content.SelectedCount;
                // Copying needs at least one selected row.
                if (_count == 0)
                {
                    MsgBox.Show(Constant.ERROR_NO_SELECTED, Constant.INFO_HINT, EHcMsgBoxButton.OK, EHcMsgBoxImage.Error);
                    return;
                }
                // The manager reads the keys through GetSelectedKeys, groups them with Convert,
                // and copies only the mCopyColumn columns through BComponentSearchBigPic.Copy,
                // marking the clipboard as Copy.
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, _count, BComponentSearchBigPic.mCopyColumn, _LocalMateriayType,
                    CopyCutPasteType.Copy, BComponentSearchBigPic.Copy);
            }
            catch (Exception er)
            {
                CLog.Error("复制数据", er);
            }
        }

        private List<SearchKey> GetSelectedKeys()
        {
            // Returns whatever the grid reports as selected; Copy and Cut pass this as a delegate.
            return JwDataGrid_Content.GetSelectedKeys();
        }

        private Dictionary<long, List<long>> GetFilterDictionary()
        {
            List<SearchKey> _Keys = new List<SearchKey>();

            // The selection is read through InvokeHelper.Invoke, so this delegate can also be
            // called from worker threads used by the managers and dialogs.
            InvokeHelper.Invoke(() => _Keys = JwDataGrid_Content.GetSelectedKeys());
            return Convert(_Keys);
        }

        /// <summary>
        /// 把List<SearchKey>修改成Dictionary<long, List<long>>
        /// </summary>
        /// <param name="aKeys"></param>
        /// <returns></returns>
        private Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            // Groups selected keys by database ID and takes the first key element as the record
            // ID. Keys (db 1, id 10), (db 2, id 20), (db 1, id 11) give {1:[10,11], 2:[20]}, and
            // duplicates are kept.
            Dictionary<long, List<long>> _SourceDic = new Dictionary<long, List<long>>();//切换DB  保存原账户ID
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!_SourceDic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    _SourceDic[aKeys[i].DBIndex.ID] = new List<long>();
                }
                _SourceDic[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return _SourceDic;
        }

        /// <summary>
        /// 刷新表格重建列（从其它模块传数据过来）
        /// </summary>
        internal void ResetColoumnEvent()
        {
            try
            {
                int s;
                // Rebuilds the column list and the frozen-column count from the current column
                // configuration, then resets the grid over the same cache and reloads.
                List<ExGridDataColumn> cs = GetColumn(out s);
                JwDataGrid_Content.ResetColumn(_searchCache, cs, s);
                RefreshData();
            }
            catch (Exception er)
            {
                CLog.Error("刷新表格重建列", er);
            }
        }

        /// <summary>
        /// 按计划筛选（从其它模块传数据过来）
        /// </summary>
        /// <param name="item"></param>
        internal void SetPlanFilter(KeyValueItem item)
        {
            try
            {
                // The plan ID comes from the item's Tag; a value that does not parse or is not
                // positive adds no filter.
                long planId = MyConvert.ToLong(item.Tag, 0);
                if (planId > 0)
                {
                    string name = item.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(PlanList.PlanId == planId);
                    // Attaches a plan-ID condition to the grid, keyed by _searchType plus "PlanId"
                    // and labelled with the item's Key.
                    JwDataGrid_Content.SetFilterAttach(_searchType + "PlanId", "计划", name, where);
                }
            }
            catch (Exception er)
            {
                CLog.Error("按计划筛选", er);
            }
        }

        private void FreshControl()
        {
            // Reloads the grid contents; RefreshDataEvent also reloads the editor afterwards.
            JwDataGrid_Content.FreshChontrol();
        }

        //搜索框文本搜索
        private void JwDataGrid_Content_TrackingTextSearchEvent(object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.搜索列表按钮, 2001001, "搜索框文本搜索", "素材组件");
        }

        //点击列排序
        private void JwDataGrid_Content_TrackingSortChangedEvent(object obj)
        {
            // The tracked label has an empty column name when the event payload is not a
            // JwDataGridColumnSort.
            string event_Name = string.Empty;
            JwDataGridColumnSort m = obj as JwDataGridColumnSort;
            if (m != null)
            {
                event_Name = m.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.搜索列表按钮, 2003001, "点击列排序" + event_Name + "项", "素材组件");
        }

        //点击列筛选
        private void JwDataGrid_Content_TrackingFilterEvent(object obj)
        {
            // A filter click is tracked only when the payload is an ExGridDataColumn.
            ExGridDataColumn m = obj as ExGridDataColumn;
            if (m != null)
            {
                TrackingManager.ClickAsync(ETrackCode.搜索列表按钮, 2002001, "点击列筛选" + m.ColumnName + "项", "素材组件");
            }
        }

        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.搜索列表按钮, 1003000, "新建", _LocalMateriayType.GetAttachBinderData());

                if (!AuthorityCheckManageHelper.CheckLocalMenu()) return;

                // The creation dialog saves each new record through AddMaterial_AutoSavet and asks
                // for image sizes through the same GetSize handler that AutoEdit uses.
                ComponentAutoAdd autoModule = new ComponentAutoAdd(ELocalMateriayType.ComponentSearchBigPic, AddMaterial_AutoSavet);
                autoModule.GetSize += OnComponentSearchBigPic_GetSize;
                if (ShellWindow.PopupShowDialog(_LocalMateriayType.GetAttachBinderData() + "自动创建", autoModule, Window.GetWindow(this)))
                {
                    // The grid is reloaded only when the dialog ends by submitting.
                    FreshControl();
                }

            }
            catch (Exception er)
            {
                CLog.Error(Constant.ERROR_cs_NewMaterialClick, er);
            }
        }

        private List<System.Windows.Size> OnComponentSearchBigPic_GetSize(double arg1, double arg2)
        {
            try
            {
                // Returns the requested size unchanged as a single entry: (800, 600) gives one
                // 800×600 size.
                return new List<System.Windows.Size>()
                {
                    new System.Windows.Size() { Width= arg1, Height =arg2}
                };

            }
            catch (Exception er)
            {
                CLog.Error("大图计算坐标" + er.Message);
                return null;
            }
        }

        /// <summary>
        /// Turns the creation dialog's name-to-value map into editor columns, adds a bind level and
        /// bindings chosen by status, then saves through BComponentSearchBigPic.AddNew on database
        /// t.
        /// </summary>
        private bool AddMaterial_AutoSavet(long t, Dictionary<long, List<long>> rids, Dictionary<string, object> columnMap, int status)
        {
            Dictionary<Data.V3.SqlColumn, object> _dicControlItem = new Dictionary<Data.V3.SqlColumn, object>();
            var columns = ComponentSearchBigPicEditor.GetColumns().ToList();
            foreach (var item in columnMap.Keys)
            {
                // Exact name match; names with no editor column are logged and skipped.
                Data.V3.Column find = columns.Find(a => a.Name.Equals(item));
                if (find is null)
                {
                    CLog.Error("AddMaterial_AutoSavet" + Constant.ERROR_NO_MATCH_HcColumn + item + Constant.ERROR_IN_ADDMATERIAL);
                    continue;
                }

                _dicControlItem[(Data.V3.SqlColumn)find] = columnMap[item];
            }
            // Status 0 stores level 1 with t itself as the binding. Status 1 stores level 2 with
            // the JSON of rids' keys, so {7:[…], 8:[…]} gives "[7,8]". Any other status adds no
            // level or binding.
            switch (status)
            {
                case 0:
                    // Dictionary.Add throws if columnMap already supplied ComponentLevel or
                    // ComponentBindings; the catch-free method would then throw to its caller.
                    _dicControlItem.Add(ComponentSearchBigPicEditor.ComponentLevel, 1);
                    _dicControlItem.Add(ComponentSearchBigPicEditor.ComponentBindings, t);
                    break;
                case 1:


                    _dicControlItem.Add(ComponentSearchBigPicEditor.ComponentLevel, 2);
                    _dicControlItem.Add(ComponentSearchBigPicEditor.ComponentBindings, MyJson.SerializeObject(rids.Keys.ToList()));
                    break;
                // Status 2 stores level 3 with every ID flattened from rids' values, skipping null
                // lists: {7:[1,2], 8:null} gives "[1,2]".
                case 2:
                    _dicControlItem.Add(ComponentSearchBigPicEditor.ComponentLevel, 3);
                    List<long> _ids = new List<long>();
                    foreach (var item in rids.Values)
                    {
                        if (item != null)
                        {
                            _ids.AddRange(item);
                        }
                    }
                    _dicControlItem.Add(ComponentSearchBigPicEditor.ComponentBindings, MyJson.SerializeObject(_ids));

                    break;
                default:
                    break;
            }
            return BComponentSearchBigPic.AddNew(t, _dicControlItem);
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void Button_Export_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.导出表格, 1002000, "导出列表", "导出Excel素材组件");

                if (!AuthorityCheckManageHelper.CheckLocalMenu()) return;

                // Export needs at least one selected row.
                int _count = SelectedCount();
                if (_count == 0)
                {
                    MsgBox.Show(Constant.ERROR_NO_SELECTED, Constant.INFO_HINT, EHcMsgBoxButton.OK, EHcMsgBoxImage.Error);
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.导出表格, 1012000, "导出列表", "素材组件");

                // The dialog opens in the last export directory and offers a numbered file name
                // from FileHelper.
                string dir = AppConfig.Method.GetExportPathEvent();
                string filename = string.Empty;
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = dir;
                saveFileDialog.FileName = FileHelper.FileAttachNum_FileName(dir, "导出文件", ".csv");
                saveFileDialog.DefaultExt = ".csv";
                saveFileDialog.Filter = "CSV 文件(*.csv)|*.csv|所有文件(*.*)|*.*";
                saveFileDialog.RestoreDirectory = true;
                // ShowDialog returns a nullable bool; only an explicit false cancels.
                if (saveFileDialog.ShowDialog() == false)
                {
                    return;
                }
                FileInfo mInfo = new FileInfo(saveFileDialog.FileName);
                // The chosen directory is remembered for the next export.
                AppConfig.Method.SetExportPathEvent(mInfo.DirectoryName);
                filename = saveFileDialog.FileName;


                List<ExGridDataColumn> columnsList = new List<ExGridDataColumn>();
                var columns = JwDataGrid_Content.GetJwColumns();
                // Nothing is written when the grid reports no columns.
                if (columns == null || columns.Count <= 0) return;//没有展示排除
                foreach (var item in columns)
                {
                    // Exports only visible columns and leaves out EditorTag and LocalStatus,
                    // comparing names case-insensitively.
                    if (item.Visibility != Visibility.Visible) continue;
                    if (item.Column.Name.ToLower().Equals(ComponentSearchBigPicEditor.EditorTag.Name.ToLower())) continue;
                    if (item.Column.Name.ToLower().Equals(ComponentSearchBigPicEditor.LocalStatus.Name.ToLower())) continue;
                    columnsList.Add(item);
                }
                string _title = "导出文件";

                // The write runs inside RunProgress, which passes the CustomProgress used below
                // for progress reports.
                SelectedViews._dbTreeManager.RunProgress(_title, "导出列表:", new Action<CustomProgress>(progress =>
                {
                    #region

                    int _total = _count;
                    int _success = 0;
                    progress.ReportProgress(0, _total);
                    int _run = 0;

                    // FileMode.Create overwrites an existing file of the same name.
                    using (FileStream fs = new FileStream(filename, FileMode.Create))
                    {
                        // Text is written in the system default encoding, so non-ASCII titles
                        // depend on that setting.
                        using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default))
                        {
                            using (CsvHelper.CsvWriter writer = new CsvHelper.CsvWriter(sw, CSVConfig.GetConfig("ComponentSearchBigPic")))
                            {
                                // This return is inside the using blocks, so the file is still
                                // closed; it stays empty and no overview is shown.
                                if (columnsList == null || columnsList.Count == 0) return;//

                                foreach (var item in columnsList)
                                {
                                    // Header row: one export title per column, from
                                    // AccountExportHelper.
                                    writer.WriteField(AccountExportHelper.GetTitleIgnoreReport(_LocalMateriayType, item));
                                }
                                writer.NextRecord();
                                // Rows are fetched for the keys selected at export time, which may
                                // differ from _count if the selection changed meanwhile.
                                var dataRow = JwDataGrid_Content.GetDataRow(JwDataGrid_Content.GetSelectedKeys().ToArray());

                                foreach (var row in dataRow)
                                {
                                    _run++;
                                    // Every written row counts as a success, so the failure count
                                    // passed to SetOverView is the selected count minus the rows
                                    // written: 10 selected with 8 rows returned reports 8 and 2.
                                    _success++;
                                    foreach (var item in columnsList)
                                    {
                                        var o = row[item.Column];
                                        // Null cells are written as empty fields; other values are
                                        // formatted per column by GetIdeaContent.
                                        if (o.Value == null)
                                        {
                                            writer.WriteField(string.Empty);
                                            continue;
                                        }
                                        var d = AccountExportHelper.GetIdeaContent((Data.V3.SqlColumn)item.Column.Column, o);
                                        writer.WriteField(d);
                                    }
                                    progress.ReportProgress(_run, _total, _success);
                                    writer.NextRecord();
                                }
                            }
                        }
                    }
                    // Shows the summary with the file name once all rows are written.
                    progress.SetOverView(_success, _total - _success, filename, _title, "导出列表Execl完成");

                    TrackingManager.ClickAsync(ETrackCode.导出表格, 1012001, "成功导出过一次Execl的素材组件", "素材组件");


                    #endregion
                }), null, 0);


            }
            catch (Exception er)
            {
                CLog.Error("导出CSV", er);
            }
        }






        #region 高级搜索
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Finds the template from the clicked button's Tag; any other sender does nothing.
                var m = (sender as Button)?.Tag as MAdvSearchTemplateItem;
                if (m == null) return;
                ModuleAdvSearch module = new ModuleAdvSearch();
                // Passing m opens the dialog on the existing template, and it calls
                // OnModuleAdvSearchSubmit when saved.
                module.IniAdvSearch(_searchType, _ColumnSearch, OnModuleAdvSearchSubmit, m);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));

            }
            catch (Exception er)
            {
                CLog.Error(_searchType + "编辑筛选模板", er);

            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var m = (sender as Button)?.Tag as MAdvSearchTemplateItem;
                if (m == null) return;
                // Deletes only after a Yes in the confirmation box.
                if (JwMessageBox.Show("确认要删除模板" + m.TemplateName + "吗？", "提示", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes) return;

                // Reloads the stored templates and matches by UUID instead of removing m itself,
                // because m is the combo box's copy. If no match is found, the list is saved
                // unchanged.
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_searchType, DataCache.UserId, DataBase);
                MAdvSearchTemplateItem del = null;
                foreach (MAdvSearchTemplateItem item in templates)
                {
                    if (m.UUID == item.UUID)
                    {
                        del = item;
                        break;
                    }
                }
                if (del != null)
                {
                    templates.Remove(del);
                }
                AdvSearchManager.SaveTemplates(_searchType, DataCache.UserId, templates);
                // Reloads the combo box so the removed template disappears.
                LoadSearchTemplate();

            }
            catch (Exception er)
            {
                CLog.Error(_searchType + "删除筛选模板", er);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                // Same dialog without a template, so it creates a new one.
                module.IniAdvSearch(_searchType, _ColumnSearch, OnModuleAdvSearchSubmit);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception er)
            {
                CLog.Error(_searchType + "添加筛选模板", er);
            }
        }

        private void OnModuleAdvSearchSubmit(MAdvSearchTemplateItem item)
        {
            // The template list is reloaded first, even when the dialog returns no item.
            LoadSearchTemplate();
            if (item == null) return;
            WhereBuilder search = GetAdvSearchWhere(item.Conditions);
            // The template's conditions replace any earlier custom filter stored under
            // mAttachUnique, and the grid then reloads.
            JwDataGrid_Content.SetFilterCustomWhere(mAttachUnique, item.TemplateName, search);
            RefreshData();
        }

        private void LoadSearchTemplate()
        {
            // Reads the templates on the thread pool and assigns ItemsSource on the UI thread
            // through BeginInvoke.
            ThreadPoolHelper.Work(delegate
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(_searchType, DataCache.UserId, DataBase);
                InvokeHelper.BeginInvoke(delegate
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            });
        }

        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem m = null;
            Border b = sender as Border;
            if (b != null)
            {
                m = b.Tag as MAdvSearchTemplateItem;
            }
            // Clicks on anything other than a Border tagged with a template are ignored.
            if (m == null) return;
            WhereBuilder search = GetAdvSearchWhere(m.Conditions);
            // A template whose conditions produce no WHERE clause leaves the current filter
            // unchanged.
            if (search.WhereCount <= 0) return;
            JwDataGrid_Content.SetFilterCustomWhere(mAttachUnique, m.TemplateName, search);

        }
        #endregion

        #region 列表操作
        /// <summary>
        /// 删并加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpecialRestoDel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.搜索列表按钮, 1005001, "删老建新", _LocalMateriayType.GetAttachBinderData());

                // Same rights check and empty-selection guard as the other list actions.
                if (!AuthorityCheckManageHelper.CheckLocalMenu()) return;

                int _count = JwDataGrid_Content.SelectedCount;
                if (_count == 0)
                {
                    MsgBox.Show(Constant.ERROR_NO_SELECTED, Constant.INFO_HINT, EHcMsgBoxButton.OK, EHcMsgBoxImage.Error);
                    return;
                }
                // The manager gets GetFilterDictionary as a delegate, so the IDs are read per
                // database when it runs, and DeleteReAdd is the write routine.
                CommandManager.DeleteManager.DeleReAdd(GetFilterDictionary, _count, _LocalMateriayType, BComponentSearchBigPic.DeleteReAdd);
            }
            catch (Exception er)
            {
                CLog.Error("删并加", er);
            }
        }


        /// <summary>
        /// 真删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpecialCleanUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.搜索列表按钮, 1005000, "删除", _LocalMateriayType.GetAttachBinderData());

                if (!AuthorityCheckManageHelper.CheckLocalMenu()) return;

                int _count = JwDataGrid_Content.SelectedCount;
                if (_count == 0)
                {
                    MsgBox.Show(Constant.ERROR_NO_SELECTED, Constant.INFO_HINT, EHcMsgBoxButton.OK, EHcMsgBoxImage.Error);
                    return;
                }
                // Same pattern as delete-and-re-add, with BComponentSearchBigPic.Delete as the
                // write routine.
                CommandManager.DeleteManager.Delete(GetFilterDictionary, _count, _LocalMateriayType, BComponentSearchBigPic.Delete);

            }
            catch (Exception er)
            {
                CLog.Error("真删除", er);
            }
        }



        /// <summary>
        /// 恢复
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Restore_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.搜索列表按钮, 1009000, "恢复", _LocalMateriayType.GetAttachBinderData());

                if (!AuthorityCheckManageHelper.CheckLocalMenu()) return;

                int _count = SelectedCount();
                if (_count == 0)
                {
                    MsgBox.Show(Constant.ERROR_NO_SELECTED, Constant.INFO_HINT, EHcMsgBoxButton.OK, EHcMsgBoxImage.Error);
                    return;
                }
                // Restore also receives RefreshData, so the grid reloads after restoring.
                CommandManager.RestoreManager.Restore(GetFilterDictionary, _count, _LocalMateriayType, BComponentSearchBigPic.Restore, RefreshData);
            }
            catch (Exception er)
            {
                CLog.Error("恢复", er);
            }
        }

        /// <summary>
        /// 剪切
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Cut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.搜索列表按钮, 1007000, "剪切数据", _LocalMateriayType.GetAttachBinderData());

                if (!AuthorityCheckManageHelper.CheckLocalMenu()) return;
                int _count = JwDataGrid_Content.SelectedCount;
                if (_count == 0)
                {
                    MsgBox.Show(Constant.ERROR_NO_SELECTED, Constant.INFO_HINT, EHcMsgBoxButton.OK, EHcMsgBoxImage.Error);
                    return;
                }
                // Identical to copy except the clipboard is marked Cut.
                CopyManager.CopyMateriay(GetSelectedKeys, Convert, _count, BComponentSearchBigPic.mCopyColumn,
                    _LocalMateriayType, CopyCutPasteType.Cut, BComponentSearchBigPic.Copy);

            }
            catch (Exception er)
            {
                CLog.Error("剪切数据", er);
            }
        }

        //快捷功能
        private void Edvance_OneSec_Click(object sender, RoutedEventArgs e)
        {
            try
            {


                // The tracking label is the quick-edit text followed by the material's display
                // name.
                TrackingManager.ClickAsync(ETrackCode.搜索列表按钮, 1010000, "快捷功能", "快捷编辑" + _LocalMateriayType.GetAttachBinderData());

                if (!AuthorityCheckManageHelper.CheckLocalMenu()) return;

                var _count = SelectedCount();
                if (_count == 0)
                {
                    MsgBox.Show(Constant.ERROR_NO_SELECTED, Constant.INFO_HINT, EHcMsgBoxButton.OK, EHcMsgBoxImage.Error);
                    return;
                }
                // Maps each word-edit mode to its business routine; the dialog calls the routine
                // for the mode the user chose with a progress, a database ID and that database's
                // record IDs.
                Dictionary<EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>> _ActionDelegate = new Dictionary<EWordEditType, Action<Prilarix.Common.Progress, long, List<long>, object>>()
                {
                    { EWordEditType.Common,BComponentSearchBigPic.WordEditCommon },
                    { EWordEditType.Replace,BComponentSearchBigPic.WordEditReplace },
                    { EWordEditType.Insert,BComponentSearchBigPic.WordEditInsert},
                    { EWordEditType.Delete,BComponentSearchBigPic.WordEditDelete}
                };
                // GetFilterDictionary and RefreshDataEvent are passed as delegates, so the
                // selection is read and the grid refreshed when the dialog runs.
                ModuleWordEdit module = new ModuleWordEdit(_LocalMateriayType, _count, GetFilterDictionary, _ActionDelegate, RefreshDataEvent, null);
                ShellWindow.PopupShowDialog("快捷功能", module, Window.GetWindow(this));
            }
            catch (Exception er)
            {
                CLog.Error("快捷功能", er);
            }
        }
        #endregion


        #region 通用刷新

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // Asks the grid to reload; the grid then calls GetSearchIndex and GetData again.
            JwDataGrid_Content.ToRefreshData();
        }

        private void RefreshDataEvent()
        {
            // Reloads the grid, then reloads the editor with the current selection so it shows the
            // values just written.
            FreshControl();
            AutoEdit.LoadData(JwDataGrid_Content.GetSelectedKeysList());
        }
        #endregion
        #region DataGrid 选择状态改变 
        private void JwDataGrid_Content_SelectedKeysChanged(List<string> obj)
        {
            try
            {
                // Passes the selected key strings to the editor, which calls back through
                // SetEditValue.
                AutoEdit.LoadData(obj);
            }
            catch (Exception er)
            {
                CLog.Error("列表选择改变", er);
            }
        }
        #endregion


        private WhereBuilder CommonFilter(SqlColumn _result, Prilarix.Control.MSearchFilter f)
        {
            // Unwraps the filter item and delegates to CommonReverseFilter; the column argument is
            // passed on unchanged.
            MSearchFilterItem item = f.FilterItem;
            return CommonReverseFilter(_result, item);
        }
        private WhereBuilder CommonReverseFilter(SqlColumn _result, MSearchFilterItem item)
        {
            // Builds a LocalStatus condition. With two values the two branches are ORed, which
            // matches every row. One value of 0 gives non-empty status, one value of 1 gives empty
            // status, and any other value gives an empty condition.
            WhereBuilder _where = new WhereBuilder();
            WhereBuilder _allWhere = new WhereBuilder();
            WhereBuilder _allWhere1 = new WhereBuilder();
            try
            {
                // Starts at 0, so a null or empty ValueList falls through to the non-empty-status
                // branch.
                var _noCurrent = new int?(0);
                if (item.ValueList != null && item.ValueList.Count == 2)
                {
                    // "Non-empty" here means the text is not "", not the literal "null", and not a
                    // database null.
                    _allWhere = ComponentSearchBigPicEditor.LocalStatus != "" &
                        ComponentSearchBigPicEditor.LocalStatus != "null" &
                        ComponentSearchBigPicEditor.LocalStatus != new Value(null);
                    _allWhere1 = ComponentSearchBigPicEditor.LocalStatus == "" |
                        ComponentSearchBigPicEditor.LocalStatus == "null" |
                        ComponentSearchBigPicEditor.LocalStatus == new Value(null);
                    _where = _allWhere | _allWhere1;
                    // Clearing to null stops both single-value branches below from adding to the
                    // two-value condition.
                    _noCurrent = null;
                }
                if (item.ValueList != null && item.ValueList.Count == 1)
                {
                    // Unparsable values become 0 through MyConvert.ToInt, so they select the
                    // non-empty branch.
                    _noCurrent = MyConvert.ToInt(item.ValueList[0], 0);
                }
                if (_noCurrent == 0 && _noCurrent != null)//等于
                {
                    _where.And(ComponentSearchBigPicEditor.LocalStatus != "" &
                        ComponentSearchBigPicEditor.LocalStatus != "null" &
                        ComponentSearchBigPicEditor.LocalStatus != new Value(null));
                }
                if (_noCurrent == 1 && _noCurrent != null)//不等于
                {
                    _where.And(ComponentSearchBigPicEditor.LocalStatus == "" |
                        ComponentSearchBigPicEditor.LocalStatus == "null" |
                        ComponentSearchBigPicEditor.LocalStatus == new Value(null));
                }
                // On an exception the partly built condition is still returned.
                return _where;
            }
            catch (Exception er)
            {
                CLog.Error("本地状态筛选", er);
                return _where;
            }
        }
        public void InitGridColoumn()//列配置
        {
            try
            {
                int _noFrozenCount;
                // Gets the grid columns and the number of frozen columns from the current column
                // configuration.
                List<ExGridDataColumn> cs = GetColumn(out _noFrozenCount);
                // Default sort is EditorTag descending.
                var sort = new ExGridDataSort(ComponentSearchBigPicEditor.EditorTag, System.ComponentModel.ListSortDirection.Descending);
                // Must run before the grid loads, since it binds the shared cache, the columns and
                // the frozen count.
                JwDataGrid_Content.InitDataGrid(_searchCache, cs, sort, _noFrozenCount);//初始化列表
            }
            catch (Exception er)
            {
                CLog.Error(Constant.ERROR_cs_InitGridColoumn, er);
            }
        }

        /// <summary>
        /// 模块类型
        /// </summary>
        private readonly string _searchType = BrilaViaType.组件.ToString();

        private List<ExGridDataColumn> GetColumn(out int _noFrozenCount)
        {
            int _enfDisplayIndex;
            // Returns the configured entries for _Columns; their order sets the order of the data
            // columns added below.
            List<ExColumnConfigModel> _added = ColumnConfigHelper.GetColumnConfig(_Columns, out _enfDisplayIndex);

            List<ExGridDataColumn> _HcColumns = new List<ExGridDataColumn>();

            // _ColumnSearch is static, so each rebuild replaces the searchable-column list for
            // every instance of this control.
            _ColumnSearch = new List<MSearchColumnType>();


            //左侧
            {
                ExGridDataColumn result;
                MSearchColumnType type;
                // LocalStatus is placed at position 0 and EditorTag at position 1, ahead of every
                // configured column.
                GetColumn(ComponentSearchBigPicEditor.LocalStatus, out result, out type);
                if (result != null)
                {
                    _HcColumns.Insert(0, result);
                }
                if (type != null)
                {
                    _ColumnSearch.Add(type);
                }
            }
            //左侧
            {
                ExGridDataColumn result;
                MSearchColumnType type;
                GetColumn(ComponentSearchBigPicEditor.EditorTag, out result, out type);

                if (result != null)
                {
                    _HcColumns.Insert(1, result);
                }
                if (type != null)
                {
                    _ColumnSearch.Add(type);
                }
            }



            // Starts at 3 frozen columns and adds one for each configured column marked IsFixed.
            _noFrozenCount = 3;//冻结列
            foreach (ExColumnConfigModel item in _added)
            {
                // DisplayColumn is looked up by the lower-cased configured name, so its keys must
                // be lower case; unmatched configured entries are skipped.
                if (BComponentSearchBigPic.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out var _result))
                {
                    //列的展示排除左侧
                    ExGridDataColumn result;
                    MSearchColumnType type;
                    GetColumn(_result, out result, out type);
                    if (result != null)
                    {
                        // The configured width overrides the default width.
                        result.Width = item.Width;//改宽度

                        _HcColumns.Add(result);
                    }
                    if (type != null)
                    {
                        _ColumnSearch.Add(type);
                    }
                    if (item.IsFixed)
                    {
                        _noFrozenCount++;
                    }
                }

            }
            return _HcColumns;
        }

        private void GetColumn(SqlColumn _result, out ExGridDataColumn result, out MSearchColumnType type)
        {
            try
            {
                result = null;
                type = null;
                // lname is lower-cased but compared with the *Content names as they are, so those
                // names must be lower case to match.
                string lname = _result.Name.ToLower();
                if (lname == ComponentSearchBigPicEditor.ComponentLevelContent.Name)
                {
                    DataTemplate _tempalte = null;
                    // Resources are read on the UI thread through InvokeHelper.Invoke, because
                    // column building may run off that thread.
                    InvokeHelper.Invoke(delegate
                    {
                        _tempalte = (Resources[ColumnTemplate.CT_COMPONENTBING] as DataGridTemplateColumn).CellTemplate;
                    });
                    // Bind-level column: a cell template with a distinct-check filter that uses
                    // CommonFilter. No search type is set, so it is not offered in advanced
                    // search.
                    result = new ExGridDataColumn(_result.Name, _result, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.DistinctCheck, CommonFilterHelper.ErrorFilter, CommonFilter), null, 30);
                }
                else if (lname == ComponentSearchBigPicEditor.ComponentNameContent.Name)
                {
                    DataTemplate _tempalte = null;
                    InvokeHelper.Invoke(delegate
                    {
                        _tempalte = (Resources[ColumnTemplate.CT_COMPONENTINFO] as DataGridTemplateColumn).CellTemplate;
                    });
                    // Component-info column with a template and a tag distinct filter, also left
                    // out of advanced search.
                    result = new ExGridDataColumn(_result.Name, _result, _tempalte, false, true, new ExGridDataFilter(JwDataGridFilterType.DistinctCheck, CommonFilterHelper.TagFilter, null), null, 30);
                }
                else if (lname == ComponentSearchBigPicEditor.LanguageContent.Name
                    || lname == ComponentSearchBigPicEditor.FormatContent.Name
                    || lname == ComponentSearchBigPicEditor.AdSpecContent.Name
                    || lname == ComponentSearchBigPicEditor.SignatureContent.Name
                    || lname == ComponentSearchBigPicEditor.FileKeyContent.Name
                    || lname == ComponentSearchBigPicEditor.AdvertisingGoalContent.Name
                    || lname == ComponentSearchBigPicEditor.TargetProductContent.Name)
                {
                    // Plain text columns get a text filter in the grid and a Text search type.
                    result = new ExGridDataColumn(_result, false, true, new ExGridDataFilterText());
                    type = new MSearchColumnType(_result, FilterEnum.Text);
                }
                else if (lname == ComponentSearchBigPicEditor.AccountIDsContent.Name)
                {
                    result = new ExGridDataColumn(_result, true, true, new ExGridDataFilterText());
                    type = new MSearchColumnType(_result, FilterEnum.Text);
                }
                else if (lname == ComponentSearchBigPicEditor.ComponentIDContent.Name)
                {
                    result = new ExGridDataColumn(_result, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.BindingBool);
                    type = new MSearchColumnType(_result, FilterEnum.Text);
                }
                else if (lname == ComponentSearchBigPicEditor.LocalStatusContent.Name) //本地状态
                {
                    // Local-status column with an enum filter built from
                    // EnumFilterManager.BindLevel, shared by the grid and advanced search.
                    result = new ExGridDataColumn(_result, true, true, new ExGridDataFilterEnum(EnumFilterManager.BindLevel()));
                    type = new MSearchColumnType(_result, FilterEnum.Enum, EnumFilterManager.BindLevel());
                }
                else if (lname == ComponentSearchBigPicEditor.PauseContent.Name)
                {
                    result = new ExGridDataColumn(_result, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                    type = new MSearchColumnType(_result, FilterEnum.Enum, EnumFilterManager.Pause);
                }
                else if (lname == ComponentSearchBigPicEditor.ComponentStatusContent.Name)
                {
                    result = new ExGridDataColumn(_result, false, true, new ExGridDataFilterEnum(EnumFilterManager.ComponentStatus()));
                    type = new MSearchColumnType(_result, FilterEnum.Enum, EnumFilterManager.ComponentStatus());
                }
                else
                {
                    // Any other column is treated as numeric. A name ending in "_max" adds "≤",
                    // "_min" adds "≥" and "_lefttags" adds 左标签, so a column titled X named "…_max"
                    // shows "X≤".
                    string _title = _result.Title;
                    if (_result.Name.EndsWith("_max"))
                    {
                        _title = _title + "≤";
                    }
                    else if (_result.Name.EndsWith("_min"))
                    {
                        _title = _title + "≥";
                    }
                    else if (_result.Name.EndsWith("_lefttags"))
                    {
                        _title = _title + "左标签";
                    }

                    result = new ExGridDataColumn(_result, _title, false, true, new ExGridDataFilterDigit());
                    type = new MSearchColumnType(_result, FilterEnum.Number, null, _title);
                }

            }
            catch (Exception er)
            {
                // On failure both outputs are null, and GetColumn(out int) then skips this column.
                result = null;
                type = null;

                CLog.Error("资源：" + Constant.ERROR_cs_SelectCommand, er);
            }
        }

        /// <summary>
        /// 搜索结果集
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            // The grid uses this to learn which databases and filter to query.
            return GetSearchIndexs(condition);
        }
        private IJwDataGridItem[] GetData(ExGridDataCondition condition)
        {
            // Rebuilds the indexes from the same condition and lets the cache return rows typed as
            // ComponentSearchBigPicItem.
            IJwDataGridItem[] results = _searchCache.GetIndexs<ComponentSearchBigPicItem>(GetSearchIndexs(condition));
            return results;

        }

        /// <summary>
        /// 搜索结果集
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition condition)
        {
            try
            {
                // Keeps the latest condition so each index below can reuse its WHERE clause.
                _oldCondition = condition;
                List<SearchIndex> _dbIds = new List<SearchIndex>();

                // One SearchIndex per selected tree item, using the database of that item's accId;
                // with no tree items the grid queries nothing.
                foreach (MLeftTreeFilter item in SelectTreeItems)
                {
                    var dbIndex = new SearchIndex();
                    dbIndex.Index = DBKeyHelper.GetDBIndex(item.accId);

                    if (_oldCondition != null && _oldCondition.Where != null)
                    {
                        dbIndex.Where = _oldCondition.Where;
                    }
                    _dbIds.Add(dbIndex);
                    // Called once per database for the report-statistics table that GetCommand
                    // left-joins.
                    DBKeyHelper.ReportStatis(ComponentReportStatis, dbIndex.Index);
                }

                // The cache holds the sort, so every database is queried with the same ordering.
                _searchCache.Sort = condition.Sort;
                return _dbIds.ToArray();
            }
            catch (Exception er)
            {
                CLog.Error("获取DbIndex", er);
                // Returns null on failure instead of a partial array.
                return null;
            }
        }

        private List<SelectedIndex<long>> GetFilterIndexGroup()
        {
            List<SelectedIndex<long>> _index = new List<SelectedIndex<long>>();
            try
            {
                Dictionary<long, List<long>>
                    _results = Convert(JwDataGrid_Content.GetSelectedKeys());
                foreach (var _dbIds in _results)
                {
                    // One entry per database from Convert: {1:[10,11]} gives a single
                    // SelectedIndex with key 1 and IDs 10 and 11. On an exception, the entries
                    // built so far are returned.
                    _index.Add(new SelectedIndex<long>(8, _dbIds.Key, _dbIds.Value));//DB作为key保存ID
                }
            }
            catch (Exception er)
            {
                CLog.Error("获取DbIndex", er);
            }
            return _index;
        }

        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            // Null or empty conditions give an empty builder, which callers treat as no filter.
            if (conditions == null || conditions.Count <= 0) return where;
            foreach (MAdvSearchColumnCondition s in conditions)
            {
                if (s.Column.Type == DataType.Bool)
                {
                    // For Bool columns, "is empty" and "is not empty" are rewritten in place to
                    // equals and not-equals an empty string, which changes the template's
                    // condition objects.
                    if ((s.Filter.FilterSign == EFilterSign.等于空 || s.Filter.FilterSign == EFilterSign.不等于空))
                    {
                        if (s.Filter.FilterSign == EFilterSign.等于空)
                        {
                            s.Filter.FilterSign = EFilterSign.等于;
                            s.Filter.TextList = new List<string> { "" };
                            s.Filter.ValueList = new List<object> { "" };
                        }
                        if (s.Filter.FilterSign == EFilterSign.不等于空)
                        {
                            s.Filter.FilterSign = EFilterSign.不等于;
                            s.Filter.TextList = new List<string> { "" };
                            s.Filter.ValueList = new List<object> { "" };
                        }
                        WhereBuilder customWhere1 = AdvSearchManager.FilterValue(s.Column, s.Filter);
                        // Conditions that produce no clause are skipped; the rest are ANDed
                        // together.
                        if (customWhere1.WhereCount <= 0) continue;
                        where.And(customWhere1);
                        continue;
                    }
                }
                WhereBuilder customWhere = AdvSearchManager.FilterValue(s.Column, s.Filter);
                if (customWhere.WhereCount <= 0) continue;
                where.And(customWhere);
            }
            return where;
        }


        /// <summary>
        /// 获得共选中个数
        /// </summary>
        /// <returns></returns>
        private int SelectedCount()
        {
            // Passed as a delegate to the edit managers so they read the count at the moment they
            // run.
            return JwDataGrid_Content.SelectedCount;
        }

        /// <summary>
        /// 获得第一个数据
        /// </summary>
        /// <returns></returns>
        private ComponentSearchBigPicItem GetDataRow()
        {
            List<SearchKey> keys = JwDataGrid_Content.GetSelectedKeys();
            // Returns null unless exactly one key is selected.
            if (keys == null || keys.Count != 1) return null;
            ComponentSearchBigPicItem row = (object)keys[0] as ComponentSearchBigPicItem;
            return row;
        }
        /// <summary>
        /// 获取
        /// </summary>
        /// <returns></returns>
        private List<ComponentSearchBigPicItem> GetDataRows()
        {
            List<SearchKey> keys = JwDataGrid_Content.GetSelectedKeys();
            List<ComponentSearchBigPicItem> rows = new List<ComponentSearchBigPicItem>();
            // Returns null rather than an empty list when nothing is selected.
            if (keys == null || keys.Count == 0) return null;
            foreach (SearchKey item in keys)
            {
                rows.Add((object)item as ComponentSearchBigPicItem);
            }
            return rows;
        }

    }

}
