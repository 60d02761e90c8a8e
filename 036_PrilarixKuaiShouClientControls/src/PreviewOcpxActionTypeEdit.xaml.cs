/*
 * Backs a popup that edits an OCPX conversion goal for batch-added plans: the conversion type, its
 * bid or first-day ROI ratio, and an optional deep conversion type with its own bid. Init wires
 * the selection handlers and, for the non-marketing scope, fills a fixed option list. SetAccId
 * then calls SetOcpxActionType, which asks Group.ListDeepConvInfo which goals the account and app
 * allow and fills both combo boxes. SetValue loads a saved MOcpxActionType into the controls and
 * keeps it in the data field, which later list rebuilds and the selection handler read back.
 * GetValue, also reached through ResultFilter, reads the controls back, checks the bid limits and
 * returns a success or a failure message.
 */
namespace Prilarix.KuaiShou.Client.Controls
{
    using EBatchAddPlanType = Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums.EBatchAddPlanType;
    using Group = QuaveNor.Feed.Kuaishou.Group;
    using Prilarix.Common;
    using Prilarix.Control;
    using QuaveNor;
    using QuaveNor.Feed.Kuaishou;
    using QuaveNor.Feed.Kuaishou.Model;
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// PreviewOcpxActionTypeEdit.xaml 的交互逻辑
    /// </summary>
    public partial class PreviewOcpxActionTypeEdit : UserControlPopup, IResultFilter<MOcpxActionType>
    {
        public PreviewOcpxActionTypeEdit()
        {

            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // When the batch goal is QC_Click, neither handler is attached, so choosing another
            // entry later never changes which bid, ROI or deep conversion boxes are shown.
            if (!BatchAddManager.OcpxActionType.Equals(EOcpxActionType.QC_Click))
            {
                // For the non-marketing scope the option list is fixed here, and SetOcpxActionType
                // keeps it: that method clears dataList only for other scopes and adds
                // server-driven options only for them.
                if (BatchAddManager.Scope == EScope.NonmarketingTarget)
                {
                    dataList.Clear();
                    dataList.Add(new KeyValueItem { Key = "5688", Value = "转化出价" });
                    // Activation plans offer form submit, while other plan types offer first-day
                    // ROI (5730) in its place; both share 5688, 5694, 5720 and 5750.
                    if (BatchAddManager.PlanType == EBatchAddPlanType.ProductAppActivation)
                    {
                        dataList.Add(new KeyValueItem { Key = "5694", Value = "激活" });
                        dataList.Add(new KeyValueItem { Key = "5712", Value = "表单提交" });
                        dataList.Add(new KeyValueItem { Key = "5720", Value = "应用内付费" });
                        dataList.Add(new KeyValueItem { Key = "5750", Value = "授信完成（消金）" });
                    }
                    else
                    {
                        dataList.Add(new KeyValueItem { Key = "5694", Value = "激活" });
                        dataList.Add(new KeyValueItem { Key = "5720", Value = "应用内付费" });
                        dataList.Add(new KeyValueItem { Key = "5730", Value = "应用内首日ROI" });
                        dataList.Add(new KeyValueItem { Key = "5750", Value = "授信完成（消金）" });
                    }
                    JwComboBox_OcpxActionType.SetDataSource(dataList);
                    JwComboBox_OcpxActionType.SetSelectedByKey("5688");
                }
                JwComboBox_OcpxActionType.SelectionChanged += JwComboBox_OcpxActionType_SelectionChanged;
                JwComboBox_DeepConversionType.SelectionChanged += JwComboBox_DeepConversionType_SelectionChanged;

            }
            // The ROI box starts hidden; only the selection handler shows it, for key 5730.
            JwGroupBox_RoiRatio.Visibility = System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Key "0" is the "-" placeholder that SetOcpxActionType puts first in the deep conversion
        /// list, so choosing it hides the deep bid input.
        /// </summary>
        private void JwComboBox_DeepConversionType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if ("0".Equals(JwComboBox_DeepConversionType.GetSelectedKey()))
            {
                JwGroupBox_DeepConversionBid.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_DeepConversionBid.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// The ROI box is hidden and the bid box shown first, so each branch below starts from the
        /// same state and only changes what differs for its key.
        /// </summary>
        private void JwComboBox_OcpxActionType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            JwGroupBox_RoiRatio.Visibility = System.Windows.Visibility.Collapsed;
            JwGroupBox_Bid.Visibility = System.Windows.Visibility.Visible;
            if ("5688".Equals(JwComboBox_OcpxActionType.GetSelectedKey()))
            {
                // Plain conversion bidding allows a bid down to 0.1, while every deep goal other
                // than 5730 sets the floor at 1 and has no deep conversion section.
                TextBox_Bid.MinValue = 0.1M;
                StackPanel_DeepConversionType.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if ("5730".Equals(JwComboBox_OcpxActionType.GetSelectedKey()))
            {
                // First-day ROI is bid by ratio, not amount, so the bid box is swapped for the ROI
                // box; GetValue then sends CpaBid as 0.
                JwGroupBox_Bid.Visibility = System.Windows.Visibility.Collapsed;
                StackPanel_DeepConversionType.Visibility = System.Windows.Visibility.Collapsed;
                JwGroupBox_RoiRatio.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                TextBox_Bid.MinValue = 1;
                // An empty deep conversion box means the last server reply listed no deep
                // conversion types, so the section stays hidden.
                if (JwComboBox_DeepConversionType.Items.Count > 0)
                {
                    StackPanel_DeepConversionType.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    StackPanel_DeepConversionType.Visibility = System.Windows.Visibility.Collapsed;
                }

                // The saved deep conversion type is applied again because SetOcpxActionType may
                // have rebuilt the deep conversion list since SetValue ran.
                if (data?.DeepConversionType != null)
                {
                    JwComboBox_DeepConversionType.SetSelectedByKey(data.DeepConversionType.Key);
                }
                // Index 0 is the "-" placeholder, so the deep bid box is shown only when a real
                // deep conversion type is selected.
                if (JwComboBox_DeepConversionType.SelectedIndex > 0)
                {
                    JwGroupBox_DeepConversionBid.Visibility = System.Windows.Visibility.Visible;
                }
            }

        }
        public long AccId { get; set; }
        public double DayBudget { get; set; }
        /// <summary>
        /// Last value passed to SetValue; it is null until then, and a list rebuild uses it to
        /// restore the chosen goal.
        /// </summary>
        private MOcpxActionType data;
        /// <summary>
        /// Conversion goal options shared by Init and SetOcpxActionType and bound to
        /// JwComboBox_OcpxActionType.
        /// </summary>
        private List<KeyValueItem> dataList = new List<KeyValueItem>();
        /// <summary>
        /// 设置账户ID
        /// </summary>
        public void SetAccId(long aAccId)
        {
            AccId = aAccId;
            // With a null app id, sales plans skip the server query, so outside the non-marketing
            // scope only the 5688 option is offered until an app id is supplied.
            SetOcpxActionType(null);
        }
        public void SetOcpxActionType(long? aAppId)
        {
            // Outside the non-marketing scope the list is rebuilt from 5688 plus whatever the
            // server allows; inside it, the fixed list from Init is kept.
            if (BatchAddManager.Scope != EScope.NonmarketingTarget)
            {
                dataList.Clear();
                dataList.Add(new KeyValueItem { Key = "5688", Value = "转化出价" });
            }
            EPlanType ePlanType = (BatchAddManager.PlanType == EBatchAddPlanType.ProductAppActivation) ? EPlanType.ProductAppDownload : EPlanType.ProductAppSales;
            // Activation plans always query without an app id; sales plans need one, and without
            // it the deep conversion box keeps its earlier data source.
            long? appId = (BatchAddManager.PlanType == EBatchAddPlanType.ProductAppActivation) ? null : aAppId;
            if (ePlanType != EPlanType.ProductAppSales || appId.HasValue)
            {
                // The deep conversion box is emptied before the query, so a failed or empty reply
                // leaves it with no items and the selection handler hides its section.
                JwComboBox_DeepConversionType.SetDataSource(new List<KeyValueItem>());
                Return<DeepConvInfo> deepConvInfo = Group.ListDeepConvInfo(AccId, appId, ePlanType);
                // Only status 0 is read as success; any other status leaves the goal list at what
                // was built so far.
                if (deepConvInfo.Status == 0)
                {
                    if (BatchAddManager.Scope != EScope.NonmarketingTarget)
                    {
                        // Each flag equal to 1 adds one goal, in this fixed order; for example,
                        // IsActivate 1 and IsPurchase 1 give 5688, 5694 and 5720.
                        if (deepConvInfo.Data.IsActivate == 1)
                        {
                            dataList.Add(new KeyValueItem
                            {
                                Key = "5694",
                                Value = "激活"
                            });
                        }
                        if (deepConvInfo.Data.IsFormSubmit == 1)
                        {
                            dataList.Add(new KeyValueItem
                            {
                                Key = "5712",
                                Value = "表单提交"
                            });
                        }
                        if (deepConvInfo.Data.IsPurchase == 1)
                        {
                            dataList.Add(new KeyValueItem
                            {
                                Key = "5720",
                                Value = "应用内付费"
                            });
                        }
                        if (deepConvInfo.Data.IsFirstdayRoi == 1)
                        {
                            dataList.Add(new KeyValueItem
                            {
                                Key = "5730",
                                Value = "应用内首日ROI"
                            });
                        }
                        if (deepConvInfo.Data.IsValidClue == 1)
                        {
                            dataList.Add(new KeyValueItem
                            {
                                Key = "5740",
                                Value = "有效线索进线量（微淘）"
                            });
                        }
                        if (deepConvInfo.Data.IsCreditGrant == 1)
                        {
                            dataList.Add(new KeyValueItem
                            {
                                Key = "5750",
                                Value = "授信完成（消金）"
                            });
                        }
                        if (deepConvInfo.Data.IsWanJian == 1)
                        {
                            dataList.Add(new KeyValueItem
                            {
                                Key = "5760",
                                Value = "完件（消金）"
                            });
                        }
                        if (deepConvInfo.Data.IsRegister == 1)
                        {
                            dataList.Add(new KeyValueItem
                            {
                                Key = "5770",
                                Value = "注册/登录（视频分发）"
                            });
                        }
                        if (deepConvInfo.Data.IsAddWechat == 1)
                        {
                            dataList.Add(new KeyValueItem
                            {
                                Key = "5780",
                                Value = "添加微信成功数"
                            });
                        }
                        if (deepConvInfo.Data.IsAdWatchTimes == 1)
                        {
                            dataList.Add(new KeyValueItem
                            {
                                Key = "5802",
                                Value = "广告有效观看次数(直播)"
                            });
                        }
                    }
                    if (deepConvInfo.Data.DeepConversionTypes != null && deepConvInfo.Data.DeepConversionTypes.Length != 0)
                    {
                        // This local list is separate from the dataList field and feeds only the
                        // deep conversion box, so the goal options are left untouched.
                        List<KeyValueItem> dataList = new List<KeyValueItem>();
                        dataList.Add(new KeyValueItem
                        {
                            Key = "0",
                            Value = "-"
                        });
                        foreach (DeepConvItem item in deepConvInfo.Data.DeepConversionTypes)
                        {
                            dataList.Add(new KeyValueItem
                            {
                                Key = item.DeepConversionType.ToString(),
                                Value = item.Desc
                            });
                        }
                        JwComboBox_DeepConversionType.SetDataSource(dataList);
                        JwComboBox_DeepConversionType.SetSelectedByKey("0");
                    }
                }
            }
            JwComboBox_OcpxActionType.SetDataSource(dataList);
            // A saved value restores its own goal; otherwise the plain conversion bid 5688,
            // present in every list built here, is selected.
            if (data != null)
            {
                JwComboBox_OcpxActionType.SetSelectedByKey(((int)data.OcpxActionType).ToString());
            }
            else
            {
                JwComboBox_OcpxActionType.SetSelectedByKey("5688");
            }
        }

        public Result<MOcpxActionType> Result { get; private set; } = new Result<MOcpxActionType>();
        public Result<MOcpxActionType> GetValue()
        {

            MOcpxActionType temp = new MOcpxActionType();

            // The selected numeric key is cast straight to EOcpxActionType, so every key in the
            // list must match an enum value.
            temp.OcpxActionType = (EOcpxActionType)JwComboBox_OcpxActionType.GetSelectedKey<int>();
            if ("5730".Equals(JwComboBox_OcpxActionType.GetSelectedKey()))
            {
                // A zero or negative ratio is rejected before anything is stored.
                if (TextBox_RoiRatio.Value <= 0)
                {
                    return Result.Fail("转化类型为首日ROI.投入产出比 需大于0");
                }

                // The ratio is rounded to three decimal places, so an entry of 1.23456 is sent as
                // 1.235.
                temp.RoiRatio = decimal.Round(TextBox_RoiRatio.Value, 3).ToDouble();
                temp.CpaBid = 0;
            }
            else
            {
                temp.CpaBid = TextBox_Bid.Value.ToDouble();
                // A DayBudget of 0 or less turns the check off; with a budget of 100, a bid of 120
                // fails and a bid of 100 passes.
                if (DayBudget > 0 && temp.CpaBid > DayBudget)
                {
                    return Result.Fail("ocpx出价格不能大于日预算" + DayBudget + "(如果日预算是新建的计划,创建计划失败时,请新建单元的日预算大于这个数字)");
                }
                // Visibility of the section stands for whether deep conversion types apply to the
                // selected goal, as set by the selection handler.
                if (StackPanel_DeepConversionType.Visibility == System.Windows.Visibility.Visible)
                {
                    string deepConversionType = JwComboBox_DeepConversionType.GetSelectedKey();
                    if (!"0".Equals(deepConversionType))
                    {
                        temp.DeepConversionType = new KeyValueItem();
                        temp.DeepConversionType.Key = deepConversionType;
                        temp.DeepConversionType.Value = JwComboBox_DeepConversionType.GetSelectedValue();
                        temp.DeepConversionBid = TextBox_DeepConversionBid.Value.ToDouble();
                        // The deep bid must be above the OCPX bid and at most 10000; with CpaBid
                        // 5, a deep bid of 5 fails, 5.01 passes, and 10000.01 fails.
                        if (temp.DeepConversionBid <= temp.CpaBid || temp.DeepConversionBid > 10000)
                        {
                            return Result.Fail("深度转化出价设定，需高于ocpx出价，且不超过10000");
                        }
                    }
                }
            }

            return Result.Success(temp);
        }

        /// <summary>
        /// Lets the popup base class run the same checks as GetValue and receive its success or
        /// failure result.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(MOcpxActionType data)
        {
            // The value is stored before the goal is selected, so that the selection handler, if
            // the change raises it, can read the saved deep conversion type.
            this.data = data;
            if (data != null)
            {
                JwComboBox_OcpxActionType.SetSelectedByKey(((int)data.OcpxActionType).ToString());
                TextBox_Bid.Value = data.CpaBid.ToDecimal();
                // Without a saved ratio, the ROI box keeps whatever value it already held.
                if (data.RoiRatio.HasValue)
                {
                    TextBox_RoiRatio.Value = data.RoiRatio.ToDecimal();
                }
                if (data?.DeepConversionType != null)
                {
                    JwComboBox_DeepConversionType.SetSelectedByKey(data.DeepConversionType.Key);
                    // The deep bid is loaded only with a deep conversion type, matching GetValue,
                    // which reads it only when a type other than "0" is selected.
                    if (data.DeepConversionBid.HasValue)
                    {
                        TextBox_DeepConversionBid.Value = data.DeepConversionBid.ToDecimal();
                    }
                }
            }
        }
    }
}
