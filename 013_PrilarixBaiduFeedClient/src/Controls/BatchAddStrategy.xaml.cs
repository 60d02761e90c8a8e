/*
 * Collects input for creating several plans at once, or for renaming one, and turns it into a list
 * of BatchAddRuleStrategyGridItem rows returned through ResultFilter. SetBidType stores the
 * objective code, optimisation target and ftypes and shows the matching bid panel. SetValue, when
 * given at least one item, switches the form to single-edit mode. GetValue builds plan names from
 * a dynamic template, a custom list or the edit box, pairs them by index with landing-page links
 * for OCPC, applies one shared bid setup and emits one row per name. Event handlers keep the row
 * counts of the name lists, the visible name input and the minimum bid in step with the user's
 * choices.
 */
using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Baidu.Feed.Client.Controls.Common.AddName;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Client.Common;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 批量添加策略
    /// </summary>
    public partial class BatchAddStrategy : UserControlPopup, IResultFilter<List<BatchAddRuleStrategyGridItem>>
    {
        /// <summary>
        /// Last count read from TextBox_Number; it is only written, by the count change handler.
        /// </summary>
        int page = 1;

        /// <summary>
        /// 优化目标
        /// </summary>
        public EOptTarget mOptTarget = EOptTarget.OCPC;

        /// <summary>
        ///  当前已经存在的计划名称
        /// </summary>
        public Dictionary<string, bool> DicEditorName { get; set; }

        /// <summary>
        /// 当前编辑的数据项
        /// </summary>
        public BatchAddRuleStrategyGridItem EditorItem { get; set; }

        /// <summary>
        /// Assigned by reference to every row GetValue builds, so all rows of one batch share this
        /// array; SetBidType replaces it.
        /// </summary>
        public int[] _ftypes { get; set; } = new int[1];

        /// <summary>
        /// 目标类型
        /// </summary>
        public int mObjectiveType { get; set; }


        /// <summary>
        /// Wires the count, name-type and delivery-mode handlers and hides JwGroupBox_opt; the bid
        /// panels are only switched later, when SetBidType or SetValue runs
        /// setVisibillityBySDKType.
        /// </summary>
        public BatchAddStrategy()
        {
            InitializeComponent();
            TextBox_Number.ValueChanged += TextBox_Number_ValueChanged;
            JwGroupBox_NameType.Selected += JwGroupBox_NameType_Selected;
            this.JwGroupBox_DeliveryMode.Selected += JwGroupBox_DeliveryMode_Selected;
            this.JwGroupBox_opt.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 结果
        /// </summary>
        public Result<List<BatchAddRuleStrategyGridItem>> Result { get; private set; } = new Result<List<BatchAddRuleStrategyGridItem>>();


        /// <summary>
        /// 过滤数据
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // A failed check in GetValue comes back as the filter result, carrying the message of
            // the first check that failed.
            return GetValue();
        }

        /// <summary>
        /// 取值
        /// </summary>
        /// <returns></returns>
        public Result<List<BatchAddRuleStrategyGridItem>> GetValue()
        {
            // Number of plans for the dynamic template; the custom-list and edit paths do not read
            // it.
            long number = TextBox_Number.Value;
            //策略 替换描述
            string name_objective = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.OptTarget, mObjectiveType);
            //1.获取要添加的 计划名称列表
            List<string> Strategy = new List<string>();
            //动态生成助手名称
            if (StackPanel_AddDisplay.Visibility == Visibility.Visible)
            {
                // Key "0" selects the template; any other key uses the custom list, matching the
                // panel JwGroupBox_NameType_Selected shows.
                if (string.Equals(JwGroupBox_NameType.GetSelectedKey().ToString(), "0"))
                {
                    string plan_name = PlanNameDynamic.GetText();
                    if (string.IsNullOrEmpty(plan_name))
                    {
                        return Result.Fail("计划名称不能为空");
                    }
                    // Strategy and date tokens are replaced once, before the loop, so every
                    // generated name shares them; the two date tokens take the current local date
                    // in compact eight-digit and hyphenated forms.
                    plan_name = plan_name.Replace("{$策略}", name_objective);
                    plan_name = plan_name.Replace("{$日期}", DateTime.Now.ToString("yyyyMMdd"));
                    plan_name = plan_name.Replace("{$新日期}", DateTime.Now.ToString("yyyy-MM-dd"));
                    // A count of zero yields no names, so under OCPC the link check below fails if
                    // any links are present.
                    for (int i = 0; i < number; i++)
                    {
                        // The running-number token is "{$数字N}", where N is the start value. The
                        // digits begin 4 characters after the token start, because "{$数字" is 4
                        // characters long. For "计划{$数字10}" with 3 plans, this gives "计划10", "计划11"
                        // and "计划12".
                        int dynamincStart = plan_name.IndexOf("{$数字");
                        // 0 means no start value was found; if the token is absent the loop is
                        // skipped, the Replace below looks for "{$数字0}", and all generated names
                        // come out identical.
                        int dynamincStartLength = 0;
                        // Reads one more character each pass and stops at the first length whose
                        // parse gives 0, then re-reads the previous length. For "{$数字10}": k=1
                        // reads "1", k=2 reads "10", and when k=3 reads "10}" and gives 0, the
                        // value is the 2-character "10". A leading zero stops at k=1 and leaves 0.
                        for (int k = 1; dynamincStart >= 0 && k <= 100; k++)
                        {
                            dynamincStartLength = MyConvert.ToInt(plan_name.Substring(dynamincStart + 4, k), 0);
                            if (dynamincStartLength == 0)
                            {
                                dynamincStartLength = MyConvert.ToInt(plan_name.Substring(dynamincStart + 4, k - 1), 0);
                                break;
                            }
                        }
                        // Every occurrence of the exact token is replaced by the start value plus
                        // the loop index; a token whose digits were read as something else, such
                        // as one with a leading zero, stays in the name.
                        string realname = plan_name.Replace("{$数字" + dynamincStartLength.ToString() + "}", (i + dynamincStartLength).ToString());
                        // Special characters are handled after substitution, so the length check
                        // below sees the final name.
                        realname = StringHelper.ReplaceSpecialChar(realname);
                        // The limit is 100 bytes under Encoding.Default, not a character count,
                        // and the first over-long name aborts the whole batch.
                        if (System.Text.Encoding.Default.GetByteCount(realname) > 100)
                        {
                            return Result.Fail("计划名称长度超过45个汉字：" + realname);
                        }
                        Strategy.Add(realname);
                    }
                }
                else
                {
                    // Each entry's Value holds the names of one row; blank names are rejected
                    // here, unlike blank links below.
                    var custom_names = PlanNameCustom.GetText();
                    foreach (var pair in custom_names)
                    {
                        foreach (var item_name in pair.Value)
                        {
                            if (string.IsNullOrEmpty(item_name))
                            {
                                return Result.Fail("计划名称不能为空");
                            }
                            string strategi_nanme = StringHelper.ReplaceSpecialChar(item_name);
                            if (System.Text.Encoding.Default.GetByteCount(strategi_nanme) > 100)
                            {
                                return Result.Fail("计划名称长度超过45个汉字：" + strategi_nanme);
                            }
                            Strategy.Add(strategi_nanme);
                        }
                    }
                }
            }
            else
            {
                // Edit mode, entered through SetValue: exactly one name, taken from the edit box.
                string add_displayt = TextBox_EditorName.Text;
                if (string.IsNullOrEmpty(add_displayt))
                {
                    return Result.Fail("计划名称不能为空");
                }
                string strategi_nanme = StringHelper.ReplaceSpecialChar(add_displayt);
                if (System.Text.Encoding.Default.GetByteCount(strategi_nanme) > 100)
                {
                    return Result.Fail("计划名称长度超过45个汉字：" + strategi_nanme);
                }
                //检测编辑的名称是否存在
                if (DicEditorName.ContainsKey(strategi_nanme))
                {
                    return Result.Fail("计划名称已存在：" + strategi_nanme);
                }
                Strategy.Add(strategi_nanme);
            }
            //2.获取 链接列表或落地页
            List<string> LinkList = new List<string>();
            // Links are gathered only for OCPC; other targets leave LinkList empty and every row
            // gets an empty LpUrl.
            if (this.mOptTarget == EOptTarget.OCPC)
            {
                var custom_names = AddNameCustom_ObjectLink.GetText();
                foreach (var pair in custom_names)
                {
                    foreach (var item_name in pair.Value)
                    {
                        if (!string.IsNullOrEmpty(item_name))
                        {
                            if (System.Text.Encoding.Default.GetByteCount(item_name) > 1024)
                            {
                                return Result.Fail("落地页长度超过1024长度");
                            }
                            if (!item_name.StartsWith("https://") && !item_name.StartsWith("http://"))
                            {
                                return Result.Fail("请输入完整的落地页链接，比如：https://www.shop.example");
                            }
                        }
                        // Blank entries are added too, so each link keeps the index of its row and
                        // lines up with the name at the same index.
                        LinkList.Add(item_name);
                    }
                }
                //检测数据合法性
                if ((Strategy.Count <= 0 || Strategy.Count != LinkList.Count) && LinkList.Count != 0)
                {
                    return Result.Fail("新建计划的个数与落地页的个数不相等！");
                }
            }
            // Template holding the bid settings copied onto every row; fields not set here keep
            // their constructor values, which is also all a target outside the three cases gets.
            BatchAddRuleStrategyGridItem batchItem = new BatchAddRuleStrategyGridItem();
            batchItem.Ftypes = _ftypes;
            //获取出价方式
            switch (this.mOptTarget)
            {
                case EOptTarget.HoldClick:
                    batchItem.Bid = MyConvert.ToDouble(this.JwTextBoxNumberDecimal_CpcBidOpt.Text, 0);
                    batchItem.PayMode = (int)EPaymentMode.CPC;
                    break;
                case EOptTarget.HoldImpression:
                    batchItem.Bid = MyConvert.ToDouble(this.JwTextBoxNumberDecimal_CpmBidOpt.Text, 0);
                    batchItem.PayMode = (int)EPaymentMode.CPM;
                    break;
                // 获取转化目标出价
                case EOptTarget.OCPC:
                    // The delivery-mode key is used directly as the payment mode.
                    batchItem.PayMode = JwGroupBox_DeliveryMode.GetSelectedKey<int>();
                    batchItem.IsSkipStageOne = true;
                    batchItem.OcpcBid = MyConvert.ToDouble(this.JwTextBoxNumberDecimal_BidOpt.Text, 0);
                    // Bid is zeroed for standard delivery and for mode key 1; IsSkipStageOne was
                    // just set to true, so the second test depends only on the mode.
                    if (JwGroupBox_DeliveryMode.GetSelectedKey<int>() == (int)EDeliveryMode.Standard)        //标准投放
                    {
                        batchItem.Bid = 0;
                    }
                    if (batchItem.PayMode == 1 && batchItem.IsSkipStageOne == true)      //跳过第一阶段优化
                    {
                        batchItem.Bid = 0;
                    }
                    //  获取投放方式
                    if (JwGroupBox_DeliveryMode.Visibility == Visibility.Visible)
                    {
                        batchItem.PayMode = JwGroupBox_DeliveryMode.GetSelectedKey<int>();
                    }
                    break;
            }
            var rows = new List<BatchAddRuleStrategyGridItem>();
            // One row per collected name, in order; names are not de-duplicated, so repeated
            // custom names give repeated rows.
            for (int i = 0; i < Strategy.Count; i++)
            {
                var copyRow = new BatchAddRuleStrategyGridItem
                {
                    GroupStrategyName = Strategy[i],
                    Bid = batchItem.Bid,
                    OcpcBid = batchItem.OcpcBid,
                    //匹配 链接 与 名称索引
                    LpUrl = LinkList.Count > i ? LinkList[i] : "",
                    OcpcLevel = batchItem.OcpcLevel,
                    IsSkipStageOne = batchItem.IsSkipStageOne,
                    PayMode = batchItem.PayMode,
                    OptTarget = this.mOptTarget,
                    Ftypes = batchItem.Ftypes,
                    AutoOptStrategies = batchItem.AutoOptStrategies.ListDeepCopy(),
                    AutoOptPrice = batchItem.AutoOptPrice,
                };
                rows.Add(copyRow);
            }
            return Result.Success(rows);
        }

        /// <summary>
        /// 自定义值
        /// </summary>
        /// <returns></returns>
        public void SetValue(List<BatchAddRuleStrategyGridItem> datas)
        {
            // An empty list resets both custom lists to a single blank row and leaves the form in
            // add mode.
            if (datas.Count <= 0)
            {
                PlanNameCustom.UpdateItems(new List<KeyValueItem> {
                    new KeyValueItem { Key="", Value = "", Tag = "" },
                });
                AddNameCustom_ObjectLink.UpdateItems(new List<KeyValueItem> {
                    new KeyValueItem { Key="", Value = "", Tag = "" },
                });
                return;
            }
            // Only the first item is shown; the rest of the list is not read.
            this.EditorItem = datas[0];

            //单编辑时名称
            this.TextBox_EditorName.Text = this.EditorItem.GroupStrategyName;
            //控制显示项隐藏
            setVisibillityBySDKType(this.mOptTarget);
            // Bids are shown with one decimal; a null OcpcBid leaves the OCPC bid box empty.
            switch (this.mOptTarget)
            {
                case EOptTarget.HoldClick:
                    this.JwTextBoxNumberDecimal_CpcBidOpt.Text = this.EditorItem.Bid.ToString("F1");
                    break;
                case EOptTarget.HoldImpression:
                    this.JwTextBoxNumberDecimal_CpmBidOpt.Text = this.EditorItem.Bid.ToString("F1");
                    break;
                case EOptTarget.OCPC:
                    JwGroupBox_DeliveryMode.SetSelectedByKey(new int?[] { this.EditorItem.PayMode });
                    // The link list is reduced to one row holding the item's LpUrl in Tag,
                    // matching the single name that edit mode produces.
                    AddNameCustom_ObjectLink.UpdateItems(new List<KeyValueItem>() { new KeyValueItem { Key = "", Value = "", Tag = this.EditorItem.LpUrl } });
                    this.JwTextBoxNumberDecimal_BidOpt.Text = this.EditorItem.OcpcBid == null ? "" : this.EditorItem.OcpcBid.Value.ToString("F1");
                    break;
            }
            // Showing the edit panel and hiding the add panel is what makes GetValue take its
            // single-name path.
            StackPanel_EditorDisplay.Visibility = Visibility.Visible;
            StackPanel_AddDisplay.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// 单击 名称更换
        /// </summary>
        /// <param name="item"></param>
        private void JwGroupBox_NameType_Selected(KeyValueItem item)
        {
            // Only one of the two name inputs is visible at a time, and GetValue reads the one
            // that matches the same key.
            if (string.Equals(item.Key.ToString(), "0"))
            {
                this.PlanNameDynamic.Visibility = Visibility.Visible;
                this.PlanNameCustom.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.PlanNameDynamic.Visibility = Visibility.Collapsed;
                this.PlanNameCustom.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 数量变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_Number_ValueChanged(object sender, RoutedPropertyChangedEventArgs<string> e)
        {
            try
            {
                // The long count is cast to int and both custom lists are resized to it, so names
                // and links keep the same number of rows; any exception is logged instead of
                // thrown.
                page = (int)(TextBox_Number.Value);
                PlanNameCustom.UpdateCount(page);
                AddNameCustom_ObjectLink.UpdateCount(page);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("JwTextBoxNumber_PreviewKeyUp", ex);
            }
        }

        //投放方式按钮组值更换
        private void JwGroupBox_DeliveryMode_Selected(KeyValueItem item)
        {
            // Key "1" sets the minimum OCPC bid to 0.2 and any other key sets 0.3, each with a
            // hint text on the trade-off; key 1 is also the mode for which GetValue zeroes Bid.
            if (item.EqualsKey("1"))
            {
                this.JwTextBoxNumberDecimal_BidOpt.MinValue = (decimal)0.2;
                this.JwTextBlock_BidOpt.Text = "偏向投放拿量快，消耗溢价较高，转化成本波动大";
            }
            else
            {
                this.JwTextBoxNumberDecimal_BidOpt.MinValue = (decimal)0.3;
                this.JwTextBlock_BidOpt.Text = "偏向投放控制成本，转化成本波动较小，拿量可能会偏少";
            }
        }

        /// <summary>
        /// 出价方式
        /// </summary>
        /// <param name="aObjectiveType"></param>
        /// <param name="BidType"></param>
        /// <param name="ftypes"></param>
        public void SetBidType(int aObjectiveType, EOptTarget BidType, int[] ftypes)
        {
            // Stores the three values GetValue reads, then updates the bid panels; the field is
            // set first because setVisibillityBySDKType reads mOptTarget.
            this.mObjectiveType = aObjectiveType;
            this.mOptTarget = BidType;
            this._ftypes = ftypes;
            setVisibillityBySDKType(BidType);
        }

        /// <summary>
        /// 默认渠道出价
        /// </summary>
        /// <param name="optTarget"></param>
        private void setVisibillityBySDKType(EOptTarget optTarget)
        {
            // Switches on the field mOptTarget, so callers set it first; each of the three known
            // targets shows exactly one bid panel, and any other value leaves the panels
            // unchanged.
            switch (this.mOptTarget)
            {
                case EOptTarget.HoldClick:
                    Panel_Ocpc.Visibility = Visibility.Collapsed;
                    Panel_Cpc.Visibility = Visibility.Visible;
                    Panel_CPM.Visibility = Visibility.Collapsed;
                    break;
                case EOptTarget.HoldImpression:
                    Panel_Ocpc.Visibility = Visibility.Collapsed;
                    Panel_Cpc.Visibility = Visibility.Collapsed;
                    Panel_CPM.Visibility = Visibility.Visible;
                    break;
                case EOptTarget.OCPC:
                    Panel_Ocpc.Visibility = Visibility.Visible;
                    Panel_Cpc.Visibility = Visibility.Collapsed;
                    Panel_CPM.Visibility = Visibility.Collapsed;
                    break;
            }
        }
    }
}
