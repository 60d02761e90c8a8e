/*
 * Drives a popup form that builds batches of plan edits for one or more accounts and hands them
 * back as a Result. SetAccountItems fills the account combo box. Choosing an account passes it to
 * the custom-name editor and reloads that account's active apps through Update_Platform. The
 * group-box handlers switch which app, link and shop inputs are visible and which price options
 * are offered, and GetValue later reads those same controls, including the shop-type group's
 * visibility. GetValue checks account, bid, dates and schedule in that order, then builds plan
 * names from a template or from per-account custom names, stopping at the first invalid name or
 * app field.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Common;
using Prilarix.Baidu.Feed.Client.Controls.Common.AddName;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Jwmob = QuaveNor.Feed.Baidu.Model;
using PlanEdit = QuaveNor.Model.PlanBfEdit;
using AppinfoType = QuaveNor.Baidu.Feed.Model.AppinfoType;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;
using EResultState = Prilarix.Baidu.Feed.Client.Controls.ResultState;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;

namespace Prilarix.Baidu.Feed.Client.Controls.Plan
{
    /// <summary>
    /// PlanCreatecontrol.xaml 的交互逻辑
    /// </summary>
    public partial class PlanCreatecontrol : UserControlPopup, IResultFilter<List<SelectedIndex<PlanEdit>>>
    {
        /// <summary>
        /// Backing store for _targetCount; it starts at 1 and is replaced by the number box's value
        /// each time that value changes.
        /// </summary>
        int _maxNum = 1;
        /// <summary>
        /// 获取应用操作平台的类型
        /// </summary>
        long _platform;
        /// <summary>
        /// Reused app list for JwComboBox_Opt; Update_Platform clears and refills this same
        /// instance, so apps of a previously selected account do not mix with the new ones.
        /// </summary>
        List<JwComboBoxItem> apptlist = new List<JwComboBoxItem>();
        /// <summary>
        /// Wires the selection and count handlers, then gives the price editor an empty (Null)
        /// price; the account handler is attached only after SetCreatePlan has run.
        /// </summary>
        public PlanCreatecontrol()
        {
            InitializeComponent();
            this.JwGroupBox_OptimizeTarget.Selected += JwGroupBox_OptimizeTarget_Selected;
            tbn_Number.ValueChanged += Tbn_Number_ValueChanged;
            JwGroupBox_NameType.Selected += JwGroupBox_NameType_Selected;
            JwGroupBox_ampaignType.Selected += JwGroupBox_ampaignType_Selected;

            // A Null price type is what GetValue turns into a budget of 0.
            this.UpdateBid_Budget.SetValue(new MEditPriceItemEx { Type = EEditPriceType.Null });
            this.UpdateBid_Budget.SetCreatePlan();
            this.JwComboBox_Account.Selected += JwComboBox_Account_Selected;
        }

        /// <summary>
        /// Runs when an account is chosen: the custom-name editor is narrowed to that one account,
        /// using the KeyValueItem Tag that SetAccountItems stored, and the app list is reloaded for
        /// it. A null item is ignored, leaving both as they were.
        /// </summary>
        private void JwComboBox_Account_Selected(JwComboBoxItem a)
        {
            if (a != null)
            {
                // A new KeyValueItem is built from the Tag's Key and Value instead of passing the
                // Tag object itself.
                var set = new List<KeyValueItem>()
                {
                    new KeyValueItem { Key=(a.Tag as KeyValueItem).Key.ToString(), Value= (a.Tag as KeyValueItem).Value }
                };
                this.PlanNameCustom.UpdateItems(set);
                Update_Platform();
            }
        }

        /// <summary>
        /// Sets the bid/budget choices by campaign type: Search uses the list
        /// GetDescByCodeExceptBudgetPrice gives for Tele and resets to Null, which means budget 0;
        /// NativeFeed uses the list for PopularSpread and defaults to MaxCPM. Any other key leaves
        /// the editor unchanged, and errors are only logged.
        /// </summary>
        private void JwGroupBox_ampaignType_Selected(KeyValueItem a)
        {
            try
            {
                if (a.EqualsKey((int)EnumCampaignType.Search))
                {
                    UpdateBid_Budget.ItemsText = BaiduFeedEnumManager.GetDescByCodeExceptBudgetPrice(EnumBudgetPrice.Tele.Value);
                    UpdateBid_Budget.SetValue(new MEditPriceItemEx { Type = EEditPriceType.Null });
                }
                else if (a.EqualsKey((int)EnumCampaignType.NativeFeed))
                {
                    UpdateBid_Budget.ItemsText = BaiduFeedEnumManager.GetDescByCodeExceptBudgetPrice(EnumBudgetPrice.PopularSpread.Value);
                    UpdateBid_Budget.SetValue(new MEditPriceItemEx { Type = EEditPriceType.MaxCPM });
                }
            }
            catch (Exception ex)
            {
                Log4NetHelper.Log.Error("计划添加界面设置价格", ex);
            }
        }

        /// <summary>
        /// 更新应用操作平台
        /// </summary>
        internal void Update_Platform()
        {
            try
            {
                // Emptied first, so a lookup that throws below leaves no apps from the previously
                // selected account in the list.
                apptlist.Clear();

                // The account key comes from the selected item's KeyValueItem Tag, and a key that
                // does not parse becomes 0. If no account is selected, the cast chain throws and
                // the catch only logs it.
                _platform = MyConvert.ToLong(((JwComboBox_Account.SelectedItem as JwComboBoxItem).Tag as KeyValueItem).Key, 0);
                foreach (var app in BApp.GetAppinfoTypes(_platform))
                {
                    // Only apps with AppStatus 1 are offered. Each item keeps the whole
                    // AppinfoType in Tag because GetValue reads AppName, ChannelId and DocId back
                    // through GetSelectedTag; the item key is DocId and the label reads
                    // AppName（ChannelId）.
                    if (app.AppStatus == 1)
                    {
                        apptlist.Add(new JwComboBoxItem() { Key = app.DocId.ToString(), Value = string.Format("{0}（{1}）", app.AppName, app.ChannelId), Tag = app });
                    }
                }
                JwComboBox_Opt.SetDataSource(apptlist);
            }
            catch (Exception ex)
            {
                Log4NetHelper.Log.Error("查询百度应用报错", ex);
            }
        }



        /// <summary>
        /// Shows the input group that fits the chosen key and hides the rest: Search shows none,
        /// NativeFeed the app picker group, ProfundImpact the link and app-name boxes, and Shopping
        /// the shop-type group. Any other key keeps the current visibility. The shop group's
        /// visibility matters later, because the custom-name branch of GetValue sends EshopType
        /// only while that group is visible.
        /// </summary>
        private void JwGroupBox_OptimizeTarget_Selected(KeyValueItem a)
        {
            try
            {
                if (a.EqualsKey((int)EnumCampaignType.Search))
                {
                    JwGroupBox_Opt.Visibility = Visibility.Hidden;
                    JwGroupBox_url.Visibility = Visibility.Hidden;
                    JwGroupBox_app.Visibility = Visibility.Hidden;
                    JwGroupBox_eshopType.Visibility = Visibility.Hidden;
                }
                else if (a.EqualsKey((int)EnumCampaignType.NativeFeed))
                {
                    JwGroupBox_Opt.Visibility = Visibility.Visible;
                    JwGroupBox_url.Visibility = Visibility.Hidden;
                    JwGroupBox_app.Visibility = Visibility.Hidden;
                    JwGroupBox_eshopType.Visibility = Visibility.Hidden;
                }
                else if (a.EqualsKey((int)EnumCampaignType.ProfundImpact))
                {
                    JwGroupBox_Opt.Visibility = Visibility.Hidden;
                    JwGroupBox_url.Visibility = Visibility.Visible;
                    JwGroupBox_app.Visibility = Visibility.Visible;
                    
                    JwGroupBox_eshopType.Visibility = Visibility.Hidden;
                    
                }
                else if (a.EqualsKey((int)EnumCampaignType.Shopping))
                {
                    JwGroupBox_Opt.Visibility = Visibility.Hidden;
                    JwGroupBox_url.Visibility = Visibility.Hidden;
                    JwGroupBox_app.Visibility = Visibility.Hidden;
                    JwGroupBox_eshopType.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                Log4NetHelper.Log.Error("计划界面切换", ex);
            }
        }


        /// <summary>
        /// 当前结果
        /// </summary>
        public Result<List<SelectedIndex<PlanEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<PlanEdit>>>();
        /// <summary>
        /// Result-filter hook; it returns GetValue's outcome, so validation failures come back as
        /// the same Result.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// Checks run in a fixed order (account, bid, dates, schedule) and the method returns at
        /// the first failing step with that step's messages, so later fields are not looked at
        /// until the earlier ones pass. An exception is logged and turned into a failure that
        /// carries its message.
        /// </summary>
        public Result<List<SelectedIndex<PlanEdit>>> GetValue()
        {
            try
            {
                if (JwComboBox_Account.SelectedItem == null)
                    return this.Result.Fail("请选择账户");

                // Number of plans per account in the template branch; a value of 0 yields an empty
                // plan list for each account rather than a failure.
                var num = tbn_Number.Value;

                var resultBid = this.UpdateBid_Budget.GetValue();

                if (resultBid.State != EResultState.Ok)
                {
                    return this.Result.Fail(resultBid.Fails);
                }
                var veX = resultBid.Data;
                // A Null price type means no budget and is sent as 0; any other type sends the
                // editor's value.
                var budget = veX.Type == EEditPriceType.Null ? 0 : veX.Value;
                var campaignType = JwGroupBox_ampaignType.GetSelectedKey<int>();
                // State key 0 creates the plan paused; any other key creates it running.
                var pause = JwGroupBox_State.GetSelectedKey<int>() == 0 ? true : false;

                DateTime? starTime = null, endTime = null;
                var resultDate = Update_Date.GetValue();
                if (resultDate.State != EResultState.Ok)
                {
                    return this.Result.Fail(resultDate.Fails);
                }
                var date = resultDate.Data;

                starTime = MyConvert.ToDateTime(date.StartDate);
                endTime = MyConvert.ToDateTime(date.EndDate);

                var resultSchedule = this.Update_Schedule.GetValue();
                if (resultSchedule.State != EResultState.Ok)
                {
                    return this.Result.Fail(resultSchedule.Fails);
                }
                var schedule = resultSchedule.Data;
                var bgtctltype = JwGroupBox_bgtctltype.GetSelectedKey<int>();

                // Defaults that every branch shares and that, in the custom branch, carry over
                // from one loop pass to the next. While appName is "" the ?? fallback to app3 does
                // not apply, so AppName stays empty unless a branch sets it to null or to an app.
                string appName = "";
                long? channelId = 0;
                long? docId = 0;
                var url = JwTextBox_url.Text;
                var app3 = JwTextBox_app.Text;

                var optimTarget = JwGroupBox_OptimizeTarget.GetSelectedKey<int>();
                // optimTarget is the numeric Subject code stored on each plan; optimizeTarget is
                // its description string, and the branches below compare that string with
                // EnumSubject values.
                var optimizeTarget = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Subject, optimTarget);

                List<SelectedIndex<PlanEdit>> plans = new List<SelectedIndex<PlanEdit>>();
                // The "动态" key, the same one JwGroupBox_NameType_Selected checks, selects the
                // template branch; any other key uses the names entered per account in
                // PlanNameCustom.
                if (string.Equals(JwGroupBox_NameType.GetSelectedKey().ToString(), "动态"))
                {
                    var a = PlanNameDynamic.GetText();
                    if (string.IsNullOrEmpty(a))
                    {
                        return Result.Fail("计划名称不能为空");
                    }
                    else
                    {
                        // Placeholders are filled once per call: {随机数} becomes the
                        // optimization-target description, {yyMMdd} today's date as six digits and
                        // {门店名称} the current time as MMddHHmm. {序号} is left for the per-plan loop.
                        var s = a.Replace("{随机数}", optimizeTarget).Replace("{yyMMdd}", DateTime.Now.ToString("yyMMdd")).Replace("{门店名称}", DateTime.Now.ToString("MMddHHmm"));
                        // Link-promotion target: before any plan is built, the link must be
                        // non-empty, at most 1024 bytes, and must pass IsAppHeader.
                        if (optimizeTarget == EnumSubject.ProfundImpact.Value)
                        {
                            var url1 = JwTextBox_url.Text;
                            if (string.IsNullOrEmpty(url1))
                            {
                                return Result.Fail("应用推广链接不能为空");
                            }
                            else if (System.Text.Encoding.Default.GetByteCount(url1) > 1024)
                            {
                                return Result.Fail("应用推广链接长度不能超过1024个字节");
                            }
                            else if (!StringHelper.IsAppHeader(url1))
                            {
                                return Result.Fail("应用推广链接必须以应用头开头，如IOS：下载的应用内短链");
                            }

                            // Plans are built for every account loaded in the combo box, not only
                            // the selected one, and each account gets num plans.
                            foreach (JwComboBoxItem account in JwComboBox_Account.ItemsSource)
                            {
                                long platform = MyConvert.ToLong((account.Tag as KeyValueItem).Key, 0);
                                List<PlanEdit> planedit = new List<PlanEdit>();
                                for (int i = 0; i < num; i++)
                                {
                                    // {序号} becomes the 1-based index; for example, template
                                    // "P{序号}" with num 3 gives P1, P2 and P3 for each account.
                                    var planname = s.Replace("{序号}", (i + 1).ToString());
                                    planname = StringHelper.ReplaceSpecialChar(planname);
                                    // The 100-byte limit is counted with Encoding.Default after
                                    // special characters are replaced, so characters that encode
                                    // to several bytes use up the limit sooner; one over-long name
                                    // fails the whole call.
                                    if (System.Text.Encoding.Default.GetByteCount(planname) > 100)
                                    {
                                        return Result.Fail("计划名称不能超过100个字节" + planname);
                                    }
                                    // Null here lets AppName fall back to the typed app name
                                    // (app3) through ??; ChannelId and DocId are not sent in this
                                    // branch.
                                    appName = null;
                                    channelId = null;
                                    docId = null;

                                    planedit.Add(new PlanEdit
                                    {
                                        PlanName = planname,
                                        Subject = optimTarget,//优化目标
                                        Budget = budget,//预算
                                        Pause = pause,//运行状态
                                        CampaignType = campaignType,//营销目的类型
                                        StartTime = starTime,//开始时间
                                        EndTime = endTime,//结束时间
                                        Schedule = schedule.Schedules,//时段信息
                                        Bgtctltype = bgtctltype,//预算模式
                                        BsType = 1,//BS投放模式(是否开通了行业包投放方式,BS表示通投,基础版和专业版有投放行业包定向的权限) 
                                        Appinfo = new AppinfoType
                                        {
                                            AppName = appName ?? app3,
                                            AppUrl = url
                                        }
                                    });


                                    // The app-name byte limit is checked after the plan is added,
                                    // but a failure still discards everything built so far,
                                    // because the method returns at once.
                                    if (System.Text.Encoding.Default.GetByteCount(app3) > 20)
                                        return Result.Fail("应用名称不能超过20个字符" + app3);
                                }
                                // Wraps this account's plans together with its parsed key; every
                                // branch adds one such entry per account.
                                SelectedIndex<PlanEdit> select = new SelectedIndex<PlanEdit>(9, platform, planedit);
                                plans.Add(select);
                            }

                        }
                        else if (optimizeTarget == EnumSubject.Shopping.Value)
                        {
                            // The shop type is read once from the selected key and copied into
                            // every plan; no Appinfo is sent for this target.
                            var eshopTypes = JwGroupBox_eshopType.GetSelectedKey().ToString();

                            foreach (JwComboBoxItem account in JwComboBox_Account.ItemsSource)
                            {
                                long platform = MyConvert.ToLong((account.Tag as KeyValueItem).Key, 0);
                                List<PlanEdit> planedit = new List<PlanEdit>();
                                for (int i = 0; i < num; i++)
                                {
                                    var planname = s.Replace("{序号}", (i + 1).ToString());
                                    planname = StringHelper.ReplaceSpecialChar(planname);
                                    if (System.Text.Encoding.Default.GetByteCount(planname) > 100)
                                    {
                                        return Result.Fail("计划名称不能超过100个字节" + planname);
                                    }


                                    planedit.Add(new PlanEdit
                                    {
                                        PlanName = planname,
                                        Subject = optimTarget,//优化目标
                                        Budget = budget,//预算
                                        Pause = pause,//运行状态
                                        CampaignType = campaignType,//营销目的类型
                                        StartTime = starTime,//开始时间
                                        EndTime = endTime,//结束时间
                                        Schedule = schedule.Schedules,//时段信息
                                        Bgtctltype = bgtctltype,//预算模式
                                        BsType = 1,//BS投放模式(是否开通了行业包投放方式,BS表示通投,基础版和专业版有投放行业包定向的权限) 
                                        EshopType = eshopTypes,
                                    });
                                }
                                SelectedIndex<PlanEdit> select = new SelectedIndex<PlanEdit>(9, platform, planedit);
                                plans.Add(select);
                            }

                        }
                        else
                        {
                            // Every remaining target except Localpush needs an app picked in
                            // JwComboBox_Opt.
                            foreach (JwComboBoxItem account in JwComboBox_Account.ItemsSource)
                            {
                                long platform = MyConvert.ToLong((account.Tag as KeyValueItem).Key, 0);
                                List<PlanEdit> planedit = new List<PlanEdit>();
                                for (int i = 0; i < num; i++)
                                {
                                    var planname = s.Replace("{序号}", (i + 1).ToString());
                                    planname = StringHelper.ReplaceSpecialChar(planname);
                                    int platformBytes = System.Text.Encoding.Default.GetByteCount(planname);

                                    if (platformBytes > 100)
                                    {
                                        return Result.Fail("计划名称不能超过100个字节" + planname);
                                    }
                                    // For Localpush, appName keeps its initial "" and ChannelId
                                    // and DocId stay 0, so the plan carries an empty AppName
                                    // rather than app3.
                                    if (optimizeTarget != EnumSubject.Localpush.Value)
                                    {
                                        var App = this.JwComboBox_Opt.GetSelectedTag<AppinfoType>();
                                        if (App == null)
                                        {
                                            return Result.Fail("未获取到应用信息，请重新选择");
                                        }
                                        appName = App.AppName;
                                        // ChannelId and DocId are converted to long, with 0 for
                                        // values that do not convert.
                                        channelId = MyConvert.ToLong(App.ChannelId, 0);
                                        docId = MyConvert.ToLong(App.DocId, 0);
                                    }
                                    planedit.Add(new PlanEdit
                                    {
                                        PlanName = planname,
                                        Subject = optimTarget,//优化目标
                                        Budget = budget,//预算
                                        Pause = pause,//运行状态
                                        StartTime = starTime,//开始时间
                                        CampaignType = campaignType,
                                        EndTime = endTime,//结束时间
                                        Schedule = schedule.Schedules,//时段信息
                                        Bgtctltype = bgtctltype,//预算模式
                                        BsType = 1,//BS投放模式(是否开通了行业包投放方式,BS表示通投,基础版和专业版有投放行业包定向的权限) 
                                        Appinfo = new AppinfoType
                                        {
                                            AppName = appName ?? app3,
                                            DocId = docId,
                                            ChannelId = channelId,
                                            Openurl = JwButtonSwitch_OpenUrl.IsChecked == true ? StaticValue.True : StaticValue.False,
                                        },

                                    });


                                    if (System.Text.Encoding.Default.GetByteCount(app3) > 20)
                                        return Result.Fail("应用名称不能超过20个字符" + app3);
                                }
                                SelectedIndex<PlanEdit> select = new SelectedIndex<PlanEdit>(9, platform, planedit);
                                plans.Add(select);
                            }
                        }

                    }
                }
                else
                {
                    // Each entry from PlanNameCustom pairs an account key with its list of names,
                    // so the accounts used here are the ones the editor holds
                    // (JwComboBox_Account_Selected sets it to the picked account), not the whole
                    // combo box.
                    foreach (var item in PlanNameCustom.GetText())
                    {
                        var platform = MyConvert.ToLong(item.Key, 0);
                        List<PlanEdit> planedit = new List<PlanEdit>();
                        foreach (var a in item.Value)
                        {
                            // An empty name anywhere fails the whole call.
                            if (string.IsNullOrEmpty(a))
                            {
                                return Result.Fail("计划名称不能为空");
                            }
                            string s = StringHelper.ReplaceSpecialChar(a);
                            if (System.Text.Encoding.Default.GetByteCount(s) > 100)
                            {
                                return Result.Fail("计划名称不能超过100个字节" + s);
                            }
                            else if (optimizeTarget == EnumSubject.ProfundImpact.Value)
                            {
                                // For link and shop targets an empty appName becomes null, so
                                // AppName falls back to app3 while ChannelId and DocId stay 0 and
                                // the link is still sent.
                                if (appName == "")
                                {
                                    appName = null;
                                }

                            }
                            else if (optimizeTarget == EnumSubject.Shopping.Value)
                            {
                                if (appName == "")
                                {
                                    appName = null;
                                }
                            }
                            else if (optimizeTarget != EnumSubject.Localpush.Value)
                            {
                                var App = this.JwComboBox_Opt.GetSelectedTag<AppinfoType>();
                                if (App == null)
                                {
                                    return Result.Fail("未获取到应用信息，请重新选择");
                                }
                                appName = App.AppName;
                                channelId = MyConvert.ToLong(App.ChannelId, 0);
                                docId = MyConvert.ToLong(App.DocId, 0);
                            }

                            planedit.Add(new PlanEdit
                            {
                                PlanName = s,
                                Subject = optimTarget,//优化目标
                                Budget = budget,//预算
                                Pause = pause,//运行状态
                                CampaignType = campaignType,//营销目的类型   
                                StartTime = starTime,//开始时间
                                EndTime = endTime,//结束时间
                                Schedule = schedule.Schedules,//时段信息
                                Bgtctltype = bgtctltype,//预算模式
                                BsType = 1,//BS投放模式(是否开通了行业包投放方式,BS表示通投,基础版和专业版有投放行业包定向的权限) 
                                EshopType = JwGroupBox_eshopType.Visibility == Visibility.Visible ? JwGroupBox_eshopType.GetSelectedKey().ToString() : null,
                                Appinfo = new AppinfoType
                                {
                                    AppName = appName ?? app3,
                                    ChannelId = channelId,
                                    DocId = docId,
                                    AppUrl = url,
                                    Openurl = JwButtonSwitch_OpenUrl.IsChecked == true ? StaticValue.True : StaticValue.False,

                                },

                            });
                            if (System.Text.Encoding.Default.GetByteCount(app3) > 20)
                                return Result.Fail("应用名称不能超过20个字符" + app3);
                        }
                        SelectedIndex<PlanEdit> select = new SelectedIndex<PlanEdit>(9, platform, planedit);
                        plans.Add(select);
                    }

                }

                // On success the list holds one entry per account that was processed.
                return this.Result.Success(plans);
            }
            catch (Exception ex)
            {
                // The exception message becomes the failure text shown to the caller.
                Log4NetHelper.Log.Error("计划界面切换", ex);
                return Result.Fail(ex.Message);
            }

        }
        public void SetValue(List<SelectedIndex<PlanEdit>> data)
        {

        }
        /// <summary>
        /// 计划名称选择
        /// </summary>
        private void JwGroupBox_NameType_Selected(KeyValueItem a)
        {
            // Key "动态" shows the template box and any other key shows the per-account custom
            // editor; GetValue chooses its branch from this same key, not from visibility.
            if (string.Equals(a.Key.ToString(), "动态"))
            {
                PlanNameDynamic.Visibility = Visibility.Visible;
                PlanNameCustom.Visibility = Visibility.Hidden;
            }
            else
            {
                PlanNameDynamic.Visibility = Visibility.Hidden;
                PlanNameCustom.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Loads accounts into the combo box. Each item's Tag is a KeyValueItem with Key set to Aid
        /// as a string and Value set to AName, and the selection handler, Update_Platform and
        /// GetValue all cast it back. A null or empty list returns early and keeps the current
        /// items.
        /// </summary>
        public void SetAccountItems(List<AccItem> items)
        {
            try
            {
                if (items == null || items.Count <= 0)
                {
                    return;
                }
                List<JwComboBoxItem> menus = new List<JwComboBoxItem>();
                List<KeyValueItem> sets = new List<KeyValueItem>();
                foreach (var account in items)
                {
                    KeyValueItem set = new KeyValueItem
                    {
                        Key = account.Aid.ToString(),
                        Value = account.AName
                    };
                    sets.Add(set);

                    JwComboBoxItem item = new JwComboBoxItem
                    {
                        Content = $"{account.Aid}（{account.AName}）",
                        Tag = set
                    };
                    menus.Add(item);


                }
                JwComboBox_Account.SetDataSource(menus);
                JwComboBox_Account.SelectedIndex = 0;


            }
            catch (Exception ex)
            {
                Log4NetHelper.Log.Error("加载创建计划账户项", ex);
            }
        }
        /// <summary>
        /// Plan count wrapper over _maxNum, set from the number box.
        /// </summary>
        int _targetCount { get { return _maxNum; } set { _maxNum = value; } }
        /// <summary>
        /// Keeps the custom-name editor's row count in step with the number box, converting its
        /// value with an int cast. Errors are only logged, so the editor keeps its previous count.
        /// </summary>
        private void Tbn_Number_ValueChanged(object sender, RoutedPropertyChangedEventArgs<string> e)
        {
            try
            {
                _targetCount = (int)tbn_Number.Value;
                PlanNameCustom.UpdateCount(_targetCount);
            }
            catch (Exception ex)
            {
                Log4NetHelper.Log.Error("计划界面改变数量", ex);
            }
        }
    }
}
