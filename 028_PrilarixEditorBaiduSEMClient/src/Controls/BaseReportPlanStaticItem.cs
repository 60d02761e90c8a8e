/*
 * Supplies one grid row of a per-plan report. Each public property reads one column from the row
 * data held by the ExGridDataItem base through its indexer, and returns it as display text built
 * by DisplayHelper. GetKey builds the row's identity from the platform and account in DBIndex plus
 * the two entries of base.Key, and device reads the second of those entries. Counts are formatted
 * through DisplayHelper.Long, money and ratios through Double, and CTR through DoublePercent. The
 * six kfconv cost cells fall back to the cost cell, and the ocpc cells are filled only for
 * platform 0. The day cell comes from a static delegate on BaseReport_PlanStatic that every row
 * shares.
 */
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// The class holds no fields of its own. Every value is read from the base row at the moment a
    /// property is read, so a cell always shows whatever the base data holds at that time and
    /// nothing is cached between reads.
    /// </summary>
    public class BaseReportPlanStaticItem : Prilarix.ExControl.ExGridDataItem
    {
        /// <summary>
        /// Builds the row key from four parts in a fixed order: platform, account, Key[0], then
        /// Key[1]. The string returned by zdDjDlYZd2(9964) goes between each pair. For platform 0,
        /// account 12 and key entries "34" and "1", the result is 0, 12, 34 and 1 with that string
        /// between each. A null key entry adds nothing, because C# concatenates a null string as
        /// empty, so it does not throw.
        /// </summary>
        public override string GetKey()
        {
            return platid.ToString()+PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(9964)+accountid.ToString()+PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(9964)+(string)base.Key[0]+PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(9964)+(string)base.Key[1];
        }

        /// <summary>
        /// Platform number taken from RealPlat on DBIndex. GetKey puts it first, and every ocpc
        /// property below tests it against 0 before reading its column.
        /// </summary>
        public int platid { get { return base.DBIndex.RealPlat; } }

        /// <summary>
        /// Account identifier taken from ID on DBIndex. It is the second part of the key built by
        /// GetKey.
        /// </summary>
        public long accountid { get { return base.DBIndex.ID; } }

        /// <summary>
        /// Reads the same Key[0] entry that GetKey puts third in the row key.
        /// </summary>
        public long planid { get { return (long)base.Key[0]; } }

        public string planname
        { 
            get
            {
                // The indexer result is cast to string. A null cell leads to the fallback below,
                // and a cell that holds any other type makes the cast throw InvalidCastException.
                string s= (string)(base[Prilarix.Data.V3.Sem.PlanList.PlanName]);
                if (s != null) return s.ToString();
                // Missing plan names show the same zdDjDlYZd2(6220) text that the kfconv cost
                // checks and the non-zero-platform ocpc cells use.
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }

        public string accountname
        {
            get
            {
                // Same null fallback as planname, but read from the account name column instead of
                // the plan list column.
                string s = (string)(base[Prilarix.Data.V3.Sem.Account.AccountName]);
                if (s != null) return s.ToString();
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }

        public string device
        {
            get { 
                // Key[1] is parsed as an integer, with 0 passed as ToInt's second argument. A
                // value of 1 and a value of 2 each get their own text, and every other number
                // falls through to the last return. For example, "2" gives zdDjDlYZd2(37318) and
                // "5" gives zdDjDlYZd2(38860).
                var dev= Prilarix.Common.MyConvert.ToInt((string)base.Key[1], 0);
                if(dev==1){
                    return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(38702);
                }else if(dev==2){
                    return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(37318);
                }
                return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(38860);
            }
        }
        public string day
        {
            // Invokes the shared static delegate on every read and does not cache the result, so
            // all rows show the same text and change together when the delegate's result changes.
            // The delegate must be assigned before any row's day is read, because invoking a null
            // delegate throws NullReferenceException.
            get { return BaseReport_PlanStatic.ReportDateRangeText.Invoke(); }
        }


        public string display
        {
            // Unboxes the cell to long? before formatting. A null cell passes null on to
            // DisplayHelper.Long. A value boxed as any type other than long, such as int, throws
            // InvalidCastException, so the display column must hold long values.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Display]); }
        }
        public string click
        {
            // Same long? unboxing rule as display: the click column must hold boxed long values or
            // null.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Click]); }
        }
        public string cost
        {
            // Unboxes to double?, so the cost column must hold boxed double values or null; a
            // boxed decimal or float would throw InvalidCastException. This text is also the
            // fallback that each kfconv cost cell returns in place of its own.
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.Cost]); }
        }
        public string ctr
        {
            // CTR is the only cell formatted through DoublePercent; every other ratio here goes
            // through plain Double formatting.
            get { return Prilarix.Control.DisplayHelper.DoublePercent((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.CTR]); }
        }

        public string cpc
        {
            // Average cost per click, formatted the same way as cost rather than as a percentage.
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.CPC]); }
        }
        public string cpm
        {
            // Same double? formatting as cpc, read from the CPM column.
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.CPM]); }
        }

        public string conv
        {
            // Conversion count. Like every count column here, it must hold boxed long values for
            // the long? unboxing to succeed.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Conv]); }
        }
        public string dialogue
        {
            // Dialogue count, formatted as a whole number through DisplayHelper.Long.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Dialogue]); }
        }
        public string guest
        {
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Guest]); }
        }

        public string fleave
        {
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Fleave]); }
        }
        public string convcost
        {
            // Each per-conversion cost cell reads its own stored column and does not compute a
            // value from cost and a count. Changing how cost is derived therefore does not change
            // these cells.
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.ConvCost]); }
        }
        public string dialoguecost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.DialogueCost]); }
        }
        public string guestcost
        {
            // Guest cost is read as stored, in the same way as the other per-conversion costs.
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.GuestCost]); }
        }
        public string fleavecost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.FleaveCost]); }
        }
        public string itr
        {
            // ITR, CAR and WSR are ratio columns read as double?, but unlike ctr they use plain
            // Double formatting.
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.ITR]); }
        }
        public string car
        {
            // Same double? read and plain formatting as itr, for the CAR column.
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.CAR]); }
        }
        public string wsr
        {
            // Same double? read and plain formatting as itr, for the WSR column.
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.WSR]); }
        }
        public string deepconv
        {
            // Deep conversion count. Its cost in the next property is read from a separate column
            // and has no fallback.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.DeepConv]); }
        }
        public string deepconvcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.DeepConvCost]); }
        }
        public string invalidconv
        {
            // Invalid conversions are shown as their own count, and no other cell here subtracts
            // them.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.InvalidConv]); }
        }
        public string kfconv1
        {
            // First of six kfconv counts. Only the matching cost cells, not the counts, carry the
            // fallback to cost.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.KfConv1]); }
        }
        public string kfconv1cost
        {
            get {
                // Formats the stored KfConv1Cost first. When the result equals the
                // zdDjDlYZd2(6220) text, the cost cell is shown instead. For a row whose
                // KfConv1Cost formats to that text and whose Cost formats to some amount, this
                // cell shows that Cost amount.
                string s= Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.KfConv1Cost]);
                if (s.Equals(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220)))
                    return cost;
                else return s;
            }
        }
        public string kfconv2
        {
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.KfConv2]); }
        }
        public string kfconv2cost
        {
            get
            {
                // Same fallback as kfconv1cost, applied to KfConv2Cost: text equal to
                // zdDjDlYZd2(6220) is replaced by the cost cell's text.
                string s = Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.KfConv2Cost]);
                if (s.Equals(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220)))
                    return cost;
                else return s;
            }
        }
        public string kfconv3
        {
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.KfConv3]); }
        }
        public string kfconv3cost
        {
            get
            {
                // Same fallback to the cost cell, applied to KfConv3Cost.
                string s = Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.KfConv3Cost]);
                if (s.Equals(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220)))
                    return cost;
                else return s;
            }
        }
        public string kfconv4
        {
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.KfConv4]); }
        }
        public string kfconv4cost
        {
            get
            {
                // Same fallback to the cost cell, applied to KfConv4Cost. The comparison uses the
                // formatted text, not the stored number.
                string s = Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.KfConv4Cost]);
                if (s.Equals(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220)))
                    return cost;
                else return s;
            }
        }
        public string kfconv5
        {
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.KfConv5]); }
        }
        public string kfconv5cost
        {
            get
            {
                // Same fallback to the cost cell, applied to KfConv5Cost.
                string s = Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.KfConv5Cost]);
                if (s.Equals(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220)))
                    return cost;
                else return s;
            }
        }
        public string kfconv6
        {
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.KfConv6]); }
        }
        public string kfconv6cost
        {
            get
            {
                // Last of the six cost cells with the fallback. Cost columns after this point
                // return their formatted text unchanged.
                string s = Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.KfConv6Cost]);
                if (s.Equals(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220)))
                    return cost;
                else return s;
            }
        }
        public string clickwx
        {
            // Count and cost pairs follow for each action. Counts go through Long and costs
            // through Double, and none of these costs fall back to the cost cell.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.ClickWx]); }
        }
        public string clickwxcost
        {
            // Returned as formatted, even when the text equals the fallback string that the kfconv
            // cost cells replace.
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.ClickWxCost]); }
        }
        public string clickbtnwx
        {
            // Button-click count, with the same long? unboxing rule as the other counts.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.ClickBtnWx]); }
        }
        public string clickbtnwxcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.ClickBtnWxCost]); }
        }
        public string copywx
        {
            // Copy count and its cost in the next property are independent columns; the cost is
            // not derived from the count.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.CopyWx]); }
        }
        public string copywxcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.CopyWxCost]); }
        }
        public string openwx
        {
            // Open count, formatted through DisplayHelper.Long.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OpenWx]); }
        }
        public string openwxcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.OpenWxCost]); }
        }
        public string scanwx
        {
            // Scan count, formatted through DisplayHelper.Long; its cost in the next property has
            // no fallback.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.ScanWx]); }
        }
        public string scanwxcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.ScanWxCost]); }
        }
        public string submit
        {
            // Submit count and cost begin a second run of action pairs that follows the same Long
            // and Double pattern.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Submit]); }
        }
        public string submitcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.SubmitCost]); }
        }
        public string phone
        {
            // Phone count, with its stored cost read separately in the next property.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Phone]); }
        }
        public string phonecost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.PhoneCost]); }
        }
        public string download
        {
            // Download count, read as long? like the other counts.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Download]); }
        }
        public string downloadcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.DownloadCost]); }
        }
        public string register
        {
            // Register count, read as long? like the other counts.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Register]); }
        }
        public string registercost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.RegisterCost]); }
        }
        public string login
        {
            // Login count, read as long? like the other counts.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Login]); }
        }
        public string logincost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.LoginCost]); }
        }
        public string dialoguezx
        {
            // Dialogue count from the Zx column, separate from the dialogue cell near the top of
            // the class.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.DialogueZx]); }
        }
        public string dialoguezxcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.DialogueZxCost]); }
        }
        public string cart
        {
            // Cart count, with its cost read from its own column in the next property.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Cart]); }
        }
        public string cartcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.CartCost]); }
        }
        public string forder
        {
            // The property is named forder but reads the Order column, and its cost cell is named
            // ordercost; grid bindings must use these exact names.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Order]); }
        }
        public string ordercost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.OrderCost]); }
        }
        public string payment
        {
            // Payment count, with its cost in the next property.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Payment]); }
        }
        public string paymentcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.PaymentCost]); }
        }
        public string signup
        {
            // Signup count, with its cost in the next property.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Signup]); }
        }
        public string signupcost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.SignupCost]); }
        }
        public string activity
        {
            // Activity count, with its cost in the next property.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.Activity]); }
        }
        public string activitycost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.ActivityCost]); }
        }
        public string tconv1
        {
            // TConv1 count. Its cost in the next property, like the other tconv costs, has no
            // fallback to cost.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.TConv1]); }
        }
        public string tconv1cost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.TConv1Cost]); }
        }
        public string tconv2
        {
            // TConv2 count and cost, read the same way as TConv1.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.TConv2]); }
        }
        public string tconv2cost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.TConv2Cost]); }
        }
        public string tconv3
        {
            // TConv3 count and cost, read the same way as TConv1.
            get { return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.TConv3]); }
        }
        public string tconv3cost
        {
            get { return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.TConv3Cost]); }
        }
        public string ocpcconversionsdetail1
        {
            get {
                // Platform 0 only. Any other platid returns the zdDjDlYZd2(6220) text without
                // calling the indexer, so this column never has to exist in row data from other
                // platforms.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail1]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail19cost
        {
            get {
                // Cost variant of the platform 0 check, unboxed to double? and formatted through
                // Double rather than Long.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail19Cost]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail17cost
        {
            get {
                // Same platform 0 check and double formatting as the Detail19 cost.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail17Cost]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail3cost
        {
            get {
                // Same platform 0 check and double formatting. These three Detail cost cells have
                // no fallback to the cost cell.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Double((double?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail3Cost]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail19
        {
            get {
                // Count for Detail19, read only when platid is 0.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail19]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail17
        {
            get {
                // Count for Detail17, read only when platid is 0.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail17]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail18
        {
            get {
                // Count for Detail18, read only when platid is 0.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail18]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail43
        {
            get {
                // Platform 0 count. On any other platform the returned text matches what planname
                // gives for a missing name.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail43]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail51
        {
            get {
                // Platform 0 count, unboxed to long?, so the column must hold long values when it
                // is present.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail51]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail5
        {
            get {
                // Platform 0 count for Detail5; the property order does not follow the detail
                // numbers.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail5]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail16
        {
            get {
                // Platform 0 count for Detail16.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail16]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail3
        {
            get {
                // Platform 0 count for Detail3. Its cost is the separate
                // ocpcconversionsdetail3cost property above.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail3]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail2
        {
            get {
                // Platform 0 count for Detail2.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail2]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail30
        {
            get {
                // Platform 0 count for Detail30.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail30]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail35
        {
            get {
                // Platform 0 count for Detail35.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail35]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail32
        {
            get {
                // Platform 0 count for Detail32.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail32]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail7
        {
            get {
                // Platform 0 count for Detail7.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail7]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail10
        {
            get {
                // Platform 0 count for Detail10.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail10]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail20
        {
            get {
                // Platform 0 count for Detail20.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail20]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail6
        {
            get {
                // Platform 0 count for Detail6.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail6]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail50
        {
            get {
                // Platform 0 count for Detail50.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail50]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail41
        {
            get {
                // Platform 0 count for Detail41.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail41]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail42
        {
            get {
                // Platform 0 count for Detail42.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail42]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail8
        {
            get {
                // Platform 0 count for Detail8.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail8]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail31
        {
            get {
                // Platform 0 count for Detail31.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail31]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail33
        {
            get {
                // Platform 0 count for Detail33.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail33]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail12
        {
            get {
                // Platform 0 count for Detail12.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail12]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail34
        {
            get {
                // Platform 0 count for Detail34.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail34]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail36
        {
            get {
                // Platform 0 count for Detail36.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail36]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail40
        {
            get {
                // Platform 0 count for Detail40.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail40]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail15
        {
            get {
                // Platform 0 count for Detail15.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail15]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail9
        {
            get {
                // Platform 0 count for Detail9.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail9]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail14
        {
            get {
                // Platform 0 count for Detail14.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail14]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail27
        {
            get {
                // Platform 0 count for Detail27.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail27]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpclandingpageconversionsdetail99
        {
            get {
                // Landing page variant of the platform 0 counts, read from its own column rather
                // than a numbered Detail column.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcLandingPageConversionsDetail99]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail4
        {
            get {
                // Platform 0 count for Detail4.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail4]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail25
        {
            get {
                // Platform 0 count for Detail25.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail25]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail26
        {
            get {
                // Platform 0 count for Detail26.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail26]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail52
        {
            get {
                // Platform 0 count for Detail52.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail52]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail28
        {
            get {
                // Platform 0 count for Detail28.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail28]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail49
        {
            get {
                // Platform 0 count for Detail49.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail49]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcappconversionsdetail99
        {
            get {
                // App variant that pairs with the landing page variant above; it has the same
                // platform 0 check and Long formatting.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcAppConversionsDetail99]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail57
        {
            get {
                // Platform 0 count for Detail57.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail57]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail61
        {
            get {
                // Platform 0 count for Detail61.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail61]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail67
        {
            get {
                // Platform 0 count for Detail67.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail67]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail68
        {
            get {
                // Platform 0 count for Detail68.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail68]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail78
        {
            get {
                // Platform 0 count for Detail78.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail78]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public string ocpcconversionsdetail46
        {
            get {
                // Last of the platform 0 counts. A new ocpc cell should copy this guard so that
                // other platforms never read a column they lack.
                if (platid == 0)
                    return Prilarix.Control.DisplayHelper.Long((long?)base[Data.V3.Sem.PlanReportAllConvertStatis.OcpcConversionsDetail46]);
                else return PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(6220);
            }
        }
        public BaseReportPlanStaticItem()
        {
           // Takes no arguments and makes one static call. Nothing in this class sets the row
           // data, DBIndex or Key, so the base must hold them before any property or GetKey is
           // read.
           onqGaH5fyXK3ED2GmH.j0rib1ksmPUI67k2kB.djfxaqNznNiRs();
        }
    }
}
