/*
 * Wraps one row of an ad-group grid and turns its raw column values into display strings for data
 * binding. Most properties read a column through the base class indexer using a key constant from
 * the Data.V3.TouTiao tables, so the item keeps no state of its own beyond what ExGridDataItem
 * holds. Identity comes from DBIndex and Key: GetKey joins the account id from DBIndex.ID with the
 * group id parsed from Key[0]. Enum-coded settings become labels through
 * EnumExtensions.GetAttachBinderData. Report statistics are unboxed as nullable long or double and
 * passed to DisplayHelper, and two numeric twins, vpause and vbudget, expose raw values beside
 * their formatted forms.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Toutiao;
using QuaveNor.Toutiao;
using log4net;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Grid row for one ad group. The ExGridDataItem base supplies the raw column values through
    /// its indexer and the ids through DBIndex and Key. Nothing in this class writes to those
    /// values, so every getter recomputes its result from the stored data each time it is read.
    /// </summary>
    public class GroupItem : Prilarix.ExControl.ExGridDataItem
    {

        #region Property
        /// <summary>
        /// Builds the row identity from the account id and the group id joined by an underscore.
        /// For example, account 1001 with group 55 gives "1001_55". Two groups with the same group
        /// id under different accounts therefore still get different keys.
        /// </summary>
        public override string GetKey()
        {
            return accountid.ToString() + "_" + groupid.ToString();
        }
        /// <summary>
        /// The account id is taken from DBIndex.ID, not from a row column, so it does not depend on
        /// the account name column being filled.
        /// </summary>
        public long accountid { get { return DBIndex.ID; } }
        public string accountname
        {
            get
            {
                // A missing account name yields an empty string rather than null, so bound text
                // cells get a string.
                var v = base[Data.V3.TouTiao.Account.AccountName];
                if (v != null)
                    return v.ToString();
                return "";
            }
        }
        public string pause
        {
            get
            {
                // A null pause column shows as blank, so rows without pause data stay empty
                // instead of falling into one of the two labels below.
                var v = base[Prilarix.Data.V3.TouTiao.Group.Pause];
                if (v == null)
                    return "";
                // The comparison uses string forms, so a stored value matches EplanPauseType.WAIT
                // whatever integer type it was boxed as, and it shows 保持不变 (keep unchanged).
                if (v.ToString() == ((int)EplanPauseType.WAIT).ToString())
                    return "保持不变";
                // Every other non-null value shows 暂停 (paused), including values that match no
                // enum member.
                return "暂停";
            }
        }
        public int vpause
        {
            get
            {
                // Numeric form of the same pause column, for code that compares against
                // EplanPauseType instead of reading the label; the conversion itself is left to
                // MyConvert.ToInt.
                return MyConvert.ToInt(base[Prilarix.Data.V3.TouTiao.Group.Pause]);
            }
        }
        /// <summary>
        /// The platform id comes from DBIndex.Plat, not from the row's columns.
        /// </summary>
        public int platid { get { return DBIndex.Plat; } }
        public long groupid
        {
            get
            {
                // The group id is parsed from the first element of Key, so Key[0] must hold the
                // group id; GetKey and anything that looks rows up by that key depend on this.
                return MyConvert.ToLong(Key[0]);
            }
        }
        public string groupname
        {
            get
            {
                // The group name is read with a GroupList column key, not the Group keys used by
                // the settings columns below. A missing name gives an empty string.
                var v = base[Prilarix.Data.V3.TouTiao.GroupList.GroupName];
                if (v != null)
                    return v.ToString();
                return "";
            }
        }
        public string budget
        {
            get
            {
                // The budget column is read once and reused for both the null test and the
                // conversion.
                var v = base[Prilarix.Data.V3.TouTiao.Group.Budget];
                // Null means no budget data and is shown as blank, which is kept distinct from a
                // budget of 0 handled below.
                if (v != null)
                {
                    double _v = MyConvert.ToDouble(v, 0);
                    // A value that converts to exactly 0 is displayed as 不限 (unlimited) instead of
                    // "0.00".
                    if (_v == 0)
                        return "不限";
                    // Other values get exactly two decimals. For example, 1500 becomes "1500.00"
                    // and 88.5 becomes "88.50".
                    return _v.ToString("0.00");
                }
                return "";
            }
        }
        /// <summary>
        /// Unformatted budget as a double, so a budget of 0 stays 0 here instead of becoming 不限.
        /// </summary>
        public double vbudget { get { return MyConvert.ToDouble(base[Prilarix.Data.V3.TouTiao.Group.Budget]); } }
        /// <summary>
        /// Each settings column holds an integer code. The code is converted to int, cast to its
        /// enum, and mapped by GetAttachBinderData to the label attached to that member. A null
        /// column gives an empty string.
        /// </summary>
        public string budgetmode { get { var v = base[Prilarix.Data.V3.TouTiao.Group.BudgetMode]; if (v != null) return EnumExtensions.GetAttachBinderData((EBudgetType)MyConvert.ToInt(v)); return ""; } }
        public string landingtype { get { var v = base[Prilarix.Data.V3.TouTiao.Group.LandingType]; if (v != null) return EnumExtensions.GetAttachBinderData((ELandingType)MyConvert.ToInt(v)); return ""; } }
        public string marketingpurpose { get { var v = base[Prilarix.Data.V3.TouTiao.Group.MarketingPurpose]; if (v != null) return EnumExtensions.GetAttachBinderData((EMarketingPurpose)MyConvert.ToInt(v)); return ""; } }
        public string campaigntype { get { var v = base[Prilarix.Data.V3.TouTiao.Group.CampaignType]; if (v != null) return EnumExtensions.GetAttachBinderData((ECampaignType)MyConvert.ToInt(v)); return ""; } }
        public string status { get { var v = base[Prilarix.Data.V3.TouTiao.Group.Status]; if (v != null) return EnumExtensions.GetAttachBinderData((EPlanStatus)MyConvert.ToInt(v)); return ""; } }
        /// <summary>
        /// The delivery-related-number column is cast to EGoodsType, so its label comes from that
        /// enum's attached data.
        /// </summary>
        public string deliveryrelatednum { get { var v = base[Prilarix.Data.V3.TouTiao.Group.DeliveryRelatedNum]; if (v != null) return EnumExtensions.GetAttachBinderData((EGoodsType)MyConvert.ToInt(v)); return ""; } }
        public string deliverymode { get { var v = base[Prilarix.Data.V3.TouTiao.Group.DeliveryMode]; if (v != null) return EnumExtensions.GetAttachBinderData((ELaunchType)MyConvert.ToInt(v)); return ""; } }
        /// <summary>
        /// 短语词
        /// </summary>
        public string phrasewords
        {
            get
            {
                // The column holds a JSON array of strings, and only its size is shown. For
                // example, ["a","b","c"] gives "3".
                var list = MyJson.Deserialize<List<string>>(base[Prilarix.Data.V3.TouTiao.GroupPrivativeWord.PhraseWords]);
                // A null deserialization result and an empty list both give "0", so a column with
                // no words looks the same as one with no data.
                return list != null && list.Count > 0 ? list.Count.ToString() : "0";
            }
        }
        /// <summary>
        /// 精确词
        /// </summary>
        public string precisewords
        {
            get
            {
                // Same counting rule as phrasewords, applied to the precise-word column.
                var list = MyJson.Deserialize<List<string>>(base[Prilarix.Data.V3.TouTiao.GroupPrivativeWord.PreciseWords]);
                return list != null && list.Count > 0 ? list.Count.ToString() : "0";
            }
        }
        /// <summary>
        /// Count columns are unboxed with a (long?) cast, so the stored object must be null or a
        /// boxed long; a boxed int or a string would make the cast throw InvalidCastException.
        /// Formatting, including how null appears, is left to DisplayHelper.Long.
        /// </summary>
        public string display { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Display]); } }
        /// <summary>
        /// The click count follows the same long unboxing rule as display.
        /// </summary>
        public string click { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Click]); } }
        /// <summary>
        /// Cost and average columns use a (double?) cast and DisplayHelper.Double. The stored value
        /// must be null or a boxed double, because a boxed float, decimal or integer would make the
        /// unboxing cast throw.
        /// </summary>
        public string cost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Cost]); } }
        /// <summary>
        /// Rate columns such as click-through rate go through DisplayHelper.DoublePercent, so the
        /// percentage formatting happens there and not in this class.
        /// </summary>
        public string ctr { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.CTR]); } }
        /// <summary>
        /// Cost per click and cost per thousand impressions follow the double path, like cost.
        /// </summary>
        public string cpc { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.CPC]); } }
        public string cpm { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.CPM]); } }
        public string downloadfinish { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.DownloadFinish]); } }
        public string active { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Active]); } }
        public string form { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Form]); } }
        public string register { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Register]); } }
        public string conv { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Conv]); } }
        public string deepconv { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.DeepConv]); } }
        /// <summary>
        /// Unlike the other text properties, a missing update time returns null rather than an
        /// empty string. Otherwise the stored value's own ToString output is shown, with no date
        /// format applied here.
        /// </summary>
        public string updatetime { get { var v = base[Prilarix.Data.V3.TouTiao.GroupReportStatis.UpdateTime]; if (v != null) return v.ToString(); return null; } }
        public string share { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Share]); } }
        public string comment { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Comment]); } }
        public string like { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Like]); } }
        public string follow { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Follow]); } }
        public string downloadstart { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.DownloadStart]); } }
        public string clickinstall { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ClickInstall]); } }
        public string install { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Install]); } }
        /// <summary>
        /// Attribution next-day opens is a count on the long path, while its cost and ratio columns
        /// further down use the double and percent paths.
        /// </summary>
        public string attributionnextdayopencnt { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionNextDayOpenCnt]); } }
        public string gameaddiction { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.GameAddiction]); } }
        public string paycount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.PayCount]); } }
        public string loancompletion { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LoanCompletion]); } }
        public string preloancredit { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.PreLoanCredit]); } }
        public string loancredit { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LoanCredit]); } }
        public string inappuv { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.InAppUv]); } }
        public string inappdetailuv { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.InAppDetailUv]); } }
        public string inappcart { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.InAppCart]); } }
        public string inapppay { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.InAppPay]); } }
        public string inapporder { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.InAppOrder]); } }
        public string phone { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Phone]); } }
        public string mapsearch { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.MapSearch]); } }
        public string button { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Button]); } }
        public string view { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.View]); } }
        public string download { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Download]); } }
        public string qq { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Qq]); } }
        public string lottery { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Lottery]); } }
        public string vote { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Vote]); } }
        public string message { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Message]); } }
        public string redirect { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Redirect]); } }
        public string consult { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Consult]); } }
        public string wechat { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Wechat]); } }
        public string phoneconfirm { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.PhoneConfirm]); } }
        public string phoneconnect { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.PhoneConnect]); } }
        public string consulteffective { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ConsultEffective]); } }
        public string coupon { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Coupon]); } }
        public string couponsinglepage { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.CouponSinglePage]); } }
        public string totalplay { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.TotalPlay]); } }
        public string validplay { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ValidPlay]); } }
        /// <summary>
        /// The four play-progress columns, at 25, 50, 75 and 100 percent, hold counts, so they use
        /// the long path and not the percent formatter.
        /// </summary>
        public string play25feedbreak { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Play25FeedBreak]); } }
        public string play50feedbreak { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Play50FeedBreak]); } }
        public string play75feedbreak { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Play75FeedBreak]); } }
        public string play100feedbreak { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Play100FeedBreak]); } }
        /// <summary>
        /// Average play time per play is read as a double and shown as a plain number, not as a
        /// percentage.
        /// </summary>
        public string averageplaytimeperplay { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AveragePlayTimePerPlay]); } }
        public string wifiplay { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.WifiPlay]); } }
        /// <summary>
        /// Play duration sum is also a double value, so the stored object must be a boxed double or
        /// null.
        /// </summary>
        public string playdurationsum { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.PlayDurationSum]); } }
        public string advancedcreativephoneclick { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AdvancedCreativePhoneClick]); } }
        public string advancedcreativecounselclick { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AdvancedCreativeCounselClick]); } }
        public string advancedcreativeformclick { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AdvancedCreativeFormClick]); } }
        public string advancedcreativecouponaddition { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AdvancedCreativeCouponAddition]); } }
        public string homevisited { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.HomeVisited]); } }
        public string ieschallengeclick { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.IesChallengeClick]); } }
        public string iesmusicclick { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.IesMusicClick]); } }
        /// <summary>
        /// （组件版）定位组件点击数(包含内页和落地页）
        /// </summary>
        public string locationclick { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LocationClick]); } }
        public string shopping { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.Shopping]); } }
        /// <summary>
        /// The conversion ratio uses the percent formatter, like the ratio columns that follow it,
        /// while the cost columns in between use the plain double formatter.
        /// </summary>
        public string convratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ConvRatio]); } }
        public string shoppingcost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ShoppingCost]); } }
        public string convcost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ConvCost]); } }
        public string activecost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ActiveCost]); } }
        public string registercost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.RegisterCost]); } }
        public string registerratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.RegisterRatio]); } }
        public string shoppingratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ShoppingRatio]); } }
        public string deepconvratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.DeepConvRatio]); } }
        public string deepconvcost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.DeepConvCost]); } }
        public string downloadstartratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.DownloadStartRatio]); } }
        public string downloadstartcost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.DownloadStartCost]); } }
        public string downloadratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.DownloadRatio]); } }
        public string downloadcost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.DownloadCost]); } }
        public string installcost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.InstallCost]); } }
        public string installratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.InstallRatio]); } }
        public string activeratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ActiveRatio]); } }
        /// <summary>
        /// Attribution conversion counts use the long path, and their matching cost columns just
        /// below use the double path.
        /// </summary>
        public string attributionconvert { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionConvert]); } }
        public string attributiondeepconvert { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionDeepConvert]); } }
        public string attributionconvertcost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionConvertCost]); } }
        public string attributiondeepconvertcost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionDeepConvertCost]); } }
        public string attributionnextdayopencost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionNextDayOpenCost]); } }
        public string attributionnextdayopenratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionNextDayOpenRatio]); } }
        public string attributionwechatlogin30dcount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionWechatLogin30dCount]); } }
        public string wechatlogincount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.WechatLoginCount]); } }
        /// <summary>
        /// Live-room columns follow the same split: costs and the gift amount go through
        /// DisplayHelper.Double, and order, click, share, comment and follow counts go through
        /// DisplayHelper.Long.
        /// </summary>
        public string lubanlivepayorderstatcost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLivePayOrderStatCost]); } }
        public string lubanlivepayordercount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLivePayOrderCount]); } }
        public string lubanliveclickproductcnt { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveClickProductCnt]); } }
        public string lubanliveslidecartclickcnt { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveSlidecartClickCnt]); } }
        public string lubanlivegiftamount { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveGiftAmount]); } }
        public string lubanlivegiftcnt { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveGiftCnt]); } }
        public string lubanlivesharecnt { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveShareCnt]); } }
        public string lubanlivecommentcnt { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveCommentCnt]); } }
        public string livefansclubjoincnt { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LiveFansClubJoinCnt]); } }
        public string lubanlivefollowcnt { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveFollowCnt]); } }
        public string livewatchoneminutecount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LiveWatchOneMinuteCount]); } }
        public string lubanliveentercnt { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanLiveEnterCnt]); } }
        /// <summary>
        /// The order ROI column is shown with DisplayHelper.Double, as a plain number rather than a
        /// percentage like the ratio columns.
        /// </summary>
        public string lubanorderroi { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanOrderRoi]); } }
        /// <summary>
        /// The order amount is a monetary double, while the order count on the next line is a long.
        /// </summary>
        public string lubanorderstatamount { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanOrderStatAmount]); } }
        public string lubanordercnt { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LubanOrderCnt]); } }
        public string poiaddressclick { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.PoiAddressClick]); } }
        public string poicollect { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.PoiCollect]); } }
        public string redirecttoshop { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.RedirectToShop]); } }
        public string attributiongamepay7dcount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionGamePay7dCount]); } }
        public string attributiongamepay7dcost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionGamePay7dCost]); } }
        public string attributionactivepay7dpercount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionActivePay7dPerCount]); } }
        public string gameaddictioncost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.GameAddictionCost]); } }
        public string gameaddictionration { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.GameAddictionRation]); } }
        public string activepaycost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ActivePayCost]); } }
        public string activepayratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ActivePayRatio]); } }
        public string loancompletioncost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LoanCompletionCost]); } }
        public string loancompletionratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LoanCompletionRatio]); } }
        public string preloancreditcost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.PreLoanCreditCost]); } }
        public string loancreditcost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LoanCreditCost]); } }
        public string loancreditratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.LoanCreditRatio]); } }
        public string gamepaycost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.GamePayCost]); } }
        public string gamepaycount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.GamePayCount]); } }
        public string wechatlogincost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.WechatLoginCost]); } }
        public string attributionwechatlogin30dcost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionWechatLogin30dCost]); } }
        public string wechatfirstpaycount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.WechatFirstPayCount]); } }
        public string attributionwechatfirstpay30dcount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionWechatFirstPay30dCount]); } }
        public string wechatfirstpaycost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.WechatFirstPayCost]); } }
        public string attributionwechatfirstpay30dcost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionWechatFirstPay30dCost]); } }
        public string wechatfirstpayratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.WechatFirstPayRatio]); } }
        public string attributionwechatfirstpay30dratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionWechatFirstPay30dRatio]); } }
        /// <summary>
        /// Pay amount columns are doubles; a boxed integer amount here would make the cast throw.
        /// </summary>
        public string wechatpayamount { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.WechatPayAmount]); } }
        public string attributionwechatpay30damount { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionWechatPay30dAmount]); } }
        /// <summary>
        /// The 30-day ROI column also uses the plain double formatter, not the percent one.
        /// </summary>
        public string attributionwechatpay30droi { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AttributionWechatPay30dRoi]); } }
        public string phoneeffective { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.PhoneEffective]); } }
        public string validplaycost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ValidPlayCost]); } }
        public string validplayratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ValidPlayRatio]); } }
        public string wifiplayratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.WifiPlayRatio]); } }
        public string playoverratio { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.PlayOverRatio]); } }
        public string advancedcreativeformsubmit { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.AdvancedCreativeFormSubmit]); } }
        /// <summary>
        /// Card show and the click columns after it are plain counts read on the long path.
        /// </summary>
        public string cardshow { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.CardShow]); } }
        public string messageaction { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.MessageAction]); } }
        public string clicklandingpage { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ClickLandingPage]); } }
        public string clickshopwindow { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ClickShopwindow]); } }
        public string clickwebsite { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ClickWebsite]); } }
        public string clickdownload { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ClickDownload]); } }
        public string clickcalldy { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.GroupReportStatis.ClickCallDy]); } }
        /// <summary>
        /// From here to the end, the column keys come from AccountReportStatis rather than
        /// GroupReportStatis, so these properties read whatever the row holds under those
        /// account-level keys.
        /// </summary>
        public string livecomponentclickcount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.AccountReportStatis.LiveComponentClickCount]); } }
        public string livecomponentclickcost { get { return DisplayHelper.Double((double?)base[Prilarix.Data.V3.TouTiao.AccountReportStatis.LiveComponentClickCost]); } }
        /// <summary>
        /// The live component click rate is formatted as a percentage, while its count and cost
        /// columns use the long and double paths.
        /// </summary>
        public string livecomponentclickrate { get { return DisplayHelper.DoublePercent((double?)base[Prilarix.Data.V3.TouTiao.AccountReportStatis.LiveComponentClickRate]); } }
        public string approvalcount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.AccountReportStatis.ApprovalCount]); } }
        public string firstrentalordercount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.AccountReportStatis.FirstRentalOrderCount]); } }
        public string firstordercount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.AccountReportStatis.FirstOrderCount]); } }
        public string commutefirstpaycount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.AccountReportStatis.CommuteFirstPayCount]); } }
        /// <summary>
        /// Last of the account-level count columns. Like the others, it needs a boxed long or null
        /// in the row.
        /// </summary>
        public string submitcertificationcount { get { return DisplayHelper.Long((long?)base[Prilarix.Data.V3.TouTiao.AccountReportStatis.SubmitCertificationCount]); } }
        #endregion
    }
}
