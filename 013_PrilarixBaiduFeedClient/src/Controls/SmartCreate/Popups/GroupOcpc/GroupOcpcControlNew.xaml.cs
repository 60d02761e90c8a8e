/*
 * A WPF control where the user sets up a group's OCPC conversion bidding. It loads the conversion
 * names for an account, and each name carries two serialized int lists: conversion targets and
 * deep conversion targets. Picking a name fills the target combo box and shows or hides the
 * deep-optimization switch; that switch in turn drives the deep-target list. Delivery mode and
 * campaign type decide which bid boxes are visible. SetAccId, SetCkConvertName or
 * SetConverNameList must run first so the account and type fields are set. SetOcpcType writes a
 * saved OCPCType into the controls, and GetOcpcType reads the selections back out, querying the
 * conversion-tracking table.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Login.V3;
using QuaveNor.Feed.Baidu;

using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using Prilarix.SDKV3.Feed.Baidu;
using Prilarix.SDKV3.Feed.Baidu.Enum;
using System;
using System.Collections.Generic;

using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;
using ECampaignType = Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum.EType.ECampaignType;


namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups.GroupOcpc
{
    // GroupOcpcPackage is read as the BaiduFeed table instance, as Group/GroupOcpcControl does.
    using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// GroupOcpcControlNew.xaml 的交互逻辑
    /// </summary>
    public partial class GroupOcpcControlNew : UserControl
    {
        /// <summary>
        /// Invoked by SelectedDeliveryMode with false when delivery key "0" is chosen and true for
        /// any other key.
        /// </summary>
        public Action<bool> ChangeGroupOcpc;
        long _accId;
        /// <summary>
        /// Stays -1 until SetAccId or SetCkConvertName assigns it; it is cast to ESubjectType when
        /// conversion names are loaded.
        /// </summary>
        int _subType = -1;
        /// <summary>
        /// Compared with ECampaignType values by the visibility handlers. It starts at 1 and only
        /// SetAccId overwrites it; SetOcpcType uses its own parameter instead.
        /// </summary>
        int _campaignType = 1;
        /// <summary>
        /// When true, the next conversion-name change keeps the current optimize-deep selection
        /// instead of resetting it to "0". The name handler sets it back to false only when it runs
        /// to the end.
        /// </summary>
        public bool IsDirst = false;
        ModelLevel _modelLevel;
        /// <summary>
        /// Holds one item per conversion name. Tag.Key holds the serialized target list and
        /// Tag.Value holds the serialized deep-target list.
        /// </summary>
        List<JwComboBoxItem> _convList = new List<JwComboBoxItem>();
        List<JwComboBoxItem> _chooseConvList = new List<JwComboBoxItem>();
        List<JwComboBoxItem> _chooseDeepList = new List<JwComboBoxItem>();
        /// <summary>
        /// Only these columns are read for the selected name in GetOcpcType.
        /// </summary>
        static SqlColumn[] _sqlcolumn = new SqlColumn[]
        {
            GroupOcpcPackage.AppTransId,
            GroupOcpcPackage.TransFrom,
            GroupOcpcPackage.DeepTransTypes
        };
        /// <summary>
        /// The transformation type saved on the model. The first full pass of the name handler
        /// selects it as the target and then clears it, so later passes select the first target
        /// instead.
        /// </summary>
        int? _firstOcpcTransType;

        public GroupOcpcControlNew()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent because the named controls only
            // exist once it has run.
            InitEvent();
        }

        void InitEvent()
        {
            JwGroupBox_DeliveryMode.Selected += SelectedDeliveryMode;
            JwComboBox_ConvertName.SelectionChanged += JwComboBox_ConvertName_SelectionChanged;
            JwButton_Convert.Click += JwButton_Convert_Click;
            JwGroupBox_OptimizeDeepTrans.Selected += OptimizeDeepTransSelected;
            JwGroupBox_IsSkipStageOne.SelectionChanged += JwGroupBox_IsSkipStageOne_SelectionChanged;
        }

        /// <summary>
        /// 设置accId
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="modelLevel"></param>
        public void SetAccId(long accId, ModelLevel modelLevel)
        {
            _accId = accId;
            _modelLevel = modelLevel;
            // The null-conditional chain yields null when any link is missing, and then the first
            // name selection falls back to the first target.
            _firstOcpcTransType = _modelLevel?.GroupModel?.strategy?.OcpcType?.TransType;
            // modelLevel must not be null: unlike the chain above, these lines dereference it
            // directly.
            _subType = (int)modelLevel.SubjectType;
            _campaignType = (int)modelLevel.CampaignType;
            // Runs with the delivery mode that is already selected, so visibility matches the
            // campaign type set just above.
            SetDeliveryMode();
        }

        /// <summary>
        /// Loads the names for the stored _accId and _subType. Any failure is only logged;
        /// _convList is cleared by then, but the combo box keeps its previous source because
        /// SetDataSource is never reached.
        /// </summary>
        public void SetConverNameList()
        {
            try
            {
                _convList.Clear();
                // Each row becomes one item whose Tag pairs the row's target list with its
                // deep-target list.
                var list = BGroup.GetConvDataSource(_accId, (ESubjectType)_subType).Read();
                foreach (var item in list)
                {
                    JwComboBoxItem j = new JwComboBoxItem();
                    j.Tag = new KeyValueItem
                    {
                        Key = item[GroupOcpcPackage.TransTypes].ToString(),//转化目标
                        Value = item[GroupOcpcPackage.DeepTransTypes].ToString()//深度转化目标
                    };
                    j.Content = item[GroupOcpcPackage.TransName].ToString();
                    j.Key = item[GroupOcpcPackage.TransName].ToString();

                    _convList.Add(j);
                }
                JwComboBox_ConvertName.SetDataSource(_convList);
            }
            catch (Exception e)
            {
                LogWriter.Error("GetConvDataSource Faild", e);
            }
        }

        /// <summary>
        /// 获取转化名称列表
        /// </summary>
        public IEnumerable<JwComboBoxItem> GetConvertName()
        {
            return JwComboBox_ConvertName.ItemsSource;
        }

        /// <summary>
        /// Handles the optimize-deep switch. Key "0" hides the deep panel. Any other key shows the
        /// panel, sets DeepBid visibility by campaign type, and rebuilds the deep-target list from
        /// the first selected name's Tag.Value. With no name selected, the indexing throws and is
        /// only logged.
        /// </summary>
        void OptimizeDeepTransSelected(KeyValueItem value)
        {
            try
            {
                // Panel_DeepOcpc
                // 不优化深度转化，隐藏深度转化相关配置
                if (value.EqualsKey("0"))
                {
                    Panel_DeepOcpc.Visibility = Visibility.Collapsed;
                    return;
                }
                // 优化深度转化，显示深度转化相关配置
                else
                {
                    Panel_DeepOcpc.Visibility = Visibility.Visible;
                    if (_campaignType == (int)ECampaignType.推广)
                    {
                        JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
                    }

                    if (_campaignType == (int)ECampaignType.导流)
                    {
                        JwGroupBox_DeepBid.Visibility = Visibility.Visible;

                    }

                    var deepTargetList = (JwComboBox_ConvertName.GetSelectedItems()[0].Tag as KeyValueItem).Value;
                    _chooseDeepList.Clear();
                    // Example: a Value holding 3 and 5 yields items keyed "3" and "5". Each is
                    // kept only if the enum manager returns a non-empty description for it.
                    var list = deepTargetList.Deserialize<List<int>>();
                    foreach (var deepItem in list)
                    {
                        JwComboBoxItem item = new JwComboBoxItem();
                        item.Content = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.深度转化目标, deepItem);
                        item.Key = deepItem.ToString();
                        if (string.IsNullOrEmpty(item.Content.ToString()) == false)
                        {
                            _chooseDeepList.Add(item);
                        }
                    }



                    JwComboBox_DeepTarget.SetDataSource(_chooseDeepList);
                }
            }
            catch (Exception e)
            {
                LogWriter.Error("OptimizeDeepTransSelected failed", e);
            }
        }

        /// <summary>
        /// Selected keys that include 0 hide the first bid, and also the target bid for 推广.
        /// Otherwise both are shown, but only for 导流; other campaign types change nothing.
        /// </summary>
        private void JwGroupBox_IsSkipStageOne_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (JwGroupBox_IsSkipStageOne.GetSelectedKeys<int>().Contains(0))
            {
                //  API会检查bid 和ocpcBid 不用关闭 
                JwGroupBox_FirstBid.Visibility = Visibility.Collapsed;

                if (_campaignType == (int)ECampaignType.推广)
                {
                    JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                if (_campaignType == (int)ECampaignType.导流)
                {
                    JwGroupBox_FirstBid.Visibility = Visibility.Visible;
                    JwGroupBox_TargetBid.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Opens a page for the account id through the shell's default handler. A failure to start
        /// the process is only logged.
        /// </summary>
        private void JwButton_Convert_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start(new ProcessStartInfo("http://count.baidu.com/?id=" + _accId.ToString()));
            }
            catch (Exception ex)
            {
                LogWriter.Error("打开http://count.baidu.com失败", ex);
            }
        }
        /// <summary>
        /// The main chain of the control. It resets the deep switch, sets the switch's visibility
        /// from the deep list, rebuilds the targets from the target list, and picks the saved or
        /// the first target.
        /// </summary>
        private void JwComboBox_ConvertName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                _chooseConvList.Clear();
                // Putting the switch back to "0" means that a newly picked name starts without
                // deep optimization unless IsDirst asked to keep it.
                if (IsDirst == false)
                {
                    JwGroupBox_OptimizeDeepTrans.SetSelectedByKey("0");
                }
                ///  如果没有选中转化名称直接不处理
                var temp = JwComboBox_ConvertName.GetSelectedItems();
                // Only null is guarded here; an empty selection throws on the indexing below and
                // is caught and logged.
                if (temp == null)
                {
                    return;
                }

                JwComboBoxItem item = temp[0];
                if (item is null || item.Tag is null)
                {
                    return;
                }
                //// 先给转化目标和深度转化目标设置
                var tag = item.Tag as KeyValueItem;

                /// 深度转化目标
                var deepTransTypeList = tag.Value.Deserialize<List<int>>();
                // With no deep targets, both the switch and the deep panel are hidden. Otherwise
                // only the switch is shown, and the panel keeps its current state.
                if (deepTransTypeList == null || deepTransTypeList.Count == 0)
                {
                    JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Collapsed;
                    Panel_DeepOcpc.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Visible;
                }

                //  转化目标
                var transTypeList = tag.Key.Deserialize<List<int>>();

                // This early return also skips resetting IsDirst, so the flag carries over to the
                // next selection.
                if (transTypeList is null || transTypeList.Count == 0)
                {
                    JwComboBox_ConvertTarget.ClearDataSource();
                    return;
                }

                foreach (var item1 in transTypeList)
                {
                    JwComboBoxItem t = new JwComboBoxItem();
                    t.Tag = new KeyValueItem
                    {
                        Key = item1.ToString(),
                        Value = item1.ToString()
                    };

                    t.Content = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.转化目标, item1);
                    t.Key = item1.ToString();
                    // Codes without a description are dropped: targets 1 and 99, where only 1 has
                    // a description, give a single item.
                    if (t.Content != null && string.IsNullOrEmpty(t.Content.ToString()) == false)
                    {
                        _chooseConvList.Add(t);
                    }
                }

                JwComboBox_ConvertTarget.SetDataSource(_chooseConvList);

                if (_firstOcpcTransType != null)
                {
                    // SetSelectedByKey matches the int's string form against the item keys built
                    // above.
                    JwComboBox_ConvertTarget.SetSelectedByKey(_firstOcpcTransType.Value.ToString());
                    _firstOcpcTransType = null;
                }
                else
                {
                    JwComboBox_ConvertTarget.ItemsSource.First().IsSelected = true;
                }
                // Cleared so that later user-driven selections reset the deep switch again.
                IsDirst = false;
            }
            catch (Exception ex)
            {
                LogWriter.Error("JwComboBox_ConvertName_SelectionChanged", ex);
            }
        }

        /// <summary>
        /// Delivery key "0" (CPC) marks the choice as unchanged, hides skip-stage-one and first
        /// bid, and sets the bid floor. For other keys the handler adjusts the boxes per campaign
        /// type. Whichever branch runs, skip-stage-one ends up collapsed, and then the owner is
        /// notified.
        /// </summary>
        void SelectedDeliveryMode(KeyValueItem item)
        {
            try
            {
                bool changed = true;
                //优化投放效果，CPC
                if (item.EqualsKey("0"))
                {
                    changed = false;
                    JwGroupBox_IsSkipStageOne.Visibility = Visibility.Collapsed;
                    JwGroupBox_FirstBid.Visibility = Visibility.Collapsed;
                    JwTextBoxNumberDecimal_BidOpt.MinValue = 0.3M;
                    JwTextBlock_BidOpt.Text = "转化出价，单次转化出价不得低于1元";
                }
                else
                {
                    //加速模式CPM,导流
                    if (_campaignType == (int)ECampaignType.导流)
                    {
                        JwGroupBox_IsSkipStageOne.Visibility = Visibility.Visible;
                        JwGroupBox_TargetBid.Visibility = Visibility.Visible;
                        JwTextBoxNumberDecimal_BidOpt.MinValue = 0.3M;
                        JwTextBlock_BidOpt.Text = "转化出价，单次转化出价不得低于1元";
                    }
                    //加速模式，CPM,推广  （不展示跳过）
                    if (_campaignType == (int)ECampaignType.推广)
                    {
                        JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
                    }
                }
                // 跳过设置是否显示

                JwGroupBox_IsSkipStageOne.Visibility = Visibility.Collapsed;

                // The null-conditional call lets the control work when no owner has subscribed.
                ChangeGroupOcpc?.Invoke(changed);
            }
            catch (Exception ex)
            {
                LogWriter.Error("SelectedDeliveryMode Error", ex);
            }
        }


        /// <summary>
        /// Net effect: for 推广 it collapses the target bid, the deep switch and skip-stage-one. For
        /// 导流 it collapses the deep switch and skip-stage-one and shows the target bid. Any other
        /// campaign type leaves visibility untouched.
        /// </summary>
        void SetDeliveryMode()
        {
            //CPC投放方式  CPM投放方式
            var selectedDeliveryMode = JwGroupBox_DeliveryMode.GetSelectedKey<int>();

            if (_campaignType == (int)ECampaignType.推广)
            {
                if (selectedDeliveryMode == 0)
                {
                    JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
                }
                JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Collapsed;
                JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
                JwGroupBox_IsSkipStageOne.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (_campaignType == (int)ECampaignType.导流)
                {
                    if (selectedDeliveryMode == 0)
                    {
                        JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Collapsed;
                    }

                    JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Collapsed;
                    JwGroupBox_TargetBid.Visibility = Visibility.Visible;
                    JwGroupBox_IsSkipStageOne.Visibility = Visibility.Collapsed;
                }
            }
        }

        internal double GetBidOpt()
        {
            //CPC
            if (JwGroupBox_DeliveryMode.GetSelectedKey<int>() == 0)
            {
                return JwTextBoxNumberDecimal_BidOpt.Text.ToDouble();
            }
            else
            {
                return JwTextBoxNumberDecimal_Bid.Text.ToDouble();
            }
        }


        /// <summary>
        /// 设置转化名称 加载转化目标
        /// </summary>
        /// <param name="accId">账户级别ID</param>
        /// <param name="subType">账户类型</param>
        internal void SetCkConvertName(long accId, int subType)
        {
            try
            {
                _accId = accId;
                _convList.Clear();
                // The list is loaded on every call, for the account and subject type given.
                _subType = subType;
                var list = BGroup.GetConvDataSource(_accId, (ESubjectType)subType).Read();
                foreach (var item in list)
                {
                    JwComboBoxItem j = new JwComboBoxItem();
                    j.Tag = new KeyValueItem
                    {
                        Key = item[GroupOcpcPackage.TransTypes].ToString(),
                        Value = item[GroupOcpcPackage.DeepTransTypes].ToString()
                    };
                    j.Content = item[GroupOcpcPackage.TransName].ToString();
                    j.Key = item[GroupOcpcPackage.TransName].ToString();

                    _convList.Add(j);
                }
                JwComboBox_ConvertName.SetDataSource(_convList);
            }
            catch (Exception ex)
            {
                LogWriter.Error("GetConvDataSource Faild", ex);
            }
        }

        /// <summary>
        /// 获取转化设置
        /// </summary>
        /// <param name="msg">错误消息</param>
        internal OCPCType GetOcpcType(out string msg)
        {
            msg = "";

            OCPCType ocpcType = new OCPCType();
            if (string.IsNullOrEmpty(JwComboBox_ConvertName.GetSelectedKey()))
            {
                msg = "请选择转化名称";
                return null;
            }

            var selectedValues = JwComboBox_ConvertName.GetSelectedValues();
            var where = new WhereBuilder();
            where.And(GroupOcpcPackage.TransName == selectedValues[0]);

            var select = GroupOcpcPackage.Select(_sqlcolumn);
            select.WhereBuilder = where;
            // The table index comes from the conversion-tracking type and the account id. A null
            // reader falls back to an empty array, so FirstOrDefault gives the default item
            // instead of a call on null.
            var row = (select.ExecuteDataReader(DBKeyHelper.GetTableIndex((int)EBaiduFeedType.转化跟踪, _accId))?.Read() ?? new DataReaderItem[0]).FirstOrDefault();
            if (row.Data is null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(JwComboBox_ConvertTarget.GetSelectedKey()))
            {
                msg = "请选择转化目标";
                return null;
            }


            // These casts expect the columns to hold long and int values, or null.
            ocpcType.AppTransId = (long?)row[GroupOcpcPackage.AppTransId];
            ocpcType.TransFrom = (int?)row[GroupOcpcPackage.TransFrom];
            ocpcType.OcpcBid = JwTextBoxNumberDecimal_BidOpt.Text.ToDouble();
            ocpcType.TransType = JwComboBox_ConvertTarget.GetSelectedKey<int>();

            // Delivery key 1 maps to PayMode 1, and any other key, including 0, maps to PayMode 2.
            if (JwGroupBox_DeliveryMode.GetSelectedKey<int>() == 1)
            {
                ocpcType.PayMode = 1;
            }
            else
            {
                ocpcType.PayMode = 2;
            }



            //  CPM
            ocpcType.OptimizeDeepTrans = false;
            // Defaults used when deep optimization is off. The stored deep list still supplies
            // DeepTransType: a row holding 7 and 9 gives 7.
            ocpcType.DeepOcpcBid = 0.4;
            if (string.IsNullOrEmpty((string)row[GroupOcpcPackage.DeepTransTypes]) == false)
            {
                var list = ((string)row[GroupOcpcPackage.DeepTransTypes]).Deserialize<List<int>>();
                if (list != null && list.Count > 0)
                {
                    ocpcType.DeepTransType = list[0];
                }
            }


            // CPM 时在进行判断
            if (JwGroupBox_OptimizeDeepTrans.Visibility == Visibility.Visible && JwGroupBox_OptimizeDeepTrans.GetSelectedKey().ToString().Equals("1"))
            {
                // These values override the defaults only when the switch is visible and set to
                // "1". A hidden switch keeps the row-derived values and the 0.4 bid.
                ocpcType.OptimizeDeepTrans = true;
                ocpcType.DeepTransType = JwComboBox_DeepTarget.GetSelectedKey().ToInt();
                ocpcType.DeepOcpcBid = JwTextBoxNumberDecimal_DeepBid.Text.ToDouble();
            }
            return ocpcType;
        }
        /// <summary>
        /// 绑定转化类型
        /// </summary>
        /// <param name="convertName">转化名称</param>
        /// <param name="accId">账户ID</param>
        /// <param name="subType">账户类型</param>
        /// <param name="campaignType">计划类型</param>
        /// <param name="modelLevel">模型级别</param>
        internal void SetOcpcType(OCPCType convertName, long accId, int subType, int campaignType = 1, int modelLevel = 1)
        {
            // A null OCPCType leaves every control as it was. Otherwise TransType and TransFrom
            // must have values, since .Value is read on both below.
            if (convertName == null)
            {
                return;
            }
            // Visibility here follows the campaignType and modelLevel arguments, not the fields
            // set by SetAccId.
            if (campaignType == (int)ECampaignType.推广)
            {
                if (modelLevel == (int)EModelLevel.广告创意级别)
                {
                    JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
                }
            }


            else if (campaignType == (int)ECampaignType.导流)
            {
                if (modelLevel == (int)EModelLevel.广告创意级别)
                {
                    JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Collapsed;
                    JwGroupBox_TargetBid.Visibility = Visibility.Visible;
                }
                else
                {
                    JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Visible;
                }
            }


            var aId = accId;
            // The helper's name list replaces the combo source only when it is non-empty;
            // otherwise the existing source stays and the selection below is tried against it.
            var convertNameList = SmartCreateOperationHelper.GetConvertName(aId, convertName.TransType.Value, convertName.TransFrom.Value, subType);

            if (convertNameList != null && convertNameList.Count > 0)
            {
                JwComboBox_ConvertName.SetDataSource(convertNameList);
            }

            JwComboBox_ConvertName.SetSelectedByKey(convertName.AppTransId.ToString());

            ///  查询是否开启优化深度转会   在开启优化深度转化之后保存的深度转化类型才是有效的
            var v = SmartCreateOperationHelper.GetConvertDeepTarget(accId, convertName.AppTransId);

            ////////////////////////////////转化目标的深度转化优化//////////////////////////////

            JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Collapsed;
            Panel_DeepOcpc.Visibility = Visibility.Collapsed;
            // The deep section starts collapsed. It is shown when the saved type has
            // OptimizeDeepTrans set, or when the helper result's key equals "btdone" ignoring
            // case.
            if ((convertName.OptimizeDeepTrans == true) || (v != null && v.Key.ToLower().Equals("btdone")))
            {
                JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Visible;
                // The switch and the panel mirror the saved flag: "1" with the panel visible when
                // the flag is true, "0" with the panel collapsed when it is false.
                if (convertName.OptimizeDeepTrans == true)
                {
                    JwGroupBox_OptimizeDeepTrans.SetSelectedByKey("1");
                    JwTextBoxNumberDecimal_DeepBid.Text = convertName.DeepOcpcBid.ToString();
                    Panel_DeepOcpc.Visibility = Visibility.Visible;
                }
                else
                {
                    JwGroupBox_OptimizeDeepTrans.SetSelectedByKey("0");

                    Panel_DeepOcpc.Visibility = Visibility.Collapsed;

                }

                // The deep targets come from the helper result's Value. With no result, an empty
                // source is bound instead.
                var deepTargetList = v != null ? v.Value.Deserialize<List<int>>() : null;
                var deeptoDataSource = new List<JwComboBoxItem>();
                if (deepTargetList != null)
                {
                    foreach (var deepItem in deepTargetList)
                    {
                        JwComboBoxItem item = new JwComboBoxItem();
                        item.Content = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.深度转化目标, deepItem);
                        item.Key = deepItem.ToString();
                        if (string.IsNullOrEmpty(item.Content.ToString()) == false)
                        {
                            deeptoDataSource.Add(item);
                        }
                    }

                    // Both branches bind the source, select the saved DeepTransType and, when a
                    // bid exists, rewrite it with two decimals, e.g. 1.5 becomes "1.50", replacing
                    // the unformatted text set earlier.
                    JwComboBox_DeepTarget.SetDataSource(deeptoDataSource);
                    JwComboBox_DeepTarget.SetSelectedByKey(convertName.DeepTransType.ToString());
                    if (convertName.DeepOcpcBid != null)
                    {
                        JwTextBoxNumberDecimal_DeepBid.Text = convertName.DeepOcpcBid.Value.ToString("f2");
                    }
                }
                else
                {
                    JwComboBox_DeepTarget.SetDataSource(deeptoDataSource);
                    JwComboBox_DeepTarget.SetSelectedByKey(convertName.DeepTransType.ToString());
                    if (convertName.DeepOcpcBid != null)
                    {
                        JwTextBoxNumberDecimal_DeepBid.Text = convertName.DeepOcpcBid.Value.ToString("f2");
                    }
                }
            }


        }
    }
}
