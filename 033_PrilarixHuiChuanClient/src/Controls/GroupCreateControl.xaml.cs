/*
 * Builds a new ad group from the form's fields and submits it to every account checked in the
 * account tree. OnInit wires the event handlers, fills the pause list, seeds the schedule module
 * and puts the tree in account mode with delivery mode 1. ResultFilter delegates to GetValue,
 * which reads and validates the form into an MGroup wrapped in a Result. OnClickSubmit reads the
 * Result property's state and data, uploads the group through BGroup.AddGroup inside a progress
 * dialog, then asks for a refresh of those accounts. The delivery-mode and budget handlers only
 * toggle which grids are visible and keep the tree's delivery mode in step.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Model;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

#endregion

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    ///     GroupCreateControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupCreateControl : UserControlPopup, IResultFilter<MGroup>
    {
        /// <summary>
        /// InitializeComponent must run first because OnInit uses the named XAML elements it
        /// creates.
        /// </summary>
        public GroupCreateControl()
        {
            InitializeComponent();
            OnInit();
        }

        #region Implementation of IResultFilter

        /// <summary>
        /// GetValue builds its Fail and Success results through this instance, and OnClickSubmit
        /// reads State and Data from it, so submission depends on the state this object holds when
        /// the button is clicked.
        /// </summary>
        public Result<MGroup> Result { get; private set; } = new Result<MGroup>();

        /// <summary>
        ///     当popup创建完成之后会执行
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        #endregion Implementation of IResultFilter

        #region Implementation of ISetValue<in MGroup>

        /// <summary>
        /// Incoming group data is ignored, so the form always starts from the defaults set in
        /// OnInit.
        /// </summary>
        public void SetValue(MGroup data)
        {
        }

        #endregion

        public Result<MGroup> GetValue()
        {
            try
            {
                var newmodel = new MGroup();
                // Budget key "0" stores -1 and key "1" parses the daily budget text; any other key
                // leaves Budget at its default.
                var budgettype = JwGroupBox_budget.GetSelectedKey();
                if (budgettype.ToString() == "0")
                {
                    newmodel.Budget = -1;
                }

                if (budgettype.ToString() == "1")
                {
                    newmodel.Budget = MyConvert.ToDoubleFormat(JwTextBox_day_budget.Text);
                }

                // The selected keys are cast straight to the enums with no range check.
                newmodel.ObjectiveType = (EObjType) JwGroupBox_objtype.GetSelectedKey<int>();
                newmodel.GroupName = JwTextBox_name.Text;
                newmodel.Pause = (EPause) JwButtonBox_pause.GetSelectedKey<int>();
                // Validation runs before the delivery fields are filled, so it sees only budget,
                // objective, name and pause. Its failure is returned only after the schedule and
                // region checks, so a missing schedule or region message takes precedence over it.
                var validResult = GroupValid.ValidModel(newmodel);
                newmodel.DeliveryMode = JwGroupBox_deliveryMode.GetSelectedKey<int>();
                // Only mode 1 needs schedule and regions; mode 2 leaves StartDate, EndDate,
                // Schedule, Regions and AllRegion at their defaults.
                if (newmodel.DeliveryMode == 1)
                {
                    //投放时间相关
                    var scheduleRsult = Module_Schedule.GetValue();
                    var scheduleVal = scheduleRsult.Data;
                    if (scheduleVal == null)
                    {
                        return Result.Fail("投放时间不能为空！");
                    }

                    newmodel.StartDate = scheduleVal.BeginDate;
                    newmodel.EndDate = scheduleVal.EndDate;
                    newmodel.Schedule = MyJson.SerializeObject(scheduleVal.Schedules);

                    var regionRsult = Module_Regions.GetValue();
                    var regionModel = regionRsult.Data;

                    // For example, a partial-region choice with an empty Region array fails, while
                    // choosing all regions passes even if Region is null, and that value is still
                    // serialized below.
                    if (regionModel.AllRegion != ERegionType.All && (regionModel.Region == null || regionModel.Region.Length < 1))
                    {
                        return Result.Fail("请选择投放地域");
                    }

                    newmodel.Regions = MyJson.SerializeObject(regionModel.Region);
                    // AllRegion is stored as the string "1" or "0" rather than as the enum.
                    newmodel.AllRegion = regionModel.AllRegion == ERegionType.All ? "1" : "0";
                }

                if (validResult != null)
                {
                    return Result.Fail(validResult.ColumnName + validResult.Message);
                }

                return Result.Success(newmodel);
            }
            catch (Exception e)
            {
                // Any exception while reading the form is logged and returned as a failed result
                // carrying its message.
                LogHelper.Logger.Error("获取广告组信息失败", e);
                return Result.Fail(e.Message);
            }
        }

        private int  InitTarget = 1;
        private EObjectiveType _objectiveType = EObjectiveType.MARKETING_TARGET_LINK;

        /// <summary>
        ///     构建暂停状态列表
        /// </summary>
        /// <returns></returns>
        private List<JwComboBoxItem> BuildPause()
        {
            // Each EPaused value becomes one item: its display text comes from the attached binder
            // data, and its key is the integer value as a string. OnInit then selects key "0".
            var ls = new List<JwComboBoxItem>();
            foreach (var item in Enum.GetValues(typeof(EPaused)))
            {
                var vio = new JwComboBoxItem
                          {
                              Content = ((EPaused) item).GetAttachBinderData(),
                              Key = ((int) item).ToString()
                          };
                ls.Add(vio);
            }

            return ls;
        }

        #region Events

        private void Jw_DeliverModel_Selected(KeyValueItem obj) //投放类型切换事件（标准投放、匀速投放）
        {
            // Key 1 shows the schedule and region grids and key 2 hides them; any other value
            // leaves the visibility unchanged but is still passed to the tree, which is then
            // rebuilt for that mode.
            var i = MyConvert.ToInt(obj.Key);
            switch (i)
            {
                case 1:
                    Grid_Schedule.Visibility = System.Windows.Visibility.Visible;
                    Grid_Regions.Visibility = System.Windows.Visibility.Visible;
                    break;
                case 2:
                    Grid_Schedule.Visibility = System.Windows.Visibility.Collapsed;
                    Grid_Regions.Visibility = System.Windows.Visibility.Collapsed;
                    break;
            }

            MyTreeMaterial.SetDeliveryMode(i);
            MyTreeMaterial.ReFreshTree();
        }

        private IResult OnClickSubmit(ButtonType type, UserControlPopup view)
        {
            try
            {
                // A non-successful form result is returned unchanged, which stops the submission.
                if (this.Result.State != EResultState.Sucess)
                {
                    return this.Result;
                }

                var accountRs = MyTreeMaterial.GetValue();
                if (accountRs.State != EResultState.Sucess || accountRs == null || accountRs.Data == null)
                {
                    return this.Result.Fail(accountRs.Fails);
                }

                // The tree's data is keyed by account id, and those keys are the accounts the
                // group is uploaded to.
                var _Datas = accountRs.Data;
                var AccountIds = _Datas.Keys.ToList();
                var Value = this.Result.Data;
                var _Model = Value;
                var title = "多账户批量上传广告";
                var pg = new Progress(title, null);
                // The progress total is set to the number of accounts, and cancellation is checked
                // only once, before the upload starts. The progress dialog is handed to AddGroup,
                // and Finish is called once AddGroup returns.
                pg.Start(title, "正在上传广告，请耐心等待...", customProgress =>
                {
                    var totals = _Datas.Keys.Count;
                    customProgress.ReportProgress(0, totals);
                    pg.TotalValue = totals;
                    pg.SetValue(0);
                    if (pg.IsCancel)
                    {
                        return;
                    }

                    BGroup.AddGroup(AccountIds, _Model, pg);
                    customProgress.Finish();
                });
                // The refresh runs only if a handler is registered, and it is given the same
                // account ids that were uploaded.
                DeleteManager.Refresh?.Invoke(ELocalMateriayType.huichuan, AccountIds);
                return this.Result;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("qd:", ex);
                return this.Result.Fail("获取账户下的组和选取的账户失败");
            }
        }

        private void JwGroupBox_materorgroup_Selected(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                var selectedMode = JwGroupBox_budget.GetSelectedKey();
                // Choosing key 1 shows the daily budget field and resets its text to 999999 on
                // every selection, overwriting any earlier input; key 0 hides it.
                if (MyConvert.ToInt(selectedMode) == 1)
                {
                    Grid_day_budget.Visibility = System.Windows.Visibility.Visible;
                    JwTextBox_day_budget.Text = "999999";
                }

                if (MyConvert.ToInt(selectedMode) == 0)
                {
                    Grid_day_budget.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("qd:", ex);
            }
        }

        #endregion

        #region methods
        public void OnInit()
        {
            // The handlers are attached here, so only changes made after this point are handled.
            JwGroupBox_deliveryMode.Selected += Jw_DeliverModel_Selected;
            JwButtonBox_pause.SetDataSource(BuildPause());
            JwButtonBox_pause.SetSelectedByKey("0");

            this.JwGroupBox_budget.SelectionChanged += JwGroupBox_materorgroup_Selected;
            this.ClickSubmit += OnClickSubmit;
            // The schedule module is seeded with a far-future end date and no schedule entries.
            Module_Schedule.SetValue(new ModuleScheduleValue
                                     {
                                         EndDate = new System.DateTime(2099, 1, 2),
                                         Schedules = null
                                     });

            MyTreeMaterial.SetType(ELocalMateriayType.huichuan, TreeType.Account);
            // The tree starts in delivery mode 1, the mode in which GetValue requires a schedule
            // and regions.
            MyTreeMaterial.SetDeliveryMode(1);
        }

        #endregion methods
    }
}
