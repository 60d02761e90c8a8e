/*
 * Turns one account's stored report values into display strings for a grid row. Each getter reads
 * a field through the inherited indexer, using keys from AccountReportStatis or, for the name,
 * from Account. It casts the result to string, long? or double? and hands numbers to a
 * DisplayHelper method for the text. The row key joins the inherited DBIndex plat and ID with a
 * hyphen, while device and day ignore the row's data entirely. Nothing is cached, so every read
 * recomputes from the base's current data and no call order is required.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.ExControl;
using Prilarix.Control;
using static Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Declares no fields of its own: every value comes from the ExGridDataItem base, through
    /// DBIndex or the indexer, at the moment a getter runs. Each public property name is part of
    /// the type's surface, so renaming one changes it for every caller. The cast in each getter has
    /// to match the type actually stored under that field key; a mismatched cast fails at read time
    /// rather than converting.
    /// </summary>
    public class BaseReportAccountStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Builds the row's identity from the platform index and the account ID, so two items for
        /// the same account on the same platform share a key. NoInlining, here and on every getter
        /// below, only stops the JIT from inlining the call and has no effect on the values
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetKey()
        {
            // Example: platid 3 and accountid 1024 give "3-1024". The hyphen keeps apart pairs
            // that plain concatenation would merge: plat 1 with ID 23 gives "1-23" and plat 12
            // with ID 3 gives "12-3", where both would otherwise read "123". A negative ID of -7
            // still yields a distinct "3--7".
            return platid.ToString() + "-" + accountid.ToString();
        }

        /// <summary>
        /// Passes DBIndex.Plat through unchanged; it is the first half of GetKey, so whatever sets
        /// DBIndex also decides which items collide on key.
        /// </summary>
        public int platid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DBIndex.Plat; }
        }

        /// <summary>
        /// Returns DBIndex.ID as a long and forms the part of GetKey after the hyphen; like platid,
        /// it is re-read from DBIndex on each access rather than captured when the item is built.
        /// </summary>
        public long accountid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DBIndex.ID; }
        }

        /// <summary>
        /// Unlike the report columns, this reads from the Account field set rather than
        /// AccountReportStatis, through the same indexer, and returns text directly without any
        /// DisplayHelper call.
        /// </summary>
        public string accountname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A null entry passes this cast as null; a stored value of any non-string type
                // makes the cast fail instead of producing text.
                string name = (string)this[Prilarix.Data.V3.TouTiao.Account.AccountName];
                // A null name becomes the empty string, so this getter never returns null; for a
                // real string, ToString hands back that same string, so "abc" comes back as "abc".
                return name == null ? "" : name.ToString();
            }
        }

        /// <summary>
        /// Returns the same fixed text for every item, whatever the row holds, so this column is
        /// constant across the grid and cannot vary per account.
        /// </summary>
        public string device
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "移动应用";
            }
        }

        /// <summary>
        /// Calls a static method and passes nothing from this item, so the day is not read from the
        /// row. Every item reports whatever BaseReport_AccountStatic.GetDay returns when the grid
        /// reads it, and a change there shows on all rows at the next read.
        /// </summary>
        public string day
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return BaseReport_AccountStatic.GetDay(); }
        }

        /// <summary>
        /// First of the integer columns: the value is cast to long? and formatted by
        /// DisplayHelper.Long. If the indexer yields a boxed value, unboxing to long? succeeds only
        /// for null or a boxed long; a boxed int 500 throws InvalidCastException, because unboxing
        /// never widens.
        /// </summary>
        public string display
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.Display]); }
        }

        /// <summary>
        /// Uses the same long? path as display, so Click must also be stored as a long. Moving this
        /// column to the Double helper would mean changing the cast and the stored type together.
        /// </summary>
        public string click
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.Click]); }
        }

        /// <summary>
        /// Money and most counts below go through double? and DisplayHelper.Double. A boxed double
        /// 12.5 unboxes cleanly, but a boxed decimal 12.5m or a boxed long 12 throws, since each
        /// unboxing needs the exact stored type.
        /// </summary>
        public string cost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Cost]); }
        }

        /// <summary>
        /// One of three columns in this class formatted with DoublePercent, along with convratio
        /// and livecomponentclickrate. The stored value is still a plain double?, and any scaling
        /// or percent sign is left to that helper.
        /// </summary>
        public string ctr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[AccountReportStatis.CTR]); }
        }

        /// <summary>
        /// Reads CPC exactly as stored; this class does not divide cost by clicks, so the figure
        /// shown is whatever the source holds, even if it disagrees with cost and click on the same
        /// row.
        /// </summary>
        public string cpc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.CPC]); }
        }

        /// <summary>
        /// CPM is likewise taken as stored rather than derived from cost and display, so a zero
        /// display count causes no division here.
        /// </summary>
        public string cpm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.CPM]); }
        }

        /// <summary>
        /// From here to clickCallDy every getter has one shape: an AccountReportStatis field, cast
        /// to double?, passed to DisplayHelper.Double. Convratio is the only one that uses
        /// DoublePercent instead. Counts in this span are read as doubles, so they must be stored
        /// as doubles.
        /// </summary>
        public string downloadFinish
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.DownloadFinish]); }
        }

        public string active
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Active]); }
        }

        public string form
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Form]); }
        }

        public string install
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Install]); }
        }

        public string register
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Register]); }
        }

        public string conv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Conv]); }
        }

        public string deepConv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.DeepConv]); }
        }

        /// <summary>
        /// Uses the same double? cast and Double helper as the counters around it, so the stored
        /// UpdateTime value has to be a double or null for the read to succeed.
        /// </summary>
        public string updateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.UpdateTime]); }
        }

        /// <summary>
        /// share, comment, like and follow each map to their own AccountReportStatis field with
        /// nothing combined; each is read independently on every access.
        /// </summary>
        public string share
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Share]); }
        }

        public string comment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Comment]); }
        }

        public string like
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Like]); }
        }

        public string follow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Follow]); }
        }

        /// <summary>
        /// Pairs by name with downloadStartRatio and downloadStartCost further down, but those are
        /// separate stored fields. Nothing here computes one from another, so they can disagree if
        /// the source data does.
        /// </summary>
        public string downloadStart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.DownloadStart]); }
        }

        public string clickInstall
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ClickInstall]); }
        }

        /// <summary>
        /// Its Cost and Ratio counterparts further down are read from their own fields rather than
        /// derived from this count.
        /// </summary>
        public string attributionNextDayOpenCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionNextDayOpenCnt]); }
        }

        public string gameAddiction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.GameAddiction]); }
        }

        /// <summary>
        /// Formatted with Double even though it holds a count, like the other counters in this
        /// span; only the Long helper would need a long? cast and long storage.
        /// </summary>
        public string payCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.PayCount]); }
        }

        public string loanCompletion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LoanCompletion]); }
        }

        public string preLoanCredit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.PreLoanCredit]); }
        }

        public string loanCredit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LoanCredit]); }
        }

        /// <summary>
        /// The five InApp getters, inAppUv through inAppOrder, each read one field, and none of
        /// them depends on another.
        /// </summary>
        public string inAppUv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.InAppUv]); }
        }

        public string inAppDetailUv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.InAppDetailUv]); }
        }

        public string inAppCart
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.InAppCart]); }
        }

        public string inAppPay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.InAppPay]); }
        }

        public string inAppOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.InAppOrder]); }
        }

        /// <summary>
        /// A null entry reaches DisplayHelper.Double as a null double?, and the text shown for it
        /// is decided by that helper, not here.
        /// </summary>
        public string phone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Phone]); }
        }

        public string mapSearch
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.MapSearch]); }
        }

        public string button
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Button]); }
        }

        public string view
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.View]); }
        }

        public string download
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Download]); }
        }

        /// <summary>
        /// Named after the field it reads, AccountReportStatis.Qq, differing only in letter case.
        /// </summary>
        public string qq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Qq]); }
        }

        public string lottery
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Lottery]); }
        }

        public string vote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Vote]); }
        }

        public string message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Message]); }
        }

        public string redirect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Redirect]); }
        }

        public string consult
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Consult]); }
        }

        public string wechat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Wechat]); }
        }

        public string phoneConfirm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.PhoneConfirm]); }
        }

        public string phoneConnect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.PhoneConnect]); }
        }

        public string consultEffective
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ConsultEffective]); }
        }

        public string coupon
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Coupon]); }
        }

        public string couponSinglePage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.CouponSinglePage]); }
        }

        /// <summary>
        /// totalPlay and validPlay are separate fields; validPlayRatio and validPlayCost below are
        /// also read as stored, not computed from these two.
        /// </summary>
        public string totalPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.TotalPlay]); }
        }

        public string validPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ValidPlay]); }
        }

        /// <summary>
        /// The four FeedBreak getters, for 25, 50, 75 and 100, read four separate fields, and
        /// nothing here checks that their values fall in any order.
        /// </summary>
        public string play25FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Play25FeedBreak]); }
        }

        public string play50FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Play50FeedBreak]); }
        }

        public string play75FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Play75FeedBreak]); }
        }

        public string play100FeedBreak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Play100FeedBreak]); }
        }

        /// <summary>
        /// An average kept as a stored value; this class does no division, so a row with zero plays
        /// cannot cause a divide-by-zero here.
        /// </summary>
        public string averagePlayTimePerPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AveragePlayTimePerPlay]); }
        }

        public string wifiPlay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.WifiPlay]); }
        }

        public string playDurationSum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.PlayDurationSum]); }
        }

        /// <summary>
        /// The four advancedCreative click and addition getters follow the common double? shape;
        /// advancedCreativeFormSubmit further down reads a distinct field.
        /// </summary>
        public string advancedCreativePhoneClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AdvancedCreativePhoneClick]); }
        }

        public string advancedCreativeCounselClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AdvancedCreativeCounselClick]); }
        }

        public string advancedCreativeFormClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AdvancedCreativeFormClick]); }
        }

        public string advancedCreativeCouponAddition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AdvancedCreativeCouponAddition]); }
        }

        public string homeVisited
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.HomeVisited]); }
        }

        public string iesChallengeClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.IesChallengeClick]); }
        }

        public string iesMusicClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.IesMusicClick]); }
        }

        public string locationClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LocationClick]); }
        }

        public string shopping
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.Shopping]); }
        }

        /// <summary>
        /// Some property names from here on are all lower case (convcost, convratio, registercost),
        /// while the fields they read are mixed case. The mapping is fixed by each getter's body,
        /// not by the name.
        /// </summary>
        public string convcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ConvCost]); }
        }

        /// <summary>
        /// Formatted with DoublePercent, as ctr is, while the ratio getters that follow, such as
        /// registerratio, shoppingratio and deepConvRatio, go through Double.
        /// </summary>
        public string convratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[AccountReportStatis.ConvRatio]); }
        }

        public string activeCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ActiveCost]); }
        }

        public string registercost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.RegisterCost]); }
        }

        /// <summary>
        /// Read straight from RegisterRatio rather than computed as register over some base, so a
        /// stored null stays null all the way to the helper.
        /// </summary>
        public string registerratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.RegisterRatio]); }
        }

        public string shoppingCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ShoppingCost]); }
        }

        public string shoppingratio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ShoppingRatio]); }
        }

        public string deepConvRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.DeepConvRatio]); }
        }

        public string deepConvCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.DeepConvCost]); }
        }

        /// <summary>
        /// downloadStartRatio, downloadStartCost, downloadRatio and downloadCost each read their
        /// own field. Changing one field's stored type means changing only that getter's cast.
        /// </summary>
        public string downloadStartRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.DownloadStartRatio]); }
        }

        public string downloadStartCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.DownloadStartCost]); }
        }

        public string downloadRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.DownloadRatio]); }
        }

        public string downloadCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.DownloadCost]); }
        }

        public string installCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.InstallCost]); }
        }

        public string installRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.InstallRatio]); }
        }

        public string activeRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ActiveRatio]); }
        }

        /// <summary>
        /// The four attribution convert getters read counts and costs as separate stored doubles;
        /// no cost here is recomputed from a spend and a count.
        /// </summary>
        public string attributionConvert
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionConvert]); }
        }

        public string attributionDeepConvert
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionDeepConvert]); }
        }

        public string attributionConvertCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionConvertCost]); }
        }

        public string attributionDeepConvertCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionDeepConvertCost]); }
        }

        public string attributionNextDayOpenCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionNextDayOpenCost]); }
        }

        public string attributionNextDayOpenRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionNextDayOpenRatio]); }
        }

        /// <summary>
        /// A stored count read as double?, distinct from attributionWechatLogin30dCost further
        /// down, which has its own field.
        /// </summary>
        public string attributionWechatLogin30dCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionWechatLogin30dCount]); }
        }

        public string wechatLoginCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.WechatLoginCount]); }
        }

        /// <summary>
        /// The luban live block, down to lubanLiveEnterCnt, uses the same double? path even for
        /// counts such as lubanLiveGiftCnt, so each of those fields must be stored as a double.
        /// </summary>
        public string lubanLivePayOrderStatCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LubanLivePayOrderStatCost]); }
        }

        public string lubanLivePayOrderCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LubanLivePayOrderCount]); }
        }

        public string lubanLiveClickProductCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LubanLiveClickProductCnt]); }
        }

        public string lubanLiveSlidecartClickCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LubanLiveSlidecartClickCnt]); }
        }

        public string lubanLiveGiftAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LubanLiveGiftAmount]); }
        }

        public string lubanLiveGiftCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LubanLiveGiftCnt]); }
        }

        public string lubanLiveShareCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LubanLiveShareCnt]); }
        }

        public string lubanLiveCommentCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LubanLiveCommentCnt]); }
        }

        public string liveFansClubJoinCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LiveFansClubJoinCnt]); }
        }

        public string lubanLiveFollowCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LubanLiveFollowCnt]); }
        }

        public string liveWatchOneMinuteCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LiveWatchOneMinuteCount]); }
        }

        public string lubanLiveEnterCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LubanLiveEnterCnt]); }
        }

        /// <summary>
        /// lubanOrderRoi reads a stored ratio; it is not computed here from lubanOrderStatAmount
        /// and cost.
        /// </summary>
        public string lubanOrderRoi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LubanOrderRoi]); }
        }

        public string lubanOrderStatAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LubanOrderStatAmount]); }
        }

        public string lubanOrderCnt
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LubanOrderCnt]); }
        }

        public string poiAddressClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.PoiAddressClick]); }
        }

        public string poiCollect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.PoiCollect]); }
        }

        public string redirectToShop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.RedirectToShop]); }
        }

        /// <summary>
        /// attributionGamePay7dCount and attributionGamePay7dCost read separate fields, and
        /// attributionActivePay7dPerCount is a third, independent one.
        /// </summary>
        public string attributionGamePay7dCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionGamePay7dCount]); }
        }

        public string attributionGamePay7dCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionGamePay7dCost]); }
        }

        public string attributionActivePay7dPerCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionActivePay7dPerCount]); }
        }

        public string gameAddictionCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.GameAddictionCost]); }
        }

        /// <summary>
        /// Reads AccountReportStatis.GameAddictionRation, whose name the property mirrors exactly;
        /// renaming that field means updating this getter in step.
        /// </summary>
        public string gameAddictionRation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.GameAddictionRation]); }
        }

        public string activePayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ActivePayCost]); }
        }

        public string activePayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ActivePayRatio]); }
        }

        /// <summary>
        /// The loan getters, loanCompletionCost through loanCreditRatio, read five separate stored
        /// fields, and none is derived from loanCompletion, preLoanCredit or loanCredit.
        /// </summary>
        public string loanCompletionCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LoanCompletionCost]); }
        }

        public string loanCompletionRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LoanCompletionRatio]); }
        }

        public string preLoanCreditCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.PreLoanCreditCost]); }
        }

        public string loanCreditCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LoanCreditCost]); }
        }

        public string loanCreditRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LoanCreditRatio]); }
        }

        /// <summary>
        /// gamePayCost and gamePayCount are independent fields, distinct from the
        /// attributionGamePay7d pair above.
        /// </summary>
        public string gamePayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.GamePayCost]); }
        }

        public string gamePayCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.GamePayCount]); }
        }

        public string wechatLoginCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.WechatLoginCost]); }
        }

        public string attributionWechatLogin30dCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionWechatLogin30dCost]); }
        }

        /// <summary>
        /// The wechat first-pay group reads count, cost and ratio for both the plain and the 30d
        /// attribution variants. That makes six getters, each with its own field.
        /// </summary>
        public string wechatFirstPayCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.WechatFirstPayCount]); }
        }

        public string attributionWechatFirstPay30dCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionWechatFirstPay30dCount]); }
        }

        public string wechatFirstPayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.WechatFirstPayCost]); }
        }

        public string attributionWechatFirstPay30dCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionWechatFirstPay30dCost]); }
        }

        public string wechatFirstPayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.WechatFirstPayRatio]); }
        }

        public string attributionWechatFirstPay30dRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionWechatFirstPay30dRatio]); }
        }

        public string wechatPayAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.WechatPayAmount]); }
        }

        public string attributionWechatPay30dAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionWechatPay30dAmount]); }
        }

        /// <summary>
        /// A stored ROI taken as is, not computed here from attributionWechatPay30dAmount and any
        /// cost.
        /// </summary>
        public string attributionWechatPay30dRoi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AttributionWechatPay30dRoi]); }
        }

        public string phoneEffective
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.PhoneEffective]); }
        }

        /// <summary>
        /// validPlayCost and validPlayRatio come from stored fields, not from the totalPlay and
        /// validPlay values above.
        /// </summary>
        public string validPlayCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ValidPlayCost]); }
        }

        public string validPlayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ValidPlayRatio]); }
        }

        public string wifiPlayRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.WifiPlayRatio]); }
        }

        public string playOverRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.PlayOverRatio]); }
        }

        /// <summary>
        /// Reads AdvancedCreativeFormSubmit, a field distinct from the AdvancedCreativeFormClick
        /// read earlier.
        /// </summary>
        public string advancedCreativeFormSubmit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.AdvancedCreativeFormSubmit]); }
        }

        public string cardShow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.CardShow]); }
        }

        public string messageAction
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.MessageAction]); }
        }

        /// <summary>
        /// The five click getters, clickLandingPage through clickCallDy, close the uniform double?
        /// span. The getters after them mix the Long, Double and DoublePercent helpers.
        /// </summary>
        public string clickLandingPage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ClickLandingPage]); }
        }

        public string clickShopwindow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ClickShopwindow]); }
        }

        public string clickWebsite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ClickWebsite]); }
        }

        public string clickDownload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ClickDownload]); }
        }

        public string clickCallDy
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.ClickCallDy]); }
        }

        /// <summary>
        /// Back to the long? cast and DisplayHelper.Long, so LiveComponentClickCount must be stored
        /// as a long or null, unlike the double counts above, or the cast fails.
        /// </summary>
        public string livecomponentclickcount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.LiveComponentClickCount]); }
        }

        /// <summary>
        /// Same family as livecomponentclickcount but read as double? through Double, so the count
        /// and its cost need different stored types.
        /// </summary>
        public string livecomponentclickcost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Double((double?)this[AccountReportStatis.LiveComponentClickCost]); }
        }

        /// <summary>
        /// The third member of the family uses DoublePercent, so count, cost and rate each reach a
        /// different helper.
        /// </summary>
        public string livecomponentclickrate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.DoublePercent((double?)this[AccountReportStatis.LiveComponentClickRate]); }
        }

        /// <summary>
        /// The last five getters, approvalcount through submitcertificationcount, all cast to long?
        /// and format with Long.
        /// </summary>
        public string approvalcount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.ApprovalCount]); }
        }

        /// <summary>
        /// FirstRentalOrderCount and FirstOrderCount are separate fields; firstordercount neither
        /// includes nor subtracts the rental figure here.
        /// </summary>
        public string firstrentalordercount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.FirstRentalOrderCount]); }
        }

        public string firstordercount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.FirstOrderCount]); }
        }

        public string commutefirstpaycount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.CommuteFirstPayCount]); }
        }

        /// <summary>
        /// To add a column, add a getter of this shape, with the cast matched to the stored type
        /// and the helper matched to the cast.
        /// </summary>
        public string submitcertificationcount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DisplayHelper.Long((long?)this[AccountReportStatis.SubmitCertificationCount]); }
        }
    }
}
