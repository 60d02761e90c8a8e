/*
 * Wraps one grid row of per-day search-word report data and exposes each displayed column as a
 * read-only property. Values come from three places: the row's positional Key array, the DBIndex,
 * and the row's column indexer. Identity comes from the key: the day sits in Key[0], the plan in
 * Key[2], the word in Key[3] and the query text in Key[4], while the account id comes from
 * DBIndex.ID. GetKey joins these five parts into one string. Text columns fall back to an empty
 * string when the cell is null; updatetime is the one text column that yields null instead.
 * Numeric columns are passed raw to DisplayHelper.Long, Double or DoublePercent, and no getter
 * caches anything, so each call re-reads the row.
 */
using System;
using Prilarix.Common;
using static Prilarix.Data.V3.TouTiao;
namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Derives from ExGridDataItem, whose Key, DBIndex and indexer supply all data read here; the
    /// class adds no fields or constructors of its own. Every member, metric columns included, sits
    /// inside the Key Item region.
    /// </summary>
    public class BaseReportSearchwordDayItem : Prilarix.ExControl.ExGridDataItem
             {
                 #region Key Item
                 /// <summary>
                 /// Builds the identity string by reading accountid, day, planid, wordid and query
                 /// in that order and joining them with underscores. Rows that agree on all five
                 /// parts get the same key. For account 12, plan 34, word 56 and query abc the
                 /// result is 12_, then the yyyy-MM-dd day text, then _34_56_abc. Because day is
                 /// re-formatted from Key[0] on each call, GetKey throws whenever the day getter
                 /// does. groupid and all metric columns play no part in the key.
                 /// </summary>
                 public override string GetKey() { return accountid + "_" + day + "_" + planid+ "_" + wordid + "_" + query; }
                              

/// <summary>
/// Taken from DBIndex.ID rather than from the Key array, so the account part of GetKey follows the
/// index record the base item holds, not the positional key.
/// </summary>
public long accountid  {
             get
             {
                 return this.DBIndex.ID;
             }
         }
         /// <summary>
         /// Looked up through the indexer with the fully qualified Account.AccountName column,
         /// while the other columns rely on the static TouTiao import. A null cell yields an empty
         /// string rather than null.
         /// </summary>
         public string accountname  {
             get
             {
                 var fv = this[ Prilarix.Data.V3.TouTiao.Account.AccountName];
                 return fv == null ? "" : fv.ToString();
             }
         }


/// <summary>
/// Reads slot 2 of the Key array. A null slot returns 0; otherwise ToLong converts whatever boxed
/// value the key holds. A plan id of 0 therefore covers both a real zero and an absent key part,
/// and GetKey cannot tell them apart.
/// </summary>
public long planid  {
             get
             {
                 object vi = this.Key[2];
                 if (vi != null) return vi.ToLong();
                 return 0;
             }
         }


/// <summary>
/// Unlike planid, this id is read from the SearchwordList.GroupId column and not from the Key. It
/// is therefore outside GetKey, so two rows that differ only in group share one key. Null maps to 0
/// the same way as in planid.
/// </summary>
public long groupid  {
             get
             {
                 object vi = this[SearchwordList.GroupId];
                 if (vi != null) return vi.ToLong();
                 return 0;
             }
         }


/// <summary>
/// Reads no data at all and always returns an empty string, so any column bound to it shows blank
/// for every row.
/// </summary>
public string device  {
             get
             {
                 return ""; //设备
             }
         }


/// <summary>
/// Unboxes Key[0] straight to Int32, so the slot must hold a boxed int. A null slot raises
/// NullReferenceException and a boxed long or string raises InvalidCastException, both before
/// DateTimeHelper is reached. The int is turned into a DateTime by DateTimeHelper.GetDateTimeByDay
/// and printed as a four-digit year, two-digit month and two-digit day separated by hyphens. This
/// is the text GetKey embeds.
/// </summary>
public string day  {
             get
             {
                 return DateTimeHelper.GetDateTimeByDay((Int32)this.Key[0]).ToString("yyyy-MM-dd");
             }
         }


/// <summary>
/// Casts Key[3] to object and calls the ToLong overload that takes 0. Unlike planid, there is no
/// explicit null test before the conversion.
/// </summary>
public long wordid  {
             get
             {
                 return ((object)this.Key[3]).ToLong(0);
             }
         }


/// <summary>
/// Reads the query text from Key[4]; null becomes an empty string. A row with no query therefore
/// still yields a key that ends in a trailing underscore.
/// </summary>
public string query  {
             get
             {
                 var fv = this.Key[4];
                 return fv == null ? "" : fv.ToString();
             }
         }


/// <summary>
/// The bid word comes from the SearchwordReport.Bidword column, separate from the query held in the
/// key. A null cell gives an empty string.
/// </summary>
public string bidword  {
             get
             {
                 var fv = this[ SearchwordReport.Bidword];
                 return fv == null ? "" : fv.ToString();
             }
         }


/// <summary>
/// The plan name is looked up in the PlanList column set while planid comes from the key. The two
/// are read from different places and are not checked against each other.
/// </summary>
public string planname  {
             get
             {
                 var fv = this[ PlanList.PlanName];
                 return fv == null ? "" : fv.ToString();
             }
         }


/// <summary>
/// Group name is taken from the GroupList.GroupName column and, like groupid, lies outside the key.
/// Null yields an empty string.
/// </summary>
public string groupname  {
             get
             {
                 var fv = this[ GroupList.GroupName];
                 return fv == null ? "" : fv.ToString();
             }
         }


/// <summary>
/// Metric getters from here on hand the raw cell to one of three DisplayHelper methods and return
/// its string. display uses Long, the helper used throughout for count columns; cost-like values
/// use Double and ratios use DoublePercent.
/// </summary>
public string display  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[ SearchwordReport.Display]);
             }
         }


/// <summary>
/// Click count uses the same Long formatting as display.
/// </summary>
public string click  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[ SearchwordReport.Click]);
             }
         }


/// <summary>
/// Cost goes through Double instead of Long. Switching a column between Long and Double changes
/// only how it is formatted, not which cell is read.
/// </summary>
public string cost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[ SearchwordReport.Cost]);
             }
         }


/// <summary>
/// CTR is the first ratio column and goes through DoublePercent. Every property here whose column
/// is a ratio or rate does the same.
/// </summary>
public string ctr  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[ SearchwordReport.CTR]);
             }
         }


/// <summary>
/// CPC is read from its own column and shown with Double; it is not computed here from cost and
/// click.
/// </summary>
public string cpc  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[ SearchwordReport.CPC]);
             }
         }


/// <summary>
/// CPM is likewise read from its own column rather than derived from cost and display.
/// </summary>
public string cpm  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[ SearchwordReport.CPM]);
             }
         }


/// <summary>
/// Integer conversion counts, this one and the following active, form and register columns, all use
/// Long with no fallback of their own.
/// </summary>
public string downloadfinish  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.DownloadFinish]);
             }
         }


public string active  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Active]);
             }
         }


public string form  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Form]);
             }
         }


public string register  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Register]);
             }
         }


/// <summary>
/// conv and deepconv have matching ratio and cost properties further down. Each of those reads its
/// own column, so none is recomputed from these counts.
/// </summary>
public string conv  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Conv]);
             }
         }


public string deepconv  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.DeepConv]);
             }
         }


/// <summary>
/// Unlike the other text getters, this returns null rather than an empty string when the cell is
/// missing, so callers that concatenate or measure it must handle null. The value is the cell's
/// plain ToString with no date formatting applied.
/// </summary>
public string updatetime  {
             get
             {
                 var fv = this[SearchwordReport.UpdateTime];
                 return fv == null ? null : fv.ToString();
             }
         }


/// <summary>
/// share, comment, like and follow are plain count columns, each read from SearchwordReport and
/// formatted with Long.
/// </summary>
public string share  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Share]);
             }
         }


public string comment  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Comment]);
             }
         }


public string like  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Like]);
             }
         }


public string follow  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Follow]);
             }
         }


public string downloadstart  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.DownloadStart]);
             }
         }


public string clickinstall  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.ClickInstall]);
             }
         }


public string install  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Install]);
             }
         }


/// <summary>
/// The next-day-open count uses Long, while its cost and ratio counterparts further down use Double
/// and DoublePercent. This is the same count, cost and ratio triple seen for active, register and
/// download.
/// </summary>
public string attributionnextdayopencnt  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.AttributionNextDayOpenCnt]);
             }
         }


public string gameaddiction  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.GameAddiction]);
             }
         }


/// <summary>
/// paycount reads the PayCount column. gamepaycount further down reads a different column,
/// GamePayCount, so the two are separate values.
/// </summary>
public string paycount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.PayCount]);
             }
         }


/// <summary>
/// The loan columns here are counts. loancompletioncost, loancompletionratio, preloancreditcost,
/// loancreditcost and loancreditratio later supply their prices and rates; preloancredit has no
/// ratio property.
/// </summary>
public string loancompletion  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.LoanCompletion]);
             }
         }


public string preloancredit  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.PreLoanCredit]);
             }
         }


public string loancredit  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.LoanCredit]);
             }
         }


/// <summary>
/// The in-app funnel counts, from unique visitors through order, are all integer columns formatted
/// with Long.
/// </summary>
public string inappuv  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.InAppUv]);
             }
         }


public string inappdetailuv  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.InAppDetailUv]);
             }
         }


public string inappcart  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.InAppCart]);
             }
         }


public string inapppay  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.InAppPay]);
             }
         }


public string inapporder  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.InAppOrder]);
             }
         }


/// <summary>
/// Phone and the contact and action counts after it, through wechat, each read one SearchwordReport
/// column. None of these getters combines columns.
/// </summary>
public string phone  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Phone]);
             }
         }


public string mapsearch  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.MapSearch]);
             }
         }


public string button  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Button]);
             }
         }


public string view  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.View]);
             }
         }


public string download  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Download]);
             }
         }


public string qq  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Qq]);
             }
         }


public string lottery  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Lottery]);
             }
         }


public string vote  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Vote]);
             }
         }


public string message  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Message]);
             }
         }


public string redirect  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Redirect]);
             }
         }


public string consult  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Consult]);
             }
         }


public string wechat  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Wechat]);
             }
         }


public string phoneconfirm  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.PhoneConfirm]);
             }
         }


public string phoneconnect  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.PhoneConnect]);
             }
         }


public string consulteffective  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.ConsultEffective]);
             }
         }


public string coupon  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Coupon]);
             }
         }


public string couponsinglepage  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.CouponSinglePage]);
             }
         }


/// <summary>
/// Video play counts use Long. averageplaytimeperplay and playdurationsum below are the play
/// columns that use Double instead.
/// </summary>
public string totalplay  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.TotalPlay]);
             }
         }


public string validplay  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.ValidPlay]);
             }
         }


/// <summary>
/// The four feed-break columns share one pattern and differ only in the column read. Adding another
/// one means another copy of this getter with its own SearchwordReport column.
/// </summary>
public string play25feedbreak  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Play25FeedBreak]);
             }
         }


public string play50feedbreak  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Play50FeedBreak]);
             }
         }


public string play75feedbreak  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Play75FeedBreak]);
             }
         }


public string play100feedbreak  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Play100FeedBreak]);
             }
         }


/// <summary>
/// Average play time is shown with Double, unlike the integer play counts beside it.
/// </summary>
public string averageplaytimeperplay  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.AveragePlayTimePerPlay]);
             }
         }


public string wifiplay  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.WifiPlay]);
             }
         }


/// <summary>
/// Play duration sum also goes through Double, so it keeps the same formatting as the average play
/// time above.
/// </summary>
public string playdurationsum  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.PlayDurationSum]);
             }
         }


/// <summary>
/// The advanced-creative click and coupon columns are counts. The form-submit count for the same
/// creative group appears much later, at advancedcreativeformsubmit, not in this block.
/// </summary>
public string advancedcreativephoneclick  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.AdvancedCreativePhoneClick]);
             }
         }


public string advancedcreativecounselclick  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.AdvancedCreativeCounselClick]);
             }
         }


public string advancedcreativeformclick  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.AdvancedCreativeFormClick]);
             }
         }


public string advancedcreativecouponaddition  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.AdvancedCreativeCouponAddition]);
             }
         }


/// <summary>
/// Home-visited and the following challenge, music and location click counts are read straight from
/// SearchwordReport, one column each.
/// </summary>
public string homevisited  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.HomeVisited]);
             }
         }


public string ieschallengeclick  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.IesChallengeClick]);
             }
         }


public string iesmusicclick  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.IesMusicClick]);
             }
         }


public string locationclick  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.LocationClick]);
             }
         }


public string shopping  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.Shopping]);
             }
         }


/// <summary>
/// convratio is a DoublePercent ratio and convcost a Double price. Together with conv they describe
/// one conversion, yet each is fetched from a separate column.
/// </summary>
public string convratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.ConvRatio]);
             }
         }


public string shoppingcost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.ShoppingCost]);
             }
         }


public string convcost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.ConvCost]);
             }
         }


public string activecost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.ActiveCost]);
             }
         }


public string registercost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.RegisterCost]);
             }
         }


public string registerratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.RegisterRatio]);
             }
         }


public string shoppingratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.ShoppingRatio]);
             }
         }


public string deepconvratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.DeepConvRatio]);
             }
         }


public string deepconvcost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.DeepConvCost]);
             }
         }


/// <summary>
/// Download start and download each get a ratio through DoublePercent and a cost through Double;
/// their counts are the downloadstart and download properties above.
/// </summary>
public string downloadstartratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.DownloadStartRatio]);
             }
         }


public string downloadstartcost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.DownloadStartCost]);
             }
         }


public string downloadratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.DownloadRatio]);
             }
         }


public string downloadcost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.DownloadCost]);
             }
         }


public string installcost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.InstallCost]);
             }
         }


public string installratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.InstallRatio]);
             }
         }


public string activeratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.ActiveRatio]);
             }
         }


/// <summary>
/// The attribution convert counts use Long and their costs below use Double. Neither has a ratio
/// property in this class.
/// </summary>
public string attributionconvert  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.AttributionConvert]);
             }
         }


public string attributiondeepconvert  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.AttributionDeepConvert]);
             }
         }


public string attributionconvertcost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.AttributionConvertCost]);
             }
         }


public string attributiondeepconvertcost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.AttributionDeepConvertCost]);
             }
         }


public string attributionnextdayopencost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.AttributionNextDayOpenCost]);
             }
         }


public string attributionnextdayopenratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.AttributionNextDayOpenRatio]);
             }
         }


/// <summary>
/// The attribution wechat-login 30d count and the plain wechat login count are separate columns.
/// Their costs appear later as attributionwechatlogin30dcost and wechatlogincost.
/// </summary>
public string attributionwechatlogin30dcount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.AttributionWechatLogin30dCount]);
             }
         }


public string wechatlogincount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.WechatLoginCount]);
             }
         }


/// <summary>
/// The Luban live columns mix formats: the order-stat cost and gift amount use Double, while the
/// order, click, cart, gift, share, comment, follow and enter counts use Long.
/// </summary>
public string lubanlivepayorderstatcost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.LubanLivePayOrderStatCost]);
             }
         }


public string lubanlivepayordercount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.LubanLivePayOrderCount]);
             }
         }


public string lubanliveclickproductcnt  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.LubanLiveClickProductCnt]);
             }
         }


public string lubanliveslidecartclickcnt  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.LubanLiveSlidecartClickCnt]);
             }
         }


public string lubanlivegiftamount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.LubanLiveGiftAmount]);
             }
         }


public string lubanlivegiftcnt  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.LubanLiveGiftCnt]);
             }
         }


public string lubanlivesharecnt  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.LubanLiveShareCnt]);
             }
         }


public string lubanlivecommentcnt  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.LubanLiveCommentCnt]);
             }
         }


/// <summary>
/// livefansclubjoincnt and livewatchoneminutecount sit in the Luban live block, but their columns
/// have no Luban prefix. They are still read from SearchwordReport.
/// </summary>
public string livefansclubjoincnt  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.LiveFansClubJoinCnt]);
             }
         }


public string lubanlivefollowcnt  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.LubanLiveFollowCnt]);
             }
         }


public string livewatchoneminutecount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.LiveWatchOneMinuteCount]);
             }
         }


public string lubanliveentercnt  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.LubanLiveEnterCnt]);
             }
         }


/// <summary>
/// lubanorderroi uses Double rather than DoublePercent, unlike the ratio columns;
/// attributionwechatpay30droi further down does the same.
/// </summary>
public string lubanorderroi  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.LubanOrderRoi]);
             }
         }


public string lubanorderstatamount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.LubanOrderStatAmount]);
             }
         }


public string lubanordercnt  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.LubanOrderCnt]);
             }
         }


public string poiaddressclick  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.PoiAddressClick]);
             }
         }


public string poicollect  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.PoiCollect]);
             }
         }


public string redirecttoshop  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.RedirectToShop]);
             }
         }


/// <summary>
/// The attribution game-pay 7d count and per-count columns use Long and its cost uses Double,
/// following the same count and cost split as the rest.
/// </summary>
public string attributiongamepay7dcount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.AttributionGamePay7dCount]);
             }
         }


public string attributiongamepay7dcost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.AttributionGamePay7dCost]);
             }
         }


public string attributionactivepay7dpercount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.AttributionActivePay7dPerCount]);
             }
         }


public string gameaddictioncost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.GameAddictionCost]);
             }
         }


/// <summary>
/// The property keeps the name gameaddictionration and reads the GameAddictionRation column,
/// formatted like the ratios with DoublePercent. Any rename of that column constant must be matched
/// here for the getter to compile.
/// </summary>
public string gameaddictionration  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.GameAddictionRation]);
             }
         }


public string activepaycost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.ActivePayCost]);
             }
         }


public string activepayratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.ActivePayRatio]);
             }
         }


public string loancompletioncost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.LoanCompletionCost]);
             }
         }


public string loancompletionratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.LoanCompletionRatio]);
             }
         }


public string preloancreditcost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.PreLoanCreditCost]);
             }
         }


public string loancreditcost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.LoanCreditCost]);
             }
         }


public string loancreditratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.LoanCreditRatio]);
             }
         }


public string gamepaycost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.GamePayCost]);
             }
         }


public string gamepaycount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.GamePayCount]);
             }
         }


public string wechatlogincost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.WechatLoginCost]);
             }
         }


public string attributionwechatlogin30dcost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.AttributionWechatLogin30dCost]);
             }
         }


/// <summary>
/// The WeChat first-pay columns come in pairs, a plain one and an attribution 30d one, for count,
/// cost and ratio. Each member of a pair reads its own column.
/// </summary>
public string wechatfirstpaycount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.WechatFirstPayCount]);
             }
         }


public string attributionwechatfirstpay30dcount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.AttributionWechatFirstPay30dCount]);
             }
         }


public string wechatfirstpaycost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.WechatFirstPayCost]);
             }
         }


public string attributionwechatfirstpay30dcost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.AttributionWechatFirstPay30dCost]);
             }
         }


public string wechatfirstpayratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.WechatFirstPayRatio]);
             }
         }


public string attributionwechatfirstpay30dratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.AttributionWechatFirstPay30dRatio]);
             }
         }


public string wechatpayamount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.WechatPayAmount]);
             }
         }


/// <summary>
/// The pay amount columns, plain and attribution 30d, both use Double, as does the ROI that follows
/// them.
/// </summary>
public string attributionwechatpay30damount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.AttributionWechatPay30dAmount]);
             }
         }


public string attributionwechatpay30droi  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.AttributionWechatPay30dRoi]);
             }
         }


/// <summary>
/// phoneeffective is a count kept apart from phone, phoneconfirm and phoneconnect above; each is
/// its own column.
/// </summary>
public string phoneeffective  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.PhoneEffective]);
             }
         }


/// <summary>
/// Valid-play cost and the valid, wifi and play-over ratios follow the same split: costs use Double
/// and ratios use DoublePercent.
/// </summary>
public string validplaycost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[SearchwordReport.ValidPlayCost]);
             }
         }


public string validplayratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.ValidPlayRatio]);
             }
         }


public string wifiplayratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.WifiPlayRatio]);
             }
         }


public string playoverratio  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[SearchwordReport.PlayOverRatio]);
             }
         }


/// <summary>
/// advancedcreativeformsubmit and the card, message and click-through counts below return to the
/// plain Long count pattern.
/// </summary>
public string advancedcreativeformsubmit  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.AdvancedCreativeFormSubmit]);
             }
         }


public string cardshow  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.CardShow]);
             }
         }


public string messageaction  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.MessageAction]);
             }
         }


public string clicklandingpage  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.ClickLandingPage]);
             }
         }


public string clickshopwindow  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.ClickShopwindow]);
             }
         }


public string clickwebsite  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.ClickWebsite]);
             }
         }


public string clickdownload  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.ClickDownload]);
             }
         }


public string clickcalldy  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[SearchwordReport.ClickCallDy]);
             }
         }


/// <summary>
/// From here to the end, the columns come from AccountReportStatis instead of SearchwordReport,
/// while still being read through this row's indexer. The count, cost and rate again use Long,
/// Double and DoublePercent respectively.
/// </summary>
public string livecomponentclickcount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[AccountReportStatis.LiveComponentClickCount]);
             }
         }


public string livecomponentclickcost  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Double (this[AccountReportStatis.LiveComponentClickCost]);
             }
         }


public string livecomponentclickrate  {
             get
             {
                 return Prilarix.Control.DisplayHelper.DoublePercent (this[AccountReportStatis.LiveComponentClickRate]);
             }
         }


/// <summary>
/// The approval, first rental order, first order, commute first pay and submit certification
/// columns are all AccountReportStatis counts formatted with Long.
/// </summary>
public string approvalcount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[AccountReportStatis.ApprovalCount]);
             }
         }


public string firstrentalordercount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[AccountReportStatis.FirstRentalOrderCount]);
             }
         }


public string firstordercount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[AccountReportStatis.FirstOrderCount]);
             }
         }


public string commutefirstpaycount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[AccountReportStatis.CommuteFirstPayCount]);
             }
         }


/// <summary>
/// This is the last property of the Key Item region. A column added after it stays inside the
/// region and picks the DisplayHelper method that matches its kind.
/// </summary>
public string submitcertificationcount  {
             get
             {
                 return Prilarix.Control.DisplayHelper.Long (this[AccountReportStatis.SubmitCertificationCount]);
             }
         }
                 #endregion
             }
}
