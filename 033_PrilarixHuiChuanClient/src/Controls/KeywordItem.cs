/*
 * Turns one keyword row of a grid into display strings, one read-only property per column. Each
 * property reads a cell from the base item's indexer, keyed by column constants from the account,
 * plan, group, keyword, editor and keyword report tables. Text cells with no value show "Unknow",
 * and numeric codes are turned into enum descriptions through ToDesc. Statistics cells are
 * formatted by DisplayHelper. Some properties build on others: GetKey uses accountid and
 * keywordid, price falls back to bid, localstatus appends repeattag, and many conversion counts
 * are shown only when platid is 0.
 */
using System.Collections.Generic;
using System.Text;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// The row has no fields of its own: every value comes from the base item's indexer, its Key
    /// array or its DBIndex, so each property is recomputed on every read.
    /// </summary>
    public class KeywordItem:Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// 自己定义主键
        /// </summary>
        /// <returns></returns>
        public override string GetKey() {
            // The key joins the account ID from DBIndex and the keyword ID from Key[0] with an
            // underscore, so the same keyword ID under two accounts gives two keys; account 1001
            // and keyword 55 give "1001_55".
            return this.accountid.ToString()+"_"+this.keywordid.ToString();
        }

        /// <summary>
        /// 获取平台，搜狗或者UC
        /// </summary>
        public int platid { get { return this.DBIndex.RealPlat; } }

        /// <summary>
        /// 获取账户ID
        /// </summary>
        public long accountid { get { return this.DBIndex.ID; } }

        /// <summary>
        /// 获取账户名称
        /// </summary>
        public string accountname { get { object v = base[Data.V3.HuiChuan.Account.AccountName]; return v != null ? v.ToString() : "Unknow"; } }


        /// <summary>
        /// 获取计划ID
        /// </summary>
        public long planid { get { object v = base[Data.V3.HuiChuan.PlanEditor.PlanId]; return v != null ? Prilarix.Common.MyConvert.ToLong(v, 0) : 0; } }

        /// <summary>
        /// 获取计划名
        /// </summary>
        public string planname { get { object v = base[Data.V3.HuiChuan.PlanEditor.PlanName]; return v != null ? v.ToString() : "Unknow"; } }



        /// <summary>
        /// 获取投放目标，搜索推广、网站推广
        /// </summary>
        public string objectivetype { get { int? v = null; object o = base[Data.V3.HuiChuan.GroupEditor.ObjectiveType]; if (o != null) v = MyConvert.ToInt(o, 0); return v != null ? ((EObjType)v.Value).ToDesc() : "Unknow"; } }

        /// <summary>
        /// A missing group ID cell gives 0, and a value that MyConvert cannot read as a long also
        /// falls back to 0 through its default argument.
        /// </summary>
        public long groupid { get { object v = base[Data.V3.HuiChuan.GroupEditor.GroupId]; return v != null ? Prilarix.Common.MyConvert.ToLong(v, 0) : 0; } }
        /// <summary>
        /// A missing group name gives the same "Unknow" placeholder the other text columns use, not
        /// an empty string.
        /// </summary>
        public string groupname { get { object v = base[Data.V3.HuiChuan.GroupEditor.GroupName]; return v != null ? v.ToString() : "Unknow"; } }
        


        /// <summary>
        /// 获取关键词ID
        /// </summary>
        public long keywordid {
            // The keyword ID comes from the first element of Key rather than from a data cell, and
            // MyConvert turns an unreadable value into 0, so GetKey then ends in "_0".
            get {
                return MyConvert.ToLong(this.Key[0], 0);
            }
        }

        /// <summary>
        /// 关键词内容
        /// </summary>
        public string keyword { get { object v = base[Data.V3.HuiChuan.KeywordEditor.Keyword]; return v != null ? v.ToString() : "Unknow"; } }


        /// <summary>
        /// 推广状态
        /// </summary>
        public string state { get { int? v = null; object o = base[Data.V3.HuiChuan.KeywordEditor.State]; if (o != null) v = MyConvert.ToInt(o, 0); return v != null ? ((EKeywordStatus)v.Value).ToDesc() : "Unknow"; } }

        /// <summary>
        /// 暂停状态
        /// </summary>
        public string pause { get { return QuaveNor.CommonTypeManager.GetPauseDesc(base[Data.V3.HuiChuan.KeywordEditor.Pause]); } }


        /// <summary>
        /// 点击出价
        /// </summary>
        public string price
        {
            // A present price that converts to 0 means no own bid, so the text is built from the
            // plan CPC bid in bid; if bid gives 1.5, the column reads "(出价1.5的%)". Any non-zero
            // price is shown as stored, and a missing cell gives "Unknow".
            get { object v = this[Data.V3.HuiChuan.KeywordEditor.Price]; if (v != null) { if (MyConvert.ToDouble(v, 0) == 0) return "(出价" + this.bid + "的%)"; return v.ToString(); } return "Unknow"; }
        }

        /// <summary>
        /// 获取匹配方式
        /// </summary>
        public string matchtype { get { int? v = null; object o = base[Data.V3.HuiChuan.KeywordEditor.MatchType]; if (o != null) v = MyConvert.ToInt(o, 0); return v != null ? ((EKeywordmatchType)v.Value).ToDesc() : "Unknow"; } }


        /// <summary>
        /// 关键词长度
        /// </summary>
        public string keywordlength { get { int? v = (int?)base[Data.V3.HuiChuan.KeywordEditor.KeywordLength]; if (v == null || v == 0) { v = Prilarix.HuiChuan.Bll.BTag.GetLength(keyword); } return v != null ? v.ToString() : "Unknow"; } }


        /// <summary>
        /// 闪投链接
        /// </summary>
        public string destinationurl { get { object v = base[Data.V3.HuiChuan.KeywordEditor.DestinationUrl]; return v != null ? v.ToString() : "Unknow"; } }





        /// <summary>
        /// 本地状态信息
        /// </summary>
        public string localstatus
        {
            // Builds a multi-line text in two steps: one line for each error code in the stored
            // JSON status list, then one more line for the repeat-tag message if there is one.
            // With neither, the result is an empty string.
            get {
                StringBuilder info = new StringBuilder();

                // The LocalStatus cell is cast to string before it is deserialized, so the cell
                // must hold a string or null. Each element supplies an ErrorCode that is looked up
                // below.
                List<Prilarix.HuiChuan.Common.LocalStatusModel> reasons = Prilarix.Common.MyJson.Deserialize<List<Prilarix.HuiChuan.Common.LocalStatusModel>>((string)this[Data.V3.HuiChuan.KeywordEditor.LocalStatus]);
                // A null or empty list adds no lines and goes straight on to the repeat-tag check.
                if (reasons != null && reasons.Count > 0)
                {
                    for (int i = 0; i < reasons.Count; i++)
                    {
                        // Codes are always looked up under EPlatform.UC, whatever platid is, and
                        // AppendLine puts each message on its own line in list order.
                        info.AppendLine(QuaveNor.ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.UC, reasons[i].ErrorCode));
                    }
                }
                //重复标签描述
                if (!string.IsNullOrEmpty(this.repeattag)) {
                    // repeattag is read twice here, once for the check and once to append, and
                    // each read does the message lookup again.
                    info.AppendLine(repeattag);
                }
                // The text keeps the trailing line break from the last AppendLine.
                return info.ToString();
            }
        }


        /// <summary>
        /// 重复标签描述
        /// </summary>
        public string repeattag {
            // The unboxing cast needs the RepeatTag cell to hold a boxed long; it has no path for
            // a null or any other numeric type.
            get {
                long tag = (long)this[Data.V3.HuiChuan.KeywordEditor.RepeatTag];
                // A tag of zero gives null, so localstatus adds no repeat line. A non-zero tag is
                // looked up as a UC error code, the same way as the codes in the status list.
                if ((int)tag != 0) {
                    return QuaveNor.ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.UC, tag);
                }
                return null;
            }
        }


        /// <summary>
        /// 编辑标签
        /// </summary>
        public int editortag
        {
            // The cast unboxes the EditorTag cell directly, so the cell must hold a boxed int, and
            // no placeholder is given for a missing value.
            get { return (int)this[Data.V3.HuiChuan.KeywordEditor.EditorTag]; }
        }

        /// <summary>
        /// 当前单元的基价
        /// </summary>
        public double bid
        {
            // The plan CPC bid is converted with the two-decimal format "#########0.00". price
            // uses this value when the keyword's own price is 0.
            get { return Prilarix.Common.MyConvert.ToDoubleFormat(this[Data.V3.HuiChuan.PlanEditor.CpcBid],"#########0.00"); }
        }


        //以下是统计数据
        public string display { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Display]); } }
        /// <summary>
        /// Every statistics column follows one pattern. The cell is cast to a nullable long or
        /// double, so a missing value reaches DisplayHelper as null, and DisplayHelper.Long, Double
        /// or DoublePercent makes the text.
        /// </summary>
        public string click { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Click]); } }
        public string cost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Cost]); } }
        public string ctr { get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.CTR]); } }
        public string cpc { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.CPC]); } }
        public string cpm { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.CPM]); } }

        /// <summary>
        /// The binding conversion counts are shown on every platform, unlike the gated counts from
        /// deepconv onward.
        /// </summary>
        public string deepbindingconversion { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.DeepBindingConversion]); } }
        public string bindingconversion { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.BindingConversion]); } }
        public string bindingcvr { get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.BindingCvr]); } }
        public string bindingcpa { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.BindingCpa]); } }
        public string deepbindingcvr { get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.DeepBindingCvr]); } }
        public string deepbindingcpa { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.DeepBindingCpa]); } }

        /// <summary>
        /// Conversion, dialogue, guest and fleave counts come in pairs with their cost columns,
        /// counts through Long and costs through Double.
        /// </summary>
        public string conv { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Conv]); } }
        public string convcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.ConvCost]); } }
        public string dialogue { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Dialogue]); } }
        public string dialoguecost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.DialogueCost]); } }
        public string guest { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Guest]); } }
        public string guestcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.GuestCost]); } }
        public string fleave { get { return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Fleave]); } }
        public string fleavecost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.FleaveCost]); } }

        /// <summary>
        /// These three rates go through DoublePercent, the same as ctr and the binding rates.
        /// </summary>
        public string itr { get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.ITR]); } }
        public string wsr { get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.WSR]); } }
        public string car { get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.CAR]); } }


        /// <summary>
        /// From here on, most count columns are shown only when platid is 0; any other platform
        /// gets the literal "Unknow" without reading the cell.
        /// </summary>
        public string deepconv { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.DeepConv]); return "Unknow"; } }
        /// <summary>
        /// The cost columns are not gated by platid, so a row for another platform can show a cost
        /// next to an "Unknow" count.
        /// </summary>
        public string deepconvcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.DeepConvCost]); } }
        public string invalidconv { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.InvalidConv]); return "Unknow"; } }
        public string kfconv1 { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv1]); return "Unknow"; } }
        public string kfconv1cost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv1Cost]); } }
        public string kfconv2 { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv2]); return "Unknow"; } }
        public string kfconv2cost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv2Cost]); } }
        public string kfconv3 { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv3]); return "Unknow"; } }
        public string kfconv3cost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv3Cost]); } }
        public string kfconv4 { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv4]); return "Unknow"; } }
        public string kfconv4cost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv4Cost]); } }
        public string kfconv5 { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv5]); return "Unknow"; } }
        public string kfconv5cost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv5Cost]); } }
        public string kfconv6 { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv6]); return "Unknow"; } }
        public string kfconv6cost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.KfConv6Cost]); } }
        public string clickwx { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.ClickWx]); return "Unknow"; } }
        public string clickwxcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.ClickWxCost]); } }
        public string clickbtnwx { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.ClickBtnWx]); return "Unknow"; } }
        public string clickbtnwxcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.ClickBtnWxCost]); } }
        public string copywx { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.CopyWx]); return "Unknow"; } }
        public string copywxcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.CopyWxCost]); } }
        public string openwx { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.OpenWx]); return "Unknow"; } }
        public string openwxcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.OpenWxCost]); } }
        public string scanwx { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.ScanWx]); return "Unknow"; } }
        public string scanwxcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.ScanWxCost]); } }
        public string submit { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Submit]); return "Unknow"; } }
        public string submitcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.SubmitCost]); } }
        public string phone { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Phone]); return "Unknow"; } }
        public string phonecost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.PhoneCost]); } }
        public string download { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Download]); return "Unknow"; } }
        public string downloadcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.DownloadCost]); } }

        /// <summary>
        /// The registration, login, consultation-dialogue, cart, order, payment, signup and
        /// activity counts keep the same platid gate, with ungated cost columns.
        /// </summary>
        public string register { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Register]); return "Unknow"; } }
        public string registercost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.RegisterCost]); } }
        public string login { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Login]); return "Unknow"; } }
        public string logincost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.LoginCost]); } }
        public string dialoguezx { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.DialogueZx]); return "Unknow"; } }
        public string dialoguezxcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.DialogueZxCost]); } }
        public string cart { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Cart]); return "Unknow"; } }
        public string cartcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.CartCost]); } }
        /// <summary>
        /// The property is named forder but reads the Order and OrderCost report columns, the pair
        /// shown here and on the next line.
        /// </summary>
        public string forder { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Order]); return "Unknow"; } }
        public string ordercost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.OrderCost]); } }
        public string payment { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Payment]); return "Unknow"; } }
        public string paymentcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.PaymentCost]); } }
        public string signup { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Signup]); return "Unknow"; } }
        public string signupcost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.SignupCost]); } }
        public string activity { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.Activity]); return "Unknow"; } }
        public string activitycost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.ActivityCost]); } }
        /// <summary>
        /// The three tconv counts end the block and follow the same rule: a count is shown only
        /// when platid is 0.
        /// </summary>
        public string tconv1 { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.TConv1]); return "Unknow"; } }
        public string tconv1cost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.TConv1Cost]); } }
        public string tconv2 { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.TConv2]); return "Unknow"; } }
        public string tconv2cost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.TConv2Cost]); } }
        public string tconv3 { get { if (platid == 0) return Prilarix.Control.DisplayHelper.Long((long?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.TConv3]); return "Unknow"; } }
        /// <summary>
        /// The last cost column is again formatted on every platform, like all the cost columns
        /// above it.
        /// </summary>
        public string tconv3cost { get { return Prilarix.Control.DisplayHelper.Double((double?)this[Data.V3.HuiChuan.KeywordReportConvertStatis.TConv3Cost]); } }
    }
}
