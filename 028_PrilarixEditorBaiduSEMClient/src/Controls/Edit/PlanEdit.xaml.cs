/*
 * Edits one or several selected plans and pushes each change to every selected plan. LoadData
 * posts the selected ID strings to a task timer, and QueueTask fills the controls for a single
 * plan, shows placeholders for several, or clears them for none. Each edit handler first asks
 * EditCheck whether a load has finished. With one plan loaded, it returns early if the value
 * matches SelectItem; otherwise it hands a column and value to DoEditor. DoEditor applies the
 * change to every selected index in parallel under a progress dialog, then refreshes the grid and
 * material references. The host must set GetExSelectedKey and GetSelectedCount before any edit can
 * succeed.
 */
using Prilarix.Common.Extensions;
using static Prilarix.Data.V3.Sem;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Client.Controls.Target.Control;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Helper;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using QuaveNor.Ellanix.V4;
using log4net;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Edit
{
    /// <summary>
    /// PlanEdit.xaml 的交互逻辑
    /// </summary>
    public partial class PlanEdit : UserControl
    {
        /// <summary>
        /// Placeholder text shown in the fields and buttons when several plans are loaded at once.
        /// </summary>
        readonly string cUpdateText = StaticObjectHelper.GetMultiUpdateText();

        /// <summary>
        /// Called after a batch edit completes without cancellation so the host can reload its
        /// grid.
        /// </summary>
        public Action RefreshGrid;
        public Func<List<QuaveNor.Ellanix.V4.SelectedIndex<long>>> GetSelectedKey;
        /// <summary>
        /// PageEdit 获取选中的grid 索引
        /// </summary>
        public Func<GetExSelectedModel> GetExSelectedKey;
        /// <summary>
        /// PageEdit 获取选中的筛选结果
        /// </summary>
        public Func<List<PlanItem>> GetSelectedList;

        /// <summary>
        /// Supplies the selection size. DoEditor uses it as the progress total and to reject an
        /// empty value when more than one plan is selected.
        /// </summary>
        public Func<int> GetSelectedCount;

        static ILog Error = LogManager.GetLogger("Error");
        /// <summary>
        /// False from the moment LoadData queues a load until QueueTask finishes it. While false,
        /// EditCheck rejects every edit, so control updates made during a load are never sent back
        /// as edits.
        /// </summary>
        bool IsInitData = false;
        /// <summary>
        /// Set only at the end of Init, so no handler can edit before all events, data sources and
        /// the timer are in place.
        /// </summary>
        bool IsInitControl = false;
        List<long> tids = new List<long>();
        /// <summary>
        /// The row of the single loaded plan, or null when none or several are loaded. Handlers
        /// compare new values against it to skip no-op edits, and the dialogs prefill from it.
        /// </summary>
        DataReaderItem? SelectItem;

        /// <summary>
        /// 超时任务计时器
        /// </summary>
        LIFOTaskTimer _Timer = null;
        /// <summary>
        /// The ID strings of the last load. EditCheck requires at least one, and QueueTask clears
        /// and refills it on every run.
        /// </summary>
        List<string> listgrouptid = new List<string>();
        /// <summary>
        /// Monitor that serializes QueueTask's updates of SelectItem, listgrouptid and IsInitData.
        /// </summary>
        object _Lock = MyGuid.NewGuid();

        public PlanEdit()
        {
            InitializeComponent();

            Init();
        }

        /// <summary>
        /// Wires the control events and fills the combo boxes' data sources. The name box commits
        /// on focus loss or Enter, and the budget box commits on focus loss. The check box and the
        /// three buttons send edits from their own handlers.
        /// </summary>
        void Init()
        {
            MouseLeftButtonDown += PlanEdit_MouseLeftButtonDown;
            TextBox_Name.LostFocus += (a, b) => Edit_PlanName(null, null);
            TextBox_Name.KeyDown += TextBox_Name_KeyDown;
            TextBox_Budget.LostFocus += TextBox_Budget_LostFocus;
            ComboBox_BidPrefer.SetDataSource(CommonDataSource.GetBidPreferDataSource());
            ComboBox_BidPrefer.Selected += ComboBox_BidPrefer_Selected;
            // Set before the Checked and Unchecked handlers are attached, so this initial value
            // triggers no edit.
            CheckBox_IsNotLimit.IsChecked = false;
            CheckBox_IsNotLimit.Checked += CheckBox_IsNotLimit_Checked;
            CheckBox_IsNotLimit.Unchecked += CheckBox_IsNotLimit_Unchecked;
            ComboBox_ShowProb.SetDataSource(CommonDataSource.GetPlanShowProbDataSource());
            ComboBox_ShowProb.Selected += ComboBox_ShowProb_Selected;
            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            ComboBox_Pause.Selected += ComboBox_Pause_Selected;

            Button_Schedule.Content = "设置";
            Button_Schedule.Click += Button_Schedule_Edit;
            Button_Regions.Content = "设置";
            Button_Regions.Click += Button_Regions_Edit;
            Button_NegativeWord.Content = "设置";
            Button_NegativeWord.Click += Button_NegativeWord_Edit;

            // QueueTask is the timer's callback; LoadData is the only code that adds tasks to it.
            _Timer = new LIFOTaskTimer(QueueTask);
            IsInitControl = true;
        }

        private void TextBox_Name_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Reads the live keyboard state rather than the event's key. Enter commits through
                // the same path as losing focus.
                if (Keyboard.IsKeyDown(Key.Return))
                {
                    Edit_PlanName(null, null);
                }
            }
            catch (Exception ex)
            {
                Error.Error("TextBox_Name_KeyDown", ex);
            }
        }

        /// <summary>
        /// Same pattern as the other selection handlers: guard, read the selected key, skip if it
        /// equals the single plan's stored value, then send the edit.
        /// </summary>
        private void ComboBox_BidPrefer_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (!EditCheck())
                    return;

                var tag = ComboBox_BidPrefer.GetSelectedKey();
                if (SelectItem.HasValue)
                {
                    if (tag == (string)SelectItem.Value[PlanEditor.BidPrefer])
                        return;
                }
                DoEditor(PlanEditor.BidPrefer, tag);
            }
            catch (Exception ex)
            {
                Error.Error("ComboBox_BidPrefer_Selected", ex);
            }
        }

        private void ComboBox_ShowProb_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (!EditCheck())
                    return;

                var tag = ComboBox_ShowProb.GetSelectedKey();
                if (SelectItem.HasValue)
                {
                    if (tag == (string)SelectItem.Value[PlanEditor.ShowProb])
                        return;
                }
                DoEditor(PlanEditor.ShowProb, tag);
            }
            catch (Exception ex)
            {
                Error.Error("ComboBox_ShowProb_Selected", ex);
            }
        }

        private void ComboBox_Pause_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (!EditCheck())
                    return;

                var tag = ComboBox_Pause.GetSelectedKey();
                if (SelectItem.HasValue)
                {
                    if (tag == (string)SelectItem.Value[PlanEditor.Pause])
                        return;
                }
                DoEditor(PlanEditor.Pause, tag);
            }
            catch (Exception ex)
            {
                Error.Error("ComboBox_Pause_Selected", ex);
            }
        }

        /// <summary>
        /// Performs the same bid-preference edit as ComboBox_BidPrefer_Selected, but as a
        /// SelectionChanged handler.
        /// </summary>
        private void ComboBox_BidPrefer_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;

                var tag = ComboBox_BidPrefer.GetSelectedKey();
                if (SelectItem.HasValue)
                {
                    if (tag == (string)SelectItem.Value[PlanEditor.BidPrefer])
                        return;
                }
                DoEditor(PlanEditor.BidPrefer, tag);
            }
            catch (Exception ex)
            {
                Error.Error("ComboBox_BidPrefer_SelectionChanged", ex);
            }
        }

        /// <summary>
        /// Opens the negative-word dialog. It is prefilled from the single plan's two JSON word
        /// lists, or given the multi-selection otherwise. A confirmed result goes to DoEditor,
        /// which routes this column to BPlan.EditNegativeWords.
        /// </summary>
        private void Button_NegativeWord_Edit(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;

                var model = new ModuleNegativeNew();
                var words = new MNegativeWords();
                var exsked = GetExSelectedKey?.Invoke();
                // Stays -1 unless exactly one index is selected, in which case it takes that
                // index's ID for the dialog.
                long selid = -1;
                if (exsked.mIndexs.Count == 1)
                {
                    selid = exsked.mIndexs[0].Index.ID;
                }

                if (SelectItem.HasValue)
                {
                    var negativeWords = (string)SelectItem.Value[PlanEditor.NegativeWords];
                    var exactNegativeWords = (string)SelectItem.Value[PlanEditor.ExactNegativeWords];
                    words.NegativeWords.NegativeWords = MyJson.Deserialize<List<string>>(negativeWords);
                    words.ExactNegativeWords.NegativeWords = MyJson.Deserialize<List<string>>(exactNegativeWords);
                    model.SetValue(words);
                }
                else
                {
                    model.SetMuiltyValue(exsked, true);
                }
                model.SetShow(GetSelectedCount(), "计划", selid);

                var res = ShellWindow.PopupShowDialog("编辑否定词", model, Window.GetWindow(this));
                if (res)
                {
                    // A confirmed dialog with no data counts as a cancellation. It is only logged,
                    // and nothing is edited.
                    if (model.Result.Data == null)
                    {
                        OperationLogHelper.Show("编辑否定词", "取消成功", false);
                        return;
                    }
                    DoEditor(PlanEditor.NegativeWords, model.Result.Data);
                }
            }
            catch (Exception ex)
            {
                Error.Error("Button_NegativeWord_Edit", ex);
            }
        }

        /// <summary>
        /// Opens the region dialog built from the current selection. The region target is an int
        /// array in JSON, and the region type is an int. DoEditor sends the result through
        /// BPlan.EditRegionTarget.
        /// </summary>
        private void Button_Regions_Edit(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;

                var exsked = GetExSelectedKey?.Invoke();
                var model = new Region(exsked, null, null);
                model._DBIndex = GetExSelectedKey?.Invoke();

                var selids = new List<long>();
                long selid = -1;
                if (exsked.mIndexs.Count == 1)
                {
                    selid = exsked.mIndexs[0].Index.ID;
                    selids.Add(selid);
                }
                // Passes a list with the one selected ID, or an empty list when several are
                // selected, together with the full selection.
                model.GetAccid(selids, exsked);

                if (SelectItem.HasValue)
                {
                    var regionTarget = (string)SelectItem.Value[PlanEditor.RegionTarget];
                    var regionType = (int)SelectItem.Value[PlanEditor.RegionType];

                    var regions = MyJson.Deserialize<int[]>(regionTarget);
                    model.SetValue(new RegionEditModel()
                    {
                        regions = regions,
                        rtype = regionType,
                    });
                }
                else
                {
                    model.SetMuiltyValue(exsked);
                }

                var res = ShellWindow.PopupShowDialog("编辑地域", model, Window.GetWindow(this));
                if (res)
                {
                    if (model.Result.Data == null)
                    {
                        OperationLogHelper.Show("编辑地域", "取消成功", false);
                        return;
                    }
                    DoEditor(PlanEditor.RegionTarget, model.Result.Data);
                }
            }
            catch (Exception ex)
            {
                Error.Error("Button_Regions_Edit", ex);
            }
        }

        /// <summary>
        /// Opens the schedule dialog, prefilled only when a single plan is loaded; with several
        /// plans it starts empty. DoEditor serializes the returned PlanSchedule array to JSON
        /// before saving it.
        /// </summary>
        private void Button_Schedule_Edit(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;

                var model = new ModuleSchedule()
                {
                    Height = 250
                };
                if (SelectItem.HasValue)
                {
                    var schedule = SelectItem.Value[PlanEditor.Schedule];
                    var sches = MyJson.Deserialize<PlanSchedule[]>((string)schedule);
                    model.SetValue(new ScheduleModel()
                    {
                        Schedules = sches
                    });
                }

                var res = ShellWindow.PopupShowDialog("编辑投放时间", model, Window.GetWindow(this));
                if (res)
                {
                    // Missing data or a null schedule array both count as a cancellation, so no
                    // edit is sent.
                    if (model.Result.Data == null || model.Result.Data.Schedules == null)
                    {
                        OperationLogHelper.Show("编辑投放时间", "取消成功", false);
                        return;
                    }
                    DoEditor(PlanEditor.Schedule, model.Result.Data.Schedules);
                }
            }
            catch (Exception ex)
            {
                Error.Error("Button_Schedule_Edit", ex);
            }
        }

        /// <summary>
        /// Sends no edit. It re-enables, clears and focuses the budget box, so the amount is
        /// committed later by TextBox_Budget_LostFocus.
        /// </summary>
        private void CheckBox_IsNotLimit_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;

                TextBox_Budget.IsEnabled = true;
                TextBox_Budget.Text = "";
                TextBox_Budget.Focus();
            }
            catch (Exception ex)
            {
                Error.Error("CheckBox_IsNotLimit_Unchecked", ex);
            }
        }

        /// <summary>
        /// Stores -1 as the budget. SetInitControl shows both 0 and -1 as unlimited.
        /// </summary>
        private void CheckBox_IsNotLimit_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;

                TextBox_Budget.IsEnabled = false;
                TextBox_Budget.Text = "不限";

                DoEditor(PlanEditor.Budget, -1);
            }
            catch (Exception ex)
            {
                Error.Error("CheckBox_IsNotLimit_Checked", ex);
            }
        }

        /// <summary>
        /// Performs the same pause edit as ComboBox_Pause_Selected, as a SelectionChanged handler.
        /// </summary>
        private void Pause_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;

                var tag = ComboBox_Pause.GetSelectedKey();
                if (SelectItem.HasValue)
                {
                    if (tag == (string)SelectItem.Value[PlanEditor.Pause])
                        return;
                }
                DoEditor(PlanEditor.Pause, tag);
            }
            catch (Exception ex)
            {
                Error.Error("ComboBox_Pause_Selected", ex);
            }
        }

        /// <summary>
        /// Called with null arguments from focus loss and Enter. With several plans selected,
        /// DoEditor drops an empty name instead of blanking all of them.
        /// </summary>
        private void Edit_PlanName(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;

                var name = TextBox_Name.Text;
                if (SelectItem.HasValue)
                {
                    if (name.Equals((string)SelectItem.Value[PlanEditor.PlanName]))
                        return;
                }
                DoEditor(PlanEditor.PlanName, name);
            }
            catch (Exception ex)
            {
                Error.Error("Edit_PlanName", ex);
            }
        }

        private void TextBox_Budget_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;

                var bud = TextBox_Budget.Text.ToDouble(0);
                if (SelectItem.HasValue)
                {
                    if (bud == 0) bud = -1;
                    if (bud == (double)SelectItem.Value[PlanEditor.Budget])
                        return;
                }
                DoEditor(PlanEditor.Budget, bud);
            }
            catch (Exception ex)
            {
                Error.Error("TextBox_Budget_LostFocus", ex);
            }
        }

        /// <summary>
        /// Despite its name, this handler edits the ShowProb column from ComboBox_ShowProb.
        /// </summary>
        private void AccountType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                    return;

                var tag = ComboBox_ShowProb.GetSelectedKey();
                if (SelectItem.HasValue)
                {
                    if (tag == (string)SelectItem.Value[PlanEditor.ShowProb])
                        return;
                }
                DoEditor(PlanEditor.ShowProb, tag);
            }
            catch (Exception ex)
            {
                Error.Error("ComboBox_ShowProb_Selected", ex);
            }
        }

        /// <summary>
        /// Walks up from the parent until it reaches a focusable element or one that is not an
        /// IInputElement, and makes it the focused element of this control's focus scope. A click
        /// on empty space takes focus from the text boxes, which fires their LostFocus commits. If
        /// the walk ends on a non-input element, the cast yields null.
        /// </summary>
        private void PlanEdit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    DependencyObject el = Parent as FrameworkElement;
                    while (el != null && el is IInputElement && !(el as IInputElement).Focusable)
                    {
                        el = (el as FrameworkElement).Parent;
                    }
                    FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), el as IInputElement);
                });
            }
            catch (Exception ex)
            {
                Error.Error("PlanEdit_MouseLeftButtonDown", ex);
            }
        }

        /// <summary>
        /// True only after Init has run, a load has finished, and at least one ID is loaded. An
        /// empty load therefore leaves editing disabled, and any exception also yields false.
        /// </summary>
        public bool EditCheck()
        {
            try
            {
                if (IsInitControl && IsInitData)
                    if (listgrouptid != null && listgrouptid.Count > 0)
                        return true;
                return false;
            }
            catch (Exception ex)
            {
                Error.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Shows a one-unit bottom border while the toggle is checked; the Unchecked handler below
        /// sets it back to zero.
        /// </summary>
        private void JwToggleButtonImage_Check_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                Border.BorderThickness = new Thickness(0, 0, 0, 1);
            }
            catch (Exception ex)
            {
                Error.Error("JwToggleButtonImage_Check_Checked", ex);
            }
        }

        private void JwToggleButtonImage_Check_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                Border.BorderThickness = new Thickness(0, 0, 0, 0);
            }
            catch (Exception ex)
            {
                Error.Error("JwToggleButtonImage_Check_Unchecked", ex);
            }
        }

        #region 编辑队列任务

        /// <summary>
        /// Applies one column change to every selected index. _Mater collects, per plan ID, the
        /// distinct IDs that BPlan reports as affected. After an uncancelled run it refreshes the
        /// grid and passes _Mater to DeleteManager.RefreshMater for plans.
        /// </summary>
        void DoEditor(Column aColumn, object aValue)
        {
            try
            {
                var _Mater = new Dictionary<long, List<long>>();
                string _lock = "PlanEdit";
                int _Count = 0;
                int? _MaxCount = GetSelectedCount?.Invoke();
                // With more than one plan selected, a value whose string is empty is dropped. An
                // empty name, for example, never overwrites every selected plan.
                if (_MaxCount > 1 && string.IsNullOrEmpty(aValue.ToString()))
                    return;

                string title = "批量修改";
                var _Progress = new Prilarix.Common.Progress(title, null);
                ProgressHelper.ShowProgress(_Progress, title, "正在修改，请稍候", customprogress =>
                {
                    // Starts progress at 0 out of the selection count from GetSelectedCount.
                    customprogress.ReportProgress(0, _MaxCount.Value);
                    var _Indexs = GetExSelectedKey?.Invoke();
                    // Each selected index is processed on its own parallel iteration. Every BPlan
                    // call receives that index's ID, the whole selection and the progress object.
                    Parallel.ForEach(_Indexs.mIndexs, item =>
                    {
                        List<long> ids1;
                        List<long> ids2;
                        List<long> ids3;
                        List<long> ids4;
                        var plist = new List<long>();
                        // Iterations that start after the user cancels do nothing.
                        if (_Progress.IsCancel || _Indexs == null) return;
                        var rco = 0;
                        var name = aColumn.Name;
                        // Chooses the BPlan call by column name. Regions and both negative-word
                        // columns have dedicated methods. The schedule is turned into JSON first,
                        // and every other column goes through UpdataEditor with the raw value.
                        if (name == PlanEditor.RegionTarget.Name)
                        {
                            rco = BPlan.EditRegionTarget(item.Index.ID, _Indexs, aColumn, aValue, _Progress, out ids1);
                            plist.AddRange(ids1);
                        }
                        else if (name == PlanEditor.NegativeWords.Name || name == PlanEditor.ExactNegativeWords.Name)
                        {
                            rco = BPlan.EditNegativeWords(item.Index.ID, _Indexs, aValue, _Progress, out ids2);
                            plist.AddRange(ids2);
                        }
                        else if (name == PlanEditor.Schedule.Name)
                        {
                            var jsonschedule = MyJson.SerializeObject(aValue as PlanSchedule[], "");
                            rco = BPlan.UpdataEditor(item.Index.ID, _Indexs, aColumn, jsonschedule, _Progress, out ids3);
                            plist.AddRange(ids3);
                        }
                        else
                        {
                            rco = BPlan.UpdataEditor(item.Index.ID, _Indexs, aColumn, aValue, _Progress, out ids4);
                            plist.AddRange(ids4);
                        }

                        // The dictionary and the running count are shared by all parallel
                        // iterations, so they are only changed inside this lock.
                        lock (_lock)
                        {
                            if (!_Mater.ContainsKey(item.Index.ID))
                            {
                                // Every processed ID gets an entry, an empty list when BPlan
                                // reported no affected IDs.
                                _Mater[item.Index.ID] = new List<long>();
                            }
                            if (plist != null && plist.Count > 0)
                            {
                                // Duplicates are removed. For example, reported IDs [5, 5, 7] are
                                // stored as [5, 7].
                                _Mater[item.Index.ID] = plist.Distinct().ToList();
                            }
                            _Count += rco;
                        }
                    });

                    // A cancelled run skips Finish, and the IsCancel check after the dialog also
                    // skips both refreshes.
                    if (_Progress.IsCancel)
                        return;
                    customprogress.Finish();
                }, null, 100);

                if (_Progress.IsCancel) return;
                RefreshGrid?.Invoke();

                // 刷新素材引用
                DeleteManager.RefreshMater?.Invoke(ELocalMateriayType.Plan, _Mater);
            }
            catch (Exception ex)
            {
                Error.Error("DoEditor", ex);
            }
        }

        #endregion

        #region 队列任务

        /// <summary>
        /// Clears IsInitData before queueing, so edits stay refused until QueueTask has finished
        /// this load. The list travels as the first element of TaskParam.
        /// </summary>
        public void LoadData(List<string> obj)
        {
            try
            {
                // 刷新过程中不允许编辑
                IsInitData = false;
                _Timer.AddTask(new TaskQueueState { TaskParam = new object[] { obj } });
            }
            catch (Exception ex)
            {
                Error.Error("LoadData", ex);
            }
        }

        /// <summary>
        /// Unwraps the ID list and rebuilds the control state; all control changes go through
        /// InvokeHelper.Invoke. An empty list clears the controls and marks the load finished, but
        /// EditCheck stays false. Several IDs switch to placeholder mode. One ID must split on '_'
        /// into exactly three parts; otherwise no controls are refreshed, although IsInitData still
        /// becomes true.
        /// </summary>
        private void QueueTask(TaskQueueState taskstat)
        {
            try
            {
                if (taskstat == null || taskstat.TaskCancel) return;
                if (taskstat.TaskParam == null) return;
                List<string> lstIDs = taskstat.TaskParam[0] as List<string>;

                if (taskstat.TaskCancel) return;
                listgrouptid.Clear();
                if (lstIDs == null || lstIDs.Count == 0)
                {
                    lock (_Lock)
                    {
                        ClearVerify();
                        SelectItem = null;
                        IsInitData = true;
                    }
                    return;
                }

                lock (_Lock)
                {
                    listgrouptid.AddRange(lstIDs);
                    if (listgrouptid.Count > 1)
                    {
                        QueueTask_Muilty();
                    }
                    else
                    {
                        // For example, "a_12_345" gives an accid of 12 and an id of 345 from the
                        // second and third parts. ToLong(0) is used for each part.
                        var aids = lstIDs[0].Split('_');
                        if (aids != null && aids.Length == 3)
                        {
                            QueueTask_Single(aids[1].ToLong(0), aids[2].ToLong(0));
                        }
                    }
                    IsInitData = true;
                }
            }
            catch (Exception ex)
            {
                Error.Error("LoadData", ex);
            }
        }

        /// <summary>
        /// Loads one plan row through BPlan.GetSelectedItem and stores it in SelectItem, which is
        /// null if the row is not found. The controls stay cleared when the row is missing and are
        /// filled from it otherwise.
        /// </summary>
        private void QueueTask_Single(long accid, long id)
        {
            try
            {
                ClearVerify();

                var item = BPlan.GetSelectedItem(accid, id);
                SelectItem = item;
                if (!item.HasValue)
                {
                    ClearVerify();
                    return;
                }

                SetInitControl(item.Value);
            }
            catch (Exception ex)
            {
                Error.Error("QueueTask_Single", ex);
            }
        }

        /// <summary>
        /// Fills the error list, then every control from the row. Setting the check box or combo
        /// selections here can raise their edit handlers. The Checked handler sends a budget edit
        /// without comparing to SelectItem, so IsInitData being false keeps this from becoming an
        /// edit while the load is running.
        /// </summary>
        private void SetInitControl(DataReaderItem _Item)
        {
            try
            {
                SetErrorSource(_Item);
                InvokeHelper.Invoke(() =>
                {
                    TextBox_Name.Watermark = "";
                    TextBox_Name.Text = (string)_Item[PlanEditor.PlanName];
                    var bud = (double)_Item[PlanEditor.Budget];
                    if (bud == 0 || bud == -1)
                    {
                        CheckBox_IsNotLimit.IsChecked = true;
                        TextBox_Budget.Text = "不限";
                        TextBox_Budget.IsEnabled = false;
                    }
                    else
                    {
                        CheckBox_IsNotLimit.IsChecked = false;
                        TextBox_Budget.IsEnabled = true;
                        TextBox_Budget.Text = $"{bud}";
                    }
                    string r1 = null;
                    string r2 = null;
                    CommonTypeManager.GetScheduleTypeDesc(_Item[PlanEditor.Schedule], out r1);
                    Button_Schedule.Content = r1;
                    CommonTypeManager.GetRegionTypeDesc(_Item[PlanEditor.RegionType], out r2);
                    // An empty JSON object or array means no region is set, so the button shows
                    // its default text instead of the region-type description.
                    if ((string)_Item[PlanEditor.RegionTarget] == "{}"
                       || (string)_Item[PlanEditor.RegionTarget] == "[]")
                    {
                        Button_Regions.Content = "设置";
                    }
                    else
                    {
                        Button_Regions.Content = r2;
                    }
                    var negativeWords = (string)_Item[PlanEditor.NegativeWords];
                    var exactNegativeWords = (string)_Item[PlanEditor.ExactNegativeWords];
                    var words1 = MyJson.Deserialize<List<string>>(negativeWords);
                    var words2 = MyJson.Deserialize<List<string>>(exactNegativeWords);
                    // Shows the default text only when both word lists are null or empty.
                    // Otherwise it shows both counts; for example, 2 phrase words and 0 exact
                    // words give "语2/词0".
                    if (words1 == null || words1.Count == 0)
                    {
                        if (words2 == null || words2.Count == 0)
                        {
                            Button_NegativeWord.Content = "设置";
                        }
                        else
                        {
                            var s1 = words1 == null ? 0 : words1.Count;
                            var s2 = words2 == null ? 0 : words2.Count;
                            var s = $"语{s1}/词{s2}";
                            Button_NegativeWord.Content = s;
                        }
                    }
                    else
                    {
                        var s1 = words1 == null ? 0 : words1.Count;
                        var s2 = words2 == null ? 0 : words2.Count;
                        var s = $"语{s1}/词{s2}";
                        Button_NegativeWord.Content = s;
                    }

                    var s_ShowProb = (int)_Item[PlanEditor.ShowProb];
                    ComboBox_ShowProb.SetSelectedByKey(s_ShowProb.ToString());

                    var s_Pause = (int)_Item[PlanEditor.Pause];
                    ComboBox_Pause.SetSelectedByKey(s_Pause.ToString());
                    var status_s = QuaveNor.SEM.StatusManager.GetStatus(Prilarix.Common.EPlatform.推广助手4, EMaterialType.计划, (int)_Item[PlanEditor.Status], EDevice.PC);
                    Label_Status.Content = status_s?.Name ?? "";
                    // The bid-preference combo is enabled only when the row's Tag equals 1.
                    if ((int)_Item[PlanEditor.Tag] == 1)
                    {
                        ComboBox_BidPrefer.IsEnabled = true;
                    }
                    else
                    {
                        ComboBox_BidPrefer.IsEnabled = false;
                    }
                    var bid = (int)_Item[PlanEditor.BidPrefer];
                    // Only the two listed preferences set the combo's text. Any other value leaves
                    // whatever text is already there.
                    switch (bid)
                    {
                        case (int)EBidPrefer.快思考:
                            ComboBox_BidPrefer.Text = EBidPrefer.快思考.GetAttachBinderData();
                            break;
                        case (int)EBidPrefer.精打细算:
                            ComboBox_BidPrefer.Text = EBidPrefer.精打细算.GetAttachBinderData();
                            break;
                    }
                });
            }
            catch (Exception ex)
            {
                Error.Error("SetInitControl", ex);
            }
        }

        /// <summary>
        /// Builds the error list shown in Record_Error; a null row gives an empty list. A nonzero
        /// RepeatTag adds one message. Each entry of the JSON LocalStatus list adds a message for
        /// its ErrorCode, so a RepeatTag of 0 with two statuses gives two messages.
        /// </summary>
        private void SetErrorSource(DataReaderItem? _Item)
        {
            try
            {
                if (!_Item.HasValue)
                {
                    InvokeHelper.Invoke(() =>
                    {
                        Record_Error.ErrorSource = new List<string>();
                    });
                    return;
                }

                var item = _Item.Value;
                var error = new List<string>();
                var repid = (int)item[PlanEditor.RepeatTag];
                if (repid != 0)
                {
                    error.Add(ErrorManager.GetErrorMessage(default(Prilarix.Common.EPlatform), repid, ""));
                }
                var status = MyJson.Deserialize<List<Editor.BaiduSEM.Common.LocalStatusModel>>((string)item[PlanEditor.LocalStatus]);
                if (status != null && status.Count > 0)
                {
                    foreach (var s in status)
                    {
                        error.Add(ErrorManager.GetErrorMessage(default(Prilarix.Common.EPlatform), s.ErrorCode, ""));
                    }
                }

                InvokeHelper.Invoke(() =>
                {
                    Record_Error.ErrorSource = error;
                });
            }
            catch (Exception ex)
            {
                Error.Error("SetErrorSource", ex);
            }
        }

        /// <summary>
        /// Resets every field, button and combo to its empty or default state and clears the error
        /// list. It leaves TextBox_Budget.IsEnabled unchanged.
        /// </summary>
        void ClearVerify()
        {
            try
            {
                SetErrorSource(null);
                InvokeHelper.Invoke(() =>
                {
                    TextBox_Name.Text = "";
                    TextBox_Budget.Text = "";
                    CheckBox_IsNotLimit.IsChecked = false;
                    TextBox_Name.Watermark = "";
                    TextBox_Budget.Watermark = "";
                    Button_Schedule.Content = "设置";
                    Button_Regions.Content = "设置";
                    Button_NegativeWord.Content = "设置";
                    ComboBox_ShowProb.SelectedItem = null;
                    ComboBox_Pause.SelectedItem = null;
                    ComboBox_BidPrefer.SelectedItem = null;
                    ComboBox_BidPrefer.Text = "";
                    Label_Status.Content = "";
                });
            }
            catch (Exception ex)
            {
                Error.Error(ex);
            }
        }

        /// <summary>
        /// Clearing SelectItem makes the handlers send every change without comparison and makes
        /// the dialogs use the multi-selection. Every field shows the placeholder text, and the
        /// budget box is re-enabled.
        /// </summary>
        private void QueueTask_Muilty()
        {
            try
            {
                SelectItem = null;
                SetErrorSource(null);
                InvokeHelper.Invoke(() =>
                {
                    TextBox_Name.Text = "";
                    TextBox_Budget.Text = "";
                    ComboBox_BidPrefer.Text = "";
                    TextBox_Budget.IsEnabled = true;
                    CheckBox_IsNotLimit.IsChecked = false;
                    TextBox_Name.Watermark = cUpdateText;
                    TextBox_Budget.Watermark = cUpdateText;
                    Button_Schedule.Content = cUpdateText;
                    Button_Regions.Content = cUpdateText;
                    Button_NegativeWord.Content = cUpdateText;
                    ComboBox_BidPrefer.SelectedItem = null;
                    ComboBox_ShowProb.SelectedItem = null;
                    ComboBox_Pause.SelectedItem = null;
                    Label_Status.Content = cUpdateText;
                });
            }
            catch (Exception ex)
            {
                Error.Error(ex);
            }
        }

        #endregion
    }
}
