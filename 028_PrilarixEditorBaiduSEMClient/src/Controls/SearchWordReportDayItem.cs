/*
 * Presents one row of a day-level search-word report as string properties for a grid. It reads
 * positional values from Key, account and platform data from DBIndex, and named columns through
 * the base indexer. Device, day, keyword, idea, search word and match type come from Key slots 0
 * to 5. Names, URLs and metrics come from the account, plan, group, idea and keyword lists and
 * from the two report tables. Every property is recomputed on each read, so nothing is cached and
 * no call order applies. Most conversion-cost columns fall back to the total cost text when their
 * own value formats as empty, and the ocpc detail columns are filled only for platform 0.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using Prilarix.Data.V3.SEM;
using Prilarix.ExControl;

namespace Prilarix.Editor.BaiduSEM.Client.Controls;

/// <summary>
/// Row item for the search-word day report grid. It declares no fields of its own and derives every
/// value from the Key array, DBIndex and the indexer inherited from ExGridDataItem.
/// </summary>
public class SearchWordReportDayItem : ExGridDataItem
{
    /// <summary>
    /// Builds the row identity by joining platform, account, formatted day, device label, keyword
    /// id, idea id and search word with underscores, in that order. Match type, plan id and group
    /// id are not part of it, so rows that differ only in those values produce the same key.
    /// </summary>
    public override string GetKey()
    {
        // Device contributes its text label rather than its code, so every Key[0] value other than
        // 1 and 2 collapses into the same segment. For example, platid 0, accountid 123, device
        // code 2, keywordid 456, ideaid 789 and search word shoes give
        // 0_123_<day>_移动_456_789_shoes.
        return platid + "_" + accountid + "_" + day + "_" + device + "_" + keywordid + "_" + ideaid + "_" + searchword;
    }

    /// <summary>
    /// Platform number from DBIndex.RealPlat. The value 0 is what enables the ocpc detail columns
    /// at the end of this class.
    /// </summary>
    public int platid => DBIndex.RealPlat;
    /// <summary>
    /// The account id comes from DBIndex rather than from a report column.
    /// </summary>
    public long accountid => DBIndex.ID;
    /// <summary>
    /// Plan and group ids are read from their list columns through MyConvert.ToLong, not through
    /// the direct nullable casts used by the metric properties.
    /// </summary>
    public long planid => MyConvert.ToLong(this[PlanList.PlanId]);
    public long groupid => MyConvert.ToLong(this[GroupList.GroupId]);
    /// <summary>
    /// Name and text properties share one pattern: read the column cell, call ToString on its
    /// Value, and return an empty string when Value is null, so the grid never receives null.
    /// </summary>
    public string accountname
    {
        get
        {
            var data = this[Account.AccountName];
            return data.Value?.ToString() ?? "";
        }
    }

    public string planname
    {
        get
        {
            var data = this[PlanList.PlanName];
            return data.Value?.ToString() ?? "";
        }
    }
    /// <summary>
    /// Maps the device code in Key[0]: 1 gives 电脑 (computer), 2 gives 移动 (mobile), and any other
    /// value gives 全部 (all).
    /// </summary>
    public string device
    {
        get
        {
            var data = MyConvert.ToInt(Key[0]);
            if (data == 1) return "电脑";
            if (data == 2) return "移动";
            return "全部";
        }
    }
    /// <summary>
    /// Key[1] holds a day number that DateTimeHelper.GetDateTimeByDay turns into a date, printed as
    /// yyyy-MM-dd. The (int) cast unboxes directly, so the slot must hold a boxed int; a boxed long
    /// or a null there throws.
    /// </summary>
    public string day => DateTimeHelper.GetDateTimeByDay((int)Key[1]).ToString("yyyy-MM-dd");
    /// <summary>
    /// Keyword id, idea id and search word sit in Key slots 2, 3 and 4 and pass through MyConvert,
    /// so GetKey receives them in converted form.
    /// </summary>
    public long keywordid => MyConvert.ToLong(Key[2]);
    public long ideaid => MyConvert.ToLong(Key[3]);
    public string searchword => MyConvert.ToString(Key[4]);
    public string matchtype
    {
        get
        {
            // Match type is Key[5] cast straight to string. A null becomes an empty string, while
            // a non-string value in that slot throws InvalidCastException.
            var data = (string)Key[5];
            return data ?? string.Empty;
        }
    }
    /// <summary>
    /// Landing-page URLs come from the supplementary report table, with pc and mobile read
    /// separately. They follow the same null-to-empty rule as the names.
    /// </summary>
    public string pcdestinationurl
    {
        get
        {
            var data = this[SearchwordReportSup.PcDestinationUrl];
            return data.Value?.ToString() ?? "";
        }
    }

    public string mobiledestinationurl
    {
        get
        {
            var data = this[SearchwordReportSup.MobileDestinationUrl];
            return data.Value?.ToString() ?? "";
        }
    }

    public string groupname
    {
        get
        {
            var data = this[GroupList.GroupName];
            return data.Value?.ToString() ?? "";
        }
    }
    /// <summary>
    /// The two descriptions and the title come from the idea list, and the keyword text from the
    /// keyword list. A null cell value gives an empty string here as well.
    /// </summary>
    public string description1
    {
        get
        {
            var data = this[IdeaList.Description1];
            return data.Value?.ToString() ?? "";
        }
    }
    public string description2
    {
        get
        {
            var data = this[IdeaList.Description2];
            return data.Value?.ToString() ?? "";
        }
    }
    public string title
    {
        get
        {
            var data = this[IdeaList.Title];
            return data.Value?.ToString() ?? "";
        }
    }
    public string keyword
    {
        get
        {
            var data = this[KeywordList.Keyword];
            return data.Value?.ToString() ?? "";
        }
    }

    /// <summary>
    /// Base metrics from the supplementary table. Counts go through DisplayHelper.Long and amounts
    /// through DisplayHelper.Double, each after an explicit nullable cast of the indexer result.
    /// </summary>
    public string display => DisplayHelper.Long((long?)this[SearchwordReportSup.Display]);
    public string click => DisplayHelper.Long((long?)this[SearchwordReportSup.Click]);
    /// <summary>
    /// cost is also the fallback text for the conversion-cost properties below, so changing how it
    /// is formatted changes every column that falls back to it.
    /// </summary>
    public string cost => DisplayHelper.Double((double?)this[SearchwordReportSup.Cost]);
    /// <summary>
    /// ctr is the only column here formatted with DoublePercent; cpc and cpm use the plain Double
    /// formatter.
    /// </summary>
    public string ctr => DisplayHelper.DoublePercent((double?)this[SearchwordReportSup.CTR]);
    public string cpc => DisplayHelper.Double((double?)this[SearchwordReportSup.CPC]);
    public string cpm => DisplayHelper.Double((double?)this[SearchwordReportSup.CPM]);
    /// <summary>
    /// itr, car and wsr come from the conversion table and are formatted as plain doubles, with no
    /// cost fallback.
    /// </summary>
    public string itr => DisplayHelper.Double((double?)this[SearchwordReportConvert.ITR]);
    public string car => DisplayHelper.Double((double?)this[SearchwordReportConvert.CAR]);
    public string wsr => DisplayHelper.Double((double?)this[SearchwordReportConvert.WSR]);
    public string conv => DisplayHelper.Long((long?)this[SearchwordReportConvert.Conv]);
    /// <summary>
    /// Cost per conversion, falling back to the total cost text when its own text is empty. For
    /// example, if ConvCost formats to empty and Cost formats to 12.50, this returns 12.50. If
    /// ConvCost formats to 3.10, that text is returned unchanged.
    /// </summary>
    public string convcost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.ConvCost]);
            // Equals("") matches only an exact empty string, so any other text from the formatter
            // is passed through as it is. The formatter must also return a non-null string,
            // because Equals is called on its result.
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    /// <summary>
    /// Each conversion type below is a count column paired with a cost column. The count uses Long,
    /// and the cost repeats the convcost fallback to total cost.
    /// </summary>
    public string dialogue
        => DisplayHelper.Long((long?)this[SearchwordReportConvert.Dialogue]);
    /// <summary>
    /// Same fallback as convcost: an empty DialogueCost text is replaced by the cost text, which is
    /// formatted again on each read.
    /// </summary>
    public string dialoguecost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.DialogueCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    /// <summary>
    /// The guest and fleave pairs read their own columns and keep the same empty-to-cost rule for
    /// their cost halves.
    /// </summary>
    public string guest => DisplayHelper.Long((long?)this[SearchwordReportConvert.Guest]);
    public string guestcost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.GuestCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string fleave => DisplayHelper.Long((long?)this[SearchwordReportConvert.Fleave]);
    public string fleavecost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.FleaveCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    /// <summary>
    /// The deep conversion cost falls back to total cost in the same way when its formatted text is
    /// empty.
    /// </summary>
    public string deepconv => DisplayHelper.Long((long?)this[SearchwordReportConvert.DeepConv]);
    public string deepconvcost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.DeepConvCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    /// <summary>
    /// invalidconv has no matching cost property, so no fallback applies to it.
    /// </summary>
    public string invalidconv => DisplayHelper.Long((long?)this[SearchwordReportConvert.InvalidConv]);
    /// <summary>
    /// The six kfconv pairs follow the count plus cost-with-fallback pattern, each reading its own
    /// numbered column from the conversion table.
    /// </summary>
    public string kfconv1 => DisplayHelper.Long((long?)this[SearchwordReportConvert.KfConv1]);
    public string kfconv1cost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.KfConv1Cost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string kfconv2 => DisplayHelper.Long((long?)this[SearchwordReportConvert.KfConv2]);
    public string kfconv2cost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.KfConv2Cost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string kfconv3 => DisplayHelper.Long((long?)this[SearchwordReportConvert.KfConv3]);
    public string kfconv3cost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.KfConv3Cost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string kfconv4 => DisplayHelper.Long((long?)this[SearchwordReportConvert.KfConv4]);
    public string kfconv4cost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.KfConv4Cost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string kfconv5 => DisplayHelper.Long((long?)this[SearchwordReportConvert.KfConv5]);
    public string kfconv5cost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.KfConv5Cost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string kfconv6 => DisplayHelper.Long((long?)this[SearchwordReportConvert.KfConv6]);
    public string kfconv6cost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.KfConv6Cost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    /// <summary>
    /// The wx pairs (clickwx, clickbtnwx, copywx, openwx, scanwx) use the same pairing and the same
    /// fallback to the total cost text.
    /// </summary>
    public string clickwx => DisplayHelper.Long((long?)this[SearchwordReportConvert.ClickWx]);
    public string clickwxcost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.ClickWxCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string clickbtnwx => DisplayHelper.Long((long?)this[SearchwordReportConvert.ClickBtnWx]);
    public string clickbtnwxcost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.ClickBtnWxCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string copywx => DisplayHelper.Long((long?)this[SearchwordReportConvert.CopyWx]);
    public string copywxcost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.CopyWxCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string openwx => DisplayHelper.Long((long?)this[SearchwordReportConvert.OpenWx]);
    public string openwxcost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.OpenWxCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string scanwx => DisplayHelper.Long((long?)this[SearchwordReportConvert.ScanWx]);
    public string scanwxcost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.ScanWxCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    /// <summary>
    /// The submit, phone, download, register and login pairs read their own columns; an empty cost
    /// text again shows the total cost.
    /// </summary>
    public string submit => DisplayHelper.Long((long?)this[SearchwordReportConvert.Submit]);
    public string submitcost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.SubmitCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string phone => DisplayHelper.Long((long?)this[SearchwordReportConvert.Phone]);
    public string phonecost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.PhoneCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string download => DisplayHelper.Long((long?)this[SearchwordReportConvert.Download]);
    public string downloadcost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.DownloadCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string register => DisplayHelper.Long((long?)this[SearchwordReportConvert.Register]);
    public string registercost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.RegisterCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string login => DisplayHelper.Long((long?)this[SearchwordReportConvert.Login]);
    public string logincost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.LoginCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    /// <summary>
    /// dialoguezx is a separate column from dialogue above, with its own cost column and the same
    /// fallback.
    /// </summary>
    public string dialoguezx => DisplayHelper.Long((long?)this[SearchwordReportConvert.DialogueZx]);
    public string dialoguezxcost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.DialogueZxCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    /// <summary>
    /// The cart, order, payment, signup and activity pairs follow the same rule, each cost falling
    /// back to cost when empty.
    /// </summary>
    public string cart => DisplayHelper.Long((long?)this[SearchwordReportConvert.Cart]);
    public string cartcost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.CartCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string order => DisplayHelper.Long((long?)this[SearchwordReportConvert.Order]);
    public string ordercost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.OrderCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string payment => DisplayHelper.Long((long?)this[SearchwordReportConvert.Payment]);
    public string paymentcost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.PaymentCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string signup => DisplayHelper.Long((long?)this[SearchwordReportConvert.Signup]);
    public string signupcost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.SignupCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string activity => DisplayHelper.Long((long?)this[SearchwordReportConvert.Activity]);
    public string activitycost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.ActivityCost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    /// <summary>
    /// The three tconv pairs are the last properties read from the conversion table, and they close
    /// the fallback group.
    /// </summary>
    public string tconv1 => DisplayHelper.Long((long?)this[SearchwordReportConvert.TConv1]);
    public string tconv1cost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.TConv1Cost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string tconv2 => DisplayHelper.Long((long?)this[SearchwordReportConvert.TConv2]);
    public string tconv2cost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.TConv2Cost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    public string tconv3 => DisplayHelper.Long((long?)this[SearchwordReportConvert.TConv3]);
    public string tconv3cost
    {
        get
        {
            var data = DisplayHelper.Double((double?)this[SearchwordReportConvert.TConv3Cost]);
            if (data.Equals(""))
            {
                return cost;
            }
            return data;
        }
    }
    /// <summary>
    /// Ocpc detail columns from the supplementary table are filled only when platid is 0. For any
    /// other platform the ternary returns an empty string without reading the indexer, so the cast
    /// is never evaluated there.
    /// </summary>
    public string ocpcconversionsdetail1 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail1]) : "";
    /// <summary>
    /// The three cost columns, 19, 17 and 3, use the Double formatter and do not fall back to total
    /// cost, unlike the conversion-table costs.
    /// </summary>
    public string ocpcconversionsdetail19cost => platid == 0 ? DisplayHelper.Double((double?)this[SearchwordReportSup.OcpcConversionsDetail19Cost]) : "";
    public string ocpcconversionsdetail17cost => platid == 0 ? DisplayHelper.Double((double?)this[SearchwordReportSup.OcpcConversionsDetail17Cost]) : "";
    public string ocpcconversionsdetail3cost => platid == 0 ? DisplayHelper.Double((double?)this[SearchwordReportSup.OcpcConversionsDetail3Cost]) : "";
    /// <summary>
    /// Count columns use Long. The numeric suffixes name columns and are not listed in numeric
    /// order, so locate a detail column by its name rather than by its position.
    /// </summary>
    public string ocpcconversionsdetail19 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail19]) : "";
    public string ocpcconversionsdetail17 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail17]) : "";
    public string ocpcconversionsdetail18 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail18]) : "";
    public string ocpcconversionsdetail43 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail43]) : "";
    public string ocpcconversionsdetail51 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail51]) : "";
    public string ocpcconversionsdetail5 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail5]) : "";
    public string ocpcconversionsdetail16 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail16]) : "";
    public string ocpcconversionsdetail3 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail3]) : "";
    public string ocpcconversionsdetail2 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail2]) : "";
    public string ocpcconversionsdetail30 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail30]) : "";
    public string ocpcconversionsdetail35 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail35]) : "";
    public string ocpcconversionsdetail32 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail32]) : "";
    public string ocpcconversionsdetail7 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail7]) : "";
    public string ocpcconversionsdetail10 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail10]) : "";
    public string ocpcconversionsdetail20 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail20]) : "";
    public string ocpcconversionsdetail6 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail6]) : "";
    public string ocpcconversionsdetail50 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail50]) : "";
    public string ocpcconversionsdetail41 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail41]) : "";
    public string ocpcconversionsdetail42 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail42]) : "";
    public string ocpcconversionsdetail8 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail8]) : "";
    public string ocpcconversionsdetail31 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail31]) : "";
    public string ocpcconversionsdetail33 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail33]) : "";
    public string ocpcconversionsdetail12 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail12]) : "";
    public string ocpcconversionsdetail34 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail34]) : "";
    public string ocpcconversionsdetail36 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail36]) : "";
    public string ocpcconversionsdetail40 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail40]) : "";
    public string ocpcconversionsdetail15 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail15]) : "";
    public string ocpcconversionsdetail9 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail9]) : "";
    public string ocpcconversionsdetail14 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail14]) : "";
    public string ocpcconversionsdetail27 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail27]) : "";
    /// <summary>
    /// The landing-page detail 99 column comes from its own source column but keeps the same platid
    /// check and Long formatting as the numbered ones.
    /// </summary>
    public string ocpclandingpageconversionsdetail99 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcLandingPageConversionsDetail99]) : "";
    public string ocpcconversionsdetail4 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail4]) : "";
    public string ocpcconversionsdetail25 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail25]) : "";
    public string ocpcconversionsdetail26 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail26]) : "";
    public string ocpcconversionsdetail52 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail52]) : "";
    public string ocpcconversionsdetail28 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail28]) : "";
    public string ocpcconversionsdetail49 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail49]) : "";
    /// <summary>
    /// The app detail 99 column follows the same rule: shown only for platform 0, blank otherwise.
    /// </summary>
    public string ocpcappconversionsdetail99 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcAppConversionsDetail99]) : "";
    public string ocpcconversionsdetail57 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail57]) : "";
    public string ocpcconversionsdetail61 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail61]) : "";
    public string ocpcconversionsdetail67 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail67]) : "";
    public string ocpcconversionsdetail68 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail68]) : "";
    public string ocpcconversionsdetail78 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail78]) : "";
    /// <summary>
    /// Last ocpc count. Any further detail column needs the same platid == 0 guard to stay blank on
    /// other platforms.
    /// </summary>
    public string ocpcconversionsdetail46 => platid == 0 ? DisplayHelper.Long((long?)this[SearchwordReportSup.OcpcConversionsDetail46]) : "";
}
