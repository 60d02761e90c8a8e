/*
 * Defines the metric columns of TableReportStatis by building one column object per field through
 * Create, inside the single method InitializeAttribute. Each Create call takes two strings looked
 * up by integer index in StringTable.StringTable and a DataType. Fields whose names denote costs,
 * ratios, rates, averages, amounts or ROI are declared as DataType.Double with the extra arguments
 * 7 and false, while the other fields are Int64, except UpdateTime, which is Datetime. Only
 * Display, Click, Cost, CTR, CPC and CPM also receive TouTiao.Toutiao as a final argument. Every
 * line assigns a field rather than adding to one, so running the method again replaces each column
 * object it set before.
 */
namespace Prilarix.Data.V3.Toutiao
{
	using System.Runtime.CompilerServices;

	///<inheritdoc/>
	public partial class TableReportStatis : Prilarix.Data.V3.Table
	{
		/// <summary>
		/// MethodImplOptions.NoInlining stops the runtime from inlining this method into its
		/// caller. It therefore always runs as its own call and appears as its own frame in stack
		/// traces, even though its body is only straight-line assignments.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void InitializeAttribute()
		{
			// Every call passes literal string-table indices, so each column's strings depend on
			// what the table holds at exactly those positions. Shifting or reusing entries in the
			// table would hand columns different text with no change to this method. Here the
			// second index, 13730, comes after every other index in the method rather than shortly
			// after the first, as elsewhere. The same holds for 13738 on the next line.
			Display = Create(StringTable.StringTable.Get(4084), StringTable.StringTable.Get(13730), DataType.Int64, TouTiao.Toutiao);
			// Click repeats the Display shape: an Int64 column with TouTiao.Toutiao as the final
			// argument. Together they are the only Int64 columns that take that extra argument.
			Click = Create(StringTable.StringTable.Get(4112), StringTable.StringTable.Get(13738), DataType.Int64, TouTiao.Toutiao);
			// Money, ratio and average columns use DataType.Double with 7 and false. That gives
			// seven decimal places, so a rate such as 0.0123456 is stored in full and 0.01234567
			// keeps only its first seven places.
			Cost = Create(StringTable.StringTable.Get(4136), StringTable.StringTable.Get(4148), DataType.Double, 7, false, TouTiao.Toutiao);
			// CTR, CPC and CPM follow the Cost call exactly, with Double, 7, false and
			// TouTiao.Toutiao. A new column meant to share that last argument has to pass it
			// itself, because nothing later in the method applies it to columns already created.
			CTR = Create(StringTable.StringTable.Get(4156), StringTable.StringTable.Get(4166), DataType.Double, 7, false, TouTiao.Toutiao);
			CPC = Create(StringTable.StringTable.Get(4176), StringTable.StringTable.Get(4186), DataType.Double, 7, false, TouTiao.Toutiao);
			CPM = Create(StringTable.StringTable.Get(4202), StringTable.StringTable.Get(4212), DataType.Double, 7, false, TouTiao.Toutiao);
			// From DownloadFinish to the end of the method, no call passes TouTiao.Toutiao. These
			// columns go through the shorter Create overloads, and whatever those overloads use in
			// place of that argument applies to all of them.
			DownloadFinish = Create(StringTable.StringTable.Get(4228), StringTable.StringTable.Get(4260), DataType.Int64);
			Active = Create(StringTable.StringTable.Get(4274), StringTable.StringTable.Get(4290), DataType.Int64);
			Form = Create(StringTable.StringTable.Get(4318), StringTable.StringTable.Get(4330), DataType.Int64);
			Install = Create(StringTable.StringTable.Get(4358), StringTable.StringTable.Get(4376), DataType.Int64);
			Register = Create(StringTable.StringTable.Get(4386), StringTable.StringTable.Get(4406), DataType.Int64);
			Conv = Create(StringTable.StringTable.Get(4434), StringTable.StringTable.Get(4446), DataType.Int64);
			DeepConv = Create(StringTable.StringTable.Get(4456), StringTable.StringTable.Get(4476), DataType.Int64);
			// UpdateTime is the only column typed DataType.Datetime. Its indices, 372 and 396, sit
			// far below the 4084 to 13738 range that every other call draws from, so its strings
			// come from a separate part of the table.
			UpdateTime = Create(StringTable.StringTable.Get(372), StringTable.StringTable.Get(396), DataType.Datetime);
			Share = Create(StringTable.StringTable.Get(4490), StringTable.StringTable.Get(4504), DataType.Int64);
			Comment = Create(StringTable.StringTable.Get(4524), StringTable.StringTable.Get(4542), DataType.Int64);
			Like = Create(StringTable.StringTable.Get(4562), StringTable.StringTable.Get(4574), DataType.Int64);
			Follow = Create(StringTable.StringTable.Get(4594), StringTable.StringTable.Get(4610), DataType.Int64);
			DownloadStart = Create(StringTable.StringTable.Get(4634), StringTable.StringTable.Get(4664), DataType.Int64);
			ClickInstall = Create(StringTable.StringTable.Get(4700), StringTable.StringTable.Get(4728), DataType.Int64);
			// AttributionNextDayOpenCnt is an Int64 count. Its matching cost and ratio columns are
			// created much later as Doubles, so related metrics are not kept together in this
			// sequence. Find a metric's companions by searching the method by name, not by looking
			// nearby.
			AttributionNextDayOpenCnt = Create(StringTable.StringTable.Get(4760), StringTable.StringTable.Get(4814), DataType.Int64);
			GameAddiction = Create(StringTable.StringTable.Get(4842), StringTable.StringTable.Get(4872), DataType.Int64);
			PayCount = Create(StringTable.StringTable.Get(4904), StringTable.StringTable.Get(4924), DataType.Int64);
			LoanCompletion = Create(StringTable.StringTable.Get(4952), StringTable.StringTable.Get(4984), DataType.Int64);
			PreLoanCredit = Create(StringTable.StringTable.Get(5012), StringTable.StringTable.Get(5042), DataType.Int64);
			LoanCredit = Create(StringTable.StringTable.Get(5072), StringTable.StringTable.Get(5096), DataType.Int64);
			// The InApp columns, from InAppUv to InAppOrder, are all plain Int64 with no extra
			// arguments. So is the run of interaction counts that follows, from Phone through
			// CouponSinglePage.
			InAppUv = Create(StringTable.StringTable.Get(5124), StringTable.StringTable.Get(5142), DataType.Int64);
			InAppDetailUv = Create(StringTable.StringTable.Get(5176), StringTable.StringTable.Get(5206), DataType.Int64);
			InAppCart = Create(StringTable.StringTable.Get(5246), StringTable.StringTable.Get(5268), DataType.Int64);
			InAppPay = Create(StringTable.StringTable.Get(5308), StringTable.StringTable.Get(5328), DataType.Int64);
			InAppOrder = Create(StringTable.StringTable.Get(5362), StringTable.StringTable.Get(5386), DataType.Int64);
			Phone = Create(StringTable.StringTable.Get(5420), StringTable.StringTable.Get(5434), DataType.Int64);
			MapSearch = Create(StringTable.StringTable.Get(5466), StringTable.StringTable.Get(5488), DataType.Int64);
			Button = Create(StringTable.StringTable.Get(5516), StringTable.StringTable.Get(5532), DataType.Int64);
			View = Create(StringTable.StringTable.Get(5568), StringTable.StringTable.Get(5580), DataType.Int64);
			Download = Create(StringTable.StringTable.Get(5612), StringTable.StringTable.Get(5632), DataType.Int64);
			Qq = Create(StringTable.StringTable.Get(5660), StringTable.StringTable.Get(5668), DataType.Int64);
			Lottery = Create(StringTable.StringTable.Get(5696), StringTable.StringTable.Get(5714), DataType.Int64);
			Vote = Create(StringTable.StringTable.Get(5738), StringTable.StringTable.Get(5750), DataType.Int64);
			Message = Create(StringTable.StringTable.Get(5774), StringTable.StringTable.Get(5792), DataType.Int64);
			Redirect = Create(StringTable.StringTable.Get(5820), StringTable.StringTable.Get(5840), DataType.Int64);
			Consult = Create(StringTable.StringTable.Get(5868), StringTable.StringTable.Get(5886), DataType.Int64);
			Wechat = Create(StringTable.StringTable.Get(5914), StringTable.StringTable.Get(5930), DataType.Int64);
			PhoneConfirm = Create(StringTable.StringTable.Get(5958), StringTable.StringTable.Get(5986), DataType.Int64);
			PhoneConnect = Create(StringTable.StringTable.Get(6024), StringTable.StringTable.Get(6052), DataType.Int64);
			ConsultEffective = Create(StringTable.StringTable.Get(6090), StringTable.StringTable.Get(6126), DataType.Int64);
			Coupon = Create(StringTable.StringTable.Get(6154), StringTable.StringTable.Get(6170), DataType.Int64);
			CouponSinglePage = Create(StringTable.StringTable.Get(6202), StringTable.StringTable.Get(6238), DataType.Int64);
			TotalPlay = Create(StringTable.StringTable.Get(6268), StringTable.StringTable.Get(6290), DataType.Int64);
			ValidPlay = Create(StringTable.StringTable.Get(6310), StringTable.StringTable.Get(6332), DataType.Int64);
			// TotalPlay, ValidPlay and the four PlayNNFeedBreak columns are separate Int64
			// declarations. Nothing in this method ties them together. Any relation a reader might
			// expect between them, such as the 25 count being at least the 50 count, is not
			// expressed or checked by these definitions.
			Play25FeedBreak = Create(StringTable.StringTable.Get(6356), StringTable.StringTable.Get(6390), DataType.Int64);
			Play50FeedBreak = Create(StringTable.StringTable.Get(6420), StringTable.StringTable.Get(6454), DataType.Int64);
			Play75FeedBreak = Create(StringTable.StringTable.Get(6484), StringTable.StringTable.Get(6518), DataType.Int64);
			Play100FeedBreak = Create(StringTable.StringTable.Get(6548), StringTable.StringTable.Get(6584), DataType.Int64);
			// AveragePlayTimePerPlay is a Double among Int64 play counts and, unlike Cost through
			// CPM, it omits TouTiao.Toutiao. PlayDurationSum, two lines below, stays Int64, so a
			// total of durations is stored as a whole number while the average keeps a fractional
			// part.
			AveragePlayTimePerPlay = Create(StringTable.StringTable.Get(6614), StringTable.StringTable.Get(6662), DataType.Double, 7, false);
			WifiPlay = Create(StringTable.StringTable.Get(6692), StringTable.StringTable.Get(6712), DataType.Int64);
			PlayDurationSum = Create(StringTable.StringTable.Get(6740), StringTable.StringTable.Get(6774), DataType.Int64);
			// The AdvancedCreative click and addition columns are Int64 counts.
			// AdvancedCreativeFormSubmit, which shares the prefix, is created much later, so
			// changing this family means editing both places.
			AdvancedCreativePhoneClick = Create(StringTable.StringTable.Get(6806), StringTable.StringTable.Get(6862), DataType.Int64);
			AdvancedCreativeCounselClick = Create(StringTable.StringTable.Get(6896), StringTable.StringTable.Get(6956), DataType.Int64);
			AdvancedCreativeFormClick = Create(StringTable.StringTable.Get(6990), StringTable.StringTable.Get(7044), DataType.Int64);
			AdvancedCreativeCouponAddition = Create(StringTable.StringTable.Get(7078), StringTable.StringTable.Get(7142), DataType.Int64);
			HomeVisited = Create(StringTable.StringTable.Get(7172), StringTable.StringTable.Get(7198), DataType.Int64);
			IesChallengeClick = Create(StringTable.StringTable.Get(7222), StringTable.StringTable.Get(7260), DataType.Int64);
			IesMusicClick = Create(StringTable.StringTable.Get(7286), StringTable.StringTable.Get(7316), DataType.Int64);
			LocationClick = Create(StringTable.StringTable.Get(7340), StringTable.StringTable.Get(7370), DataType.Int64);
			Shopping = Create(StringTable.StringTable.Get(7396), StringTable.StringTable.Get(7416), DataType.Int64);
			// From ConvCost to ActiveRatio, every column is Double with 7 and false. No column is
			// derived from another here. ConvCost, for example, is declared independently of Cost
			// and Conv, so whatever fills the table must supply its value directly.
			ConvCost = Create(StringTable.StringTable.Get(7444), StringTable.StringTable.Get(7464), DataType.Double, 7, false);
			ConvRatio = Create(StringTable.StringTable.Get(7476), StringTable.StringTable.Get(7498), DataType.Double, 7, false);
			ActiveCost = Create(StringTable.StringTable.Get(7508), StringTable.StringTable.Get(7532), DataType.Double, 7, false);
			RegisterCost = Create(StringTable.StringTable.Get(7562), StringTable.StringTable.Get(7590), DataType.Double, 7, false);
			RegisterRatio = Create(StringTable.StringTable.Get(7602), StringTable.StringTable.Get(7632), DataType.Double, 7, false);
			ShoppingCost = Create(StringTable.StringTable.Get(7642), StringTable.StringTable.Get(7670), DataType.Double, 7, false);
			ShoppingRatio = Create(StringTable.StringTable.Get(7682), StringTable.StringTable.Get(7712), DataType.Double, 7, false);
			DeepConvRatio = Create(StringTable.StringTable.Get(7722), StringTable.StringTable.Get(7752), DataType.Double, 7, false);
			DeepConvCost = Create(StringTable.StringTable.Get(7766), StringTable.StringTable.Get(7794), DataType.Double, 7, false);
			DownloadStartRatio = Create(StringTable.StringTable.Get(7810), StringTable.StringTable.Get(7850), DataType.Double, 7, false);
			DownloadStartCost = Create(StringTable.StringTable.Get(7868), StringTable.StringTable.Get(7906), DataType.Double, 7, false);
			DownloadRatio = Create(StringTable.StringTable.Get(7926), StringTable.StringTable.Get(7956), DataType.Double, 7, false);
			DownloadCost = Create(StringTable.StringTable.Get(7974), StringTable.StringTable.Get(8002), DataType.Double, 7, false);
			InstallCost = Create(StringTable.StringTable.Get(8022), StringTable.StringTable.Get(8048), DataType.Double, 7, false);
			InstallRatio = Create(StringTable.StringTable.Get(8068), StringTable.StringTable.Get(8096), DataType.Double, 7, false);
			ActiveRatio = Create(StringTable.StringTable.Get(8114), StringTable.StringTable.Get(8140), DataType.Double, 7, false);
			// The Attribution block mixes Int64 counts with Double costs and ratios. Each is a
			// standalone Create call, so a count and its matching cost can be given different
			// types or arguments without the other noticing.
			AttributionConvert = Create(StringTable.StringTable.Get(8150), StringTable.StringTable.Get(8190), DataType.Int64);
			AttributionDeepConvert = Create(StringTable.StringTable.Get(8236), StringTable.StringTable.Get(8284), DataType.Int64);
			AttributionConvertCost = Create(StringTable.StringTable.Get(8334), StringTable.StringTable.Get(8382), DataType.Double, 7, false);
			AttributionDeepConvertCost = Create(StringTable.StringTable.Get(8428), StringTable.StringTable.Get(8484), DataType.Double, 7, false);
			AttributionNextDayOpenCost = Create(StringTable.StringTable.Get(8534), StringTable.StringTable.Get(8590), DataType.Double, 7, false);
			AttributionNextDayOpenRatio = Create(StringTable.StringTable.Get(8620), StringTable.StringTable.Get(8678), DataType.Double, 7, false);
			// AttributionWechatLogin30dCount and WechatLoginCount are Int64, but their cost
			// columns come later, near GamePayCount, again splitting a count from its cost within
			// the method.
			AttributionWechatLogin30dCount = Create(StringTable.StringTable.Get(8706), StringTable.StringTable.Get(8770), DataType.Int64);
			WechatLoginCount = Create(StringTable.StringTable.Get(8816), StringTable.StringTable.Get(8852), DataType.Int64);
			// In the group running down to LubanLiveEnterCnt, only LubanLivePayOrderStatCost and
			// LubanLiveGiftAmount are Double. Every other Luban and Live column in it is Int64.
			LubanLivePayOrderStatCost = Create(StringTable.StringTable.Get(8886), StringTable.StringTable.Get(8940), DataType.Double, 7, false);
			LubanLivePayOrderCount = Create(StringTable.StringTable.Get(8976), StringTable.StringTable.Get(9024), DataType.Int64);
			LubanLiveClickProductCnt = Create(StringTable.StringTable.Get(9058), StringTable.StringTable.Get(9110), DataType.Int64);
			LubanLiveSlidecartClickCnt = Create(StringTable.StringTable.Get(9148), StringTable.StringTable.Get(9204), DataType.Int64);
			LubanLiveGiftAmount = Create(StringTable.StringTable.Get(9244), StringTable.StringTable.Get(9286), DataType.Double, 7, false);
			LubanLiveGiftCnt = Create(StringTable.StringTable.Get(9324), StringTable.StringTable.Get(9360), DataType.Int64);
			LubanLiveShareCnt = Create(StringTable.StringTable.Get(9396), StringTable.StringTable.Get(9434), DataType.Int64);
			LubanLiveCommentCnt = Create(StringTable.StringTable.Get(9468), StringTable.StringTable.Get(9510), DataType.Int64);
			LiveFansClubJoinCnt = Create(StringTable.StringTable.Get(9544), StringTable.StringTable.Get(9586), DataType.Int64);
			LubanLiveFollowCnt = Create(StringTable.StringTable.Get(9624), StringTable.StringTable.Get(9664), DataType.Int64);
			LiveWatchOneMinuteCount = Create(StringTable.StringTable.Get(9698), StringTable.StringTable.Get(9748), DataType.Int64);
			LubanLiveEnterCnt = Create(StringTable.StringTable.Get(9792), StringTable.StringTable.Get(9830), DataType.Int64);
			// LubanOrderRoi and LubanOrderStatAmount are Double while LubanOrderCnt is Int64. This
			// follows the same rule as elsewhere: money and ratio-like values get the Double
			// arguments, counts do not.
			LubanOrderRoi = Create(StringTable.StringTable.Get(9864), StringTable.StringTable.Get(9894), DataType.Double, 7, false);
			LubanOrderStatAmount = Create(StringTable.StringTable.Get(9926), StringTable.StringTable.Get(9970), DataType.Double, 7, false);
			LubanOrderCnt = Create(StringTable.StringTable.Get(10004), StringTable.StringTable.Get(10034), DataType.Int64);
			PoiAddressClick = Create(StringTable.StringTable.Get(10066), StringTable.StringTable.Get(10100), DataType.Int64);
			PoiCollect = Create(StringTable.StringTable.Get(10134), StringTable.StringTable.Get(10158), DataType.Int64);
			RedirectToShop = Create(StringTable.StringTable.Get(10188), StringTable.StringTable.Get(10220), DataType.Int64);
			// AttributionGamePay7dCount is created before its cost, while GamePayCost below comes
			// before GamePayCount. Declaration order is not consistent between pairs, so do not
			// rely on a count always preceding its cost.
			AttributionGamePay7dCount = Create(StringTable.StringTable.Get(10250), StringTable.StringTable.Get(10304), DataType.Int64);
			AttributionGamePay7dCost = Create(StringTable.StringTable.Get(10350), StringTable.StringTable.Get(10402), DataType.Double, 7, false);
			AttributionActivePay7dPerCount = Create(StringTable.StringTable.Get(10448), StringTable.StringTable.Get(10512), DataType.Int64);
			// From GameAddictionCost down to AttributionWechatPay30dRoi, every line except
			// GamePayCount, WechatFirstPayCount and AttributionWechatFirstPay30dCount is a Double
			// with 7 and false.
			GameAddictionCost = Create(StringTable.StringTable.Get(10562), StringTable.StringTable.Get(10600), DataType.Double, 7, false);
			GameAddictionRation = Create(StringTable.StringTable.Get(10634), StringTable.StringTable.Get(10676), DataType.Double, 7, false);
			ActivePayCost = Create(StringTable.StringTable.Get(10708), StringTable.StringTable.Get(10738), DataType.Double, 7, false);
			ActivePayRatio = Create(StringTable.StringTable.Get(10772), StringTable.StringTable.Get(10804), DataType.Double, 7, false);
			LoanCompletionCost = Create(StringTable.StringTable.Get(10836), StringTable.StringTable.Get(10876), DataType.Double, 7, false);
			LoanCompletionRatio = Create(StringTable.StringTable.Get(10906), StringTable.StringTable.Get(10948), DataType.Double, 7, false);
			PreLoanCreditCost = Create(StringTable.StringTable.Get(10976), StringTable.StringTable.Get(11014), DataType.Double, 7, false);
			LoanCreditCost = Create(StringTable.StringTable.Get(11046), StringTable.StringTable.Get(11078), DataType.Double, 7, false);
			LoanCreditRatio = Create(StringTable.StringTable.Get(11108), StringTable.StringTable.Get(11142), DataType.Double, 7, false);
			GamePayCost = Create(StringTable.StringTable.Get(11170), StringTable.StringTable.Get(11196), DataType.Double, 7, false);
			GamePayCount = Create(StringTable.StringTable.Get(11226), StringTable.StringTable.Get(11254), DataType.Int64);
			WechatLoginCost = Create(StringTable.StringTable.Get(11284), StringTable.StringTable.Get(11318), DataType.Double, 7, false);
			AttributionWechatLogin30dCost = Create(StringTable.StringTable.Get(11354), StringTable.StringTable.Get(11416), DataType.Double, 7, false);
			WechatFirstPayCount = Create(StringTable.StringTable.Get(11464), StringTable.StringTable.Get(11506), DataType.Int64);
			AttributionWechatFirstPay30dCount = Create(StringTable.StringTable.Get(11544), StringTable.StringTable.Get(11614), DataType.Int64);
			WechatFirstPayCost = Create(StringTable.StringTable.Get(11664), StringTable.StringTable.Get(11704), DataType.Double, 7, false);
			AttributionWechatFirstPay30dCost = Create(StringTable.StringTable.Get(11744), StringTable.StringTable.Get(11812), DataType.Double, 7, false);
			WechatFirstPayRatio = Create(StringTable.StringTable.Get(11864), StringTable.StringTable.Get(11906), DataType.Double, 7, false);
			AttributionWechatFirstPay30dRatio = Create(StringTable.StringTable.Get(11944), StringTable.StringTable.Get(12014), DataType.Double, 7, false);
			WechatPayAmount = Create(StringTable.StringTable.Get(12064), StringTable.StringTable.Get(12098), DataType.Double, 7, false);
			AttributionWechatPay30dAmount = Create(StringTable.StringTable.Get(12138), StringTable.StringTable.Get(12200), DataType.Double, 7, false);
			AttributionWechatPay30dRoi = Create(StringTable.StringTable.Get(12252), StringTable.StringTable.Get(12308), DataType.Double, 7, false);
			// PhoneEffective is an Int64 count that stands apart from Phone, PhoneConfirm and
			// PhoneConnect created earlier. Each is its own column with its own pair of string
			// indices.
			PhoneEffective = Create(StringTable.StringTable.Get(12350), StringTable.StringTable.Get(12382), DataType.Int64);
			// ValidPlayCost, ValidPlayRatio, WifiPlayRatio and PlayOverRatio are the Double
			// counterparts of the play counts defined earlier. They repeat the 7 and false
			// arguments used by every Double column in the method.
			ValidPlayCost = Create(StringTable.StringTable.Get(12422), StringTable.StringTable.Get(12452), DataType.Double, 7, false);
			ValidPlayRatio = Create(StringTable.StringTable.Get(12478), StringTable.StringTable.Get(12510), DataType.Double, 7, false);
			WifiPlayRatio = Create(StringTable.StringTable.Get(12534), StringTable.StringTable.Get(12564), DataType.Double, 7, false);
			PlayOverRatio = Create(StringTable.StringTable.Get(12594), StringTable.StringTable.Get(12624), DataType.Double, 7, false);
			// The Int64 columns from AdvancedCreativeFormSubmit to ClickCallDy count card, message
			// and click actions. Like the other counts, they take no extra arguments.
			AdvancedCreativeFormSubmit = Create(StringTable.StringTable.Get(12644), StringTable.StringTable.Get(12700), DataType.Int64);
			CardShow = Create(StringTable.StringTable.Get(12730), StringTable.StringTable.Get(12750), DataType.Int64);
			MessageAction = Create(StringTable.StringTable.Get(12774), StringTable.StringTable.Get(12804), DataType.Int64);
			ClickLandingPage = Create(StringTable.StringTable.Get(12824), StringTable.StringTable.Get(12860), DataType.Int64);
			ClickShopwindow = Create(StringTable.StringTable.Get(12886), StringTable.StringTable.Get(12920), DataType.Int64);
			ClickWebsite = Create(StringTable.StringTable.Get(12952), StringTable.StringTable.Get(12980), DataType.Int64);
			ClickDownload = Create(StringTable.StringTable.Get(13030), StringTable.StringTable.Get(13060), DataType.Int64);
			ClickCallDy = Create(StringTable.StringTable.Get(13092), StringTable.StringTable.Get(13118), DataType.Int64);
			// LiveComponentClickCount, LiveComponentClickCost and LiveComponentClickRate form a
			// count, cost and rate trio declared together. Only the count is Int64; the cost and
			// rate are Double.
			LiveComponentClickCount = Create(StringTable.StringTable.Get(13152), StringTable.StringTable.Get(13202), DataType.Int64);
			LiveComponentClickCost = Create(StringTable.StringTable.Get(13240), StringTable.StringTable.Get(13288), DataType.Double, 7, false);
			LiveComponentClickRate = Create(StringTable.StringTable.Get(13328), StringTable.StringTable.Get(13376), DataType.Double, 7, false);
			// The method ends with five Int64 counts, ApprovalCount through
			// SubmitCertificationCount. Its last second index, 13692, is just below the 13730 and
			// 13738 taken by Display and Click at the top, so all the string indices fall within
			// that range apart from UpdateTime's.
			ApprovalCount = Create(StringTable.StringTable.Get(13414), StringTable.StringTable.Get(13444), DataType.Int64);
			FirstRentalOrderCount = Create(StringTable.StringTable.Get(13462), StringTable.StringTable.Get(13508), DataType.Int64);
			FirstOrderCount = Create(StringTable.StringTable.Get(13526), StringTable.StringTable.Get(13560), DataType.Int64);
			CommuteFirstPayCount = Create(StringTable.StringTable.Get(13578), StringTable.StringTable.Get(13622), DataType.Int64);
			SubmitCertificationCount = Create(StringTable.StringTable.Get(13640), StringTable.StringTable.Get(13692), DataType.Int64);
		}
	}
}
