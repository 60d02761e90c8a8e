/*
 * A WPF popup control for editing one feed ad group. SetValue loads a group, looks up its plan's
 * subject and campaign type, and fills in the name, delivery mode, custom flow types, pause state,
 * delivery type, bid fields and targeting. While the user edits, selection handlers on the
 * delivery, bid type, delivery type, custom flow and subject boxes toggle panels, swap item lists
 * and change minimum bids. GetValue, which ResultFilter also reaches, writes the choices back into
 * the group object held in mGroup and wraps it in a single SelectedIndex. SetValue must run before
 * GetValue, and m_IsFtypeChanged links the custom flow handler to GetValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using LogHelper = Prilarix.Baidu.Feed.LogHelper;
using Prilarix.Baidu.Feed.Client.Common;
using System.Windows.Controls.Primitives;
using QuaveNor.Ellanix;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3;
using Prilarix.Baidu.Feed.Bll;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.Baidu.Feed.Client.Controls.Target.Models;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;
using ResultType = Prilarix.Baidu.Feed.Client.Controls.ResultState;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    ///  添加修改推广组
    /// </summary>
    public partial class GroupEditControl : UserControlPopup, IResultFilter<List<SelectedIndex<GroupEdit>>>
    {
        private List<KeyValueItem> m_FtypeList = new List<KeyValueItem>();

        /// <summary>
        /// Account id taken from the first item in SetAccountItems or the first entry in SetValue.
        /// It is used for plan lookups, for targeting and as the account of the returned result.
        /// </summary>
        public long m_AccountId { get; set; }

        /// <summary>
        /// 主题
        /// </summary>
        int m_SubjectId = 1;
        /// <summary>
        /// 推广目标类型
        /// </summary>
        int m_GoalType = 1;
        /// <summary>
        /// 推广类型
        /// </summary>
        int m_CampaginType = 1;

        /// <summary>
        /// Group loaded by SetValue. GetValue changes this same instance in place, so the object is
        /// null until SetValue has received data.
        /// </summary>
        GroupEdit mGroup = null;
        /// <summary>
        /// True once the user picks a custom flow type after the last load. SetValue's finally
        /// block resets it, so only selections made after loading ends count.
        /// </summary>
        private bool m_IsFtypeChanged = false;

        public GroupEditControl()
        {
            try
            {
                InitializeComponent();
                // Handlers are attached after InitializeComponent because the named boxes exist
                // only from then on. If this throws, the error is logged and the control stays
                // partly wired.
                JwGroupBox_Type.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(JwGroupBox_Type_SelectionChanged);
                this.JwGroupBox_Delivery.Selected += new Action<KeyValueItem>(JwGroupBox_Delivery_Selected);
                this.JwGroupBox_BidType.Selected += new Action<KeyValueItem>(JwGroupBox_BidType_Selected);
                this.JwGroupBox_CustomFlowType.Selected += new Action<KeyValueItem>(JwGroupBox_CustomFlowType_Selected);
                this.JwGroupBox_DeliveryType.Selected += new Action<KeyValueItem>(JwGroupBox_DeliveryType_Selected);
            }
            catch (Exception ex)
            {
                LogHelper.LogError("初始化推广组修改错误", ex);
            }
        }

        /// <summary>
        /// 加载推广类型
        /// </summary>
        /// <param name="items"></param>
        private void JwGroupBox_DeliveryType_Selected(KeyValueItem items)
        {
            // Key 1 loads media dictionary 1. Any other key, including one that MyConvert maps to
            // its fallback 0, loads dictionary 0.
            if (MyConvert.ToInt(items.Key, 0) == 1)
            {
                TargetControl_Target.Control_TargetCreate.Media.JwGroupBox_Media.ItemsText = LoadResource.GetMediaDict(1);
            }
            else
            {
                TargetControl_Target.Control_TargetCreate.Media.JwGroupBox_Media.ItemsText = LoadResource.GetMediaDict(0);
            }
        }
        /// <summary>
        /// 加载自定义流量类型
        /// </summary>
        private void JwGroupBox_CustomFlowType_Selected(KeyValueItem obj)
        {
            // Only records that the user changed the custom flow list. GetValue reads this flag to
            // decide whether mode 2 overwrites Ftypes.
            m_IsFtypeChanged = true;
        }
        /// <summary>
        /// 设置备案类型信息
        /// </summary>
        /// <param name="items"></param>
        public void SetAccountItems(List<QuaveNor.Ellanix.Account.AccItem> items)
        {
            try
            {
                // A null or empty list leaves m_AccountId unchanged.
                if(items==null||items.Count <= 0)
                {
                    return;
                }
                // Only the first item's Aid is used, and the rest are ignored.
                m_AccountId = items[0].Aid;
            }
            catch (Exception ex)
            {
                LogHelper.LogError("设置备案类型信息出错", ex);
            }
        }

        /// <summary>
        /// 选择竞价方式
        /// </summary>
        private void JwGroupBox_BidType_Selected(KeyValueItem items)
        {
            try
            {
                KeyValueItem pairs = items;
                // Key 3 shows the OCPC control, 1 shows the CPC panel and 2 shows the CPM panel,
                // hiding the other two in each case. Any other key leaves visibility as it was.
                if (pairs.EqualsKey("3"))
                {
                    this.GroupOcpcControl.Visibility = Visibility.Visible;
                    Panel_Cpc.Visibility = Visibility.Collapsed;
                    Panel_CPM.Visibility = Visibility.Collapsed;
                }
                else if (pairs.EqualsKey("1"))
                {
                    this.GroupOcpcControl.Visibility = Visibility.Collapsed;
                    Panel_Cpc.Visibility = Visibility.Visible;
                    Panel_CPM.Visibility = Visibility.Collapsed;
                }
                else if (pairs.EqualsKey("2"))
                {
                    this.GroupOcpcControl.Visibility = Visibility.Collapsed;
                    Panel_Cpc.Visibility = Visibility.Collapsed;
                    Panel_CPM.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError("选择竞价方式出错", ex);
            }

        }

        /// <summary>
        /// 选择推广方式
        /// </summary>
        private void JwGroupBox_Delivery_Selected(KeyValueItem items)
        {
            try
            {
                KeyValueItem pairs = items;
                // Default delivery: hides the custom flow list and the deep-link-only checkbox,
                // loads delivery-type dictionary 0 and sets the CPC minimum to 0.2.
                if (pairs.EqualsKey("0"))
                {
                    JwGroupBox_CustomFlowType.Visibility = System.Windows.Visibility.Collapsed;
                    JwTextBoxNumberDecimal_CpcBidOpt.MinValue = 0.2M;
                    TargetControl_Target.Control_TargetPackage.CheckBox_DeepLinkOnly.Visibility = Visibility.Collapsed;
                    JwGroupBox_DeliveryType.ItemsText = LoadResource.GetDeliveryDict(0);
                    GroupOcpcControl.Set_Cpc_Bid(0.2M);
                }
                else if (pairs.EqualsKey("1"))
                {
                    // Delivery 1 shows the media boxes and the deep-link checkbox and loads
                    // delivery-type dictionary 1, keeping the 0.2 minimum.
                    JwGroupBox_CustomFlowType.Visibility = System.Windows.Visibility.Collapsed;
                    TargetControl_Target.Control_TargetCreate.JwGroupBox_Media.Visibility = System.Windows.Visibility.Visible;
                    TargetControl_Target.Control_TargetPackage.CheckBox_DeepLinkOnly.Visibility = Visibility.Visible;
                    TargetControl_Target.Control_TargetCreate.Media.JwGroupBox_Media.Visibility = Visibility.Visible;

                    JwGroupBox_DeliveryType.ItemsText = LoadResource.GetDeliveryDict(1);
                    JwTextBoxNumberDecimal_CpcBidOpt.MinValue = 0.2M;
                    GroupOcpcControl.Set_Cpc_Bid(0.2M);
                }
                else if (pairs.EqualsKey("2"))
                {
                    //加载自定义流量包
                    JwGroupBox_CustomFlowType.Visibility = System.Windows.Visibility.Visible;
                    TargetControl_Target.Control_TargetPackage.CheckBox_DeepLinkOnly.Visibility = Visibility.Collapsed;
                    JwGroupBox_DeliveryType.ItemsText = LoadResource.GetDeliveryDict(0);
                    JwTextBoxNumberDecimal_CpcBidOpt.MinValue = 0.3M;
                    GroupOcpcControl.Set_Cpc_Bid(0.3M);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError("选择投放方式出错", ex);
            }
        }

        /// <summary>
        /// One Result instance serves every GetValue call, and its Fail and Success calls supply
        /// the value that is returned.
        /// </summary>
        public Result<List<SelectedIndex<GroupEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<GroupEdit>>>();

        /// <summary>
        /// 获取推广组信息
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Delegates to GetValue, so the popup host gets the same validation and output.
            return GetValue();
        }

        public Result<List<SelectedIndex<GroupEdit>>> GetValue()
        {
            try {
                // vGroup refers to mGroup itself, so fields written before a later validation
                // failure stay changed on the loaded group.
                var vGroup = mGroup;
                vGroup.GroupName = JwTextBox_Group.Text;//推广组名称
                // The limit counts bytes in the default encoding after special characters are
                // replaced, not characters. For example, 60 characters that take 2 bytes each
                // count as 120 and are rejected.
                var nameSize = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(vGroup.GroupName));
                if (nameSize <= 0 || nameSize > 100)
                {
                    return this.Result.Fail("推广组名称为1~100个字符");
                }

                // The delivery key is 0, 1 or 2, matching what SetValue selects from the loaded
                // Ftypes.
                int deliveryMode = this.JwGroupBox_Delivery.GetSelectedKey<int>();
                var customFlow = new List<int>();
                if (deliveryMode == 2)
                {
                    // customFlow is filled only in mode 2. In mode 0 it stays empty, so writing it
                    // clears Ftypes.
                    customFlow.AddRange(JwGroupBox_CustomFlowType.GetSelectedKeys<int>());
                }
                // The default mode clears Ftypes; mode 1 keeps loaded flow types 4 or 128, else
                // takes 4; the custom flow mode writes them when the user picked a custom flow type
                // after SetValue or the group was loaded in mode 1.
                bool loadedMode1 = vGroup.Ftypes != null && (vGroup.Ftypes.Contains(4) || vGroup.Ftypes.Contains(128));
                // For example, loaded Ftypes {128} in mode 1 are kept, while loaded {1} switched
                // to mode 1 become {4}.
                if (deliveryMode == 1 && !loadedMode1)
                {
                    vGroup.Ftypes = new int[] { 4 };
                }
                // For example, loaded {128} switched to mode 2 is replaced by the picked types
                // even if the list was untouched, while loaded {1} left untouched in mode 2 stays
                // {1}.
                if (deliveryMode == 0 || (deliveryMode == 2 && (this.m_IsFtypeChanged || loadedMode1)))
                {
                    vGroup.Ftypes = customFlow.ToArray();
                }
                // The price type decides which input supplies Bid. Any value other than 1, 2 or 3
                // leaves Bid as loaded.
                int priceType = this.JwGroupBox_BidType.GetSelectedKey<int>();
                switch (priceType)
                {
                    case 1: //cpc
                        // Text is parsed with 0 as the fallback, so an empty box gives a bid of 0.
                        vGroup.Bid = MyConvert.ToDouble(JwTextBoxNumberDecimal_CpcBidOpt.Text, 0);
                        break;
                    case 2: //cpm
                        vGroup.Bid = MyConvert.ToDouble(JwTextBoxNumberDecimal_CpmBidOpt.Text, 0);
                        break;
                    case 3://ocpc
                           //更新出价
                        if (Prilarix.Baidu.Feed.Bll.BPlan.GetCampaignTypeByPlanId(this.m_AccountId, vGroup.PlanId.Value) == 1)
                        {
                            vGroup.Bid = GroupOcpcControl.GetExpOcpc2Bid();
                        }
                        // The OCPC settings are validated against the current subject, and their
                        // failure messages are passed straight through.
                        var result = GroupOcpcControl.GetOcpc(this.m_SubjectId);
                        if (result.State != ResultType.Success)
                        {
                            return this.Result.Fail(result.Fails);
                        }
                        var ocpc = result.Data;
                        if (ocpc != null)
                        {
                            vGroup.Ocpc = ocpc;
                            // && binds tighter than ||, so Bid becomes 0 when pay mode is 1 with
                            // stage one skipped, or for any pay mode 2. This overrides a bid set
                            // just above.
                            if (ocpc.PayMode == 1 && ocpc.IsSkipStageOne == true
                                || ocpc.PayMode == 2)
                            {
                                vGroup.Bid = 0;
                            }
                        }
                        break;
                }

                var result2 = this.TargetControl_Target.GetValue();
                // Targeting is validated last, so a name or OCPC failure is reported before any
                // targeting failure.
                if (result2.State != ResultType.Success)
                {
                    return this.Result.Fail(result2.Fails);
                }
                var audienceData = result2.Data;
                // The audience is copied in both branches. AtpFeedId is 0 when no saved audience
                // id was chosen, otherwise it holds that id.
                if (audienceData.AudienceId == 0)
                {
                    vGroup.Audience = audienceData.Audience;
                    vGroup.AtpFeedId = 0;
                }
                else
                {
                    vGroup.AtpFeedId = audienceData.AudienceId;
                    vGroup.Audience = audienceData.Audience;
                }

                //暂停状态
                if (JwGroupBox_Pause.GetSelectedKey<string>().Equals("0"))
                {
                    vGroup.Pause = false;
                }
                else
                {
                    vGroup.Pause = true;
                }

                // The constant 9 is the same value SetValue passes as the first argument to
                // BPlan.SelectPlan.
                return Result.Success(new List<SelectedIndex<GroupEdit>>() {
                    new SelectedIndex<GroupEdit>(9,this.m_AccountId,new List<GroupEdit>(){vGroup})
                });
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported to the caller only as a generic data
                // failure.
                LogHelper.LogError("获取推广组信息出错", ex);
                return Result.Fail("数据出错");
            }
        }

        /// <summary>
        ///设置主题
        /// </summary>
        public void GetSubject(int sub)
        {
            // Only stores sub as the subject id that GetValue uses for OCPC validation and that
            // the subject handler compares against. No controls are updated.
            this.m_SubjectId = sub;
        }

        /// <summary>
        /// 推广组条件变化
        /// </summary>
        public void Group_ConditionChangedEvent(long accid, int mOptTarget, int mSubject, List<int> fType)
        {
            // Forwards to the targeting control. The subject handler calls this with the fixed
            // goal type and null flow types.
            this.TargetControl_Target.Group_TargetConditionChangedEvent(accid, mOptTarget, mSubject, fType);
        }

        public void SetTargetControl_Target(long accid, int mOptTarget, int mSubject, object fType)
        {
            // Passes fType through to the create control's subject-change handler unchanged.
            this.TargetControl_Target.Control_TargetCreate.Event_TargetSubjectChanged(accid, mOptTarget, mSubject, fType);
        }
        /// <summary>
        /// 设置推广组数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<SelectedIndex<GroupEdit>> data)
        {
            try
            {
                // Null or empty data changes nothing. Otherwise only the first entry and its first
                // group are used.
                if (data == null || data.Count == 0)
                {
                    return;
                }
                this.m_AccountId = data[0].accId;
                JwTextBox_Group.Visibility = Visibility.Visible;
                var group = data[0].keys[0];
                mGroup = group;
                // The group and plan ids are kept in the text boxes' Tag properties.
                JwTextBox_Group.Tag = group.GroupId;
                JwTextBox_Plan.Tag = group.PlanId;
                var dr = BPlan.SelectPlan(9, m_AccountId, MyConvert.ToLong(group.PlanId, 0), new Prilarix.Data.V3.SqlColumn[] { Prilarix.Data.V3.BaiduFeed.Plan.Subject }).FirstOrDefault();
                // If the plan row has data, its Subject column replaces the current subject.
                // Otherwise the previous m_SubjectId stays.
                if (dr.Data != null)
                {
                    m_SubjectId = (int)dr[Prilarix.Data.V3.BaiduFeed.Plan.Subject];
                }
                this.JwGroupBox_CustomFlowType.GetSelectedKeys<int>();

                //设置定向
                TargetControl_Target.Control_TargetPackage.TargetPackage.SetSubject(m_SubjectId);
                // m_SubjectId is already set, so a SelectionChanged raised by this call stops at
                // the handler's equality check instead of refreshing the form.
                this.JwGroupBox_Type.SetSelectedByKey<int>(m_SubjectId);
                //设置人群信息
                TargetControl_Target.Control_TargetCreate.Crowd.SetTypeBySub(m_SubjectId);

                var plan = QuaveNor.Baidu.Feed.Plan.List(m_AccountId, new long[] { MyConvert.ToLong(group.PlanId, 0) });
                if (plan.Datas != null)
                {
                    // The campaign type comes from the first plan returned, with 0 as the
                    // fallback, and is later passed to the OCPC control.
                    m_CampaginType = MyConvert.ToInt(plan.Datas[0].CampaignType, 0);
                    JwGroupBox_ampaignType.SetSelectedByKey(plan.Datas[0].CampaignType);
                }

                //是否选择了自定义流量类型
                if (group.Ftypes == null || group.Ftypes.Length == 0)
                {
                    this.JwGroupBox_Delivery.SetSelectedByKey<int>(new int[] { 0 });
                }
                else
                {
                    // Ftypes decide the delivery mode: empty or null gives 0, containing 4 or 128
                    // gives 1, and anything else gives 2. For example, {1,2} gives mode 2 with
                    // types 1 and 2 preselected.
                    if (group.Ftypes.Contains(4) || group.Ftypes.Contains(128))
                    {
                        this.JwGroupBox_Delivery.SetSelectedByKey<int>(new int[] { 1 });
                    }
                    else
                    {
                        this.JwGroupBox_Delivery.SetSelectedByKey<int>(new int[] { 2 });
                        this.JwGroupBox_CustomFlowType.SetSelectedByKey(group.Ftypes);
                    }
                }

                //是否暂停
                if (group.Pause == true)
                {
                    // A Pause of true selects "1", while false or null selects "0".
                    JwGroupBox_Pause.SetSelectedByKey(new string[] { "1" });
                }
                else
                {
                    JwGroupBox_Pause.SetSelectedByKey(new string[] { "0" });
                }

                // Only the first DeliveryType element is checked: 0 selects "0", and any other
                // value selects "1".
                if (group.DeliveryType[0] == 0)
                {
                    JwGroupBox_DeliveryType.SetSelectedByKey(new string[] { "0" });
                }
                else
                {
                    JwGroupBox_DeliveryType.SetSelectedByKey(new string[] { "1" });
                }

                // The bid type is selected first, then the stored bid goes to the box that matches
                // it.
                this.JwGroupBox_BidType.SetSelectedByKey(group.Bidtype.Value);
                switch (group.Bidtype)
                {
                    case 1://cpc
                        JwTextBoxNumberDecimal_CpcBidOpt.Text = group.Bid.ToString();
                        break;
                    case 2://cpm
                        JwTextBoxNumberDecimal_CpmBidOpt.Text = group.Bid.ToString();
                        break;
                    case 3://ocpc
                        // OCPC editing receives the settings, bid, account, group, subject,
                        // campaign type and pay mode, with a pay mode that will not convert
                        // becoming 0.
                        GroupOcpcControl.SetGroupOcpcEditing(group.Ocpc, group.Bid, this.m_AccountId, group.GroupId, group.GroupName, this.m_SubjectId, this.m_CampaginType, MyConvert.ToInt(group.Ocpc.PayMode, 0));
                        break;
                }

                //目标人群
                var TAudience = new AudienceContent();
                // AudienceId is set only for a non-null, non-zero AtpFeedId, so otherwise it keeps
                // its default.
                if (group.AtpFeedId != null && group.AtpFeedId != 0)
                {
                    TAudience.AudienceId = group.AtpFeedId.Value;
                    TAudience.Audience = group.Audience;
                }
                else
                {
                    TAudience.Audience = group.Audience;
                }
                TAudience.Audience = group.Audience;
                // The audience is stamped with the current account before it goes to targeting.
                TAudience.Audience.AccountId = this.m_AccountId;
                // The account, flow types and subject are handed to the targeting control before
                // its SetValue receives the audience.
                this.TargetControl_Target.getAccountId(m_AccountId);
                this.TargetControl_Target.SetFtypes(group.Ftypes);
                this.TargetControl_Target.GetSubject(m_SubjectId);
                this.TargetControl_Target.SetValue(TAudience);

            }
            catch (Exception ex)
            {
                LogHelper.LogError("设置推广组出错", ex);
            }
            finally
            {
                // Runs even after an error, so programmatic selections made while loading never
                // count as user flow changes.
                this.m_IsFtypeChanged = false;
            }
        }

        /// <summary>
        /// 选择推广类型
        /// </summary>
        void JwGroupBox_Type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                int obj = JwGroupBox_Type.GetSelectedKey<int>();
                // An unchanged subject returns early, which also covers the selection SetValue
                // makes itself.
                if (obj == m_SubjectId)
                {
                    return;
                }
                m_SubjectId = obj;
                // The targeting control is notified with m_GoalType, which stays at its initial
                // value in this class, and with null flow types.
                Group_ConditionChangedEvent(m_AccountId, m_GoalType, m_SubjectId, null);
                // Subjects 2 and 3 hide the object link and the e-shop crowds and use bid list 1.
                if (m_SubjectId == 3
                    || m_SubjectId == 2)
                {
                    GroupOcpcControl.ModuleObjectLink.Visibility = Visibility.Collapsed;
                    JwGroupBox_BidType.ItemsText = LoadResource.GetBidList(1);
                    TargetControl_Target.Control_TargetCreate.JwGroupBox_Eshopcrowds.Visibility = Visibility.Collapsed;
                    TargetControl_Target.Control_TargetCreate.Crowd.SetTypeBySub(m_SubjectId);
                }
                else if (m_SubjectId == 7)
                {
                    // Subject 7 shows the object link with list 0 and the e-shop crowds, and uses
                    // bid list 1.
                    this.GroupOcpcControl.ModuleObjectLink.Visibility = Visibility.Visible;
                    this.GroupOcpcControl.ModuleObjectLink.JwGroupBox_ObjectLink.ItemsText = LoadResource.GetObjectLink(0); //营销目标
                    TargetControl_Target.Control_TargetCreate.JwGroupBox_Eshopcrowds.Visibility = Visibility.Visible;
                    JwGroupBox_BidType.ItemsText = LoadResource.GetBidList(1);
                    TargetControl_Target.Control_TargetCreate.Crowd.SetTypeBySub(m_SubjectId);
                }
                else//普通推广组
                {
                    // All other subjects show the object link with list 4, use bid list 0 and hide
                    // the e-shop crowds. Every branch also refreshes crowd types for the new
                    // subject.
                    this.GroupOcpcControl.ModuleObjectLink.Visibility = Visibility.Visible;
                    this.GroupOcpcControl.ModuleObjectLink.JwGroupBox_ObjectLink.ItemsText = LoadResource.GetObjectLink(4); //营销目标
                    JwGroupBox_BidType.ItemsText = LoadResource.GetBidList(0);

                    TargetControl_Target.Control_TargetCreate.JwGroupBox_Eshopcrowds.Visibility = Visibility.Collapsed;
                    TargetControl_Target.Control_TargetCreate.Crowd.SetTypeBySub(m_SubjectId);
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError("选择推广类型出错", ex);
            }
        }
    }
}
