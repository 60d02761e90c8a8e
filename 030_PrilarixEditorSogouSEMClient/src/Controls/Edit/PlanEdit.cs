/*
 * Shows the properties of the selected plan records (name, budget, mobile price ratio, union
 * setting, pause state, schedule, regions, negative words, status and errors) and writes the
 * user's changes back through BPlan. LoadData queues the selection on TaskTimer, and its callback
 * either loads one record through BPlan.GetSelectedItem into Item or, for several records, creates
 * an empty mPlan and shows "-" placeholders. Each edit handler first calls EditCheck. It then
 * skips values equal to the loaded record (single mode) or to the last value written (mPlan, multi
 * mode), and otherwise calls SetEditorValue. SetEditorValue applies the column change to every
 * selected index in parallel under a progress dialog, then updates the tree and calls RefreshGrid.
 */
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
using Prilarix.Editor.SogouSEM.Client.Controls.Target.Control;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Helper;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Edit
{
    public partial class PlanEdit : UserControl
    {
        /// <summary>
        /// Placeholder used as watermark and content when several records are selected, so no
        /// single value is shown as shared.
        /// </summary>
        readonly string _emptyvalue = "-";
        /// <summary>
        /// Called at the end of every SetEditorValue run that is not cancelled; a null delegate is
        /// tolerated.
        /// </summary>
        public Action RefreshGrid;
        /// <summary>
        /// Handed unchanged to the region dialog's SetMuiltyValue when several records are
        /// selected.
        /// </summary>
        public Func<List<QuaveNor.Ellanix.V4.SelectedIndex<long>>> GetSelectedKey;
        /// <summary>
        /// Set by LoadData and read by the task callback when it runs. True forces multi-selection
        /// mode even for one path. Null together with an empty path list clears the page. Otherwise
        /// the number of paths decides the mode.
        /// </summary>
        bool? IsMuilty = false;
        /// <summary>
        /// SetEditorValue reads this result with .Value as the progress maximum, so it has to be
        /// assigned and return a value before any edit is made.
        /// </summary>
        public Func<int> GetSelectedCount;
        /// <summary>
        /// False from LoadData until the queued task has filled the page; EditCheck fails while it
        /// is false, so the edit handlers do nothing during loading.
        /// </summary>
        bool IsSetValueOver = false;//表示是否设置这条记录的值
        /// <summary>
        /// Also required by EditCheck; edits are refused while it is false.
        /// </summary>
        bool _EditAble = true;
        /// <summary>
        /// Paths from the last LoadData call. A single path is expected as three '_'-separated
        /// parts whose second and third parts are the account ID and template ID. More than one
        /// entry means multi-selection mode.
        /// </summary>
        List<string> SelectedPath = new List<string>();
        /// <summary>
        /// The loaded record in single-selection mode, or null. Edit handlers compare new values
        /// with it to skip unchanged ones.
        /// </summary>
        DataReaderItem? Item;
        /// <summary>
        /// Non-null only in multi-selection mode. It starts empty and remembers the last value
        /// written for each field, so that repeating the same value sends nothing.
        /// </summary>
        MPlan mPlan;
        /// <summary>
        /// Runs the selection callback for the tasks added by LoadData.
        /// </summary>
        LIFOTaskTimer TaskTimer;
        /// <summary>
        /// Guards the page state (SelectedPath, Item, mPlan, IsSetValueOver) while the task
        /// callback updates it.
        /// </summary>
        object _lock = MyGuid.NewGuid();
        /// <summary>
        /// Supplies the selected indexes: SetEditorValue iterates its mIndexs, and the region and
        /// negative word dialogs take it or its GetSelected list.
        /// </summary>
        public Func<GetExSelectedModel> GetExSelectedKey;

        public PlanEdit()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent, because the named child controls
            // exist only after that call.
            RegeditEvent();
        }

        void RegeditEvent()
        {
            MouseLeftButtonDown += PlanEdit_MouseLeftButtonDown;

            TextBox_Name.LostFocus += TextBox_Name_LostFocus;
            TextBox_Name.KeyDown += TextBox_Name_KeyDown;

            TextBox_MobileRadio.LostFocus += TextBox_MobileRadio_LostFocus;
            TextBox_MobileRadio.KeyDown += TextBox_MobileRadio_KeyDown;

            // The initial value is set before the Checked/Unchecked handlers are attached, so it
            // raises no handler.
            CheckBox_IsNotLimit.IsChecked = false;
            CheckBox_IsNotLimit.Checked += CheckBox_IsNotLimit_Checked;
            CheckBox_IsNotLimit.Unchecked += CheckBox_IsNotLimit_Unchecked;

            TextBox_Budget.LostFocus += TextBox_Budget_LostFocus;
            TextBox_Budget.KeyDown += TextBox_Budget_KeyDown;

            // The combos get their key lists here; SetPageValue later selects items by the string
            // form of the record's int value.
            ComboBox_JoinUnion.SetDataSource(CommonDataSource.GetJoinUnionDataSource());
            ComboBox_JoinUnion.Selected += ComboBox_JoinUnion_Selected;

            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            ComboBox_Pause.Selected += ComboBox_Pause_Selected;

            // The three dialog buttons show CommonValues.Multivalued until a record or a
            // multi-selection is loaded.
            Button_Schedule.Content = CommonValues.Multivalued;
            Button_Schedule.Click += Button_Schedule_Click;

            Button_Regions.Content = CommonValues.Multivalued;
            Button_Regions.Click += Button_Regions_Click;

            Button_NegativeWord.Content = CommonValues.Multivalued;
            Button_NegativeWord.Click += Button_NegativeWord_Click;

            // Callback for each queued LoadData request. TaskParam[0] carries the path list, and
            // the mode comes from IsMuilty as it stands when the callback runs.
            TaskTimer = new LIFOTaskTimer(x =>
            {
                try
                {
                    // Cancelled tasks and tasks without parameters return before any page state
                    // changes.
                    if (x == null || x.TaskCancel || x.TaskParam == null)
                    {
                        return;
                    }
                    var obj = x.TaskParam[0] as List<string>;
                    if (x.TaskCancel)
                    {
                        return;
                    }
                    // Cleared before either branch, so paths from the previous selection never mix
                    // with the new ones.
                    SelectedPath.Clear();
                    // Only a null IsMuilty with a null or empty list takes this branch. It clears
                    // the page and resets state, and IsSetValueOver still becomes true, but
                    // EditCheck then fails on the empty SelectedPath.
                    if (IsMuilty == null && (obj == null || obj.Count == 0))
                    {
                        lock (_lock)
                        {
                            ClearPageValue();
                            Item = null;
                            IsSetValueOver = true;
                            mPlan = null;
                            return;
                        }
                    }

                    lock (_lock)
                    {
                        SelectedPath.AddRange(obj);

                        // Multi-selection mode: a fresh MPlan means no value counts as already
                        // written, and SetPageValue() shows "-" placeholders.
                        if (IsMuilty == true || SelectedPath.Count > 1)
                        {
                            mPlan = new MPlan();
                            Item = null;
                            //多选
                            SetPageValue();
                        }
                        else
                        {
                            mPlan = null;
                            // Example: the path "x_12_345" splits into three parts, giving account
                            // 12 and template 345 (0 is passed as the fallback for each
                            // conversion). A path with any other number of parts leaves the page
                            // as it was.
                            string[] strs = obj[0].Split('_');
                            if (strs != null && strs.Length == 3)
                            {
                                SetPageValue(MyConvert.ToLong(strs[1], 0), MyConvert.ToLong(strs[2], 0));
                            }
                        }
                        // Set inside the lock after the page values, which opens EditCheck for the
                        // edit handlers.
                        IsSetValueOver = true;
                    }
                }
                catch (Exception ex)
                {
                    MyLog.Default.Error("设置计划属性", ex);
                }
            });
        }

        /// <summary>
        /// 设置页面值
        /// </summary>
        private void SetPageValue(long aAccountID, long aTemplateID)
        {
            try
            {
                // Item is assigned before the null check, so a record that is not found leaves
                // Item null and the page cleared.
                var dr = BPlan.GetSelectedItem(aAccountID, aTemplateID);
                Item = dr;
                if (dr == null)
                {
                    ClearPageValue();
                    return;
                }
                SetPageValue(dr.Value);
            }
            catch (Exception ex)
            {
                MyLog.Default.Error("设置计划属性", ex);
            }
        }

        /// <summary>
        /// 设置页面值
        /// </summary>
        private void SetPageValue(DataReaderItem a)
        {
            try
            {
                // The single-record view shows real values, so the "-" watermark of multi mode is
                // removed.
                InvokeHelper.Invoke(() => { TextBox_Name.Watermark = ""; });

                // Errors are filled in before the field values.
                SetErrorValue(a);
                InvokeHelper.Invoke(() =>
                {
                    // The casts expect PlanName and NegativeWords as string, Budget and PriceRatio
                    // as double, and JoinUnion, Pause and Status as int in the record.
                    TextBox_Name.Text = (string)a[Prilarix.Data.V3.Sem.PlanEditor.PlanName];

                    double budget = (double)a[Prilarix.Data.V3.Sem.PlanEditor.Budget];
                    // A budget of 0 is shown as unlimited, with the checkbox checked and the box
                    // disabled. Changing IsChecked raises the checkbox handlers, which start with
                    // EditCheck and so do nothing while IsSetValueOver is still false.
                    if (budget == 0)
                    {
                        CheckBox_IsNotLimit.IsChecked = true;
                        TextBox_Budget.Text = CommonValues.NoLimit;
                        TextBox_Budget.IsEnabled = false;
                    }
                    else
                    {
                        CheckBox_IsNotLimit.IsChecked = false;
                        TextBox_Budget.IsEnabled = true;
                        // Any non-zero budget is shown with CommonValues.CurrencyFormat and can be
                        // edited.
                        TextBox_Budget.Text = budget.ToString(CommonValues.CurrencyFormat);
                    }


                    string strSchedules;
                    // The schedule value is turned into the button text through the out parameter;
                    // the region type is handled the same way below.
                    CommonTypeManager.GetScheduleTypeDesc(a[Prilarix.Data.V3.Sem.PlanEditor.Schedule], out strSchedules);
                    Button_Schedule.Content = strSchedules;

                    string strRegions;
                    CommonTypeManager.GetRegionTypeDesc(a[Prilarix.Data.V3.Sem.PlanEditor.RegionType], out strRegions);
                    Button_Regions.Content = strRegions;

                    string negativeWord = (string)a[Prilarix.Data.V3.Sem.PlanEditor.NegativeWords];
                    string exactNegativeWords = (string)a[Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords];

                    // Both word columns hold JSON string lists. Example: ["a","b"] and ["c"] give
                    // the button text "[2][1]". When both are null or empty, the button shows
                    // Multivalued.
                    var tem1 = MyJson.Deserialize<List<string>>(negativeWord);
                    var tem2 = MyJson.Deserialize<List<string>>(exactNegativeWords);
                    if ((tem1 != null && tem1.Count > 0) || (tem2 != null && tem2.Count > 0))
                    {
                        var word = tem1 == null ? 0 : tem1.Count;
                        var exWord = tem2 == null ? 0 : tem2.Count;
                        string strNegative = $"[{word}][{exWord}]";
                        Button_NegativeWord.Content = strNegative;
                    }
                    else
                    {
                        Button_NegativeWord.Content = CommonValues.Multivalued;
                    }

                    TextBox_MobileRadio.Text = DisplayHelper.Double((double)a[Prilarix.Data.V3.Sem.PlanEditor.PriceRatio]);
                    int joinUnion = (int)a[Prilarix.Data.V3.Sem.PlanEditor.JoinUnion];
                    // Example: a JoinUnion value of 1 selects the combo item whose key is "1";
                    // Pause works the same way.
                    ComboBox_JoinUnion.SetSelectedByKey(joinUnion.ToString());
                    int pasue = (int)a[Prilarix.Data.V3.Sem.PlanEditor.Pause];
                    ComboBox_Pause.SetSelectedByKey(pasue.ToString());

                    // A deleted record gets a fixed label and skips the StatusManager lookup; the
                    // return only leaves this lambda.
                    if ((int)a[Prilarix.Data.V3.Sem.PlanEditor.Status] == (int)EStatus.删除)
                    {
                        Label_Status.Content = "删除";
                        return;
                    }

                    // Looks up the status for the Sogou SEM platform, plan material type and all
                    // devices. If there is no match or no name, the label falls back to "保留".
                    var status = QuaveNor.SEM.StatusManager.GetStatus(EPlatform.搜狗SEM, QuaveNor.EMaterialType.计划, (int)a[Prilarix.Data.V3.Sem.PlanEditor.Status], QuaveNor.EDevice.全部);
                    Label_Status.Content = status?.Name ?? "保留";


                });
            }
            catch (Exception ex)
            {
                MyLog.Default.Error("设置计划属性", ex);
            }
        }

        /// <summary>
        /// 设置错误信息
        /// </summary>
        private void SetErrorValue(DataReaderItem? a)
        {
            // A null record clears the error list shown in Record_Error.
            try
            {
                if (a == null)
                {
                    InvokeHelper.Invoke(() => { Record_Error.ErrorSource = new List<string>(); });
                    return;
                }
                var dr = a.Value;
                List<string> errors = new List<string>();
                // A non-zero RepeatTag adds its message first.
                if ((int)dr[Prilarix.Data.V3.Sem.PlanEditor.RepeatTag] != 0)
                {
                    errors.Add(ErrorManager.GetErrorMessage(EPlatform.搜狗, (long)dr[Prilarix.Data.V3.Sem.PlanEditor.RepeatTag], ""));
                }
                // LocalStatus is a JSON list of LocalStatusModel, and each entry adds one message
                // for its ErrorCode, so repeated codes give repeated messages.
                var localStatus = MyJson.Deserialize<List<LocalStatusModel>>((string)dr[Prilarix.Data.V3.Sem.PlanEditor.LocalStatus]);
                if (localStatus != null && localStatus.Count > 0)
                {
                    foreach (var status in localStatus)
                    {
                        errors.Add(ErrorManager.GetErrorMessage(EPlatform.搜狗, status.ErrorCode, ""));
                    }
                }
                // The complete list is assigned in one step after it has been built.
                InvokeHelper.Invoke(() => { Record_Error.ErrorSource = errors; });
            }
            catch (Exception ex)
            {
                MyLog.Default.Error("设置计划错误信息", ex);
            }
        }

        /// <summary>
        /// 清除页面值
        /// </summary>
        private void ClearPageValue()
        {
            try
            {
                // Unlike the multi-selection SetPageValue(), this shows blanks instead of "-",
                // resets the buttons to Multivalued, and leaves TextBox_Budget.IsEnabled as it
                // was.
                SetErrorValue(null);

                InvokeHelper.Invoke(() =>
                {
                    TextBox_Name.Text = "";
                    TextBox_Budget.Text = "";
                    TextBox_MobileRadio.Text = "";
                    // Unchecking raises CheckBox_IsNotLimit_Unchecked, which does nothing unless
                    // EditCheck passes.
                    CheckBox_IsNotLimit.IsChecked = false;

                    TextBox_Name.Watermark = "";
                    TextBox_Budget.Watermark = "";
                    TextBox_MobileRadio.Watermark = "";
                    Button_Schedule.Content = CommonValues.Multivalued;
                    Button_Regions.Content = CommonValues.Multivalued;
                    Button_NegativeWord.Content = CommonValues.Multivalued;
                    ComboBox_JoinUnion.SelectedItem = null;
                    ComboBox_Pause.SelectedItem = null;
                    Label_Status.Content = "";
                });
            }
            catch (Exception ex)
            {
                MyLog.Default.Error(ex);
            }
        }

        /// <summary>
        /// 设置页面值
        /// </summary>
        private void SetPageValue()
        {
            try
            {
                // Item is cleared so the edit handlers take their mPlan branch.
                Item = null;
                SetErrorValue(null);
                InvokeHelper.Invoke(() =>
                {

                    TextBox_Name.Text = "";
                    TextBox_Budget.Text = "";
                    TextBox_MobileRadio.Text = "";
                    // Both boxes are enabled because several records have no single budget state
                    // to show.
                    TextBox_Budget.IsEnabled = TextBox_MobileRadio.IsEnabled = true;
                    CheckBox_IsNotLimit.IsChecked = false;
                    TextBox_Name.Watermark = _emptyvalue;
                    TextBox_Budget.Watermark = _emptyvalue;
                    TextBox_MobileRadio.Watermark = _emptyvalue;
                    Button_Schedule.Content = _emptyvalue;
                    Button_Regions.Content = _emptyvalue;
                    Button_NegativeWord.Content = _emptyvalue;
                    ComboBox_JoinUnion.SelectedItem = null;
                    ComboBox_Pause.SelectedItem = null;
                    Label_Status.Content = _emptyvalue;

                });
            }
            catch (Exception ex)
            {
                MyLog.Default.Error(ex);
            }
        }


        /// <summary>
        /// Passes only when loading has finished, editing is allowed, and there is at least one
        /// selected path or multi mode was forced. Example: LoadData(emptyList, true) passes once
        /// its task has run. Any exception yields false.
        /// </summary>
        public bool EditCheck()
        {
            try
            {
                return IsSetValueOver && _EditAble && SelectedPath != null && (SelectedPath.Count > 0 || IsMuilty == true);
            }
            catch (Exception ex)
            {
                MyLog.Default.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// A click on the control itself walks up the Parent chain to the first focusable ancestor
        /// and makes it the focused element of this focus scope. A text box being edited can then
        /// lose focus and run its LostFocus commit. If no focusable ancestor exists, the focused
        /// element is set to null.
        /// </summary>
        private void PlanEdit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            InvokeHelper.Invoke(() =>
            {
                FrameworkElement top = (FrameworkElement)Parent;
                while (top != null && top != null && !top.Focusable)
                {
                    top = (FrameworkElement)top.Parent;
                }
                FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), top);
            });
        }

        private void TextBox_Name_LostFocus(object sender, RoutedEventArgs e)
        {
            Name();
        }

        private void TextBox_Name_KeyDown(object sender, KeyEventArgs e)
        {
            // Reads the current keyboard state rather than e.Key, so Name runs whenever Enter is
            // held while a key event arrives. Name can also run again on LostFocus; in multi mode
            // that second call is skipped because mPlan already holds the value.
            if (Keyboard.IsKeyDown(Key.Enter))
            {
                Name();
            }
        }
        /// <summary>
        /// Commits the name box. Single mode compares with the record's name. Multi mode compares
        /// with the last name written, with null treated as "", so an empty box sends nothing until
        /// text is typed.
        /// </summary>
        private void Name()
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                string value = TextBox_Name.Text;
                if (Item != null)
                {
                    if (value.Equals(Item.Value[Prilarix.Data.V3.Sem.PlanEditor.PlanName]))
                    {
                        return;
                    }
                }
                else
                {
                    // Example in multi mode: typing "A" stores "A" and writes it, and committing
                    // "A" again returns here without writing.
                    if (mPlan.PlanName == null)
                    {
                        mPlan.PlanName = "";
                    }
                    if (value.Equals(mPlan.PlanName))
                    {
                        return;
                    }
                    mPlan.PlanName = value;
                }
                SetEditorValue(Prilarix.Data.V3.Sem.PlanEditor.PlanName, value);
            }
            catch (Exception ex)
            {
                MyLog.Default.Error("", ex);
            }
        }

        private void TextBox_MobileRadio_LostFocus(object sender, RoutedEventArgs e)
        {
            MobileRadio();
        }

        private void TextBox_MobileRadio_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.Enter))
            {
                MobileRadio();
            }

        }

        /// <summary>
        /// Commits the mobile price ratio. The text is converted with the "f2" format before
        /// comparing, and in multi mode it is compared with the PriceRatio of the fresh MPlan or
        /// the last ratio written.
        /// </summary>
        private void MobileRadio()
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                double value = MyConvert.ToDoubleFormat(TextBox_MobileRadio.Text, "f2");
                if (Item != null)
                {
                    if (value == (double)Item.Value[Prilarix.Data.V3.Sem.PlanEditor.PriceRatio])
                    {
                        return;
                    }
                }
                else
                {
                    if (value == mPlan.PriceRatio)
                    {
                        return;
                    }
                    mPlan.PriceRatio = value;
                }
                SetEditorValue(Prilarix.Data.V3.Sem.PlanEditor.PriceRatio, value);
            }
            catch (Exception ex)
            {
                MyLog.Default.Error("", ex);
            }
        }

        /// <summary>
        /// Unchecking only enables, empties and focuses the budget box. Nothing is written until
        /// Budget runs on Enter or LostFocus.
        /// </summary>
        private void CheckBox_IsNotLimit_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }
                TextBox_Budget.IsEnabled = true;
                TextBox_Budget.Text = "";
                TextBox_Budget.Focus();

            }
            catch (Exception ex)
            {
                MyLog.Default.Error("", ex);
            }
        }

        /// <summary>
        /// Checking writes a budget of 0, the value SetPageValue shows as unlimited, and shows the
        /// no-limit text in the disabled box.
        /// </summary>
        private void CheckBox_IsNotLimit_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                TextBox_Budget.IsEnabled = false;
                TextBox_Budget.Text = CommonValues.NoLimitDisplay;//默认为不限
                SetEditorValue(Prilarix.Data.V3.Sem.PlanEditor.Budget, 0);
            }
            catch (Exception ex)
            {
                MyLog.Default.Error("", ex);
            }
        }

        /// <summary>
        /// Single mode compares the key string with the record's Pause value. Multi mode converts
        /// the key to a short, compares it with mPlan.Pause and stores it as EPause. In both modes
        /// the key string itself is sent, and SetEditorValue maps it to the tree's paused flag.
        /// </summary>
        private void ComboBox_Pause_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                string selectedKey = ComboBox_Pause.GetSelectedKey();
                if (Item != null)
                {
                    if (selectedKey == (string)Item.Value[Prilarix.Data.V3.Sem.PlanEditor.Pause])
                    {
                        return;
                    }
                }
                else
                {
                    short value = MyConvert.ToShort(selectedKey, 0);
                    if (value == (int?)mPlan.Pause)
                    {
                        return;
                    }
                    mPlan.Pause = (EPause)value;
                }
                SetEditorValue(Prilarix.Data.V3.Sem.PlanEditor.Pause, selectedKey);
            }
            catch (Exception ex)
            {
                MyLog.Default.Error("", ex);
            }
        }

        private void TextBox_Budget_LostFocus(object sender, RoutedEventArgs e)
        {
            Budget();
        }

        private void TextBox_Budget_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keyboard.IsKeyDown(Key.Enter))
            {
                Budget();
            }
        }

        /// <summary>
        /// Commits the budget. 0 is passed as the fallback for the text conversion, and 0 is also
        /// the value SetPageValue shows as unlimited.
        /// </summary>
        private void Budget()
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                double value = MyConvert.ToDouble(TextBox_Budget.Text, 0);
                if (Item != null)
                {
                    if (value == (double)Item.Value[Prilarix.Data.V3.Sem.PlanEditor.Budget])
                    {
                        return;
                    }
                }
                else
                {
                    if (value == mPlan.PlanBudget)
                    {
                        return;
                    }
                    mPlan.PlanBudget = value;
                }
                SetEditorValue(Prilarix.Data.V3.Sem.PlanEditor.Budget, value);
            }
            catch (Exception ex)
            {
                MyLog.Default.Error("", ex);
            }
        }


        /// <summary>
        /// Applies one column change to every selected index, then updates the tree and the grid.
        /// aValue's type depends on the column: a string for name and pause, a double for ratio and
        /// budget, a short for union, a PlanSchedule[] for schedule, and dialog data for regions
        /// and negative words.
        /// </summary>
        private void SetEditorValue(Column aColumn, object aValue)
        {

            try
            {
                // This local object, not the _lock field, serialises the additions to _Count from
                // the parallel workers.
                object _lock = "";
                var _Count = 0;
                // Both maps are keyed by index ID and written from the parallel workers. PlanIds
                // collects the template IDs used for the bold tree font, and ChangeTreeIds
                // collects the IDs used for renaming and for the pause flag.
                ConcurrentDictionary<long, List<long>> ChangeTreeIds = new ConcurrentDictionary<long, List<long>>();
                ConcurrentDictionary<long, List<long>> PlanIds = new ConcurrentDictionary<long, List<long>>();
                var _MaxCount = GetSelectedCount?.Invoke();
                var ProgressTitle = "属性重置";
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(ProgressTitle, null);
                // The work runs inside RunBtnHanler with a progress reporter. The code after it
                // reads PlanIds and ChangeTreeIds as filled by that work.
                _Progress.RunBtnHanler(ProgressTitle, CommonValues.SetPlanPath, (customprogress) =>
                {
                    customprogress.ReportProgress(0, _MaxCount.Value);
                    var _Indexs = GetExSelectedKey?.Invoke();
                    // Handles one selected index: it returns early once the progress is cancelled,
                    // dispatches on the column name and records the IDs and count the BPlan call
                    // returns.
                    Action<SearchIndex> UpdataItemAction = new Action<SearchIndex>((item) =>
                    {
                        try
                        {
                            List<long> templateids = new List<long>();
                            List<long> tempGtoupIds = new List<long>();

                            if (_Progress.IsCancel)
                            {
                                return;
                            }

                            // Empty entries are created first, so an index whose BPlan call throws
                            // still appears in both maps with no IDs.
                            if (PlanIds != null && !PlanIds.ContainsKey(item.Index.ID))
                            {
                                PlanIds[item.Index.ID] = new List<long>();
                            }
                            if (ChangeTreeIds != null && !ChangeTreeIds.ContainsKey(item.Index.ID))
                            {
                                ChangeTreeIds[item.Index.ID] = new List<long>();
                            }

                            int result = 0;
                            // Regions and both negative word columns have dedicated BPlan calls
                            // and return no group IDs, so their ChangeTreeIds entries stay empty.
                            // Button_NegativeWord_Click always passes the NegativeWords column,
                            // and both word columns take the same route here.
                            switch (aColumn.Name)
                            {
                                case "RegionTarget":
                                    {
                                        result = BPlan.EditRegionTarget(item.Index.ID, _Indexs, aColumn, aValue, _Progress, out templateids);
                                        break;
                                    }
                                case "NegativeWords":
                                case "ExactNegativeWords":
                                    {
                                        result = BPlan.EditNegativeWordsNew(item.Index.ID, _Indexs, aValue, _Progress, out templateids);
                                        break;
                                    }
                                case "Schedule":
                                    // The schedule array is serialised to JSON here, matching the
                                    // JSON text SetPageValue reads from the Schedule column.
                                    string value = MyJson.SerializeObject(aValue as PlanSchedule[]);
                                    result = BPlan.UpdataEditor(item.Index.ID, _Indexs, aColumn, value, _Progress, out templateids, out tempGtoupIds);
                                    break;
                                default:
                                    result = BPlan.UpdataEditor(item.Index.ID, _Indexs, aColumn, aValue, _Progress, out templateids, out tempGtoupIds);
                                    break;
                            }

                            // The pre-created lists are replaced by the IDs the call returned.
                            PlanIds[item.Index.ID] = templateids;
                            ChangeTreeIds[item.Index.ID] = tempGtoupIds;
                            lock (_lock)
                            {
                                _Count += result;
                            }
                        }
                        catch (Exception ex)
                        {
                            MyLog.Default.Error("TargetWindow->NegativeWords", ex);
                        }
                    });
                    // Items run in parallel, and each item's own catch keeps one failure from
                    // stopping the rest. Items starting after a cancel return immediately.
                    Parallel.ForEach(_Indexs.mIndexs, UpdataItemAction);
                    if (_Progress.IsCancel)
                    {
                        return;
                    }
                    // Completion is reported only when the run was not cancelled.
                    customprogress.Complete();
                });
                if (_Progress.IsCancel)
                {
                    return;
                }
                //刷新左边树的字体颜色
                DeleteManager.SetTreeFont.Invoke(ELocalMateriayType.计划, PlanIds, System.Windows.FontWeights.Bold);
                // Renaming also renames the changed tree nodes. A pause change sets the tree's
                // paused flag, where "0" gives false and any other number gives true. Every path
                // that is not cancelled ends with RefreshGrid.
                if (aColumn.Name.Equals(Prilarix.Data.V3.Sem.PlanEditor.PlanName.Name))
                {
                    //刷新树的名字
                    DeleteManager.SetTreeName.Invoke(ELocalMateriayType.计划, ChangeTreeIds, aValue.ToString());
                    RefreshGrid?.Invoke();
                }
                else if (aColumn.Name.Equals(Prilarix.Data.V3.Sem.PlanEditor.Pause.Name))
                {
                    DeleteManager.SetTreePause.Invoke(ELocalMateriayType.计划, ChangeTreeIds, MyConvert.ToInt(aValue, 0) == 0 ? false : true);
                    RefreshGrid?.Invoke();
                }
                else
                {
                    RefreshGrid?.Invoke();
                }

            }
            catch (Exception ex)
            {

                MyLog.Default.Error("TargetWindow->NegativeWords", ex);
            }



        }

        /// <summary>
        /// Closes EditCheck before queuing, so edits are refused until the task has refilled the
        /// page. IsMuilty is stored now and read by the callback when it runs, so a later LoadData
        /// call's flag applies to any task still waiting.
        /// </summary>
        public void LoadData(List<string> obj, bool? aIsMuilty)
        {
            IsSetValueOver = false;
            IsMuilty = aIsMuilty;
            TaskTimer.AddTask(new TaskQueueState() { TaskParam = new object[] { obj } });

        }


        /// <summary>
        /// 点击 修改批量否定词
        /// </summary>
        private void Button_NegativeWord_Click(object sender, RoutedEventArgs e)
        {
            // Several paths open the dialog with the whole selection. One path preloads the broad
            // list (result[0]) and the exact list (result[1]) of the first selected record. This
            // uses SelectedPath.Count, so forced multi mode with one path takes the single branch.
            try
            {
                ModuleNegativeNew control = new ModuleNegativeNew(SelectedPath, LuziInfo.Default.CmpnentNewNegative);
                control.MaxHeight = 680;
                if (SelectedPath.Count > 1)
                {
                    control.SetMuiltyValue(GetExSelectedKey?.Invoke().GetSelected, true);
                }
                else
                {
                    var result = GetSelectExNegativeWords();
                    if (result != null)
                    {
                        MNegativeWords temWord = new MNegativeWords();
                        temWord.NegativeWords.words = result[0];
                        temWord.ExactNegativeWords.words = result[1];
                        if (result != null)
                        {
                            control.SetValue(temWord);
                        }
                    }                    
                }
                
                // A confirmed dialog with no data shows a message and writes nothing; otherwise
                // the dialog data goes to SetEditorValue.
                var tableWindow = ShellWindow.PopupShowDialog(string.Format("修改否定词 - 广泛：--    精确：--"), control, Window.GetWindow(this));
                if (tableWindow)
                {
                    if (control.Result.Data == null)
                    {                        
                        LoadingBlock.ShowMessage("请设置否定词 ！", MessageIcons.Success, false);                        
                        return;
                    }
                    SetEditorValue(Prilarix.Data.V3.Sem.PlanEditor.NegativeWords, control.Result.Data);
                }
            }
            catch (Exception ex)
            {
                MyLog.Default.Error("TargetWindow->NegativeWords", ex);
            }
        }




        /// <summary>
        /// 点击修改地域
        /// </summary>
        private void Button_Regions_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                // Single mode preloads the record's regions (a JSON int array) and region type.
                // Multi mode, recognised by a non-null mPlan, passes the GetSelectedKey delegate
                // instead.
                Region control = new Region(GetExSelectedKey?.Invoke(), null);
                if (Item != null)
                {
                    var tem = (string)Item.Value[Prilarix.Data.V3.Sem.PlanEditor.RegionTarget];
                    var tem1 = (int)Item.Value[Prilarix.Data.V3.Sem.PlanEditor.RegionType];
                    int[] ta = MyJson.Deserialize<int[]>(tem);
                    control.SetValue(new RegionEditModel { regions = ta, rtype = tem1 });
                }

                if (mPlan != null)
                {
                    control.SetMuiltyValue(GetSelectedKey, true);
                }
                var tableWindow = ShellWindow.PopupShowDialog(string.Format("修改地域"), control, Window.GetWindow(this));
                if (tableWindow)
                {
                    // A confirmed dialog without data writes nothing and only shows a message.
                    if (control.Result.Data == null)
                    {
                        
                        LoadingBlock.ShowMessage("请设置投放区域 ！", MessageIcons.Success, false);
                        return;
                    }
                    SetEditorValue(Prilarix.Data.V3.Sem.PlanEditor.RegionTarget, control.Result.Data);
                }
            }
            catch (Exception ex)
            {
                MyLog.Default.Error("TargetWindow->NegativeWords", ex);
            }


        }

        /// <summary>
        /// 点击投放速度
        /// </summary>
        private void Button_Schedule_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                // Single mode preloads the record's JSON schedule; multi mode opens the dialog
                // empty.
                ModuleSchedule control = new ModuleSchedule();
                control.Height = 250;
                if (Item != null)
                {
                    var tem = MyJson.Deserialize<PlanSchedule[]>((string)Item.Value[Prilarix.Data.V3.Sem.PlanEditor.Schedule]);
                    control.SetValue(new ScheduleModel { Schedules = tem });
                }
                var tableWindow = ShellWindow.PopupShowDialog(string.Format("配置投放速度 "), control, Window.GetWindow(this));
                if (tableWindow)
                {
                    // Both Data and its Schedules have to be present; the array is passed on, and
                    // SetEditorValue serialises it.
                    if (control.Result.Data == null || control.Result.Data.Schedules == null)
                    {
                        LoadingBlock.ShowMessage("请设置投放速度 ！", MessageIcons.Success, false);
                        return;
                    }
                    SetEditorValue(Prilarix.Data.V3.Sem.PlanEditor.Schedule, control.Result.Data.Schedules);
                }
            }
            catch (Exception ex)
            {
                MyLog.Default.Error("TargetWindow->Schedule", ex);
            }


        }

        /// <summary>
        /// Single mode skips a key equal to the record's JoinUnion value. Multi mode does no
        /// comparison: it stores the value in mPlan and always writes it. Both modes send the key
        /// converted to a short.
        /// </summary>
        private void ComboBox_JoinUnion_Selected(Prilarix.Control.JwComboBoxItem obj)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                string selectedKey = ComboBox_JoinUnion.GetSelectedKey();
                if (Item != null)
                {
                    if (selectedKey == (string)Item.Value[Prilarix.Data.V3.Sem.PlanEditor.JoinUnion])
                    {
                        return;
                    }
                    short value = MyConvert.ToShort(selectedKey, 0);
                    SetEditorValue(Prilarix.Data.V3.Sem.PlanEditor.JoinUnion, value);
                }
                else
                {
                    short value = MyConvert.ToShort(selectedKey, 0);
                    mPlan.JoinUnion = (EJoinUnion)value;
                    SetEditorValue(Prilarix.Data.V3.Sem.PlanEditor.JoinUnion, value);
                }

            }
            catch (Exception ex)
            {
                MyLog.Default.Error("", ex);
            }
        }

        /// <summary>
        /// Returns exactly two lists, broad words then exact words, taken from the first key of the
        /// first selected group. A missing or empty list becomes an empty list. Example: ["a"] and
        /// no exact words give [["a"], []]. No selection, no record or an exception returns null.
        /// </summary>
        private List<List<string>> GetSelectExNegativeWords()
        {
            try
            {
                List<List<string>> result = new List<List<string>>();

                var tem = GetExSelectedKey?.Invoke()?.GetSelected;
                if (tem == null || tem.Count == 0)
                {
                    return null;
                }
                var one = BPlan.GetOnePlan(tem[0].accId, tem[0].keys[0]);
                if (one == null)
                {
                    return null;
                }

                string exact = one.Value[Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords].ToString();
                var word = MyJson.Deserialize<List<string>>(one.Value[Prilarix.Data.V3.Sem.PlanEditor.NegativeWords].ToString());
                var exWord = MyJson.Deserialize<List<string>>(exact);

                if (word != null && word.Count > 0)
                {
                    result.Add(word);
                }
                else
                {
                    result.Add(new List<string>());
                }

                if (exWord != null && exWord.Count > 0)
                {
                    result.Add(exWord);
                }
                else
                {
                    result.Add(new List<string>());
                }

                return result;
            }
            catch (Exception ex)
            {

                MyLog.Default.Error("TargetWindow->NegativeWords", ex);
                return null;
            }

        }
    }
}
