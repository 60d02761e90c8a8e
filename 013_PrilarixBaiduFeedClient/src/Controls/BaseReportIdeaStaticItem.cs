/*
 * Wraps one row of an idea report grid and turns its cells into values that can be bound and
 * shown. The row comes from the ExGridDataItem base. The base indexer is keyed by column
 * identifiers from the BaiduFeed tables, brought in by the using static below, and base.Key[0]
 * holds the idea id as a string. Identity properties combine the row's DBIndex platform and ID
 * with that key. Every metric property reads its cell on each access, casts it to a nullable long
 * or double and formats it with the Long, Double or DoublePercent extension, so nothing is cached.
 * Each call reflects the row's current contents.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	// Inside the namespace so that the table properties win over the table types.
	using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// Grid item for one idea row. All properties are read-only and computed from the base row, so
    /// setting the underlying cells is the only way to change what they return.
    /// </summary>
    public class BaseReportIdeaStaticItem : ExGridDataItem
    {
        /// <summary>
        /// Builds a comma-joined identity from platform, account and idea key. For example,
        /// platform 3, account 1001 and key "55" give "3,1001,55". Key[0] must be a string or null,
        /// since the explicit cast throws for any other type; a null key adds nothing after the
        /// second comma.
        /// </summary>
        public override string GetKey()
        {
            return platid + "," + accountid + "," + (string)base.Key[0];
        }

        /// <summary>
        /// Taken from DBIndex on every read rather than stored in the item, so it always follows
        /// the row's current DBIndex.
        /// </summary>
        public int platid { get { return DBIndex.Plat; } }
        public long accountid { get { return DBIndex.ID; } }

        /// <summary>
        /// Parses the same Key[0] string that GetKey uses, passing 0L to MyConvert.ToLong as its
        /// second argument. It depends on Key[0] holding a string.
        /// </summary>
        public long ideaid { get { return MyConvert.ToLong((string)(base.Key[0]), 0L); } }

        /// <summary>
        /// The ?? turns a null cell into an empty string, so bound text never receives null. A cell
        /// holding a non-string value still makes the explicit cast throw.
        /// </summary>
        public string title { get { return (string)(base[IdeaList.Title]) ?? ""; } }
        /// <summary>
        /// Unboxes directly to long with no nullable step. The cell must hold a boxed long, because
        /// a null or differently typed value makes this getter throw, unlike the name properties
        /// that fall back to "".
        /// </summary>
        public long groupid { get { return (long)(base[GroupList.GroupId]); } }
        public string groupname { get { return (string)(base[GroupList.GroupName]) ?? ""; } }
        public long planid { get { return (long)(base[PlanList.PlanId]); } }
        public string planname { get { return (string)(base[PlanList.PlanName]) ?? ""; } }
        /// <summary>
        /// Reads the account name cell through a fully qualified column identifier and falls back
        /// to "" when the cell is null.
        /// </summary>
        public string accountname { get { return (string)(base[Prilarix.Data.V3.BaiduFeed.Account.AccountName]) ?? ""; } }
        /// <summary>
        /// Always returns an empty string and reads nothing from the row.
        /// </summary>
        public string device { get { return ""; } }
        /// <summary>
        /// Not stored per row. The static DayDescProvider on BaseReport_IdeaStatic is called on
        /// every read, so every item returns what that provider returns at the moment of the call.
        /// </summary>
        public string day { get { return BaseReport_IdeaStatic.DayDescProvider(); } }

        public string conv
        {
            get
            {

                // Casting to long? lets an empty cell pass through as null to the Long formatter
                // instead of throwing. A cell boxed as another numeric type, such as int, still
                // fails the cast.
                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.Conv])).Long();
            }
        }

        public string convcost
        {
            get
            {

                // Cost-type metrics are cast to double? and formatted with Double rather than
                // Long, so the cell must hold a boxed double or null.
                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.ConvCost])).Double();
            }
        }

        public string convratio
        {
            get
            {

                // Ratio metrics use DoublePercent instead of Double. The raw double is turned into
                // text by that formatter, and ctr below follows the same path.
                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.ConvRatio])).DoublePercent();
            }
        }

        public string display
        {
            get
            {

                // Count-type metrics such as impressions follow the long? cast and Long formatting
                // pattern used by conv.
                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.Display])).Long();
            }
        }

        public string click
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.Click])).Long();
            }
        }

        public string cost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.Cost])).Double();
            }
        }

        public string cpc
        {
            get
            {

                // Read as stored in the row like every other metric here. The getter does not
                // divide cost by clicks.
                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.CPC])).Double();
            }
        }

        public string cpm
        {
            get
            {

                // Also read directly from its own column rather than derived from cost and display
                // in this class.
                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.CPM])).Double();
            }
        }

        public string ctr
        {
            get
            {

                // Formatted as a percentage through DoublePercent, the same formatter as
                // convratio.
                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.CTR])).DoublePercent();
            }
        }

        public string aggrformsubmitsuccess
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AggrFormSubmitSuccess])).Long();
            }
        }

        public string aggrordersubmitsuccess
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AggrOrderSubmitSuccess])).Long();
            }
        }

        public string ordersubmitcost
        {
            get
            {

                // Cost metric stored in its own column; the getter does not derive it from cost
                // and ordersubmit.
                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.OrderSubmitCost])).Double();
            }
        }

        public string aggreffectiveconsults
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AggrEffectiveConsults])).Long();
            }
        }

        public string highqualityconsults
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.HighqualityConsults])).Long();
            }
        }

        public string aggrformclicksuccess
        {
            get
            {

                // Count metrics from here on repeat the long? cast and Long formatter. Adding a
                // new column means copying this shape and keeping the cast type matched to the
                // boxed type in the row.
                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AggrFormClickSuccess])).Long();
            }
        }

        public string aggrreverseclicks
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AggrReverseClicks])).Long();
            }
        }

        public string aggrconcultclicks
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AggrConcultClicks])).Long();
            }
        }

        public string aggrphoneclicks
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AggrPhoneClicks])).Long();
            }
        }

        public string activeconversions
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.ActiveConversions])).Long();
            }
        }

        public string activecost
        {
            get
            {

                // Cost columns keep the double? cast and Double formatter; pairing a cost property
                // with a long? cast would throw when the cell holds a double.
                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.ActiveCost])).Double();
            }
        }

        public string appregisterconversions
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AppRegisterConversions])).Long();
            }
        }

        public string appregistercost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AppRegisterCost])).Double();
            }
        }

        public string apppayconversions
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AppPayConversions])).Long();
            }
        }

        public string apppaycost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AppPayCost])).Double();
            }
        }

        public string aggrpageviews
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AggrPageViews])).Long();
            }
        }

        public string aggrtongjiconversions
        {
            get
            {

                // Count metric read through the same long? cast as the others, with null passed to
                // the formatter when the cell is empty.
                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AggrTongJiConversions])).Long();
            }
        }

        public string effectiveclient
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.EffectiveClient])).Long();
            }
        }

        public string effectiveclientcost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.EffectiveClientCost])).Double();
            }
        }

        public string weixincopyconversions
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.WeiXinCopyConversions])).Long();
            }
        }

        public string weixincopyconversionscost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.WeiXinCopyConversionsCost])).Double();
            }
        }

        public string ecbuy
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.EcBuy])).Long();
            }
        }

        public string ecbuycost
        {
            get
            {

                // Read-only like every property here; the value changes only if the row's cell
                // changes.
                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.EcBuyCost])).Double();
            }
        }

        public string ecshoppingcart
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.EcShoppingCart])).Long();
            }
        }

        public string ecshoppingcartcost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.EcShoppingCartCost])).Double();
            }
        }

        public string ecfavorite
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.EcFavorite])).Long();
            }
        }

        public string ecfavoritecost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.EcFavoriteCost])).Double();
            }
        }

        public string ecpagearrival
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.EcPageArrival])).Long();
            }
        }

        public string ecpagearrivalcost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.EcPageArrivalCost])).Double();
            }
        }

        public string reservedownloadconversions
        {
            get
            {

                // Has no matching cost property in this class, unlike the neighbouring count
                // metrics.
                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.ReserveDownloadConversions])).Long();
            }
        }

        public string ecpaidsuccess
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.EcPaidSuccess])).Long();
            }
        }

        public string ecpaidsuccesscost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.EcPaidSuccessCost])).Double();
            }
        }

        public string phonedialupconversions
        {
            get
            {

                // Count metric read through the long? cast and Long formatter.
                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.PhoneDialUpConversions])).Long();
            }
        }

        public string phonedialupconversionscost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.PhoneDialUpConversionsCost])).Double();
            }
        }

        public string retentions
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.Retentions])).Long();
            }
        }

        public string retentionscost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.RetentionsCost])).Double();
            }
        }

        public string keybehavior
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.KeyBehavior])).Long();
            }
        }

        public string keybehaviorcost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.KeyBehaviorCost])).Double();
            }
        }

        public string ordersubmit
        {
            get
            {

                // Count metric read from its own OrderSubmit column, separate from
                // aggrordersubmitsuccess above.
                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.OrderSubmit])).Long();
            }
        }

        public string deepordersubmitcost
        {
            get
            {

                // Reads the DeepOrderSubmitCost column, which is separate from the OrderSubmitCost
                // column read by ordersubmitcost.
                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.DeepOrderSubmitCost])).Double();
            }
        }

        public string aggrminiprogramformsubmit
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AggrMiniProgramFormSubmit])).Long();
            }
        }

        public string aggrminiprogramformsubmitcost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AggrMiniProgramFormSubmitCost])).Double();
            }
        }

        public string mpordersuccess
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.MpOrderSuccess])).Long();
            }
        }

        public string mpordersuccesscost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.MpOrderSuccessCost])).Double();
            }
        }

        public string mpcallbuttonclicks
        {
            get
            {

                // Count metric following the long? and Long pattern.
                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.MpCallButtonClicks])).Long();
            }
        }

        public string mpcallbuttonclickscost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.MpCallButtonClicksCost])).Double();
            }
        }

        public string mpeffectiveconsults
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.MpEffectiveConsults])).Long();
            }
        }

        public string mpeffectiveconsultscost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.MpEffectiveConsultsCost])).Double();
            }
        }

        public string mpthreeconsults
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.MpThreeConsults])).Long();
            }
        }

        public string mpthreeconsultscost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.MpThreeConsultsCost])).Double();
            }
        }

        public string advisorycluecount
        {
            get
            {

                // Count metric read through the long? cast; a null cell reaches the formatter as
                // null.
                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AdvisoryClueCount])).Long();
            }
        }

        public string advisorycluecountcost
        {
            get
            {

                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.AdvisoryClueCountCost])).Double();
            }
        }

        public string deeppagevisitconversions
        {
            get
            {

                return ((long?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.DeepPageVisitConversions])).Long();
            }
        }

        public string deeppagevisitconversionscost
        {
            get
            {

                // Last cost metric. Like the others, its cell must hold a boxed double or null, or
                // the cast throws before formatting.
                return ((double?)(base[Prilarix.Data.V3.BaiduFeed.IdeaReportConvertStatis.DeepPageVisitConversionsCost])).Double();
            }
        }

    }
}
