/*
 * Exposes one row of a search-word statistics report as read-only properties, each computed on
 * every read from the base item's cell indexer, its Key entries and its DBIndex, with nothing
 * cached on the item. The row's identity comes from Key positions 0, 1 and 2 plus the account id,
 * and GetKey joins these four into one string. Name-like columns return an empty string for a null
 * cell. Metric columns unbox the cell to long? or double? and pass it to DisplayHelper's Long,
 * Double or DoublePercent formatter. The day value comes from a static shared by every row, not
 * from the row's own data.
 */
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.ExControl;

namespace Prilarix.TouTiao.Client.Controls
{
	/// <summary>
	/// Grid row item whose properties pull from several column families: Account, KeywordList,
	/// PlanList and GroupList for names and ids, SearchwordReportStatis for most metrics, and
	/// AccountReportStatis for the last few. The indexer and Key belong to ExGridDataItem, so
	/// whatever fills them must use the same column keys and Key order that the properties below
	/// read.
	/// </summary>
	public class BaseReportSearchwordStaticItem : ExGridDataItem
	{
		/// <summary>
		/// Builds the row key by joining account id, plan id, word id and query text with
		/// underscores, in that order. For example, account 12, plan 34, word 56 and query "shoes"
		/// give "12_34_56_shoes". A null query contributes an empty tail, as in "12_34_56_". The
		/// plan and word parts take whatever MyConvert.ToLong returns for Key entries 0 and 1.
		/// </summary>
		public override string GetKey()
		{
			return $"{accountid}_{planid}_{wordid}_{query}";
		}

		/// <summary>
		/// Taken from the database index attached to the item rather than from a cell or Key entry,
		/// so it only reflects the account once DBIndex has been set.
		/// </summary>
		public long accountid => base.DBIndex.ID;

		public string accountname
		{
			get
			{
				// The fully qualified name reaches the same type that the using static directive
				// exposes; the nested Account class is read here for the account's display name.
				object value = base[Prilarix.Data.V3.TouTiao.Account.AccountName];
				if (value != null)
				{
					return value.ToString();
				}
				return "";
			}
		}

		/// <summary>
		/// Key entry 0 is read as the plan id. A null entry short-circuits to 0 without calling
		/// MyConvert, and any other value goes through MyConvert.ToLong with 0 as the fallback
		/// argument.
		/// </summary>
		public long planid
		{
			get
			{
				object value = base.Key[0];
				if (value != null)
				{
					return MyConvert.ToLong(value, 0L);
				}
				return 0L;
			}
		}

		/// <summary>
		/// Reads the KeywordList group id column, not a Key entry, so the group is not part of
		/// GetKey. Two rows differing only in group would therefore produce the same key.
		/// </summary>
		public long groupid
		{
			get
			{
				object value = base[KeywordList.GroupId];
				if (value != null)
				{
					return MyConvert.ToLong(value, 0L);
				}
				return 0L;
			}
		}

		/// <summary>
		/// Always empty; no cell or Key entry feeds it.
		/// </summary>
		public string device => "";

		/// <summary>
		/// Reads a static member, so every row in every grid returns the same day at a given
		/// moment. Changing that static changes this value for all existing rows on their next
		/// read.
		/// </summary>
		public string day => BaseReport_SearchwordStatic.statisticsDay;

		/// <summary>
		/// Unlike planid, there is no null check before MyConvert.ToLong; Key entry 1 is handed
		/// over as is, with 0 as the fallback argument.
		/// </summary>
		public long wordid => MyConvert.ToLong(base.Key[1], 0L);

		/// <summary>
		/// Key entry 2 holds the search query text. A null entry gives an empty string, which keeps
		/// GetKey's trailing segment empty rather than failing.
		/// </summary>
		public string query
		{
			get
			{
				object value = base.Key[2];
				if (value != null)
				{
					return value.ToString();
				}
				return "";
			}
		}

		/// <summary>
		/// The bid word comes from a report column, while the query comes from Key entry 2, so the
		/// two are read from different places and may differ.
		/// </summary>
		public string bidword
		{
			get
			{
				object value = base[SearchwordReportStatis.Bidword];
				if (value != null)
				{
					return value.ToString();
				}
				return "";
			}
		}

		public string planname
		{
			get
			{
				object value = base[PlanList.PlanName];
				if (value != null)
				{
					return value.ToString();
				}
				return "";
			}
		}

		public string groupname
		{
			get
			{
				object value = base[GroupList.GroupName];
				if (value != null)
				{
					return value.ToString();
				}
				return "";
			}
		}

		/// <summary>
		/// Each count metric unboxes the cell with a cast to long?. A null cell becomes a null
		/// long? that is passed straight to DisplayHelper.Long. A cell boxing any type other than
		/// long, such as an int, throws InvalidCastException here.
		/// </summary>
		public string display => DisplayHelper.Long((long?)base[SearchwordReportStatis.Display]);

		public string click => DisplayHelper.Long((long?)base[SearchwordReportStatis.Click]);

		/// <summary>
		/// Money-like metrics unbox to double? and go through DisplayHelper.Double. The cell must
		/// box exactly a double or be null, because unboxing does not convert a boxed float or
		/// decimal.
		/// </summary>
		public string cost => DisplayHelper.Double((double?)base[SearchwordReportStatis.Cost]);

		/// <summary>
		/// Rate metrics use DisplayHelper.DoublePercent instead of Double. The stored number is
		/// handed over unchanged, so any scaling to a percentage is left to the helper.
		/// </summary>
		public string ctr => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.CTR]);

		public string cpc => DisplayHelper.Double((double?)base[SearchwordReportStatis.CPC]);

		public string cpm => DisplayHelper.Double((double?)base[SearchwordReportStatis.CPM]);

		public string downloadfinish => DisplayHelper.Long((long?)base[SearchwordReportStatis.DownloadFinish]);

		public string active => DisplayHelper.Long((long?)base[SearchwordReportStatis.Active]);

		public string form => DisplayHelper.Long((long?)base[SearchwordReportStatis.Form]);

		public string register => DisplayHelper.Long((long?)base[SearchwordReportStatis.Register]);

		public string conv => DisplayHelper.Long((long?)base[SearchwordReportStatis.Conv]);

		public string deepconv => DisplayHelper.Long((long?)base[SearchwordReportStatis.DeepConv]);

		/// <summary>
		/// Unlike the name properties, this returns null rather than an empty string when the cell
		/// is missing. Callers that concatenate or measure the result must handle null. The text is
		/// whatever ToString gives for the stored object.
		/// </summary>
		public string updatetime
		{
			get
			{
				object value = base[SearchwordReportStatis.UpdateTime];
				if (value != null)
				{
					return value.ToString();
				}
				return null;
			}
		}

		public string share => DisplayHelper.Long((long?)base[SearchwordReportStatis.Share]);

		public string comment => DisplayHelper.Long((long?)base[SearchwordReportStatis.Comment]);

		public string like => DisplayHelper.Long((long?)base[SearchwordReportStatis.Like]);

		public string follow => DisplayHelper.Long((long?)base[SearchwordReportStatis.Follow]);

		public string downloadstart => DisplayHelper.Long((long?)base[SearchwordReportStatis.DownloadStart]);

		public string clickinstall => DisplayHelper.Long((long?)base[SearchwordReportStatis.ClickInstall]);

		public string install => DisplayHelper.Long((long?)base[SearchwordReportStatis.Install]);

		/// <summary>
		/// Formatter choice follows the value's kind: counts use Long, amounts and costs use
		/// Double, and ratios use DoublePercent. A new column must match both the cast type and the
		/// boxed type stored under its key.
		/// </summary>
		public string attributionnextdayopencnt => DisplayHelper.Long((long?)base[SearchwordReportStatis.AttributionNextDayOpenCnt]);

		public string gameaddiction => DisplayHelper.Long((long?)base[SearchwordReportStatis.GameAddiction]);

		public string paycount => DisplayHelper.Long((long?)base[SearchwordReportStatis.PayCount]);

		public string loancompletion => DisplayHelper.Long((long?)base[SearchwordReportStatis.LoanCompletion]);

		public string preloancredit => DisplayHelper.Long((long?)base[SearchwordReportStatis.PreLoanCredit]);

		public string loancredit => DisplayHelper.Long((long?)base[SearchwordReportStatis.LoanCredit]);

		public string inappuv => DisplayHelper.Long((long?)base[SearchwordReportStatis.InAppUv]);

		public string inappdetailuv => DisplayHelper.Long((long?)base[SearchwordReportStatis.InAppDetailUv]);

		public string inappcart => DisplayHelper.Long((long?)base[SearchwordReportStatis.InAppCart]);

		public string inapppay => DisplayHelper.Long((long?)base[SearchwordReportStatis.InAppPay]);

		public string inapporder => DisplayHelper.Long((long?)base[SearchwordReportStatis.InAppOrder]);

		public string phone => DisplayHelper.Long((long?)base[SearchwordReportStatis.Phone]);

		public string mapsearch => DisplayHelper.Long((long?)base[SearchwordReportStatis.MapSearch]);

		public string button => DisplayHelper.Long((long?)base[SearchwordReportStatis.Button]);

		public string view => DisplayHelper.Long((long?)base[SearchwordReportStatis.View]);

		public string download => DisplayHelper.Long((long?)base[SearchwordReportStatis.Download]);

		public string qq => DisplayHelper.Long((long?)base[SearchwordReportStatis.Qq]);

		public string lottery => DisplayHelper.Long((long?)base[SearchwordReportStatis.Lottery]);

		public string vote => DisplayHelper.Long((long?)base[SearchwordReportStatis.Vote]);

		public string message => DisplayHelper.Long((long?)base[SearchwordReportStatis.Message]);

		public string redirect => DisplayHelper.Long((long?)base[SearchwordReportStatis.Redirect]);

		public string consult => DisplayHelper.Long((long?)base[SearchwordReportStatis.Consult]);

		public string wechat => DisplayHelper.Long((long?)base[SearchwordReportStatis.Wechat]);

		public string phoneconfirm => DisplayHelper.Long((long?)base[SearchwordReportStatis.PhoneConfirm]);

		public string phoneconnect => DisplayHelper.Long((long?)base[SearchwordReportStatis.PhoneConnect]);

		public string consulteffective => DisplayHelper.Long((long?)base[SearchwordReportStatis.ConsultEffective]);

		public string coupon => DisplayHelper.Long((long?)base[SearchwordReportStatis.Coupon]);

		public string couponsinglepage => DisplayHelper.Long((long?)base[SearchwordReportStatis.CouponSinglePage]);

		public string totalplay => DisplayHelper.Long((long?)base[SearchwordReportStatis.TotalPlay]);

		public string validplay => DisplayHelper.Long((long?)base[SearchwordReportStatis.ValidPlay]);

		public string play25feedbreak => DisplayHelper.Long((long?)base[SearchwordReportStatis.Play25FeedBreak]);

		public string play50feedbreak => DisplayHelper.Long((long?)base[SearchwordReportStatis.Play50FeedBreak]);

		public string play75feedbreak => DisplayHelper.Long((long?)base[SearchwordReportStatis.Play75FeedBreak]);

		public string play100feedbreak => DisplayHelper.Long((long?)base[SearchwordReportStatis.Play100FeedBreak]);

		/// <summary>
		/// Average play time is stored as a double, so it uses the Double path even though it sits
		/// among count columns.
		/// </summary>
		public string averageplaytimeperplay => DisplayHelper.Double((double?)base[SearchwordReportStatis.AveragePlayTimePerPlay]);

		public string wifiplay => DisplayHelper.Long((long?)base[SearchwordReportStatis.WifiPlay]);

		public string playdurationsum => DisplayHelper.Double((double?)base[SearchwordReportStatis.PlayDurationSum]);

		public string advancedcreativephoneclick => DisplayHelper.Long((long?)base[SearchwordReportStatis.AdvancedCreativePhoneClick]);

		public string advancedcreativecounselclick => DisplayHelper.Long((long?)base[SearchwordReportStatis.AdvancedCreativeCounselClick]);

		public string advancedcreativeformclick => DisplayHelper.Long((long?)base[SearchwordReportStatis.AdvancedCreativeFormClick]);

		public string advancedcreativecouponaddition => DisplayHelper.Long((long?)base[SearchwordReportStatis.AdvancedCreativeCouponAddition]);

		public string homevisited => DisplayHelper.Long((long?)base[SearchwordReportStatis.HomeVisited]);

		public string ieschallengeclick => DisplayHelper.Long((long?)base[SearchwordReportStatis.IesChallengeClick]);

		public string iesmusicclick => DisplayHelper.Long((long?)base[SearchwordReportStatis.IesMusicClick]);

		public string locationclick => DisplayHelper.Long((long?)base[SearchwordReportStatis.LocationClick]);

		public string shopping => DisplayHelper.Long((long?)base[SearchwordReportStatis.Shopping]);

		/// <summary>
		/// From here, cost and ratio columns alternate. Each ratio uses DoublePercent and each cost
		/// uses Double, both requiring a boxed double in the cell.
		/// </summary>
		public string convratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.ConvRatio]);

		public string shoppingcost => DisplayHelper.Double((double?)base[SearchwordReportStatis.ShoppingCost]);

		public string convcost => DisplayHelper.Double((double?)base[SearchwordReportStatis.ConvCost]);

		public string activecost => DisplayHelper.Double((double?)base[SearchwordReportStatis.ActiveCost]);

		public string registercost => DisplayHelper.Double((double?)base[SearchwordReportStatis.RegisterCost]);

		public string registerratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.RegisterRatio]);

		public string shoppingratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.ShoppingRatio]);

		public string deepconvratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.DeepConvRatio]);

		public string deepconvcost => DisplayHelper.Double((double?)base[SearchwordReportStatis.DeepConvCost]);

		public string downloadstartratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.DownloadStartRatio]);

		public string downloadstartcost => DisplayHelper.Double((double?)base[SearchwordReportStatis.DownloadStartCost]);

		public string downloadratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.DownloadRatio]);

		public string downloadcost => DisplayHelper.Double((double?)base[SearchwordReportStatis.DownloadCost]);

		public string installcost => DisplayHelper.Double((double?)base[SearchwordReportStatis.InstallCost]);

		public string installratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.InstallRatio]);

		public string activeratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.ActiveRatio]);

		/// <summary>
		/// Attribution counts are longs and attribution costs are doubles. Swapping the cast for a
		/// column whose stored type changes is required, or reading the property throws.
		/// </summary>
		public string attributionconvert => DisplayHelper.Long((long?)base[SearchwordReportStatis.AttributionConvert]);

		public string attributiondeepconvert => DisplayHelper.Long((long?)base[SearchwordReportStatis.AttributionDeepConvert]);

		public string attributionconvertcost => DisplayHelper.Double((double?)base[SearchwordReportStatis.AttributionConvertCost]);

		public string attributiondeepconvertcost => DisplayHelper.Double((double?)base[SearchwordReportStatis.AttributionDeepConvertCost]);

		public string attributionnextdayopencost => DisplayHelper.Double((double?)base[SearchwordReportStatis.AttributionNextDayOpenCost]);

		public string attributionnextdayopenratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.AttributionNextDayOpenRatio]);

		public string attributionwechatlogin30dcount => DisplayHelper.Long((long?)base[SearchwordReportStatis.AttributionWechatLogin30dCount]);

		public string wechatlogincount => DisplayHelper.Long((long?)base[SearchwordReportStatis.WechatLoginCount]);

		/// <summary>
		/// Cost, amount and ROI columns in this group use Double, while count columns use Long. The
		/// cast must match the type that filled the cell, not the column's name.
		/// </summary>
		public string lubanlivepayorderstatcost => DisplayHelper.Double((double?)base[SearchwordReportStatis.LubanLivePayOrderStatCost]);

		public string lubanlivepayordercount => DisplayHelper.Long((long?)base[SearchwordReportStatis.LubanLivePayOrderCount]);

		public string lubanliveclickproductcnt => DisplayHelper.Long((long?)base[SearchwordReportStatis.LubanLiveClickProductCnt]);

		public string lubanliveslidecartclickcnt => DisplayHelper.Long((long?)base[SearchwordReportStatis.LubanLiveSlidecartClickCnt]);

		public string lubanlivegiftamount => DisplayHelper.Double((double?)base[SearchwordReportStatis.LubanLiveGiftAmount]);

		public string lubanlivegiftcnt => DisplayHelper.Long((long?)base[SearchwordReportStatis.LubanLiveGiftCnt]);

		public string lubanlivesharecnt => DisplayHelper.Long((long?)base[SearchwordReportStatis.LubanLiveShareCnt]);

		public string lubanlivecommentcnt => DisplayHelper.Long((long?)base[SearchwordReportStatis.LubanLiveCommentCnt]);

		public string livefansclubjoincnt => DisplayHelper.Long((long?)base[SearchwordReportStatis.LiveFansClubJoinCnt]);

		public string lubanlivefollowcnt => DisplayHelper.Long((long?)base[SearchwordReportStatis.LubanLiveFollowCnt]);

		public string livewatchoneminutecount => DisplayHelper.Long((long?)base[SearchwordReportStatis.LiveWatchOneMinuteCount]);

		public string lubanliveentercnt => DisplayHelper.Long((long?)base[SearchwordReportStatis.LubanLiveEnterCnt]);

		public string lubanorderroi => DisplayHelper.Double((double?)base[SearchwordReportStatis.LubanOrderRoi]);

		public string lubanorderstatamount => DisplayHelper.Double((double?)base[SearchwordReportStatis.LubanOrderStatAmount]);

		public string lubanordercnt => DisplayHelper.Long((long?)base[SearchwordReportStatis.LubanOrderCnt]);

		public string poiaddressclick => DisplayHelper.Long((long?)base[SearchwordReportStatis.PoiAddressClick]);

		public string poicollect => DisplayHelper.Long((long?)base[SearchwordReportStatis.PoiCollect]);

		public string redirecttoshop => DisplayHelper.Long((long?)base[SearchwordReportStatis.RedirectToShop]);

		public string attributiongamepay7dcount => DisplayHelper.Long((long?)base[SearchwordReportStatis.AttributionGamePay7dCount]);

		public string attributiongamepay7dcost => DisplayHelper.Double((double?)base[SearchwordReportStatis.AttributionGamePay7dCost]);

		public string attributionactivepay7dpercount => DisplayHelper.Long((long?)base[SearchwordReportStatis.AttributionActivePay7dPerCount]);

		public string gameaddictioncost => DisplayHelper.Double((double?)base[SearchwordReportStatis.GameAddictionCost]);

		/// <summary>
		/// The key name ends in "Ration" and is used exactly as spelled; renaming the property or
		/// the key must keep the two consistent with whatever fills the cell.
		/// </summary>
		public string gameaddictionration => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.GameAddictionRation]);

		public string activepaycost => DisplayHelper.Double((double?)base[SearchwordReportStatis.ActivePayCost]);

		public string activepayratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.ActivePayRatio]);

		public string loancompletioncost => DisplayHelper.Double((double?)base[SearchwordReportStatis.LoanCompletionCost]);

		public string loancompletionratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.LoanCompletionRatio]);

		public string preloancreditcost => DisplayHelper.Double((double?)base[SearchwordReportStatis.PreLoanCreditCost]);

		public string loancreditcost => DisplayHelper.Double((double?)base[SearchwordReportStatis.LoanCreditCost]);

		public string loancreditratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.LoanCreditRatio]);

		public string gamepaycost => DisplayHelper.Double((double?)base[SearchwordReportStatis.GamePayCost]);

		public string gamepaycount => DisplayHelper.Long((long?)base[SearchwordReportStatis.GamePayCount]);

		public string wechatlogincost => DisplayHelper.Double((double?)base[SearchwordReportStatis.WechatLoginCost]);

		public string attributionwechatlogin30dcost => DisplayHelper.Double((double?)base[SearchwordReportStatis.AttributionWechatLogin30dCost]);

		public string wechatfirstpaycount => DisplayHelper.Long((long?)base[SearchwordReportStatis.WechatFirstPayCount]);

		public string attributionwechatfirstpay30dcount => DisplayHelper.Long((long?)base[SearchwordReportStatis.AttributionWechatFirstPay30dCount]);

		public string wechatfirstpaycost => DisplayHelper.Double((double?)base[SearchwordReportStatis.WechatFirstPayCost]);

		public string attributionwechatfirstpay30dcost => DisplayHelper.Double((double?)base[SearchwordReportStatis.AttributionWechatFirstPay30dCost]);

		public string wechatfirstpayratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.WechatFirstPayRatio]);

		public string attributionwechatfirstpay30dratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.AttributionWechatFirstPay30dRatio]);

		public string wechatpayamount => DisplayHelper.Double((double?)base[SearchwordReportStatis.WechatPayAmount]);

		public string attributionwechatpay30damount => DisplayHelper.Double((double?)base[SearchwordReportStatis.AttributionWechatPay30dAmount]);

		public string attributionwechatpay30droi => DisplayHelper.Double((double?)base[SearchwordReportStatis.AttributionWechatPay30dRoi]);

		/// <summary>
		/// Every property here is computed on each read, so repeated grid refreshes re-unbox and
		/// reformat the stored values rather than caching them.
		/// </summary>
		public string phoneeffective => DisplayHelper.Long((long?)base[SearchwordReportStatis.PhoneEffective]);

		public string validplaycost => DisplayHelper.Double((double?)base[SearchwordReportStatis.ValidPlayCost]);

		public string validplayratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.ValidPlayRatio]);

		public string wifiplayratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.WifiPlayRatio]);

		public string playoverratio => DisplayHelper.DoublePercent((double?)base[SearchwordReportStatis.PlayOverRatio]);

		public string advancedcreativeformsubmit => DisplayHelper.Long((long?)base[SearchwordReportStatis.AdvancedCreativeFormSubmit]);

		public string cardshow => DisplayHelper.Long((long?)base[SearchwordReportStatis.CardShow]);

		public string messageaction => DisplayHelper.Long((long?)base[SearchwordReportStatis.MessageAction]);

		public string clicklandingpage => DisplayHelper.Long((long?)base[SearchwordReportStatis.ClickLandingPage]);

		public string clickshopwindow => DisplayHelper.Long((long?)base[SearchwordReportStatis.ClickShopwindow]);

		public string clickwebsite => DisplayHelper.Long((long?)base[SearchwordReportStatis.ClickWebsite]);

		public string clickdownload => DisplayHelper.Long((long?)base[SearchwordReportStatis.ClickDownload]);

		public string clickcalldy => DisplayHelper.Long((long?)base[SearchwordReportStatis.ClickCallDy]);

		/// <summary>
		/// These remaining columns are read with AccountReportStatis keys rather than
		/// SearchwordReportStatis keys. They show values only if the row's cells were filled under
		/// those keys.
		/// </summary>
		public string livecomponentclickcount => DisplayHelper.Long((long?)base[AccountReportStatis.LiveComponentClickCount]);

		public string livecomponentclickcost => DisplayHelper.Double((double?)base[AccountReportStatis.LiveComponentClickCost]);

		public string livecomponentclickrate => DisplayHelper.DoublePercent((double?)base[AccountReportStatis.LiveComponentClickRate]);

		public string approvalcount => DisplayHelper.Long((long?)base[AccountReportStatis.ApprovalCount]);

		public string firstrentalordercount => DisplayHelper.Long((long?)base[AccountReportStatis.FirstRentalOrderCount]);

		public string firstordercount => DisplayHelper.Long((long?)base[AccountReportStatis.FirstOrderCount]);

		public string commutefirstpaycount => DisplayHelper.Long((long?)base[AccountReportStatis.CommuteFirstPayCount]);

		/// <summary>
		/// As with every metric above, an empty cell yields a null long? passed to
		/// DisplayHelper.Long, and a cell boxing a non-long value throws when the property is read.
		/// </summary>
		public string submitcertificationcount => DisplayHelper.Long((long?)base[AccountReportStatis.SubmitCertificationCount]);
	}
}
