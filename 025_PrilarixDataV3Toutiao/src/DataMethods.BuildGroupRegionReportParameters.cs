/*
 * Turns one RegionReport record into two ParameterArray field sets keyed by TouTiao column names.
 * The out set holds the group's identity: account id, group id and name. The returned set holds
 * the region-level row: region, date parts, device and display values, raw counters, and derived
 * cost and ratio fields. Every derived field is built by passing a pair of the record's own
 * counters to CalHelper.GetExcept or CalHelper.GetExcepts, so the row depends only on the values
 * already in the record.
 */
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;

namespace Prilarix.Data.V3.Toutiao
{
	public partial class DataMethods
	{
		/// <summary>
		/// Maps a single report record to a group set in o and returns the region row. Both sets
		/// carry c.GroupId, which lets a caller link the region row back to its group. No field of
		/// c is checked for null or zero before use, so the record's values pass straight into
		/// ParameterArray.Add and CalHelper.
		/// </summary>
		private ParameterArray BuildGroupRegionReportParameters(RegionReport c, out ParameterArray o)
		{
			// Group set, keyed by TouTiao.GroupList columns rather than the GroupRegionReport
			// columns used for the returned row.
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(TouTiao.GroupList.AccountId, c.AccountId);
			parameterArray.Add(TouTiao.GroupList.GroupId, c.GroupId);
			parameterArray.Add(TouTiao.GroupList.GroupName, c.GroupName);
			// o is filled here, before the date is parsed and before any derived value is
			// computed, so it never depends on the date or the metric fields.
			o = parameterArray;
			// Tools.GetDate turns c.Date into an MDate, so one input value supplies all four date
			// columns below (Year, Month, Day, Week).
			MDate date = Tools.GetDate(c.Date);
			// Region row. From here on each Add takes either a value copied from c or a value
			// derived from a pair of c's counters.
			ParameterArray parameterArray2 = new ParameterArray();
			parameterArray2.Add(TouTiao.GroupRegionReport.RegionCode, c.RegionCode);
			parameterArray2.Add(TouTiao.GroupRegionReport.GroupId, c.GroupId);
			parameterArray2.Add(TouTiao.GroupRegionReport.ProvinceName, c.ProvinceName);
			parameterArray2.Add(TouTiao.GroupRegionReport.CityName, c.CityName);
			// The four date columns all come from the single MDate above, so they always stay
			// consistent with one another.
			parameterArray2.Add(TouTiao.GroupRegionReport.Year, date.Year);
			parameterArray2.Add(TouTiao.GroupRegionReport.Month, date.Month);
			parameterArray2.Add(TouTiao.GroupRegionReport.Day, date.Day);
			parameterArray2.Add(TouTiao.GroupRegionReport.Week, date.Week);
			parameterArray2.Add(TouTiao.GroupRegionReport.Device, c.Device);
			parameterArray2.Add(TouTiao.GroupRegionReport.Display, c.Display);
			parameterArray2.Add(TouTiao.GroupRegionReport.Click, c.Click);
			parameterArray2.Add(TouTiao.GroupRegionReport.Cost, c.Cost);
			// CTR pairs Click with Display through GetExcepts. Most "Ratio" and "Rate" keys below
			// follow this pattern with a counter and a base count, while "Cost" keys pass c.Cost
			// first to GetExcept.
			parameterArray2.Add(TouTiao.GroupRegionReport.CTR, CalHelper.GetExcepts(c.Click, c.Display));
			// CPC gives Cost with Click as its base. A record with zero clicks still reaches
			// CalHelper unchanged, because this method adds no guard.
			parameterArray2.Add(TouTiao.GroupRegionReport.CPC, CalHelper.GetExcept(c.Cost, c.Click));
			// CPM scales the cost before passing it. For example, Cost 50 and Display 10000 reach
			// GetExcept as 50000.0 and 10000.
			parameterArray2.Add(TouTiao.GroupRegionReport.CPM, CalHelper.GetExcept(c.Cost * 1000.0, c.Display));
			parameterArray2.Add(TouTiao.GroupRegionReport.Conv, c.Conv);
			// Conversion, deep-conversion, download, install, activation and registration costs
			// all take Cost as the first argument and the matching counter as the base.
			parameterArray2.Add(TouTiao.GroupRegionReport.ConvCost, CalHelper.GetExcept(c.Cost, c.Conv));
			parameterArray2.Add(TouTiao.GroupRegionReport.ConvRatio, CalHelper.GetExcepts(c.Conv, c.Click));
			parameterArray2.Add(TouTiao.GroupRegionReport.DeepConv, c.DeepConv);
			parameterArray2.Add(TouTiao.GroupRegionReport.DeepConvCost, CalHelper.GetExcept(c.Cost, c.DeepConv));
			parameterArray2.Add(TouTiao.GroupRegionReport.DeepConvRatio, CalHelper.GetExcepts(c.DeepConv, c.Click));
			// The attribution counters are copied unchanged here. Their cost fields are derived
			// further down, at AttributionConvertCost and AttributionDeepConvertCost.
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionConvert, c.AttributionConvert);
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionDeepConvert, c.AttributionDeepConvert);
			parameterArray2.Add(TouTiao.GroupRegionReport.DownloadStart, c.DownloadStart);
			parameterArray2.Add(TouTiao.GroupRegionReport.DownloadStartCost, CalHelper.GetExcept(c.Cost, c.DownloadStart));
			parameterArray2.Add(TouTiao.GroupRegionReport.DownloadStartRatio, CalHelper.GetExcepts(c.DownloadStart, c.Click));
			parameterArray2.Add(TouTiao.GroupRegionReport.DownloadFinish, c.DownloadFinish);
			parameterArray2.Add(TouTiao.GroupRegionReport.DownloadCost, CalHelper.GetExcept(c.Cost, c.DownloadFinish));
			parameterArray2.Add(TouTiao.GroupRegionReport.DownloadRatio, CalHelper.GetExcepts(c.DownloadFinish, c.Click));
			parameterArray2.Add(TouTiao.GroupRegionReport.ClickInstall, c.ClickInstall);
			// The Install column is filled from c.InstallFinish, and InstallCost and InstallRatio
			// use that same counter.
			parameterArray2.Add(TouTiao.GroupRegionReport.Install, c.InstallFinish);
			parameterArray2.Add(TouTiao.GroupRegionReport.InstallCost, CalHelper.GetExcept(c.Cost, c.InstallFinish));
			parameterArray2.Add(TouTiao.GroupRegionReport.InstallRatio, CalHelper.GetExcepts(c.InstallFinish, c.Click));
			parameterArray2.Add(TouTiao.GroupRegionReport.Active, c.Active);
			parameterArray2.Add(TouTiao.GroupRegionReport.ActiveCost, CalHelper.GetExcept(c.Cost, c.Active));
			parameterArray2.Add(TouTiao.GroupRegionReport.ActiveRatio, CalHelper.GetExcepts(c.Active, c.Click));
			parameterArray2.Add(TouTiao.GroupRegionReport.Register, c.Register);
			parameterArray2.Add(TouTiao.GroupRegionReport.RegisterCost, CalHelper.GetExcept(c.Cost, c.Register));
			parameterArray2.Add(TouTiao.GroupRegionReport.RegisterRatio, CalHelper.GetExcepts(c.Register, c.Click));
			// The next-day open count is copied here, and its cost and ratio are derived further
			// down. The ratio is taken against Active, not against Click.
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionNextDayOpenCnt, c.AttributionNextDayOpenCnt);
			parameterArray2.Add(TouTiao.GroupRegionReport.GameAddiction, c.GameAddiction);
			parameterArray2.Add(TouTiao.GroupRegionReport.PayCount, c.PayCount);
			parameterArray2.Add(TouTiao.GroupRegionReport.LoanCompletion, c.LoanCompletion);
			parameterArray2.Add(TouTiao.GroupRegionReport.PreLoanCredit, c.PreLoanCredit);
			parameterArray2.Add(TouTiao.GroupRegionReport.LoanCredit, c.LoanCredit);
			parameterArray2.Add(TouTiao.GroupRegionReport.InAppUv, c.InAppUv);
			parameterArray2.Add(TouTiao.GroupRegionReport.InAppDetailUv, c.InAppDetailUv);
			parameterArray2.Add(TouTiao.GroupRegionReport.InAppCart, c.InAppCart);
			parameterArray2.Add(TouTiao.GroupRegionReport.InAppPay, c.InAppPay);
			parameterArray2.Add(TouTiao.GroupRegionReport.InAppOrder, c.InAppOrder);
			parameterArray2.Add(TouTiao.GroupRegionReport.Phone, c.Phone);
			parameterArray2.Add(TouTiao.GroupRegionReport.Form, c.Form);
			parameterArray2.Add(TouTiao.GroupRegionReport.MapSearch, c.MapSearch);
			parameterArray2.Add(TouTiao.GroupRegionReport.Button, c.Button);
			parameterArray2.Add(TouTiao.GroupRegionReport.View, c.View);
			parameterArray2.Add(TouTiao.GroupRegionReport.Download, c.Download);
			parameterArray2.Add(TouTiao.GroupRegionReport.Qq, c.Qq);
			parameterArray2.Add(TouTiao.GroupRegionReport.Lottery, c.Lottery);
			parameterArray2.Add(TouTiao.GroupRegionReport.Vote, c.Vote);
			parameterArray2.Add(TouTiao.GroupRegionReport.Message, c.Message);
			parameterArray2.Add(TouTiao.GroupRegionReport.Redirect, c.Redirect);
			parameterArray2.Add(TouTiao.GroupRegionReport.Consult, c.Consult);
			parameterArray2.Add(TouTiao.GroupRegionReport.Wechat, c.Wechat);
			parameterArray2.Add(TouTiao.GroupRegionReport.PhoneConfirm, c.PhoneConfirm);
			parameterArray2.Add(TouTiao.GroupRegionReport.PhoneConnect, c.PhoneConnect);
			parameterArray2.Add(TouTiao.GroupRegionReport.ConsultEffective, c.ConsultEffective);
			parameterArray2.Add(TouTiao.GroupRegionReport.Coupon, c.Coupon);
			parameterArray2.Add(TouTiao.GroupRegionReport.CouponSinglePage, c.CouponSinglePage);
			parameterArray2.Add(TouTiao.GroupRegionReport.TotalPlay, c.TotalPlay);
			parameterArray2.Add(TouTiao.GroupRegionReport.ValidPlay, c.ValidPlay);
			parameterArray2.Add(TouTiao.GroupRegionReport.Play25FeedBreak, c.Play25FeedBreak);
			parameterArray2.Add(TouTiao.GroupRegionReport.Play50FeedBreak, c.Play50FeedBreak);
			parameterArray2.Add(TouTiao.GroupRegionReport.Play75FeedBreak, c.Play75FeedBreak);
			parameterArray2.Add(TouTiao.GroupRegionReport.Play100FeedBreak, c.Play100FeedBreak);
			parameterArray2.Add(TouTiao.GroupRegionReport.AveragePlayTimePerPlay, c.AveragePlayTimePerPlay);
			parameterArray2.Add(TouTiao.GroupRegionReport.WifiPlay, c.WifiPlay);
			parameterArray2.Add(TouTiao.GroupRegionReport.PlayDurationSum, c.PlayDurationSum);
			parameterArray2.Add(TouTiao.GroupRegionReport.AdvancedCreativePhoneClick, c.AdvancedCreativePhoneClick);
			parameterArray2.Add(TouTiao.GroupRegionReport.AdvancedCreativeCounselClick, c.AdvancedCreativeCounselClick);
			parameterArray2.Add(TouTiao.GroupRegionReport.AdvancedCreativeFormClick, c.AdvancedCreativeFormClick);
			parameterArray2.Add(TouTiao.GroupRegionReport.AdvancedCreativeCouponAddition, c.AdvancedCreativeCouponAddition);
			parameterArray2.Add(TouTiao.GroupRegionReport.Share, c.Share);
			parameterArray2.Add(TouTiao.GroupRegionReport.Comment, c.Comment);
			parameterArray2.Add(TouTiao.GroupRegionReport.Like, c.Like);
			parameterArray2.Add(TouTiao.GroupRegionReport.Follow, c.Follow);
			parameterArray2.Add(TouTiao.GroupRegionReport.HomeVisited, c.HomeVisited);
			parameterArray2.Add(TouTiao.GroupRegionReport.IesChallengeClick, c.IesChallengeClick);
			parameterArray2.Add(TouTiao.GroupRegionReport.IesMusicClick, c.IesMusicClick);
			parameterArray2.Add(TouTiao.GroupRegionReport.LocationClick, c.LocationClick);
			parameterArray2.Add(TouTiao.GroupRegionReport.Shopping, c.Shopping);
			// From this point, "Cost" keys keep pairing c.Cost with each counter, but the ratio
			// keys mix GetExcept and GetExcepts.
			parameterArray2.Add(TouTiao.GroupRegionReport.ShoppingCost, CalHelper.GetExcept(c.Cost, c.Shopping));
			// ShoppingRatio uses GetExcept with an explicit ×100 on the counter, not GetExcepts.
			// For example, Shopping 3 and Click 200 reach CalHelper as 300 and 200.
			parameterArray2.Add(TouTiao.GroupRegionReport.ShoppingRatio, CalHelper.GetExcept(c.Shopping * 100, c.Click));
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionConvertCost, CalHelper.GetExcept(c.Cost, c.AttributionConvert));
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionDeepConvertCost, CalHelper.GetExcept(c.Cost, c.AttributionDeepConvert));
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionNextDayOpenCost, CalHelper.GetExcept(c.Cost, c.AttributionNextDayOpenCnt));
			// Same ×100-with-GetExcept form as ShoppingRatio, but the base is Active. For example,
			// 40 next-day opens with 500 activations pass 4000 and 500.
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionNextDayOpenRatio, CalHelper.GetExcept(c.AttributionNextDayOpenCnt * 100, c.Active));
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionWechatLogin30dCount, c.AttributionWechatLogin30dCount);
			parameterArray2.Add(TouTiao.GroupRegionReport.WechatLoginCount, c.WechatLoginCount);
			// LubanLivePayOrderStatCost is copied from c as received, not derived from c.Cost like
			// the other cost keys.
			parameterArray2.Add(TouTiao.GroupRegionReport.LubanLivePayOrderStatCost, c.LubanLivePayOrderStatCost);
			parameterArray2.Add(TouTiao.GroupRegionReport.LubanLivePayOrderCount, c.LubanLivePayOrderCount);
			parameterArray2.Add(TouTiao.GroupRegionReport.LubanLiveClickProductCnt, c.LubanLiveClickProductCnt);
			parameterArray2.Add(TouTiao.GroupRegionReport.LubanLiveSlidecartClickCnt, c.LubanLiveSlidecartClickCnt);
			parameterArray2.Add(TouTiao.GroupRegionReport.LubanLiveGiftAmount, c.LubanLiveGiftAmount);
			parameterArray2.Add(TouTiao.GroupRegionReport.LubanLiveGiftCnt, c.LubanLiveGiftCnt);
			parameterArray2.Add(TouTiao.GroupRegionReport.LubanLiveShareCnt, c.LubanLiveShareCnt);
			parameterArray2.Add(TouTiao.GroupRegionReport.LubanLiveCommentCnt, c.LubanLiveCommentCnt);
			parameterArray2.Add(TouTiao.GroupRegionReport.LiveFansClubJoinCnt, c.LiveFansClubJoinCnt);
			parameterArray2.Add(TouTiao.GroupRegionReport.LubanLiveFollowCnt, c.LubanLiveFollowCnt);
			parameterArray2.Add(TouTiao.GroupRegionReport.LiveWatchOneMinuteCount, c.LiveWatchOneMinuteCount);
			parameterArray2.Add(TouTiao.GroupRegionReport.LubanLiveEnterCnt, c.LubanLiveEnterCnt);
			// The Luban ROI, amount and count are stored as they come in the record. This method
			// computes no Luban value itself.
			parameterArray2.Add(TouTiao.GroupRegionReport.LubanOrderRoi, c.LubanOrderRoi);
			parameterArray2.Add(TouTiao.GroupRegionReport.LubanOrderStatAmount, c.LubanOrderStatAmount);
			parameterArray2.Add(TouTiao.GroupRegionReport.LubanOrderCnt, c.LubanOrderCnt);
			parameterArray2.Add(TouTiao.GroupRegionReport.PoiAddressClick, c.PoiAddressClick);
			parameterArray2.Add(TouTiao.GroupRegionReport.PoiCollect, c.PoiCollect);
			parameterArray2.Add(TouTiao.GroupRegionReport.RedirectToShop, c.RedirectToShop);
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionGamePay7dCount, c.AttributionGamePay7dCount);
			// Game-pay cost over seven days uses the attribution count as its base, while
			// AttributionActivePay7dPerCount on the next line is copied unchanged.
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionGamePay7dCost, CalHelper.GetExcept(c.Cost, c.AttributionGamePay7dCount));
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionActivePay7dPerCount, c.AttributionActivePay7dPerCount);
			parameterArray2.Add(TouTiao.GroupRegionReport.GameAddictionCost, CalHelper.GetExcept(c.Cost, c.GameAddiction));
			parameterArray2.Add(TouTiao.GroupRegionReport.GameAddictionRation, CalHelper.GetExcepts(c.GameAddiction, c.Active));
			// ActivePayCost and ActivePayRatio are based on c.PayCount, and the ratio takes Active
			// as its base.
			parameterArray2.Add(TouTiao.GroupRegionReport.ActivePayCost, CalHelper.GetExcept(c.Cost, c.PayCount));
			parameterArray2.Add(TouTiao.GroupRegionReport.ActivePayRatio, CalHelper.GetExcepts(c.PayCount, c.Active));
			parameterArray2.Add(TouTiao.GroupRegionReport.LoanCompletionCost, CalHelper.GetExcept(c.Cost, c.LoanCompletion));
			// The loan fields are chained. LoanCompletionRatio is taken against Register, and
			// LoanCreditRatio on a later line is taken against LoanCompletion. PreLoanCredit gets
			// a cost but no ratio.
			parameterArray2.Add(TouTiao.GroupRegionReport.LoanCompletionRatio, CalHelper.GetExcepts(c.LoanCompletion, c.Register));
			parameterArray2.Add(TouTiao.GroupRegionReport.PreLoanCreditCost, CalHelper.GetExcept(c.Cost, c.PreLoanCredit));
			parameterArray2.Add(TouTiao.GroupRegionReport.LoanCreditCost, CalHelper.GetExcept(c.Cost, c.LoanCredit));
			parameterArray2.Add(TouTiao.GroupRegionReport.LoanCreditRatio, CalHelper.GetExcepts(c.LoanCredit, c.LoanCompletion));
			// GamePayCost is added before GamePayCount, and both read the same c.GamePayCount.
			parameterArray2.Add(TouTiao.GroupRegionReport.GamePayCost, CalHelper.GetExcept(c.Cost, c.GamePayCount));
			parameterArray2.Add(TouTiao.GroupRegionReport.GamePayCount, c.GamePayCount);
			parameterArray2.Add(TouTiao.GroupRegionReport.WechatLoginCost, CalHelper.GetExcept(c.Cost, c.WechatLoginCount));
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionWechatLogin30dCost, CalHelper.GetExcept(c.Cost, c.AttributionWechatLogin30dCount));
			parameterArray2.Add(TouTiao.GroupRegionReport.WechatFirstPayCount, c.WechatFirstPayCount);
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionWechatFirstPay30dCount, c.AttributionWechatFirstPay30dCount);
			parameterArray2.Add(TouTiao.GroupRegionReport.WechatFirstPayCost, CalHelper.GetExcept(c.Cost, c.WechatFirstPayCount));
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionWechatFirstPay30dCost, CalHelper.GetExcept(c.Cost, c.AttributionWechatFirstPay30dCount));
			// The WeChat first-pay ratios are taken against the matching login counts. The plain
			// pay count uses WechatLoginCount, and the 30-day count uses
			// AttributionWechatLogin30dCount.
			parameterArray2.Add(TouTiao.GroupRegionReport.WechatFirstPayRatio, CalHelper.GetExcepts(c.WechatFirstPayCount, c.WechatLoginCount));
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionWechatFirstPay30dRatio, CalHelper.GetExcepts(c.AttributionWechatFirstPay30dCount, c.AttributionWechatLogin30dCount));
			parameterArray2.Add(TouTiao.GroupRegionReport.WechatPayAmount, c.WechatPayAmount);
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionWechatPay30dAmount, c.AttributionWechatPay30dAmount);
			// This ROI reverses the cost pattern: the 30-day pay amount is the first argument and
			// c.Cost is the base.
			parameterArray2.Add(TouTiao.GroupRegionReport.AttributionWechatPay30dRoi, CalHelper.GetExcept(c.AttributionWechatPay30dAmount, c.Cost));
			parameterArray2.Add(TouTiao.GroupRegionReport.PhoneEffective, c.PhoneEffective);
			parameterArray2.Add(TouTiao.GroupRegionReport.ValidPlayCost, CalHelper.GetExcept(c.Cost, c.ValidPlay));
			// ValidPlayRatio uses Display as its base. WifiPlayRatio and PlayOverRatio on the next
			// lines use TotalPlay instead.
			parameterArray2.Add(TouTiao.GroupRegionReport.ValidPlayRatio, CalHelper.GetExcepts(c.ValidPlay, c.Display));
			parameterArray2.Add(TouTiao.GroupRegionReport.WifiPlayRatio, CalHelper.GetExcepts(c.WifiPlay, c.TotalPlay));
			parameterArray2.Add(TouTiao.GroupRegionReport.PlayOverRatio, CalHelper.GetExcepts(c.ValidPlay, c.TotalPlay));
			// From here to the live-component fields, the card, message and click counters are
			// copied without any derived fields.
			parameterArray2.Add(TouTiao.GroupRegionReport.AdvancedCreativeFormSubmit, c.AdvancedCreativeFormSubmit);
			parameterArray2.Add(TouTiao.GroupRegionReport.CardShow, c.CardShow);
			parameterArray2.Add(TouTiao.GroupRegionReport.MessageAction, c.MessageAction);
			parameterArray2.Add(TouTiao.GroupRegionReport.ClickLandingPage, c.ClickLandingPage);
			parameterArray2.Add(TouTiao.GroupRegionReport.ClickShopwindow, c.ClickShopwindow);
			parameterArray2.Add(TouTiao.GroupRegionReport.ClickWebsite, c.ClickWebsite);
			parameterArray2.Add(TouTiao.GroupRegionReport.ClickDownload, c.ClickDownload);
			parameterArray2.Add(TouTiao.GroupRegionReport.ClickCallDy, c.ClickCallDy);
			// The live-component click count gets a cost from c.Cost and a rate against Click,
			// following the same pattern as CPC and CTR.
			parameterArray2.Add(TouTiao.GroupRegionReport.LiveComponentClickCount, c.LiveComponentClickCount);
			parameterArray2.Add(TouTiao.GroupRegionReport.LiveComponentClickCost, CalHelper.GetExcept(c.Cost, c.LiveComponentClickCount));
			parameterArray2.Add(TouTiao.GroupRegionReport.LiveComponentClickRate, CalHelper.GetExcepts(c.LiveComponentClickCount, c.Click));
			// The approval, rental-order, first-order, commute-pay and certification counters are
			// copied unchanged, with no derived fields.
			parameterArray2.Add(TouTiao.GroupRegionReport.ApprovalCount, c.ApprovalCount);
			parameterArray2.Add(TouTiao.GroupRegionReport.FirstRentalOrderCount, c.FirstRentalOrderCount);
			parameterArray2.Add(TouTiao.GroupRegionReport.FirstOrderCount, c.FirstOrderCount);
			parameterArray2.Add(TouTiao.GroupRegionReport.CommuteFirstPayCount, c.CommuteFirstPayCount);
			parameterArray2.Add(TouTiao.GroupRegionReport.SubmitCertificationCount, c.SubmitCertificationCount);
			// Only the region row is returned. The group set reaches the caller solely through o.
			return parameterArray2;
		}
	}
}
