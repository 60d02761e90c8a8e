/*
 * Edits one or more selected group records: it shows the chosen record's name, budget, pause
 * state, objective type, delivery mode, schedule, regions, negative words and errors, and writes
 * each change back to every selected record. The host supplies the selection through the public
 * delegates and calls LoadData whenever the selection changes. LoadData queues the keys to
 * InitLoadTimer, whose callback InitLoad fills _Ids and either loads a single record (InitLoadOne
 * and SetData) or shows placeholders for a multiple selection (InitLoadMuitly). Every UI handler
 * first asks EditCheck whether a load has finished and then calls EditSet. EditSet runs the BGroup
 * update for each selected index in parallel under a progress action, marks the changed tree items
 * bold and asks the host to refresh its grid.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules.PlanEditor;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Model;
using QuaveNor.Ellanix;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using LIFOTaskTimer = Prilarix.Editor.SogouSEM.Helper.LIFOTaskTimer;
using ModuleScheduleNew = Prilarix.LanmeNia.Client.Controls.ModuleScheduleNew;
using Region = Prilarix.HuiChuan.Client.Controls.Modules.PlanEditor.Region;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    /// <summary>
    /// GroupEdit.xaml 的交互逻辑
    /// </summary>
    public partial class GroupEdit : UserControl
    {
        /// <summary>
        /// Placeholder text shown in the fields and buttons when several records are selected, and
        /// in the labels when a value is missing.
        /// </summary>
        private readonly string noValue = LanguageHelper.Tran(TextKeys.NoValue);
        /// <summary>
        /// Host callbacks: RefreshGrid is called after an edit with true when exactly one item was
        /// selected, and GetSelectedCount chooses single or multiple mode and gives the progress
        /// total.
        /// </summary>
        public Action<bool> RefreshGrid;
        public Func<int> GetSelectedCount;
        /// <summary>
        /// GetExSelectedModel gives the full selection that EditSet iterates, GetSelectedKey is
        /// read by GetWords, and GetSearchSelectedKey feeds the schedule and region dialogs.
        /// </summary>
        public Func<GetExSelectedModel> GetExSelectedModel;
        public Func<List<QuaveNor.Model.SelectedIndex<long>>> GetSelectedKey;
        public Func<List<QuaveNor.Model.SelectedIndex<long>>> GetSearchSelectedKey;


        /// <summary>
        /// Set false by LoadData and true again at the end of InitLoad, so EditCheck rejects edits
        /// while the editor is being refilled.
        /// </summary>
        private bool AdvancedLastCheck;
        /// <summary>
        /// Set true at the end of Event, and EditCheck requires it.
        /// </summary>
        private bool isingView;
        /// <summary>
        /// Selection keys in the form "accountId_groupId", cleared and refilled by InitLoad; their
        /// count decides between single and multiple mode in the handlers.
        /// </summary>
        private List<string> _Ids = new List<string>();
        /// <summary>
        /// Record loaded for a single selection, or null when nothing or several are selected; the
        /// handlers compare new values against it to skip unchanged ones.
        /// </summary>
        private DataReaderItem? _Item;
        /// <summary>
        /// Timer built with InitLoad as its callback; LoadData adds one task for each selection
        /// change.
        /// </summary>
        private LIFOTaskTimer InitLoadTimer;
        /// <summary>
        /// Lock object held by InitLoad while it rebuilds _Ids, _Item and AdvancedLastCheck.
        /// </summary>
        private object Init_locker = MyGuid.NewGuid();
        public GroupEdit()
        {
            InitializeComponent();
            Event();
        }
        /// <summary>
        /// Wires every control handler and fills both combo boxes; isingView is set last, so
        /// EditCheck stays false until the wiring is complete.
        /// </summary>
        private void Event()
        {
            MouseLeftButtonDown += GroupEdit_MouseLeftButtonDown;
            TextBox_Name.LostFocus += TextBox_Name_LostFocus;
            TextBox_Budget.LostFocus += TextBox_Budget_LostFocus;
            CheckBox_IsNotLimit.Checked += CheckBox_IsNotLimit_Checked;
            CheckBox_IsNotLimit.Unchecked += CheckBox_IsNotLimit_Unchecked;
            JwButton_NegativeWords.Click += JwButton_NegativeWords_Click;

            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            ComboBox_Pause.SelectionChanged += ComboBox_Pause_SelectionChanged;
            // Objective types come from GetObjectiveTypeDataSource, which leaves out some enum
            // values.
            ComboBox_GroupObjEditor.SetDataSource(GetObjectiveTypeDataSource());
            ComboBox_GroupObjEditor.Selected += ComboBox_GroupObjEditor_Selected;
            Button_Schedule.Click += Button_Schedule_Click;
            Button_Region.Click += Button_Region_Click;
            // Loads are queued through this timer rather than run directly from LoadData.
            InitLoadTimer = new LIFOTaskTimer(InitLoad);
            isingView = true;
        }


        /// <summary>
        /// Opens the negative word dialog with a limit of 300 for each of its two lists. For a
        /// multiple selection it passes the whole selection model; otherwise it prefills from
        /// GetWords, where list 0 holds the negative words and list 1 the exact negative words.
        /// This handler does not call EditCheck.
        /// </summary>
        private void JwButton_NegativeWords_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var view = new ModuleNegativeNew();
                view.JwLabelCount_Negative.Total = 300;
                view.JwLabelCount_ExNegative.Total = 300;
                view.MaxHeight = 680;
                // With no GetSelectedCount delegate the lifted comparison is false, so the
                // single-item path is taken.
                if (GetSelectedCount?.Invoke() > 1)
                {
                    view.SetMuiltyValue(GetExSelectedModel?.Invoke(), false);
                }
                else {
                    // GetWords returns null when nothing is selected or the record is missing, and
                    // the dialog then opens without prefilled words.
                    List<List<string>> listss = GetWords();
                    if (listss != null) {
                        var m = new MNegativeWords();
                        m.NegativeWords.NegativeWords = listss[0];
                        m.ExactNegativeWords.NegativeWords = listss[1];
                        if (listss != null)
                        {
                            view.SetValue(m);
                        }
                    }
                }
                // Changes are written only when the dialog is confirmed, and a confirmed but null
                // result is rejected with a message.
                if (ShellWindow.PopupShowDialog("否定词选择", view, GetWindow(this)))
                {
                    if (view.Result.Data == null) { ShellWindow.ShowInfo("否定词不能为空", LanguageHelper.GetLangauge("关闭"), false); return; }
                    EditSet(GroupEditor.NegativeWords, view.Result.Data);
                }
            }
            catch (Exception ex)
            {
                MyLogger.Instance.Error("PlanEdit出价编辑器", ex);
            }
        }



        /// <summary>
        /// Writes the chosen objective type only when EditCheck passes and the pointer is over the
        /// combo box. A selection made in code while the pointer is elsewhere, such as
        /// SetSelectedByKey in SetData, is therefore not written back.
        /// </summary>
        private void ComboBox_GroupObjEditor_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (!EditCheck()) { return; }
                if (!ComboBox_GroupObjEditor.IsMouseOver) { return; }
                var key = ComboBox_GroupObjEditor.GetSelectedKey<int>();
                EditSet(GroupEditor.ObjectiveType, key);
            }
            catch (Exception ex) { MyLogger.Instance.Error("单元编辑OBJ", ex); }
        }


        /// <summary>
        /// Opens the schedule dialog. A single selection is prefilled from the stored record
        /// through GetScheduleData; otherwise the dialog starts from a default value with a fixed
        /// distant end date and no schedules.
        /// </summary>
        private void Button_Schedule_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleScheduleNew damoScheduleNew = new ModuleScheduleNew();
                if (_Ids.Count == 1)
                {
                    damoScheduleNew.SetValue(GetScheduleData(GetSearchSelectedKey?.Invoke()));
                }
                else
                {
                    damoScheduleNew.SetValue(new ModuleScheduleValue()
                    {
                        EndDate = new DateTime(2099, 1, 1),
                        Schedules = null,
                    });
                }

                if (ShellWindow.PopupShowDialog(LanguageHelper.Tran(TextKeys.HuiChuanTxt_DeliverySchedule), damoScheduleNew, GetWindow(this)))
                {
                    // A confirmed result without schedule data is rejected before any update runs.
                    if (damoScheduleNew.Result.Data == null || damoScheduleNew.Result.Data.Schedules == null) { ShellWindow.ShowInfo(LanguageHelper.Tran(TextKeys.SelectScheduleEmptyTips), LanguageHelper.GetLangauge("关闭"), false); return; }
                    EditSet(GroupEditor.Schedule, damoScheduleNew.Result.Data);
                }

            }
            catch (Exception ex) { MyLogger.Instance.Error("计划编辑投放时间", ex); }
        }
        /// <summary>
        /// Reads the first record of the first selection entry, deserializes its Schedule JSON into
        /// PlanSchedule[] and copies its start and end dates. It returns null when there is no
        /// selection or no record, and also when any cast or parse throws, because the catch only
        /// logs.
        /// </summary>
        ModuleScheduleValue GetScheduleData(List<QuaveNor.Model.SelectedIndex<long>> indexs)
        {
            try
            {
                if (indexs == null || indexs.Count == 0) { return null; }
                ModuleScheduleValue view = new ModuleScheduleValue();
                var groupDataReader = BGroup.GetGroup(indexs[0].accId, indexs[0].keys[0]);
                if (!groupDataReader.HasValue) { return null; }


                var schedule = MyJson.Deserialize<PlanSchedule[]>(groupDataReader.Value[GroupEditor.Schedule].ToString());
                var endDate = (DateTime)groupDataReader.Value[GroupEditor.EndDate];
                var startDate = (DateTime)groupDataReader.Value[GroupEditor.StartDate];
                view.Schedules = schedule;
                view.EndDate = endDate;
                view.BeginDate = startDate;
                return view;
            }
            catch (Exception ex) { MyLogger.Instance.Error("单元编辑投放时段", ex); }
            return null;
        }


        /// <summary>
        /// Opens the region dialog with the group-region checkbox hidden. A multiple selection
        /// passes the GetSearchSelectedKey delegate itself without invoking it, and a single
        /// selection is prefilled from GetRegionData. With no ids, neither branch runs.
        /// </summary>
        private void Button_Region_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var view = new Region(true);
                view.checkBox_GroupRegion.Visibility = Visibility.Hidden;
                if (_Ids.Count > 1)
                {
                    view.SetMuiltyValue(GetSearchSelectedKey, true);
                }

                if (_Ids.Count == 1)
                {
                    view.SetValue(GetRegionData(GetSearchSelectedKey?.Invoke()));
                }
                view.JwUnionBoxItem_2.Visibility = Visibility.Hidden;

                if (ShellWindow.PopupShowDialog(LanguageHelper.Tran(TextKeys.BaiduTxt_Region), view, GetWindow(this)))
                {
                    if (view.Result.Data == null) { ShellWindow.ShowInfo(LanguageHelper.Tran(TextKeys.SelectRegionTips), LanguageHelper.GetLangauge("关闭"), false); return; }
                    EditSet(GroupEditor.Regions, view.Result.Data);
                }

            }
            catch (Exception ex) { MyLogger.Instance.Error("计划编辑投放地域", ex); }
        }
        /// <summary>
        /// Deserializes the first selected record's Regions JSON into an int array. It returns null
        /// when there is no selection, no record or no array, so the dialog then opens without
        /// preset regions.
        /// </summary>
        RegionEditModel GetRegionData(List<QuaveNor.Model.SelectedIndex<long>> indexs)
        {
            try
            {
                if (indexs == null || indexs.Count == 0) { return null; }
                var groupDataReader = BGroup.GetGroup(indexs[0].accId, indexs[0].keys[0]);
                if (!groupDataReader.HasValue) { return null; }
                RegionEditModel view = new RegionEditModel();
                var regions = MyJson.Deserialize<int[]>(groupDataReader.Value[GroupEditor.Regions].ToString());
                if (regions == null) { return null; }
                view.regions = regions;
                return view;
            }
            catch (Exception ex) { MyLogger.Instance.Error("单元编辑投放地域", ex); }
            return null;
        }


        /// <summary>
        /// Writes the selected pause state unless it equals the loaded record's value. In multiple
        /// mode _Item is null, so any selection is written to all records.
        /// </summary>
        private void ComboBox_Pause_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!EditCheck()) { return; }
                var pause = ComboBox_Pause.GetSelectedKey<int>();
                if (_Item.HasValue)
                {
                    if (pause == (int)_Item.Value[GroupEditor.Pause]) { return; }
                }
                EditSet(GroupEditor.Pause, pause);
            }
            catch (Exception ex)
            {
                MyLogger.Instance.Error("PlanEdit暂停", ex);
            }
        }
        /// <summary>
        /// Commits the name when the text box loses focus, and skips the write when the text equals
        /// the loaded name.
        /// </summary>
        private void TextBox_Name_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck()) { return; }
                string value = TextBox_Name.Text;
                if (_Item.HasValue)
                {
                    if ((value).Equals((string)_Item.Value[GroupEditor.GroupName])) { return; }
                }
                // In multiple mode an empty box means the names stay unchanged, so nothing is
                // written; with one item an empty name is still sent.
                if (_Ids != null && _Ids.Count > 1 && string.IsNullOrEmpty(value))
                {
                    return;
                }

                EditSet(GroupEditor.GroupName, value);
            }
            catch (Exception ex) { MyLogger.Instance.Error("计划编辑名称", ex); }
        }

        /// <summary>
        /// Parses the budget with 0 as the fallback and raises anything below 10 to 10. For example
        /// "5" or "abc" becomes 10, and "250" stays 250. In single mode the write is skipped when
        /// the result equals the stored budget.
        /// </summary>
        private void TextBox_Budget_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck()) { return; }
                var srtValue = TextBox_Budget.Text;
                var value = MyConvert.ToDouble(srtValue, 0);
                if (value < 10)
                {
                    value = 10;
                }
                if (_Item.HasValue)
                {
                    if (value == 0) { value = -1; }
                    var listAddress = (double)_Item.Value[GroupEditor.Budget];
                    if (value.Equals(listAddress)) { return; }
                }
                // In multiple mode an empty box leaves the budgets unchanged.
                if (_Ids != null && _Ids.Count > 1 && string.IsNullOrEmpty(srtValue))
                {
                    return;
                }

                EditSet(GroupEditor.Budget, value);
            }
            catch (Exception ex) { MyLogger.Instance.Error("计划编辑预算", ex); }
        }

        /// <summary>
        /// Only reopens the budget box for typing; the new value is written later by
        /// TextBox_Budget_LostFocus.
        /// </summary>
        private void CheckBox_IsNotLimit_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck()) { return; }
                TextBox_Budget.IsEnabled = true;
                TextBox_Budget.Text = "";
                TextBox_Budget.Focus();
            }
            catch (Exception ex) { MyLogger.Instance.Error("PlanEdit计划 不限预算", ex); }
        }

        /// <summary>
        /// -1 is the budget value for no limit; SetData reads -1 back as a checked box with "不限" in
        /// the text.
        /// </summary>
        private void CheckBox_IsNotLimit_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck()) { return; }
                TextBox_Budget.IsEnabled = false;
                TextBox_Budget.Text = "不限";
                EditSet(GroupEditor.Budget, -1);
            }
            catch (Exception ex) { MyLogger.Instance.Error("PlanEdit计划 不限预算", ex); }
        }
        /// <summary>
        /// Clicking the editor background hands focus to a focusable ancestor, so a text box being
        /// edited loses focus and its LostFocus handler commits the value.
        /// </summary>
        private void GroupEdit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InvokeHelper.Invoke(OnSetFocus);
        }

        /// <summary>
        /// When it does not return null, the result always has exactly two lists: index 0 from
        /// NegativeWords and index 1 from NegativeQuerys. A missing or empty JSON array becomes an
        /// empty list, so callers can index both lists safely.
        /// </summary>
        private List<List<string>> GetWords()
        {
            try
            {
                var result = new List<List<string>>();
                var selInx = GetSelectedKey?.Invoke();
                if (selInx == null || selInx.Count == 0) { return null; }
                var groupDataReader = BGroup.GetGroup(selInx[0].accId, selInx[0].keys[0]);
                if (!groupDataReader.HasValue) { return null; }


                string wordss = groupDataReader.Value[GroupEditor.NegativeWords].ToString();
                string querys = groupDataReader.Value[GroupEditor.NegativeQuerys].ToString();
                var words = MyJson.Deserialize<List<string>>(wordss);
                var qys = MyJson.Deserialize<List<string>>(querys);

                if (words != null && words.Count > 0)
                {
                    result.Add(words);
                }
                else
                {
                    result.Add(new List<string>());
                }
                if (qys != null && qys.Count > 0)
                {
                    result.Add(qys);
                }
                else
                {
                    result.Add(new List<string>());
                }
                return result;
            }
            catch (Exception ex) { MyLogger.Instance.Error("PlanEdit否定关键词", ex); return null; }
        }

        /// <summary>
        /// Replaces the error list with an empty one on the UI thread.
        /// </summary>
        private void LoadNewErrors()
        {
            InvokeHelper.Invoke(() =>
            {
                Record_Error.ErrorSource = new List<string>();
            });
        }
        /// <summary>
        /// 加载全部错误
        /// </summary>
        private void LoadAllErrors(DataReaderItem? item)
        {
            try
            {
                // A null item only clears the list. Otherwise a nonzero RepeatTag adds one message
                // and each LocalStatus entry adds one message for its error code, and the list is
                // assigned on the UI thread.
                if (!item.HasValue)
                {
                    LoadNewErrors();
                    return;
                }
                var source = item.Value;
                var errors = new List<string>();
                if ((int)source[GroupEditor.RepeatTag] != 0)
                {
                    errors.Add(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, (long)source[GroupEditor.RepeatTag], ""));
                }
                var localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)source[GroupEditor.LocalStatus]);
                if (localStatus != null && localStatus.Count > 0)
                {
                    foreach (var status in localStatus)
                    {
                        errors.Add(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, status.ErrorCode, ""));
                    }
                }
                InvokeHelper.Invoke(() =>
                {
                    Record_Error.ErrorSource = errors;
                });
            }
            catch (Exception ex)
            {
                MyLogger.Instance.Error("监控错误编辑器 LoadAllErrors", ex);
            }
        }
        /// <summary>
        ///清空右侧编辑器
        /// </summary>
        private void ClearEditor()
        {
            // Resets the text, watermarks, selections and button captions for an empty selection;
            // the enabled states and the no-limit checkbox keep their previous values.
            try
            {
                LoadAllErrors(null);
                InvokeHelper.Invoke(() =>
                {
                    TextBox_Name.Text = "";
                    TextBox_Budget.Text = "";
                    TextBox_Name.Watermark = "";
                    TextBox_Budget.Watermark = "";
                    ComboBox_Pause.SelectedItem = null;
                    Label_Status.Content = "";

                    JwButton_NegativeWords.Content = "";
                    Label_DeliveryMode.Content = "";
                    Button_Schedule.Content = LanguageHelper.Tran(TextKeys.SetNoEditText);
                    Button_Region.Content = LanguageHelper.Tran(TextKeys.SetNoEditText);
                });
            }
            catch (Exception ex) { MyLogger.Instance.Error(ex); }
        }

        /// <summary>
        /// Groups the "account_group" keys by account. For example, ["1_5", "1_7", "2_3"] gives {1:
        /// [5, 7], 2: [3]}. A key without an underscore makes keys[1] throw, and the exception
        /// reaches the caller.
        /// </summary>
        public Dictionary<long, List<long>> GetSelKey(List<string> ids)
        {
            Dictionary<long, List<long>> indexs = new Dictionary<long, List<long>>();
            foreach (var id in ids)
            {
                var keys = id.Split('_');
                if (indexs.ContainsKey(keys[0].ToLong()))
                {
                    indexs[keys[0].ToLong()].Add(keys[1].ToLong());
                }
                else
                {
                    indexs[keys[0].ToLong()] = new List<long>();
                    indexs[keys[0].ToLong()].Add(keys[1].ToLong());
                }
            }
            return indexs;
        }


        /// <summary>
        /// 可编辑性检测
        /// </summary>
        /// <returns></returns>
        public bool EditCheck()
        {
            // Allows edits only after a load has finished, the handlers are wired and at least one
            // id is selected.
            try
            {
                if (AdvancedLastCheck && isingView && _Ids != null && _Ids.Count > 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                MyLogger.Instance.Error(ex);
                return false;
            }
        }


        /// <summary>
        /// Applies one column change to the whole selection. Inside the progress action, each
        /// selection entry is sent in parallel to the BGroup method matching the column; each call
        /// returns an update count and the ids it touched. When not cancelled, the touched ids are
        /// drawn bold, a name change also renames the tree items, and the grid is refreshed.
        /// </summary>
        private void EditSet(Column column, object value)
        {
            try
            {
                int _Count = 0;
                Progress _Progress;

                var _MaxCount = GetSelectedCount?.Invoke();
                var _ContextKey = "ChangeItems";
                ConcurrentDictionary<long, List<long>> _EditDic = null;
                // Only a name edit gets this shared dictionary, which is passed to UpdataEditor in
                // the "word" and "groupname" branches.
                if (column.Name.Equals(GroupEditor.GroupName.Name))
                {
                    _EditDic = new ConcurrentDictionary<long, List<long>>();
                }
                ConcurrentDictionary<long, List<long>> GroupIds = new ConcurrentDictionary<long, List<long>>();
                _Progress = new Progress(_ContextKey, null);
                _Progress.RunCustomProgressAction(_Progress, _ContextKey, LanguageHelper.Tran(TextKeys.FrameText_ProcessHandle), (customprogress) =>
                {
                    Stopwatch stopwatch = new Stopwatch();
                    stopwatch.Start();
                    // The progress total is the host's selected count; _MaxCount.Value throws when
                    // GetSelectedCount is not set.
                    customprogress.ReportProgress(0, _MaxCount.Value);
                    GetExSelectedModel _Indexs = null;
                    _Indexs = GetExSelectedModel?.Invoke();
                    System.Threading.Tasks.Parallel.ForEach(_Indexs.mIndexs, (item) =>
                    {
                        // A cancelled progress stops further entries from starting their update.
                        if (_Progress.IsCancel) return;
                        List<long> _UIds = new List<long>();
                        int up = 0;
                        // The column name is lowercased and matched against these literals, and
                        // any other column goes through UpdataEditor without the dictionary.
                        switch (column.Name.ToLower())
                        {
                            case "word":
                            case "groupname":
                                up = BGroup.UpdataEditor(item.Index.ID, _Indexs, column, value, out _UIds, _Progress, _EditDic);
                                break;
                            case "exword":
                                up = BGroup.UpdataEditor(item.Index.ID, _Indexs, column, value, out _UIds, _Progress, null);
                                break;
                            case "negativewords":
                                up = BGroup.EditNegativeWords(item.Index.ID, _Indexs, column, value, out _UIds, _Progress);
                                break;
                            case "deliverymode":
                                up = BGroup.UpdateDeliveryModeEditor(item.Index.ID, _Indexs, column, value, out _UIds, _Progress);
                                break;
                            case "schedule":
                                up = BGroup.UpdateScheduleEditor(item.Index.ID, _Indexs, column, value, out _UIds, _Progress);
                                break;
                            case "regions":
                                up = BGroup.UpdateRegionsEditor(item.Index.ID, _Indexs, column, value, out _UIds, _Progress);
                                break;
                            default:
                                up = BGroup.UpdataEditor(item.Index.ID, _Indexs, column, value, out _UIds, _Progress, null);
                                break;
                        }

                        // The running count and the id map are updated together under one lock;
                        // TryAdd keeps the first list when an ID repeats.
                        lock ("groupEditSplock")
                        {
                            _Count += up;

                            GroupIds.TryAdd(item.Index.ID, _UIds);
                        }
                    });
                    if (_Progress.IsCancel) return;
                    stopwatch.Stop();
                    Console.WriteLine("修改单元共运行毫秒：" + stopwatch.ElapsedMilliseconds.ToString());
                    customprogress.Finish();
                });
                // A cancelled edit skips the bold marking, the renaming and the grid refresh.
                if (_Progress.IsCancel) return;

                // Edited units are drawn in bold in the tree.
                CommandManager.DeleteManager.SetFont.Invoke(ELocalMateriayType.Unit, GroupIds, FontWeights.Bold);
                if (column.Name.Equals(GroupEditor.GroupName.Name))
                {
                    CommandManager.DeleteManager.SetTreeName(ELocalMateriayType.Unit, GroupIds, value.ToString());
                    // Passes true only when exactly one item was selected.
                    RefreshGrid?.Invoke(_MaxCount == 1);
                    return;
                }
                RefreshGrid?.Invoke(_MaxCount == 1);
            }
            catch (Exception ex) { MyLogger.Instance.Error("计划编辑器", ex); }
        }

        /// <summary>
        /// Blocks edits right away and queues the new keys as the task's only parameter; the fields
        /// are refilled later in InitLoad.
        /// </summary>
        public void LoadData(List<string> obj)
        {
            AdvancedLastCheck = false;
            InitLoadTimer.AddTask(new TaskQueueState()
            {
                TaskParam = new object[] { obj },
            });
        }
        /// <summary>
        /// Rebuilds the editor state from a queued selection. It stops early for a missing or
        /// cancelled task or missing parameters. An empty selection clears the editor; otherwise
        /// the ids are stored and either the multiple view or the single record is loaded.
        /// AdvancedLastCheck is set again in both cases.
        /// </summary>
        private void InitLoad(TaskQueueState state)
        {
            try
            {
                if (state == null) { return; }
                if (state.TaskCancel) { return; }
                if (state.TaskParam == null) { return; }
                var selKeys = state.TaskParam[0] as List<string>;
                if (state.TaskCancel) { return; }
                // _Ids is cleared before the lock is taken and refilled inside it.
                _Ids.Clear();
                if (selKeys == null || selKeys.Count == 0)
                {
                    lock (Init_locker)
                    {
                        ClearEditor();
                        _Item = null;
                        AdvancedLastCheck = true;
                    }
                    return;
                }

                lock (Init_locker)
                {
                    _Ids.AddRange(selKeys);
                    if (_Ids.Count > 1)
                    {
                        InitLoadMuitly();
                    }
                    else
                    {
                        // A single key that does not split into exactly two parts loads nothing,
                        // but edits are still re-enabled.
                        string[] keys = selKeys[0].Split('_');
                        if (keys != null && keys.Length == 2)
                        {
                            InitLoadOne(keys[0].ToLong(), keys[1].ToLong());
                        }
                    }
                    AdvancedLastCheck = true;
                }

            }
            catch (Exception ex) { MyLogger.Instance.Error("GroupEdit InitLoad", ex); }
        }
        /// <summary>
        /// Stores the fetched record in _Item even when it is null, so the handlers compare against
        /// the current selection; a missing record clears the fields.
        /// </summary>
        private void InitLoadOne(long accId, long planId)
        {
            try
            {
                var s = BGroup.GetSelectedItem(accId, planId);
                _Item = s;
                if (!s.HasValue) { ClearEditor(); }
                else
                {
                    SetData(s.Value);
                }
            }
            catch (Exception ex) { MyLogger.Instance.Error("GroupEdit InitLoad", ex); }
        }
        private void SetData(Prilarix.Data.V3.DataReaderItem source)
        {
            try
            {
                // This local copy hides the _Item field inside the method; it holds the record
                // passed in by InitLoadOne.
                var _Item = source;

                LoadAllErrors(source);
                // Setting the checkbox and the combo selections here can raise their change
                // handlers. Those handlers pass only through EditCheck, and the pause handler also
                // skips a value equal to _Item.
                InvokeHelper.Invoke(() =>
                {
                    TextBox_Name.Watermark = "";
                    TextBox_Budget.Watermark = "";
                    TextBox_Name.Text = (string)_Item[GroupEditor.GroupName];
                    // The budget is read through the PlanEditor column, and -1 shows as no limit
                    // with the box disabled.
                    var budget = (double)_Item[Prilarix.Data.V3.HuiChuan.PlanEditor.Budget];
                    if (budget == -1)
                    {
                        CheckBox_IsNotLimit.IsChecked = true;
                        TextBox_Budget.Text = "不限";
                        TextBox_Budget.IsEnabled = false;
                    }
                    else
                    {
                        CheckBox_IsNotLimit.IsChecked = false;
                        TextBox_Budget.IsEnabled = true;
                        // "F0" prints the budget as a whole number; for example, 123.6 shows as
                        // "124".
                        TextBox_Budget.Text = budget.ToString("F0");
                    }

                    var pause = (int)_Item[GroupEditor.Pause];
                    ComboBox_Pause.SetSelectedByKey(pause.ToString());
                    var objtype = (int)_Item[GroupEditor.ObjectiveType];
                    ComboBox_GroupObjEditor.SetSelectedByKey(objtype.ToString());
                    // The objective type can be changed only when EditorTag is 1.
                    if (1 == (int)_Item[GroupEditor.EditorTag])
                    {
                        ComboBox_GroupObjEditor.IsEnabled = true;

                    }
                    else if (1 != (int)_Item[GroupEditor.EditorTag])
                    {
                        ComboBox_GroupObjEditor.IsEnabled = false;
                    }
                    // The status label is derived from the Pause value through EPaused.
                    var consumption = MyConvert.ToInt(_Item[GroupEditor.Pause], 0);

                    Label_Status.Content = consumption == null ? noValue : ((EPaused)consumption).ToDesc();


                    var deliverMode = (int?)_Item[GroupEditor.DeliveryMode];

                    Label_DeliveryMode.Content = deliverMode == null ? noValue : ((EDeliveryMode)deliverMode).ToDesc();
                    // Only the SCHEDULE delivery mode enables the schedule, region and negative
                    // word buttons; any other mode, including a missing mode, disables them with
                    // the no-edit caption.
                    if (deliverMode == (int)EDeliveryMode.SCHEDULE)
                    {
                        // A stored "[]" schedule shows the set caption, and anything else shows
                        // the modify caption.
                        if (MyConvert.ToString(source[GroupEditor.Schedule]).Equals("[]"))
                        {
                            Button_Schedule.Content = LanguageHelper.Tran(TextKeys.SetScheduleText);
                        }
                        else
                        {
                            Button_Schedule.Content = LanguageHelper.Tran(TextKeys.ModifyScheduleText);
                        }
                        Button_Schedule.IsEnabled = true;

                        var regions = MyJson.Deserialize<int[]>((string)source[GroupEditor.Regions]);
                        Button_Region.IsEnabled = true;
                        Button_Region.Content = regions == null || regions.Length == 0 ? LanguageHelper.Tran(TextKeys.SetRegionText) : LanguageHelper.Tran(TextKeys.ModifyScheduleText);
                        JwButton_NegativeWords.IsEnabled = true;
                        var negativeWordCount = 0;
                        if (MyJson.Deserialize<string[]>((string)_Item[GroupEditor.NegativeWords]) != null)
                        {
                            negativeWordCount = MyJson.Deserialize<string[]>((string)_Item[GroupEditor.NegativeWords]).Length;
                        }
                        var exNegativeWordCount = 0;
                        if (MyJson.Deserialize<string[]>((string)_Item[GroupEditor.NegativeQuerys]) != null)
                        {
                            exNegativeWordCount = MyJson.Deserialize<string[]>((string)_Item[GroupEditor.NegativeQuerys]).Length;
                        }
                        // For example, 3 negative words and 2 exact negative words show as "3",
                        // the NegativeWord text and "2"; with both counts at 0 the button shows
                        // the no-edit caption.
                        JwButton_NegativeWords.Content = (negativeWordCount == 0 && exNegativeWordCount == 0) ? LanguageHelper.Tran(TextKeys.SetNoEditText) : negativeWordCount.ToString() + LanguageHelper.Tran(TextKeys.NegativeWord) + exNegativeWordCount.ToString();
                    }
                    else
                    {
                        Button_Schedule.Content = LanguageHelper.Tran(TextKeys.SetNoEditText); Button_Schedule.IsEnabled = false;
                        Button_Region.Content = LanguageHelper.Tran(TextKeys.SetNoEditText); Button_Region.IsEnabled = false;
                        JwButton_NegativeWords.Content = LanguageHelper.Tran(TextKeys.SetNoEditText); JwButton_NegativeWords.IsEnabled = false;

                    }
                });
            }
            catch (Exception ex) { MyLogger.Instance.Error("GroupEdit InitLoadOne", ex); }
        }


        /// <summary>
        /// Prepares the editor for several records. _Item is cleared so no handler skips a value as
        /// unchanged, every field shows the placeholder, and the buttons are enabled. The objective
        /// combo is enabled only when BGroup.IsAllAdd reports true for the grouped keys.
        /// </summary>
        private void InitLoadMuitly()
        {
            try
            {
                _Item = null;
                LoadAllErrors(null);
                if (_Ids == null || _Ids.Count == 0)
                {
                    return;
                }
                Dictionary<long, List<long>> indexs = new Dictionary<long, List<long>>();
                indexs = GetSelKey(_Ids);

                bool isAllAdd = BGroup.IsAllAdd(indexs);
                InvokeHelper.Invoke(() =>
                {
                    TextBox_Name.Text = "";
                    TextBox_Budget.Text = "";
                    TextBox_Budget.IsEnabled = true;
                    TextBox_Name.Watermark = noValue;
                    TextBox_Budget.Watermark = noValue;
                    ComboBox_Pause.SelectedItem = null;
                    Label_Status.Content = noValue;

                    ComboBox_GroupObjEditor.SelectedItem = null;
                    ComboBox_GroupObjEditor.IsEnabled = isAllAdd;

                    JwButton_NegativeWords.Content = noValue;
                    JwButton_NegativeWords.IsEnabled = true;
                    Label_DeliveryMode.Content = noValue;
                    Button_Schedule.Content = noValue;
                    Button_Schedule.IsEnabled = true;
                    Button_Region.Content = noValue;
                    Button_Region.IsEnabled = true;
                });
            }
            catch (Exception ex) { MyLogger.Instance.Error(ex); }
        }



        /// <summary>
        /// Builds combo items from EObjectiveType without STORE, APP_DOWNLOAD and IM. Each key is
        /// the enum's integer as a string, which is the form SetSelectedByKey receives in SetData.
        /// </summary>
        private List<JwComboBoxItem> GetObjectiveTypeDataSource()
        {
            List<JwComboBoxItem> result = new List<JwComboBoxItem>();
            foreach (EObjectiveType item in Enum.GetValues(typeof(EObjectiveType)))
            {
                if (item == EObjectiveType.STORE || item == EObjectiveType.APP_DOWNLOAD || item == EObjectiveType.IM)
                {
                    continue;
                }

                JwComboBoxItem temp = new JwComboBoxItem()
                {
                    Content = item.ToDesc(),
                    Key = ((int)item).ToString()
                };
                result.Add(temp);
            }
            return result;
        }

        /// <summary>
        /// Walks up the Parent chain past elements that cannot take focus and makes the first
        /// focusable ancestor the focused element of this control's focus scope. When no ancestor
        /// can take focus, null is passed to the focus scope.
        /// </summary>
        private void OnSetFocus()
        {
            var parent = Parent as FrameworkElement;

            while (parent != null && (parent is IInputElement && !((IInputElement)parent).Focusable))
            {
                parent = parent.Parent as FrameworkElement;
            }

            FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), parent as IInputElement);
        }
    }




}
