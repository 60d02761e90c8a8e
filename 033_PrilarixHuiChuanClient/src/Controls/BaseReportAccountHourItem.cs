/*
 * Flattens one account's hourly report row into display strings for a grid, one string property
 * per column. Each metric property reads a raw value through the base item's indexer, using a
 * field from the account hourly report, the hourly conversion report or the account table, unboxes
 * it to a nullable long or double, and formats it with one of three DisplayHelper methods. The
 * row's identity is built from the base item's DBIndex (plat and ID) and its four-part Key array,
 * which GetKey, hour and day all read. Many hourly conversion counts are shown only when the plat
 * is 0; their paired cost columns are formatted for every plat.
 */
using System;

namespace Prilarix.HuiChuan.Client.Controls
{
  /// <summary>
  /// Grid row for one account hour. Every property is computed on read and nothing is cached, so
  /// each get goes back to the base item's indexer, Key and DBIndex. A renamed property changes the
  /// column name the grid sees.
  /// </summary>
  public class BaseReportAccountHourItem : Prilarix.ExControl.ExGridDataItem
  {
    /// <summary>
    /// Builds the row key from plat, account ID and all four Key elements, so two rows collide only
    /// if all six parts match.
    /// </summary>
    public override string GetKey()
    {
      // The concatenation calls ToString on each boxed Key element, and a null element contributes
      // nothing. For example, plat 0, account 12345 and Key {7, 100, 9, 2} give
      // "0_12345_7_100_9_2". A Key with fewer than four elements throws here.
      return platid.ToString() + "_" + accountid.ToString() + "_" + base.Key[0] + "_" + base.Key[1] + "_" + base.Key[2] + "_" + base.Key[3];
    }

    /// <summary>
    /// The plat value decides whether the gated conversion counts further down are shown (0) or
    /// blank (anything else).
    /// </summary>
    public int platid => base.DBIndex.Plat;

    /// <summary>
    /// Account ID taken from the same DBIndex as platid; GetKey puts it second in the key.
    /// </summary>
    public long accountid => base.DBIndex.ID;

    /// <summary>
    /// Returns an empty string rather than null when the account name field is absent, so the grid
    /// cell is blank instead of null.
    /// </summary>
    public string accountname
    {
      get
      {
        // A direct cast, not "as": a null value passes through, but a non-string value in this
        // field throws InvalidCastException.
        string str = (string) this[Prilarix.Data.V3.HuiChuan.Account.AccountName];
        // The string's own ToString returns the same text, so the only effect of this branch is
        // the null-to-empty mapping.
        if (str != null)
          return str.ToString();
        return "";
      }
    }

    /// <summary>
    /// Constant empty string for every row; nothing in this item supplies a device value.
    /// </summary>
    public string device => "";

    /// <summary>
    /// Shows the hour slot as a range built from Key[2]. Because the upper bound is simply the
    /// value plus one, a value of 23 gives "23 - 24" rather than wrapping to 0.
    /// </summary>
    public string hour
    {
      get
      {
        // Unboxing requires Key[2] to be a boxed int; a long, short or null there throws instead
        // of converting.
        int num1 = (int) base.Key[2];
        // For example, Key[2] = 9 gives "9 - 10".
        int num2 = num1 + 1;
        return num1.ToString() + " - " + num2.ToString();
      }
    }

    /// <summary>
    /// Key[1] must be a boxed int. It is converted to a date by GetDateTimeByDay and printed as
    /// eight digits in year, month, day order with no separators, so the column sorts correctly as
    /// plain text.
    /// </summary>
    public string day => Prilarix.Common.DateTimeHelper.GetDateTimeByDay((int) base.Key[1]).ToString("yyyyMMdd");

    /// <summary>
    /// Impression-style counts use DisplayHelper.Long. The cast to long? only succeeds if the
    /// stored value is a boxed long or null; a boxed int or double in this field throws
    /// InvalidCastException.
    /// </summary>
    public string display => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Display]);

    /// <summary>
    /// Same long? unboxing rule as display: only a stored long or null is accepted.
    /// </summary>
    public string click => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Click]);

    /// <summary>
    /// Money values use DisplayHelper.Double, and the stored value must be a boxed double or null;
    /// an int or long stored here would throw on unboxing.
    /// </summary>
    public string cost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.Cost]);

    /// <summary>
    /// Ratios such as CTR go through DoublePercent rather than Double, so the column gets
    /// DoublePercent's formatting. Swapping the helper for a new ratio column changes how the value
    /// reads.
    /// </summary>
    public string ctr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.CTR]);

    /// <summary>
    /// Per-click and per-thousand costs are plain doubles (Double), not percentages, unlike ctr
    /// above.
    /// </summary>
    public string cpc => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.CPC]);

    public string cpm => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.CPM]);

    /// <summary>
    /// From here to other_conversion each property is a conversion count from the hourly report,
    /// all formatted with Long and all needing a stored long or null.
    /// </summary>
    public string deepbindingconversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.DeepBindingConversion]);

    public string bindingconversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.BindingConversion]);

    public string downloadcreate_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.DownloadCreate_conversion]);

    public string downloaded_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Downloaded_conversion]);

    public string activate_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Activate_conversion]);

    public string completeregistrationapi_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.CompleteRegistrationApi_conversion]);

    public string addtocartapi_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.AddToCartApi_conversion]);

    public string purchaseapi_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.PurchaseApi_conversion]);

    public string retained_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Retained_conversion]);

    public string viewcontent_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.ViewContent_conversion]);

    public string search_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Search_conversion]);

    public string formsubmit_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.FormSubmit_conversion]);

    public string phone_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Phone_conversion]);

    public string download_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Download_conversion]);

    public string addtocart_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.AddToCart_conversion]);

    public string addtowishlist_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.AddToWishlist_conversion]);

    public string initiatecheckout_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.InitiateCheckout_conversion]);

    public string purchase_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Purchase_conversion]);

    public string completeregistration_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.CompleteRegistration_conversion]);

    public string consult_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Consult_conversion]);

    public string other_conversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Other_conversion]);

    /// <summary>
    /// Scheme and attached-creative counts follow the same long rule as the conversion counts
    /// above.
    /// </summary>
    public string scheme_schemenum => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Scheme_schemeNum]);

    public string attachcreative_phoneclick => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.AttachCreative_phoneClick]);

    public string attachcreative_formsubmit => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.AttachCreative_formSubmit]);

    /// <summary>
    /// Seven-day and day-level fields, including the cost-state ones, are formatted as counts with
    /// Long, so each needs a stored long.
    /// </summary>
    public string sevendayconsume => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.SevenDayConsume]);

    public string sevendayconversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.SevenDayConversion]);

    public string sevendaycoststate => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.SevenDayCostState]);

    public string sevendaydeepconversion => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.SevenDayDeepConversion]);

    public string daycoststate => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.DayCostState]);

    /// <summary>
    /// Accepted amount is a double field, formatted with Double rather than Long.
    /// </summary>
    public string acceptamount => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.AcceptAmount]);

    /// <summary>
    /// Paid state is a long count, while the amount and paid rate that follow are doubles formatted
    /// with Double, not DoublePercent.
    /// </summary>
    public string paidstate => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.PaidState]);

    public string amount => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.Amount]);

    public string paidrate => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.PaidRate]);

    /// <summary>
    /// Video play counts, total, effective and each completion step, are all long counts.
    /// </summary>
    public string video_playnum => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Video_playNum]);

    public string video_effectplaynum => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Video_effectPlayNum]);

    public string video_p25playnum => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Video_p25PlayNum]);

    public string video_p50playnum => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Video_p50PlayNum]);

    public string video_p75playnum => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Video_p75PlayNum]);

    public string video_p90playnum => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Video_p90PlayNum]);

    public string video_p100playnum => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportHour.Video_p100PlayNum]);

    /// <summary>
    /// View-time CVR is formatted with Double, not DoublePercent, unlike the other cvr columns
    /// below.
    /// </summary>
    public string video_viewtimecvr => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.Video_viewTimeCvr]);

    /// <summary>
    /// From here through scheme_cpa the columns come in cvr/cpa pairs: each cvr is a ratio shown
    /// with DoublePercent and each cpa is a cost shown with Double, both needing a stored double or
    /// null.
    /// </summary>
    public string bindingcvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.BindingCvr]);

    public string bindingcpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.BindingCpa]);

    public string deepbindingcvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.DeepBindingCvr]);

    public string deepbindingcpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.DeepBindingCpa]);

    public string downloadcreate_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.DownloadCreate_cvr]);

    public string downloadcreate_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.DownloadCreate_cpa]);

    public string downloaded_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.Downloaded_cvr]);

    public string downloaded_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.Downloaded_cpa]);

    public string activate_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.Activate_cvr]);

    public string activate_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.Activate_cpa]);

    public string completeregistrationapi_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.CompleteRegistrationApi_cvr]);

    public string completeregistrationapi_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.CompleteRegistrationApi_cpa]);

    public string addtocartapi_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.AddToCartApi_cvr]);

    public string addtocartapi_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.AddToCartApi_cpa]);

    public string purchaseapi_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.PurchaseApi_cvr]);

    public string purchaseapi_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.PurchaseApi_cpa]);

    public string retained_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.Retained_cvr]);

    public string retained_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.Retained_cpa]);

    public string viewcontent_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.ViewContent_cvr]);

    public string viewcontent_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.ViewContent_cpa]);

    public string search_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.Search_cvr]);

    public string search_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.Search_cpa]);

    public string formsubmit_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.FormSubmit_cvr]);

    public string formsubmit_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.FormSubmit_cpa]);

    public string phone_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.Phone_cvr]);

    public string phone_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.Phone_cpa]);

    public string download_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.Download_cvr]);

    public string download_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.Download_cpa]);

    public string addtocart_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.AddToCart_cvr]);

    public string addtocart_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.AddToCart_cpa]);

    public string addtowishlist_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.AddToWishlist_cvr]);

    public string addtowishlist_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.AddToWishlist_cpa]);

    public string initiatecheckout_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.InitiateCheckout_cvr]);

    public string initiatecheckout_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.InitiateCheckout_cpa]);

    public string purchase_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.Purchase_cvr]);

    public string purchase_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.Purchase_cpa]);

    public string completeregistration_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.CompleteRegistration_cvr]);

    public string completeregistration_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.CompleteRegistration_cpa]);

    public string consult_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.Consult_cvr]);

    public string consult_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.Consult_cpa]);

    public string other_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.Other_cvr]);

    public string other_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.Other_cpa]);

    public string scheme_cvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.Scheme_cvr]);

    public string scheme_cpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.Scheme_cpa]);

    /// <summary>
    /// Seven-day and seven-day deep pairs keep the same split: cvr as a percentage, cpa as a cost.
    /// </summary>
    public string sevendaycvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.SevenDayCvr]);

    public string sevendaycpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.SevenDayCpa]);

    public string sevendaydeepcvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.SevenDayDeepCvr]);

    public string sevendaydeepcpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.SevenDayDeepCpa]);

    /// <summary>
    /// Video effective-play and finish-play pairs also follow the cvr-percentage, cpa-cost split.
    /// </summary>
    public string video_effectplaycvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.Video_effectPlayCvr]);

    public string video_effectplaycpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.Video_effectPlayCpa]);

    public string video_finishplaycvr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.Video_finishPlayCvr]);

    public string video_finishplaycpa => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportHour.Video_finishPlayCpa]);

    /// <summary>
    /// Both attached-creative CTRs are ratios shown with DoublePercent.
    /// </summary>
    public string attachcreative_phonectr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.AttachCreative_phoneCtr]);

    public string attachcreative_formctr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportHour.AttachCreative_formCtr]);

    /// <summary>
    /// From here the fields come from the hourly conversion report, not the hourly account report,
    /// but they are read through the same indexer on this item. This count is not gated by plat.
    /// </summary>
    public string conv => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.Conv]);

    /// <summary>
    /// Cost columns here are doubles shown with Double, read for every plat.
    /// </summary>
    public string convcost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.ConvCost]);

    public string dialogue => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.Dialogue]);

    public string dialoguecost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.DialogueCost]);

    /// <summary>
    /// The guest and fleave counts, like conv and dialogue, are shown for all plats.
    /// </summary>
    public string guest => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.Guest]);

    public string guestcost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.GuestCost]);

    public string fleave => Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.Fleave]);

    public string fleavecost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.FleaveCost]);

    /// <summary>
    /// The ITR, WSR and CAR ratios are shown as percentages for every plat.
    /// </summary>
    public string itr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.ITR]);

    public string wsr => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.WSR]);

    public string car => Prilarix.Control.DisplayHelper.DoublePercent((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.CAR]);

    /// <summary>
    /// Plat gate: only plat 0 reads and formats DeepConv. Any other plat gets an empty string and
    /// the indexer is never called, so a missing or wrongly typed value cannot throw there.
    /// </summary>
    public string deepconv => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.DeepConv]) : "";

    /// <summary>
    /// Not gated, unlike deepconv: the cost is read and formatted for every plat, so a non-zero
    /// plat can show a cost next to a blank count.
    /// </summary>
    public string deepconvcost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.DeepConvCost]);

    /// <summary>
    /// Invalid conversions use the same plat-0 gate as deepconv.
    /// </summary>
    public string invalidconv => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.InvalidConv]) : "";

    /// <summary>
    /// Each kfconv count (1 to 6) is gated on plat 0; its cost column right after it is not.
    /// </summary>
    public string kfconv1 => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.KfConv1]) : "";

    /// <summary>
    /// Costs for the kfconv counts are read for all plats, so these still need a stored double or
    /// null whatever the plat.
    /// </summary>
    public string kfconv1cost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.KfConv1Cost]);

    public string kfconv2 => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.KfConv2]) : "";

    public string kfconv2cost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.KfConv2Cost]);

    public string kfconv3 => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.KfConv3]) : "";

    public string kfconv3cost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.KfConv3Cost]);

    public string kfconv4 => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.KfConv4]) : "";

    public string kfconv4cost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.KfConv4Cost]);

    public string kfconv5 => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.KfConv5]) : "";

    public string kfconv5cost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.KfConv5Cost]);

    public string kfconv6 => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.KfConv6]) : "";

    public string kfconv6cost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.KfConv6Cost]);

    /// <summary>
    /// The wx click, button-click, copy, open and scan counts are all plat-0 only, each followed by
    /// an ungated cost.
    /// </summary>
    public string clickwx => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.ClickWx]) : "";

    public string clickwxcost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.ClickWxCost]);

    public string clickbtnwx => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.ClickBtnWx]) : "";

    public string clickbtnwxcost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.ClickBtnWxCost]);

    public string copywx => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.CopyWx]) : "";

    public string copywxcost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.CopyWxCost]);

    public string openwx => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.OpenWx]) : "";

    public string openwxcost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.OpenWxCost]);

    public string scanwx => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.ScanWx]) : "";

    public string scanwxcost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.ScanWxCost]);

    /// <summary>
    /// Submit, phone, download, register, login and dialogue counts keep the same pattern: a gated
    /// count, then an ungated cost.
    /// </summary>
    public string submit => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.Submit]) : "";

    public string submitcost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.SubmitCost]);

    public string phone => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.Phone]) : "";

    public string phonecost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.PhoneCost]);

    public string download => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.Download]) : "";

    public string downloadcost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.DownloadCost]);

    public string register => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.Register]) : "";

    public string registercost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.RegisterCost]);

    public string login => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.Login]) : "";

    public string logincost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.LoginCost]);

    public string dialoguezx => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.DialogueZx]) : "";

    public string dialoguezxcost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.DialogueZxCost]);

    public string cart => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.Cart]) : "";

    public string cartcost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.CartCost]);

    /// <summary>
    /// The property is named forder but reads the Order field; the grid binds to the name forder,
    /// not order.
    /// </summary>
    public string forder => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.Order]) : "";

    public string ordercost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.OrderCost]);

    /// <summary>
    /// Payment, signup and activity counts are plat-0 only, like the other gated counts.
    /// </summary>
    public string payment => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.Payment]) : "";

    public string paymentcost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.PaymentCost]);

    public string signup => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.Signup]) : "";

    public string signupcost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.SignupCost]);

    public string activity => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.Activity]) : "";

    public string activitycost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.ActivityCost]);

    /// <summary>
    /// The tconv counts 1 to 3 are gated on plat 0 like the kfconv ones, while their cost columns
    /// are read for all plats.
    /// </summary>
    public string tconv1 => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.TConv1]) : "";

    public string tconv1cost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.TConv1Cost]);

    public string tconv2 => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.TConv2]) : "";

    public string tconv2cost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.TConv2Cost]);

    public string tconv3 => this.platid == 0 ? Prilarix.Control.DisplayHelper.Long((long?) this[Data.V3.HuiChuan.AccountReportConvertHour.TConv3]) : "";

    /// <summary>
    /// The last column follows the cost rule: always read, formatted with Double, and a stored
    /// value other than a double or null throws on unboxing.
    /// </summary>
    public string tconv3cost => Prilarix.Control.DisplayHelper.Double((double?) this[Data.V3.HuiChuan.AccountReportConvertHour.TConv3Cost]);
  }
}
