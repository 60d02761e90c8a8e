/*
 * Turns one row of plan data into read-only properties that a grid can bind to, mostly as display
 * strings. Each getter reads one cell through the base indexer, keyed by a column constant from an
 * editor, bid, objective or report table, and then formats it. Many getters show "--" for a null
 * or zero cell. Getters whose names start with "v" return raw numbers instead of text. The row's
 * identity comes from DBIndex (account ID and RealPlat) and from element 0 of Key (the plan ID).
 * The delivery label is built from a JSON conversion-chain payload, targeturl runs a BPlan query
 * on every read, and localstatus combines ErrorManager messages with the duplicate notice from
 * repeattag.
 */
using Account = QuaveNor.Feed.Lanmenia.Account;
using EPlanStatus = QuaveNor.Feed.Lanmenia.EPlanStatus;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using TableReportConvertStatis = Prilarix.Data.V3.Huichuan.TableReportConvertStatis;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;
using System.Text;
using EPlatform = Prilarix.Common.EPlatform;
using PlanType = QuaveNor.Feed.Lanmenia.EOptTarget;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Every getter reads live from the row cells, so no value is cached and each read reflects the
    /// current cell contents. The only outside work happens in targeturl (a BPlan query),
    /// localstatus and repeattag (ErrorManager lookups), and delivery (AppConfig and a JSON parse).
    /// </summary>
    public class PlanItem : ExGridDataItem
    {
        /// <summary>
        /// Joins the account ID and the plan ID with an underscore; for example, account 1001 and
        /// plan 42 give "1001_42". Keeping the account part means two accounts that reuse the same
        /// plan number still produce different keys.
        /// </summary>
        public override string GetKey()
        {
            return accountid + "_" + planid;
        }

        /// <summary>
        /// 账户平台
        /// </summary>
        public int platid
        {
            get
            {
                // This is RealPlat from the row's DBIndex, not a cell value. Most of the
                // conversion-count columns near the end of the class show their number only when
                // this is 0.
                return this.DBIndex.RealPlat;
            }
        }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long accountid
        {
            get
            {
                // Comes from DBIndex.ID, the same source GetKey and targeturl use. delivery does
                // not use this value for its white-list check; it reads the GroupList.AccountId
                // cell instead.
                return this.DBIndex.ID;
            }
        }

        /// <summary>
        /// 账户名称
        /// </summary>
        public string accountname
        {
            get
            {
                // The full name Prilarix.Data.V3.HuiChuan.Account is needed here because the
                // Account alias at the top of the file points to a different type. A null cell is
                // shown as "--".
                object account = this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
                return account == null ? "--" : account.ToString();
            }
        }

        /// <summary>
        /// 推广组ID
        /// </summary>
        public long planid
        {
            get
            {
                // Element 0 of the row key holds the plan ID. targeturl reads the same element but
                // casts it to string before converting it to a number.
                return MyConvert.ToLong(this.Key[0]);
            }
        }

        /// <summary>
        /// 推广组名称
        /// </summary>
        public string planname
        {
            get
            {
                // A null cell becomes "--"; any other value is shown through its ToString.
                object account = this[PlanList.PlanName];
                return account == null ? "--" : account.ToString();
            }
        }

        /// <summary>
        /// 群组ID
        /// </summary>
        public long groupid
        {
            get
            {
                // This property is numeric, so a null group cell gives 0 rather than "--"; callers
                // cannot tell a null cell from a real group ID of 0.
                object value = this[GroupEditor.GroupId];
                return value == null ? 0 : MyConvert.ToLong(value);
            }
        }

        /// <summary>
        /// 群组名称
        /// </summary>
        public string groupname
        {
            get
            {
                // The group name is read from the group editor table, not from the plan table; a
                // null cell shows "--".
                object account = this[GroupEditor.GroupName];
                return account == null ? "--" : account.ToString();
            }
        }

        /// <summary>
        /// 推广组状态(本地)
        /// </summary>
        public string pause
        {
            get
            {
                // Reads the local editor copy of the pause flag and leaves the wording to
                // CommonTypeManager. vpause, by contrast, reads the Plan table's Pause cell and
                // returns a bool.
                return CommonTypeManager.GetPauseDesc(this[PlanEditor.Pause]);
            }
        }

        /// <summary>
        /// 投放类型
        /// </summary>
        public string delivery
        {
            get
            {
                // Only plans whose optimisation target is Convert can get the chain-based label.
                // Every other plan skips this block and gets the plain Delivery label at the end.
                // PlanType is an alias for EOptTarget.
                if ((PlanType)(int)this[PlanEditor.OptTarget] == PlanType.Convert)
                {
                    // Convert plans whose account is not on the AppConfig white list still get the
                    // simple Delivery enum label. The account ID for this check comes from the
                    // Value of the GroupList.AccountId cell.
                    if (!AppConfig.GetAccountWhiteList(Convert.ToInt64(this[GroupList.AccountId].Value)))
                    {
                        return EnumExtensions.GetAttachBinderData((EDelivery)(int)this[PlanEditor.Delivery]);
                    }

                    // The ConvertInfoType cell holds a JSON description of the conversion chain.
                    // Only white-listed Convert plans reach this point and build their label from
                    // that JSON.
                    PlanConvertInfoType PlanConvertInfo = MyJson.Deserialize<PlanConvertInfoType>((string)this[PlanEditor.ConvertInfoType]);
                    // If deserialisation yields null, or the chain array is null, the property
                    // returns null rather than "--".
                    if (PlanConvertInfo == null || PlanConvertInfo.ConvertChainTypes == null)
                    {
                        return null;
                    }

                    // title collects one fragment per chain entry, and each fragment ends with
                    // ")". An empty chain skips both the fast path and the loop, so the result is
                    // the empty string.
                    string title = "";
                    // Fast path: the chain has exactly one entry, its RoiDeliveryType is set and
                    // nonzero, and its RoiTarget is set and not "--". In that case both the
                    // convert label and the ROI depth label go into one string, which is returned
                    // at once.
                    if (PlanConvertInfo.ConvertChainTypes.Length == 1 && PlanConvertInfo.ConvertChainTypes[0].RoiDeliveryType != null && PlanConvertInfo.ConvertChainTypes[0].RoiDeliveryType != 0
                        && PlanConvertInfo.ConvertChainTypes[0].RoiTarget != null && !PlanConvertInfo.ConvertChainTypes[0].RoiTarget.Equals("--"))
                    {
                        // The fragment is made of the EConvertName label of ConvertType, "到", the
                        // EDelivery label of DeliveryType, and ")".
                        title = title + EnumExtensions.GetAttachBinderData((EConvertName)PlanConvertInfo.ConvertChainTypes[0].ConvertType) + "到" + EnumExtensions.GetAttachBinderData((EDelivery)PlanConvertInfo.ConvertChainTypes[0].DeliveryType) + ")";
                        // The ROI part follows after a full-width comma and names RoiDeliveryType
                        // through the EDelivery enum.
                        title += "，Roi" + "深度"+ EnumExtensions.GetAttachBinderData((EDelivery)PlanConvertInfo.ConvertChainTypes[0].RoiDeliveryType);
                        return title;
                    }
                    // Handles chains with several entries, and single entries without usable ROI
                    // data. Entries are visited in order, and each adds exactly one fragment, so
                    // the label grows with the chain length.
                    for (int i = 0; i < PlanConvertInfo.ConvertChainTypes.Length; i++)
                    {

                        // The ROI test here uses string.IsNullOrEmpty on RoiTarget. An entry that
                        // passes adds only its ROI depth fragment, not its convert-to-delivery
                        // fragment, and continue moves on to the next entry.
                        if (PlanConvertInfo.ConvertChainTypes[i].RoiDeliveryType != null && PlanConvertInfo.ConvertChainTypes[i].RoiDeliveryType != 0 && !string.IsNullOrEmpty(PlanConvertInfo.ConvertChainTypes[i].RoiTarget) && !PlanConvertInfo.ConvertChainTypes[i].RoiTarget.Equals("--"))
                        {
                            // This fragment casts RoiDeliveryType to EDelivery, as the fast path
                            // above does, so both paths label the same number alike.
                            title = title + "，Roi" + "深度" + EnumExtensions.GetAttachBinderData((EDelivery)PlanConvertInfo.ConvertChainTypes[i].RoiDeliveryType) + ")";
                            continue;
                        }
                        // For entries without ROI data, the CvrRatio test chooses between two
                        // branches, and each branch appends convert name, "到", delivery name and
                        // ")". Example: for a chain [A without ROI, B with ROI], the label is A's
                        // convert-to-delivery fragment followed by "，Roi深度", B's ROI label and
                        // ")".
                        if (PlanConvertInfo.ConvertChainTypes[i].CvrRatio != null && !PlanConvertInfo.ConvertChainTypes[i].CvrRatio.Equals("--"))
                        {
                            title = title + EnumExtensions.GetAttachBinderData((EConvertName)PlanConvertInfo.ConvertChainTypes[i].ConvertType) + "到" + EnumExtensions.GetAttachBinderData((EDelivery)PlanConvertInfo.ConvertChainTypes[i].DeliveryType) + ")";
                        }
                        else 
                        {
                            title = title  +  EnumExtensions.GetAttachBinderData((EConvertName)PlanConvertInfo.ConvertChainTypes[i].ConvertType)  + "到" + EnumExtensions.GetAttachBinderData((EDelivery)PlanConvertInfo.ConvertChainTypes[i].DeliveryType) + ")";
                        }
                    }
                    // TrimEnd removes only trailing '-' characters; the closing ")" of the last
                    // fragment is kept.
                    return title.TrimEnd('-');

                }
                // Reached by every plan whose target is not Convert. The Delivery cell is cast to
                // EDelivery and shown with its attached binder text.
                return EnumExtensions.GetAttachBinderData((EDelivery)(int)this[PlanEditor.Delivery]);
            }
        }

        /// <summary>
        /// 是否暂停
        /// </summary>
        public bool vpause
        {
            get
            {
                // Compares the converted cell with 1, so only 1 counts as paused; 0 or any other
                // number gives false. This is the raw value for list logic, while pause gives the
                // editor copy as text.
                return MyConvert.ToInt(this[Prilarix.Data.V3.HuiChuan.Plan.Pause]) == 1;
            }
        }

        /// <summary>
        /// 推广组状态(在线)
        /// </summary>
        public string state
        {
            get
            {
                // int? keeps a null cell apart from status 0. Null shows "--", while 0 is
                // described through EPlanStatus.ToDesc like any other code.
                int? value = null;
                object o_value = this[PlanEditor.State];
                if (o_value != null)
                {
                    value = MyConvert.ToInt(o_value);
                }
                return value == null ? "--" : ((EPlanStatus)value).ToDesc();
            }
        }

        /// <summary>
        /// 预算
        /// </summary>
        public string budget
        {
            get
            {
                double? value = null;
                object o_value = this[PlanEditor.Budget];
                // A null cell shows "--" before any conversion is tried.
                if (o_value == null)
                {
                    return "--";
                }
                value = MyConvert.ToDouble(o_value);
                // -1 is the marker for an unlimited budget and shows as "无限制".
                if (value == -1)
                {
                    return "无限制";
                }
                // Other budgets print with two decimal places; for example, 150 gives "150.00" and
                // 12.5 gives "12.50".
                return ((double)value).ToString("f2");
            }
        }

        /// <summary>
        /// 推广组预算(用于列表辅助属性)
        /// </summary>
        public double vbudget
        {
            get
            {
                // Reads the Plan table copy, whereas budget reads the editor copy.
                object value = this[Prilarix.Data.V3.HuiChuan.Plan.Budget];
                if (value == null)
                {
                    // A null cell maps to -1, the value budget shows as unlimited, so a missing
                    // budget and an unlimited one compare equal when this number is used.
                    return -1d;
                }
                return MyConvert.ToDouble(value);
            }
        }

        /// <summary>
        /// 优化目标
        /// </summary>
        public string opttarget
        {
            get
            {
                // The OptTarget cell is cast to int and then to EOptTarget, with no null branch.
                // delivery and cpcbid read the same cell through the PlanType alias.
                return ((EOptTarget)(int)this[PlanEditor.OptTarget]).ToDesc();
            }
        }

        /// <summary>
        /// 计费方式
        /// </summary>
        public string chargetype
        {
            get
            {
                int? value = null;
                // Uses the same nullable pattern as state: a null cell gives "--", and any number
                // is described through EChargeType.ToDesc, including 0.
                object o_value = this[PlanEditor.ChargeType];
                if (o_value != null)
                {
                    value = MyConvert.ToInt(o_value);
                }
                return value == null ? "--" : ((EChargeType)value).ToDesc();
            }
        }

        /// <summary>
        /// 定价方式
        /// </summary>
        public string bidstage
        {
            get
            {
                int? value = null;
                // The pricing stage comes from the editor bid table (PlanEditorBidType), not from
                // PlanEditor. A null cell gives "--".
                object o_value = this[PlanEditorBidType.BidStage];
                if (o_value != null)
                {
                    value = MyConvert.ToInt(o_value);
                }
                return value == null ? "--" : ((EBidStage)value).ToDesc();
            }
        }

        /// <summary>
        /// 阶梯出价
        /// </summary>
        public string bidstageprice
        {
            get
            {
                // Only a null cell gives "--". A price of zero prints as "0", unlike bid, optbid
                // and deepbid, which show zero as "--".
                object value = this[PlanEditorBidType.BidStagePrice];
                if (value == null)
                {
                    return "--";
                }
                return MyConvert.ToDouble(value).ToString();
            }
        }

        /// <summary>
        /// 阶梯出价
        /// </summary>
        public double vbidstageprice
        {
            get
            {
                // The numeric counterpart of bidstageprice reads PlanBidType rather than
                // PlanEditorBidType, so the two can hold different values.
                return MyConvert.ToDouble(this[PlanBidType.BidStagePrice]);
            }
        }

        /// <summary>
        /// CPC出价
        /// </summary>
        public string cpcbid
        {
            get
            {
                // For Convert plans the CPC bid is not shown at all, whatever the cell holds.
                if ((PlanType)(int)this[PlanEditor.OptTarget] == PlanType.Convert)
                {
                    return "--";
                }
                double value = MyConvert.ToDouble(this[PlanEditor.CpcBid]);
                // Outside Convert plans, a bid of 0 is treated as unset and shows as "--"; for
                // example, 0.85 prints as "0.85".
                return value == 0 ? "--" : value.ToString();
            }
        }

        /// <summary>
        /// The general bid from the editor bid table; 0 shows as "--", and any other value uses the
        /// default double formatting.
        /// </summary>
        public string bid
        {
            get
            {
                double value = MyConvert.ToDouble(this[PlanEditorBidType.Bid]);
                return value == 0 ? "--" : value.ToString();
            }
        }

        /// <summary>
        /// 优化目标出价或者优化目标出价上限
        /// </summary>
        public string optbid
        {
            get
            {
                // Uses the same zero-means-unset rule as bid: only a nonzero optimisation-target
                // bid is printed.
                double value = MyConvert.ToDouble(this[PlanEditorBidType.OptBid]);
                return value == 0 ? "--" : value.ToString();
            }
        }

        /// <summary>
        /// 优化深度出价或者优化深度出价上限
        /// </summary>
        public string deepbid
        {
            get
            {
                // 0 shows as "--". The sort value vdeepbid reads the PlanBidType copy, not this
                // editor copy.
                double value = MyConvert.ToDouble(this[PlanEditorBidType.DeepBid]);
                return value == 0 ? "--" : value.ToString();
            }
        }

        /// <summary>
        /// 深度出价或者深度出价上限(用于排序)
        /// </summary>
        public double vdeepbid
        {
            get
            {
                // Returns the raw number from PlanBidType, so sorting is not affected by the "--"
                // text deepbid shows for zero.
                return MyConvert.ToDouble(this[PlanBidType.DeepBid]);
            }
        }

        /// <summary>
        /// 转化目标
        /// </summary>
        public string converttype
        {
            get
            {
                int? value = null;
                // Shown through GetAttachBinderData, whereas deepconverttype shows the same
                // EConvertType enum through ToDesc, so the two columns can word the same code
                // differently.
                object o_value = this[PlanEditorObjective.ConvertType];
                if (o_value != null)
                {
                    value = MyConvert.ToInt(o_value);
                }
                return value == null ? "--" : ((EConvertType)value).GetAttachBinderData();
            }
        }

        /// <summary>
        /// 深度优化目标
        /// </summary>
        public string deepconverttype
        {
            get
            {
                int? value = null;
                // A null cell gives "--"; otherwise the deep target code is cast to EConvertType
                // and described with ToDesc.
                object o_value = this[PlanEditorObjective.DeepConvertType];
                if (o_value != null)
                {
                    value = MyConvert.ToInt(o_value);
                }
                return value == null ? "--" : ((EConvertType)value).ToDesc();
            }
        }

        /// <summary>
        /// 一阶段目标成本
        /// </summary>
        public string firstconvertbid
        {
            get
            {
                // The first-stage cost is kept as text. "--" replaces it only when the string
                // conversion yields null, so an empty string is shown as is.
                return (string)this[PlanEditor.FirstConvertBid] ?? "--";
            }
        }

        /// <summary>
        /// 一阶段转化目标
        /// </summary>
        public string firstconverttype
        {
            get
            {
                // Uses EConvertName, the enum delivery uses for chain entries, not EConvertType.
                // The cell is cast to int with no null branch.
                return ((EConvertName)(int)this[PlanEditor.FirstConvertType]).GetAttachBinderData();
            }
        }

        /// <summary>
        /// 二阶段目标成本
        /// </summary>
        public string secondconvertbid
        {
            get
            {
                // Follows the same rule as firstconvertbid: only a null string becomes "--".
                return (string)this[PlanEditor.SecondConvertBid] ?? "--";
            }
        }

        /// <summary>
        /// 二阶段转化目标
        /// </summary>
        public string secondconverttype
        {
            get
            {
                // The second-stage target is labelled through EConvertName, the same way as the
                // first stage.
                return ((EConvertName)(int)this[PlanEditor.SecondConvertType]).GetAttachBinderData();
            }
        }

        /// <summary>
        /// 网站类型
        /// </summary>
        public string objectivetype
        {
            get
            {
                int? value = null;
                // The website type comes from the group editor table. A null cell gives "--";
                // otherwise it is described with EObjectiveType.ToDesc.
                object o_value = this[GroupEditor.ObjectiveType];
                if (o_value != null)
                {
                    value = MyConvert.ToInt(o_value);
                }
                return value == null ? "--" : ((EObjectiveType)value).ToDesc();
            }
        }

        /// <summary>
        /// 营销类型
        /// </summary>
        public string type
        {
            get
            {
                int? value = null;
                // Reads PlanEditor.Type but maps it through EObjectiveType, the same enum
                // objectivetype uses for GroupEditor.ObjectiveType.
                object o_value = this[PlanEditor.Type];
                if (o_value != null)
                {
                    value = MyConvert.ToInt(o_value);
                }
                return value == null ? "--" : ((EObjectiveType)value).ToDesc();
            }
        }

        /// <summary>
        /// 落地页链接
        /// </summary>
        public string targeturl
        {
            get
            {
                string value = null;
                // Unlike the other getters, this one queries storage through BPlan on every read.
                // It passes the account ID from DBIndex, the plan ID from Key[0], and the
                // TargetUrl column to select.
                long planId = MyConvert.ToLong((string)this.Key[0]);
                DataReader dr = BPlan.SelectTargetUrl(this.DBIndex.ID, planId, PlanObjective.TargetUrl);
                // With no rows the result stays null. With several rows the loop overwrites value
                // each time, so the last row read wins.
                if (dr.Count > 0)
                {
                    foreach (DataReaderItem ri in dr.Read())
                    {
                        value = ri[PlanObjective.TargetUrl].ToString();
                    }
                }
                return value;
            }
        }

        /// <summary>
        /// 精确否词
        /// </summary>
        public string exactnegativewords
        {
            get
            {
                // Returns the cell's text as is, with no "--" substitution.
                return this[PlanEditor.ExactNegativeWords].ToString();
            }
        }

        /// <summary>
        /// 前方否词
        /// </summary>
        public string negativewords
        {
            get
            {
                // Like exactnegativewords, this is plain ToString on the editor cell with no
                // fallback.
                return this[PlanEditor.NegativeWords].ToString();
            }
        }

        /// <summary>
        /// 精确否词数量
        /// </summary>
        public string exactnegativewordscount
        {
            get
            {
                // The count is returned as the cell's own text rather than formatted through
                // DisplayHelper.
                return this[PlanEditor.ExactNegativeWordsCount].ToString();
            }
        }

        /// <summary>
        /// 前方否词数量
        /// </summary>
        public string negativewordscount
        {
            get
            {
                // Uses the same direct ToString as the exact-match count.
                return this[PlanEditor.NegativeWordsCount].ToString();
            }
        }

        /// <summary>
        /// 本地编辑状态信息
        /// </summary>
        public string localstatus
        {
            get
            {
                // Builds one line per local status message and then adds the duplicate notice, so
                // the result can be several lines or the empty string.
                StringBuilder result = new StringBuilder();
                // The LocalStatus cell holds a JSON list of status entries; only the ErrorCode of
                // each entry is used.
                List<Prilarix.HuiChuan.Common.LocalStatusModel> messages = MyJson.Deserialize<List<Prilarix.HuiChuan.Common.LocalStatusModel>>((string)this[PlanEditor.LocalStatus]);
                // A null list (for example, when the JSON yields nothing) and an empty list both
                // skip message building.
                if (messages != null && messages.Count > 0)
                {
                    for (int i = 0; i < messages.Count; i++)
                    {
                        // Each code is turned into text by ErrorManager for the Huichuan platform,
                        // with an empty string as the third argument.
                        result.AppendLine(ErrorManager.GetErrorMessage(EPlatform.Huichuan, messages[i].ErrorCode, ""));
                    }
                }
                // repeattag is evaluated twice, once for the test and once to append, and each
                // evaluation does its own ErrorManager lookup.
                if (!string.IsNullOrEmpty(this.repeattag))
                {
                    result.AppendLine(this.repeattag);
                }
                // Every appended line ends with a line break, including the last one, because
                // AppendLine is used throughout.
                return result.ToString();
            }
        }

        /// <summary>
        /// 重复状态
        /// </summary>
        public string repeattag
        {
            get
            {
                // A RepeatTag of 0 means not a duplicate. The cell (a DataReaderValue) converts to
                // int for this test and to long for the lookup below.
                if ((int)this[PlanEditor.RepeatTag] != 0)
                {
                    // The nonzero tag is itself the error code that ErrorManager turns into the
                    // duplicate message.
                    return ErrorManager.GetErrorMessage(EPlatform.Huichuan, (long)this[PlanEditor.RepeatTag], "");
                }
                // Returns null rather than "--", so that localstatus can skip it with
                // string.IsNullOrEmpty.
                return null;
            }
        }

        /// <summary>
        /// 当前编辑状态
        /// </summary>
        public int editortag
        {
            get
            {
                // Returns the raw editing-state number; this getter does no mapping to text.
                return (int)this[PlanEditor.EditorTag];
            }
        }

        /// <summary>
        /// 直达链接
        /// </summary>
        public string schemeurl
        {
            get
            {
                // The direct link is returned as a string with no "--" fallback, so a null cell
                // stays null.
                return (string)this[PlanEditorObjective.SchemeUrl];
            }
        }
        #region 核心数据

        /// <summary>
        /// 展示
        /// </summary>
        public string display
        {
            get
            {
                // Report columns come from PlanReportConvertStatis and are formatted by
                // DisplayHelper according to their kind: Long for counts, Double for amounts and
                // per-unit costs, and DoublePercent for rates.
                return DisplayHelper.Long(this[PlanReportConvertStatis.Display]);
            }
        }

        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            get
            {
                // Clicks are a count and use Long, like display; CTR and CPC below are derived
                // from these two.
                return DisplayHelper.Long(this[PlanReportConvertStatis.Click]);
            }
        }

        /// <summary>
        /// 消耗
        /// </summary>
        public string cost
        {
            get
            {
                // Spend is a money amount, so it goes through Double rather than Long.
                return DisplayHelper.Double(this[PlanReportConvertStatis.Cost]);
            }
        }

        /// <summary>
        /// CTR
        /// </summary>
        public string ctr
        {
            get
            {
                // CTR is a rate and uses DoublePercent, while the CPC and CPM below are per-unit
                // costs and use Double.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.CTR]);
            }
        }

        /// <summary>
        /// CPC
        /// </summary>
        public string cpc
        {
            get
            {
                // CPC is a cost per click and is formatted with Double.
                return DisplayHelper.Double(this[PlanReportConvertStatis.CPC]);
            }
        }

        /// <summary>
        /// CPM
        /// </summary>
        public string cpm
        {
            get
            {
                // CPM uses Double like the other per-unit costs.
                return DisplayHelper.Double(this[PlanReportConvertStatis.CPM]);
            }
        }

        /// <summary>
        /// 订单量（深度）
        /// </summary>
        public string deepbindingconversion
        {
            get
            {
                // The deep order count and the plain order count below are separate columns, and
                // both use Long.
                return DisplayHelper.Long(this[PlanReportConvertStatis.DeepBindingConversion]);
            }
        }

        /// <summary>
        /// 订单量
        /// </summary>
        public string bindingconversion
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.BindingConversion]);
            }
        }

        /// <summary>
        /// APP激活数
        /// </summary>
        public string downloadcreate_conversion
        {
            get
            {
                // Each *_conversion column from here down to other_conversion is a count read with
                // DisplayHelper.Long. Its *_cvr and *_cpa partners appear further down.
                return DisplayHelper.Long(this[PlanReportConvertStatis.DownloadCreate_conversion]);
            }
        }

        /// <summary>
        /// APP下载数
        /// </summary>
        public string downloaded_conversion
        {
            get
            {
                // The download count uses Long, like the activation count above.
                return DisplayHelper.Long(this[PlanReportConvertStatis.Downloaded_conversion]);
            }
        }

        /// <summary>
        /// 激活
        /// </summary>
        public string activate_conversion
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.Activate_conversion]);
            }
        }

        /// <summary>
        /// 注册
        /// </summary>
        public string completeregistrationapi_conversion
        {
            get
            {
                // The API registration count is a separate column from
                // completeregistration_conversion further down.
                return DisplayHelper.Long(this[PlanReportConvertStatis.CompleteRegistrationApi_conversion]);
            }
        }

        /// <summary>
        /// 加入购物车
        /// </summary>
        public string addtocartapi_conversion
        {
            get
            {
                // The API add-to-cart count is a separate column from addtocart_conversion below.
                return DisplayHelper.Long(this[PlanReportConvertStatis.AddToCartApi_conversion]);
            }
        }

        /// <summary>
        /// 支付
        /// </summary>
        public string purchaseapi_conversion
        {
            get
            {
                // The API payment count is a separate column from purchase_conversion below.
                return DisplayHelper.Long(this[PlanReportConvertStatis.PurchaseApi_conversion]);
            }
        }

        /// <summary>
        /// 订单付款成功数
        /// </summary>
        public string retained_conversion
        {
            get
            {
                // The paid-order count uses the Retained_conversion column and is formatted as a
                // count.
                return DisplayHelper.Long(this[PlanReportConvertStatis.Retained_conversion]);
            }
        }

        /// <summary>
        /// 商品详情页
        /// </summary>
        public string viewcontent_conversion
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.ViewContent_conversion]);
            }
        }

        /// <summary>
        /// 商品搜索
        /// </summary>
        public string search_conversion
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.Search_conversion]);
            }
        }

        /// <summary>
        /// 预约呼叫上报数
        /// </summary>
        public string formsubmit_conversion
        {
            get
            {
                // The reported-call count uses Long, like every *_conversion column.
                return DisplayHelper.Long(this[PlanReportConvertStatis.FormSubmit_conversion]);
            }
        }

        /// <summary>
        /// 一键拨号上报数
        /// </summary>
        public string phone_conversion
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.Phone_conversion]);
            }
        }

        /// <summary>
        /// APP下载上报数
        /// </summary>
        public string download_conversion
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.Download_conversion]);
            }
        }

        /// <summary>
        /// 商品加购上报数
        /// </summary>
        public string addtocart_conversion
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.AddToCart_conversion]);
            }
        }

        /// <summary>
        /// 商品收藏上报数
        /// </summary>
        public string addtowishlist_conversion
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.AddToWishlist_conversion]);
            }
        }

        /// <summary>
        /// 结算页访问上报数
        /// </summary>
        public string initiatecheckout_conversion
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.InitiateCheckout_conversion]);
            }
        }

        /// <summary>
        /// 商品成交上报数（购买）
        /// </summary>
        public string purchase_conversion
        {
            get
            {
                // The reported purchase count pairs with purchase_cvr and purchase_cpa further
                // down.
                return DisplayHelper.Long(this[PlanReportConvertStatis.Purchase_conversion]);
            }
        }

        /// <summary>
        /// 完成注册上报数
        /// </summary>
        public string completeregistration_conversion
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.CompleteRegistration_conversion]);
            }
        }

        /// <summary>
        /// 微信咨询上报数
        /// </summary>
        public string consult_conversion
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.Consult_conversion]);
            }
        }

        /// <summary>
        /// 其他转化量
        /// </summary>
        public string other_conversion
        {
            get
            {
                // The catch-all conversion count pairs with other_cvr and other_cpa further down.
                return DisplayHelper.Long(this[PlanReportConvertStatis.Other_conversion]);
            }
        }

        /// <summary>
        /// 直达量
        /// </summary>
        public string scheme_schemenum
        {
            get
            {
                // The direct-link count reads Scheme_schemeNum and pairs with scheme_cvr and
                // scheme_cpa.
                return DisplayHelper.Long(this[PlanReportConvertStatis.Scheme_schemeNum]);
            }
        }

        /// <summary>
        /// 微信上报数
        /// </summary>
        public string attachcreative_phoneclick
        {
            get
            {
                // The attached-creative counts here pair with the rates attachcreative_phonectr
                // and attachcreative_formctr further down.
                return DisplayHelper.Long(this[PlanReportConvertStatis.AttachCreative_phoneClick]);
            }
        }

        /// <summary>
        /// 表单上报数
        /// </summary>
        public string attachcreative_formsubmit
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.AttachCreative_formSubmit]);
            }
        }

        /// <summary>
        /// 七日消费
        /// </summary>
        public string sevendayconsume
        {
            get
            {
                // The seven-day spend is formatted with Long, like a count, while the daily cost
                // column uses Double.
                return DisplayHelper.Long(this[PlanReportConvertStatis.SevenDayConsume]);
            }
        }

        /// <summary>
        /// 七日转化
        /// </summary>
        public string sevendayconversion
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.SevenDayConversion]);
            }
        }

        /// <summary>
        /// 七日冷却时间
        /// </summary>
        public string sevendaycoststate
        {
            get
            {
                // The cooling-time columns, seven-day here and daily below, also go through Long.
                return DisplayHelper.Long(this[PlanReportConvertStatis.SevenDayCostState]);
            }
        }

        /// <summary>
        /// 七日深度转化
        /// </summary>
        public string sevendaydeepconversion
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.SevenDayDeepConversion]);
            }
        }

        /// <summary>
        /// 当日冷却时间
        /// </summary>
        public string daycoststate
        {
            get
            {
                // The daily cooling time uses the same Long formatting as the seven-day one.
                return DisplayHelper.Long(this[PlanReportConvertStatis.DayCostState]);
            }
        }

        /// <summary>
        /// 订单结算金额
        /// </summary>
        public string acceptamount
        {
            get
            {
                // The settlement amount is money and uses Double.
                return DisplayHelper.Double(this[PlanReportConvertStatis.AcceptAmount]);
            }
        }

        /// <summary>
        /// 复购次数
        /// </summary>
        public string paidstate
        {
            get
            {
                // The repurchase count uses Long, while amount and paidrate below use Double.
                return DisplayHelper.Long(this[PlanReportConvertStatis.PaidState]);
            }
        }

        /// <summary>
        /// 复购总金额
        /// </summary>
        public string amount
        {
            get
            {
                return DisplayHelper.Double(this[PlanReportConvertStatis.Amount]);
            }
        }

        /// <summary>
        /// 复购人数
        /// </summary>
        public string paidrate
        {
            get
            {
                // The repurchase value in the PaidRate column uses Double rather than
                // DoublePercent.
                return DisplayHelper.Double(this[PlanReportConvertStatis.PaidRate]);
            }
        }

        /// <summary>
        /// 视频播放数
        /// </summary>
        public string video_playnum
        {
            get
            {
                // The video counts from here through the 100% progress count all use Long.
                return DisplayHelper.Long(this[PlanReportConvertStatis.Video_playNum]);
            }
        }

        /// <summary>
        /// 有效播放量
        /// </summary>
        public string video_effectplaynum
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.Video_effectPlayNum]);
            }
        }

        /// <summary>
        /// 视频播放25%进度数
        /// </summary>
        public string video_p25playnum
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.Video_p25PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放50%进度数
        /// </summary>
        public string video_p50playnum
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.Video_p50PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放75%进度数
        /// </summary>
        public string video_p75playnum
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.Video_p75PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放90%进度数
        /// </summary>
        public string video_p90playnum
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.Video_p90PlayNum]);
            }
        }

        /// <summary>
        /// 视频播放100%进度数
        /// </summary>
        public string video_p100playnum
        {
            get
            {
                return DisplayHelper.Long(this[PlanReportConvertStatis.Video_p100PlayNum]);
            }
        }

        /// <summary>
        /// 视频平均观看时间
        /// </summary>
        public string video_viewtimecvr
        {
            get
            {
                // The average watch time uses Double, not DoublePercent, even though the column
                // name ends in cvr.
                return DisplayHelper.Double(this[PlanReportConvertStatis.Video_viewTimeCvr]);
            }
        }

        /// <summary>
        /// 兼容CVR
        /// </summary>
        public string bindingcvr
        {
            get
            {
                // From here through scheme_cpa the columns come in pairs for each conversion type:
                // the CVR uses DoublePercent and the CPA uses Double.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.BindingCvr]);
            }
        }

        /// <summary>
        /// 兼容CPA
        /// </summary>
        public string bindingcpa
        {
            get
            {
                // The CPA partner of bindingcvr is a cost and uses Double.
                return DisplayHelper.Double(this[PlanReportConvertStatis.BindingCpa]);
            }
        }

        /// <summary>
        /// 深度优化兼容CVR
        /// </summary>
        public string deepbindingcvr
        {
            get
            {
                // The deep-optimisation rate uses DoublePercent; its CPA partner follows.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.DeepBindingCvr]);
            }
        }

        /// <summary>
        /// 深度优化兼容CPA
        /// </summary>
        public string deepbindingcpa
        {
            get
            {
                return DisplayHelper.Double(this[PlanReportConvertStatis.DeepBindingCpa]);
            }
        }

        /// <summary>
        /// APP下载率CVR
        /// </summary>
        public string downloadcreate_cvr
        {
            get
            {
                // The download-rate partner of downloadcreate_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.DownloadCreate_cvr]);
            }
        }

        /// <summary>
        /// APP下载成本CPA
        /// </summary>
        public string downloadcreate_cpa
        {
            get
            {
                // The cost partner of downloadcreate_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.DownloadCreate_cpa]);
            }
        }

        /// <summary>
        /// APP激活CVR
        /// </summary>
        public string downloaded_cvr
        {
            get
            {
                // The rate partner of downloaded_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.Downloaded_cvr]);
            }
        }

        /// <summary>
        /// APP激活成本CPA
        /// </summary>
        public string downloaded_cpa
        {
            get
            {
                // The cost partner of downloaded_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.Downloaded_cpa]);
            }
        }

        /// <summary>
        /// 激活CVR
        /// </summary>
        public string activate_cvr
        {
            get
            {
                // The rate partner of activate_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.Activate_cvr]);
            }
        }

        /// <summary>
        /// 激活成本CPA
        /// </summary>
        public string activate_cpa
        {
            get
            {
                // The cost partner of activate_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.Activate_cpa]);
            }
        }

        /// <summary>
        /// 注册CVR
        /// </summary>
        public string completeregistrationapi_cvr
        {
            get
            {
                // The rate partner of the API registration count.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.CompleteRegistrationApi_cvr]);
            }
        }

        /// <summary>
        /// 注册成本CPA
        /// </summary>
        public string completeregistrationapi_cpa
        {
            get
            {
                // The cost partner of the API registration count.
                return DisplayHelper.Double(this[PlanReportConvertStatis.CompleteRegistrationApi_cpa]);
            }
        }

        /// <summary>
        /// 加入购物车CVR
        /// </summary>
        public string addtocartapi_cvr
        {
            get
            {
                // The rate partner of the API add-to-cart count.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.AddToCartApi_cvr]);
            }
        }

        /// <summary>
        /// 加入购物车成本CPA
        /// </summary>
        public string addtocartapi_cpa
        {
            get
            {
                // The cost partner of the API add-to-cart count.
                return DisplayHelper.Double(this[PlanReportConvertStatis.AddToCartApi_cpa]);
            }
        }

        /// <summary>
        /// 支付CVR
        /// </summary>
        public string purchaseapi_cvr
        {
            get
            {
                // The rate partner of the API payment count.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.PurchaseApi_cvr]);
            }
        }

        /// <summary>
        /// 支付成本CPA
        /// </summary>
        public string purchaseapi_cpa
        {
            get
            {
                // The cost partner of the API payment count.
                return DisplayHelper.Double(this[PlanReportConvertStatis.PurchaseApi_cpa]);
            }
        }

        /// <summary>
        /// 订单付款成功率CVR
        /// </summary>
        public string retained_cvr
        {
            get
            {
                // The rate partner of retained_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.Retained_cvr]);
            }
        }

        /// <summary>
        /// 订单付款成功成本CPA
        /// </summary>
        public string retained_cpa
        {
            get
            {
                // The cost partner of retained_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.Retained_cpa]);
            }
        }

        /// <summary>
        /// 商品详情页CVR
        /// </summary>
        public string viewcontent_cvr
        {
            get
            {
                // The rate partner of viewcontent_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.ViewContent_cvr]);
            }
        }

        /// <summary>
        /// 商品详情页成本CPA
        /// </summary>
        public string viewcontent_cpa
        {
            get
            {
                // The cost partner of viewcontent_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.ViewContent_cpa]);
            }
        }

        /// <summary>
        /// 商品搜索CVR
        /// </summary>
        public string search_cvr
        {
            get
            {
                // The rate partner of search_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.Search_cvr]);
            }
        }

        /// <summary>
        /// 商品搜索成本CPA
        /// </summary>
        public string search_cpa
        {
            get
            {
                // The cost partner of search_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.Search_cpa]);
            }
        }

        /// <summary>
        /// 预约呼叫上报CVR
        /// </summary>
        public string formsubmit_cvr
        {
            get
            {
                // The rate partner of formsubmit_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.FormSubmit_cvr]);
            }
        }

        /// <summary>
        /// 预约呼叫上报成本CPA
        /// </summary>
        public string formsubmit_cpa
        {
            get
            {
                // The cost partner of formsubmit_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.FormSubmit_cpa]);
            }
        }

        /// <summary>
        /// 一键拨号上报CVR
        /// </summary>
        public string phone_cvr
        {
            get
            {
                // The rate partner of phone_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.Phone_cvr]);
            }
        }

        /// <summary>
        /// 一键拨号上报成本CPA
        /// </summary>
        public string phone_cpa
        {
            get
            {
                // The cost partner of phone_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.Phone_cpa]);
            }
        }

        /// <summary>
        /// APP下载上报CVR
        /// </summary>
        public string download_cvr
        {
            get
            {
                // The rate partner of download_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.Download_cvr]);
            }
        }

        /// <summary>
        /// APP下载上报成本CPA
        /// </summary>
        public string download_cpa
        {
            get
            {
                // The cost partner of download_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.Download_cpa]);
            }
        }

        /// <summary>
        /// 商品加购上报CVR
        /// </summary>
        public string addtocart_cvr
        {
            get
            {
                // The rate partner of addtocart_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.AddToCart_cvr]);
            }
        }

        /// <summary>
        /// 商品加购上报成本CPA
        /// </summary>
        public string addtocart_cpa
        {
            get
            {
                // The cost partner of addtocart_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.AddToCart_cpa]);
            }
        }

        /// <summary>
        /// 商品收藏上报CVR
        /// </summary>
        public string addtowishlist_cvr
        {
            get
            {
                // The rate partner of addtowishlist_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.AddToWishlist_cvr]);
            }
        }

        /// <summary>
        /// 商品收藏上报成本CPA
        /// </summary>
        public string addtowishlist_cpa
        {
            get
            {
                // The cost partner of addtowishlist_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.AddToWishlist_cpa]);
            }
        }

        /// <summary>
        /// 结算页访问上报CVR
        /// </summary>
        public string initiatecheckout_cvr
        {
            get
            {
                // The rate partner of initiatecheckout_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.InitiateCheckout_cvr]);
            }
        }

        /// <summary>
        /// 结算页访问上报成本CPA
        /// </summary>
        public string initiatecheckout_cpa
        {
            get
            {
                // The cost partner of initiatecheckout_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.InitiateCheckout_cpa]);
            }
        }

        /// <summary>
        /// 商品成交上报CVR（购买）
        /// </summary>
        public string purchase_cvr
        {
            get
            {
                // The rate partner of purchase_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.Purchase_cvr]);
            }
        }

        /// <summary>
        /// 商品成交上报成本CPA（购买）
        /// </summary>
        public string purchase_cpa
        {
            get
            {
                // The cost partner of purchase_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.Purchase_cpa]);
            }
        }

        /// <summary>
        /// 完成注册上报CVR
        /// </summary>
        public string completeregistration_cvr
        {
            get
            {
                // The rate partner of completeregistration_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.CompleteRegistration_cvr]);
            }
        }

        /// <summary>
        /// 完成注册上报成本CPA
        /// </summary>
        public string completeregistration_cpa
        {
            get
            {
                // The cost partner of completeregistration_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.CompleteRegistration_cpa]);
            }
        }

        /// <summary>
        /// 微信咨询上报CVR
        /// </summary>
        public string consult_cvr
        {
            get
            {
                // The rate partner of consult_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.Consult_cvr]);
            }
        }

        /// <summary>
        /// 微信咨询上报成本CPA
        /// </summary>
        public string consult_cpa
        {
            get
            {
                // The cost partner of consult_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.Consult_cpa]);
            }
        }

        /// <summary>
        /// 其他转化率
        /// </summary>
        public string other_cvr
        {
            get
            {
                // The rate partner of other_conversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.Other_cvr]);
            }
        }

        /// <summary>
        /// 其他转化成本
        /// </summary>
        public string other_cpa
        {
            get
            {
                // The cost partner of other_conversion.
                return DisplayHelper.Double(this[PlanReportConvertStatis.Other_cpa]);
            }
        }

        /// <summary>
        /// 直达转化率
        /// </summary>
        public string scheme_cvr
        {
            get
            {
                // The rate partner of scheme_schemenum.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.Scheme_cvr]);
            }
        }

        /// <summary>
        /// 直达转化成本
        /// </summary>
        public string scheme_cpa
        {
            get
            {
                // The cost partner of scheme_schemenum.
                return DisplayHelper.Double(this[PlanReportConvertStatis.Scheme_cpa]);
            }
        }

        /// <summary>
        /// 七日转化率
        /// </summary>
        public string sevendaycvr
        {
            get
            {
                // The seven-day rate and cost follow the same percent-then-Double pairing as the
                // conversion types above.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.SevenDayCvr]);
            }
        }

        /// <summary>
        /// 七日转化成本
        /// </summary>
        public string sevendaycpa
        {
            get
            {
                return DisplayHelper.Double(this[PlanReportConvertStatis.SevenDayCpa]);
            }
        }

        /// <summary>
        /// 七日深度转化CVR
        /// </summary>
        public string sevendaydeepcvr
        {
            get
            {
                // The seven-day deep rate pairs with sevendaydeepconversion.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.SevenDayDeepCvr]);
            }
        }

        /// <summary>
        /// 七日深度转化成本
        /// </summary>
        public string sevendaydeepcpa
        {
            get
            {
                return DisplayHelper.Double(this[PlanReportConvertStatis.SevenDayDeepCpa]);
            }
        }

        /// <summary>
        /// 视频有效播放率
        /// </summary>
        public string video_effectplaycvr
        {
            get
            {
                // The video rates use DoublePercent and their costs use Double, the same pairing
                // as above.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.Video_effectPlayCvr]);
            }
        }

        /// <summary>
        /// 视频有效播放成本
        /// </summary>
        public string video_effectplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[PlanReportConvertStatis.Video_effectPlayCpa]);
            }
        }

        /// <summary>
        /// 视频播放完成率
        /// </summary>
        public string video_finishplaycvr
        {
            get
            {
                // The completion rate uses DoublePercent.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.Video_finishPlayCvr]);
            }
        }

        /// <summary>
        /// 视频播放完成成本
        /// </summary>
        public string video_finishplaycpa
        {
            get
            {
                return DisplayHelper.Double(this[PlanReportConvertStatis.Video_finishPlayCpa]);
            }
        }

        /// <summary>
        /// 微信上报率
        /// </summary>
        public string attachcreative_phonectr
        {
            get
            {
                // Both attached-creative rates use DoublePercent, and neither has a cost partner.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.AttachCreative_phoneCtr]);
            }
        }

        /// <summary>
        /// 表单上报率
        /// </summary>
        public string attachcreative_formctr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.AttachCreative_formCtr]);
            }
        }

        /// <summary>
        /// 线索量
        /// </summary>
        public string conv
        {
            get
            {
                // Leads, chats, visitors and form leads come in count/cost pairs: the count uses
                // Long and the cost uses Double.
                return DisplayHelper.Long(this[PlanReportConvertStatis.Conv]);
            }
        }

        /// <summary>
        /// 线索成本
        /// </summary>
        public string convcost
        {
            get
            {
                // The cost partner of conv.
                return DisplayHelper.Double(this[PlanReportConvertStatis.ConvCost]);
            }
        }

        /// <summary>
        /// 对话量
        /// </summary>
        public string dialogue
        {
            get
            {
                // The count half of the chat pair.
                return DisplayHelper.Long(this[PlanReportConvertStatis.Dialogue]);
            }
        }

        /// <summary>
        /// 对话成本
        /// </summary>
        public string dialoguecost
        {
            get
            {
                // The cost partner of dialogue.
                return DisplayHelper.Double(this[PlanReportConvertStatis.DialogueCost]);
            }
        }

        /// <summary>
        /// 访客量
        /// </summary>
        public string guest
        {
            get
            {
                // The count half of the visitor pair.
                return DisplayHelper.Long(this[PlanReportConvertStatis.Guest]);
            }
        }

        /// <summary>
        /// 访客成本
        /// </summary>
        public string guestcost
        {
            get
            {
                // The cost partner of guest.
                return DisplayHelper.Double(this[PlanReportConvertStatis.GuestCost]);
            }
        }

        /// <summary>
        /// 留资量
        /// </summary>
        public string fleave
        {
            get
            {
                // The count half of the form-lead pair.
                return DisplayHelper.Long(this[PlanReportConvertStatis.Fleave]);
            }
        }

        /// <summary>
        /// 留资成本
        /// </summary>
        public string fleavecost
        {
            get
            {
                // The cost partner of fleave.
                return DisplayHelper.Double(this[PlanReportConvertStatis.FleaveCost]);
            }
        }

        /// <summary>
        /// 互动转化率
        /// </summary>
        public string itr
        {
            get
            {
                // The three interaction rates use DoublePercent.
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.ITR]);
            }
        }

        /// <summary>
        /// 沟通转化率
        /// </summary>
        public string wsr
        {
            get
            {
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.WSR]);
            }
        }

        /// <summary>
        /// 行为留资转化率
        /// </summary>
        public string car
        {
            get
            {
                return DisplayHelper.DoublePercent(this[PlanReportConvertStatis.CAR]);
            }
        }

        /// <summary>
        /// 深度转化
        /// </summary>
        public string deepconv
        {
            get
            {
                // From here to the end, each count shows its number only when platid is 0 and "--"
                // otherwise. Its cost partner is formatted for every platid.
                if (this.platid == 0)
                {
                    return DisplayHelper.Long(this[PlanReportConvertStatis.DeepConv]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 深度转化成本
        /// </summary>
        public string deepconvcost
        {
            get
            {
                // The deep conversion cost is formatted with no platid check.
                return DisplayHelper.Double(this[PlanReportConvertStatis.DeepConvCost]);
            }
        }

        /// <summary>
        /// 无效线索
        /// </summary>
        public string invalidconv
        {
            get
            {
                if (this.platid == 0)
                {
                    // Invalid leads use the platid check and have no cost partner.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.InvalidConv]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 自定义转化1
        /// </summary>
        public string kfconv1
        {
            get
            {
                if (this.platid == 0)
                {
                    // The custom conversion counts kfconv1 to kfconv6 each use the platid check.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.KfConv1]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 自定义转化1成本
        /// </summary>
        public string kfconv1cost
        {
            get
            {
                // The cost of custom conversion 1 is formatted for every platid.
                return DisplayHelper.Double(this[PlanReportConvertStatis.KfConv1Cost]);
            }
        }

        /// <summary>
        /// 自定义转化2
        /// </summary>
        public string kfconv2
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0, like kfconv1.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.KfConv2]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 自定义转化2成本
        /// </summary>
        public string kfconv2cost
        {
            get
            {
                // The cost of custom conversion 2, with no platid check.
                return DisplayHelper.Double(this[PlanReportConvertStatis.KfConv2Cost]);
            }
        }

        /// <summary>
        /// 自定义转化3
        /// </summary>
        public string kfconv3
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.KfConv3]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 自定义转化3成本
        /// </summary>
        public string kfconv3cost
        {
            get
            {
                // The cost of custom conversion 3, with no platid check.
                return DisplayHelper.Double(this[PlanReportConvertStatis.KfConv3Cost]);
            }
        }

        /// <summary>
        /// 自定义转化4
        /// </summary>
        public string kfconv4
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.KfConv4]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 自定义转化4成本
        /// </summary>
        public string kfconv4cost
        {
            get
            {
                // The cost of custom conversion 4, with no platid check.
                return DisplayHelper.Double(this[PlanReportConvertStatis.KfConv4Cost]);
            }
        }

        /// <summary>
        /// 自定义转化5
        /// </summary>
        public string kfconv5
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.KfConv5]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 自定义转化5成本
        /// </summary>
        public string kfconv5cost
        {
            get
            {
                // The cost of custom conversion 5, with no platid check.
                return DisplayHelper.Double(this[PlanReportConvertStatis.KfConv5Cost]);
            }
        }

        /// <summary>
        /// 自定义转化6
        /// </summary>
        public string kfconv6
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.KfConv6]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 自定义转化6成本
        /// </summary>
        public string kfconv6cost
        {
            get
            {
                // The cost of custom conversion 6, with no platid check.
                return DisplayHelper.Double(this[PlanReportConvertStatis.KfConv6Cost]);
            }
        }

        /// <summary>
        /// 点击微信弹出层
        /// </summary>
        public string clickwx
        {
            get
            {
                if (this.platid == 0)
                {
                    // The WeChat-related counts from here to scanwx use the platid check; their
                    // costs do not.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.ClickWx]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 点击微信弹出层成本
        /// </summary>
        public string clickwxcost
        {
            get
            {
                // The cost partner of clickwx, formatted for every platid.
                return DisplayHelper.Double(this[PlanReportConvertStatis.ClickWxCost]);
            }
        }

        /// <summary>
        /// 点击微信弹出层按钮
        /// </summary>
        public string clickbtnwx
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.ClickBtnWx]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 点击微信弹出层按钮成本
        /// </summary>
        public string clickbtnwxcost
        {
            get
            {
                // The cost partner of clickbtnwx.
                return DisplayHelper.Double(this[PlanReportConvertStatis.ClickBtnWxCost]);
            }
        }

        /// <summary>
        /// 微信号复制
        /// </summary>
        public string copywx
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.CopyWx]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 微信号复制成本
        /// </summary>
        public string copywxcost
        {
            get
            {
                // The cost partner of copywx.
                return DisplayHelper.Double(this[PlanReportConvertStatis.CopyWxCost]);
            }
        }

        /// <summary>
        /// 微信打开
        /// </summary>
        public string openwx
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.OpenWx]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 微信打开成本
        /// </summary>
        public string openwxcost
        {
            get
            {
                // The cost partner of openwx.
                return DisplayHelper.Double(this[PlanReportConvertStatis.OpenWxCost]);
            }
        }

        /// <summary>
        /// 微信扫一扫
        /// </summary>
        public string scanwx
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.ScanWx]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 微信扫一扫成本
        /// </summary>
        public string scanwxcost
        {
            get
            {
                // The cost partner of scanwx.
                return DisplayHelper.Double(this[PlanReportConvertStatis.ScanWxCost]);
            }
        }

        /// <summary>
        /// 表单
        /// </summary>
        public string submit
        {
            get
            {
                if (this.platid == 0)
                {
                    // The form, phone, download, register and login counts use the platid check.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.Submit]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 表单成本
        /// </summary>
        public string submitcost
        {
            get
            {
                // The cost partner of submit.
                return DisplayHelper.Double(this[PlanReportConvertStatis.SubmitCost]);
            }
        }

        /// <summary>
        /// 电话
        /// </summary>
        public string phone
        {
            get
            {
                if (this.platid == 0)
                {
                    // Reads the Phone column, which is separate from Phone_conversion above.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.Phone]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 电话成本
        /// </summary>
        public string phonecost
        {
            get
            {
                // The cost partner of phone.
                return DisplayHelper.Double(this[PlanReportConvertStatis.PhoneCost]);
            }
        }

        /// <summary>
        /// 下载
        /// </summary>
        public string download
        {
            get
            {
                if (this.platid == 0)
                {
                    // Reads the Download column, which is separate from Download_conversion above.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.Download]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 下载成本
        /// </summary>
        public string downloadcost
        {
            get
            {
                // The cost partner of download.
                return DisplayHelper.Double(this[PlanReportConvertStatis.DownloadCost]);
            }
        }

        /// <summary>
        /// 注册
        /// </summary>
        public string register
        {
            get
            {
                if (this.platid == 0)
                {
                    // Reads the Register column, which is separate from the registration
                    // conversion columns above.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.Register]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 注册成本
        /// </summary>
        public string registercost
        {
            get
            {
                // The cost partner of register.
                return DisplayHelper.Double(this[PlanReportConvertStatis.RegisterCost]);
            }
        }

        /// <summary>
        /// 登录
        /// </summary>
        public string login
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.Login]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 登录成本
        /// </summary>
        public string logincost
        {
            get
            {
                // The cost partner of login.
                return DisplayHelper.Double(this[PlanReportConvertStatis.LoginCost]);
            }
        }

        /// <summary>
        /// 微信咨询
        /// </summary>
        public string dialoguezx
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.DialogueZx]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 微信咨询成本
        /// </summary>
        public string dialoguezxcost
        {
            get
            {
                // The cost partner of dialoguezx.
                return DisplayHelper.Double(this[PlanReportConvertStatis.DialogueZxCost]);
            }
        }

        /// <summary>
        /// 加入购物车
        /// </summary>
        public string cart
        {
            get
            {
                if (this.platid == 0)
                {
                    // Reads the Cart column, which is separate from the add-to-cart conversion
                    // columns above.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.Cart]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 加入购物车成本
        /// </summary>
        public string cartcost
        {
            get
            {
                // The cost partner of cart.
                return DisplayHelper.Double(this[PlanReportConvertStatis.CartCost]);
            }
        }

        /// <summary>
        /// 下单
        /// </summary>
        public string forder
        {
            get
            {
                if (this.platid == 0)
                {
                    // The property is named forder but reads the Order column; ordercost is its
                    // cost partner.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.Order]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 下单成本
        /// </summary>
        public string ordercost
        {
            get
            {
                // The cost partner of forder.
                return DisplayHelper.Double(this[PlanReportConvertStatis.OrderCost]);
            }
        }

        /// <summary>
        /// 支付完成
        /// </summary>
        public string payment
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.Payment]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 支付完成成本
        /// </summary>
        public string paymentcost
        {
            get
            {
                // The cost partner of payment.
                return DisplayHelper.Double(this[PlanReportConvertStatis.PaymentCost]);
            }
        }

        /// <summary>
        /// 报名
        /// </summary>
        public string signup
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.Signup]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 报名成本
        /// </summary>
        public string signupcost
        {
            get
            {
                // The cost partner of signup.
                return DisplayHelper.Double(this[PlanReportConvertStatis.SignupCost]);
            }
        }

        /// <summary>
        /// 活动开始
        /// </summary>
        public string activity
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.Activity]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 活动开始成本
        /// </summary>
        public string activitycost
        {
            get
            {
                // The cost partner of activity.
                return DisplayHelper.Double(this[PlanReportConvertStatis.ActivityCost]);
            }
        }

        /// <summary>
        /// 自定义转化TConv1
        /// </summary>
        public string tconv1
        {
            get
            {
                if (this.platid == 0)
                {
                    // The TConv counts use the same platid check as the kfconv counts.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.TConv1]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 自定义转化TConv1成本
        /// </summary>
        public string tconv1cost
        {
            get
            {
                // The cost of TConv1, with no platid check.
                return DisplayHelper.Double(this[PlanReportConvertStatis.TConv1Cost]);
            }
        }

        /// <summary>
        /// 自定义转化TConv2
        /// </summary>
        public string tconv2
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.TConv2]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 自定义转化TConv2成本
        /// </summary>
        public string tconv2cost
        {
            get
            {
                // The cost of TConv2, with no platid check.
                return DisplayHelper.Double(this[PlanReportConvertStatis.TConv2Cost]);
            }
        }

        /// <summary>
        /// 自定义转化TConv3
        /// </summary>
        public string tconv3
        {
            get
            {
                if (this.platid == 0)
                {
                    // The count is shown only when platid is 0.
                    return DisplayHelper.Long(this[PlanReportConvertStatis.TConv3]);
                }
                return "--";
            }
        }

        /// <summary>
        /// 自定义转化TConv3成本
        /// </summary>
        public string tconv3cost
        {
            get
            {
                // The cost of TConv3, formatted for every platid like every other cost column.
                return DisplayHelper.Double(this[PlanReportConvertStatis.TConv3Cost]);
            }
        }
        #endregion

    }
}
