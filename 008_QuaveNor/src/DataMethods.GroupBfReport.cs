/*
 * Turns feed ad-group and creative models into database parameter rows and writes them in batches
 * through the connection that GetFeedCon returns for the given Auth. Group settings are split into
 * several row sets at once: a group list row, a group row, optional bid-optimisation rows and
 * optional targeting rows. Hash values built from serialized sub-objects tie those dependent rows
 * together. For daily group reports, each model yields a group list row and a report row whose
 * rate and cost-per-result columns are derived from its counts. The batch methods insert the list
 * rows first and write the detail rows only if that statement succeeds, otherwise returning -1.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data;
using Prilarix.Data.V3;
using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// 百度信息流数据库访问方法
    /// </summary>
    public partial class DataMethods : IDataMethods
    {
		/// <summary>
		/// Builds every parameter set for one group in a single pass: the return value holds the
		/// group row, and the out arrays hold the list row plus optional bid-optimisation and
		/// targeting rows. nullToDelete is passed to each Add on the list, group and OCPC-list rows
		/// and to the first targeting fields. It is not passed to the OCPC setting fields or the
		/// audience fields, which use Add's default.
		/// </summary>
		private Parameter[] GroupComm_BuildInfo(Auth auth, Model.GroupBfInfo info
			, out Parameter[] groupListParams1
			, out Parameter[] groupOcpcSettingParams1
			, out Parameter[] groupOcpcListParams1, out Parameter[] groupTargetingParams1
			, out Parameter[] groupTargetingParams2
			, bool nullToDelete = false)
        {
			// All out arrays start as null because later branches assign only some of them, so
			// callers must null-check each one before use.
			groupListParams1 = null;
			groupOcpcSettingParams1 = null;
			groupOcpcListParams1 = null;
			groupTargetingParams1 = null;
			groupTargetingParams2 = null;

			// One ParameterArray is reused for the list row and then the group row; ToArray takes
			// the list row out before Clear empties the builder.
			var pa = new ParameterArray();
			pa.Add(FeedBaiduFeed.GroupList.PlanId, info.PlanId, nullToDelete);
			pa.Add(FeedBaiduFeed.GroupList.GroupId, info.GroupId, nullToDelete);
			pa.Add(FeedBaiduFeed.GroupList.GroupName, info.GroupName, nullToDelete);
			groupListParams1 = pa.ToArray();
			pa.Clear();

			
			pa.Add(FeedBaiduFeed.Group.GroupId, info.GroupId, nullToDelete);
			pa.Add(FeedBaiduFeed.Group.Ftypes, info.Ftypes, nullToDelete);
			pa.Add(FeedBaiduFeed.Group.Producttypes, info.Producttypes, nullToDelete);
			pa.Add(FeedBaiduFeed.Group.Pause, info.Pause, nullToDelete);
			pa.Add(FeedBaiduFeed.Group.Status, info.Status, nullToDelete);
			pa.Add(FeedBaiduFeed.Group.Bidtype, info.Bidtype, nullToDelete);
			pa.Add(FeedBaiduFeed.Group.Bid, info.Bid, nullToDelete);
			pa.Add(FeedBaiduFeed.Group.AutoOpt, info.AutoOpt, nullToDelete);
			// AutoOpt has already been added as null at this point, and it is then replaced with
			// an empty object so the two field reads below cannot throw. The caller's info object
			// is changed as a result.
			if (info.AutoOpt == null)
				info.AutoOpt = new Baidu.Feed.Model.AutoOptType();

			pa.Add(FeedBaiduFeed.Group.AutoOptStrategies, info.AutoOpt.AutoOptStrategies, nullToDelete);
			pa.Add(FeedBaiduFeed.Group.AutoOptMaxBid, info.AutoOpt.AutoOptMaxBid, nullToDelete);
			
			// The OCPC list and setting rows exist only when Ocpc is set; otherwise both out
			// arrays stay null.
			if(info.Ocpc != null)
			{
				// The hash of the JSON form of Ocpc (null members omitted) is written to both the
				// list row and the setting row, which links the two rows through the same value.
				string md5 = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(info.Ocpc, ""));
				var pa2 = new ParameterArray();
				pa2.Add(FeedBaiduFeed.GroupOcpcList.AppTransMd5, md5, nullToDelete);
				pa2.Add(FeedBaiduFeed.GroupOcpcList.GroupId, info.GroupId, nullToDelete);
				
				var pa3 = new ParameterArray();
				pa3.Add(FeedBaiduFeed.GroupOcpcSetting.AppTransMd5, md5);
				pa3.Add(FeedBaiduFeed.GroupOcpcSetting.AppTransId, info.Ocpc.AppTransId);
				pa3.Add(FeedBaiduFeed.GroupOcpcSetting.TransFrom, info.Ocpc.TransFrom);
				pa3.Add(FeedBaiduFeed.GroupOcpcSetting.OcpcBid, info.Ocpc.OcpcBid);
				pa3.Add(FeedBaiduFeed.GroupOcpcSetting.LpUrl, info.Ocpc.LpUrl);
				pa3.Add(FeedBaiduFeed.GroupOcpcSetting.TransType, info.Ocpc.TransType);
				pa3.Add(FeedBaiduFeed.GroupOcpcSetting.OcpcLevel, info.Ocpc.OcpcLevel);
				pa3.Add(FeedBaiduFeed.GroupOcpcSetting.IsSkipStageOne, info.Ocpc.IsSkipStageOne);
				pa3.Add(FeedBaiduFeed.GroupOcpcSetting.PayMode, info.Ocpc.PayMode);
				pa3.Add(FeedBaiduFeed.GroupOcpcSetting.OptimizeDeepTrans, info.Ocpc.OptimizeDeepTrans);
				pa3.Add(FeedBaiduFeed.GroupOcpcSetting.DeepOcpcBid, info.Ocpc.DeepOcpcBid);
				pa3.Add(FeedBaiduFeed.GroupOcpcSetting.DeepTransType, info.Ocpc.DeepTransType);
				groupOcpcSettingParams1 = pa3.ToArray();
				
				groupOcpcListParams1 = pa2.ToArray();
			}

			// pa4 becomes the group's targeting row only in the two branches below. If AtpFeedId
			// is not positive and Audience is null, pa4 is dropped and both targeting outs stay
			// null.
			var pa4 = new ParameterArray();
			pa4.Add(FeedBaiduFeed.GroupTargeting.GroupId, info.GroupId, nullToDelete);
			pa4.Add(FeedBaiduFeed.GroupTargeting.AtpFeedId, info.AtpFeedId, nullToDelete);
			// A positive AtpFeedId takes precedence over Audience: the target hash comes from
			// GroupTargeting_getMd5, and no audience row is built, so groupTargetingParams1 stays
			// null.
			if (info.AtpFeedId.HasValue && info.AtpFeedId.Value > 0)
			{
				pa4.Add(FeedBaiduFeed.GroupTargeting.TargetMd5, GroupTargeting_getMd5(auth, info.AtpFeedId.Value), nullToDelete);
				groupTargetingParams2 = pa4.ToArray();
			}
			else if(info.Audience != null)
			{
				
				// With no positive AtpFeedId, the hash is taken from the serialized Audience and
				// written to both the targeting row and the audience row that pa5 builds.
				string md5 = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(info.Audience, ""));
				pa4.Add(FeedBaiduFeed.GroupTargeting.TargetMd5, md5);
				var pa5 = new ParameterArray();
				pa5.Add(FeedBaiduFeed.MaterialAudience.TargetMd5, md5);
				pa5.Add(FeedBaiduFeed.MaterialAudience.Age, info.Audience.Age);
				pa5.Add(FeedBaiduFeed.MaterialAudience.Sex, info.Audience.Sex);
				pa5.Add(FeedBaiduFeed.MaterialAudience.Education, info.Audience.Education);
				pa5.Add(FeedBaiduFeed.MaterialAudience.Region, info.Audience.Region);
				pa5.Add(FeedBaiduFeed.MaterialAudience.IntentTag, info.Audience.IntentTag);
				pa5.Add(FeedBaiduFeed.MaterialAudience.IntentIntension, info.Audience.IntentIntension);
				pa5.Add(FeedBaiduFeed.MaterialAudience.Keywords, info.Audience.Keywords);
				pa5.Add(FeedBaiduFeed.MaterialAudience.KeywordsExtend, info.Audience.KeywordsExtend);
				pa5.Add(FeedBaiduFeed.MaterialAudience.ArticleType, info.Audience.ArticleType);
				pa5.Add(FeedBaiduFeed.MaterialAudience.Place, info.Audience.Place);
				pa5.Add(FeedBaiduFeed.MaterialAudience.BizArea, info.Audience.BizArea);
				pa5.Add(FeedBaiduFeed.MaterialAudience.CustomArea, info.Audience.CustomArea);
				pa5.Add(FeedBaiduFeed.MaterialAudience.Useractiontype, info.Audience.Useractiontype);
				pa5.Add(FeedBaiduFeed.MaterialAudience.Device, info.Audience.Device);
				pa5.Add(FeedBaiduFeed.MaterialAudience.Net, info.Audience.Net);
				pa5.Add(FeedBaiduFeed.MaterialAudience.App, info.Audience.App);
				pa5.Add(FeedBaiduFeed.MaterialAudience.Crowd, info.Audience.Crowd);
				pa5.Add(FeedBaiduFeed.MaterialAudience.ExcludeCrowd, info.Audience.ExcludeCrowd);
				pa5.Add(FeedBaiduFeed.MaterialAudience.MediaBindType, info.Audience.MediaBindType);
				pa5.Add(FeedBaiduFeed.MaterialAudience.MediaCategoriesBindType, info.Audience.MediaCategoriesBindType);
				pa5.Add(FeedBaiduFeed.MaterialAudience.MediaCategories, info.Audience.MediaCategories);
				pa5.Add(FeedBaiduFeed.MaterialAudience.MediaidsBindType, info.Audience.MediaidsBindType);
				pa5.Add(FeedBaiduFeed.MaterialAudience.MediaPackage, info.Audience.MediaPackage);
				pa5.Add(FeedBaiduFeed.MaterialAudience.Mediaids, info.Audience.Mediaids);
				pa5.Add(FeedBaiduFeed.MaterialAudience.NewInterests, info.Audience.NewInterests);
				pa5.Add(FeedBaiduFeed.MaterialAudience.AndroidVersion, info.Audience.AndroidVersion);
				pa5.Add(FeedBaiduFeed.MaterialAudience.IosVersion, info.Audience.IosVersion);
				pa5.Add(FeedBaiduFeed.MaterialAudience.LifeStage, info.Audience.LifeStage);
				pa5.Add(FeedBaiduFeed.MaterialAudience.CustomMediaPackage, info.Audience.CustomMediaPackage);
				pa5.Add(FeedBaiduFeed.MaterialAudience.CustomAge, info.Audience.CustomAge);
				pa5.Add(FeedBaiduFeed.MaterialAudience.AutoExpansion, info.Audience.AutoExpansion);
				pa5.Add(FeedBaiduFeed.MaterialAudience.DeeplinkOnly, info.Audience.DeeplinkOnly);
				pa5.Add(FeedBaiduFeed.MaterialAudience.ExcludeTrans, info.Audience.ExcludeTrans);
				// In this branch both targeting outs are set: the audience detail row and the
				// group's targeting row that points at it through the shared hash.
				groupTargetingParams1 = pa5.ToArray();
				groupTargetingParams2 = pa4.ToArray();
			}
			// pa now holds only the group-row fields added after Clear.
			return pa.ToArray();
		}

		/// <summary>
		/// Inserts a batch of daily group reports and returns the affected-row count of the report
		/// insert, or -1 when the group list insert reports a negative count. Each report yields
		/// one list row and one report row, in matching order.
		/// </summary>
		public int GroupReport_AddArrayEvent(Auth auth, Model.GroupBfReport[] infoArray)
		{
			List<Parameter[]> groupReportPaList = new List<Parameter[]>();
			List<Parameter[]> groupListPaList = new List<Parameter[]>();
			foreach (var i in infoArray)
			{
				Parameter[] groupListParams1;
				groupReportPaList.Add(GroupBfReport(i, out groupListParams1));
				groupListPaList.Add(groupListParams1);
			}

			// The group list insert ignores existing rows, so an affected count of 0 still counts
			// as success and the report insert goes ahead. Each insert obtains its connection
			// through a separate GetFeedCon call.
			if (FeedBaiduFeed.GroupList.InsertIgnore(GetFeedCon(auth), groupListPaList.ToArray()).ExecuteNonQuery() >= 0)
			{
				return FeedBaiduFeed.GroupReport.Insert(GetFeedCon(auth), groupReportPaList.ToArray()).ExecuteNonQuery();
			}
			else
				return -1;
		}
		/// <summary>
		/// Maps one report model to its report row and returns it, passing a matching group list
		/// row out through groupListParams1. Every Add is called with false for its nullToDelete
		/// argument.
		/// </summary>
		private Parameter[] GroupBfReport(Model.GroupBfReport a, out Parameter[] groupListParams1)
		{
			// These are the same three list fields that GroupComm_BuildInfo writes, so a report
			// can create a missing group list entry.
			var pa = new ParameterArray();
			pa.Add(FeedBaiduFeed.GroupList.PlanId, a.PlanId, false);
			pa.Add(FeedBaiduFeed.GroupList.GroupId, a.GroupId, false);
			pa.Add(FeedBaiduFeed.GroupList.GroupName, a.GroupName, false);
			groupListParams1 = pa.ToArray();

			// The report date is split by Tools.GetDate into day, year, month and week columns.
			MDate date = Tools.GetDate(a.Date);

			var pa2 = new ParameterArray();
			// Device is fixed to 0 for every report row built here.
			pa2.Add(FeedBaiduFeed.GroupReport.Device, 0, false);
			pa2.Add(FeedBaiduFeed.GroupReport.GroupId, a.GroupId, false);
			pa2.Add(FeedBaiduFeed.GroupReport.Day, date.Day, false);
			pa2.Add(FeedBaiduFeed.GroupReport.Year, date.Year, false);
			pa2.Add(FeedBaiduFeed.GroupReport.Month, date.Month, false);
			pa2.Add(FeedBaiduFeed.GroupReport.Week, date.Week, false);

			pa2.Add(FeedBaiduFeed.GroupReport.Display, a.Display, false);
			pa2.Add(FeedBaiduFeed.GroupReport.Click, a.Click, false);
			pa2.Add(FeedBaiduFeed.GroupReport.Cost, a.Cost, false);
			// Each derived column comes from MyConvert.Division, with 4 passed as its last
			// argument. For example, with Click 25 and Display 1000, CTR is 25/1000 = 0.025.
			pa2.Add(FeedBaiduFeed.GroupReport.CTR, MyConvert.Division(a.Click, a.Display, 4), false);
			// CPC is Cost per click. For example, with Cost 50 and Click 25, CPC is 2.
			pa2.Add(FeedBaiduFeed.GroupReport.CPC, MyConvert.Division(a.Cost, a.Click, 4), false);
			// CPM scales Cost by 1000 before dividing by Display. For example, with Cost 50 and
			// Display 20000, CPM is 50000/20000 = 2.5. Each "Cost" column below is likewise Cost
			// divided by the count written just before it.
			pa2.Add(FeedBaiduFeed.GroupReport.CPM, MyConvert.Division(a.Cost * 1000, a.Display, 4), false);

			//表单提交成功数
			pa2.Add(FeedBaiduFeed.GroupReport.AggrFormSubmitSuccess, a.AggrFormSubmitSuccess, false);
			//表单提交成功数成本
			pa2.Add(FeedBaiduFeed.GroupReport.FormSubmitCost, MyConvert.Division(a.Cost, a.AggrFormSubmitSuccess, 4), false);
			//订单提交成功数
			pa2.Add(FeedBaiduFeed.GroupReport.AggrOrderSubmitSuccess, a.AggrOrderSubmitSuccess, false);
			//订单提交成功数成本
			pa2.Add(FeedBaiduFeed.GroupReport.OrderSubmitCost, MyConvert.Division(a.Cost, a.AggrOrderSubmitSuccess, 4), false);
			//有效咨询数
			pa2.Add(FeedBaiduFeed.GroupReport.AggrEffectiveConsults, a.AggrEffectiveConsults, false);
			//有效咨询数成本
			pa2.Add(FeedBaiduFeed.GroupReport.EffectiveConsultCost, MyConvert.Division(a.Cost, a.AggrEffectiveConsults, 4), false);
			//高质量咨询数
			pa2.Add(FeedBaiduFeed.GroupReport.HighqualityConsults, a.HighQualityConsults, false);
			//高质量咨询数成本
			pa2.Add(FeedBaiduFeed.GroupReport.HighqualityConsultsCost, MyConvert.Division(a.Cost, a.HighQualityConsults, 4), false);
			//表单点击成功数
			pa2.Add(FeedBaiduFeed.GroupReport.AggrFormClickSuccess, a.AggrFormClickSuccess, false);
			//反链点击数
			pa2.Add(FeedBaiduFeed.GroupReport.AggrReverseClicks, a.AggrReverseClicks, false);
			//站内咨询数
			pa2.Add(FeedBaiduFeed.GroupReport.AggrConcultClicks, a.AggrConcultClicks, false);
			//通话数
			pa2.Add(FeedBaiduFeed.GroupReport.AggrPhoneClicks, a.AggrPhoneClicks, false);
			//激活数
			pa2.Add(FeedBaiduFeed.GroupReport.ActiveConversions, a.ActiveConversions, false);
			//激活成本
			pa2.Add(FeedBaiduFeed.GroupReport.ActiveCost, MyConvert.Division(a.Cost, a.ActiveConversions, 4), false);
			//应用注册数
			pa2.Add(FeedBaiduFeed.GroupReport.AppRegisterConversions, a.AppRegisterConversions, false);
			//应用注册成本
			pa2.Add(FeedBaiduFeed.GroupReport.AppRegisterCost, MyConvert.Division(a.Cost, a.AppRegisterConversions, 4), false);
			//应用付费数
			pa2.Add(FeedBaiduFeed.GroupReport.AppPayConversions, a.AppPayConversions, false);
			//应用付费成本
			pa2.Add(FeedBaiduFeed.GroupReport.AppPayCost, MyConvert.Division(a.Cost, a.AppPayConversions, 4), false);
			//统计代码页面访问数
			pa2.Add(FeedBaiduFeed.GroupReport.AggrPageViews, a.AggrPageViews, false);
			//统计代码转化数
			pa2.Add(FeedBaiduFeed.GroupReport.AggrTongJiConversions, a.AggrTongJiConversions, false);
			//有效客户数
			pa2.Add(FeedBaiduFeed.GroupReport.EffectiveClient, a.EffectiveClient, false);
			//有效客户数成本
			pa2.Add(FeedBaiduFeed.GroupReport.EffectiveClientCost, MyConvert.Division(a.Cost, a.EffectiveClient, 4), false);
			//微信参与数
			pa2.Add(FeedBaiduFeed.GroupReport.WeiXinCopyConversions, a.WeixinCopyConversions, false);
			//微信参与数成本
			pa2.Add(FeedBaiduFeed.GroupReport.WeiXinCopyConversionsCost, MyConvert.Division(a.Cost, a.WeixinCopyConversions, 4), false);
			//电商_购买
			pa2.Add(FeedBaiduFeed.GroupReport.EcBuy, a.EcBuy, false);
			//电商_购买_成本
			pa2.Add(FeedBaiduFeed.GroupReport.EcBuyCost, MyConvert.Division(a.Cost, a.EcBuy, 4), false);
			//电商_加入购物车
			pa2.Add(FeedBaiduFeed.GroupReport.EcShoppingCart, a.EcShoppingCart, false);
			//电商_加入购物车_成本
			pa2.Add(FeedBaiduFeed.GroupReport.EcShoppingCartCost, MyConvert.Division(a.Cost, a.EcShoppingCart, 4), false);
			//电商_添加心愿单
			pa2.Add(FeedBaiduFeed.GroupReport.EcFavorite, a.EcFavorite, false);
			//电商_添加心愿单_成本
			pa2.Add(FeedBaiduFeed.GroupReport.EcFavoriteCost, MyConvert.Division(a.Cost, a.EcFavorite, 4), false);
			//电商_目标页到达
			pa2.Add(FeedBaiduFeed.GroupReport.EcPageArrival, a.EcPageArrival, false);
			//电商_目标页到达_成本
			pa2.Add(FeedBaiduFeed.GroupReport.EcPageArrivalCost, MyConvert.Division(a.Cost, a.EcPageArrival, 4), false);
			//应用_下载开始
			pa2.Add(FeedBaiduFeed.GroupReport.ReserveDownloadConversions, a.ReserveDownloadConversions, false);
			//电商_付款成功数
			pa2.Add(FeedBaiduFeed.GroupReport.EcPaidSuccess, a.EcPaidSuccess, false);
			//电商_付款成功数_成本
			pa2.Add(FeedBaiduFeed.GroupReport.EcPaidSuccessCost, MyConvert.Division(a.Cost, a.EcPaidSuccess, 4), false);
			//拨打_一拨
			pa2.Add(FeedBaiduFeed.GroupReport.PhoneDialUpConversions, a.PhoneDialupConversions, false);
			//拨打_一拨_成本
			pa2.Add(FeedBaiduFeed.GroupReport.PhoneDialUpConversionsCost, MyConvert.Division(a.Cost, a.PhoneDialupConversions, 4), false);
			//留资
			pa2.Add(FeedBaiduFeed.GroupReport.Retentions, a.Retentions, false);
			//留资_成本
			pa2.Add(FeedBaiduFeed.GroupReport.RetentionsCost, MyConvert.Division(a.Cost, a.Retentions, 4), false);
			//关键行为
			pa2.Add(FeedBaiduFeed.GroupReport.KeyBehavior, a.Keybehavior, false);
			//关键行为_成本
			pa2.Add(FeedBaiduFeed.GroupReport.KeyBehaviorCost, MyConvert.Division(a.Cost, a.Keybehavior, 4), false);
			//电商+服务销售_购买
			pa2.Add(FeedBaiduFeed.GroupReport.OrderSubmit, a.OrderSubmit, false);
			//电商+服务销售_购买_成本
			pa2.Add(FeedBaiduFeed.GroupReport.DeepOrderSubmitCost, MyConvert.Division(a.Cost, a.OrderSubmit, 4), false);
			//小程序表单提交成功数
			pa2.Add(FeedBaiduFeed.GroupReport.AggrMiniProgramFormSubmit, a.AggrMiniProgramFormSubmit, false);
			//小程序表单提交成功数成本
			pa2.Add(FeedBaiduFeed.GroupReport.AggrMiniProgramFormSubmitCost, MyConvert.Division(a.Cost, a.AggrMiniProgramFormSubmit, 4), false);
			//小程序_提单成功数
			pa2.Add(FeedBaiduFeed.GroupReport.MpOrderSuccess, a.MpOrderSuccess, false);
			//小程序_提单成功数_成本
			pa2.Add(FeedBaiduFeed.GroupReport.MpOrderSuccessCost, MyConvert.Division(a.Cost, a.MpOrderSuccess, 4), false);
			//小程序_拨打电话按钮点击数
			pa2.Add(FeedBaiduFeed.GroupReport.MpCallButtonClicks, a.MpCallButtonClicks, false);
			//小程序_拨打电话按钮点击数_成本
			pa2.Add(FeedBaiduFeed.GroupReport.MpCallButtonClicksCost, MyConvert.Division(a.Cost, a.MpCallButtonClicks, 4), false);
			//小程序_有效对话量
			pa2.Add(FeedBaiduFeed.GroupReport.MpEffectiveConsults, a.MpEffectiveConsults, false);
			//小程序_有效对话量_成本
			pa2.Add(FeedBaiduFeed.GroupReport.MpEffectiveConsultsCost, MyConvert.Division(a.Cost, a.MpEffectiveConsults, 4), false);
			//小程序_对话中3轮及以上对话数
			pa2.Add(FeedBaiduFeed.GroupReport.MpThreeConsults, a.MpThreeConsults, false);
			//小程序_对话中3轮及以上对话数_成本
			pa2.Add(FeedBaiduFeed.GroupReport.MpThreeConsultsCost, MyConvert.Division(a.Cost, a.MpThreeConsults, 4), false);
			//资讯行业线索通路成交数
			pa2.Add(FeedBaiduFeed.GroupReport.AdvisoryClueCount, a.AdvisoryClueCount, false);
			//资讯行业线索通路成交数_成本
			pa2.Add(FeedBaiduFeed.GroupReport.AdvisoryClueCountCost, MyConvert.Division(a.Cost, a.AdvisoryClueCount, 4), false);
			//落地页访问数
			pa2.Add(FeedBaiduFeed.GroupReport.DeepPageVisitConversions, a.DeepPageVisitConversions, false);
			//落地页访问数_成本
			pa2.Add(FeedBaiduFeed.GroupReport.DeepPageVisitConversionsCost, MyConvert.Division(a.Cost, a.DeepPageVisitConversions, 4), false);

			// Only pa2 is returned; the list row has already left through the out parameter.
			return pa2.ToArray();
		}
		/// <summary>
		/// Inserts a batch of creatives, using BuildIdeaParameters to produce one detail row and
		/// one list row per model, in matching order. Unlike the group report path, this uses a
		/// plain Insert for the list rows and requires more than zero affected rows. If the list
		/// insert affects no rows, the method returns -1 and inserts no creative rows.
		/// </summary>
		public int IdeaInfo_AddArrayEvent(Auth auth, Model.IdeaBfInfo[] infoArray)
		{
			List<Parameter[]> ideaInfoPaList = new List<Parameter[]>();
			List<Parameter[]> ideaListPaList = new List<Parameter[]>();
			foreach (var i in infoArray)
			{
				Parameter[] ideaListParams1;
				ideaInfoPaList.Add(BuildIdeaParameters(i, out ideaListParams1));
				ideaListPaList.Add(ideaListParams1);
			}

			if (FeedBaiduFeed.IdeaList.Insert(GetFeedCon(auth), ideaListPaList.ToArray()).ExecuteNonQuery() > 0)
			{
				// This returns the affected-row count of the creative insert, which is the
				// method's result on success.
				return FeedBaiduFeed.Idea.Insert(GetFeedCon(auth), ideaInfoPaList.ToArray()).ExecuteNonQuery();
			}
			else
				return -1;
		}
	}
}
