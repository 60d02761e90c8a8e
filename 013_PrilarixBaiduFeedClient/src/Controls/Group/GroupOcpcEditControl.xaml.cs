/*
 * A WPF user control that edits an OCPCType bid model. InitOcpcModel has to run with a non-null
 * model before GetOcpcModel, because it stores the model, the page type, the skip-stage-one flag
 * and the conversion id in fields. It then fills the delivery mode, landing link, conversion,
 * deep-conversion and monitor URL inputs. While the user edits, the event handlers show or hide
 * groups, rebuild the deep-target list and add or remove placeholders in the monitor URL text.
 * GetOcpcModel then writes the control values back into that same stored model instance and
 * returns it in a Result.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;
using LogManager = Prilarix.Baidu.Feed.Client.Log;

namespace Prilarix.Baidu.Feed.Client.Controls.Group
{
    /// <summary>
    /// GroupOcpcEditControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupOcpcEditControl : UserControl
    {
        /// <summary>链接类型 0=URL，1=模板</summary>
        public int LinkType { get; set; }

        #region ---------- 变量/构造 ----------

        /// <summary>
        /// Set only by InitOcpcModel. GetOcpcModel changes this instance in place and returns it,
        /// so the caller receives the object it passed in, not a copy.
        /// </summary>
        private OCPCType _Model;
        /// <summary>
        /// Defaults to 1 until InitOcpcModel assigns it. In this control only the values 1 and 4
        /// change behaviour; any other value leaves the affected groups as they were.
        /// </summary>
        private int _PageType = 1;// 1=编辑业务,2=编辑业务-深度优化,3=创建业务,4=创建业务-深度优化...
        /// <summary>
        /// Holds the last conversion id seen. JwComboBox_ConvertName_Selected compares against it
        /// so that selecting the same conversion again does not reset the deep-optimisation choice.
        /// </summary>
        private long? _AppTransId;
        /// <summary>
        /// Copied from the model in InitOcpcModel. Only when it is not true does choosing automatic
        /// bidding raise the bid minimum to 0.3.
        /// </summary>
        private bool? IsSkipStageOne;

        public GroupOcpcEditControl()
        {
            // The named controls are created here, so the event subscriptions below must come
            // after this call or they would dereference null fields.
            InitializeComponent();

            this.JwGroupBox_DeliveryMode.Selected += JwGroupBox_DeliveryMode_Selected;

            this.JwComboBox_ConvertName.Selected += JwComboBox_ConvertName_Selected;
            this.JwGroupBox_OptimizeDeepTrans.Selected += JwGroupBox_OptimizeDeepTrans_Selected;
            //2022-2-16 添加监控
            this.JwCheckBox_Group.Click += JwCheckBox_Group_Click;
            this.JwCheckBox_Plan.Click += JwCheckBox_Plan_Click;
            this.JwCheckBox_Idea.Click += JwCheckBox_Idea_Click;
            this.ModuleObjectLink.SelectedEvent += ModuleObjectLink_SelectedEvent;

        }

        #endregion

        /// <summary>
        /// Shows the conversion group only for link type 0; every other value hides it.
        /// </summary>
        private void ModuleObjectLink_SelectedEvent(int linkType)
        {
            if (linkType == 0)
            {
                this.JwGroupBox_ConvertName.Visibility = Visibility.Visible;
            }
            else
            {
                this.JwGroupBox_ConvertName.Visibility = Visibility.Collapsed;
            }

        }

        #region ---------- 监控变更方法 ----------
        private void JwCheckBox_Idea_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var IsChecked = this.JwCheckBox_Idea.IsChecked.Value;
                var MintiorUrl = this.JwTextBox_MintiorUel.Text;
                if (IsChecked)//选中
                {
                    // The compound assignment updates both the local copy and the text box in one
                    // step.
                    this.JwTextBox_MintiorUel.Text = MintiorUrl += "${creative_id}";
                }
                else
                {
                    if (MintiorUrl.Contains("${creative_id}"))
                    {
                        this.JwTextBox_MintiorUel.Text = MintiorUrl.Replace("${creative_id}", string.Empty);
                    }
                }

            }
            catch (Exception ex)
            {
                LogManager.Error("超链接-监控JwCheckBox_Idea_Click", ex);
            }
        }
        /// <summary>
        /// Same append/remove rule as the creative box, applied to the ${campaign_id} placeholder.
        /// </summary>
        private void JwCheckBox_Plan_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var IsChecked = this.JwCheckBox_Plan.IsChecked.Value;
                var MintiorUrl = this.JwTextBox_MintiorUel.Text;
                if (IsChecked)//选中
                {
                    this.JwTextBox_MintiorUel.Text = MintiorUrl += "${campaign_id}";
                }
                else
                {
                    if (MintiorUrl.Contains("${campaign_id}"))
                    {
                        this.JwTextBox_MintiorUel.Text = MintiorUrl.Replace("${campaign_id}", string.Empty);
                    }
                }

            }
            catch (Exception ex)
            {
                LogManager.Error("超链接-监控JwCheckBox_Plan_Click", ex);
            }
        }
        /// <summary>
        /// Same append/remove rule, applied to the ${unit_id} placeholder.
        /// </summary>
        private void JwCheckBox_Group_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var IsChecked = this.JwCheckBox_Group.IsChecked.Value;
                var MintiorUrl = this.JwTextBox_MintiorUel.Text;
                if (IsChecked)//选中
                {
                    this.JwTextBox_MintiorUel.Text = MintiorUrl += "${unit_id}";
                }
                else
                {
                    if (MintiorUrl.Contains("${unit_id}"))
                    {
                        this.JwTextBox_MintiorUel.Text = MintiorUrl.Replace("${unit_id}", string.Empty);
                    }
                }

            }
            catch (Exception ex)
            {
                LogManager.Error("超链接-监控JwCheckBox_Group_Click", ex);
            }
        }
        /// <summary>
        /// The key "notuse" hides the deep panel. Any other key shows it and sets the deep bid
        /// group by page type: hidden for 4, shown for 1, unchanged otherwise. With link type 0 the
        /// deep-target list is rebuilt from the selected conversion item.
        /// </summary>
        private void JwGroupBox_OptimizeDeepTrans_Selected(KeyValueItem item)
        {
            try
            {
                if (item.EqualsKey("notuse"))
                {
                    this.Panel_DeepOcpc.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.Panel_DeepOcpc.Visibility = Visibility.Visible;
                    if (_PageType == 4)
                    {
                        this.JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
                    }
                    if (_PageType == 1)
                    {
                        this.JwGroupBox_DeepBid.Visibility = Visibility.Visible;
                    }
                    if (this.LinkType == 0)
                    {
                        // If no conversion item is selected, the index throws and the catch logs
                        // it, leaving the panel visible and the target list unchanged.
                        var DeepJson = this.JwComboBox_ConvertName.GetSelectedItems()[0].Tag as KeyValueItem;
                        var deepIntent = DeepJson.Value;

                        // The item's Value is a JSON array of codes. For example, "[1,3]" yields
                        // the keys "1" and "3", each shown with its AppConversion description, and
                        // codes whose description is empty are dropped.
                        var deepTransTypes = MyJson.Deserialize<List<int>>(deepIntent);
                        var Targets = new List<JwComboBoxItem>();
                        foreach (var Target in deepTransTypes)
                        {
                            var ssex = new JwComboBoxItem();
                            ssex.Content = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.AppConversion, Target);
                            ssex.Key = Target.ToString();
                            if (!string.IsNullOrEmpty(ssex.Content.ToString()))
                            {
                                Targets.Add(ssex);
                            }
                        }
                        this.JwComboBox_DeepTarget.SetDataSource(Targets);
                    }

                }
            }
            catch (Exception ex)
            {
                LogManager.Error("选择优化深度转化", ex);
            }
        }

        #endregion

        #region ---------- 业务Json追踪 ----------

        /// <summary>
        /// Returns at once when the chosen key equals the stored id. InitOcpcModel stores the
        /// model's id before selecting it, so if selecting by key raises this event, it ends here.
        /// </summary>
        private void JwComboBox_ConvertName_Selected(JwComboBoxItem item)
        {
            try
            {
                if (this._AppTransId.HasValue)
                {
                    if (this._AppTransId.Value.ToString().Equals(item.Key))
                    {
                        return;
                    }
                }

                // The id is recorded before the Tag check, so an item without a KeyValueItem tag
                // still counts as seen and will not be handled again.
                this._AppTransId = MyConvert.ToLong(item.Key);

                var aj = item.Tag as KeyValueItem;

                if (aj == null)
                {
                    return;
                }

                var deepIntent = aj.Value.ToString();

                var deepTransTypes = MyJson.Deserialize<List<int>>(deepIntent);

                // With no deep codes, the deep-optimisation choice is hidden. Otherwise it is
                // shown and reset to "notuse", so a newly chosen conversion starts without deep
                // optimisation.
                if (deepTransTypes == null || deepTransTypes.Count == 0)
                {
                    this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Visible;
                    this.JwGroupBox_OptimizeDeepTrans.SetSelectedByKey("notuse");
                }


            }
            catch (Exception ex)
            {
                LogManager.Error("业务聚合选择JwComboBox_ConvertName_Selected出错", ex);
            }
        }

        #endregion

        #region ---------- 投放方式选择变更 ----------

        /// <summary>
        /// The conversion-bid key sets a minimum of 0.2. Every other key sets 0.3, unless the model
        /// skips stage one, in which case the previous minimum is kept. Page type 4 hides the
        /// target bid group in both cases, while page type 1 shows it only for automatic bidding.
        /// </summary>
        private void JwGroupBox_DeliveryMode_Selected(KeyValueItem item)
        {
            try
            {
                if (item.EqualsKey(OCPCPayModeValues.按转化出价.Key()))
                {
                    //按转化出价
                    this.JwTextBoxNumberDecimal_BidOpt.MinValue = 0.2m;

                    this.JwTextBlock_BidOpt.Text = "新手期最低50元且不高于300元";

                    if (_PageType == 4)
                    {
                        this.JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    //自动出价
                    if (_PageType == 1)
                    {
                        this.JwGroupBox_TargetBid.Visibility = Visibility.Visible;
                    }

                    if (this.IsSkipStageOne != true)
                    {
                        this.JwTextBoxNumberDecimal_BidOpt.MinValue = 0.3m;
                    }

                    this.JwTextBlock_BidOpt.Text = "至少出价3.0元";

                }

                if (_PageType == 4)
                {
                    this.JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                LogManager.Error("投放方式选择变更JwGroupBox_DeliveryMode_Selected", ex);
            }
        }

        /// <summary>
        /// Overrides the minimum and rebuilds the hint from it, so 0.5 shows "至少出价0.5元". A later
        /// delivery-mode selection overwrites both the minimum and the hint.
        /// </summary>
        internal void SetBidMinValue(decimal minValue)
        {
            try
            {
                this.JwTextBoxNumberDecimal_BidOpt.MinValue = minValue;
                this.JwTextBlock_BidOpt.Text = string.Format("至少出价{0}元", minValue);
            }
            catch (Exception ex)
            {
                LogManager.Error("修改最小充值值出错", ex);
            }

        }

        internal double GetBidValue()
        {
            var convertMinValue = MyConvert.ToDouble( this.JwTextBoxNumberDecimal_BidOpt.Text);

            return convertMinValue;
        }

        #endregion

        #region ---------- 设置方法 ----------

        /// <summary>
        /// Writes the bid into the stored model first, so even a failed result has already changed
        /// the model. Subject 7 also validates and stores the monitor URL. The landing URL,
        /// skip-stage-one flag, conversion id and deep settings are then copied from their
        /// controls.
        /// </summary>
        internal Result<OCPCType> GetOcpcModel(int subject)
        {
            var result = new Result<OCPCType>
            {
                State = ResultState.Success,
                Data = this._Model
            };
                
            result.Data.OcpcBid = MyConvert.ToDouble(this.JwTextBoxNumberDecimal_BidOpt.Text);

            if (subject == 7)
            {
                var monitorURL = this.JwTextBox_MintiorUel.Text.Trim();

                if (monitorURL != string.Empty && !monitorURL.StartsWith("h"))
                {
                    result.State = ResultState.Fail;
                    result.Fail("监测链接必须带有http开头>");
                    return result;
                }
                result.Data.MonitorURL = monitorURL;
            }

            // For link type 0 each value overwrites LpUrl in turn, so the last value wins; if
            // there are no values, the model keeps its earlier LpUrl.
            if (this.ModuleObjectLink.JwGroupBox_ObjectLink.GetSelectedKey<int>() == 0)
            {
                var jsonNameValues = this.ModuleObjectLink.AddNameCustom_ObjectLink.GetText();

                foreach (var item in jsonNameValues)
                {
                    var itemVal = item.Value;

                    foreach (var childItem in itemVal)
                    {
                        result.Data.LpUrl = childItem;
                   }


                }
            }
            else
            {
                // For site-page links, LpUrl ends up as the OnlineUrl of the last page in the
                // list.
                var jsonContentValues = this.ModuleObjectLink.AddItemCustom_BribevikLink.GetValue().Data;

                foreach (var item in jsonContentValues)
                {
                    foreach (var childItem in item.Value)
                    {
                        var sitePage = childItem.Tag as ModuleSitePageItem;

                        result.Data.LpUrl = sitePage.OnlineUrl;
                    }
                }
            }

            // Key 1 means skip stage one. IsSkipStageOne is set to true here and cleared for any
            // other mode.
            if (this.JwGroupBox_DeliveryMode.GetSelectedKey<int>() == 1)
            {
                result.Data.IsSkipStageOne = true;
            }
            else
            {
                result.Data.IsSkipStageOne = false;
                // This parses the same text as the first bid assignment, so OcpcBid holds the box
                // value in both branches.
                result.Data.OcpcBid = MyConvert.ToDouble(this.JwTextBoxNumberDecimal_BidOpt.Text);
            }


            // Taken from the combo box's current selection, not from the _AppTransId field.
            result.Data.AppTransId = this.JwComboBox_ConvertName.GetSelectedKey<long>();

            // Deep values are copied only when the group is visible and "use" is chosen. Otherwise
            // only the flag is cleared, and DeepTransType and DeepOcpcBid keep whatever the model
            // already held.
            if (this.JwGroupBox_OptimizeDeepTrans.Visibility == Visibility.Visible
                && this.JwGroupBox_OptimizeDeepTrans.GetSelectedKey().ToString().Equals("use"))
            {
                result.Data.OptimizeDeepTrans = true;
                result.Data.DeepTransType = MyConvert.ToInt(this.JwComboBox_DeepTarget.GetSelectedKey());
                result.Data.DeepOcpcBid = MyConvert.ToDouble(this.JwTextBoxNumberDecimal_DeepBid.Text);
            }
            else
            {
                result.Data.OptimizeDeepTrans = false;
            }



            return result;

        }

        /// <summary>
        /// The page type is stored even when the model is null, but a null model returns before any
        /// control is touched. PayMode, TransType and TransFrom are read with .Value, so a model
        /// missing any of them throws InvalidOperationException out of this method.
        /// </summary>
        internal void InitOcpcModel(OCPCType model, double? bid, long accountId, long? linkKey, string linkName, int subject, int pageType = 1, int PolType = 0)
        {
            _PageType = pageType;
            if (model == null)
            {
                return;
            }
            this.IsSkipStageOne = model.IsSkipStageOne;
            this._Model = model;
            this._AppTransId = model.AppTransId;

            //初始化是否为跳过一阶段
            this.JwGroupBox_DeliveryMode.SetSelectedByKey(model.PayMode.Value);
            
            #region--------- 页面初始化 ---------

            #region ------ 是否显示插件 ------

            // For page 1 with PolType 1, the deep group is hidden and the target bid shown. The
            // deep group's visibility is recomputed again in the conversion section further down.
            if (pageType == 4)
            {
                this.JwGroupBox_TargetBid.Visibility = Visibility.Collapsed;
            }
            else if (pageType == 1)
            {
                if (PolType == 1)
                {
                    this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Collapsed;
                    this.JwGroupBox_TargetBid.Visibility = Visibility.Visible;
                }
                else
                {
                    this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Visible;
                }
            }
            #endregion

            #endregion
            #region ------ 初始化跳转路径 ------
            // The Tag starts as the raw LpUrl string. It is replaced by a one-element site-page
            // array when the URL matches a known site page.
            var sitePageItemValues = new KeyValueItem
            {
                Key = linkKey.ToString(),
                Value = linkName,
                Tag = model.LpUrl
            };

            this.ModuleObjectLink.SetAccountId(accountId);
            this.ModuleObjectLink.SetSubject(subject);

            int targetPageType = 0;

            if (!string.IsNullOrEmpty(model.LpUrl))
            {
                var LpUrlNotParam = model.LpUrl;

                var paramIndex = model.LpUrl.IndexOf('?');

                if (paramIndex != -1)
                {
                    LpUrlNotParam = model.LpUrl.Substring(0, paramIndex);
                }

                var jmxmModel = BaiduFeedDataService.GetSitePageByUrl(accountId, LpUrlNotParam);

                if (jmxmModel != null)
                {
                    // A matching site page selects link type 1. An empty LpUrl or an unmatched URL
                    // keeps type 0.
                    targetPageType = 1;

                    sitePageItemValues.Tag = new[] { jmxmModel };
                }
            }
            // Stored before the link module is filled, because the deep-target handler reads
            // LinkType to decide whether to rebuild its list.
            this.LinkType = targetPageType;
            this.ModuleObjectLink.SetValue(new ModuleObjectLinkItem
            {
                LinkType = targetPageType,
                Value = new List<KeyValueItem>
                {
                    sitePageItemValues
                }
            });

            #endregion
            #region ------ 初始化业务管理 ------s
            // A null or empty result leaves the combo's previous items in place, so the selection
            // below may find no matching key.
            var bs = BaiduFeedDataService.GetAppTransIntents(accountId, model.TransType.Value, model.TransFrom.Value, subject);

            if (bs != null && bs.Count > 0)
            {
                this.JwComboBox_ConvertName.SetDataSource(bs);
            }

            this.JwComboBox_ConvertName.SetSelectedByKey(model.AppTransId.ToString());

            var appTransTypeDesc = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.TransType, model.TransType.Value);

            // The conversion target combo gets exactly one item, the model's TransType, and is
            // disabled so the user cannot change it.
            var rt = new List<JwComboBoxItem>();
            rt.Add(new JwComboBoxItem
            {
                Key = model.TransType.Value.ToString(),
                Value = appTransTypeDesc
            });

            this.JwComboBox_ConvertTarget.SetDataSource(rt);

            this.JwComboBox_ConvertTarget.SetSelectedByKey(model.TransType.Value.ToString());
            this.JwComboBox_ConvertTarget.IsEnabled = false;
            this.JwTextBoxNumberDecimal_BidOpt.Text = model.OcpcBid.ToString();

            //获取业务转化数据
            var transObj = BaiduFeedDataService.GetAppTransIntent(accountId, model.AppTransId);
            // Hidden by default. It is shown when the model already uses deep optimisation or when
            // the conversion's key is "download", compared case-insensitively.
            this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Collapsed;//默认不显示
            Panel_DeepOcpc.Visibility = Visibility.Collapsed;
            if (model.OptimizeDeepTrans == true || (transObj != null && transObj.Key.ToLower().Equals("download")))//根据使用情况进行显示，下载类目直接显示
            {
                this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Visible;
                if (model.OptimizeDeepTrans == true)
                {
                    this.JwGroupBox_OptimizeDeepTrans.SetSelectedByKey("use");
                    Panel_DeepOcpc.Visibility = Visibility.Visible;
                }
                else
                {
                    this.JwGroupBox_OptimizeDeepTrans.SetSelectedByKey("notuse");
                    Panel_DeepOcpc.Visibility = Visibility.Collapsed;
                }

                //目标类型
                var json = transObj?.Value;
                var deepTransTypes = MyJson.Deserialize<List<int>>(json);
                // With no code list, the existing deep-target items are kept and only the model's
                // type and bid are selected.
                if (deepTransTypes == null)
                {
                    //SDK-无可用数据
                    this.JwComboBox_DeepTarget.SetSelectedByKey(model.DeepTransType.ToString());
                    if (model.DeepOcpcBid != null)
                    {
                        // The "f2" format pads to two decimals, so 12.5 shows as "12.50".
                        this.JwTextBoxNumberDecimal_DeepBid.Text = model.DeepOcpcBid.Value.ToString("f2");
                    }
                }
                else
                {
                    var Targets = new List<JwComboBoxItem>();
                    // This uses the same filtering as the deep-trans handler: each code becomes an
                    // item keyed by its number, and codes with an empty description are skipped.
                    foreach (var Target in deepTransTypes)
                    {
                        var ssex = new JwComboBoxItem();
                        ssex.Content = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.AppConversion, Target);
                        ssex.Key = Target.ToString();
                        if (!string.IsNullOrEmpty(ssex.Content.ToString()))
                        {
                            Targets.Add(ssex);
                        }
                    }
                    this.JwComboBox_DeepTarget.SetDataSource(Targets);

                    this.JwComboBox_DeepTarget.SetSelectedByKey(model.DeepTransType.ToString());
                    if (model.DeepOcpcBid != null)
                    {
                        this.JwTextBoxNumberDecimal_DeepBid.Text = model.DeepOcpcBid.Value.ToString("f2");
                    }
                }
            }
            #endregion

            #region ------ 监控连接 ------
            // Only subject 7 shows the monitor URL and parameter groups. This matches
            // GetOcpcModel, which reads the monitor URL only for subject 7.
            if (subject == 7)
            {
                this.JwGroupBox_MintiorURL.Visibility = Visibility.Visible;
                this.JwGroupBox_URLparameter.Visibility = Visibility.Visible;

                this.JwTextBox_MintiorUel.Text = model.MonitorURL;
                // Setting IsChecked in code does not raise the WPF Click event, so ticking the
                // boxes here does not append the placeholders a second time. A box whose
                // placeholder is absent keeps its earlier state.
                if (model.MonitorURL != null)
                {
                    if (model.MonitorURL.Contains("${campaign_id}"))
                        this.JwCheckBox_Plan.IsChecked = true;
                    if (model.MonitorURL.Contains("${unit_id}"))
                        this.JwCheckBox_Group.IsChecked = true;
                    if (model.MonitorURL.Contains("${creative_id}"))
                        this.JwCheckBox_Idea.IsChecked = true;
                }

            }
            else
            {
                // For other subjects the text box is left untouched and only the groups are
                // hidden.
                this.JwGroupBox_MintiorURL.Visibility = Visibility.Collapsed;
                this.JwGroupBox_URLparameter.Visibility = Visibility.Collapsed;

            }
            #endregion
        }


        #endregion

    }
}
