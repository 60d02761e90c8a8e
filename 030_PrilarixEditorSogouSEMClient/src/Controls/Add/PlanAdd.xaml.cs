/*
 * Collects the settings for a new plan, validates them, and on submit adds a copy of the plan
 * under each key selected in the material tree. Negative words, region and schedule are kept in
 * fields. Each is edited in its own modal dialog, whose result replaces the field and relabels the
 * button that opened it. GetValue builds and validates the MPlan. PlanAdd_ClickSubmit adds the
 * plans in parallel and refreshes the plan view on the UI thread. For the batch-task button it
 * also closes the popup and hands the new plan ids to AGroupAdd.
 */
namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using Prilarix.Common;
    using Prilarix.Editor.SogouSEM.Bll;
    using Prilarix.Editor.SogouSEM.Client.Common;
    using Prilarix.Editor.SogouSEM.Client.Controls.Modules;
    using Prilarix.Editor.SogouSEM.Client.Controls.Target.Control;
    using Prilarix.Editor.SogouSEM.Common;
    using Prilarix.Editor.SogouSEM.Model;
    using Prilarix.Editor.SogouSEM.Valid;
    using RunState = Prilarix.Editor.SogouSEM.Client.Controls.ResultState;


    public partial class PlanAdd : UserControlPopup, IResultFilter<MPlan>
    {

        /// <summary>
        /// Invoked only after an Extend1 submit, with each selected tree key mapped to a dictionary
        /// holding its new plan id and an empty list of group ids.
        /// </summary>
        public Action<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> AGroupAdd;
        public PlanAdd()
        {
            // Starts as unrestricted, so GetValue has a region type to send even when the region
            // dialog is never opened.
            Region = new RegionEditModel { rtype = ERegionType.不限地域 };
            InitializeComponent();
            Init();
        }
        NegativeWordsEditModel NegativeWords = null;
        RegionEditModel Region = null;
        ScheduleModel Schedule = new ScheduleModel();
        /// <summary>
        /// Stays empty until the schedule dialog returns data, and this string is what GetValue
        /// stores as the plan schedule.
        /// </summary>
        string str_Schedule = "";
        private void Init()
        {
            try
            {
                // Handlers are attached before the checkbox is set at the end of Init, so that
                // assignment runs the Checked handler.
                CheckBox_IsNotLimit.Checked += CheckBox_IsNotLimit_Checked;
                CheckBox_IsNotLimit.Unchecked += CheckBox_IsNotLimit_Unchecked;
                Button_NegativeWork.Click += Button_NegativeWork_Click;
                Button_Schedule.Click += Button_Schedule_Click;
                Button_Regions.Click += Button_Regions_Click;
                ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
                ComboBox_Pause.SetSelectedByKey(EPause.计划默认);
                ComboBox_JoinUnion.SetDataSource(CommonDataSource.GetJoinUnionDataSource());
                ComboBox_JoinUnion.SetSelectedByKey(EJoinUnion.计划默认);
                Button_Schedule.Content = "分时折扣";
                Button_Regions.Content = "不限地域";
                Button_NegativeWork.Content = "设置否定关键词";
                MyTreeMaterial.SetType(ELocalMateriayType.Plan, ELocalMateriayType.Group);
                // Raises Checked through the handler wired above, which disables the budget box
                // and shows the no-limit text.
                CheckBox_IsNotLimit.IsChecked = true;
                SetButton(ButtonType.Extend1, "生成批量任务");
                // Submit work runs in PlanAdd_ClickSubmit.
                ClickSubmit += PlanAdd_ClickSubmit;
            }
            catch (Exception EX)
            {
                Log.Error(EX);
            }
        }

        /// <summary>
        /// On confirm, the dialog result is merged through ConvertNegative and the button shows
        /// both counts. For example, 3 phrase words and 2 exact words put 3 and 2 into the caption.
        /// When both counts are 0, the default caption is restored.
        /// </summary>
        private void Button_NegativeWork_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleNegative module = new ModuleNegative();
                // The dialog is prefilled with the current lists, so the user edits rather than
                // replaces them.
                if (NegativeWords != null)
                {
                    List<string> words = NegativeWords.NegativeWords?.words;
                    List<string> exWords = NegativeWords.ExactNegativeWords?.words;
                    module.SetCurrentValue(words, exWords);
                }
                // A cancelled dialog leaves the stored words and the caption unchanged.
                if (!ShellWindow.PopupShowDialog("设置否定关键词", module, Window.GetWindow(this)))
                {
                    return;
                }
                if (module.Result.Data == null)
                {
                    return;
                }
                NegativeWords = ConvertNegative(module.Result.Data);
                int count = 0;
                int count2 = 0;
                if (NegativeWords != null && NegativeWords.NegativeWords != null && NegativeWords.NegativeWords.words != null)
                {
                    count = NegativeWords.NegativeWords.words.Count;
                }
                if (NegativeWords != null && NegativeWords.ExactNegativeWords != null && NegativeWords.ExactNegativeWords.words != null)
                {
                    count2 = NegativeWords.ExactNegativeWords.words.Count;
                }
                if (count == 0 && count2 == 0)
                {

                    Button_NegativeWork.Content = "设置否定关键词";
                }
                else
                {
                    string str = $"否定词{count}个，精确{count2}个";
                    Button_NegativeWork.Content = str;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// The first result becomes the stored model itself. After that, each list of the stored
        /// model is updated in place from the matching list in the new data, and the same object is
        /// returned. If updating throws, the error is logged and the stored model is returned as it
        /// stands.
        /// </summary>
        private NegativeWordsEditModel ConvertNegative(NegativeWordsEditModel data)
        {
            try
            {
                if (NegativeWords == null)
                {
                    return data;
                }
                NegativeWords.NegativeWords.ConvertNegative(data.NegativeWords);
                NegativeWords.ExactNegativeWords.ConvertNegative(data.ExactNegativeWords);
                return NegativeWords;
            }
            catch (Exception ex)
            {
                Log.Error("转换分词失败", ex);
                return NegativeWords;
            }
        }

        private void Button_Regions_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog receives MyTreeMaterial_GetPlanids so it can read the current tree
                // selection when it needs it.
                Region region = new Region(new GetExSelectedModel() { IsAcccountSelected = true }, MyTreeMaterial_GetPlanids);
                if (Region != null)
                {
                    region.SetValue(Region);
                }
                if (ShellWindow.PopupShowDialog("设置地域", region, Window.GetWindow(this)))
                {
                    if (region.Result.Data == null)
                    {
                        return;
                    }
                    Region = region.Result.Data;
                }
                // The caption is recomputed from Region even after a cancelled dialog.
                if (Region == null)
                {
                    return;
                }
                // Specified and unlimited have their own captions. Any other type is treated as
                // exclusion, and an empty or null regions array gives the no-exclusion caption.
                if (Region.rtype == ERegionType.指定地域)
                {
                    Button_Regions.Content = "指定地域";

                }
                else if (Region.rtype == ERegionType.不限地域)
                {
                    Button_Regions.Content = "不限地域";
                }
                else if (Region.regions == null || Region.regions.Length == 0)
                {
                    Button_Regions.Content = "无地域排除";
                }
                else
                {
                    Button_Regions.Content = "地域排除";
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        /// <summary>
        /// Opens the schedule dialog on the current Schedule. On confirm it stores the model and
        /// its serialized Schedules list, then relabels the button from those values.
        /// </summary>
        private void Button_Schedule_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleSchedule moduleSchedule = new ModuleSchedule() { Width = 600, Height = 250 };
                string title = "分时折扣";
                moduleSchedule.SetValue(Schedule); ;
                if (ShellWindow.PopupShowDialog(title, moduleSchedule, Window.GetWindow(this)))
                {
                    if (moduleSchedule.Result.Data == null)
                    {
                        return;
                    }
                    Schedule = moduleSchedule.Result.Data;
                    // This JSON string, not the Schedule object, is what goes into the plan.
                    str_Schedule = MyJson.SerializeObject(moduleSchedule.Result.Data.Schedules);
                }
                if (string.IsNullOrEmpty(str_Schedule))
                {
                    Button_Schedule.Content = "暂不设置";
                }
                else
                {
                    // A vType of 0 selects one caption, and any other value selects the discount
                    // caption.
                    if (Schedule.vType == 0)
                    {
                        Button_Schedule.Content = "创意轮巡";
                    }
                    else
                    {
                        Button_Schedule.Content = "分时折扣";
                    }
                    int hashCode = str_Schedule.GetHashCode();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void CheckBox_IsNotLimit_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                TextBox_Budget.IsEnabled = false;
                // This text is only a placeholder; while the box is checked, GetValue sends a
                // budget of 0 and ignores it.
                TextBox_Budget.Text = "不设限制";
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void CheckBox_IsNotLimit_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                TextBox_Budget.IsEnabled = true;
                // Clears the placeholder so a number can be typed, because GetValue parses this
                // text when the box is unchecked.
                TextBox_Budget.Text = "";
                TextBox_Budget.Focus();

            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }
        public Result<MPlan> Result
        {
            get; private set;
        } = new Result<MPlan>();

        /// <summary>
        /// Builds an MPlan from the controls and the stored fields, then validates it with
        /// PlanValid. A non-null validation result becomes a failure whose message is the column
        /// name followed by the message. Otherwise the plan is wrapped as a success.
        /// </summary>
        public Result<MPlan> GetValue()
        {
            MPlan value = new MPlan();
            value.PlanName = TextBox_Name.Text;
            if (CheckBox_IsNotLimit.IsChecked == true)
            {
                value.PlanBudget = 0;
            }
            else
            {
                // The budget comes from the text only when the no-limit box is not checked.
                value.PlanBudget = TextBox_Budget.Text.ToDouble();
            }
            if (NegativeWords != null)
            {
                if (NegativeWords.NegativeWords != null)
                {
                    // Each list is stored as JSON alongside its count.
                    value.NegativeWords = MyJson.SerializeObject(NegativeWords.NegativeWords.words);
                    value.NegativeCount = NegativeWords.NegativeWords.words.Count;
                }
                if (NegativeWords.ExactNegativeWords != null)
                {
                    value.ExactNegativeWords = MyJson.SerializeObject(NegativeWords.ExactNegativeWords.words);
                    value.ExactNegatieCount = NegativeWords.ExactNegativeWords.words.Count;
                }

            }
            if (Region != null)
            {
                value.RegionType = Region.rtype;
                value.Region = MyJson.SerializeObject(Region.regions);
            }
            // Empty unless a schedule was confirmed in its dialog.
            value.Schedule = str_Schedule;
            // The combo keys are read as ints and cast to the pause and union enums.
            int index = ComboBox_Pause.GetSelectedKey<int>();
            value.Pause = (EPause)index;
            index = ComboBox_JoinUnion.GetSelectedKey<int>();
            value.JoinUnion = (EJoinUnion)index;
            value.PriceRatio = TextBox_PriceRatio.Text.ToDouble();
            var result = PlanValid.ValidModel(value);
            if (result != null)
            {
                return Result.Fail(result.ColumnName + result.Message);
            }
            return Result.Success(value);
        }

        public void SetValue(MPlan data)
        {

        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// Both the normal submit and the Extend1 batch-task button lead here; only Extend1
        /// collects plan ids, closes the popup and calls AGroupAdd.
        /// </summary>
        private IResult PlanAdd_ClickSubmit(ButtonType button, UserControlPopup obj)
        {
            try
            {
                // Returns the current Result unchanged when its state is not Success.
                if (Result.State != RunState.Success)
                {
                    return Result;
                }
                var result1 = MyTreeMaterial.GetValue();
                // With no successful tree selection, nothing is added.
                if (result1.State != RunState.Success || result1.Data == null)
                {
                    return Result;
                }
                var _Datas = result1.Data;
                var _Plan = Result.Data;
                ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> Planids = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
                // Each selected key is handled on the thread pool, and every BPlan.Add call gets
                // its own Copy of the shared plan. Planids is concurrent because workers write to
                // it at the same time.
                ThreadPoolHelper.ForEach(_Datas.Keys.ToList(), item => new Progress
                {
                    StartRunFunction = (p, parent) =>
                    {
                        long planid = 0;
                        // A key whose add fails reports Error and gets no entry in Planids.
                        if (BPlan.Add(item, _Plan?.Copy(), out planid))
                        {
                            if (button == ButtonType.Extend1)
                            {
                                ConcurrentDictionary<long, List<long>> groups = new ConcurrentDictionary<long, List<long>>();
                                groups[planid] = new List<long>();
                                Planids[item] = groups;
                            }
                            return ProgressState.Success;
                        }
                        return ProgressState.Error;
                    }
                }, "", "");


                // Refresh, close and the AGroupAdd callback run through InvokeHelper.Invoke.
                InvokeHelper.Invoke(() =>
                {
                    Controls.CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.Plan, _Datas.Keys.ToList());
                    if (button == ButtonType.Extend1)
                    {
                        Close(true);
                        AGroupAdd?.Invoke(Planids);
                    }
                });
                return Result;
            }
            catch (Exception ex)
            {
                Log.Error($"创建批量任务失败", ex);
                return Result.Fail($"创建批量任务失败");
            }
        }
        /// <summary>
        /// Returns the keys of the current tree selection, or null when the tree result or its data
        /// is null.
        /// </summary>
        private List<long> MyTreeMaterial_GetPlanids()
        {
            var result1 = MyTreeMaterial.GetValue();
            return result1?.Data?.Keys.ToList();
        }
    }
}
