/*
 * Lets the user edit one or more selected plans through two child editors, a base editor and a
 * targeting editor. LoadData queues each new selection on a LIFOTaskTimer. The queued worker
 * clears the form for an empty selection, binds one record when one id is given and merges values
 * across all selected keys when several are given. The children call back into this control
 * through events wired on the first Loaded, to check whether editing is allowed, read the host's
 * selection, compare a value with the loaded record and apply an edit. EditorMethod applies an
 * edit to every selected item in parallel under a progress dialog, then marks edited items in bold
 * and asks the host to refresh through the public delegates.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.Ellanix;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using LIFOTaskTimer = Prilarix.Editor.SogouSEM.Helper.LIFOTaskTimer;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    /// <summary>
    /// Interaction logic for PlanEditNew.xaml
    /// </summary>
    public partial class PlanEditNew : UserControl
    {
        /// <summary>
        /// Set false while a selection is loading and true once loading finishes, so EditCheck
        /// refuses edits against a half-loaded selection.
        /// </summary>
        private bool bEdit = false;

        /// <summary>
        /// Becomes true in ControlLoaded, so EditCheck returns false until the control has loaded
        /// at least once.
        /// </summary>
        private bool _isLogin = false;
        /// <summary>
        /// Ids of the current selection, each expected as "accountId_planId"; LoadDataDispose
        /// clears and refills it, and its count chooses single or multi mode and is passed to the
        /// children.
        /// </summary>
        private List<string> _planIds = new List<string>();
        /// <summary>
        /// The loaded record, set only when exactly one plan is selected; it is null in multi mode
        /// and after a clear, which makes PlanEditBase_SingleSame return false.
        /// </summary>
        private DataReaderItem? _selectedItem = null;
        /// <summary>
        /// Created in ControlLoaded, so LoadData can only be called after the control has loaded.
        /// </summary>
        private LIFOTaskTimer _LoadDataTask;
        /// <summary>
        /// Lock target that keeps the worker's clear and bind steps from overlapping.
        /// </summary>
        private object _Lock = MyGuid.NewGuid();
        /// <summary>
        /// Account id parsed from the first part of the single selected id.
        /// </summary>
        private long _AccID = 0;
        /// <summary>
        /// Chooses which child shows the loading indicator: 0 for the base editor, anything else
        /// for the targeting editor.
        /// </summary>
        private int ControlID = 0;

        public PlanEditNew()
        {
            InitializeComponent();
            // Loaded can fire each time the control enters the visual tree, so the wiring in
            // ControlLoaded is guarded by _IsLoad.
            this.Loaded += (a, b) => ControlLoaded();
        }

        private bool _IsLoad = false;

        private void ControlLoaded()
        {
            // Without this guard every reload would subscribe the handlers again, and each child
            // event would run them more than once.
            if (!_IsLoad)
            {

                // A click climbs the Parent chain from this control to the nearest focusable
                // ancestor and makes it the focused element of this control's focus scope, or
                // passes null when none is found.
                this.MouseLeftButtonDown += (sender, args) =>
                    {
                        try
                        {
                            InvokeHelper.Invoke(() =>
                            {
                                try
                                {
                                    FrameworkElement Chater = this.Parent as FrameworkElement;
                                    while (Chater != null && (Chater != null && !((IInputElement)Chater).Focusable))
                                    {
                                        Chater = Chater.Parent as FrameworkElement;
                                    }
                                    FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), Chater);
                                }
                                catch (Exception ex)
                                {
                                    LogHelper.Error("csxg_sek", ex);
                                }
                            }, priority: DispatcherPriority.Normal);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Error("csxg_sek", ex);
                        }
                    };

                // Only the base editor receives GetSelectedGroupIds; both children share the other
                // callbacks.
                this.PlanEditBase.EditCheck += EditCheck;
                this.PlanEditBase.GetIndex += GetSelectedKey;
                this.PlanEditBase.GetExSelectedModelEvent += GetExSelectedModelEvent;
                this.PlanEditBase.GetSelectedGroupIds += GetSelectedGroupIds;
                this.PlanEditBase.EditorMethod += EditorMethod;
                this.PlanEditBase.SingleSame += PlanEditBase_SingleSame;

                this.PlanEditTargeting.EditCheck += EditCheck;
                this.PlanEditTargeting.GetIndex += GetSelectedKey;
                this.PlanEditTargeting.GetExSelectedModelEvent += GetExSelectedModelEvent;
                this.PlanEditTargeting.EditorMethod += EditorMethod;
                this.PlanEditTargeting.SingleSame += PlanEditBase_SingleSame;

                // LoadDataDispose is the callback given to the timer and receives the
                // TaskQueueState objects that LoadData queues.
                _LoadDataTask = new LIFOTaskTimer(LoadDataDispose);
                _IsLoad = true;
                _isLogin = true;
            }
        }

        /// <summary>
        /// Compares a candidate value for a column with that column in the loaded record, using
        /// BTag.CheckPara. Without a single loaded record the answer is false.
        /// </summary>
        private bool PlanEditBase_SingleSame(SqlColumn column, object obj)
        {
            if (!_selectedItem.HasValue)
            {
                return false;
            }
            return BTag.CheckPara(column.Column, obj, _selectedItem.Value[column]);
        }

        /// <summary>
        /// Allows editing only when the control has loaded, the last load has finished and at least
        /// one plan id is selected; any exception also yields false.
        /// </summary>
        public bool EditCheck()
        {
            try
            {
                if (!bEdit || !_isLogin)
                {
                    return false;
                }
                if (_planIds == null || _planIds.Count <= 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex: ex);
                return false;
            }
        }

        /// <summary>
        /// Wraps the list as the first TaskParam element, and the worker reads it back as
        /// List&lt;string&gt;. A null or empty list clears the form.
        /// </summary>
        public void LoadData(List<string> obj)
        {
            _LoadDataTask.AddTask(new TaskQueueState()
            {
                TaskParam = new object[] {
                    obj
                }
            });
        }

        /// <summary>
        /// A cancelled or empty state does nothing. No ids clears the form, several ids are merged
        /// and exactly one id is loaded by account and plan id.
        /// </summary>
        private void LoadDataDispose(TaskQueueState state)
        {
            try
            {
                if (state == null || state.TaskCancel || state.TaskParam == null)
                {
                    return;
                }
                List<string> planids = state.TaskParam[0] as List<string>;
                // Checked again after the cast so a state cancelled between the two checks is
                // still dropped.
                if (state.TaskCancel)
                {
                    return;
                }
                if (planids == null && _planIds == null)
                {
                    return;
                }
                // Cleared before branching, so an empty selection leaves _planIds empty and
                // EditCheck then returns false.
                _planIds.Clear();
                if (planids == null || planids.Count == 0)
                {
                    lock (_Lock)
                    {
                        ClearControl();
                        _selectedItem = null;
                    }
                    return;
                }
                lock (_Lock)
                {
                    bEdit = false;
                    ShowLoading(true);
                    _planIds.AddRange(planids);
                    // More than one id takes the merge path. With a single id its two parts are
                    // parsed instead.
                    if (_planIds.Count > 1)
                    {
                        GetSelectedValue();
                    }
                    else
                    {
                        // For example "123_456" splits into account 123 and plan 456. An id such
                        // as "123" or "1_2_3" does not split into exactly two parts, so it is
                        // skipped and the previous binding and _selectedItem stay as they were.
                        string[] items = planids[0].Split('_');
                        if (items != null && items.Length == 2)
                        {
                            _AccID = Prilarix.Common.MyConvert.ToLong(items[0]);
                            SelectedPlanChanged(Prilarix.Common.MyConvert.ToLong(items[0]), Prilarix.Common.MyConvert.ToLong(items[1]));
                        }
                    }
                    // Reached only when no exception was thrown. The catch hides the loading
                    // indicator but leaves bEdit false, so edits stay blocked until a later load
                    // succeeds.
                    bEdit = true;
                    ShowLoading(false);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex: ex);
                ShowLoading(false);
            }
        }

        /// <summary>
        /// Runs on the UI thread through InvokeHelper, and only the child chosen by ControlID shows
        /// or hides its indicator.
        /// </summary>
        private void ShowLoading(bool aIsShow)
        {
            try
            {
                InvokeHelper.Invoke(() =>
               {
                   if (ControlID == 0)
                   {
                       PlanEditBase.Show(aIsShow);
                   }
                   else
                   {
                       PlanEditTargeting.Show(aIsShow);
                   }
               });
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex: ex);
            }
        }

        private void SelectedPlanChanged(long accId, long planId)
        {
            try
            {
                // A missing record clears both children and the error list instead of leaving
                // stale values.
                _selectedItem = BPlan.GetSelectedItem(accId, planId);
                if (!_selectedItem.HasValue)
                {
                    ClearControl();
                    return;
                }
                var value = _selectedItem.Value;
                BindControlSource(value);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex: ex);
            }
        }

        /// <summary>
        /// The error list is built first and then both children are bound to the same record on the
        /// UI thread.
        /// </summary>
        private void BindControlSource(DataReaderItem source)
        {
            try
            {
                SetControlSource(source);
                InvokeHelper.Invoke(() =>
                {
                    PlanEditBase.SetControlSource(source);
                    PlanEditTargeting.SetControlSource(source);
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex: ex);
            }
        }

        /// <summary>
        /// Builds the messages shown in Record_Error. Null input shows an empty list. Otherwise a
        /// non-zero repeat tag adds one message looked up by that code, and each local status entry
        /// adds either its own message or the message for its error code.
        /// </summary>
        private void SetControlSource(DataReaderItem? innerItem)
        {
            try
            {
                if (!innerItem.HasValue)
                {
                    InvokeHelper.Invoke(() =>
                    {
                        Record_Error.ErrorSource = new List<string>();
                    });
                    return;
                }
                List<string> error = new List<string>();
                if ((int)innerItem.Value[Prilarix.Data.V3.HuiChuan.PlanEditor.RepeatTag] != 0)
                {
                    error.Add(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, (long)innerItem.Value[Prilarix.Data.V3.HuiChuan.PlanEditor.RepeatTag], ""));
                }
                // LocalStatus holds a JSON list. For example one entry with a message and one with
                // an empty message give two lines, the first text as is and the second looked up
                // from its ErrorCode. A null or empty list adds nothing.
                List<LocalStatusModel> logStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)innerItem.Value[Prilarix.Data.V3.HuiChuan.PlanEditor.LocalStatus]);
                if (logStatus != null && logStatus.Count > 0)
                {
                    foreach (LocalStatusModel item in logStatus)
                    {
                        if (string.IsNullOrEmpty(item.Message))
                        {
                            error.Add(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, item.ErrorCode, ""));
                        }
                        else
                        {
                            error.Add(item.Message);
                        }
                    }
                }
                InvokeHelper.Invoke(() =>
                {
                    Record_Error.ErrorSource = error;
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex: ex);
            }
        }

        /// <summary>
        /// Empties the error list and then clears both children on the UI thread.
        /// </summary>
        private void ClearControl()
        {
            try
            {
                SetControlSource(null);
                InvokeHelper.Invoke(() =>
                {
                    PlanEditBase.ClearControl();
                    PlanEditTargeting.ClearControl();
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex: ex);
            }
        }

        /// <summary>
        /// Multi-selection path. _selectedItem is cleared so single-record comparisons fail. Values
        /// the plans share are merged per account into _Dic, five extra lookups are added, and the
        /// base editor is filled. Common targeting values are then merged the same way for the
        /// targeting editor.
        /// </summary>
        private void GetSelectedValue()
        {
            try
            {
                _selectedItem = null;
                Dictionary<Column, object> _Dic = new Dictionary<Column, object>();
                int? Value = null;
                // The host supplies one entry per account with that account's selected keys.
                List<QuaveNor.Model.SelectedIndex<long>> SelectedKeys = GetSelectedKey?.Invoke();
                foreach (QuaveNor.Model.SelectedIndex<long> item in SelectedKeys)
                {
                    long accId = item.accId;
                    DBKeyHelper.GetDBIndex(accId);
                    if (!BPlan.GetPlanCommonValue(accId, item.keys, ref _Dic))
                    {
                        // The first account whose merge fails stops the loop, and _Dic keeps what
                        // the earlier accounts produced.
                        break;
                    }
                }
                // The five lookups run in parallel and all write into the one _Dic under a lock on
                // it. The convert-type and plan-type lookups, which share Value by ref, run inside
                // that lock.
                Parallel.ForEach(new Action[5]{
                    delegate
                    {
                        object optValue = BPlan.GetPlanOpt(SelectedKeys);
                        lock (_Dic) { _Dic[Prilarix.Data.V3.HuiChuan.PlanEditor.OptTarget] = optValue; }
                    },
                    delegate
                    {
                        object deliveryValue = BPlan.GetPlanDelivery(SelectedKeys);
                        lock (_Dic) { _Dic[Prilarix.Data.V3.HuiChuan.PlanEditor.Delivery] = deliveryValue; }
                    },
                    delegate
                    {
                        lock (_Dic) { _Dic[Prilarix.Data.V3.HuiChuan.PlanEditorObjective.ConvertType] = BPlan.GetPlanConvert(SelectedKeys, ref Value); }
                    },
                    delegate
                    {
                        lock (_Dic) { _Dic[Prilarix.Data.V3.HuiChuan.PlanEditor.Type] = BPlan.GetPlanType(SelectedKeys, ref Value); }
                    },
                    delegate
                    {
                        object whiteListValue = BPlan.GetAccWhiteList(SelectedKeys);
                        lock (_Dic) { _Dic[Prilarix.Data.V3.HuiChuan.PlanEditor.CpcBid] = whiteListValue; }
                    }
                }, new ParallelOptions
                {
                    MaxDegreeOfParallelism = 4
                }, delegate (Action action)
                {
                    // At most four of the five delegates run at once. ForEach returns only after
                    // all five have finished, so _Dic is complete before it is bound.
                    action();
                });
                // A multi-selection has no single record, so the error list is emptied.
                SetControlSource(null);
                if (SelectedKeys == null || SelectedKeys.Count == 0)
                {
                    return;
                }
                InvokeHelper.Invoke(() =>
                {
                    // Invoke waits for the base editor to be filled before the targeting merge
                    // starts. BeginInvoke below queues the targeting update without waiting.
                    PlanEditBase.SetControlMuilty(_Dic, _planIds.Count);
                });
                Dictionary<string, object> _TargetingDic = new Dictionary<string, object>();
                foreach (QuaveNor.Model.SelectedIndex<long> item in SelectedKeys)
                {
                    long targetingAccId = item.accId;
                    DBKeyHelper.GetDBIndex(targetingAccId);
                    if (!BPlan.GetPlanCommonTargeting(targetingAccId, item.keys, ref _TargetingDic))
                    {
                        break;
                    }
                }
                InvokeHelper.BeginInvoke(() =>
                {
                    PlanEditTargeting.SetControlMuilty(_TargetingDic, _planIds.Count);
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex: ex);
            }
        }

        /// <summary>
        /// Applies one column value to every selected item. Each item is sent, by the lowercased
        /// column name, to a BPlan update call inside a progress task, and the keys it returns are
        /// collected per item. If not cancelled, selected groups and edited keys are set bold,
        /// plan-name edits also rename tree nodes, and the host grid is refreshed.
        /// </summary>
        private void EditorMethod(Column aColumn, object aValue)
        {
            try
            {
                string _lock = "2A335BA0-869E-4AAA-B38A-305C55E03E80";
                int _Count = 0;
                // Used as the progress total and to tell the refresh whether exactly one item was
                // selected. GetSelectedCount must be assigned, because its Value is read in the
                // worker.
                int? _MaxCount = GetSelectedCount?.Invoke();
                string _ProgressTitle = "pLrSSYioDWFh_OfSOTLuqYKA";
                ConcurrentDictionary<long, List<long>> _EditDic = null;
                ConcurrentDictionary<long, List<long>> _SelectedDict = GetSelectedGroupIds?.Invoke();
                ConcurrentDictionary<long, List<long>> _EditPlans = new ConcurrentDictionary<long, List<long>>();
                // Only plan-name edits allocate _EditDic. Every other column passes null to
                // UpdataEditor.
                if (aColumn.Name.Equals(Prilarix.Data.V3.HuiChuan.PlanEditor.PlanName.Name))
                {
                    _EditDic = new ConcurrentDictionary<long, List<long>>();
                }
                Progress _Progress = new Progress(_ProgressTitle, null);
                _Progress.Start(_ProgressTitle, "Prepare_data", delegate (CustomProgress customprogress)
                {
                    customprogress.ReportProgress(0, _MaxCount.Value);
                    GetExSelectedModel _Indexs = GetExSelectedModelEvent?.Invoke();
                    // item.Index.ID is passed as the id to each update call and keys the result in
                    // _EditPlans.
                    Parallel.ForEach(_Indexs.mIndexs, delegate (SearchIndex item)
                    {
                        // Cancellation is checked once per item before it starts, so an item
                        // already running still finishes.
                        if (!_Progress.IsCancel)
                        {
                            List<long> Key = new List<long>();
                            int count = 0;
                            // The name is lowercased and the labels are lowercase, so matching
                            // ignores case. Unlisted columns fall through to UpdataEditor, the
                            // same call as the first case.
                            switch (aColumn.Name.ToLower())
                            {
                                case "hjbqf":
                                case "slxjiafala":
                                    count = BPlan.UpdataEditor(item.Index.ID, _Indexs, aColumn, aValue, _Progress, out Key, _EditDic);
                                    break;
                                case "matchfactor":
                                    count = BPlan.UpdataMatchFactorEditor(item.Index.ID, _Indexs, aColumn, aValue, _Progress, ref Key);
                                    break;
                                case "dytdwtfpcl":
                                case "wzngdt_51svv":
                                    count = BPlan.EditNegativeWords(item.Index.ID, _Indexs, aValue, _Progress, out Key);
                                    break;
                                case "planschedule":
                                case "keywordschedule":
                                    {
                                        // aValue must be a ModuleScheduleValue. Its schedules are
                                        // sent as JSON, and a missing begin or end date becomes
                                        // default(DateTime).
                                        ModuleScheduleValue scheduleValue = aValue as ModuleScheduleValue;
                                        PlanSchedule[] schedules = scheduleValue.Schedules;
                                        DateTime beginDate = scheduleValue.BeginDate.GetValueOrDefault();
                                        DateTime endDate = scheduleValue.EndDate.GetValueOrDefault();
                                        string aScheduleValue = MyJson.SerializeObject(schedules);
                                        count = BPlan.UpdataScheduleEditor(item.Index.ID, _Indexs, aColumn, aScheduleValue, beginDate, endDate, _Progress, ref Key);
                                        break;
                                    }
                                case "jd05wlllgmamsb":
                                case "swkeywordpriceschedule":
                                    {
                                        count = BPlan.TargetingUpdataEditorNew(item.Index.ID, _Indexs, aColumn, aValue, _Progress, ref Key);
                                        break;
                                    }
                                case "rno":
                                case "accweight":
                                    {
                                        count = BPlan.ObjectiveUpdataEditorNew(item.Index.ID, _Indexs, aColumn, aValue, _Progress, ref Key);
                                        break;
                                    }
                                case "daztszplfzdtztd":
                                    {
                                        // For accounts on the white list the value for that
                                        // account is taken from the dictionary, and other accounts
                                        // get the whole aValue. Neither call sets count, so this
                                        // case adds 0.
                                        Dictionary<long, object> convertDict = aValue as Dictionary<long, object>;
                                        if (AppConfig.GetAccountWhiteList(item.Index.ID))
                                        {
                                            BPlan.UpdataConvertEditor(item.Index.ID, _Indexs, convertDict[item.Index.ID], _Progress, ref Key);
                                        }
                                        else
                                        {
                                            BPlan.ObjectiveUpdataEditorNew(item.Index.ID, _Indexs, aColumn, aValue, _Progress, ref Key);
                                        }
                                        break;
                                    }
                                case "hnqmbj84dufzltudceepd":
                                case "plnameid05w":
                                case "edbzfgsi4ep67r5t4":
                                case "iyndnzfss":
                                case "edbzfgsst":
                                case "i4ydmk5ah":
                                    count = BPlan.TargetingChange(item.Index.ID, _Indexs, aColumn, aValue, _Progress, ref Key);
                                    break;
                                default:
                                    count = BPlan.UpdataEditor(item.Index.ID, _Indexs, aColumn, aValue, _Progress, out Key, _EditDic);
                                    break;
                            }
                            // TryAdd keeps the first key list if the same id appears twice.
                            _EditPlans.TryAdd(item.Index.ID, Key);
                            lock (_lock)
                            {
                                _Count += count;
                            }
                        }
                    });
                    // Completion is reported only when the run was not cancelled.
                    if (!_Progress.IsCancel)
                    {
                        customprogress.ReportCompleted();
                    }
                }, null, 0);
                if (!_Progress.IsCancel)
                {
                    DeleteManager.SetFont(ELocalMateriayType.AdGroup, _SelectedDict, FontWeights.Bold);
                    DeleteManager.SetFont(ELocalMateriayType.Keyword, _EditPlans, FontWeights.Bold);
                    // Edits to other columns refresh and return. A plan-name edit also sets the
                    // tree name of every edited keyword entry to the new text before refreshing.
                    if (!aColumn.Name.Equals(Prilarix.Data.V3.HuiChuan.PlanEditor.PlanName.Name))
                    {
                        RefreshGridEditor?.Invoke(_MaxCount == 1);
                        return;
                    }
                    DeleteManager.SetTreeName(ELocalMateriayType.Keyword, _EditPlans, aValue.ToString());
                    RefreshGridEditor?.Invoke(_MaxCount == 1);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex: ex);
            }
        }

        /// <summary>
        /// Called after an edit completes, with true when exactly one item was selected.
        /// </summary>
        public Action<bool> RefreshGridEditor;

        public Action RefreshGrid;

        /// <summary>
        /// Read with .Value in EditorMethod, so it has to be assigned before any edit is applied.
        /// </summary>
        public Func<int> GetSelectedCount;

        /// <summary>
        /// Supplies the per-account key lists for the multi-selection merge, and is also handed to
        /// both children as their GetIndex callback.
        /// </summary>
        public Func<List<QuaveNor.Model.SelectedIndex<long>>> GetSelectedKey;

        public Func<GetExSelectedModel> GetExSelectedModelEvent;

        /// <summary>
        /// Its result is set bold as AdGroup entries after a successful edit.
        /// </summary>
        public Func<ConcurrentDictionary<long, List<long>>> GetSelectedGroupIds;
    }
}
