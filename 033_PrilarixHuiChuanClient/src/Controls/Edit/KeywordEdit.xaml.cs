/*
 * Lets the user edit one or more selected keyword records through a form of text boxes, a
 * group-price checkbox and two combo boxes, and writes each changed field back through
 * BKeyword.UpdataEditor. The host calls LoadData with the selection, which queues a task on the
 * LIFOTaskTimer. That task fills the form from one record, shows placeholders for several, or
 * clears it for none, and only then re-enables editing. Each field handler must first pass
 * EditCheck, then skips values equal to the loaded record, then calls UpdateData. UpdateData
 * updates every selected row in parallel under a progress dialog, bolds the affected ids and asks
 * the host to refresh its grid.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Control;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Ellanix;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using LIFOTaskTimer = Prilarix.Editor.SogouSEM.Helper.LIFOTaskTimer;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// KeywordEdit.xaml 的交互逻辑
    /// </summary>
    public partial class KeywordEdit : UserControl
    {
        /// <summary>
        /// Placeholder shown as watermark and status text by InitNeedleGroup when more than one
        /// keyword is selected.
        /// </summary>
        private readonly string defValue = "untuk mendapatkan";
        public Func<List<SelectedIndex<long>>> GetSelectedKey;

        /// <summary>
        /// Invoked inside UpdateData's progress callback to get the rows to write; if it is unset
        /// or returns null, nothing is updated and no grid refresh happens.
        /// </summary>
        public Func<GetExSelectedModel> GetExSelectedModel;

        public Func<ConcurrentDictionary<long, List<long>>> GetSelectedGroupIds;
        public Func<ConcurrentDictionary<long, List<long>>> GetSelectedPlanIds;
        /// <summary>
        /// Supplies the maximum that UpdateData reports to the progress dialog before the parallel
        /// update starts.
        /// </summary>
        public Func<int> GetSelectedCount;
        /// <summary>
        /// Called only after an update that was neither cancelled nor left without a selection
        /// model.
        /// </summary>
        public Action RefreshGrid;

        /// <summary>
        /// Set true as the last step of InitEvent, so control events raised while the handlers are
        /// being wired cannot reach UpdateData.
        /// </summary>
        bool _IsInitCompleted = false;
        /// <summary>
        /// Cleared by LoadData and set again at the end of the timer task, so the programmatic
        /// control changes made while the form reloads fail EditCheck and are not written back as
        /// edits.
        /// </summary>
        bool _IsSelectionChangedValid = false;
        /// <summary>
        /// Holds the "accId_keyId" strings from the last load; a count above one puts the handlers
        /// in multi-edit mode, where empty text is ignored instead of written.
        /// </summary>
        private List<string> _selectIndex = new List<string>();
        /// <summary>
        /// The record loaded for a single selection; it is null for empty or multiple selections,
        /// and the handlers then skip the unchanged-value comparison.
        /// </summary>
        private DataReaderItem? _selectItem;
        private LIFOTaskTimer _LFIOTimer;
        /// <summary>
        /// Guards the form reload and flag update inside the timer task.
        /// </summary>
        private object _syncLock = MyGuid.NewGuid();
        public KeywordEdit()
        {
            InitializeComponent();

            InitEvent();
        }

        private void InitEvent()
        {
            this.MouseLeftButtonDown += UserControl_MouseLeftButtonDown;

            TextBox_Word.LostFocus += TextBox_Word_LostFocus;
            TextBox_VisitUrl.LostFocus += TextBox_VisitUrl_LostFocus;

            // Set before the Checked and Unchecked handlers are attached, so this initial value
            // triggers no update.
            CheckBox_IsGroupPrice.IsChecked = false;

            CheckBox_IsGroupPrice.Checked += CheckGroupPrice_Checked;
            CheckBox_IsGroupPrice.Unchecked += CheckGroupPrice_UnChecked;

            TextBox_Price.LostFocus += TextBox_KeywordPrice_LostFocus;

            ComboBox_MatchType.SetDataSource(CommonDataSource.GetHuiChuanMatchTypeDataSource());
            ComboBox_MatchType.SelectionChanged += ComboBox_SelectMatch_SelectionChanged;

            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            ComboBox_Pause.SelectionChanged += ComboBox_Pause_SelectionChanged;

            // LoadData queues its work here; the callback checks TaskCancel before and after
            // reading its parameter, so a load marked cancelled is dropped.
            _LFIOTimer = new LIFOTaskTimer(LoadDate_LFIOTimer_Task);

            _IsInitCompleted = true;
        }


        /// <summary>
        /// Unchecking does not write a price: it only re-enables and clears the box and focuses it.
        /// The new value is written when the box loses focus, through
        /// TextBox_KeywordPrice_LostFocus.
        /// </summary>
        private void CheckGroupPrice_UnChecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;

                TextBox_Price.IsEnabled = true;

                TextBox_Price.Text = "";
                TextBox_Price.Focus();
                
            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error("right KeywordEdit active", ex);
            }
        }

        /// <summary>
        /// Checking writes price 0 at once. ShowEditData reads a price of 0 back as "group price",
        /// so the checkbox and stored value stay in step.
        /// </summary>
        private void CheckGroupPrice_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;

                TextBox_Price.IsEnabled = false;

                TextBox_Price.Text = "0";

                UpdateData(HuiChuan.KeywordEditor.Price, 0);

            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error("right KeywordEdit active", ex);
            }
        }

        private void ComboBox_Pause_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;


                var key = ComboBox_Pause.GetSelectedKey();
                if (string.IsNullOrEmpty(key))
                    return;

                // Choosing the value the loaded record already has writes nothing; with several
                // records selected, _selectItem is null and any non-empty key is written.
                if (_selectItem != null)
                {
                    if (key == (string)_selectItem.Value[HuiChuan.KeywordEditor.Pause])
                    {
                        return;
                    }
                }

                UpdateData(HuiChuan.KeywordEditor.Pause, key);
            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error("right KeywordEdit active", ex);
            }
        }

        private void TextBox_Word_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;
                var value = TextBox_Word.Text;
                if (_selectItem != null)
                {
                    // The text is compared with the stored keyword, so a focus change without an
                    // edit sends no update.
                    if (value.Equals((string)_selectItem.Value[HuiChuan.KeywordEditor.Keyword]))
                    {
                        return;
                    }
                }

                // With several rows selected, an empty box means the field was not touched, so it
                // is not written. With a single row, an empty value is written.
                if (_selectIndex != null && _selectIndex.Count > 1)
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        return;
                    }
                }

                UpdateData(HuiChuan.KeywordEditor.Keyword, value);
            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error("right KeywordEdit active", ex);
            }
        }
        private void TextBox_VisitUrl_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;
                var value = TextBox_VisitUrl.Text;
                if (_selectItem != null)
                {
                    if (value.Equals((string)_selectItem.Value[HuiChuan.KeywordEditor.DestinationUrl]))
                    {
                        return;
                    }
                }

                if (_selectIndex != null && _selectIndex.Count > 1)
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        return;
                    }
                }

                UpdateData(HuiChuan.KeywordEditor.DestinationUrl, value);
            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error("right KeywordEdit active", ex);
            }
        }
        private void TextBox_KeywordPrice_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;
                var valuestr = TextBox_Price.Text;
                // Text that does not parse becomes 0, the value that stands for group price
                // elsewhere in this class.
                var value = valuestr.ToDouble(0);

                if (_selectItem != null)
                {
                    if (value == (double)_selectItem.Value[HuiChuan.KeywordEditor.Price])
                    {
                        return;
                    }
                }

                // The emptiness test uses the raw text, not the parsed number, so a non-empty but
                // unparseable entry still reaches UpdateData as 0.
                if (_selectIndex != null && _selectIndex.Count > 1)
                {
                    if (string.IsNullOrEmpty(valuestr))
                    {
                        return;
                    }
                }

                UpdateData(HuiChuan.KeywordEditor.Price, value);
            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error("right KeywordEdit active", ex);
            }
        }


        private void ComboBox_SelectMatch_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;

                // An empty key, as after SetSelectedNone or a null selection during a reset, is
                // never written.
                var key = ComboBox_MatchType.GetSelectedKey();
                if (string.IsNullOrEmpty(key))
                    return;

                if (_selectItem != null)
                {
                    if (key == (string)_selectItem.Value[HuiChuan.KeywordEditor.MatchType])
                    {
                        return;
                    }
                }

                UpdateData(HuiChuan.KeywordEditor.MatchType, key);
            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error("right KeywordEdit active", ex);
            }
        }
        private void ComboBox_MatchStrategy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;
            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error("right KeywordEdit active", ex);
            }
        }
        /// <summary>
        /// Walks up the parent chain to the first focusable element and makes it the focused
        /// element of this control's focus scope, so a click on the background takes focus away
        /// from the field being edited. If no ancestor is focusable, o ends as null and the focused
        /// element is cleared.
        /// </summary>
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InvokeHelper.Invoke(() =>
                {
                    FrameworkElement o =(FrameworkElement) this.Parent;
                    while (o != null)
                    {
                        if (o != null && !o.Focusable)
                        {
                            o = (FrameworkElement)o.Parent;
                        }
                        else
                        {
                            break;
                        }
                    }

                    FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), o);
                });

        }

        #region 公共的


        /// <summary>
        /// Allows edits only after InitEvent has finished, when no load is pending and when at
        /// least one keyword is selected. Any exception yields false.
        /// </summary>
        public bool EditCheck()
        {
            try
            {
                if (_IsInitCompleted && _IsSelectionChangedValid && _selectIndex != null && _selectIndex.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Writes one column value to every selected row. Row updates run in parallel inside a
        /// progress dialog callback, each one contributing its group and plan ids and a count.
        /// Afterwards the collected ids are bolded and the grid is refreshed, unless the user
        /// cancelled or no selection model was returned.
        /// </summary>
        private void UpdateData(Column aColumn, object aValue)
        {
            try
            {
                string _lock = "JKV";
                int _Count = 0;
                // Null when the host has not set GetSelectedCount.
                int? _MaxCount = GetSelectedCount?.Invoke();

                var text = "This is Now Run！";
                Progress progress = new Progress(text, null);
                GetExSelectedModel _Indexs = null;

                ConcurrentDictionary<long, List<long>> GroupIds = new ConcurrentDictionary<long, List<long>>();
                ConcurrentDictionary<long, List<long>> PlanIds = new ConcurrentDictionary<long, List<long>>();
                // The callback fills _Indexs, GroupIds, PlanIds and _Count, which the lines after
                // this call read to decide whether to bold and refresh.
                CustomProgressHelper.ShowProgress(progress, text, "ujar raton rusak untuk melakukan desain grafis. Belum mulai. Menunggu...", (pro) =>
                {
                    pro.ReportProgress(0, _MaxCount.Value);
                    _Indexs = GetExSelectedModel?.Invoke();
                    if (_Indexs == null)
                        return;
                    // Rows are processed concurrently, which is why the id maps are
                    // ConcurrentDictionary. A cancel check at the start of each body skips the
                    // rows not yet begun; rows already running still finish.
                    Parallel.ForEach(_Indexs.mIndexs, (item) =>
                    {
                        if (progress.IsCancel)
                        {
                            return;
                        }

                        var result= BKeyword.UpdataEditor(item.Index.ID,_Indexs,aColumn, aValue, progress, out List<long> GroupId, out List<long> PlanId);

                        // TryAdd keeps the first lists stored for an ID, so if two rows share an
                        // Index.ID, the later row's group and plan ids are dropped.
                        GroupIds.TryAdd(item.Index.ID, GroupId);
                        PlanIds.TryAdd(item.Index.ID, PlanId);

                        // Serialises the shared counter increment across the parallel bodies.
                        lock (_lock)
                        {
                            _Count += result;
                        }
                    });
                    // The dialog is marked complete only when the run was not cancelled.
                    if (progress.IsCancel)
                    {
                        return;
                    }
                    pro.Complete();
                });

                if (progress.IsCancel)
                {
                    return;
                }
                if (_Indexs == null)
                    return;

                // The group id map is passed with the Keyword type and the plan id map with the
                // Plan type.
                DeleteManager.SetFont(ELocalMateriayType.Keyword, GroupIds, System.Windows.FontWeights.Bold);
                DeleteManager.SetFont(ELocalMateriayType.Plan, PlanIds, System.Windows.FontWeights.Bold);

                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error("KeywordEdit UpdateData", ex);
            }
        }

        /// <summary>
        /// Blocks edits at once and defers the reload to the timer, so the form does not write back
        /// while it is out of step with the new selection.
        /// </summary>
        public void LoadData(List<string> obj)
        {
            _IsSelectionChangedValid = false;
            _LFIOTimer.AddTask(new TaskQueueState() { TaskParam = new object[] { obj } });
        }
        private void LoadDate_LFIOTimer_Task(TaskQueueState obj)
        {
            try
            {
                if (obj == null || obj.TaskCancel || obj.TaskParam == null)
                {
                    return;
                }
                // A parameter that is not a List<string> becomes null and is handled like an empty
                // selection.
                List<string> taskPatam = obj.TaskParam[0] as List<string>;
                if (obj.TaskCancel)
                {
                    return;
                }

                _selectIndex.Clear();

                // With no selection, the form is cleared and _selectItem dropped, but edits are
                // re-enabled. EditCheck still fails because _selectIndex is empty.
                if (taskPatam == null || taskPatam.Count == 0)
                {
                    lock (_syncLock)
                    {
                        InitRigit();
                        _selectItem = null;
                        _IsSelectionChangedValid = true;
                    }

                    return;
                }

                lock (_syncLock)
                {
                    _selectIndex.AddRange(taskPatam);
                    if (_selectIndex.Count > 1)
                    {
                        InitNeedleGroup();
                    }
                    else
                    {
                        // Parses "accId_keyId", for example "12_345" into LoadSelectData(12, 345);
                        // a part that does not parse becomes 0. A string without exactly one
                        // underscore loads nothing and leaves the previous form contents and
                        // _selectItem in place.
                        var item = taskPatam[0].Split('_');
                        if (item != null && item.Length == 2)
                        {
                            LoadSelectData(item[0].ToLong(0), item[1].ToLong(0));
                        }
                    }

                    _IsSelectionChangedValid = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error("KeywordEdit LoadData", ex);
            }
        }
        /// <summary>
        /// Reads one keyword record for the account and stores it as the comparison baseline for
        /// the handlers. A missing record resets the form.
        /// </summary>
        private void LoadSelectData(long accId, long keyId)
        {
            try
            {
                var itemdr = BKeyword.GetSelectedItem(accId, keyId);

                _selectItem = itemdr;
                if (itemdr == null)
                {
                    InitRigit();
                    return;
                }

                ShowEditData(itemdr.Value);

            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error("KeywordEdit LoadSelectData", ex);
            }
        }

        /// <summary>
        /// Fills the form from one record on the UI thread. EditorTag 1 makes the keyword text
        /// editable, a price of 0 is shown as group price with the box disabled, and the match type
        /// and pause combos are selected by their integer value as a string key. A null State gives
        /// an empty status label.
        /// </summary>
        private void ShowEditData(DataReaderItem dr)
        {
            try
            {
                ShowRecordError(dr);

                InvokeHelper.Invoke(() =>
                {
                    TextBox_Word.Watermark = "";
                    TextBox_VisitUrl.Watermark = "";
                    TextBox_Price.Watermark = "";

                    //编辑
                    if (1 == (int)dr[HuiChuan.KeywordEditor.EditorTag])
                    {
                        TextBox_Word.IsReadOnly = false;
                    }
                    else
                    {
                        TextBox_Word.IsReadOnly = true;
                    }


                    TextBox_Word.Text = (string)dr[HuiChuan.KeywordEditor.Keyword];
                    TextBox_VisitUrl.Text = (string)dr[HuiChuan.KeywordEditor.DestinationUrl];

                    var price = (double)dr[HuiChuan.KeywordEditor.Price];
                    if (price == 0)
                    {
                        CheckBox_IsGroupPrice.IsChecked = true;
                        TextBox_Price.Text = "0";
                        TextBox_Price.IsEnabled = false;

                    }
                    else
                    {
                        CheckBox_IsGroupPrice.IsChecked = false;
                        TextBox_Price.IsEnabled = true;
                        // Format "0.##" shows at most two decimals, for example 1.5 as "1.5" and
                        // 2.0 as "2".
                        TextBox_Price.Text = price.ToString("0.##");
                    }


                    var imatchType = (int)dr[HuiChuan.KeywordEditor.MatchType];
                    ComboBox_MatchType.SetSelectedByKey(new string[] { imatchType.ToString() });
                    var Ipause = (int)dr[HuiChuan.KeywordEditor.Pause];
                    ComboBox_Pause.SetSelectedByKey(new string[] { Ipause.ToString() });

                    EKeywordStatus? eState = null;

                    var state = dr[HuiChuan.KeywordEditor.State];

                    if (state.Value != null)
                    {
                        eState = (EKeywordStatus)MyConvert.ToInt(state, 0);
                    }
                    Label_Status.Content = !eState.HasValue ? "" : eState.Value.ToDesc();
                });

            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error("KeywordEdit ShowEditData", ex);
            }
        }

        /// <summary>
        /// Builds the error list shown for a record: one message for a non-zero RepeatTag, plus one
        /// message per entry of the LocalStatus JSON array. A null record clears the list.
        /// </summary>
        private void ShowRecordError(DataReaderItem? dr)
        {
            try
            {
                if (dr == null)
                {
                    InvokeHelper.Invoke(() =>
                    {
                        Record_Error.ErrorSource = new List<string>();
                    });
                    return;
                }

                List<string> errors = new List<string>();

                if ((int)dr.Value[HuiChuan.KeywordEditor.RepeatTag] != 0)
                {
                    errors.Add(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, (long)dr.Value[HuiChuan.KeywordEditor.RepeatTag]));
                }

                // A null or empty deserialised list adds no messages.
                var obj = MyJson.Deserialize<List<LocalStatusModel>>((string)dr.Value[HuiChuan.KeywordEditor.LocalStatus]);

                if (obj != null && obj.Count > 0)
                {
                    foreach (var item in obj)
                    {
                        errors.Add(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, item.ErrorCode));
                    }
                }

                InvokeHelper.Invoke(() =>
                {
                    
                    Record_Error.ErrorSource = errors;
                });
            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error("KeywordEdit ShowRecordError", ex);
            }
        }

        /// <summary>
        /// Resets every field for an empty selection or a missing record, with empty watermarks.
        /// TextBox_Price.IsEnabled is left as it was.
        /// </summary>
        private void InitRigit()
        {
            try
            {
                ShowRecordError(null);

                InvokeHelper.Invoke(() =>
                {
                    TextBox_Word.Text = "";
                    TextBox_VisitUrl.Text = "";
                    TextBox_Price.Text = "";

                    CheckBox_IsGroupPrice.IsChecked = false;
                    TextBox_Word.Watermark = "";
                    TextBox_Price.Watermark = "";
                    TextBox_VisitUrl.Watermark = "";

                    ComboBox_MatchType.SelectedItem = null;
                    ComboBox_Pause.SelectedItem = null;

                    Label_Status.Content = "";
                });
            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error(ex);
            }
        }

        /// <summary>
        /// Prepares the form for multi-edit: fields are emptied, and the placeholder appears as
        /// watermark and status. Clearing _selectItem means every non-empty entry is written to all
        /// selected rows.
        /// </summary>
        private void InitNeedleGroup()
        {
            try
            {
                _selectItem = null;
                ShowRecordError(null);
                InvokeHelper.Invoke(() =>
                {
                    TextBox_Word.Text = "";
                    TextBox_VisitUrl.Text = "";
                    TextBox_Price.Text = "";
                    TextBox_Price.IsEnabled = true;
                    CheckBox_IsGroupPrice.IsChecked = false;
                    TextBox_Word.Watermark = defValue;
                    ComboBox_Pause.SetSelectedNone();
                    TextBox_Price.Watermark = defValue;
                    ComboBox_MatchType.SetSelectedNone();
                    TextBox_VisitUrl.Watermark = defValue;
                    ComboBox_Pause.SelectedItem = null;


                    Label_Status.Content = defValue;
                });
            }
            catch (Exception ex)
            {
                LogHelper.HuiChuan.Error(ex);
            }
        }

        #endregion
        /// <summary>
        /// Collects, per account, the distinct group and plan ids of the given keywords. Each
        /// account's keys are split by AppConfig.TaskCount and queried in parallel against that
        /// account's database, and the results are merged into hash sets so duplicates collapse.
        /// Null or empty input yields two empty maps, and so does any exception.
        /// </summary>
        private static void GetKeywordAndItsGroupPlanId(List<SelectedIndex<long>> ids, out ConcurrentDictionary<long, List<long>> GroupIds, out ConcurrentDictionary<long, List<long>> PlanIds)
        {
            try
            {
                GroupIds = new ConcurrentDictionary<long, List<long>>();
                PlanIds = new ConcurrentDictionary<long, List<long>>();

                var tempids = ids;

                Dictionary<long, HashSet<long>> _GroupIdsDic = new Dictionary<long, HashSet<long>>();
                Dictionary<long, HashSet<long>> _PlanIdsDic = new Dictionary<long, HashSet<long>>();



                if (tempids == null || tempids.Count == 0)
                {
                    return;
                }

                for (int i = 0; i < tempids.Count; i++)
                {
                    var _AccId = tempids[i].accId;
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(tempids[i].keys, AppConfig.TaskCount), (keyIds) =>
                    {
                        var cmd = HuiChuan.KeywordList.Select(HuiChuan.KeywordList.GroupId, HuiChuan.KeywordList.PlanId);
                        cmd.WhereBuilder = (HuiChuan.KeywordList.KeywordId == keyIds.ToArray());
                        var counter4 = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(_AccId)).Read();

                        // The parallel chunks share both dictionaries; one lock on _GroupIdsDic
                        // covers the writes to both.
                        lock (_GroupIdsDic)
                        {
                            foreach (var item in counter4)
                            {
                                if (!_GroupIdsDic.ContainsKey(_AccId))
                                {
                                    _GroupIdsDic[_AccId] = new HashSet<long>();
                                }
                                _GroupIdsDic[_AccId].Add((long)item[HuiChuan.KeywordList.GroupId]);
                            }

                            foreach (var item in counter4)
                            {
                                if (!_PlanIdsDic.ContainsKey(_AccId))
                                {
                                    _PlanIdsDic[_AccId] = new HashSet<long>();
                                }
                                _PlanIdsDic[_AccId].Add((long)item[HuiChuan.KeywordList.PlanId]);
                            }
                        }

                    });
                }

                // Turns each account's hash set into a list for the output map.
                foreach (var item in _GroupIdsDic)
                {
                    GroupIds.TryAdd(item.Key, item.Value.ToList());
                }

                foreach (var item in _PlanIdsDic)
                {
                    PlanIds.TryAdd(item.Key, item.Value.ToList());
                }
            }
            catch (Exception ex)
            {
                GroupIds = new ConcurrentDictionary<long, List<long>>();
                PlanIds = new ConcurrentDictionary<long, List<long>>();
                LogHelper.HuiChuan.Error("KeywordEdit GetKeywordAndItsGroupPlanId", ex);
            }
        }

    }
}
