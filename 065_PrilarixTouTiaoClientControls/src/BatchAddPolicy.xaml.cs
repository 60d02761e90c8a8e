/*
 * Collects the settings for one or more new policies from a popup form and turns them into a list
 * of BatchAddPolicyGridItem rows, one row per generated or typed name, with every row sharing the
 * same budget, bidding, date, schedule and creative settings. The host prepares the form through
 * the properties and the SetValue overloads. The marketing-purpose overload shows or hides
 * sections by campaign type. The list overload loads an existing row and switches the form to
 * single-name edit mode, and the parameterless one resets the custom name list. GetValue, also
 * reached through ResultFilter, checks the names and then each sub-module in order, and stops at
 * the first failure.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.SmartAdd.Modules.Policy;
using Prilarix.TouTiao.Client.Controls.Target.Control.Custom;
using Prilarix.TouTiao.Client.Controls.Target.Control.IdeaType;
using SDKFToutiao = QuaveNor.Toutiao;
using SdkFToutiao = QuaveNor.Toutiao;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AddNameCustom = Prilarix.QianChuan.Client.Controls.Common.AddName.AddNameCustom;
using AddNameDynamic = Prilarix.QianChuan.Client.Controls.Common.AddName.AddNameDynamic;
using ResultType = Prilarix.TouTiao.Client.Controls.Models.ResultState;
using StringHelper = Prilarix.TouTiao.Client.Common.StringHelper;


namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    ///  批量新建策略
    /// </summary>
    public partial class BatchAddPolicy : UserControlPopup, IResultFilter<List<BatchAddPolicyGridItem>>
    {
        #region TextBox_Number ValueChanged
        /// <summary>
        /// Last value of the count box, starting at 1. The parameterless SetValue uses it to size
        /// the custom name list, so the ValueChanged handler keeps it in step with TextBox_Number.
        /// </summary>
        private int getTextBoxNumberValue { get; set; } = 1;
        #endregion
        #region 参数
        /// <summary>
        /// 营销目的
        /// </summary>
        public SDKFToutiao.EMarketingPurpose mMarketingPurpose { get; set; } = SDKFToutiao.EMarketingPurpose.保量成本;
        /// <summary>
        /// 营销场景
        /// </summary>
        public EBatchAddLanding mLandingType { get; set; }
        /// <summary>
        /// 策略名称组
        /// </summary>
        public Dictionary<string, bool> DicEditorName { get; set; }
        /// <summary>
        /// 三级行业Id
        /// </summary>
        public int? ThirdIndustryId { get; set; }
        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccoundId { get; set; }
        /// <summary>
        /// Campaign type, read by GetValue and by SetValue(EMarketingPurpose). It has to be
        /// assigned before that overload is called, or the shown sections follow the previous type.
        /// </summary>
        public SDKFToutiao.ECampaignType mGroupType { get; set; }
        /// <summary>
        /// 计划提交参数
        /// </summary>
        private Dictionary<long, string> GroupDataDictionary = new Dictionary<long, string>();
        /// <summary>
        /// GetValue builds both its failures and its success through this instance.
        /// </summary>
        public Result<List<BatchAddPolicyGridItem>> Result { get; private set; } = new Result<List<BatchAddPolicyGridItem>>();

        #endregion
        public BatchAddPolicy()
        {
            InitializeComponent();
            ModuleBudget.JwGroupBox_BudgetMode.ItemsText = "Text_BudgetMode_DailyBudget";
            // Keeps the cached count and the number of custom name rows in step with the count
            // box. The cast drops any fraction, and errors are logged rather than rethrown, so a
            // bad value does not break the form.
            TextBox_Number.ValueChanged += (s, e) =>
            {
                try
                {
                    getTextBoxNumberValue = (int)TextBox_Number.Value;
                    PlanNameCustom.UpdateCount(getTextBoxNumberValue);
                    PlanNameCustom.SetTextAccNameVisibility(Visibility.Collapsed);
                }
                catch (Exception ex)
                {
                    logger.Error("TextBox_Number ValueChanged", ex);
                }
            };

            JwGroupBox_NameType.Selected += JwGroupBox_NameType_Selected;
            // Hides flow control for bid key 1. GetValue reads the flow control mode only when the
            // key is 0.
            JwGroupBox_SmartBidType.SelectionChanged += (s, e) =>
            {
                JwGroupBox_FlowControlMode.Visibility = JwGroupBox_SmartBidType.GetSelectedKey<int>() == 1 ? Visibility.Collapsed : Visibility.Visible;
            };
            // The two industry buttons keep ThirdIndustryId and JwTextBox_IdeaType together.
            this.JwButton_Select.Click += JwButton_Select_Click;
            this.JwButton_Delete.Click += JwButton_Delete_Click;
            ModuleBudget.JwGroupBox_BudgetMode.ItemsText = "Text_BudgetMode_DailyBudget";
        }


        /// <summary>
        /// 重写结果过滤器
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        #region 筛选模块
        /// <summary>
        /// 委托执行命名模式的切换
        /// </summary>
        /// <param name="a"></param>
        private void JwGroupBox_NameType_Selected(KeyValueItem a)
        {
            //判断选中动态还是自定义，展示不同的界面
            if (string.Equals(a.Key.ToString(), "Key_NamePattern_Dynamic"))   //动态
            {
                // The key is compared as a string, so any key other than Key_NamePattern_Dynamic
                // shows the custom editor. GetValue checks the same key to decide which editor to
                // read.
                PlanNameDynamic.Visibility = Visibility.Visible;
                PlanNameCustom.Visibility = Visibility.Collapsed;
            }
            else   //自定义
            {
                PlanNameDynamic.Visibility = Visibility.Collapsed;
                PlanNameCustom.Visibility = Visibility.Visible;
            }
        }

        #endregion

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<List<BatchAddPolicyGridItem>> GetValue()
        {
            // The count only matters in dynamic naming, where it sets how many numbered names are
            // made. The landing type description fills the landing page placeholder.
            int number = (int)TextBox_Number.Value;
            string getVistogramLandingTypeResult = mLandingType.ToDesc();
            List<string> lstName = new List<string>();
            // The add panel is visible while creating new policies. SetValue(List) hides it after
            // loading a row, and the single edit name is used instead.
            if (StackPanel_AddDisplay.Visibility == Visibility.Visible)
            {
                if (JwGroupBox_NameType.GetSelectedKey().ToString().Equals("Key_NamePattern_Dynamic"))
                {
                    string replaceStr = PlanNameDynamic.GetText();
                    if (string.IsNullOrEmpty(replaceStr))
                    {
                        return Result.Fail("Tips_ErrorMessage_InputToExtractAccountName");
                    }
                    // The landing page, day and hour placeholders are replaced once, before the
                    // loop, so every name in the batch gets the same time stamp. Only the number
                    // placeholder changes from name to name.
                    replaceStr = replaceStr.Replace(AddNameDynamic.ShortLandingPageKey, getVistogramLandingTypeResult)
                    .Replace(AddNameDynamic.DayKey, DateTime.Now.ToString(AddNameDynamic.DayKeyFormat))
                    .Replace(AddNameDynamic.HourKey, DateTime.Now.ToString(AddNameDynamic.HourKeyFormat));
                    // Numbering starts at 1: with a count of 3 the number placeholder becomes 1,
                    // then 2, then 3. A count of 0 makes no names and ends in the empty-list
                    // failure below.
                    for (int i = 0; i < number; i++)
                    {
                        string name = replaceStr.Replace(AddNameDynamic.NumberKey, (i + 1).ToString());
                        name = StringHelper.ReplaceSpecialChar(name);
                        // The limit is 50 bytes in Encoding.Default, measured after special
                        // characters are replaced, so characters that take several bytes use up
                        // the limit faster. The failure text is the resource key followed directly
                        // by the offending name.
                        if (System.Text.Encoding.Default.GetByteCount(name) > 50)
                        {
                            return Result.Fail("Tips_ErrorName_SizeLarge" + name);
                        }
                        lstName.Add(name);
                    }
                }
                else
                {
                    // Custom names come grouped by key, and every entry of every group becomes one
                    // policy. A single empty entry fails the whole batch. Only the edit branch
                    // below checks names against DicEditorName.
                    Dictionary<object, List<string>> dicText = PlanNameCustom.GetText();
                    foreach (KeyValuePair<object, List<string>> keyValuePair in dicText)
                    {
                        foreach (string item in keyValuePair.Value)
                        {
                            if (string.IsNullOrEmpty(item))
                            {
                                return Result.Fail("Tips_UnNamed");
                            }
                            string newName = StringHelper.ReplaceSpecialChar(item);
                            if (System.Text.Encoding.Default.GetByteCount(newName) > 50)
                            {
                                return Result.Fail("Tips_ErrorName_SizeLarge" + newName);
                            }
                            lstName.Add(newName);
                        }
                    }
                }
            }
            else
            {
                // Edit mode yields exactly one name. DicEditorName must be assigned before this
                // path runs, and a name already present as a key fails whatever its bool value is.
                string policyName = TextBox_EditorName.Text;
                if (string.IsNullOrEmpty(policyName))
                {
                    return Result.Fail("Tips_ErrorMessage_InputToExtractAccountName");
                }
                string newName = StringHelper.ReplaceSpecialChar(policyName);
                if (System.Text.Encoding.Default.GetByteCount(newName) > 50)
                {
                    return Result.Fail("Tips_ErrorName_SizeLarge" + newName);
                }
                if (DicEditorName.ContainsKey(newName))
                {
                    return Result.Fail("Tips_Name_IsExist" + newName);
                }
                lstName.Add(newName);
            }
            // Reached with an empty list when the dynamic count is 0 or the custom editor returns
            // no entries.
            if (lstName.Count <= 0)
                return Result.Fail("Tips_Options_IsValidity");

            // The shared settings are gathered once into this template and copied into each named
            // row below.
            BatchAddPolicyGridItem parmeterSource = new BatchAddPolicyGridItem();

            #region 智能放量开关
            // When SetValue(EMarketingPurpose) has hidden the panel, the switch stays unset. Key 0
            // means open and any other key means closed, the reverse of the mapping in
            // SetValue(List).
            if (StackPanel_IntelligentFlowSwitch.Visibility == Visibility.Visible)
                parmeterSource.IntelligentFlowSwitch = JwGroupBox_IntelligentFlowSwitch.GetSelectedKey<int>() == 0 ? "Key_Open" : "Key_Close";
            #endregion

            #region 预算
            // Each sub-module result is checked in turn, and only its first failure message is
            // passed on.
            Result<ModelBudgetType> BudgetResult = ModuleBudget.GetValue();
            if (BudgetResult.State != ResultType.Success)
            {
                return Result.Fail(BudgetResult.Fails[0]);
            }
            parmeterSource.BudgetData = new ModelBudgetType()
            {
                BudgetType = BudgetResult.Data.BudgetType,
                Budget = BudgetResult.Data.Budget,
            };
            #endregion

            #region 竞价模式
            // Key 0 is OCPX and uses the chosen flow control mode. Any other key is 常规竞价 with
            // DeliveryMode 不勾选. Key 1 also sets AdjustCpa to 1; otherwise AdjustCpa keeps its
            // default.
            parmeterSource.SmartBidType = JwGroupBox_SmartBidType.GetSelectedKey<int>() == 0 ? SdkFToutiao.EAutoBidType.OCPX : SdkFToutiao.EAutoBidType.常规竞价;
            if (JwGroupBox_SmartBidType.GetSelectedKey<int>() == 0)
                parmeterSource.DeliveryMode = (SDKFToutiao.EGroupPutInSpeedType)JwGroupBox_FlowControlMode.GetSelectedKey<int>();
            else
                parmeterSource.DeliveryMode = SDKFToutiao.EGroupPutInSpeedType.不勾选;
            if (JwGroupBox_SmartBidType.GetSelectedKey<int>() == 1)
            {
                parmeterSource.AdjustCpa = 1;
            }

            #endregion

            #region 投放日期
            var deliveryDateResult = ModuleDeliveryDate.GetValue();
            if (deliveryDateResult.State != ResultType.Success)
            {
                return Result.Fail(deliveryDateResult.Fails[0]);
            }
            parmeterSource.DeliveryDateData = new ModelDeliveryDate()
            {
                StartDate = deliveryDateResult.Data.StartDate,
                EndDate = deliveryDateResult.Data.EndDate,
                scheduletype = deliveryDateResult.Data.scheduletype,
            };
            #endregion

            #region 时间段
            Result<ModuleScheduleValue> modelScheduleResult = ModuleScheduleSelect.GetValue();
            if (modelScheduleResult.State != ResultType.Success)
            {
                return Result.Fail(modelScheduleResult.Fails[0]);
            }
            // A missing schedule or an empty one counts as all hours selected.
            if (modelScheduleResult.Data == null || modelScheduleResult.Data.Schedule == null || modelScheduleResult.Data.Schedule.Count == 0)
            {
                parmeterSource.IsAllScheduleTime = true;
            }
            else //按照自定义
            {
                // Starts as all hours and turns false at the first hour value of 0, which leaves
                // both loops. For example, a day whose hours read 1, 1, 0 gives false, while hours
                // that are all non-zero keep it true.
                parmeterSource.IsAllScheduleTime = true;
                foreach (var item in modelScheduleResult.Data.Schedule)
                {
                    foreach (var hour in item.Hour)
                    {
                        if (hour == 0)
                        {
                            parmeterSource.IsAllScheduleTime = false;
                        }
                        if (parmeterSource.IsAllScheduleTime == false)
                        {
                            break;
                        }
                    }
                    if (parmeterSource.IsAllScheduleTime == false)
                    {
                        break;
                    }
                }
            }
            // The schedule is passed on even when IsAllScheduleTime is true. It is null when the
            // module returned no data.
            parmeterSource.ScheduleData = new ModuleScheduleValue()
            {
                Schedule = modelScheduleResult.Data?.Schedule
            };
            #endregion

            #region 动态创意开关
            // Only advanced creative campaigns carry the switch; other types leave it unset even
            // when the box is visible. A null selection stays null.
            if (mGroupType == SDKFToutiao.ECampaignType.ADVANCED_CREATIVE) //如果账户是程序化账户 则添加这个字段
            {
                parmeterSource.DynamicCreativeSwitch = GroupBox_DynamicCreativeSwitch.GetSelectedKeys<int>()?.Select(s => (SDKFToutiao.EDynamicCreativeSwitch)s).ToArray();
            }
            #endregion

            #region 原生项目预设
            //创意来源  
            if (string.IsNullOrEmpty(JwTextBox_Source.Text) || JwTextBox_Source.Text.Length < 2 || JwTextBox_Source.Text.Length > 10)
            {
                // The creative source must be 2 to 10 characters long, counted as string length
                // rather than the byte limit used for names.
                return Result.Fail("Err_SourceText1");
            }
            // From here on the values are taken as they stand. The comment and video keys are read
            // whether or not their boxes are visible, the display mode is fixed to 关闭, and the
            // industry id comes from the last dialog selection.
            parmeterSource.IdeaSource = JwTextBox_Source.Text;
            //广告评论
            parmeterSource.IsCommentDisable = GroupBox_IsCommentDisable.GetSelectedKey<int>();
            //是否展示下载视频
            parmeterSource.AdDownloadStatus = GroupBox_IsVideo.GetSelectedKey<int>();
            //展示下载视频 默认关闭
            parmeterSource.CreativeDisplayMode = SDKFToutiao.EDisplayMode.关闭;
            //三级行业
            parmeterSource.IndustryData = new ThirdIndustryData()
            {
                Id = ThirdIndustryId,
                Desc = JwTextBox_IdeaType.Text,
            };
            //新添加的智能标题
            parmeterSource.IdeaTag = CustomInput_IdeaTag.GetValue().Data;

            #endregion
            // Makes one row per name, in name order. Budget, date, the schedule wrapper and
            // industry get new objects for each row, while the other fields are assigned straight
            // from the template.
            List<BatchAddPolicyGridItem> dataSource = new List<BatchAddPolicyGridItem>();
            for (int i = 0; i < lstName.Count; i++)
            {
                BatchAddPolicyGridItem batchAddPolicyGridItem = new BatchAddPolicyGridItem();
                batchAddPolicyGridItem.PolicyName = lstName[i];
                batchAddPolicyGridItem.IntelligentFlowSwitch = parmeterSource.IntelligentFlowSwitch;
                batchAddPolicyGridItem.BudgetData = new ModelBudgetType()
                {
                    Budget = parmeterSource.BudgetData.Budget,
                    BudgetType = parmeterSource.BudgetData.BudgetType,
                };
                batchAddPolicyGridItem.SmartBidType = parmeterSource.SmartBidType;
                batchAddPolicyGridItem.DeliveryMode = parmeterSource.DeliveryMode;
                batchAddPolicyGridItem.AdjustCpa = parmeterSource.AdjustCpa;
                batchAddPolicyGridItem.DeliveryDateData = new ModelDeliveryDate()
                {
                    EndDate = parmeterSource.DeliveryDateData.EndDate,
                    scheduletype = parmeterSource.DeliveryDateData.scheduletype,
                    StartDate = parmeterSource.DeliveryDateData.StartDate,
                };
                batchAddPolicyGridItem.ScheduleData = new ModuleScheduleValue()
                {
                    Schedule = parmeterSource.ScheduleData.Schedule,
                };
                batchAddPolicyGridItem.IsAllScheduleTime = parmeterSource.IsAllScheduleTime;
                batchAddPolicyGridItem.DynamicCreativeSwitch = parmeterSource.DynamicCreativeSwitch;
                batchAddPolicyGridItem.IdeaSource = parmeterSource.IdeaSource;
                batchAddPolicyGridItem.IsCommentDisable = parmeterSource.IsCommentDisable;
                batchAddPolicyGridItem.AdDownloadStatus = parmeterSource.AdDownloadStatus;
                batchAddPolicyGridItem.CreativeDisplayMode = parmeterSource.CreativeDisplayMode;
                batchAddPolicyGridItem.IndustryData = new ThirdIndustryData()
                {
                    Id = parmeterSource.IndustryData.Id,
                    Desc = parmeterSource.IndustryData.Desc,
                };
                batchAddPolicyGridItem.IdeaTag = parmeterSource.IdeaTag;
                dataSource.Add(batchAddPolicyGridItem);
            }
            return Result.Success(dataSource);
        }
        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="datas"></param>
        public void SetValue(List<BatchAddPolicyGridItem> datas)
        {
            // An empty list resets the custom name editor to one blank entry and leaves the panels
            // as they are.
            if (datas.Count <= 0)
            {
                PlanNameCustom.UpdateItems(new List<KeyValueItem>() { new KeyValueItem() { Key = AddNameCustom.CustomName, Value = "", Tag = "" } });
                PlanNameCustom.SetTextAccNameVisibility(Visibility.Collapsed);
                return;
            }
            // Every item writes to the same controls, so with several items the last one's values
            // remain. Loading any item switches the form to edit mode, which GetValue then reads
            // through TextBox_EditorName.
            foreach (BatchAddPolicyGridItem item in datas)
            {
                #region 基本设置
                TextBox_EditorName.Text = item.PolicyName;
                StackPanel_EditorDisplay.Visibility = Visibility.Visible;
                StackPanel_AddDisplay.Visibility = Visibility.Collapsed;

                #region 智能放量开关
                // Values other than Key_Open and Key_Close, null included, leave the switch
                // unchanged.
                if (!string.IsNullOrEmpty(item.IntelligentFlowSwitch) && item.IntelligentFlowSwitch == "Key_Open")
                    JwGroupBox_IntelligentFlowSwitch.SetSelectedByKey<int>(0);
                else if (!string.IsNullOrEmpty(item.IntelligentFlowSwitch) && item.IntelligentFlowSwitch == "Key_Close")
                    JwGroupBox_IntelligentFlowSwitch.SetSelectedByKey<int>(1);
                #endregion
                // Selects the bid key equal to the enum's integer value. Flow control is restored
                // only for OCPX and is hidden otherwise.
                JwGroupBox_SmartBidType.SetSelectedByKey<int>((int)item.SmartBidType);
                if (item.SmartBidType == SDKFToutiao.EAutoBidType.OCPX)
                {
                    JwGroupBox_FlowControlMode.SetSelectedByKey<int>((int)item.DeliveryMode);
                }
                else //AdjustCpa = 1, //智能调整oCPx
                {
                    JwGroupBox_FlowControlMode.Visibility = Visibility.Collapsed;
                }

                #region 预算方式
                ModuleBudget.SetValue(new ModelBudgetType() { Budget = item.BudgetData.Budget, BudgetType = item.BudgetData.BudgetType });
                #endregion

                #region 投放日期
                ModuleDeliveryDate.SetValue(new ModelDeliveryDate() { scheduletype = item.DeliveryDateData.scheduletype, EndDate = item.DeliveryDateData.EndDate, StartDate = item.DeliveryDateData.StartDate });
                #endregion


                #endregion

                #region 投放时间
                // Schedule, creative source, comment, video and industry text follow.
                // AdDownloadStatus is read through Value, so it must not be null here. Only the
                // industry description is written back, and ThirdIndustryId keeps what it held.
                ModuleScheduleSelect.SetValue(new ModuleScheduleValue()
                {
                    Schedule = item.ScheduleData.Schedule,
                });
                #endregion

                #region 原生预设
                //创意来源
                JwTextBox_Source.Text = item.IdeaSource;
                //广告评论  0是开启，1是关闭
                GroupBox_IsCommentDisable.SetSelectedByKey<int>(item.IsCommentDisable);
                //是否展示下载视频
                GroupBox_IsVideo.SetSelectedByKey<int>(item.AdDownloadStatus.Value);
                //三级行业
                JwTextBox_IdeaType.Text = item.IndustryData.Desc;
                //新添加的智能标题
                if (item.IdeaTag == null)
                {
                    CustomInput_IdeaTag.SetValue(null);
                }
                else
                {
                    CustomInput_IdeaTag.SetValue(item.IdeaTag);
                }
                #endregion
                // Dynamic creative keys are restored only when present, as the integer values of
                // the enum entries.
                if (item.DynamicCreativeSwitch != null)
                {
                    GroupBox_DynamicCreativeSwitch.SetSelectedByKey<int>(item.DynamicCreativeSwitch?.Select(s => (int)s)?.ToArray());
                }
            }
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="eMarketingPurpose"></param>
        public void SetValue(SDKFToutiao.EMarketingPurpose eMarketingPurpose)
        {
            // Stored so the visibility rules below can use it; GetValue does not read it directly.
            mMarketingPurpose = eMarketingPurpose;

            //基本设置
            ModuleBudget.MarketingMode(eMarketingPurpose);
            //（预算不足是否自动提升）选择优质线索后 互换按钮修改为线索成本，选择保量转化量修改转化量  
            if (eMarketingPurpose == SDKFToutiao.EMarketingPurpose.保量成本)
            {
                // 保量成本 gets its own set of bid type items, and every other purpose gets the longer
                // set.
                JwGroupBox_SmartBidType.ItemsText = "发起转化量出价,Key_SmartBidType_Button01,转化类出价(OCPM),Key_SmartBidType_Button02";
            }
            else
            {
                JwGroupBox_SmartBidType.ItemsText = "Key_SmartBidType_Button03,Key_SmartBidType_Button01,Key_SmartBidType_Button02,Key_SmartBidType_Button03,Key_SmartBidType_Button04";
            }

            #region 程序化组类型显示
            // The intelligent flow switch shows only for campaigns that are not NORMAL and whose
            // purpose is not 保量成本. GetValue fills the switch only while it is shown.
            if (mGroupType == SDKFToutiao.ECampaignType.NORMAL)
            {
                StackPanel_IntelligentFlowSwitch.Visibility = Visibility.Collapsed;
            }
            else if (mMarketingPurpose != SDKFToutiao.EMarketingPurpose.保量成本)
            {
                StackPanel_IntelligentFlowSwitch.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanel_IntelligentFlowSwitch.Visibility = Visibility.Collapsed;
            }
            if (mGroupType == SDKFToutiao.ECampaignType.ADVANCED_CREATIVE)  //如果账户是程序化账户 就添加流量控制
            {
                //程序化账户显示以下字段
                JwGroupBox_FlowControlMode.ItemsText = "Key_FlowControlMode_ChengXu";
            }
            else
            {
                //程序化账户不显示以下字段
                JwGroupBox_FlowControlMode.ItemsText = "Key_FlowControlMode";
            }
            #endregion

            #region 原生项目隐藏动态创意开关


            // Normal campaigns show the video box and hide dynamic creative, and all other types
            // do the reverse. GetValue still reads dynamic creative only for ADVANCED_CREATIVE.
            if (mGroupType == SDKFToutiao.ECampaignType.NORMAL)
            {
                GroupBox_DynamicCreativeSwitch.Visibility = Visibility.Collapsed;
                GroupBox_IsVideo.Visibility = Visibility.Visible;
            }
            else
            {
                GroupBox_DynamicCreativeSwitch.Visibility = Visibility.Visible;
                GroupBox_IsVideo.Visibility = Visibility.Collapsed;
            }
            #endregion

        }
        /// <summary>
        /// 设置值
        /// </summary>
        public void SetValue()
        {
            // Resets the custom editor to one blank entry, then sizes it to the cached count so it
            // matches the count box.
            PlanNameCustom.UpdateItems(new List<KeyValueItem>() { new KeyValueItem() { Key = AddNameCustom.CustomName, Value = "", Tag = "" } });
            PlanNameCustom.UpdateCount(getTextBoxNumberValue);
            PlanNameCustom.SetTextAccNameVisibility(Visibility.Collapsed);
        }

        private void JwButton_Select_Click(object sender, RoutedEventArgs e)
        {
            // Opens the industry picker for this account. The id and text are taken only when the
            // dialog reports success and returns data, and GetValue sends both as IndustryData.
            Target.Control.IdeaType.ThirdIndustryId basicId = new Target.Control.IdeaType.ThirdIndustryId(AccoundId);
            if (ShellWindow.PopupShowDialog("Key_TargetDirect_IndustryChoices", basicId, Window.GetWindow(this)))
            {
                if (basicId.Result.Data != null)
                {
                    ThirdIndustryId = basicId.Result.Data.IndustryId;
                    JwTextBox_IdeaType.Text = basicId.Result.Data.IndustryDesc;
                }
            }
        }

        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the text and the id together keeps them in step. GetValue then sends a null
            // id and an empty description.
            JwTextBox_IdeaType.Text = "";
            ThirdIndustryId = null;
        }
    }
}
