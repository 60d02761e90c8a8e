/*
 * Wraps one ad group row of a grid and turns its raw column values into display text or typed
 * values. Each property reads the base class indexer with a column constant from the Account,
 * Plan, PlanList, Group, GroupList, GroupTarget or GroupReportStatis tables. Descriptive columns
 * are stored as strings and parsed through MyConvert or MyJson, while report figures are unboxed
 * as double? or long? and formatted by DisplayHelper. Many text properties show "-" for a null
 * column, and the properties prefixed with v return parsed numbers, flags, dates and schedules
 * instead. Row identity joins the account id from DBIndex with the group id held in the first key
 * slot.
 */
using QuaveNor.Kuaishou;
using QuaveNor.Kuaishou.Model;
using QuaveNor.Model;

namespace Prilarix.KuaiShou.Client.Controls
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using Prilarix.Common;
  using Prilarix.Control;
  using Prilarix.ExControl;
  using Prilarix.Data.V3;
  using static Prilarix.Data.V3.KuaiShou;
  using BidType = QuaveNor.Kuaishou.BidType;
  using Kuaishou = Prilarix.Data.V3.Kuaishou;

  public class GroupItem : ExGridDataItem
  {
    /// <summary>
    /// Builds the row key as account id, underscore, group id, so account 123 with group 456 gives
    /// "123_456" and the same group id under two accounts still yields two keys.
    /// </summary>
    public override string GetKey()
    {
      return accountid + "_" + groupid;
    }

    /// <summary>
    /// Taken from DBIndex.ID rather than from a row column, and it is half of the key built by
    /// GetKey.
    /// </summary>
    public long accountid
    {
      get
      {
        return DBIndex.ID;
      }
    }

    public string accountname
    {
      get
      {
        // The indexer value is cast to string, so the column must hold a string or null, since any
        // other object makes the cast throw InvalidCastException; null falls back to "-".
        return (string)this[Account.AccountName] ?? "-";
      }
    }

    public long planid
    {
      get
      {
        // The plan id is stored as text and parsed with MyConvert.ToLong, passing 0L as the second
        // argument.
        return MyConvert.ToLong((string)this[Plan.PlanId], 0L);
      }
    }

    public string planname
    {
      get
      {
        // The name comes from the PlanList table, while planid and plantype come from Plan.
        return (string)this[PlanList.PlanName] ?? "-";
      }
    }

    public string plantype
    {
      get
      {
        // The raw text is parsed only when it is present; a number with no matching CampaignType
        // member makes Enum.GetName return null rather than a name.
        var cType = (string)this[Plan.PlanType] != null ? (CampaignType?)MyConvert.ToInt((string)this[Plan.PlanType], 0) : null;
        return cType != null ? System.Enum.GetName(typeof(CampaignType), cType.Value) : "-";
      }
    }

    public int plantypeval
    {
      get
      {
        // Unlike plantype, a null plan type yields 2 here instead of a marker, so callers get a
        // number in every case.
        return (string)this[Plan.PlanType] != null ? MyConvert.ToInt((string)this[Plan.PlanType], 0) : 2;
      }
    }

    public long? hostingprojectid
    {
      get
      {
        // Unboxed directly, so the stored value must be a boxed long or null; a value of any other
        // type raises InvalidCastException.
        return (long?)this[Plan.HostingProjectId];
      }
    }

    public long groupid
    {
      get
      {
        // The group id is the first element of the row key, stored as text and parsed to long;
        // GetKey and Tag both build on it.
        return MyConvert.ToLong((string)this.Key[0], 0L);
      }
    }

    /// <summary>The group as the rename runs take it (_Group: Key = group id, Value = name, Tag = this row).</summary>
    public KeyValueItem Tag => new KeyValueItem { Key = groupid.ToString(), Value = groupname, Tag = this };

    public string groupname
    {
      get
      {
        // Read from the GroupList table; the same text becomes Tag's Value.
        return (string)this[GroupList.GroupName] ?? "-";
      }
    }

    public string status
    {
      get
      {
        // Here the nullable itself is passed to Enum.GetName; a non-null nullable boxes to its
        // UnitStatus value, so the result matches the .Value form used by the neighbouring
        // properties.
        var cStatus = (string)this[Group.Status] != null ? (UnitStatus?)MyConvert.ToInt((string)this[Group.Status], 0) : null;
        return cStatus != null ? System.Enum.GetName(typeof(UnitStatus), cStatus) : "-";
      }
    }

    public string pause
    {
      get
      {
        // Names the raw pause code through PutStatus; vpause reads the same column as a true or
        // false flag.
        var cType = (string)this[Group.Pause] != null ? (PutStatus?)MyConvert.ToInt((string)this[Group.Pause], 0) : null;
        return cType != null ? System.Enum.GetName(typeof(PutStatus), cType.Value) : "-";
      }
    }

    /// <summary>
    /// Prefers the weekly schedule over the flat budget: when DayBudgetSchedule deserializes to a
    /// non-empty long array, today's entry is shown, otherwise the DayBudget column is parsed, and
    /// "-" appears only when that column is null as well.
    /// </summary>
    public string daybudget
    {
      get
      {
        double? num;

        var weekbudget = MyJson.Deserialize<long[]>((string)this[Group.DayBudgetSchedule]);
        if (weekbudget != null && weekbudget.Length > 0)
        {
          // DayOfWeek numbers Sunday as 0, so subtracting one and wrapping -1 to 6 makes index 0
          // Monday and index 6 Sunday; on a Wednesday, 3 - 1 gives index 2. A non-empty schedule
          // therefore needs seven entries, or reading a later weekday's slot throws
          // IndexOutOfRangeException.
          var weekindex = (int)DateTime.Now.DayOfWeek - 1;
          if (weekindex == -1) weekindex = 6;
          num = weekbudget[weekindex];
        }
        else
        {
          if ((string)this[Group.DayBudget] == null) return "-";
          num = MyConvert.ToDouble((string)this[Group.DayBudget], 0.0);
        }
        // A budget of exactly zero shows "无限"; any other value is printed with two decimals, so
        // 150 becomes "150.00".
        return 0.0 == num ? "无限" : ((double)num).ToString("0.00");
      }
    }

    public string ocpxactiontype
    {
      get
      {
        // Same parse-then-name pattern as plantype, here with OcpxActionType.
        var cType = (string)this[Group.OcpxActionType] != null ? (OcpxActionType?)MyConvert.ToInt((string)this[Group.OcpxActionType], 0) : null;
        return cType != null ? System.Enum.GetName(typeof(OcpxActionType), cType.Value) : "-";
      }
    }

    public string bidtype
    {
      get
      {
        // BidType is resolved through the alias at the top to QuaveNor.Kuaishou.BidType.
        var cType = (string)this[Group.BidType] != null ? (BidType?)MyConvert.ToInt((string)this[Group.BidType], 0) : null;
        return cType != null ? System.Enum.GetName(typeof(BidType), cType.Value) : "-";
      }
    }

    public string bid
    {
      get
      {
        // Text form of vbid, always a two-decimal number; there is no "-" case because vbid
        // returns 0 when nothing is stored.
        return this.vbid.ToString("0.00");
      }
    }

    /// <summary>
    /// Chooses the effective bid. Nothing is read unless a bid type is present, so a row without
    /// one returns 0.
    /// </summary>
    public double vbid
    {
      get
      {
        double cpabid = 0.0;
        double num = 0.0;
        if ((string)this[Group.BidType] != null)
        {
          // The CPA bid is parsed first because every later branch can fall back to it.
          if ((string)this[Group.CpaBid] != null)
          {
            cpabid = MyConvert.ToDouble((string)this[Group.CpaBid], 0.0);
            num = cpabid;
          }
          // Bid type 10 always uses the CPA bid and ignores the Bid column.
          if (MyConvert.ToInt((string)this[Group.BidType], 0) == 10)
          {
            num = cpabid;
          }
          else if ((string)this[Group.Bid] != null)
          {
            // A plain bid of zero falls back to the CPA bid: with a bid type other than 10, say 1,
            // Bid "0" and CpaBid "3.5" return 3.5, and a null Bid leaves the CPA bid, or 0, in
            // place.
            num = MyConvert.ToDouble((string)this[Group.Bid], 0.0);
            if (0.0 == num) num = cpabid;
          }
        }
        return num;
      }
    }

    public string deepconversiontype
    {
      get
      {
        // Same parse-then-name pattern, with DeepConversionType.
        var cType = (string)this[Group.DeepConversionType] != null ? (DeepConversionType?)MyConvert.ToInt((string)this[Group.DeepConversionType], 0) : null;
        return cType != null ? System.Enum.GetName(typeof(DeepConversionType), cType.Value) : "-";
      }
    }

    public string deepconversionbid
    {
      get
      {
        // Shows "-" only when vdeepconversionbid is null, that is when no type, a zero type or no
        // stored bid applies.
        return this.vdeepconversionbid != null ? this.vdeepconversionbid.Value.ToString("0.00") : "-";
      }
    }

    /// <summary>
    /// Returns a value only when the deep conversion type is present and non-zero and a deep
    /// conversion bid is stored; a zero type hides any stored bid.
    /// </summary>
    public double? vdeepconversionbid
    {
      get
      {
        double? num = null;
        DeepConversionType? cType = (string)this[Group.DeepConversionType] != null ? (DeepConversionType?)MyConvert.ToInt((string)this[Group.DeepConversionType], 0) : null;
        if (cType != null)
        {
          DeepConversionType? num2 = cType;
          // The enum is compared with the literal 0, which C# converts implicitly to any enum
          // type, so a null type never gets here and type 0 is skipped.
          if (0 != num2.GetValueOrDefault())
          {
            // The bid column is parsed only when present, so a null column stays null rather than
            // becoming 0.
            var cDeepConversionBid = (string)this[Group.DeepConversionBid] != null ? MyConvert.ToDouble((string)this[Group.DeepConversionBid], 0.0) : (double?)null;
            if (cDeepConversionBid != null)
            {
              num = cDeepConversionBid;
            }
          }
        }
        return num;
      }
    }

    public string endtime
    {
      get
      {
        // A null or empty end time shows "永久" whatever the begin time; otherwise both stamps are
        // parsed and printed as "yyyy-MM-dd 至 yyyy-MM-dd".
        var stime = ((string)this[Group.BeginTime]);
        var etime = ((string)this[Group.EndTime]);
        if (string.IsNullOrEmpty(etime))
        {
          return "永久";
        }

        var num = MyConvert.ToDateTime(stime);
        var num2 = MyConvert.ToDateTime(etime);
        return num.ToString("yyyy-MM-dd") + " 至 " + num2.ToString("yyyy-MM-dd");
      }
    }

    public string scheduletime
    {
      get
      {
        // Returns "自定义" only when the schedule text is non-empty and lacks either "的" or ":";
        // null, empty text, or text containing both characters yields "全时段".
        var cScheduleTime = (string)this[Group.ScheduleTime];
        if (!string.IsNullOrEmpty(cScheduleTime))
        {
          if (!cScheduleTime.Contains("的") || !cScheduleTime.Contains(":"))
          {
            return "自定义";
          }
        }
        return "全时段";
      }
    }

    public bool vpause
    {
      get
      {
        // True only when the parsed pause code equals 2; pause shows the same column as a
        // PutStatus name.
        return (2 == MyConvert.ToInt((string)this[Group.Pause], 0));
      }
    }

    public double vbudget
    {
      get
      {
        // Returns -1 for a null budget, which keeps it apart from 0, the value daybudget displays
        // as "无限".
        if ((string)this[Group.DayBudget] == null) return -1;
        else return MyConvert.ToDouble((string)this[Group.DayBudget], 0.0);
      }
    }

    public double[] budgetSchedule
    {
      get
      {
        // Returns an empty array when the column is null; the same JSON is read as double values
        // here but as long values in daybudget.
        if ((string)this[Group.DayBudgetSchedule] == null) return new double[] { };
        else return MyJson.Deserialize<double[]>((string)this[Group.DayBudgetSchedule]);
      }
    }

    public List<PlanSchedule> vscheduletime
    {
      get
      {
        // Unlike scheduletime, which only sorts the text into two labels, this returns the parsed
        // PlanSchedule entries, or null when the column is null.
        if ((string)this[Group.ScheduleTime] != null)
          return MyJson.Deserialize<List<PlanSchedule>>((string)this[Group.ScheduleTime]);
        else return null;
      }
    }

    /// <summary>
    /// Null when the column is null, so callers can tell a missing begin time from a parsed one;
    /// vendtime follows the same rule.
    /// </summary>
    public DateTime? vbegintime
    {
      get
      {
        if ((string)this[Group.BeginTime] != null)
          return MyConvert.ToDateTime((string)this[Group.BeginTime]);
        else return null;
      }
    }

    public DateTime? vendtime
    {
      get
      {
        if ((string)this[Group.EndTime] != null)
          return MyConvert.ToDateTime((string)this[Group.EndTime]);
        else return null;
      }
    }

    public int vnetwork
    {
      get
      {
        // A null network column yields 0, so callers always get a number.
        return ((string)this[GroupTarget.Network] != null ? MyConvert.ToInt((string)this[GroupTarget.Network], 0) : 0);
      }
    }

    /// <summary>
    /// Report columns from here on are unboxed directly as double? or long?, so each stored value
    /// must be exactly that type or null; DisplayHelper.Double, Long and DoublePercent turn the
    /// value into text and receive null when a figure is absent.
    /// </summary>
    public string cost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.Cost]);
      }
    }

    public string display
    {
      get
      {
        // Count columns go through DisplayHelper.Long, amounts and costs through
        // DisplayHelper.Double.
        return DisplayHelper.Long((long?)this[GroupReportStatis.Display]);
      }
    }

    public string click
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.Click]);
      }
    }

    public string aclick
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.Aclick]);
      }
    }

    public string conv
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.Conv]);
      }
    }

    public string ctr
    {
      get
      {
        // Ratio columns go through DoublePercent; the stored value is handed over unchanged and
        // the helper does the percentage formatting.
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.CTR]);
      }
    }

    public string play3sratio
    {
      get
      {
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.Play3sRatio]);
      }
    }

    public string convratio
    {
      get
      {
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.ConvRatio]);
      }
    }

    public string cpm
    {
      get
      {
        // CPM and CPC are unboxed as double? and formatted like cost.
        return DisplayHelper.Double((double?)this[GroupReportStatis.CPM]);
      }
    }

    public string cpc
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.CPC]);
      }
    }

    public string convcost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.ConvCost]);
      }
    }

    public string share
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.Share]);
      }
    }

    public string comment
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.Comment]);
      }
    }

    public string like
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.Like]);
      }
    }

    public string follow
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.Follow]);
      }
    }

    public string cancelfollow
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.CancelFollow]);
      }
    }

    public string report
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.Report]);
      }
    }

    public string block
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.Block]);
      }
    }

    public string negative
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.Negative]);
      }
    }

    public string submit
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.Submit]);
      }
    }

    public string downloadstarted
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.DownloadStarted]);
      }
    }

    public string downloadcompleted
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.DownloadCompleted]);
      }
    }

    public string activation
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.Activation]);
      }
    }

    public string eventpayfirstday
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventPayFirstDay]);
      }
    }

    public string eventpaypurchaseamountfirstday
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventPayPurchaseAmountFirstDay]);
      }
    }

    public string eventpayfirstdayroi
    {
      get
      {
        // This ROI is formatted with DisplayHelper.Double, as is eventpayroi, while the ROI
        // properties from eventorderpaidroi on use DoublePercent.
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventPayFirstDayRoi]);
      }
    }

    public string eventpay
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventPay]);
      }
    }

    public string eventpaypurchaseamount
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventPayPurchaseAmount]);
      }
    }

    public string eventpayroi
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventPayRoi]);
      }
    }

    public string eventregister
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventRegister]);
      }
    }

    public string eventregistercost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventRegisterCost]);
      }
    }

    public string eventregisterratio
    {
      get
      {
        // Ratio column, unboxed as double? and passed to DoublePercent like ctr.
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.EventRegisterRatio]);
      }
    }

    public string eventjinjianapp
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventJinJianApp]);
      }
    }

    public string eventjinjianappcost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventJinJianAppCost]);
      }
    }

    public string eventcreditgrantapp
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventCreditGrantApp]);
      }
    }

    public string eventcreditgrantappcost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventCreditGrantAppCost]);
      }
    }

    public string eventcreditgrantappratio
    {
      get
      {
        // Counts, costs and ratios for this event follow the same Long, Double and DoublePercent
        // split used above.
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.EventCreditGrantAppRatio]);
      }
    }

    public string eventorderpaid
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventOrderPaid]);
      }
    }

    public string eventorderpaidpurchaseamount
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventOrderPaidPurchaseAmount]);
      }
    }

    public string eventorderpaidcost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventOrderPaidCost]);
      }
    }

    public string eventnextdaystay
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventNextDayStay]);
      }
    }

    public string eventnextdaystaycost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventNextDayStayCost]);
      }
    }

    public string eventnextdaystayratio
    {
      get
      {
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.EventNextDayStayRatio]);
      }
    }

    public string formcount
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.FormCount]);
      }
    }

    public string formcost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.FormCost]);
      }
    }

    public string formactionratio
    {
      get
      {
        // Ratio column, formatted with DoublePercent like the other ratio properties.
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.FormActionRatio]);
      }
    }

    public string eventjinjianlandingpage
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventJinJianLandingPage]);
      }
    }

    public string eventjinjianlandingpagecost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventJinJianLandingPageCost]);
      }
    }

    public string eventcreditgrantlandingpage
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventCreditGrantLandingPage]);
      }
    }

    public string eventcreditgrantlandingpagecost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventCreditGrantLandingPageCost]);
      }
    }

    public string eventcreditgrantlandingpageratio
    {
      get
      {
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.EventCreditGrantLandingPageRatio]);
      }
    }

    public string eventvalidclues
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventValidClues]);
      }
    }

    public string eventvalidcluescost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventValidCluesCost]);
      }
    }

    public string adproductcnt
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.AdProductCnt]);
      }
    }

    public string eventgoodsview
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventGoodsView]);
      }
    }

    public string merchantrecofans
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.MerchantRecoFans]);
      }
    }

    public string eventgoodsviewcost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventGoodsViewCost]);
      }
    }

    public string merchantrecofanscost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.MerchantRecoFansCost]);
      }
    }

    public string eventnewuserpaycost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventNewUserPayCost]);
      }
    }

    public string eventnewuserpayratio
    {
      get
      {
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.EventNewUserPayRatio]);
      }
    }

    public string eventbuttonclick
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventButtonClick]);
      }
    }

    public string eventbuttonclickcost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventButtonClickCost]);
      }
    }

    public string eventbuttonclickratio
    {
      get
      {
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.EventButtonClickRatio]);
      }
    }

    public string play5sratio
    {
      get
      {
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.Play5sRatio]);
      }
    }

    public string playendratio
    {
      get
      {
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.PlayEndRatio]);
      }
    }

    public string eventorderpaidroi
    {
      get
      {
        // Unlike eventpayroi, this ROI goes through DoublePercent.
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.EventOrderPaidRoi]);
      }
    }

    public string eventnewuserjinjianapp
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventNewUserJinjianApp]);
      }
    }

    public string eventnewuserjinjianappcost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventNewUserJinjianAppCost]);
      }
    }

    public string eventnewuserjinjianapproi
    {
      get
      {
        // New-user ROI columns are formatted with DoublePercent, like eventorderpaidroi.
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.EventNewUserJinjianAppRoi]);
      }
    }

    public string eventnewusercreditgrantapp
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventNewUserCreditGrantApp]);
      }
    }

    public string eventnewusercreditgrantappcost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventNewUserCreditGrantAppCost]);
      }
    }

    public string eventnewusercreditgrantapproi
    {
      get
      {
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.EventNewUserCreditGrantAppRoi]);
      }
    }

    public string eventnewuserjinjianpage
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventNewUserJinjianPage]);
      }
    }

    public string eventnewuserjinjianpagecost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventNewUserJinjianPageCost]);
      }
    }

    public string eventnewuserjinjianpageroi
    {
      get
      {
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.EventNewUserJinjianPageRoi]);
      }
    }

    public string eventnewusercreditgrantpage
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventNewUserCreditGrantPage]);
      }
    }

    public string eventnewusercreditgrantpagecost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventNewUserCreditGrantPageCost]);
      }
    }

    public string eventnewusercreditgrantpageroi
    {
      get
      {
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.EventNewUserCreditGrantPageRoi]);
      }
    }

    public string eventaddwechat
    {
      get
      {
        return DisplayHelper.Long((long?)this[GroupReportStatis.EventAddWechat]);
      }
    }

    public string eventaddwechatcost
    {
      get
      {
        return DisplayHelper.Double((double?)this[GroupReportStatis.EventAddWechatCost]);
      }
    }

    public string eventaddwechatratio
    {
      get
      {
        // The final ratio column is formatted with DoublePercent; as with every report property, a
        // stored value of another numeric type makes the unboxing cast throw.
        return DisplayHelper.DoublePercent((double?)this[GroupReportStatis.EventAddWechatRatio]);
      }
    }
  }
}
