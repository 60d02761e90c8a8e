/*
 * Edits the highlight settings of one or more selected account components. LoadData queues a list
 * of "accountId_componentId" keys on a LIFOTaskTimer. Its StartLoadData callback parses the keys,
 * loads the record through BComponentHighLights, fills the error list, pause combo and status
 * labels, and rebuilds the left panel with one NewHighLightsItem per distinct account. A user
 * change in the pause combo passes EditCheck and then UpdateCheck, which runs mEditMethod for each
 * row the host returns from GetSelectedKey inside a progress window and then calls RefreshGrid.
 * The isLoadDone and isInitDone flags block edits so that values set while loading are not written
 * back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Ellanix;
using QuaveNor.Feed.Lanmenia;
using LIFOTaskTimer = Prilarix.Editor.SogouSEM.Helper.LIFOTaskTimer;

namespace  Prilarix.HuiChuan.Client.Controls.Edit
{
    /// <summary>
    /// 多组件亮点编辑
    /// </summary>
    public partial class ComponentHighLightsEdit : UserControl
    {
        /// <summary>
        /// Cached from GetSelectedCount at the end of each load and handed to every left-panel
        /// item.
        /// </summary>
        int? selectedCount;
        /// <summary>
        /// Cached from GetSelectedKey at the end of each load and handed to every left-panel item.
        /// </summary>
        List<SelectedIndex<long>> selectedKeys;//选中的数据
        /// <summary>
        /// Supplied by the host; returns the selected rows, each with an accId and its keys. It is
        /// read when building the left panel, when finishing a load and again at save time.
        /// </summary>
        public Func<List<SelectedIndex<long>>> GetSelectedKey;
        /// <summary>
        /// Host-supplied total used as the maximum of the save progress bar; UpdateCheck reads its
        /// Value, so it must return a number when a save runs.
        /// </summary>
        public Func<int> GetSelectedCount;
        /// <summary>
        /// Called after a save that was not cancelled and found selected rows; it is also combined
        /// into each left-panel item's aRefreshGrid.
        /// </summary>
        public Action RefreshGrid;
        /// <summary>
        /// Cleared by LoadData and set again only when StartLoadData finishes, so EditCheck refuses
        /// edits while a load is pending.
        /// </summary>
        bool isLoadDone = false;
        /// <summary>
        /// Set once Init has run in the constructor.
        /// </summary>
        bool isInitDone = false;
        /// <summary>
        /// Raw "accountId_componentId" strings of the current load; EditCheck requires at least
        /// one.
        /// </summary>
        List<string> selectKey = new List<string>();//选择的组件ID
        /// <summary>
        /// Record shown in the editor. A new Pause or ImageID selection is compared with its value
        /// to skip writes that change nothing. It is null after an empty load or InitClearCheck.
        /// </summary>
        DataReaderItem? dialogItem;
        /// <summary>
        /// Account ids parsed from the current keys, in input order with duplicates kept.
        /// </summary>
        private List<long> lstKeys = new List<long>();
        private ELocalMateriayType eType = ELocalMateriayType.None;
        /// <summary>
        /// Placeholder text shown in the status and binding labels when there is no component or
        /// value.
        /// </summary>
        private readonly string mStatus = "无组件";
        /// <summary>
        /// Runs StartLoadData for each task queued by LoadData.
        /// </summary>
        LIFOTaskTimer timer;
        private Table mTable;
        /// <summary>
        /// Held for the main body of StartLoadData so that two of its runs cannot interleave their
        /// changes to the shared lists and dialogItem.
        /// </summary>
        private object Nlock = Prilarix.Common.MyGuid.NewGuid();
        /// <summary>
        /// Called once per selected row during a save with the account id, its keys, the column,
        /// the value and the progress. Its return value is summed as the number of edited items.
        /// </summary>
        public Func<long, List<long>, Column, object, Progress, int> mEditMethod;

        public ComponentHighLightsEdit()
        {
            InitializeComponent();
            // Init runs inside the constructor, before any object initializer can assign the
            // public delegate fields.
            Init();
        }

        private void Init()
        {
            // Clicking blank space in the control takes focus away from inner editors.
            this.MouseLeftButtonDown += ComponentHighLightsEdit_MouseLeftButtonDown;            
            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            // Pause combo changes go to ComboBox_Interpret_SelectionChanged, which writes the
            // Pause column.
            ComboBox_Pause.SelectionChanged += ComboBox_Interpret_SelectionChanged;
            InitShowLeftContet();
            // Each task queued by LoadData is handed to StartLoadData.
            timer = new LIFOTaskTimer(StartLoadData);
            isInitDone = true;
        }

        //初始化左侧袋鼠图
        void InitShowLeftContet()
        {
            // Adds nothing when GetSelectedKey is unset or returns null; StartLoadData clears and
            // rebuilds this panel on each load.
            List<SelectedIndex<long>> aList = GetSelectedKey?.Invoke();
            if (aList == null) return;
            for (int i = 0; i < aList.Count; i++)
            {
                // One item per selected row, built with dialogItem as it is at this point and with
                // the last flag false.
                NewHighLightsItem item = new NewHighLightsItem(aList[i].accId, dialogItem, true, false);
                ShowLeftContet.Children.Add(item);
            }
        }

        #region 事件
        /// <summary>
        /// 解读状态
        /// </summary>
        private void ComboBox_Pause_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Writes the selected key to the ImageID column of every selected row, but only
                // after a load has finished with at least one key.
                if (!EditCheck()) return;
                if (e.AddedItems.Count > 0)
                {
                    JwComboBoxItem selected = e.AddedItems[0] as JwComboBoxItem;
                    string value = e.AddedItems.Count == 0 ? "" : selected.Key;
                    if (String.IsNullOrEmpty(value)) return;
                    if (dialogItem != null)
                    {
                        // Skips the write when the new value equals the value the shown record
                        // already holds, read as a string.
                        if (value == (string)dialogItem.Value[Prilarix.Data.V3.HuiChuan.ComponentHighlightsEditor.ImageID]) return;
                    }
                    UpdateCheck(Prilarix.Data.V3.HuiChuan.ComponentHighlightsEditor.ImageID, value);
                }
            }
            catch (System.Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error(QuaveNor.Feed.Lanmenia.HuichuanEnumnExtensions.ToDesc(HuichuanErrorCode.ComboxSelection), ex);
            }
        }

        /// <summary>
        /// 讲解状态
        /// </summary>
        private void ComboBox_Interpret_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!EditCheck()) return;
                // Only a change made while the pointer is over the combo counts as a user edit.
                // SetSelectedByKey during a load and clearing SelectedItem also raise
                // SelectionChanged, and this check together with EditCheck keeps those changes
                // from being saved.
                if (!ComboBox_Pause.IsMouseOver) return;
                string value = ComboBox_Pause.GetSelectedKey();
                if (String.IsNullOrEmpty(value)) return;
                Column aColumn = null;
                // The combo's Tag names the column to write, looked up in the table given to
                // SetTable; with no Tag, aColumn stays null and is passed on as is.
                if (ComboBox_Pause.Tag != null)
                {
                    string columnName = ComboBox_Pause.Tag.ToString();
                    aColumn = mTable[columnName];
                }
                if (dialogItem != null)
                {
                    // No write when the shown record already has this Pause value.
                    if (value == (string)dialogItem.Value[Prilarix.Data.V3.HuiChuan.ComponentHighlightsEditor.Pause]) return;
                }               
                UpdateCheck(aColumn, value);
            }
            catch (System.Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error(QuaveNor.Feed.Lanmenia.HuichuanEnumnExtensions.ToDesc(HuichuanErrorCode.ComboxSelection), ex);
            }
        }

        private void ComponentHighLightsEdit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InvokeHelper.Invoke(() =>
            {
                // Walks up the logical parents to the first focusable one and makes it the focused
                // element of this control's focus scope. If no parent is focusable, null is
                // passed, which clears the scope's focused element.
                FrameworkElement parent = (FrameworkElement)this.Parent;
                while (parent != null && !((IInputElement)parent).Focusable)
                {
                    parent = (FrameworkElement)parent.Parent;
                }
                FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), parent);
            });
        }      
        #endregion 事件
        /// <summary>
        /// 更新数据库判断
        /// </summary>
        /// <param name="aColumn">列名</param>
        /// <param name="aValue">数值</param>
        /// <param name="isImage">ImageId</param>
        /// <param name="imageSource">更新源</param>
        private void UpdateCheck(Column aColumn, object aValue, bool isImage = false, object imageSource = null)
        {
            Progress _Progress = null;
            int? _MaxCount;
            int _Count;
            string _lock;
            List<SelectedIndex<long>> _Indexs = null;
            try
            {
                _lock = "_lock";
                _Count = 0;
                // Maximum for the progress bar; the worker below reads its Value.
                _MaxCount = GetSelectedCount?.Invoke();
                string appText = "保存中...";
                _Progress = new Progress(appText, null);
                _Indexs = null;
                // The worker lambda does the saving. _Indexs and _Count are written inside it, and
                // _Indexs is read back here after ShowProgress returns.
                CustomProgressWindow.ShowProgress(_Progress, appText, ErrorCode.UpdateFailure.ToString(), new Action<CustomProgress>((customprogress) =>
                {
                    customprogress.ReportProgress(0, _MaxCount.Value);
                    //获取选中的key
                    _Indexs = GetSelectedKey?.Invoke();
                    if (_Indexs == null || _Indexs.Count == 0) return;
                    // Rows are edited in parallel, each calling mEditMethod on its own; after a
                    // cancel, rows that have not started yet return at once.
                    Parallel.ForEach(_Indexs, item =>
                    {
                        if (_Progress.IsCancel) return;
                        // For image edits the value differs per account. imageSource maps an
                        // account id to its value, so {1001:"a", 1002:"b"} gives row accId 1002
                        // the value "b". A row with no match keeps whatever aValue holds.
                        if (isImage)
                        {
                            long key = item.accId;
                            foreach (var val in imageSource as Dictionary<long, string>)
                            {
                                if (key == MyConvert.ToLong(val.Key, 0))
                                {
                                    aValue = val.Value;
                                    break;
                                }
                            }
                        }                    
                        int? count = mEditMethod?.Invoke(item.accId, item.keys, aColumn, aValue, _Progress);
                        // The lock guards the shared counter across parallel iterations; _lock
                        // holds a string literal, so the lock object is the interned string.
                        lock (_lock)
                        {
                            _Count += (count == null ? 0 : count.Value);//每一次进度加1
                        }
                    });
                    if (_Progress.IsCancel) return;
                    customprogress.EndProgress();
                }), null, 0);
                // No refresh on cancel or when the worker found no rows to edit.
                if (_Progress.IsCancel) return;
                if (_Indexs == null || _Indexs.Count == 0) return;
                RefreshGrid?.Invoke();
            }
            catch (System.Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error(HuichuanErrorCode.UpdateFailure.ToString(), ex);
            }
        }

        /// <summary>
        /// 保存检查
        /// </summary>
        /// <returns></returns>
        public bool EditCheck()
        {
            try
            {
                // True only after both Init and a finished load, with at least one key selected.
                if (isLoadDone && isInitDone && selectKey != null && selectKey.Count > 0) return true;
                return false;
            }
            catch (System.Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="obj">传入的参数</param>
        public void LoadData(List<string> obj)
        {
            // Blocks edits until the queued load has run.
            isLoadDone = false;                   
            // The key list travels as the first task parameter, which StartLoadData reads back.
            timer.AddTask(new TaskQueueState()
            {
                TaskParam = new object[] { obj }
            });
        }

        private void StartLoadData(TaskQueueState TaskQueueState)
        {
            bool isShowEditors = false;//是否显示编辑面板
            List<long> SelAccids = new List<long>();
            try
            {
                // A cancelled task or one without parameters returns before touching any state.
                if (TaskQueueState == null || TaskQueueState.TaskCancel || TaskQueueState.TaskParam == null) return;
                List<string> keys = TaskQueueState.TaskParam[0] as List<string>;
                if (TaskQueueState.TaskCancel) return;
                // selectKey is emptied before the lock, so EditCheck fails from here until a
                // non-empty load finishes.
                selectKey.Clear();
                lock (Nlock)
                {
                    // An empty selection clears the editor and left panel and marks the load done;
                    // EditCheck still fails because selectKey is empty.
                    if (keys == null || keys.Count == 0)
                    {
                        ClearCheck();
                        dialogItem = null;
                        isLoadDone = true;
                        return;
                    }
                    selectKey.AddRange(keys);
                    // With several keys, the labels first show the placeholder, then the first
                    // key's record fills the editor.
                    if (selectKey.Count > 1)
                    {
                        InitClearCheck();

                        Dictionary<long, int> DicRepeat = new Dictionary<long, int>();//判断重复AccountId
                        int index = 1;
                        List<long> aAccountIds = new List<long>();
                        List<long> aComponentIds = new List<long>();
                        for (int j = 0; j < keys.Count; j++)
                        {
                            // Each key is split into account and component at "_", with 0 as the
                            // conversion fallback.
                            string[] strings = keys[j].Split('_');
                            aAccountIds.Add(MyConvert.ToLong(strings[0], 0));
                            aComponentIds.Add(MyConvert.ToLong(strings[1], 0));
                        }
                        if (aAccountIds != null)
                        {
                            lstKeys.Clear();
                            lstKeys.AddRange(aAccountIds);
                            //获得显示项 根据账户key和组件key
                            StartShowEdits(MyConvert.ToLong(aAccountIds[0], 0), MyConvert.ToLong(aComponentIds[0], 0), eType);
                        }
                        // DicRepeat counts how many keys share each account: keys "1_10", "1_11",
                        // "2_20" give lstKeys [1,1,2] and DicRepeat {1:2, 2:1}.
                        foreach (long item in lstKeys)
                        {
                            if (DicRepeat == null || DicRepeat.Count == 0)
                            {
                                DicRepeat.Add(item, 1);
                            }
                            else
                            {
                                if (DicRepeat.Keys.Contains(item))//如果包含账户key
                                {
                                    DicRepeat[item]++;
                                }
                                else
                                {
                                    DicRepeat.Add(item, index);
                                }
                            }
                            index = 1;
                        }
                        // SelAccids keeps each account once in first-seen order, [1,2] for the
                        // example.
                        foreach (long item in lstKeys)
                        {
                            if (SelAccids.Count == 0)
                            {
                                SelAccids.Add(item);
                            }
                            else
                            {
                                if (!SelAccids.Contains(item))
                                {
                                    SelAccids.Add(item);
                                }
                            }
                        }

                        // Find picks an entry whose account occurs once. That account is paired
                        // with every component id, and the last lookup with non-null Data becomes
                        // dialogItem, replacing the one StartShowEdits set.
                        KeyValuePair<long, int> keyAndValue = DicRepeat.Find(x => x.Value == 1);
                        foreach (long s in aComponentIds)
                        {
                            DataReaderItem? item = BComponentHighLights.GetSelectedItem(keyAndValue.Key, s);
                            if (item.Value.Data != null)
                            {
                                dialogItem = item;
                            }
                        }
                        //显示账户                       
                        ShowLeftContet.Dispatcher.Invoke(() =>
                        {
                            ShowLeftContet.Children.Clear();
                        });
                        // Dispatcher.Invoke is synchronous, so each closure reads i before the
                        // loop advances. The last flag is true for accounts found in two or more
                        // keys: in the example account 1 gets true and account 2 gets false.
                        for (int i = 0; i < SelAccids.Count; i++)
                        {
                            ShowLeftContet.Dispatcher.Invoke(() =>
                            {
                                if (DicRepeat[SelAccids[i]] >= 2)
                                {
                                    isShowEditors = true;
                                }
                                ShowLeftContet.Children.Add(new NewHighLightsItem(SelAccids[i], dialogItem, true, isShowEditors));
                                isShowEditors = false;
                            });
                        }

                    }
                    else
                    {
                        // With a single key, that account and component's record fills the editor
                        // and the left panel gets one item for the account.
                        string[] strings = keys[0].Split('_');
                        long key = MyConvert.ToLong(strings[0], 0);
                        long aComponentKey = MyConvert.ToLong(strings[1], 0);
                        if (strings != null && strings.Length == 2)
                        {
                            lstKeys.Clear();
                            lstKeys.Add(MyConvert.ToLong(strings[0], 0));
                            StartShowEdits(MyConvert.ToLong(strings[0], 0), MyConvert.ToLong(strings[1], 0), eType);
                        }
                        foreach (long item in lstKeys)
                        {
                            if (SelAccids.Count == 0)
                            {
                                SelAccids.Add(item);
                            }
                            else
                            {
                                if (!SelAccids.Contains(key))
                                {
                                    SelAccids.Add(item);
                                }
                            }
                        }

                        //显示账户                  
                        ShowLeftContet.Dispatcher.Invoke(() =>
                        {
                            ShowLeftContet.Children.Clear();
                        });
                        for (int i = 0; i < SelAccids.Count; i++)
                        {
                            ShowLeftContet.Dispatcher.Invoke(() =>
                            {
                                ShowLeftContet.Children.Add(new NewHighLightsItem(SelAccids[i], dialogItem, true, false));
                            });
                        }
                    }
                    // Set before the items receive the flags, so each item is told the load is
                    // done.
                    isLoadDone = true;

                    ShowLeftContet.Dispatcher.Invoke(() =>
                    {
                        // The host's selection is cached and handed to every item together with
                        // the current flags and keys.
                        selectedCount = GetSelectedCount?.Invoke();
                        selectedKeys = GetSelectedKey?.Invoke();

                        foreach (var item in ShowLeftContet.Children)
                        {
                            // Each item is wired to save through BComponentHighLights.UpdataEditor
                            // and to call RefreshGrid. The panel was rebuilt above, so each item
                            // receives these handlers once.
                            if (item is NewHighLightsItem)
                            {
                                (item as NewHighLightsItem).SetLoadDone(isLoadDone);
                                (item as NewHighLightsItem).SetInitDone(isInitDone);
                                (item as NewHighLightsItem).SetSelectedKeys(selectKey);
                                (item as NewHighLightsItem).GetSelectedCount(selectedCount);
                                (item as NewHighLightsItem).GetSelectedKey(selectedKeys);
                                (item as NewHighLightsItem).amEditMethod = (item as NewHighLightsItem).amEditMethod + BComponentHighLights.UpdataEditor;
                                (item as NewHighLightsItem).aRefreshGrid = (item as NewHighLightsItem).aRefreshGrid + RefreshGrid;
                            }
                        }
                    });
                }
            }
            catch (System.Exception ex)
            {
                // Any failure while loading is logged and leaves isLoadDone as it stands at that
                // point.
                Prilarix.HuiChuan.Client.Log.Logger.Error(HuichuanErrorCode.EntityLoadFailure, ex);
            }
        }


        /// <summary>
        /// 刷新编辑器
        /// </summary>
        /// <param name="key">账户ID</param>       
        private void StartShowEdits(long key, long ComponentKey, ELocalMateriayType aType)
        {
            try
            {
                // The record for the account and component becomes dialogItem. When none is found
                // the editor and left panel are cleared; otherwise its errors, pause, status and
                // bindings are shown.
                DataReaderItem? item = new DataReaderItem?(default(DataReaderItem));
                item = BComponentHighLights.GetSelectedItem(key, ComponentKey);
                dialogItem = item;
                if (!item.HasValue)
                {
                    ClearCheck();
                }
                else
                {
                    AppendChekItem(key, item.Value);//显示账户的亮点
                }
            }
            catch (System.Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error(HuichuanErrorCode.EntityNetLoadFailure, ex);
            }
        }

        private void AppendChekItem(DataReaderItem? aItem)
        {
            try
            {
                // No record clears the error list.
                if (!aItem.HasValue)
                {
                    InvokeHelper.Invoke(() =>
                    {
                        Record_Error.ErrorSource = new List<string>();
                    });
                    return;
                }
                DataReaderItem item = aItem.Value;
                List<string> errors = new List<string>();
                // A non-zero Repeat value is treated as an error code and turned into a message.
                if (MyConvert.ToLong(item[Prilarix.Data.V3.HuiChuan.ComponentHighlightsEditor.Repeat], 0) != 0)
                {
                    errors.Add(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Huichuan, MyConvert.ToLong(item[Prilarix.Data.V3.HuiChuan.ComponentHighlightsEditor.Repeat], 0), ""));
                }
                // LocalStatus holds a serialized list of status models, and each model adds the
                // message for its ErrorCode.
                List<LocalStatusModel> localStatusModels = ((string)item[Prilarix.Data.V3.HuiChuan.ComponentHighlightsEditor.LocalStatus]).Deserialize<List<LocalStatusModel>>();                  
                if (localStatusModels != null && localStatusModels.Count > 0)
                {
                    foreach (LocalStatusModel localStatus in localStatusModels)
                    {
                        errors.Add(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Huichuan, localStatus.ErrorCode, ""));
                    }
                }
                InvokeHelper.Invoke(() =>
                {
                    Record_Error.ErrorSource = errors;
                });

            }
            catch (System.Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error(QuaveNor.Feed.Lanmenia.HuichuanEnumnExtensions.ToDesc(HuichuanErrorCode.BindFragmentChekItemFailure), ex);
            }
        }

        private void AppendChekItem(long key, DataReaderItem aItem)
        {
            try
            {
                AppendChekItem(aItem);
                InvokeHelper.Invoke(() =>
                {
                    // Selecting the pause key raises SelectionChanged. During a load nothing is
                    // saved, because isLoadDone is still false and the pointer check also applies.
                    int aPause = MyConvert.ToInt(aItem[Prilarix.Data.V3.HuiChuan.ComponentHighlightsEditor.Pause]);
                    ComboBox_Pause.SetSelectedByKey(aPause.ToString());//暂停讲解
                    int? aStatus = null;// 组件状态
                    object aStatusV = aItem[Prilarix.Data.V3.HuiChuan.ComponentHighlightsEditor.ComponentStatus];
                    if (aStatusV != null) aStatus = MyConvert.ToInt(aStatusV);
                    // A missing ComponentStatus shows the placeholder; otherwise the label shows
                    // the enum's description.
                    Label_Status.Content = aStatus == null ? mStatus : ((EComponentStatus)aStatus.Value).ToDesc();

                    int? aLevel = null;//绑定级别
                    object aComponentBindingsCountV = aItem[Prilarix.Data.V3.HuiChuan.ComponentHighlightsEditor.ComponentBindingsCount];
                    List<Int64> bindingList = ((string)aItem[Prilarix.Data.V3.HuiChuan.ComponentHighlightsEditor.ComponentBindings]).Deserialize<List<Int64>>();

                    // Binding text by count: 0 shows "未绑定主页" and 1 shows the level description of
                    // 1. A count of 3 with three ids in ComponentBindings shows "3个层级" followed by
                    // the description of level 3. A null count leaves the label as it was, such as
                    // the placeholder from InitClearCheck.
                    if (aComponentBindingsCountV != null)
                    {
                        if (MyConvert.ToInt(aComponentBindingsCountV, 0) == 0)
                        {
                            BidingRelation.Content = "未绑定主页";
                        }
                        else
                        {
                            aLevel = MyConvert.ToInt(aComponentBindingsCountV, 0);
                            if (MyConvert.ToInt(aComponentBindingsCountV, 0) == 1)
                            {
                                BidingRelation.Content = (aLevel == null ? mStatus : ((EComponentLevel)aLevel.Value).ToDesc());
                            }
                            else
                            {
                                BidingRelation.Content = (aLevel == null ? mStatus : bindingList.Count.ToString() + "个层级" + ((EComponentLevel)aLevel.Value).ToDesc());
                            }
                        }
                    }
                });
            }
            catch (System.Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error(QuaveNor.Feed.Lanmenia.HuichuanEnumnExtensions.ToDesc(HuichuanErrorCode.BindFragmentChekItemFailure), ex);
            }
        }

        /// <summary>
        /// 清除检查
        /// </summary>
        private void ClearCheck()
        {
            try
            {
                // Unlike InitClearCheck, this also empties the left panel and blanks the labels
                // instead of showing the placeholder; dialogItem is left to the caller.
                AppendChekItem(null);//置空Record_Error组件                
                InvokeHelper.Invoke(() =>
                {
                    ShowLeftContet.Dispatcher.Invoke(() =>
                    {
                        ShowLeftContet.Children.Clear();
                    });
                    ComboBox_Pause.SelectedItem = null;                   
                    Label_Status.Content = "";
                    BidingRelation.Content = "";
                });
            }
            catch (System.Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 初始化清除检查
        /// </summary>
        private void InitClearCheck()
        {
            try
            {
                // Resets the shown record and shows the placeholder in both labels, but keeps the
                // left panel, which StartLoadData rebuilds afterwards.
                dialogItem = null;
                AppendChekItem(null);//置空Record_Error组件                
                InvokeHelper.Invoke(() =>
                {
                    ComboBox_Pause.SelectedItem = null;                 
                    Label_Status.Content = mStatus;
                    BidingRelation.Content = mStatus;
                });
            }
            catch (System.Exception ex)
            {
                Prilarix.HuiChuan.Client.Log.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 设置编辑器架构表
        /// </summary>
        /// <param name="aTable"></param>
        public void SetTable(Table aTable)
        {
            // The table resolves the column named by ComboBox_Pause.Tag, so it should be set
            // before the user changes the pause value.
            this.mTable = aTable;
        }
    }
}
