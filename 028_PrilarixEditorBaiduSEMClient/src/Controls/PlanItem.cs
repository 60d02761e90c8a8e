/*
 * Turns one ad plan's stored fields into display text for a grid row. Each property reads a raw
 * value through the base class's indexer, keyed by a column descriptor from PlanEditor, Account,
 * Plan or PlanReportConvertStatis. It then converts that value to text through JSON
 * deserialisation, status and error lookups, the CommonTypeManager and RegionManager helpers, or
 * DisplayHelper. Nothing is cached, so every read recomputes from whatever the base currently
 * holds. Some data is exposed twice, as formatted text and as the raw value (budget and vbudget,
 * schedule and vschedule, regiontarget and regions), and many conversion counts are blank unless
 * the platform id is 0.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// A single row of the plan grid. Its identity fields come from the inherited DBIndex and Key
    /// members, and every other value comes from the inherited indexer. The only state declared
    /// here is the PlanMaxPrice property at the end, so the row's appearance follows the base data
    /// directly.
    /// </summary>
    public class PlanItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// The key joins platform, account and plan ids with commas. For example, platid 0,
        /// accountid 1001 and planid 2002 give "0,1001,2002". Rows that share all three ids produce
        /// equal keys, and planid is itself parsed from Key[1], so the key depends on what the base
        /// holds in that slot.
        /// </summary>
        public override string GetKey()
        {
            return platid + "," + accountid + "," + planid;
        }

        /// <summary>
        /// 平台ID
        /// </summary>
        public int platid { get { return MyConvert.ToInt(DBIndex.Plat, 0); } }

        /// <summary>
        /// 账户ID
        /// </summary>
        public long accountid { get { return DBIndex.ID; } }

        /// <summary>
        /// 计划ID
        /// </summary>
        public long planid { get { return MyConvert.ToLong(Key[1], 0); } }

        /// <summary>
        /// 本地状态列表
        /// </summary>
        public string localstatus
        {
            // Builds multi-line status text: one line per error code stored for the plan, then the
            // duplicate-name message from repeattag if one exists. The order is fixed, so the
            // duplicate-name line, when present, is last.
            get
            {
                StringBuilder sb = new StringBuilder();
                // The LocalStatus column holds JSON for a list of status models, so the indexer
                // value is cast to string before deserialising. A list that comes back null or
                // empty adds no lines, and processing continues to the duplicate-name check.
                var list = MyJson.Deserialize<List<Prilarix.Editor.BaiduSEM.Common.LocalStatusModel>>((string)this[Prilarix.Data.V3.Sem.PlanEditor.LocalStatus]);
                if (list != null && list.Count > 0)
                {
                    foreach (var item in list)
                    {
                        // Each ErrorCode is turned into readable text by the error manager under
                        // the 百度 platform value. AppendLine adds a line terminator after every
                        // message, so non-empty output ends with a newline, e.g. two codes give
                        // two terminated lines.
                        sb.AppendLine(QuaveNor.ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.百度, item.ErrorCode));
                    }
                }

                // repeattag returns null when there is no mark, and IsNullOrEmpty also skips an
                // empty message. Either way no blank line is appended for a plan that was never
                // flagged as a duplicate name.
                if (!string.IsNullOrEmpty(repeattag))
                {
                    sb.AppendLine(repeattag);
                }
                // With no stored codes and no duplicate-name mark, the result is the empty string
                // rather than null.
                return sb.ToString();
            }
        }

        /// <summary>
        /// 命名重复标记
        /// </summary>
        public string repeattag
        {
            get
            {
                // A RepeatTag of 0 means the plan carries no duplicate-name mark. Any other value
                // is treated as an error code and looked up for its message.
                if ((int)this[Prilarix.Data.V3.Sem.PlanEditor.RepeatTag] != 0)
                {
                    // The same column is read a second time and cast to long for the message
                    // lookup. For example, a stored code of 7 returns whatever message the error
                    // manager holds for code 7 on the 百度 platform.
                    return QuaveNor.ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.百度, (long)this[Prilarix.Data.V3.Sem.PlanEditor.RepeatTag]);
                }
                // Null, not "", signals "no mark". localstatus tests the result with
                // IsNullOrEmpty, so callers that append this text directly need their own null
                // check.
                return null;
            }
        }

        /// <summary>
        /// 账户名称
        /// </summary>
        public string accountname
        {
            // The account name is read with a descriptor from the Account column set, not from
            // PlanEditor, so the row exposes account fields next to the plan's own fields.
            get
            {
                var accountname = this[Prilarix.Data.V3.Sem.Account.AccountName];
                // A null value becomes "", so this property returns a string in every case. Any
                // non-null value is turned into text with ToString, whatever its underlying type.
                if (accountname != null)
                {
                    return accountname.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 标记id
        /// </summary>
        public int tag { get { return (int)this[PlanEditor.Tag]; } }

        /// <summary>
        /// 计划名称
        /// </summary>
        public string planname
        {
            // The indexer value is cast to string, and both null and empty names map to "", so the
            // cell text is never null.
            get
            {
                var planname = (string)this[PlanEditor.PlanName];
                if (string.IsNullOrEmpty(planname))
                    return "";
                // planname is already a string at this point, so ToString returns the same text.
                return planname.ToString();
            }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string status
        {
            get
            {
                // iStatus stays null only when the column itself is null. Any non-null value is
                // passed to MyConvert to obtain the numeric status code.
                int? iStatus = null;

                var oStatus = this[PlanEditor.Status];
                if (oStatus != null)
                {
                    iStatus = MyConvert.ToInt(oStatus);
                }
                // A missing status yields an empty cell rather than a lookup with a made-up code.
                if (iStatus == null)
                {
                    return "";
                }

                //状态
                StatusItem statusitem = StatusManager.GetStatus(Prilarix.Common.EPlatform.百度营销, QuaveNor.EMaterialType.计划, iStatus.Value, QuaveNor.EDevice.桌面);
                // A code the StatusManager does not know produces no item, and the cell is left
                // empty instead of showing the number.
                if (statusitem == null)
                {
                    return "";
                }
                // statuscolor reads this name and returns 0 only when it contains the text 有效.
                // Every other name, including the empty string from the branches above, gives 1.
                return statusitem.Name;
            }
        }

        /// <summary>
        /// 状态颜色
        /// </summary>
        public int statuscolor { get { if (status.Contains("有效")) { return 0; } else { return 1; } } }

        /// <summary>
        /// 暂停
        /// </summary>
        public string pause
        {
            get
            {
                // Pause text is produced entirely by CommonTypeManager.GetPauseDesc. The raw
                // indexer value, null included, is handed over unchanged, so any special cases
                // live in that helper.
                return CommonTypeManager.GetPauseDesc(this[PlanEditor.Pause]);
            }
        }

        /// <summary>
        /// 预算
        /// </summary>
        public string budget
        {
            get
            {
                // The budget is converted to double only when the column is non-null. A null
                // budget falls through to the empty result at the end.
                var budget = this[PlanEditor.Budget];
                if (budget != null)
                {
                    var dbudget = MyConvert.ToDouble(budget);
                    // Both -1 and 0 are shown as the unlimited text 不限, so a zero budget is never
                    // displayed as the number 0.
                    if (dbudget == -1 || dbudget == 0)
                    {
                        return "不限";
                    }
                    // The "N0" format uses group separators and no decimals in the current
                    // culture. For example, 12345.6 becomes "12,346" under an English culture and
                    // 800 becomes "800".
                    return dbudget.ToString("N0");
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Returns the same Budget column unformatted. Here -1, 0 and null stay distinct, whereas
        /// the text in budget merges -1 and 0 into one label and null into an empty string.
        /// </summary>
        public object vbudget
        {
            get
            {
                return this[PlanEditor.Budget];
            }
        }

        /// <summary>
        /// 推广设置
        /// </summary>
        public string schedule
        {
            get
            {
                // The schedule column may be null. In that case the shortcut below is skipped, and
                // the helper call still runs with the null value.
                var schedule = this[PlanEditor.Schedule];

                string sschedule;
                if (schedule != null)
                {
                    var sth = schedule.ToString();
                    // The exact text "allday" is matched case-sensitively and returns the
                    // whole-day label directly, without asking CommonTypeManager.
                    if ("allday".Equals(sth))
                    {
                        return "全天推广";
                    }
                }
                // Every other value, null included, goes to GetScheduleTypeDesc. The property
                // returns whatever that helper writes to its out parameter and ignores the
                // helper's own return value.
                CommonTypeManager.GetScheduleTypeDesc(schedule, out sschedule);
                return sschedule;
            }
        }

        /// <summary>
        /// 排期
        /// </summary>
        public object vschedule
        {
            get
            {
                // The raw Schedule value, returned without the "allday" shortcut or any
                // description lookup.
                return this[PlanEditor.Schedule];
            }
        }

        /// <summary>
        /// Region text: the all-regions label when the region target is "allpcmb", otherwise the
        /// description of the region type.
        /// </summary>
        public string regiontype
        {
            get
            {
                var regiontype = this[PlanEditor.RegionType];
                var regiontarget = this[PlanEditor.RegionTarget];

                // The ?? "" turns a null Value into "", which never equals "allpcmb", so a missing
                // target falls through to the region-type description. The comparison is exact and
                // case-sensitive.
                if ("allpcmb".Equals(this[PlanEditor.RegionTarget].Value ?? "") || "allpcmb".Equals(this[PlanEditor.RegionTarget].Value ?? ""))
                {
                    return "全地域";
                }
                else
                {
                    string sRegionType;
                    // Only the RegionType value reaches the helper on this path. Its out parameter
                    // becomes the result, so an unknown type shows whatever text the helper writes
                    // there.
                    CommonTypeManager.GetRegionTypeDesc(regiontype, out sRegionType);
                    return sRegionType;
                }
            }
        }

        /// <summary>
        /// 地域列表文本
        /// </summary>
        public string regiontarget { get { return RegionManager.ToRegionText(MyJson.Deserialize<List<int>>(this[PlanEditor.RegionTarget].ToString())); } }

        /// <summary>
        /// 地域列表
        /// </summary>
        public List<int> regions { get { var x = this[PlanEditor.RegionTarget]; if (x == null) return null; return MyJson.Deserialize<List<int>>(x.ToString()); } }

        /// <summary>
        /// 地域类型值
        /// </summary>
        public int rtype { get { return MyConvert.ToInt(this[PlanEditor.RegionType]); } }


        /// <summary>
        /// 出价方式
        /// </summary>
        public string bidprefer
        {
            get
            {
                // A BidPrefer of 1 selects the plan-level uniform bid label. Every other stored
                // value, including 2, produces the unit-level label.
                if ((int)this[PlanEditor.BidPrefer] == 1)
                    return "计划统一出价";
                else
                    return "单元统一出价";
            }
        }

        /// <summary>
        /// 优先级溢价比例
        /// </summary>
        public string priceratio
        {
            get
            {
                double priceratio = 0;
                // A ratio is shown only when BidPrefer is 1, and pcpriceratio only when it is 2.
                // At most one of the two cells is filled, and both are empty for any other value.
                if (MyConvert.ToInt((string)this[PlanEditor.BidPrefer]) == 1)
                {
                    priceratio = MyConvert.ToDouble(this[PlanEditor.PriceRatio]);
                    // The "0.#" format keeps at most one decimal place and drops a trailing zero.
                    // For example, 1.0 becomes "1" and 1.24 becomes "1.2".
                    return priceratio.ToString("0.#");
                }
                return "";
            }
        }

        /// <summary>
        /// 电脑优先级溢价比例
        /// </summary>
        public string pcpriceratio
        {
            get
            {
                double priceratio = 0;
                // Same pattern as priceratio, keyed to BidPrefer 2 and reading the PcPriceRatio
                // column instead of PriceRatio.
                if (MyConvert.ToInt((string)this[PlanEditor.BidPrefer]) == 2)
                {
                    priceratio = MyConvert.ToDouble(this[PlanEditor.PcPriceRatio]);
                    return priceratio.ToString("0.#");
                }
                return "";
            }
        }

        /// <summary>
        /// 否定词
        /// </summary>
        public string negativewords
        {
            get
            {
                // The negative-word column holds a JSON array of strings. A null column and an
                // array that deserialises to nothing both produce "".
                var words = this[PlanEditor.NegativeWords];
                if (words != null)
                {
                    var x = MyJson.Deserialize<string[]>(words.ToString());
                    if (x == null || x.Length == 0)
                    {
                        return "";
                    }
                    // Words are joined with two spaces, e.g. ["a","b"] becomes "a  b". This is
                    // display text only; orgnegativewords provides a list when individual words
                    // are needed.
                    return string.Join("  ", x);
                }
                else return "";
            }
        }

        /// <summary>
        /// 否定词数量
        /// </summary>
        public string negativewordscount
        {
            get
            {
                // The count comes from its own column rather than the length of the deserialised
                // word list, so it shows exactly what was stored, and "" when null.
                var count = this[PlanEditor.NegativeWordsCount];
                if (count != null)
                {
                    return count.ToString();
                }
                else return "";
            }
        }

        /// <summary>
        /// 需要同步的词
        /// </summary>
        public List<string> orgnegativewords
        {
            get
            {
                // Reads the NegativeWords column of the Plan set, not the PlanEditor column used
                // by negativewords. The two can therefore differ, and this one is returned as a
                // list rather than joined text.
                var y = (string)this[Prilarix.Data.V3.Sem.Plan.NegativeWords];
                if (y != null)
                {
                    var x = MyJson.Deserialize<List<string>>(y.ToString());
                    // The deserialised list is returned as is. If deserialisation yields null for
                    // the stored text, the caller receives null, not an empty list.
                    return x;
                }
                // A null column gives a new empty list on every read, so changes made to that list
                // are not kept by the row.
                return new List<string>();
            }
        }

        /// <summary>
        /// 需要同步的词
        /// </summary>
        public List<string> orgexactnegativewords
        {
            get
            {
                // Same handling as orgnegativewords, reading the ExactNegativeWords column of the
                // Plan set. A null column gives a fresh empty list.
                var y = (string)this[Prilarix.Data.V3.Sem.Plan.ExactNegativeWords];
                if (y != null)
                {
                    var x = MyJson.Deserialize<List<string>>(y.ToString());
                    return x;
                }
                return new List<string>();
            }
        }

        /// <summary>
        /// 否定词（精准）数量
        /// </summary>
        public string exactnegativewordscount
        {
            get
            {
                // Shows the stored exact-negative-word count, or "" when the column is null. It is
                // independent of the exact words column below.
                var count = this[PlanEditor.ExactNegativeWordsCount];
                if (count != null)
                {
                    return count.ToString();
                }
                else return "";
            }
        }


        /// <summary>
        /// 精确否定词
        /// </summary>
        public string exactnegativewords
        {
            get
            {
                // The exact negative words are read from the PlanEditor set and shown as text.
                // They parallel the Plan-set list returned by orgexactnegativewords.
                var words = this[PlanEditor.ExactNegativeWords];
                if (words != null)
                {
                    var x = MyJson.Deserialize<string[]>(words.ToString());
                    if (x == null || x.Length == 0)
                    {
                        return "";
                    }
                    // Joined with two spaces, matching negativewords, e.g. ["x","y"] becomes "x
                    // y". An empty array gives "".
                    return string.Join("  ", x);
                }
                else return "";
            }
        }

        /// <summary>
        /// 展现概率
        /// </summary>
        public string showprob
        {
            get
            {
                var showprob = this[PlanEditor.ShowProb];
                if (showprob != null)
                {
                    // A ShowProb of 1 gives the even-display label, and any other non-null value
                    // gives the priority label. Only 1 is tested explicitly.
                    if (MyConvert.ToInt(showprob) == 1)
                    {
                        return "均匀展现";
                    }
                    else
                    {
                        return "优先展现";
                    }
                }
                // A null ShowProb leaves the cell empty, so there are three possible outcomes:
                // even, priority or blank.
                return "";
            }
        }

        /// <summary>
        /// 计划类型
        /// </summary>
        public string adtype
        {
            get
            {
                // An AdType of 0 is shown as search only. Every other value is shown as the
                // combined search and feed label.
                if ((int)this[PlanEditor.AdType] == 0)
                {
                    return "搜索推广";
                }
                else
                {
                    return "搜索推广&信息流推广";
                }
            }
        }

        /// <summary>
        /// 展现
        /// </summary>
        public string display
        {
            get
            {
                // The report metrics start here. Each reads a PlanReportConvertStatis column and
                // hands the raw value to DisplayHelper: Long for counts, Double for amounts and
                // DoublePercent for rates. All number formatting is decided there.
                return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Display]);
            }
        }

        /// <summary>
        /// 点击
        /// </summary>
        public string click
        {
            get
            {
                // Clicks are formatted through Long like impressions. Neither is restricted by
                // platform id.
                return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Click]);
            }
        }

        /// <summary>
        /// 消费
        /// </summary>
        public string cost
        {
            get
            {
                // The overall cost text is also the fallback returned by kfconv1cost through
                // kfconv6cost when their own cost formats to an empty string.
                return Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.Cost]);
            }
        }

        /// <summary>
        /// 点击率(ctr)
        /// </summary>
        public string ctr
        {
            get
            {
                // CTR goes through the percentage helper, and no scaling is applied here. How the
                // stored rate becomes a percentage is decided by DisplayHelper.
                return Prilarix.Control.DisplayHelper.DoublePercent(this[PlanReportConvertStatis.CTR]);
            }
        }

        /// <summary>
        /// 平均点击价格(cpc)
        /// </summary>
        public string cpc
        {
            get
            {
                // Average click price is formatted as a double, like the other amounts.
                return Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.CPC]);
            }
        }

        /// <summary>
        /// 转化量(conv)
        /// </summary>
        public string conv
        {
            get
            {
                // The total conversion count is shown for every platform. Only the detailed
                // conversion columns further down are blanked when platid is not 0.
                return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Conv]);
            }
        }

        /// <summary>
        /// 转化成本(convcost)
        /// </summary>
        public string convcost
        {
            get
            {
                // Conversion cost is formatted as a double with no platform restriction and no
                // fallback.
                return Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.ConvCost]);
            }
        }

        /// <summary>
        /// 有效对话量
        /// </summary>
        public string dialogue
        {
            get
            {
                // The valid-dialogue count is shown for every platform, unlike the detailed counts
                // below.
                return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Dialogue]);
            }
        }

        /// <summary>
        /// 有效对话平均消耗
        /// </summary>
        public string dialoguecost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.DialogueCost]);
            }
        }

        /// <summary>
        /// 访客数(UV)
        /// </summary>
        public string guest
        {
            get
            {
                // The visitor count uses the count formatter, and its cost counterpart below uses
                // Double.
                return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Guest]);
            }
        }

        /// <summary>
        /// 访客数平均消耗
        /// </summary>
        public string guestcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.GuestCost]);
            }
        }

        /// <summary>
        /// 页面停留数
        /// </summary>
        public string fleave
        {
            get
            {
                // The page-stay count is formatted as a long for every platform.
                return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Fleave]);
            }
        }

        /// <summary>
        /// 页面停留数平均消耗
        /// </summary>
        public string fleavecost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.FleaveCost]);
            }
        }

        /// <summary>
        /// 对话转化率
        /// </summary>
        public string itr
        {
            get
            {
                // The dialogue rate uses the percentage helper, as do wsr and car below.
                return Prilarix.Control.DisplayHelper.DoublePercent(this[PlanReportConvertStatis.ITR]);
            }
        }

        /// <summary>
        /// 微信转化
        /// </summary>
        public string wsr
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent(this[PlanReportConvertStatis.WSR]);
            }
        }

        /// <summary>
        /// 表单转化率
        /// </summary>
        public string car
        {
            get
            {
                return Prilarix.Control.DisplayHelper.DoublePercent(this[PlanReportConvertStatis.CAR]);
            }
        }

        /// <summary>
        /// 深度转化
        /// </summary>
        public string deepconv
        {
            get
            {
                // The deep conversion count is shown only when platid is 0. For any other platform
                // the cell is blank even if the column holds data.
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.DeepConv]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 深度转化价格
        /// </summary>
        public string deepconvcost
        {
            get
            {
                // The deep conversion price is not restricted by platform, so it can show a value
                // while deepconv is blank.
                return Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.DeepConvCost]);
            }
        }

        /// <summary>
        /// 无效转化
        /// </summary>
        public string invalidconv
        {
            get
            {
                // The invalid conversion count follows the platid 0 rule. Other platforms get "".
                if (platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.InvalidConv]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 关键转化1
        /// </summary>
        public string kfconv1
        {
            get
            {
                if (platid == 0)
                {
                    // The first key conversion count is shown only for platid 0, like the other
                    // detailed counts.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.KfConv1]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 关键转化1成本
        /// </summary>
        public string kfconv1cost
        {
            get
            {
                // When the helper formats the key conversion cost as an empty string, the overall
                // cost text is shown instead of a blank. This fallback exists only for the six
                // kfconv cost columns.
                var result = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.KfConv1Cost]);
                if (result.Equals(""))
                {
                    // The fallback reads the cost property, so it can still be empty when the
                    // overall cost also formats to "".
                    return cost;
                }
                return result;
            }
        }

        /// <summary>
        /// 关键转化2
        /// </summary>
        public string kfconv2
        {
            get
            {
                if (platid == 0)
                {
                    // Only platid 0 shows the second key conversion count.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.KfConv2]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 关键转化2成本
        /// </summary>
        public string kfconv2cost
        {
            get
            {
                // Same fallback as kfconv1cost: an empty formatted cost is replaced by the overall
                // cost text.
                var result = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.KfConv2Cost]);
                if (result.Equals(""))
                {
                    return cost;
                }
                return result;
            }
        }

        /// <summary>
        /// 关键转化3
        /// </summary>
        public string kfconv3
        {
            get
            {
                if (platid == 0)
                {
                    // The third key conversion count, with the platid 0 restriction.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.KfConv3]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 关键转化3成本
        /// </summary>
        public string kfconv3cost
        {
            get
            {
                // Falls back to the overall cost when this column formats to "".
                var result = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.KfConv3Cost]);
                if (result.Equals(""))
                {
                    return cost;
                }
                return result;
            }
        }

        /// <summary>
        /// 关键转化4
        /// </summary>
        public string kfconv4
        {
            get
            {
                if (platid == 0)
                {
                    // The fourth key conversion count is shown only for platid 0.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.KfConv4]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 关键转化4成本
        /// </summary>
        public string kfconv4cost
        {
            get
            {
                // Same empty-string fallback to cost as the other kfconv cost columns.
                var result = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.KfConv4Cost]);
                if (result.Equals(""))
                {
                    return cost;
                }
                return result;
            }
        }

        /// <summary>
        /// 关键转化5
        /// </summary>
        public string kfconv5
        {
            get
            {
                if (platid == 0)
                {
                    // The fifth key conversion count is blank for any platid other than 0.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.KfConv5]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 关键转化5成本
        /// </summary>
        public string kfconv5cost
        {
            get
            {
                // The fallback to cost applies here as well, so a missing fifth-conversion cost
                // displays the plan's total cost.
                var result = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.KfConv5Cost]);
                if (result.Equals(""))
                {
                    return cost;
                }
                return result;
            }
        }

        /// <summary>
        /// 关键转化6
        /// </summary>
        public string kfconv6
        {
            get
            {
                if (platid == 0)
                {
                    // The sixth key conversion count, with the same platid 0 restriction.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.KfConv6]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 关键转化6成本
        /// </summary>
        public string kfconv6cost
        {
            get
            {
                // This is the last column with the cost fallback. The cost columns that follow
                // return the helper's text unchanged, empty included.
                var result = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.KfConv6Cost]);
                if (result.Equals(""))
                {
                    return cost;
                }
                return result;
            }
        }

        /// <summary>
        /// 点击微信联系方式
        /// </summary>
        public string clickwx
        {
            get
            {
                if (platid == 0)
                {
                    // WeChat contact clicks are counted only for platid 0.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.ClickWx]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 点击微信联系方式成本
        /// </summary>
        public string clickwxcost
        {
            get
            {
                // The cost is not restricted by platform and has no fallback, so it is shown even
                // when clickwx is blank.
                return Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.ClickWxCost]);
            }
        }

        /// <summary>
        /// 点击微信联系方式-文本按键
        /// </summary>
        public string clickbtnwx
        {
            get
            {
                if (platid == 0)
                {
                    // Text-button WeChat clicks, with the platid 0 restriction.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.ClickBtnWx]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 点击微信联系方式-文本按键成本
        /// </summary>
        public string clickbtnwxcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.ClickBtnWxCost]);
            }
        }

        /// <summary>
        /// 复制微信号
        /// </summary>
        public string copywx
        {
            get
            {
                if (platid == 0)
                {
                    // Copy-WeChat-ID counts are shown only for platid 0.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.CopyWx]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 复制微信号成本
        /// </summary>
        public string copywxcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.CopyWxCost]);
            }
        }
        /// <summary>
        /// 微信端打开及获客情况
        /// </summary>
        public string openwx
        {
            get
            {
                if (platid == 0)
                {
                    // WeChat open counts follow the same platform rule.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OpenWx]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 微信端打开及获客情况成本
        /// </summary>
        public string openwxcost
        {
            get
            {
                return Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.OpenWxCost]);
            }
        }

        /// <summary>
        /// 识别微信二维码
        /// </summary>
        public string scanwx
        {
            get
            {
                if (platid == 0)
                {
                    // QR-code recognition counts are blank unless platid is 0.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.ScanWx]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 识别微信二维码成本
        /// </summary>
        public string scanwxcost
        {
            get
            {

                // The local variable adds nothing; the helper's text is returned unchanged, empty
                // string included.
                var scanwxcost = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.ScanWxCost]);
                return scanwxcost;
            }
        }

        /// <summary>
        /// 提交表单
        /// </summary>
        public string submit
        {
            get
            {
                if (platid == 0)
                {
                    // Form submissions are counted only for platid 0. submitcost below is shown
                    // for every platform.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Submit]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 提交表单成本
        /// </summary>
        public string submitcost
        {
            get
            {
                var submitcost = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.SubmitCost]);
                return submitcost;
            }
        }

        /// <summary>
        /// 拨打电话
        /// </summary>
        public string phone
        {
            get
            {
                if (platid == 0)
                {
                    // Phone-call counts are shown only for platid 0.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Phone]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 拨打电话成本
        /// </summary>
        public string phonecost
        {
            get
            {
                var phonecost = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.PhoneCost]);
                return phonecost;
            }
        }

        /// <summary>
        /// 下载应用
        /// </summary>
        public string download
        {
            get
            {
                if (platid == 0)
                {
                    // App download counts follow the platid 0 rule.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Download]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 下载应用成本
        /// </summary>
        public string downloadcost
        {
            get
            {
                var downloadcost = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.DownloadCost]);
                return downloadcost;
            }
        }

        /// <summary>
        /// 注册账户
        /// </summary>
        public string register
        {
            get
            {
                if (platid == 0)
                {
                    // Registration counts are blank for platforms other than 0.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Register]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 注册账户成本
        /// </summary>
        public string registercost
        {
            get
            {
                var registercost = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.RegisterCost]);
                return registercost;
            }
        }

        /// <summary>
        /// 登录应用
        /// </summary>
        public string login
        {
            get
            {
                if (platid == 0)
                {
                    // Login counts are shown only for platid 0.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Login]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 登录应用成本
        /// </summary>
        public string logincost
        {
            get
            {
                var logincost = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.LoginCost]);
                return logincost;
            }
        }

        /// <summary>
        /// 有效咨询
        /// </summary>
        public string dialoguezx
        {
            get
            {
                if (platid == 0)
                {
                    // Valid consultation counts follow the same rule. Their cost below is not
                    // restricted.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.DialogueZx]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 有效咨询成本
        /// </summary>
        public string dialoguezxcost
        {
            get
            {
                var dialoguezxcost = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.DialogueZxCost]);
                return dialoguezxcost;
            }
        }

        /// <summary>
        /// 添加到购物车
        /// </summary>
        public string cart
        {
            get
            {
                if (platid == 0)
                {
                    // Add-to-cart counts are shown only for platid 0.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Cart]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 添加到购物车成本
        /// </summary>
        public string cartcost
        {
            get
            {
                var cartcost = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.CartCost]);
                return cartcost;
            }
        }

        /// <summary>
        /// 生成订单
        /// </summary>
        public string forder
        {
            get
            {
                if (platid == 0)
                {
                    // This property is named forder but reads the Order column. Search for the
                    // column name, not the property name, when tracing it.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Order]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 生成订单成本
        /// </summary>
        public string ordercost
        {
            get
            {
                var ordercost = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.OrderCost]);
                return ordercost;
            }
        }

        /// <summary>
        /// 购买
        /// </summary>
        public string payment
        {
            get
            {
                if (platid == 0)
                {
                    // Purchase counts are shown only for platid 0.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Payment]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 购买成本
        /// </summary>
        public string paymentcost
        {
            get
            {
                var paymentcost = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.PaymentCost]);
                return paymentcost;
            }
        }

        /// <summary>
        /// 完成报名
        /// </summary>
        public string signup
        {
            get
            {
                if (platid == 0)
                {
                    // Sign-up counts follow the platid 0 rule.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Signup]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 完成报名成本
        /// </summary>
        public string signupcost
        {
            get
            {
                var signupcost = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.SignupCost]);
                return signupcost;
            }
        }

        /// <summary>
        /// 激活
        /// </summary>
        public string activity
        {
            get
            {
                if (platid == 0)
                {
                    // Activation counts are shown only for platid 0.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.Activity]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 激活成本
        /// </summary>
        public string activitycost
        {
            get
            {
                var activitycost = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.ActivityCost]);
                return activitycost;
            }
        }

        /// <summary>
        /// 转化1
        /// </summary>
        public string tconv1
        {
            get
            {
                if (platid == 0)
                {
                    // The first of three generic conversion counts. Each is restricted to platid
                    // 0, while its cost is not.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.TConv1]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 转化1成本
        /// </summary>
        public string tconv1cost
        {
            get
            {
                var tconv1cost = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.TConv1Cost]);
                return tconv1cost;
            }
        }

        /// <summary>
        /// 转化2
        /// </summary>
        public string tconv2
        {
            get
            {
                if (platid == 0)
                {
                    // The second generic conversion count, with the platid 0 restriction.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.TConv2]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 转化2成本
        /// </summary>
        public string tconv2cost
        {
            get
            {
                var tconv2cost = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.TConv2Cost]);
                return tconv2cost;
            }
        }

        /// <summary>
        /// 转化3
        /// </summary>
        public string tconv3
        {
            get
            {
                if (platid == 0)
                {
                    // The third generic conversion count, blank for platforms other than 0.
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.TConv3]);
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 转化3成本
        /// </summary>
        public string tconv3cost
        {
            get
            {
                var tconv3cost = Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.TConv3Cost]);
                return tconv3cost;
            }
        }

        /// <summary>
        /// OCPC转化明细1
        /// </summary>
        public string ocpcconversionsdetail1
        {
            get
            {
                // OCPC detail columns skip the helper only when the value cast to string is
                // exactly "". A null cast result is not equal to "", so it still reaches
                // DisplayHelper.Long. These columns are not restricted by platid.
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail1] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail1]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细19成本
        /// </summary>
        public string ocpcconversionsdetail19cost
        {
            get
            {
                // The cost variant follows the same empty-string test but formats with Double.
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail19Cost] != "")
                    return Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.OcpcConversionsDetail19Cost]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细17成本
        /// </summary>
        public string ocpcconversionsdetail17cost
        {
            get
            {
                // Same pattern as the other OCPC cost columns: only an exact empty string
                // short-circuits to "".
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail17Cost] != "")
                    return Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.OcpcConversionsDetail17Cost]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细3成本
        /// </summary>
        public string ocpcconversionsdetail3cost
        {
            get
            {
                // The third OCPC cost column formats as a double when its text is anything other
                // than "".
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail3Cost] != "")
                    return Prilarix.Control.DisplayHelper.Double(this[PlanReportConvertStatis.OcpcConversionsDetail3Cost]);
                else
                    return "";
            }
        }



        /// <summary>
        /// OCPC转化明细19
        /// </summary>
        public string ocpcconversionsdetail19
        {
            get
            {
                // The detail properties are declared out of numeric order. Each property's number
                // matches the column it reads, so reordering them changes nothing here.
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail19] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail19]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细17
        /// </summary>
        public string ocpcconversionsdetail17
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail17] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail17]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细18
        /// </summary>
        public string ocpcconversionsdetail18
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail18] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail18]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细43
        /// </summary>
        public string ocpcconversionsdetail43
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail43] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail43]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细51
        /// </summary>
        public string ocpcconversionsdetail51
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail51] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail51]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细5
        /// </summary>
        public string ocpcconversionsdetail5
        {
            get
            {
                // This detail count uses the same empty-string check before count formatting.
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail5] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail5]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细16
        /// </summary>
        public string ocpcconversionsdetail16
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail16] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail16]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细3
        /// </summary>
        public string ocpcconversionsdetail3
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail3] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail3]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细2
        /// </summary>
        public string ocpcconversionsdetail2
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail2] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail2]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细30
        /// </summary>
        public string ocpcconversionsdetail30
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail30] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail30]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细35
        /// </summary>
        public string ocpcconversionsdetail35
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail35] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail35]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细32
        /// </summary>
        public string ocpcconversionsdetail32
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail32] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail32]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细7
        /// </summary>
        public string ocpcconversionsdetail7
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail7] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail7]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细10
        /// </summary>
        public string ocpcconversionsdetail10
        {
            get
            {
                // This detail count follows the same pattern: its own column, an empty-string
                // check, then count formatting.
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail10] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail10]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细20
        /// </summary>
        public string ocpcconversionsdetail20
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail20] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail20]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细6
        /// </summary>
        public string ocpcconversionsdetail6
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail6] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail6]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细50
        /// </summary>
        public string ocpcconversionsdetail50
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail50] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail50]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细41
        /// </summary>
        public string ocpcconversionsdetail41
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail41] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail41]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细42
        /// </summary>
        public string ocpcconversionsdetail42
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail42] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail42]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细8
        /// </summary>
        public string ocpcconversionsdetail8
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail8] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail8]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细31
        /// </summary>
        public string ocpcconversionsdetail31
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail31] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail31]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细33
        /// </summary>
        public string ocpcconversionsdetail33
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail33] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail33]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细12
        /// </summary>
        public string ocpcconversionsdetail12
        {
            get
            {
                // Same handling. Adding another OCPC column means repeating this check with the
                // new column descriptor.
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail12] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail12]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细34
        /// </summary>
        public string ocpcconversionsdetail34
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail34] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail34]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细36
        /// </summary>
        public string ocpcconversionsdetail36
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail36] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail36]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细40
        /// </summary>
        public string ocpcconversionsdetail40
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail40] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail40]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细15
        /// </summary>
        public string ocpcconversionsdetail15
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail15] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail15]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细9
        /// </summary>
        public string ocpcconversionsdetail9
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail9] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail9]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细14
        /// </summary>
        public string ocpcconversionsdetail14
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail14] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail14]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细27
        /// </summary>
        public string ocpcconversionsdetail27
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail27] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail27]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC落地页转化明细99
        /// </summary>
        public string ocpclandingpageconversionsdetail99
        {
            get
            {
                // Landing-page detail 99 comes from a separate column family but uses the
                // identical empty-string check.
                if ((string)this[PlanReportConvertStatis.OcpcLandingPageConversionsDetail99] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcLandingPageConversionsDetail99]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细4
        /// </summary>
        public string ocpcconversionsdetail4
        {
            get
            {
                // This OCPC detail count follows the standard pattern of an empty-string check,
                // then Long.
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail4] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail4]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细25
        /// </summary>
        public string ocpcconversionsdetail25
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail25] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail25]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细26
        /// </summary>
        public string ocpcconversionsdetail26
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail26] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail26]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细52
        /// </summary>
        public string ocpcconversionsdetail52
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail52] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail52]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细28
        /// </summary>
        public string ocpcconversionsdetail28
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail28] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail28]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细49
        /// </summary>
        public string ocpcconversionsdetail49
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail49] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail49]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC应用转化明细99
        /// </summary>
        public string ocpcappconversionsdetail99
        {
            get
            {
                // App detail 99 is another separate column, handled exactly like the landing-page
                // variant.
                if ((string)this[PlanReportConvertStatis.OcpcAppConversionsDetail99] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcAppConversionsDetail99]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细57
        /// </summary>
        public string ocpcconversionsdetail57
        {
            get
            {
                // This detail count uses the same check and formatting as the rest of the OCPC
                // detail columns.
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail57] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail57]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细61
        /// </summary>
        public string ocpcconversionsdetail61
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail61] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail61]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细67
        /// </summary>
        public string ocpcconversionsdetail67
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail67] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail67]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细68
        /// </summary>
        public string ocpcconversionsdetail68
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail68] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail68]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细78
        /// </summary>
        public string ocpcconversionsdetail78
        {
            get
            {
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail78] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail78]);
                else
                    return "";
            }
        }

        /// <summary>
        /// OCPC转化明细46
        /// </summary>
        public string ocpcconversionsdetail46
        {
            get
            {
                // This is the last OCPC detail count. Like the others, it reads one column, passes
                // "" through, and sends any other value, null included, to the count formatter.
                if ((string)this[PlanReportConvertStatis.OcpcConversionsDetail46] != "")
                    return Prilarix.Control.DisplayHelper.Long(this[PlanReportConvertStatis.OcpcConversionsDetail46]);
                else
                    return "";
            }
        }

        /// <summary>
        /// The bid last given to this row in PlanControl's bid popup (kept on the row; the plan's
        /// stored values are shown by the properties above).
        /// </summary>
        public Prilarix.ExControl.MEditPriceItem PlanMaxPrice { get; set; }
    }
}
