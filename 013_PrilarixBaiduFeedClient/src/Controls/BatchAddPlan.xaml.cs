/*
 * Collects the settings for adding plans in bulk and turns them into one BatchAddRulePlanItem per
 * account, each holding the plan names to create. SetValue must run first: it stores the account
 * list used by the dynamic-name path and the id-to-name map used by the custom-name path, and it
 * fills the custom name editor. GetValue then reads the bid/budget, date, schedule, campaign-type
 * and budget-control editors in that order and returns at the first failure. Names come either
 * from a template expanded once per requested number, or from names typed per account. Changing
 * the number resizes the custom editor, and the campaign-type choice resets the bid editor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;
using Prilarix.Control;
using QuaveNor;
using EAddNameType = Prilarix.Baidu.Feed.Client.Controls.Common.AddName.AddNameTag;
using EResultState = Prilarix.Baidu.Feed.Client.Controls.ResultState;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// BatchAddPlan.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddPlan : UserControlPopup, IResultFilter<List<BatchAddRulePlanItem>>
    {
        /// <summary>
        /// Target that decides whether the campaign-type group is shown; the constructor overwrites
        /// this default.
        /// </summary>
        private EOptTarget _mOptTarget = EOptTarget.APP2;
        public BatchAddPlan(EOptTarget mOptTarget)
        {
            InitializeComponent();

            _mOptTarget = mOptTarget;

            tbn_Number.ValueChanged += tbn_Number_ValueChanged;

            JwGroupBox_NameType.Selected += JwGroupBox_NameType_Selected;
            JwGroupBox_ampaignType.Selected += JwGroupBox_ampaignType_Selected;

            UpdateAmapaignTypeVisibility();
        }

        /// <summary>
        /// 更新计划类型的显示
        /// </summary>
        private void UpdateAmapaignTypeVisibility()
        {
            // Only the APP2 target lets the user pick a campaign type; for any other target the
            // group is collapsed.
            if (_mOptTarget == EOptTarget.APP2)
            {
                JwGroupBox_ampaignType.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_ampaignType.Visibility = Visibility.Collapsed;
            }
        }

        public Result<List<BatchAddRulePlanItem>> Result { get; private set; } = new Result<List<BatchAddRulePlanItem>>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Selecting the WEB2_WAIL key switches the bid editor to Auto and labels it "出价"; the APP2
        /// key switches it to Custom with a budget label. Any other key leaves the editor as it is.
        /// </summary>
        private void JwGroupBox_ampaignType_Selected(KeyValueItem obj)
        {
            try
            {
                if (obj.EqualsKey(EOptTarget.WEB2_WAIL.ToString()))
                {
                    UpdateBid_Budget.SetValue(new MEditPriceItemEx() { Type = EEditPriceType.Auto });
                    UpdateBid_Budget.ItemsText = "出价";
                }
                else if (obj.EqualsKey(EOptTarget.APP2.ToString()))
                {
                    UpdateBid_Budget.SetValue(new MEditPriceItemEx() { Type = EEditPriceType.Custom });
                    UpdateBid_Budget.ItemsText = "预算设置";
                }
            }
            catch (Exception exp)
            {
                CLog.Logger.Error("批量添加-批量设置-批量设置-计划类型", exp);
            }
        }

        public Result<List<BatchAddRulePlanItem>> GetValue()
        {
            long number = tbn_Number.Value;

            // ObjectiveType must be set before this call, because it picks the description that
            // replaces the type keyword in a name template.
            string os = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.TradeType安卓, ObjectiveType);
            List<BatchAddRulePlanItem> re = new List<BatchAddRulePlanItem>();
            var bidResult = UpdateBid_Budget.GetValue();
            if (bidResult.State != EResultState.Success)
            {
                return Result.Fail(bidResult.Fails);
            }
            var bid = bidResult.Data;
            // Auto mode means no budget, stored as 0, and the range check is skipped; a custom
            // value must lie between 50 and 9999999.99, so 30 is rejected.
            double? budget = bid.Type == EEditPriceType.Auto ? 0 : bid.Value;
            if (budget != 0)
            {
                if (budget < 50.0 || budget > 9999999.99)
                {
                    return Result.Fail("预算小计范围必须在50~9999999.99");
                }
            }

            DateTime? startDate = null;
            DateTime? endDate = null;
            var ResultDate = Update_Date.GetValue();
            if (ResultDate.State != EResultState.Success)
            {
                return Result.Fail(ResultDate.Fails);
            }
            DateModel dateModel = ResultDate.Data;
            startDate = MyConvert.ToDateTime(dateModel.StartDate);
            // An end date of "不限" leaves endDate null, which means the plan has no end.
            if (!dateModel.EndDate.Equals("不限"))
            {
                endDate = MyConvert.ToDateTime(dateModel.EndDate);
            }

            var ResultSchedule = Update_Schedule.GetValue();
            if (ResultSchedule.State != EResultState.Success)
            {
                return Result.Fail(ResultSchedule.Fails);
            }
            ScheduleModel scheduleModel = ResultSchedule.Data;

            int campaigntype = JwGroupBox_ampaignType.GetSelectedKey<int>();
            int bgtctltype = JwGroupBox_bgtctltype.GetSelectedKey<int>();

            // The selected key is compared as text with the Dynamic tag; every other key falls
            // through to the custom per-account names.
            if (string.Equals(JwGroupBox_NameType.GetSelectedKey().ToString(), EAddNameType.Dynamic.ToString()))
            {
                string plan = PlanNameDynamic.GetText();
                //判断内容是否数据
                if (string.IsNullOrEmpty(plan))
                {
                    return Result.Fail("计划名称不能为空");
                }
                //取得名称模板
                string text = plan.Replace(ReplaceKeyWordHelper.KEY_TYPE_1, os);
                text = text.Replace(ReplaceKeyWordHelper.KEY_DATE_1, DateTime.Now.ToString("yyyyMMdd"));
                text = text.Replace(ReplaceKeyWordHelper.KEY_DATE_2, DateTime.Now.ToString("MMdd"));

                //组装计划
                foreach (var item in _acountItems)
                {
                    BatchAddRulePlanItem re_item = new BatchAddRulePlanItem()
                    {
                        AccountId = item.AccountId,
                        AccountName = item.AccountName,
                        Budget = budget,
                        CampaignType = campaigntype,
                        StartTime = startDate,
                        EndTime = endDate,
                        Schedule = scheduleModel,
                        BgtctlType = bgtctltype,

                    };

                    re_item.PlanNames = new List<string>();
                    for (int i = 0; i < number; i++)
                    {
                        // The start number is read from the digits that follow the number keyword,
                        // which the code takes to be five characters long. The text grows one
                        // character at a time until it no longer parses as a number. For example,
                        // if the keyword is followed by "3#", "3" parses to 3 and "3#" parses to
                        // 0, so lengthM is 3.
                        int xh = text.IndexOf(ReplaceKeyWordHelper.KEY_NUMBER_1);
                        int lengthM = 0;
                        for (int j = 1; j <= 100; j++)
                        {
                            // When the digits run to the end of the text, the last full slice of
                            // j-1 characters is parsed instead.
                            if (xh + 5 + j > text.Length)
                            {
                                lengthM = j > 1 ? MyConvert.ToInt(text.Substring(xh + 5, j - 1), 0) : 0;
                                break;
                            }
                            lengthM = MyConvert.ToInt(text.Substring(xh + 5, j), 0);
                            if (lengthM == 0)
                            {
                                lengthM = MyConvert.ToInt(text.Substring(xh + 5, j - 1), 0);
                                break;
                            }
                        }
                        // The keyword, the start number and "#" are replaced by i plus the start
                        // number, so a start of 3 and a count of 3 give 3, 4 and 5.
                        string reItem = text.Replace(ReplaceKeyWordHelper.KEY_NUMBER_1 + lengthM + "#", (i + lengthM).ToString());
                        reItem = StringHelper.ReplaceSpecialChar(reItem);
                        //判断名称长度
                        int pbte = System.Text.Encoding.Default.GetByteCount(reItem);
                        if (pbte > 100)
                        {
                            // One name that is too long fails the whole batch, and no partial list
                            // is returned.
                            return Result.Fail("名称不能超过30个字符：" + reItem);
                        }
                        re_item.PlanNames.Add(reItem);

                    }

                    re.Add(re_item);
                }
            }
            else
            {
                var d = PlanNameCustom.GetText();
                foreach (var item in d)
                {
                    // Keys from the custom editor are account ids as strings. The id must have
                    // been registered by SetValue, or the _dicAccount lookup throws.
                    long accountid = MyConvert.ToLong(item.Key, 0);
                    BatchAddRulePlanItem re_item = new BatchAddRulePlanItem()
                    {
                        AccountId = accountid,
                        AccountName = _dicAccount[accountid],
                        Budget = budget,
                        CampaignType = campaigntype,
                        StartTime = startDate,
                        EndTime = endDate,
                        Schedule = scheduleModel,
                        BgtctlType = bgtctltype,
                    };
                    re_item.PlanNames = new List<string>();

                    foreach (var reItem in item.Value)
                    {
                        //判断内容是否数据
                        if (string.IsNullOrEmpty(reItem))
                        {
                            return Result.Fail("计划名称不能为空");
                        }

                        //数据加工成百度定义格式
                        string endItem = StringHelper.ReplaceSpecialChar(reItem);
                        //判断名称长度
                        int pbte = System.Text.Encoding.Default.GetByteCount(endItem);
                        if (pbte > 100)
                        {
                            return Result.Fail("名称不能超过30个字符：" + endItem);
                        }
                        re_item.PlanNames.Add(endItem);
                    }
                    re.Add(re_item);
                }
            }

            return Result.Success(re);
        }

        /// <summary>
        /// Set by SetValue and read only by the dynamic-name path of GetValue.
        /// </summary>
        private List<BatchAddRulePlanItem> _acountItems = new List<BatchAddRulePlanItem>();
        /// <summary>
        /// Maps account id to name for the custom-name path; repeated ids in SetValue keep the last
        /// name.
        /// </summary>
        private Dictionary<long, string> _dicAccount = new Dictionary<long, string>();
        /// <summary>
        /// Replaces the stored accounts and rebuilds the custom editor's rows, one key-value item
        /// per entry.
        /// </summary>
        public void SetValue(List<BatchAddRulePlanItem> datas)
        {
            List<KeyValueItem> a = new List<KeyValueItem>();
            foreach (var item in datas)
            {
                a.Add(new KeyValueItem() { Key = item.AccountId.ToString(), Value = item.AccountName });
                _dicAccount[item.AccountId] = item.AccountName;
            }

            _acountItems = datas;

            PlanNameCustom.UpdateItems(a);
        }

        private void JwGroupBox_NameType_Selected(KeyValueItem k)
        {
            // Only one name editor is visible at a time, matching the branch GetValue will take.
            if (string.Equals(k.Key.ToString(), EAddNameType.Dynamic.ToString()))
            {
                PlanNameDynamic.Visibility = Visibility.Visible;
                PlanNameCustom.Visibility = Visibility.Collapsed;
            }
            else
            {
                PlanNameDynamic.Visibility = Visibility.Collapsed;
                PlanNameCustom.Visibility = Visibility.Visible;
            }
        }

        public int ObjectiveType
        { get; set; }

        private int _number = 1;
        /// <summary>
        /// 序号
        /// </summary>
        private void tbn_Number_ValueChanged(object sender, RoutedPropertyChangedEventArgs<string> e)
        {
            try
            {
                // The number box value is cast to int and passed on so that the custom editor
                // shows that many name slots per account.
                _number = (int)tbn_Number.Value;
                PlanNameCustom.UpdateCount(_number);
            }
            catch (Exception exc)
            {
                CLog.Logger.Error("批量添加-批量设置-批量设置-数字变化", exc);
            }
        }
    }
}
