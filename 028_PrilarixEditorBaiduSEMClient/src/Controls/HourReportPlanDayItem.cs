/*
 * Turns one row of an hourly plan report into the display strings a grid binds to. Each property
 * reads raw values through the inherited indexer, or through the DBIndex and Key members, every
 * time it is read. A row is identified by platform, account and four Key parts, read as device
 * code, day number, hour text and plan id, and GetKey joins all six into one string. Traffic and
 * conversion values are formatted through DisplayHelper, and each conversion-cost getter falls
 * back to the formatted cost column when its own value formats as "-". The OCPC columns show a
 * value only when the platform is 0. Nothing is stored or cached, so every read reformats from the
 * underlying data.
 */
using System;
using Prilarix.Data.V3.SEM;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    // $Description: 计划 按天+小时 报告项$
    public class HourReportPlanDayItem : Prilarix.ExControl.ExGridDataItem
    {
        // $Description: 重写关键字$
        public override string GetKey()
        {
            // Builds the row key by joining platid, accountid and Key[0] to Key[3] with
            // underscores, in that order. With platid 0, accountid 123 and key parts a, b, c and
            // d, it returns "0_123_a_b_c_d". Two rows get the same key only when all six parts
            // match, so the platform and account prefix keeps equal report keys from different
            // accounts apart.
            return this.platid.ToString() + "_" + this.accountid.ToString() + "_" + (string)this.Key[0] + "_" + (string)this.Key[1] + "_" + (string)this.Key[2] + "_" + (string)this.Key[3];
        }

        #region --字段--

        #region --账户--
        /// <summary>
        /// The platform comes from DBIndex.RealPlat on every read, not from Key; the OCPC getters
        /// further down test it against 0 to choose between a value and "-".
        /// </summary>
        public int platid => this.DBIndex.RealPlat;
        /// <summary>
        /// The account id is taken from DBIndex.ID and forms the second part of the key built in
        /// GetKey, right after the platform.
        /// </summary>
        public long accountid => this.DBIndex.ID;
        /// <summary>
        /// A null account-name column shows as "-", and any other value as its ToString text; the
        /// indexer is read once for the null test and again for the text.
        /// </summary>
        public string accountname => this[Prilarix.Data.V3.Sem.Account.AccountName] == null ? "-" : this[Prilarix.Data.V3.Sem.Account.AccountName].ToString();
        #endregion

        #region --KEY--
        /// <summary>
        /// Maps the int device code in Key[0] to a label: 1 gives "PC", 2 gives "移动", and every
        /// other code, such as 0 or 3, falls to the default "合计", so any code other than 1 and 2 is
        /// shown with the total label.
        /// </summary>
        public string device
        {
            get
            {
                switch ((int)this.Key[0])
                {
                    case 1: return "PC";
                    case 2: return "移动";
                    default: return "合计";
                }
            }
        }
        /// <summary>
        /// Key[1] is an int day number that DateTimeHelper.GetDateTimeByDay turns into a date. The
        /// "yyyy-MM-dd" format pads month and day to two digits, so the resulting strings compare
        /// in date order when compared as plain text.
        /// </summary>
        public string day => Prilarix.Common.DateTimeHelper.GetDateTimeByDay((int)this.Key[1]).ToString("yyyy-MM-dd");
        /// <summary>
        /// Key[2] is shown exactly as stored, with no parsing, padding or range check, so a key
        /// holding "7" is shown as "7", not "07".
        /// </summary>
        public string hour => ((string)this.Key[2]).ToString();
        /// <summary>
        /// Key[3] is kept as text and converted with MyConvert.ToLong on each read, while GetKey
        /// uses the same part in its raw text form.
        /// </summary>
        public long planid => Prilarix.Common.MyConvert.ToLong((string)this.Key[3]);
        /// <summary>
        /// Plan name follows the same rule as accountname: a null plan-name column shows "-", and
        /// anything else shows its ToString text.
        /// </summary>
        public string planname => this[Prilarix.Data.V3.Sem.PlanList.PlanName] == null ? "-" : this[Prilarix.Data.V3.Sem.PlanList.PlanName].ToString();
        #endregion

        #region --指标--
        /// <summary>
        /// Display and click counts go through DisplayHelper.Long as whole numbers, while cost, CPC
        /// and CPM below use DisplayHelper.Double.
        /// </summary>
        public string display => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.Display]);
        public string click => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.Click]);
        /// <summary>
        /// cost is also the fallback text for every conversion-cost getter in the next region, so a
        /// change to how it is formatted also changes those columns whenever their own value
        /// formats as "-".
        /// </summary>
        public string cost => Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportHour.Cost]);
        /// <summary>
        /// CTR is the only metric in this group formatted with DisplayHelper.DoublePercent, so it
        /// appears as a percentage rather than as a plain decimal like its neighbours.
        /// </summary>
        public string ctr => Prilarix.Control.DisplayHelper.DoublePercent(this[Prilarix.Data.V3.Sem.PlanReportHour.CTR]);
        /// <summary>
        /// CPC and CPM are read from their own report columns and only formatted; this class does
        /// not derive them from cost, click or display.
        /// </summary>
        public string cpc => Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportHour.CPC]);
        public string cpm => Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportHour.CPM]);
        #endregion

        #region --指标CV--
        /// <summary>
        /// ITR, CAR and WSR are read from the conversion report columns rather than the hourly plan
        /// report ones, and are formatted as decimals with no fallback.
        /// </summary>
        public string itr => Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.ITR]);
        public string car => Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.CAR]);
        public string wsr => Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.WSR]);


        /// <summary>
        /// Conversion counts in this region are read from the PlanReportConvertHour columns and
        /// formatted as whole numbers with DisplayHelper.Long; counts never fall back to another
        /// column.
        /// </summary>
        public string conv => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.Conv]);
        /// <summary>
        /// Each cost getter in this region pairs with the count above it and formats its own cost
        /// column first, only then deciding whether to use cost instead.
        /// </summary>
        public string convcost
        {
            get
            {
                // The comparison below works on the formatted text, not on the raw column value,
                // so whether the fallback happens depends on what DisplayHelper.Double returns for
                // this cell.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.ConvCost]);

                // Because the fallback returns cost, convcost shows "-" only when both ConvCost
                // and cost format as "-". When ConvCost formats as "-" and cost formats as some
                // text T, convcost shows T.
                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    // Only the exact string "-" triggers the fallback; any other formatted text,
                    // whatever the number, is passed through unchanged.
                    return ret;
                }
            }
        }


        /// <summary>
        /// The dialogue count is formatted as a whole number, the same way as conv, and has its own
        /// cost column below.
        /// </summary>
        public string dialogue => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.Dialogue]);
        public string dialoguecost
        {
            get
            {
                // Dialogue cost uses the same fallback as convcost: its own formatted value is
                // kept unless it is exactly "-", in which case cost is shown.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.DialogueCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string guest => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.Guest]);
        public string guestcost
        {
            get
            {
                // guestcost checks the formatted GuestCost text against "-" and, when they match,
                // shows the row's cost column instead of that placeholder.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.GuestCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string fleave => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.Fleave]);
        public string fleavecost
        {
            get
            {
                // fleavecost keeps its own formatted FleaveCost text unless that text is "-"; for
                // any other text, cost is never consulted.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.FleaveCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string deepconv => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.DeepConv]);
        public string deepconvcost
        {
            get
            {
                // Deep-conversion cost follows the same rule. Because the fallback reads cost,
                // which reads the PlanReportHour cost column, this cell can show a value from
                // either the conversion report or the plan report.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.DeepConvCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        /// <summary>
        /// invalidconv is a count with no matching cost getter, so it never takes the cost fallback
        /// used by the other conversion columns.
        /// </summary>
        public string invalidconv => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.InvalidConv]);
        

        /// <summary>
        /// kfconv1 to kfconv6 each pair a count with a cost that uses the same "-" fallback to
        /// cost; only the column number differs between them.
        /// </summary>
        public string kfconv1 => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.KfConv1]);
        public string kfconv1cost
        {
            get
            {
                // kfconv1cost falls back to cost when KfConv1Cost formats as "-"; the other five
                // numbered getters behave the same for their own columns.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.KfConv1Cost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string kfconv2 => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.KfConv2]);
        public string kfconv2cost
        {
            get
            {
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.KfConv2Cost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string kfconv3 => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.KfConv3]);
        public string kfconv3cost
        {
            get
            {
                // For kfconv3cost, a row whose KfConv3Cost formats as "-" shows the formatted
                // cost, so this cell can show a value even when KfConv3Cost itself has none to
                // show.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.KfConv3Cost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string kfconv4 => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.KfConv4]);
        public string kfconv4cost
        {
            get
            {
                // The fallback is decided per row on each read, since nothing is cached; if
                // KfConv4Cost later formats differently, this cell changes on the next read.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.KfConv4Cost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string kfconv5 => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.KfConv5]);
        public string kfconv5cost
        {
            get
            {
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.KfConv5Cost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string kfconv6 => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.KfConv6]);
        public string kfconv6cost
        {
            get
            {
                // kfconv6cost closes the numbered kfconv group and keeps the same rule: its own
                // formatted value unless it is "-", otherwise cost.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.KfConv6Cost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        /// <summary>
        /// The five wx-suffixed counts, clickwx, clickbtnwx, copywx, openwx and scanwx, each have a
        /// cost getter with the same fallback to cost.
        /// </summary>
        public string clickwx => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.ClickWx]);
        public string clickwxcost
        {
            get
            {
                // clickwxcost shows cost whenever ClickWxCost formats as "-", so for such rows it
                // matches the cost column text exactly.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.ClickWxCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string clickbtnwx => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.ClickBtnWx]);
        public string clickbtnwxcost
        {
            get
            {
                // clickbtnwxcost reads ClickBtnWxCost, a separate column from ClickWxCost, so the
                // two cost cells are formatted independently and can fall back to cost on
                // different rows.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.ClickBtnWxCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string copywx => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.CopyWx]);
        public string copywxcost
        {
            get
            {
                // copywxcost follows the same two-step check: it formats CopyWxCost, then compares
                // that text with "-" before choosing.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.CopyWxCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string openwx => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.OpenWx]);
        public string openwxcost
        {
            get
            {
                // openwxcost shows the formatted OpenWxCost text, or the formatted cost when that
                // text is "-".
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.OpenWxCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string scanwx => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.ScanWx]);
        public string scanwxcost
        {
            get
            {
                // scanwxcost ends the wx group; its fallback returns the cost column as it is, not
                // divided by the scan count.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.ScanWxCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        /// <summary>
        /// Submit, phone, download, register and login follow the count-plus-cost pattern; the
        /// counts are whole numbers and the costs fall back to cost on "-".
        /// </summary>
        public string submit => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.Submit]);
        public string submitcost
        {
            get
            {
                // When SubmitCost formats as "-", the cell shows cost; for example, if cost shows
                // T for this row, submitcost also shows T.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.SubmitCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string phone => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.Phone]);
        public string phonecost
        {
            get
            {
                // phonecost compares the formatted PhoneCost text with "-" using string Equals,
                // which is an exact ordinal match, so text such as " -" with a leading space would
                // not trigger the fallback.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.PhoneCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string download => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.Download]);
        public string downloadcost
        {
            get
            {
                // downloadcost keeps the DownloadCost text unless it equals "-"; the fallback
                // value is cost, read fresh through its own getter.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.DownloadCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string register => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.Register]);
        public string registercost
        {
            get
            {
                // registercost uses RegisterCost when it formats to anything other than "-", and
                // otherwise the cost column.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.RegisterCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string login => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.Login]);
        public string logincost
        {
            get
            {
                // logincost applies the same check to LoginCost; no getter in this region compares
                // against any text other than "-".
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.LoginCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        /// <summary>
        /// dialoguezx and its cost read the DialogueZx columns, which are separate from the
        /// dialogue pair above, though the fallback rule is the same.
        /// </summary>
        public string dialoguezx => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.DialogueZx]);
        public string dialoguezxcost
        {
            get
            {
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.DialogueZxCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        /// <summary>
        /// cart, order, payment, signup and activity repeat the count-plus-cost pattern for their
        /// own columns.
        /// </summary>
        public string cart => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.Cart]);
        public string cartcost
        {
            get
            {
                // cartcost takes the CartCost text when it is anything but "-", and the cost text
                // otherwise.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.CartCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string order => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.Order]);
        public string ordercost
        {
            get
            {
                // ordercost behaves the same for OrderCost; the order count above it has no
                // fallback of its own.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.OrderCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string payment => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.Payment]);
        public string paymentcost
        {
            get
            {
                // paymentcost falls back to cost on "-", so for such rows the payment cost and
                // cost columns hold the same text.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.PaymentCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string signup => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.Signup]);
        public string signupcost
        {
            get
            {
                // signupcost reads SignupCost and applies the same "-" check before choosing
                // between it and cost.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.SignupCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string activity => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.Activity]);
        public string activitycost
        {
            get
            {
                // Each read formats ActivityCost afresh, and formats cost only when the fallback
                // is actually taken.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.ActivityCost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        /// <summary>
        /// tconv1 to tconv3 are the last numbered count-plus-cost group in this region and keep the
        /// same fallback to cost.
        /// </summary>
        public string tconv1 => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.TConv1]);
        public string tconv1cost
        {
            get
            {
                // tconv1cost replaces a "-" TConv1Cost with the cost column text.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.TConv1Cost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string tconv2 => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.TConv2]);
        public string tconv2cost
        {
            get
            {
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.TConv2Cost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }

        public string tconv3 => Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.TConv3]);
        public string tconv3cost
        {
            get
            {
                // tconv3cost is the last getter with the cost fallback; the OCPC costs in the next
                // region do not use it.
                string ret = Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportConvertHour.TConv3Cost]);

                if (ret.Equals("-")) //兼容百度,百度账户凡是走接口的 只有转化数据   成本数据不给
                {
                    return this.cost;
                }
                else
                {
                    return ret;
                }
            }
        }
        #endregion

        #region  百度原生转化

        #region OCPC
        /// <summary>
        /// Every OCPC getter in this region returns a value only when platid is 0, and a literal
        /// "-" for any other platform, in which case its column is never read.
        /// </summary>
        public string ocpcconversionsdetail1
        {
            get
            {
                // platid is read through DBIndex.RealPlat on each call, so the check follows the
                // row's current platform rather than a value captured earlier.
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail1]);
                }
                // The "-" returned here is a literal, not a DisplayHelper result, so it does not
                // depend on how the helper formats missing values.
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取转化路径数,已停用

        public string ocpcconversionsdetail19cost
        {
            get
            {
                if (this.platid == 0)
                {
                    // Unlike the conversion costs above, this OCPC cost is formatted with
                    // DisplayHelper.Double and never falls back to cost; a platform other than 0
                    // simply gets "-".
                    return Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail19Cost]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户ocpc19成本,已停用

        public string ocpcconversionsdetail17cost
        {
            get
            {
                if (this.platid == 0)
                {
                    // The detail-17 cost reads its own cost column and formats it as a decimal
                    // rather than as a count.
                    return Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail17Cost]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取转化路径数2成本,已停用

        public string ocpcconversionsdetail3cost
        {
            get
            {
                if (this.platid == 0)
                {
                    // For platform 0, the detail-3 cost is formatted with Double, while its count
                    // ocpcconversionsdetail3 further down uses Long.
                    return Prilarix.Control.DisplayHelper.Double(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail3Cost]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户ocpc3成本

        public string ocpcconversionsdetail19
        {
            get
            {
                if (this.platid == 0)
                {
                    // The detail-19 count is formatted as a whole number, while its cost
                    // counterpart earlier in the region uses Double.
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail19]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取留言数,已停用

        public string ocpcconversionsdetail17
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail17]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取转化路径数2,已停用

        public string ocpcconversionsdetail18
        {
            get
            {
                if (this.platid == 0)
                {
                    // The getters in this region are not in numeric order of their detail numbers,
                    // so a column is found by name, not by position.
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail18]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户ocpc18,已停用

        public string ocpcconversionsdetail43
        {
            get
            {
                if (this.platid == 0)
                {
                    // Detail 43 uses the same platform-0 gate and Long formatting as the other
                    // OCPC counts.
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail43]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取点击次数

        public string ocpcconversionsdetail51
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail51]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取播放量

        public string ocpcconversionsdetail5
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail5]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户ocpc5

        public string ocpcconversionsdetail16
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail16]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取唯一用户成本

        public string ocpcconversionsdetail3
        {
            get
            {
                if (this.platid == 0)
                {
                    // ocpcconversionsdetail3 is the count paired with the detail-3 cost above;
                    // both show "-" together for any platform other than 0, whatever their stored
                    // values.
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail3]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户ocpc3

        public string ocpcconversionsdetail2
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail2]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户ocpc2

        public string ocpcconversionsdetail30
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail30]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC行动号码页粘贴

        public string ocpcconversionsdetail35
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail35]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户ocpc35

        public string ocpcconversionsdetail32
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail32]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC, 行动号码页拨出

        public string ocpcconversionsdetail7
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail7]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户ocpc7

        public string ocpcconversionsdetail10
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail10]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取搜索

        public string ocpcconversionsdetail20
        {
            get
            {
                if (this.platid == 0)
                {
                    // Detail 20, like every count here, depends only on platid and its own column;
                    // no other getter in the class reads that column.
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail20]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取微博分享

        public string ocpcconversionsdetail6
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail6]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户ocpc6

        public string ocpcconversionsdetail50
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail50]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取短信

        public string ocpcconversionsdetail41
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail41]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取存储

        public string ocpcconversionsdetail42
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail42]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取自定义

        public string ocpcconversionsdetail8
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail8]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户ocpc8

        public string ocpcconversionsdetail31
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail31]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户ocpc31

        public string ocpcconversionsdetail33
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail33]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC位置, 行动号码页转化

        public string ocpcconversionsdetail12
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail12]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取医院挂号

        public string ocpcconversionsdetail34
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail34]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC位置复制

        public string ocpcconversionsdetail36
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail36]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC页面,搜索框点击

        public string ocpcconversionsdetail40
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail40]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取医学验方

        public string ocpcconversionsdetail15
        {
            get
            {
                if (this.platid == 0)
                {
                    // Detail 15 and detail 16 are separate columns with separate getters, and
                    // share nothing but the platform gate.
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail15]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取唯一用户量

        public string ocpcconversionsdetail9
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail9]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户ocpc9

        public string ocpcconversionsdetail14
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail14]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取购物车

        public string ocpcconversionsdetail27
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail27]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取产品链接

        public string ocpclandingpageconversionsdetail99
        {
            get
            {
                if (this.platid == 0)
                {
                    // The landing-page total reads the OcpcLandingPageConversionsDetail99 column,
                    // whose name differs from the numbered details, but it uses the same
                    // platform-0 gate.
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcLandingPageConversionsDetail99]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC_LANDING_PAGE_其他页面总量

        public string ocpcconversionsdetail4
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail4]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户ocpc4

        public string ocpcconversionsdetail25
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail25]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取添加购物车

        public string ocpcconversionsdetail26
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail26]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取团购订单

        public string ocpcconversionsdetail52
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail52]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC数量

        public string ocpcconversionsdetail28
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail28]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取请求报价次数(ocpc版)

        public string ocpcconversionsdetail49
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail49]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC查询量

        public string ocpcappconversionsdetail99
        {
            get
            {
                if (this.platid == 0)
                {
                    // The app total reads OcpcAppConversionsDetail99, so despite the shared 99 it
                    // is a separate column from the landing-page total above.
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcAppConversionsDetail99]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC_APP_其他转化总量.

        public string ocpcconversionsdetail57
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail57]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC_计算器成功

        public string ocpcconversionsdetail61
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail61]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC_登录

        public string ocpcconversionsdetail67
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail67]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC_关注

        public string ocpcconversionsdetail68
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail68]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取预约试驾(0501停用)

        public string ocpcconversionsdetail78
        {
            get
            {
                if (this.platid == 0)
                {
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail78]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户OCPC获取报价申请(0501停用)

        public string ocpcconversionsdetail46
        {
            get
            {
                if (this.platid == 0)
                {
                    // ocpcconversionsdetail46 is the last OCPC getter; another column here takes
                    // the same shape: a platform-0 test, then Long or Double formatting, and "-"
                    // otherwise.
                    return Prilarix.Control.DisplayHelper.Long(this[Prilarix.Data.V3.Sem.PlanReportHour.OcpcConversionsDetail46]);
                }
                return "-";
            }
        }
        // $Description:
        // 百度账户ocpc46
        #endregion



        #endregion
        #endregion
    }
}
