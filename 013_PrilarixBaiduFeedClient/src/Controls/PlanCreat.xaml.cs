/*
 * A WPF drawer for creating or editing an ad plan: it reads the budget, date range, schedule,
 * budget-control type, conversion-exclusion choice, deeplink flag and plan name from child editors
 * and turns them into an mPlanModel. In create mode the submit handler adds the plan to
 * PreviewItemData.PlanData, keyed by plan name, and can also save it to a stored list of temporary
 * plans. Calling SetValue with a plan switches the drawer to edit mode, where the edit handler
 * replaces the entry under the old name. GetValue, reached through ResultFilter, builds the same
 * model into a preview item without touching PlanData. The create and edit handlers stop at the
 * first editor that fails, show its message in JwLabel_Error and leave the drawer open.
 */
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups;
using Prilarix.Baidu.Feed.Client.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using Prilarix.Baidu.Client.Controls;
using Prilarix.ExControl;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using PlanEdit = QuaveNor.Model.PlanBfEdit;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// PlanCreat.xaml 的交互逻辑
    /// </summary>
    public partial class PlanCreat : SmartCreateControlPopup, IResultFilter<SmartCreatePreviewItemModel>
    {
        /// <summary>
        /// Each read returns a fresh empty Result, and GetValue uses it only as the source of
        /// Result.Fail when an editor's value fails.
        /// </summary>
        public new Result<SmartCreatePreviewItemModel> Result => new Result<SmartCreatePreviewItemModel>();


        public ModelLevel mModelLevel;



        /// <summary>
        /// Subject code passed to the constructor; everywhere a model is built, a value of 7
        /// selects Subject.Etars and sets EshopType, and any other value selects Subject.News with
        /// no EshopType.
        /// </summary>
        public int mSubJect { get; set; }
        public List<Int64> accids;
        public bool IsModified;

        /// <summary>
        /// Wiring is done after InitializeComponent because the named editors and buttons only
        /// exist from that point.
        /// </summary>
        public PlanCreat(int subject)
        {
            accids = new List<Int64>();
           _smartCreatePreviewItemModel = new SmartCreatePreviewItemModel();
            InitializeComponent();

            mSubJect = subject;

            // The budget editor starts on the default price type, which every reader below turns
            // into a budget of 0; the 50 passed to SetCreatePlan is the same number GetValue uses
            // as the smallest budget it passes on.
            UpdateBid_Budget.SetValue(new MEditPriceItemEx { Type = EEditPriceType.Defalut });
            JwTextBox_PlanName.TextChanged += JwTextBox_PlanName_TextChanged;
            UpdateBid_Budget.SetCreatePlan(50);

            JwButton_Cancle.Click += JwButton_Cancle_Click;
            JwButton_Submit.Click += JwButton_Submit_Click;
            JwButton_EditSubmit.Click += JwButton_EditSubmit_Click;

            ExcludeTrans.SelectionChanged += ExcludeTrans_SelectionChanged;
        }

        /// <summary>
        /// Only exclusion codes 1 and 4 show the filter-time group, and the handlers and GetValue
        /// read a filter time only while that group is visible, so any other code stores a null
        /// filter time.
        /// </summary>
        private void ExcludeTrans_SelectionChanged(int a)
        {
            JwGroupBox_ExcludeTransFilterTime.Visibility = a == 1 || a == 4 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// The live counter shows the byte length under Encoding.Default of the trimmed name after
        /// ReplaceSpecialChar, while the create handler checks the trimmed name without that
        /// replacement, so the two counts can differ.
        /// </summary>
        private void JwTextBox_PlanName_TextChanged(object sender, TextChangedEventArgs e)
        {
            string planname = JwTextBox_PlanName.Text.Trim();
            planname = StringHelper.ReplaceSpecialChar(planname);

            var PlanCainLength = Encoding.Default.GetByteCount(planname);
            JwLabelCount_PlanName.Number = PlanCainLength;
        }

        void JwButton_Cancle_Click(object sender, RoutedEventArgs e)
        {
            this.mJwDrawer.Close();
        }

        /// <summary>
        /// Edit-mode submit: it validates the editors in the same order as the create handler, then
        /// swaps the PlanData entry keyed by EditModel.PlanName for a new one under the current
        /// name.
        /// </summary>
        void JwButton_EditSubmit_Click(object sender, RoutedEventArgs e)
        {
            var temp1 = UpdateBid_Budget.GetValue();
            if (temp1.State != ResultState.Success)
            {
                JwLabel_Error.Content = temp1.Fails[0].Message;
                JwLabel_Error.Visibility = Visibility.Visible;
                return;
            }
            var a = temp1.Data;
            // The default price type means no plan budget of its own and is stored as 0, which
            // SetValue later shows again as the account-level option.
            var budeget = a.Type == EEditPriceType.Defalut ? 0 : a.Value;

            DateTime? startdate = null, enddata = null;
            var temp2 = Update_Date.GetValue();
            if (temp2.State != ResultState.Success)
            {
                JwLabel_Error.Content = temp2.Fails[0].Message;
                JwLabel_Error.Visibility = Visibility.Visible;
                return;
            }
            DateModel datemodel = temp2.Data;
            startdate = datemodel.StartDate.ToDateTime();
            enddata = datemodel.EndDate.ToDateTime();

            var temp3 = Update_Schedule.GetValue();
            if (temp3.State != ResultState.Success)
            {
                JwLabel_Error.Content = temp3.Fails[0].Message;
                JwLabel_Error.Visibility = Visibility.Visible;
                return;
            }
            var schedules = temp3.Data;
            var Bgtctltype = JwGroupBox_bgtctltype.GetSelectedKey<int>();
            var temp4 = ExcludeTrans.GetValue();
            if (temp4.State != ResultState.Success)
            {
                JwLabel_Error.Content = temp4.Fails[0].Message;
                JwLabel_Error.Visibility = Visibility.Visible;
                return;
            }
            var excludeTrans = MyConvert.ToInt(temp4.Data);

            int? excludeTransFilterTime = null;

            if (JwGroupBox_ExcludeTransFilterTime.Visibility == Visibility.Visible)
            {
                var temp5 = ExcludeTransFilterTime.GetValue();
                if (temp5.State != ResultState.Success)
                {
                    JwLabel_Error.Content = temp5.Fails[0].Message;
                    JwLabel_Error.Visibility = Visibility.Visible;
                    return;
                }
                excludeTransFilterTime = MyConvert.ToInt(temp5.Data);
            }

            var DeeplinkOnly = CheckBox_DeepLinkOnly.IsChecked;


            string _planname = JwTextBox_PlanName.Text.Trim();

            if (_planname == string.Empty)
            {
                // An empty name in edit mode falls back to DateTime.Now's default string form, not
                // the fixed format used when creating.
                _planname = string.Format("计划_{0}", DateTime.Now);               
            }

            var oldName = EditModel.PlanName;

            SmartCreatePlanModel sopm;
            // If the old name is no longer a key, nothing is replaced, but the change event still
            // fires and the drawer still closes.
            if (PreviewItemData.PlanData.TryGetValue(oldName, out sopm))
            {

                var spm = new SmartCreatePlanModel();

                spm._planModel.PlanName = _planname;
                spm._planModel.Budget = budeget;
                spm._planModel.StartTime = startdate;
                spm._planModel.EndTime = enddata;
                spm._planModel.Schedule = schedules.Schedules;
                spm._planModel.Bgtctltype = Bgtctltype;
                spm._planModel.BsType = mSubJect == 7 ? (int)Subject.Etars : (int)Subject.News;
                spm._planModel.EshopType = mSubJect == 7 ? BaiduFeedKeyValue.Subject.Etars : null;
                spm._planModel.IsTemp = false;

                spm._planModel.ExcludeTrans = excludeTrans;
                spm._planModel.ExcludeTransFilterTime = excludeTransFilterTime;
                spm._planModel.DeeplinkOnly = DeeplinkOnly;
                

                spm.TemplateName = _planname;

                // The old key is removed before the duplicate check so that keeping the same name
                // does not count as a clash; for example, renaming "A" to "A" removes and re-adds
                // it.
                PreviewItemData.PlanData.Remove(oldName);

               // On a clash, such as renaming "A" to an existing "B", the entry under "A" is put
               // back as a new wrapper around EditModel and the drawer stays open.
               if ((from m in PreviewItemData.PlanData.Keys.ToList() where m == _planname select m).ToList().Count > 0)
               {
                   PreviewItemData.PlanData.Add(oldName, new SmartCreatePlanModel { TemplateName = oldName, _planModel = EditModel });
                   JwLabel_Error.Content = "计划名已经存在，请修改名称";
                   JwLabel_Error.Visibility = Visibility.Visible;
                   return;
                }

                PreviewItemData.PlanData.Add(_planname, spm);
            }


            PreviewItemData.PlanSubChanged(EDistributionLevel.Plan);

            this.mJwDrawer.Close();
        }

        /// <summary>
        /// Create-mode submit: it validates the editors, enforces the name length, fills in a
        /// default name, rejects duplicate names, adds the plan and can also save it as a temporary
        /// plan.
        /// </summary>
        void JwButton_Submit_Click(object sender, RoutedEventArgs e)
        {

           var budgetResult = UpdateBid_Budget.GetValue();
            if (budgetResult.State != ResultState.Success)
            {
                JwLabel_Error.Content = budgetResult.Fails[0].Message;
                JwLabel_Error.Visibility = Visibility.Visible;
                return;
            }
            var budget = budgetResult.Data;
            var budgetNum = budget.Type == EEditPriceType.Defalut ? 0 : budget.Value;

            DateTime? startdate = null, enddata = null;
            var temp = Update_Date.GetValue();
            if (temp.State != ResultState.Success)
            {
                JwLabel_Error.Content = temp.Fails.FirstOrDefault().Message;
                JwLabel_Error.Visibility = Visibility.Visible;
                return;
            }
            DateModel datemodel = temp.Data;
            startdate = datemodel.StartDate.ToDateTime();
            enddata = datemodel.EndDate.ToDateTime();

            var schedules = Update_Schedule.GetValue();
            if (schedules.State != ResultState.Success)
            {
                JwLabel_Error.Content = schedules.Fails[0].Message;
                JwLabel_Error.Visibility = Visibility.Visible;
                return;
            }
            var Bgtctltype = JwGroupBox_bgtctltype.GetSelectedKey<int>();

            var excludeTransResult = ExcludeTrans.GetValue();
            if (excludeTransResult.State != ResultState.Success)
            {
                JwLabel_Error.Content = excludeTransResult.Fails[0].Message;
                JwLabel_Error.Visibility = Visibility.Visible;
                return;
            }
            var excludeTransNum = MyConvert.ToInt(excludeTransResult.Data);

            int? excludeTransFilterTime = null;
            if (JwGroupBox_ExcludeTransFilterTime.Visibility == Visibility.Visible)
            {
                var excludeTransFilterTimeResult = ExcludeTransFilterTime.GetValue();
                if (excludeTransFilterTimeResult.State != ResultState.Success)
                {
                    JwLabel_Error.Content = excludeTransFilterTimeResult.Fails[0].Message;
                    JwLabel_Error.Visibility = Visibility.Visible;
                    return;
                }
                excludeTransFilterTime = MyConvert.ToInt(excludeTransFilterTimeResult.Data);
            }


            var DeeplinkOnly = CheckBox_DeepLinkOnly.IsChecked;


            string _planname = JwTextBox_PlanName.Text.Trim();

            // The limit is 100 bytes; the message counts a Chinese character as two bytes, so 50
            // Chinese characters reach it exactly.
            if (Encoding.Default.GetByteCount(_planname) > 100)
            {
                JwLabel_Error.Content = "计划名称请在 50 个汉字或 100 个字符以内";
                JwLabel_Error.Visibility = Visibility.Visible;
                return;
            }

            // A default name is stamped with month, day, hour, minute and second, so two
            // empty-name plans created in the same second get the same name and the second is
            // rejected below.
            if (_planname == string.Empty)
            {
                // The temporary prefix follows the checkbox's checked state alone, while saving to
                // the temporary list further down also needs the checkbox to be visible.
                if (JwCheckBox_Temp.IsChecked.Value)
                {
                    _planname = "临时计划_" + DateTime.Now.ToString("M月d日H点m分s秒");
                }
                else
                {
                    _planname = "计划_" + DateTime.Now.ToString("M月d日H点m分s秒");

                }
            }

            var PlanModel = new mPlanModel
            {

                PlanName = _planname,
                Budget = budgetNum,
                StartTime = startdate,
                EndTime = enddata,
                Schedule = schedules.Data.Schedules,
                Bgtctltype = Bgtctltype,
                BsType = mSubJect == 7 ? (int)Subject.Etars : (int)Subject.News,
                EshopType = mSubJect == 7 ? BaiduFeedKeyValue.Subject.Etars : null,
                IsTemp = false,

                ExcludeTrans = excludeTransNum,
                ExcludeTransFilterTime = excludeTransFilterTime,
                DeeplinkOnly = DeeplinkOnly,
            };

            // The clash check comes after any default name is filled in, so generated names are
            // checked too.
            if (PreviewItemData.PlanData.ContainsKey(_planname))
            {
                JwLabel_Error.Content = "计划名已经存在，请修改名称";
                JwLabel_Error.Visibility = Visibility.Visible;
                return;
            }


            // The plan goes into PlanData before the temporary-list check, so the removal on that
            // failure path is what keeps the two stores in step.
            PreviewItemData.PlanData.Add(_planname, new SmartCreatePlanModel
            {
                TemplateName = _planname,
                _planModel = PlanModel,
            });


            // Temporary plans are loaded from the stored JSON, checked for a clash by name,
            // appended with IsTemp set to true, and the whole list is written back under the same
            // key.
            if (JwCheckBox_Temp.IsChecked.Value && JwCheckBox_Temp.Visibility == Visibility.Visible)
            {
                var list = MyJson.Deserialize<List<mPlanModel>>(DataManager.Methods.GetSmartCreatPlanTempEvent((int)DataEventKey.SmartCreatPlanTemp));
                // An empty store deserializes to null here and is treated as an empty list.
                if (list == null) list = new List<mPlanModel>();
                if (list.Find(m => m.PlanName == _planname) != null)
                {
                    PreviewItemData.PlanData.Remove(_planname);
                    JwLabel_Error.Content = "保存临时计划失败，该名称已存在";
                    JwLabel_Error.Visibility = Visibility.Visible;
                    return;
                }

                PlanModel.IsTemp = true;

                list.Add(PlanModel);
                DataManager.Methods.SetSmartCreatPlanTempEvent((int)DataEventKey.SmartCreatPlanTemp, MyJson.SerializeObject(list));
            }

            // Listeners are told about the plan-level change only after every store has been
            // updated, just before closing.
            PreviewItemData.PlanSubChanged(EDistributionLevel.Plan);

            this.mJwDrawer.Close();
        }

        /// <summary>
        /// Switches the drawer to edit mode and loads the editors from the given plan; EditModel
        /// must be set here before the edit handler runs, because its PlanName is the key that
        /// handler replaces.
        /// </summary>
        public void SetValue(EOperation eOperation, mPlanModel mPlanModel)
        {
            JwCheckBox_Temp.Visibility = Visibility.Collapsed;

            EditModel = mPlanModel;
            this.JwButton_EditSubmit.Visibility = Visibility.Visible;
            this.JwButton_Submit.Visibility = Visibility.Collapsed;
            // A budget of 0 goes back to the account-level option; any other amount selects a
            // plan-wide value and preloads it into the price editor.
            if (mPlanModel.Budget == 0)
            {
                this.UpdateBid_Budget.ItemsText = "同账户出价";
            }
            else
            {
                this.UpdateBid_Budget.ItemsText = "同一计划统一出价";
                this.UpdateBid_Budget.ExGroupPrice_Editor.SetDefalutValue((double)mPlanModel.Budget);

            }

            // When the end time's text equals the unlimited marker, both dates are set to
            // DateTime.MinValue text instead of the plan's own times.
            if (mPlanModel.EndTime.ToString() == "无限期")
            {
                this.Update_Date.SetValue(new DateModel { StartDate = DateTime.MinValue.ToString(), EndDate = DateTime.MinValue.ToString() });
            }
            else
            {
                this.Update_Date.SetValue(new DateModel { StartDate = mPlanModel.StartTime.ToString(), EndDate = mPlanModel.EndTime.ToString() });
            }

            Update_Schedule.SetValue(new ScheduleModel { Schedules = mPlanModel.Schedule });

            this.JwGroupBox_bgtctltype.SetSelectedByKey(mPlanModel.Bgtctltype);

            // A missing exclusion code is shown as code 0, and its description is looked up
            // through BaiduFeedEnumManager.
            var excludeTrans = 0;
            if (mPlanModel.ExcludeTrans.HasValue) excludeTrans = mPlanModel.ExcludeTrans.Value;
            ExcludeTrans.SetValue(BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.ExcludeTrans, excludeTrans));

            // The filter time is loaded only for codes 1 and 4, matching the visibility rule in
            // ExcludeTrans_SelectionChanged, and defaults to 2 when the plan has none.
            if (excludeTrans == 1 || excludeTrans == 4)
            {
                var filterTime = 2;
                if (mPlanModel.ExcludeTransFilterTime.HasValue) filterTime = mPlanModel.ExcludeTransFilterTime.Value;
                ExcludeTransFilterTime.SetValue(filterTime);
            }

            // Nullable.Value throws when DeeplinkOnly has no value, so an edited plan must carry
            // this flag.
            this.CheckBox_DeepLinkOnly.IsChecked = mPlanModel.DeeplinkOnly.Value;

            this.JwTextBox_PlanName.Text = mPlanModel.PlanName;

        }

        /// <summary>
        /// Hides the operation module, the area holding the drawer's plan controls.
        /// </summary>
        public void SetTempName(SmartCreatePreviewItemModel smartCreatePreviewItemModel)
        {
            OperationModule.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Created once in the constructor and refilled on every GetValue call, so each call
        /// overwrites the same preview item.
        /// </summary>
        public SmartCreatePreviewItemModel _smartCreatePreviewItemModel;
        public mPlanModel EditModel;
        /// <summary>
        /// Builds the plan from the editors the same way the create handler does, but returns the
        /// first failure instead of showing it, and leaves PlanData and the temporary list
        /// untouched.
        /// </summary>
        public Result<SmartCreatePreviewItemModel> GetValue()
        {
            var budgetResult = UpdateBid_Budget.GetValue();
            if (budgetResult.State != ResultState.Success)
            {
                return Result.Fail(budgetResult.Fails);
            }
            var budget = budgetResult.Data;
            var budgetNum = budget.Type == EEditPriceType.Defalut ? 0 : budget.Value;

            DateTime? startdate = null, enddata = null;
            var temp = Update_Date.GetValue();
            if (temp.State != ResultState.Success)
            {
                return Result.Fail(temp.Fails);
            }
            DateModel datemodel = temp.Data;
            startdate = datemodel.StartDate.ToDateTime();
            enddata = datemodel.EndDate.ToDateTime();

            var schedules = Update_Schedule.GetValue();
            if (schedules.State != ResultState.Success)
            {
                return Result.Fail(schedules.Fails);
            }
            var Bgtctltype = JwGroupBox_bgtctltype.GetSelectedKey<int>();

            var excludeTransResult = ExcludeTrans.GetValue();
            if (excludeTransResult.State != ResultState.Success)
            {
                return Result.Fail(excludeTransResult.Fails);
            }
            var excludeTransNum = MyConvert.ToInt(excludeTransResult.Data);

            int? excludeTransFilterTime = null;
            if (JwGroupBox_ExcludeTransFilterTime.Visibility == Visibility.Visible)
            {
                var excludeTransFilterTimeResult = ExcludeTransFilterTime.GetValue();
                if (excludeTransFilterTimeResult.State != ResultState.Success)
                {
                    return Result.Fail(excludeTransFilterTimeResult.Fails);
                }
                excludeTransFilterTime =MyConvert.ToInt(excludeTransFilterTimeResult.Data);
            }

            var DeeplinkOnly = CheckBox_DeepLinkOnly.IsChecked;

            string _planname = JwTextBox_PlanName.Text.Trim();
            if (_planname == string.Empty)
            {
                if (JwCheckBox_Temp.IsChecked.Value)
                {
                    _planname = "临时计划_" + DateTime.Now.ToString("M月d日H点m分s秒");
                }
                else
                {
                    _planname = "计划_" + DateTime.Now.ToString("M月d日H点m分s秒");

                }
            }
            var PlanModel = new mPlanModel
            {

                PlanName = _planname,
                Budget = budgetNum,
                StartTime = startdate,
                EndTime = enddata,
                Schedule = schedules.Data.Schedules,
                Bgtctltype = Bgtctltype,
                BsType = mSubJect == 7 ? (int)Subject.Etars : (int)Subject.News,
                EshopType = mSubJect == 7 ? BaiduFeedKeyValue.Subject.Etars : null,
                IsTemp = false,
                ExcludeTransFilterTime = excludeTransFilterTime,
                ExcludeTrans = excludeTransNum,
                DeeplinkOnly = DeeplinkOnly,
            };
            // The template keeps the full mPlanModel, and PlanTempName repeats the final name,
            // which may be a generated default.
            _smartCreatePreviewItemModel.PlanTemplate = new SmartCreatePlanModel { TemplateName = _planname, _planModel = PlanModel };
            _smartCreatePreviewItemModel.PlanTempName = _planname;
            _smartCreatePreviewItemModel.Plan = new PlanEdit
            {
                Subject = mSubJect,
                Budget = PlanModel.Budget < 50 ? null : PlanModel.Budget,
                StartTime = PlanModel.StartTime,
                EndTime = PlanModel.EndTime,
                Schedule = PlanModel.Schedule,
                Bgtctltype = PlanModel.Bgtctltype,
                Pause = true,
                EshopType = mSubJect == 7 ? BaiduFeedKeyValue.Subject.Etars : null,
            };
            return new Result<SmartCreatePreviewItemModel> { Data = _smartCreatePreviewItemModel, State = ResultState.Success };
        }

        public void SetValue(SmartCreatePreviewItemModel data)
        {
        }

        /// <summary>
        /// The popup's result hook delegates to GetValue, so a failed editor makes the filter fail
        /// in the same way.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
