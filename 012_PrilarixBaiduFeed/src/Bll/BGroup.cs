/*
 * Builds and runs database queries for ad groups and their plans, accounts, targeting audiences
 * and OCPC conversion settings, each against a per-account database index from DBKeyHelper. Three
 * static dictionaries map field keys to SQL columns: DisplayColumn holds raw setting and report
 * columns, SummaryColumn holds the SUM and cost-per-result versions of the report fields, and
 * ExportColumn is the select list for the combined group export query. Most query methods follow
 * one pattern: build a Command from a table, add joins, set a WhereBuilder, then execute on the
 * account's index and read the rows. Where a method reads with "?." and "??", a null reader comes
 * back as an empty array. Copy is the only method that holds shared mutable state: it updates a
 * caller-supplied Progress under a class-wide lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.BaiduFeed;
using QuaveNor.Feed.Baidu;
using Prilarix.SDKV3.Feed.Baidu.Enum;
using static QuaveNor.Ellanix.Account;
using Prilarix.SDKV3.Feed.Baidu;

namespace Prilarix.Baidu.Feed.Bll
{


	public partial class BGroup
	{
        /// <summary>
        /// One value of a group (the group pause popup reads the current state with it); null when
        /// the group has no row. Hands on to Select.
        /// </summary>
        public static object GetGroup(int plat, long accId, long groupId, Column column)
        {
            // When the query finds no row, FirstOrDefault yields the default item. That item has
            // null Data, which is what the next line tests before it reads the first selected
            // column.
            var row = Select(plat, accId, groupId, column).FirstOrDefault();
            return row.Data == null ? null : row[0];
        }

		/// <summary>
		/// This is the lock object that Copy holds around its read, increment and set of the
		/// progress value. Concurrent Copy calls that share one Progress therefore cannot lose
		/// increments.
		/// </summary>
		private static string lockKey = "Prilarix.Common.BGroup";

		/// <summary>
		/// This is the backing store for SelectedColumn. Because it is static, one array is shared
		/// by every caller in the process. Nothing in this class reads it except the property.
		/// </summary>
		private static Column[] selectedColumn;

		/// <summary>
		/// Nine join descriptors link the tables in a chain rooted at PlanList. PlanList joins
		/// Plan, Account and GroupList. GroupList joins Group, GroupTargeting and GroupOcpcList.
		/// GroupTargeting joins the audience tables, and GroupOcpcList joins GroupOcpcSetting. The
		/// inner joins drop a plan or group that lacks the joined row. The left joins keep groups
		/// that have no audience package, audience or OCPC setting, and give those groups null
		/// columns instead.
		/// </summary>
		public static JoinTable[] Joins = new JoinTable[9]
		{
			new JoinTable(PlanList.Table, TableJoin.InnerJoin, Plan.Table),
			new JoinTable(PlanList.Table, TableJoin.InnerJoin, Account.Table),
			new JoinTable(PlanList.Table, TableJoin.InnerJoin, GroupList.Table),
			new JoinTable(GroupList.Table, TableJoin.InnerJoin, Group.Table),
			new JoinTable(GroupList.Table, TableJoin.InnerJoin, GroupTargeting.Table),
			new JoinTable(GroupTargeting.Table, TableJoin.LeftJoin, MaterialAudiencePackage.Table),
			new JoinTable(GroupTargeting.Table, TableJoin.LeftJoin, MaterialAudience.Table),
			new JoinTable(GroupList.Table, TableJoin.LeftJoin, GroupOcpcList.Table),
			new JoinTable(GroupOcpcList.Table, TableJoin.LeftJoin, GroupOcpcSetting.Table)
		};

		/// <summary>
		/// This maps field keys to the unaggregated columns behind them, including per-row report
		/// values from GroupReportConvertStatis. Keys use the default case-sensitive comparer, so
		/// "keywords" and "KeyWords" are separate entries for Keywords and KeywordsExtend. A
		/// repeated key in this initializer throws while the type is initialized, which breaks
		/// every use of BGroup, so each new key must be unique.
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
		{
			{
				"accountid",
				Account.PlatId
			},
			{
				"userid",
				Account.AccountId
			},
			{
				"username",
				Account.AccountName
			},
			{
				"campaignid",
				PlanList.PlanId
			},
			{
				"campaignType",
				Plan.CampaignType
			},
			{
				"campaignSubject",
				Plan.Subject
			},
			{
				"campaignName",
				PlanList.PlanName
			},
			{
				"unitid",
				GroupList.GroupId
			},
			{
				"unitname",
				GroupList.GroupName
			},
			{
				"pause",
				Group.Pause
			},
			{
				"status",
				Group.Status
			},
			{
				"blockPrice",
				Group.Bid
			},
			{
				"actualPrice",
				Group.RealBid
			},
			{
				"bidtype",
				Group.Bidtype
			},
			{
				"Age",
				MaterialAudience.Age
			},
			{
				"excludeTrans",
				MaterialAudience.ExcludeTrans
			},
			{
				"excludeTransFilterTime",
				MaterialAudience.ExcludeTransFilterTime
			},
			{
				"region",
				MaterialAudience.Region
			},
			{
				"ftypes",
				Group.Ftypes
			},
			{
				"DeliveryType",
				Group.DeliveryType
			},
			{
				"aDeeplinkOnly",
				Group.ADeeplinkOnly
			},
			{
				"aExcludeTrans",
				Group.AExcludeTrans
			},
			{
				"AdvertiserExcludeTransFilterTime",
				Group.AExcludeTransFilterTime
			},
			{
				"TargetId",
				GroupTargeting.AtpFeedId
			},
			{
				"Gender",
				MaterialAudience.Sex
			},
			{
				"Android",
				MaterialAudience.AndroidBrands
			},
			{
				"IOS",
				MaterialAudience.MobilePhonePrice
			},
			{
				"Education",
				MaterialAudience.Education
			},
			{
				"IntentionWordPackage",
				MaterialAudience.IntentTag
			},
			{
				"IntentionWordPackages",
				MaterialAudience.IntentIntension
			},
			{
				"keywords",
				MaterialAudience.Keywords
			},
			{
				"KeyWords",
				MaterialAudience.KeywordsExtend
			},
			{
				"ArticleName",
				MaterialAudience.ArticleType
			},
			{
				"Scenario",
				MaterialAudience.Place
			},
			{
				"BusinessArea",
				MaterialAudience.BizArea
			},
			{
				"Community",
				MaterialAudience.CustomArea
			},
			{
				"behaviorType",
				MaterialAudience.Useractiontype
			},
			{
				"ChargeFee",
				MaterialAudience.Device
			},
			{
				"network",
				MaterialAudience.Net
			},
			{
				"operator",
				MaterialAudience.App
			},
			{
				"Crowd",
				MaterialAudience.Eldscrowds
			},
			{
				"ApplicationAction",
				MaterialAudience.Tradecrowds
			},
			{
				"CustomWhiteCrowd",
				MaterialAudience.Crowd
			},
			{
				"CustomBlackCrowd",
				MaterialAudience.ExcludeCrowd
			},
			{
				"mediaBindType",
				MaterialAudience.MediaBindType
			},
			{
				"mediaCategoriesBindType",
				MaterialAudience.MediaCategoriesBindType
			},
			{
				"mediaCategories",
				MaterialAudience.MediaCategories
			},
			{
				"mediaidsBindType",
				MaterialAudience.MediaidsBindType
			},
			{
				"MediumBaoId",
				MaterialAudience.MediaPackage
			},
			{
				"eShopCrowd",
				MaterialAudience.Eshopcrowds
			},
			{
				"deeplinkOnly",
				MaterialAudience.DeeplinkOnly
			},
			{
				"mediaids",
				MaterialAudience.Mediaids
			},
			{
				"Interest",
				MaterialAudience.NewInterests
			},
			{
				"AndroidVersion",
				MaterialAudience.AndroidVersion
			},
			{
				"IosVersion",
				MaterialAudience.IosVersion
			},
			{
				"lifestage",
				MaterialAudience.LifeStage
			},
			{
				"MediumCustomPackage",
				MaterialAudience.CustomMediaPackage
			},
			{
				"CustomAge",
				MaterialAudience.CustomAge
			},
			{
				"AutoExpansion",
				MaterialAudience.AutoExpansion
			},
			{
				"AppTransId",
				GroupOcpcSetting.AppTransId
			},
			{
				"TransFrom",
				GroupOcpcSetting.TransFrom
			},
			{
				"OcpcBid",
				GroupOcpcSetting.OcpcBid
			},
			{
				"LpUrl",
				GroupOcpcSetting.LpUrl
			},
			{
				"TransType",
				GroupOcpcSetting.TransType
			},
			{
				"MontiorURL",
				GroupOcpcSetting.MontiorURL
			},
			{
				"OcpcLevel",
				GroupOcpcSetting.OcpcLevel
			},
			{
				"IsSkipStageOne",
				GroupOcpcSetting.IsSkipStageOne
			},
			{
				"PayMode",
				GroupOcpcSetting.PayMode
			},
			{
				"OptimizeDeepTrans",
				GroupOcpcSetting.OptimizeDeepTrans
			},
			{
				"DeepOcpcBid",
				GroupOcpcSetting.DeepOcpcBid
			},
			{
				"DeepTransType",
				GroupOcpcSetting.DeepTransType
			},
			{
				"AutoOptStrategies",
				Group.AutoOptStrategies
			},
			{
				"AutoOptMaxBid",
				Group.AutoOptMaxBid
			},
			{
				"convert_shows",
				GroupReportConvertStatis.Display
			},
			{
				"convert_clicks",
				GroupReportConvertStatis.Click
			},
			{
				"convert_cost",
				GroupReportConvertStatis.Cost
			},
			{
				"convert_ctr",
				GroupReportConvertStatis.CTR
			},
			{
				"convert_cpc",
				GroupReportConvertStatis.CPC
			},
			{
				"convert_cpm",
				GroupReportConvertStatis.CPM
			},
			{
				"convert_valuable_transforms",
				GroupReportConvertStatis.AggrFormSubmitSuccess
			},
			{
				"convert_valuable_transforms_order",
				GroupReportConvertStatis.AggrOrderSubmitSuccess
			},
			{
				"convert_valuable_transforms_order_value",
				GroupReportConvertStatis.OrderSubmitCost
			},
			{
				"convert_valid_consult_cnt",
				GroupReportConvertStatis.AggrEffectiveConsults
			},
			{
				"convert_highquality_consult",
				GroupReportConvertStatis.HighqualityConsults
			},
			{
				"convert_form_cnt",
				GroupReportConvertStatis.AggrFormClickSuccess
			},
			{
				"convert_stay_cnt",
				GroupReportConvertStatis.AggrReverseClicks
			},
			{
				"convert_key_page_cnt",
				GroupReportConvertStatis.AggrConcultClicks
			},
			{
				"convert_phone_cnt",
				GroupReportConvertStatis.AggrPhoneClicks
			},
			{
				"convert_active_cnt",
				GroupReportConvertStatis.ActiveConversions
			},
			{
				"convert_active_value",
				GroupReportConvertStatis.ActiveCost
			},
			{
				"convert_register_cnt",
				GroupReportConvertStatis.AppRegisterConversions
			},
			{
				"convert_register_value",
				GroupReportConvertStatis.AppRegisterCost
			},
			{
				"convert_pay_cnt",
				GroupReportConvertStatis.AppPayConversions
			},
			{
				"convert_pay_value",
				GroupReportConvertStatis.AppPayCost
			},
			{
				"convert_pv_cnt",
				GroupReportConvertStatis.AggrPageViews
			},
			{
				"convert_tongjicnt",
				GroupReportConvertStatis.AggrTongJiConversions
			},
			{
				"ec_click",
				GroupReportConvertStatis.EffectiveClient
			},
			{
				"ec_click_value",
				GroupReportConvertStatis.EffectiveClientCost
			},
			{
				"wechat_copy",
				GroupReportConvertStatis.WeiXinCopyConversions
			},
			{
				"wechat_copy_value",
				GroupReportConvertStatis.WeiXinCopyConversionsCost
			},
			{
				"ec_order",
				GroupReportConvertStatis.EcBuy
			},
			{
				"ec_order_value",
				GroupReportConvertStatis.EcBuyCost
			},
			{
				"ec_shopping_cart",
				GroupReportConvertStatis.EcShoppingCart
			},
			{
				"ec_shopping_cart_value",
				GroupReportConvertStatis.EcShoppingCartCost
			},
			{
				"ec_favorite",
				GroupReportConvertStatis.EcFavorite
			},
			{
				"ec_favorite_value",
				GroupReportConvertStatis.EcFavoriteCost
			},
			{
				"ec_page_arrival",
				GroupReportConvertStatis.EcPageArrival
			},
			{
				"ec_page_arrival_value",
				GroupReportConvertStatis.EcPageArrivalCost
			},
			{
				"reserve_download",
				GroupReportConvertStatis.ReserveDownloadConversions
			},
			{
				"ec_paid_success_event",
				GroupReportConvertStatis.EcPaidSuccess
			},
			{
				"ec_paid_success_value",
				GroupReportConvertStatis.EcPaidSuccessCost
			},
			{
				"phone_dialUp",
				GroupReportConvertStatis.PhoneDialUpConversions
			},
			{
				"phone_dialUp_value",
				GroupReportConvertStatis.PhoneDialUpConversionsCost
			},
			{
				"RetentionsEffectiveConsults",
				GroupReportConvertStatis.Retentions
			},
			{
				"RetentionsEffectiveConsultsValue",
				GroupReportConvertStatis.RetentionsCost
			},
			{
				"norelatedcrm",
				GroupReportConvertStatis.KeyBehavior
			},
			{
				"norelatedcrmvalue",
				GroupReportConvertStatis.KeyBehaviorCost
			},
			{
				"order_submit",
				GroupReportConvertStatis.OrderSubmit
			},
			{
				"order_submit_value",
				GroupReportConvertStatis.DeepOrderSubmitCost
			},
			{
				"convert_smartprogram_valuable_transforms",
				GroupReportConvertStatis.AggrMiniProgramFormSubmit
			},
			{
				"convert_smartprogram_valuable_transforms_value",
				GroupReportConvertStatis.AggrMiniProgramFormSubmitCost
			},
			{
				"miniProgramOrderSuccess",
				GroupReportConvertStatis.MpOrderSuccess
			},
			{
				"miniProgramOrderSuccessValue",
				GroupReportConvertStatis.MpOrderSuccessCost
			},
			{
				"miniProgramCallButtonClicks",
				GroupReportConvertStatis.MpCallButtonClicks
			},
			{
				"miniProgramCallButtonClicksValue",
				GroupReportConvertStatis.MpCallButtonClicksCost
			},
			{
				"miniProgramEffectiveConsults",
				GroupReportConvertStatis.MpEffectiveConsults
			},
			{
				"miniProgramEffectiveConsultsValue",
				GroupReportConvertStatis.MpEffectiveConsultsCost
			},
			{
				"miniProgramThreeConsults",
				GroupReportConvertStatis.MpThreeConsults
			},
			{
				"miniProgramThreeConsultsValue",
				GroupReportConvertStatis.MpThreeConsultsCost
			},
			{
				"AdvisoryClueCount",
				GroupReportConvertStatis.AdvisoryClueCount
			},
			{
				"AdvisoryClueCountCost",
				GroupReportConvertStatis.AdvisoryClueCountCost
			},
			{
				"deepPageVisitConversions",
				GroupReportConvertStatis.DeepPageVisitConversions
			},
			{
				"deepPageVisitConversionsCost",
				GroupReportConvertStatis.DeepPageVisitConversionsCost
			},
			{
				"convert",
				GroupReportConvertStatis.Conv
			},
			{
				"convert_conv_cost",
				GroupReportConvertStatis.ConvCost
			},
			{
				"convert_ratio",
				GroupReportConvertStatis.ConvRatio
			}
		};

		/// <summary>
		/// This holds the aggregate form of the report keys, each aliased with its own key so
		/// result columns keep the key's name. Count fields are summed. Each "_value", "Cost" or
		/// rate entry divides a summed total by another summed total. For example,
		/// convert_active_value with a total cost of 500 and 20 summed activations gives 500 / 20 =
		/// 25. convert_ratio multiplies summed conversions by 100 before dividing by summed clicks:
		/// 12 conversions over 400 clicks give 1200 / 400 = 3. convert_ctr divides the ToRound of
		/// summed clicks by summed shows, so 30 clicks over 1000 shows give 0.03.
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> SummaryColumn = new Dictionary<string, SqlColumn>
		{
			{
				"convert_shows",
				GroupReportConvertStatis.Display.SUM().As("convert_shows")
			},
			{
				"convert_clicks",
				GroupReportConvertStatis.Click.SUM().As("convert_clicks")
			},
			{
				"convert_conv_cost",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.Conv.SUM()).As("convert_conv_cost")
			},
			{
				"convert_cost",
				GroupReportConvertStatis.Cost.SUM().As("convert_cost")
			},
			{
				"convert_ctr",
				Column.To(Column.ToRound(GroupReportConvertStatis.Click.SUM()) / GroupReportConvertStatis.Display.SUM()).As("convert_ctr")
			},
			{
				"convert_cpc",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.Click.SUM()).As("convert_cpc")
			},
			{
				"convert_valuable_transforms",
				GroupReportConvertStatis.AggrFormSubmitSuccess.SUM().As("convert_valuable_transforms")
			},
			{
				"convert_valuable_transforms_order",
				GroupReportConvertStatis.AggrOrderSubmitSuccess.SUM().As("convert_valuable_transforms_order")
			},
			{
				"convert_valuable_transforms_order_value",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.OrderSubmit.SUM()).As("convert_valuable_transforms_order_value")
			},
			{
				"convert_valid_consult_cnt",
				GroupReportConvertStatis.AggrEffectiveConsults.SUM().As("convert_valid_consult_cnt")
			},
			{
				"convert_highquality_consult",
				GroupReportConvertStatis.HighqualityConsults.SUM().As("convert_highquality_consult")
			},
			{
				"convert_form_cnt",
				GroupReportConvertStatis.AggrFormClickSuccess.SUM().As("convert_form_cnt")
			},
			{
				"convert_stay_cnt",
				GroupReportConvertStatis.AggrReverseClicks.SUM().As("convert_stay_cnt")
			},
			{
				"convert_key_page_cnt",
				GroupReportConvertStatis.AggrConcultClicks.SUM().As("convert_key_page_cnt")
			},
			{
				"convert_phone_cnt",
				GroupReportConvertStatis.AggrPhoneClicks.SUM().As("convert_phone_cnt")
			},
			{
				"convert_active_cnt",
				GroupReportConvertStatis.ActiveConversions.SUM().As("convert_active_cnt")
			},
			{
				"convert_active_value",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.ActiveConversions.SUM()).As("convert_active_value")
			},
			{
				"convert_register_cnt",
				GroupReportConvertStatis.AppRegisterConversions.SUM().As("convert_register_cnt")
			},
			{
				"convert_register_value",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.AppRegisterConversions.SUM()).As("convert_register_value")
			},
			{
				"convert_pay_cnt",
				GroupReportConvertStatis.AppPayConversions.SUM().As("convert_pay_cnt")
			},
			{
				"convert_pay_value",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.AppPayConversions.SUM()).As("convert_pay_value")
			},
			{
				"convert_pv_cnt",
				GroupReportConvertStatis.AggrPageViews.SUM().As("convert_pv_cnt")
			},
			{
				"convert_tongjicnt",
				GroupReportConvertStatis.AggrTongJiConversions.SUM().As("convert_tongjicnt")
			},
			{
				"ec_click",
				GroupReportConvertStatis.EffectiveClient.SUM().As("ec_click")
			},
			{
				"ec_click_value",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.EffectiveClient.SUM()).As("ec_click_value")
			},
			{
				"wechat_copy",
				GroupReportConvertStatis.WeiXinCopyConversions.SUM().As("wechat_copy")
			},
			{
				"wechat_copy_value",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.WeiXinCopyConversions.SUM()).As("wechat_copy_value")
			},
			{
				"ec_order",
				GroupReportConvertStatis.EcBuy.SUM().As("ec_order")
			},
			{
				"ec_order_value",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.EcBuy.SUM()).As("ec_order_value")
			},
			{
				"ec_shopping_cart",
				GroupReportConvertStatis.EcShoppingCart.SUM().As("ec_shopping_cart")
			},
			{
				"ec_shopping_cart_value",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.EcShoppingCart.SUM()).As("ec_shopping_cart_value")
			},
			{
				"ec_favorite",
				GroupReportConvertStatis.EcFavorite.SUM().As("ec_favorite")
			},
			{
				"ec_favorite_value",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.EcFavorite.SUM()).As("ec_favorite_value")
			},
			{
				"ec_page_arrival",
				GroupReportConvertStatis.EcPageArrival.SUM().As("ec_page_arrival")
			},
			{
				"ec_page_arrival_value",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.EcPageArrival.SUM()).As("ec_page_arrival_value")
			},
			{
				"reserve_download",
				GroupReportConvertStatis.ReserveDownloadConversions.SUM().As("reserve_download")
			},
			{
				"ec_paid_success_event",
				GroupReportConvertStatis.EcPaidSuccess.SUM().As("ec_paid_success_event")
			},
			{
				"ec_paid_success_value",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.EcPaidSuccess.SUM()).As("ec_paid_success_value")
			},
			{
				"phone_dialUp",
				GroupReportConvertStatis.PhoneDialUpConversions.SUM().As("phone_dialUp")
			},
			{
				"phone_dialUp_value",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.PhoneDialUpConversions.SUM()).As("phone_dialUp_value")
			},
			{
				"RetentionsEffectiveConsults",
				GroupReportConvertStatis.Retentions.SUM().As("RetentionsEffectiveConsults")
			},
			{
				"RetentionsEffectiveConsultsValue",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.Retentions.SUM()).As("RetentionsEffectiveConsultsValue")
			},
			{
				"norelatedcrm",
				GroupReportConvertStatis.KeyBehavior.SUM().As("norelatedcrm")
			},
			{
				"norelatedcrmvalue",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.KeyBehavior.SUM()).As("norelatedcrmvalue")
			},
			{
				"order_submit",
				GroupReportConvertStatis.OrderSubmit.SUM().As("order_submit")
			},
			{
				"order_submit_value",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.OrderSubmit.SUM()).As("order_submit_value")
			},
			{
				"convert_smartprogram_valuable_transforms",
				GroupReportConvertStatis.AggrMiniProgramFormSubmit.SUM().As("convert_smartprogram_valuable_transforms")
			},
			{
				"convert_smartprogram_valuable_transforms_value",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.AggrMiniProgramFormSubmit.SUM()).As("convert_smartprogram_valuable_transforms_value")
			},
			{
				"miniProgramOrderSuccess",
				GroupReportConvertStatis.MpOrderSuccess.SUM().As("miniProgramOrderSuccess")
			},
			{
				"miniProgramOrderSuccessValue",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.MpOrderSuccess.SUM()).As("miniProgramOrderSuccessValue")
			},
			{
				"miniProgramCallButtonClicks",
				GroupReportConvertStatis.MpCallButtonClicks.SUM().As("miniProgramCallButtonClicks")
			},
			{
				"miniProgramCallButtonClicksValue",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.MpCallButtonClicks.SUM()).As("miniProgramCallButtonClicksValue")
			},
			{
				"miniProgramEffectiveConsults",
				GroupReportConvertStatis.MpEffectiveConsults.SUM().As("miniProgramEffectiveConsults")
			},
			{
				"miniProgramEffectiveConsultsValue",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.MpEffectiveConsults.SUM()).As("miniProgramEffectiveConsultsValue")
			},
			{
				"miniProgramThreeConsults",
				GroupReportConvertStatis.MpThreeConsults.SUM().As("miniProgramThreeConsults")
			},
			{
				"miniProgramThreeConsultsValue",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.MpThreeConsults.SUM()).As("miniProgramThreeConsultsValue")
			},
			{
				"AdvisoryClueCount",
				GroupReportConvertStatis.AdvisoryClueCount.SUM().As("AdvisoryClueCount")
			},
			{
				"AdvisoryClueCountCost",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.AdvisoryClueCount.SUM()).As("AdvisoryClueCountCost")
			},
			{
				"deepPageVisitConversions",
				GroupReportConvertStatis.DeepPageVisitConversions.SUM().As("deepPageVisitConversions")
			},
			{
				"deepPageVisitConversionsCost",
				Column.To(GroupReportConvertStatis.Cost.SUM() / GroupReportConvertStatis.DeepPageVisitConversions.SUM()).As("deepPageVisitConversionsCost")
			},
			{
				"convert",
				GroupReportConvertStatis.Conv.SUM().As("convert")
			},
			{
				"convert_ratio",
				Column.To(Column.ToRound(GroupReportConvertStatis.Conv.SUM()) * Column.ToValue((Value)100) / GroupReportConvertStatis.Click.SUM()).As("convert_ratio")
			}
		};

		/// <summary>
		/// These are the setting fields for export, with no report statistics. Select(long, long?,
		/// long?) uses every value here, in dictionary order, as its select list, so adding or
		/// removing an entry changes that query's columns. productType (Group.Producttypes) appears
		/// only here and not in DisplayColumn.
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>
		{
			{
				"accountid",
				Account.PlatId
			},
			{
				"userid",
				Account.AccountId
			},
			{
				"username",
				Account.AccountName
			},
			{
				"campaignid",
				PlanList.PlanId
			},
			{
				"campaignName",
				PlanList.PlanName
			},
			{
				"unitid",
				GroupList.GroupId
			},
			{
				"unitname",
				GroupList.GroupName
			},
			{
				"pause",
				Group.Pause
			},
			{
				"status",
				Group.Status
			},
			{
				"blockPrice",
				Group.Bid
			},
			{
				"bidtype",
				Group.Bidtype
			},
			{
				"aDeeplinkOnly",
				Group.ADeeplinkOnly
			},
			{
				"aExcludeTrans",
				Group.AExcludeTrans
			},
			{
				"AdvertiserExcludeTransFilterTime",
				Group.AExcludeTransFilterTime
			},
			{
				"Age",
				MaterialAudience.Age
			},
			{
				"excludeTrans",
				MaterialAudience.ExcludeTrans
			},
			{
				"excludeTransFilterTime",
				MaterialAudience.ExcludeTransFilterTime
			},
			{
				"region",
				MaterialAudience.Region
			},
			{
				"ftypes",
				Group.Ftypes
			},
			{
				"DeliveryType",
				Group.DeliveryType
			},
			{
				"campaignType",
				Plan.CampaignType
			},
			{
				"productType",
				Group.Producttypes
			},
			{
				"TargetId",
				GroupTargeting.AtpFeedId
			},
			{
				"Gender",
				MaterialAudience.Sex
			},
			{
				"Education",
				MaterialAudience.Education
			},
			{
				"IntentionWordPackage",
				MaterialAudience.IntentTag
			},
			{
				"IntentionWordPackages",
				MaterialAudience.IntentIntension
			},
			{
				"keywords",
				MaterialAudience.Keywords
			},
			{
				"eShopCrowd",
				MaterialAudience.Eshopcrowds
			},
			{
				"KeyWords",
				MaterialAudience.KeywordsExtend
			},
			{
				"ArticleName",
				MaterialAudience.ArticleType
			},
			{
				"Scenario",
				MaterialAudience.Place
			},
			{
				"BusinessArea",
				MaterialAudience.BizArea
			},
			{
				"Community",
				MaterialAudience.CustomArea
			},
			{
				"behaviorType",
				MaterialAudience.Useractiontype
			},
			{
				"ChargeFee",
				MaterialAudience.Device
			},
			{
				"network",
				MaterialAudience.Net
			},
			{
				"operator",
				MaterialAudience.App
			},
			{
				"Crowd",
				MaterialAudience.Eldscrowds
			},
			{
				"ApplicationAction",
				MaterialAudience.Tradecrowds
			},
			{
				"CustomWhiteCrowd",
				MaterialAudience.Crowd
			},
			{
				"CustomBlackCrowd",
				MaterialAudience.ExcludeCrowd
			},
			{
				"mediaBindType",
				MaterialAudience.MediaBindType
			},
			{
				"mediaCategoriesBindType",
				MaterialAudience.MediaCategoriesBindType
			},
			{
				"mediaCategories",
				MaterialAudience.MediaCategories
			},
			{
				"mediaidsBindType",
				MaterialAudience.MediaidsBindType
			},
			{
				"MediumBaoId",
				MaterialAudience.MediaPackage
			},
			{
				"deeplinkOnly",
				MaterialAudience.DeeplinkOnly
			},
			{
				"mediaids",
				MaterialAudience.Mediaids
			},
			{
				"Interest",
				MaterialAudience.NewInterests
			},
			{
				"AndroidVersion",
				MaterialAudience.AndroidVersion
			},
			{
				"IosVersion",
				MaterialAudience.IosVersion
			},
			{
				"lifestage",
				MaterialAudience.LifeStage
			},
			{
				"MediumCustomPackage",
				MaterialAudience.CustomMediaPackage
			},
			{
				"CustomAge",
				MaterialAudience.CustomAge
			},
			{
				"AutoExpansion",
				MaterialAudience.AutoExpansion
			},
			{
				"AppTransId",
				GroupOcpcSetting.AppTransId
			},
			{
				"TransFrom",
				GroupOcpcSetting.TransFrom
			},
			{
				"OcpcBid",
				GroupOcpcSetting.OcpcBid
			},
			{
				"LpUrl",
				GroupOcpcSetting.LpUrl
			},
			{
				"TransType",
				GroupOcpcSetting.TransType
			},
			{
				"OcpcLevel",
				GroupOcpcSetting.OcpcLevel
			},
			{
				"PayMode",
				GroupOcpcSetting.PayMode
			},
			{
				"OptimizeDeepTrans",
				GroupOcpcSetting.OptimizeDeepTrans
			},
			{
				"DeepOcpcBid",
				GroupOcpcSetting.DeepOcpcBid
			},
			{
				"DeepTransType",
				GroupOcpcSetting.DeepTransType
			},
			{
				"AutoOptStrategies",
				Group.AutoOptStrategies
			},
			{
				"AutoOptMaxBid",
				Group.AutoOptMaxBid
			},
			{
				"MontiorURL",
				GroupOcpcSetting.MontiorURL
			}
		};

		/// <summary>
		/// This is a static pass-through to selectedColumn. A value set by one caller is seen by
		/// all others, and the property does no validation or copying of the array.
		/// </summary>
		public static Column[] SelectedColumn
		{
			get
			{
				return selectedColumn;
			}
			set
			{
				selectedColumn = value;
			}
		}

		/// <summary>
		/// Returns the OCPC conversion packages of one account that fit a promotion subject. The
		/// reader is returned unread, so the caller must call Read to get the rows.
		/// </summary>
		public static DataReader GetConvDataSource(long accountId, ESubjectType eSubject)
		{
			WhereBuilder whereBuilder = new WhereBuilder();
			// Each subject adds its own TransFrom and AppType filter. A subject with no case here
			// adds no subject filter, so it gets packages of every TransFrom.
			switch (eSubject)
			{
			case ESubjectType.APP推广:
				// The array form matches a TransFrom of 1 or 13. It is combined with AppType 2.
				whereBuilder.And(GroupOcpcPackage.TransFrom == new int[2] { 1, 13 });
				whereBuilder.And(GroupOcpcPackage.AppType == 2);
				break;
			case ESubjectType.网页推广:
				// Web promotion takes only TransFrom 1 and excludes AppType 2. This makes it the
				// complement of the APP case for the TransFrom 1 packages.
				whereBuilder.And(GroupOcpcPackage.TransFrom == 1);
				whereBuilder.And(GroupOcpcPackage.AppType != 2);
				break;
			case ESubjectType.电子商务:
				// E-commerce takes every TransFrom other than 1, with no AppType condition.
				whereBuilder.And(GroupOcpcPackage.TransFrom != 1);
				break;
			case ESubjectType.API推广:
				whereBuilder.And(GroupOcpcPackage.TransFrom == 2);
				break;
			}
			// This condition is added after the switch, so it applies to every subject, including
			// subjects without a case.
			whereBuilder.And(GroupOcpcPackage.TransStatus != 2);
			Command command = GroupOcpcPackage.Table.Select(GroupOcpcPackage.AppTransId, GroupOcpcPackage.TransName, GroupOcpcPackage.TransTypes, GroupOcpcPackage.DeepTransTypes, GroupOcpcPackage.TransFrom);
			command.WhereBuilder = whereBuilder;
			// The fixed first argument 9 picks the table index together with the account id,
			// unlike most methods here, which take the plat value from the caller.
			return command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, accountId));
		}

		/// <summary>
		/// Reads the requested columns for a single group id from GroupList. This is the overload
		/// GetGroup uses.
		/// </summary>
		public static IEnumerable<DataReaderItem> Select(int plat, long accId, long groupId, params SqlColumn[] columns)
		{
			Command command = GroupList.Table.Select(columns);
			command.WhereBuilder = GroupList.GroupId == groupId;
			// If ExecuteDataReader returns null, "?." skips Read and "??" substitutes an empty
			// array. Callers can then enumerate the result without a null check. The same pattern
			// recurs in the methods below.
			return command.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId))?.Read() ?? new DataReaderItem[0];
		}

		/// <summary>
		/// Returns the export rows (ExportColumn) for one group, or for every group of a plan. The
		/// database index comes from GetDBIndex(accId) and not from the plat-based GetTableIndex.
		/// </summary>
		public static IEnumerable<DataReaderItem> Select(long accId, long? groupId, long? planId)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(accId);
			WhereBuilder whereBuilder = new WhereBuilder();
			// A given groupId takes precedence, and planId is then ignored. For example, groupId
			// 123 with planId 7 returns only group 123. planId is used only when groupId is null.
			if (groupId.HasValue)
			{
				whereBuilder.And(Group.GroupId == groupId);
			}
			else
			{
				whereBuilder.And(GroupList.PlanId == planId);
			}
			Command command = Group.Table.Select(ExportColumn.Values.ToArray());
			// The inner joins to GroupList, Plan, PlanList and GroupTargeting drop any group that
			// lacks one of those rows. The left joins that follow keep groups with no audience
			// (matched by TargetMd5) or no OCPC setting (matched by AppTransMd5), and give them
			// null columns there.
			command.InnerJoin(GroupList.Table, new ColumnPair[] { new ColumnPair(Group.GroupId, GroupList.GroupId) });
			command.InnerJoin(Plan.Table, PlanList.Table, new ColumnPair[] { new ColumnPair(Plan.PlanId, PlanList.PlanId) });
			command.InnerJoin(GroupList.Table, Plan.Table, new ColumnPair[] { new ColumnPair(GroupList.PlanId, Plan.PlanId) });
			command.InnerJoin(GroupList.Table, GroupTargeting.Table, new ColumnPair[] { new ColumnPair(GroupList.GroupId, GroupTargeting.GroupId) });
			command.LeftJoin(GroupTargeting.Table, MaterialAudience.Table, new ColumnPair[] { new ColumnPair(GroupTargeting.TargetMd5, MaterialAudience.TargetMd5) });
			command.LeftJoin(GroupList.Table, GroupOcpcList.Table, new ColumnPair[] { new ColumnPair(GroupList.GroupId, GroupOcpcList.GroupId) });
			command.LeftJoin(GroupOcpcList.Table, GroupOcpcSetting.Table, new ColumnPair[] { new ColumnPair(GroupOcpcList.AppTransMd5, GroupOcpcSetting.AppTransMd5) });
			command.WhereBuilder = whereBuilder;
			return command.ExecuteDataReader(dBIndex).Read();
		}

		/// <summary>
		/// Reads the given columns for a set of group ids, matched through the array form of the
		/// group-id comparison. GroupList is inner-joined. The OCPC list and setting are
		/// left-joined, so a group without OCPC still returns one row with null OCPC columns.
		/// </summary>
		public static IEnumerable<DataReaderItem> SelectGroup(int plat, long accId, long[] groupIds, params SqlColumn[] columns)
		{
			Command command = Group.Table.Select(columns);
			command.WhereBuilder = Group.GroupId == groupIds;
			command.InnerJoin(GroupList.Table, new ColumnPair[] { new ColumnPair(GroupList.GroupId, Group.GroupId) });
			command.LeftJoin(GroupList.Table, GroupOcpcList.Table, new ColumnPair[] { new ColumnPair(GroupList.GroupId, GroupOcpcList.GroupId) });
			command.LeftJoin(GroupOcpcList.Table, GroupOcpcSetting.Table, new ColumnPair[] { new ColumnPair(GroupOcpcList.AppTransMd5, GroupOcpcSetting.AppTransMd5) });
			return command.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId))?.Read() ?? new DataReaderItem[0];
		}

		/// <summary>
		/// Reads the given columns for every group whose GroupList row belongs to the given plan.
		/// </summary>
		public static IEnumerable<DataReaderItem> SelectByPlans(int plat, long accId, long planId, params SqlColumn[] columns)
		{
			Command command = Group.Table.Select(columns);
			command.WhereBuilder = GroupList.PlanId == planId;
			return command.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId))?.Read() ?? new DataReaderItem[0];
		}

		/// <summary>
		/// 获取设备意向定向
		/// </summary>
		public static IEnumerable<DataReaderItem> SelectTar(int plat, long accId, int subject, SqlColumn[] columns, List<int> ftype)
		{
			// Finds the audience packages of one subject whose stored Ftypes text equals the
			// serialized ftype list. The ftype argument must not be null, because its Count is
			// read first.
			Command command = MaterialAudiencePackage.Table.Select(columns);
			// A list holding only 0 is replaced by an empty list. The query then compares against
			// the serialized empty list and not against a list containing 0.
			if (ftype.Count == 1 && ftype[0] == 0)
				ftype = new List<int>() { };
			WhereBuilder whereBuilder = new WhereBuilder();
			// The match is exact equality on the serialized JSON text. Order and repeats therefore
			// count: [1,2] and [2,1] serialize differently and match different rows.
			whereBuilder.And(MaterialAudiencePackage.Subject == subject & MaterialAudiencePackage.Ftypes == MyJson.SerializeObjectIgnoreNull(ftype)); 

			command.WhereBuilder = whereBuilder;
			// Results are ordered by AtpFeedId, with the direction given by the false argument to
			// Sort.
			command.Sort = new Sort(MaterialAudiencePackage.AtpFeedId, false);
			string ck = command.GetSqlText(DBKeyHelper.GetTableIndex(plat, accId));  //取命令执行的SQL

			return command.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId)).Read() ?? new DataReaderItem[0];
		}
	
		/// <summary>
		/// Returns the package with the given AtpFeedId together with its audience columns. Because
		/// the join to MaterialAudience on TargetMd5 is inner, a package with no audience row
		/// returns nothing.
		/// </summary>
		public static IEnumerable<DataReaderItem> SelectTargets(int plat, long accId, long targetId, params SqlColumn[] columns)
		{
			Command command = MaterialAudiencePackage.Table.Select(columns);
			command.WhereBuilder = MaterialAudiencePackage.AtpFeedId == targetId;
			command.InnerJoin(MaterialAudience.Table, new ColumnPair[] { new ColumnPair(MaterialAudience.TargetMd5, MaterialAudiencePackage.TargetMd5) });
			return command.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId))?.Read() ?? new DataReaderItem[0];
		}

		/// <summary>
		/// Returns a group's targeting row joined to its audience by TargetMd5. The audience join
		/// is inner, so a group whose TargetMd5 has no audience row yields no rows. The package and
		/// GroupList joins are left joins, so their columns may be null.
		/// </summary>
		public static IEnumerable<DataReaderItem> SelectTarget(int plat, long accId, long groupId, params SqlColumn[] columns)
		{
			Command command = GroupTargeting.Table.Select(columns);
			command.WhereBuilder = GroupTargeting.GroupId == groupId;
			command.InnerJoin(MaterialAudience.Table, new ColumnPair[] { new ColumnPair(MaterialAudience.TargetMd5, GroupTargeting.TargetMd5) });
			command.LeftJoin(MaterialAudiencePackage.Table, new ColumnPair[] { new ColumnPair(MaterialAudiencePackage.TargetMd5, MaterialAudience.TargetMd5) });
			command.LeftJoin(GroupList.Table, new ColumnPair[] { new ColumnPair(GroupList.GroupId, GroupTargeting.GroupId) });
			return command.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId))?.Read() ?? new DataReaderItem[0];
		}

        /// <summary>
        /// Reads the given columns for groups under plans of one subject, sorted by group id
        /// through Sort with false.
        /// </summary>
        public static IEnumerable<DataReaderItem> SelectList(int plat, long accId, int subJect, EOptTarget eOpt, params SqlColumn[] columns)
        {
            Command optiCommand = Group.Table.Select(columns);
            optiCommand.WhereBuilder = Plan.Subject == subJect;
            optiCommand.Sort = new Sort(Group.GroupId, false);
            return optiCommand.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId)) ?.Read() ?? new DataReaderItem[0];
        }

        /// <summary>
        /// Works like the overload above but also restricts the result to the given plan ids. Both
        /// conditions must hold, because they are combined with "&amp;".
        /// </summary>
        public static IEnumerable<DataReaderItem> SelectList(int plat, long accId, int subJect, EOptTarget eOpt, long[] planIds, params SqlColumn[] columns)
		{
			DBIndex dBIndex = DBKeyHelper.GetTableIndex(plat, accId);

			Command optiCommand = Group.Table.Select(columns);
			optiCommand.WhereBuilder = Plan.PlanId == planIds & Plan.Subject == subJect;
			optiCommand.Sort = new Sort(Group.GroupId, false);
			return optiCommand.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId)) ?.Read() ?? new DataReaderItem[0];

		}

		/// <summary>
		/// Lists plan id and name with group id and name for every group under plans of one
		/// subject. The Group, GroupList, PlanList and Plan tables are inner-joined, so only groups
		/// with all four rows appear.
		/// </summary>
		public static IEnumerable<DataReaderItem> SelectListGroupPlan(int plat, long accId, int subject)
		{
			Command command = Group.Table.Select(PlanList.PlanId, PlanList.PlanName, GroupList.GroupId, GroupList.GroupName);
			command.InnerJoin(GroupList.Table, new ColumnPair[] { new ColumnPair(Group.GroupId, GroupList.GroupId) });
			command.InnerJoin(PlanList.Table, new ColumnPair[] { new ColumnPair(GroupList.PlanId, PlanList.PlanId) });
			command.InnerJoin(Plan.Table, new ColumnPair[] { new ColumnPair(GroupList.PlanId, Plan.PlanId) });
			command.WhereBuilder = Plan.Subject == subject;
			// Grouping by GroupId collapses the rows the joins can repeat for one group into a
			// single row per group.
			command.Group = new GroupBy(new Column[] { GroupList.GroupId });
			command.GetSqlText(DBKeyHelper.GetTableIndex(plat, accId));
			return command.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId))?.Read() ?? new DataReaderItem[0];
		}

		/// <summary>
		/// 取单元设置列表
		/// </summary>
        public static IEnumerable<DataReaderItem> SelectLists(int plat, long accId, int subJect, EOptTarget eOpt, int ideaType, params SqlColumn[] columns)
        {
            DBKeyHelper.GetTableIndex(plat, accId);
			// The three conditions below are combined with And, so a row must match the bid type,
			// the idea type and the subject. The bid type is the integer value of eOpt.
			Command command = Group.Table.Select(columns);

			WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(Group.Bidtype == (int)eOpt); //推广范围
            whereBuilder.And(Idea.IdeaType == ideaType);  //物料类型
            whereBuilder.And(Plan.Subject == subJect);    //渠道

			command.WhereBuilder = whereBuilder;
			command.Sort = new Sort(Group.GroupId, false);
			return command.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId)) ?.Read() ?? new DataReaderItem[0];

		}

        /// <summary>
        /// Reads the given columns from GroupList for one group id, and returns an empty array when
        /// the reader is null.
        /// </summary>
        public static IEnumerable<DataReaderItem> Select(int plat, long accId, long groupId, SqlColumn[] columns, JoinTable[] joins)
		{
			DBKeyHelper.GetTableIndex(plat, accId);
			Command command = GroupList.Table.Select(columns);
			command.WhereBuilder = GroupList.GroupId == groupId;
			return command.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId))?.Read() ?? new DataReaderItem[0];
		}

		public static IEnumerable<DataReaderItem> SelectOcpc(int plat, long accId, long groupId, params SqlColumn[] columns)
		{
			DBKeyHelper.GetTableIndex(plat, accId);
			Command command = GroupList.Table.Select(columns);
			command.WhereBuilder = GroupOcpcList.GroupId == groupId;
			return command.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId))?.Read() ?? new DataReaderItem[0];
		}

		/// <summary>
		/// Reads the given columns for every group under the given plan, filtering on
		/// GroupList.PlanId.
		/// </summary>
		public static IEnumerable<DataReaderItem> SelectByPlan(int plat, long accId, long planId, params SqlColumn[] columns)
		{
			DBKeyHelper.GetTableIndex(plat, accId);
			Command command = Group.Table.Select(columns);
			command.WhereBuilder = GroupList.PlanId == planId;
			return command.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId))?.Read() ?? new DataReaderItem[0];
		}

		/// <summary>
		/// Returns the first row of a group's targeting joined to its audience. The join on
		/// TargetMd5 is inner.
		/// </summary>
		public static DataReaderItem GetGroups(int plat, long accId, long groupId, SqlColumn[] columns)
		{
			// An account id of 0 returns the default item immediately, without building or running
			// a query.
			if (accId == 0L)
			{
				return default(DataReaderItem);
			}
			DBIndex tableIndex = DBKeyHelper.GetTableIndex(plat, accId);
			Command command = GroupTargeting.Table.Select(columns);
			command.WhereBuilder = GroupTargeting.GroupId == groupId;
			command.InnerJoin(GroupTargeting.Table, MaterialAudience.Table, new ColumnPair[] { new ColumnPair(GroupTargeting.TargetMd5, MaterialAudience.TargetMd5) });
			command.GetSqlText(tableIndex);
			// A null reader or an empty result both end in the default item. This is the same
			// no-row value that GetGroup tests through its null Data.
			return command.ExecuteDataReader(tableIndex)
				?.Read()
				?.FirstOrDefault() ?? default(DataReaderItem);
		}

		/// <summary>
		/// Looks up a group's id by its exact name within one plan. The fixed first argument 9 is
		/// passed to GetTableIndex as the plat.
		/// </summary>
		public static long SelectIdByName(long accId, long planId, string groupname)
		{
			DBIndex dBIndex = DBKeyHelper.GetTableIndex(9, accId);
			WhereBuilder whereBuilder = new WhereBuilder();
			whereBuilder.And(GroupList.GroupName == groupname);
			whereBuilder.And(GroupList.PlanId == planId);
			Command command = Group.Table.Select(Group.GroupId);
			command.InnerJoin(GroupList.Table, new ColumnPair[] { new ColumnPair(Group.GroupId, GroupList.GroupId) });
			command.WhereBuilder = whereBuilder;
			// ExecuteScalar gives the first column of the first row. When two groups in the plan
			// share the name, only that first row's id comes back. When no group matches,
			// MyConvert.ToLong falls back to 0, so a result of 0 means not found.
			return MyConvert.ToLong(command.ExecuteScalar(dBIndex), 0L);
		}

		/// <summary>
		/// Runs two queries on the same index. The first reads the group's TargetMd5 from
		/// GroupTargeting. The second reads that audience's media and deeplink columns from
		/// MaterialAudience. The second reader is returned unread.
		/// </summary>
		public static DataReader SelectMaterialAudienceBytargetMd5(long accid, long gId)
		{
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(accid);
			Command targetCommand = GroupTargeting.Table.Select(GroupTargeting.TargetMd5);
			targetCommand.WhereBuilder = GroupTargeting.GroupId == gId;
			DataReader dataReader = targetCommand.ExecuteDataReader(dBIndex);
			string text = "";
			// Each row overwrites text, so with several targeting rows the last TargetMd5 read is
			// the one used. With no rows, text keeps its initial value.
			foreach (DataReaderItem item in dataReader.Read())
			{
				text = (string)item["TargetMd5"];
			}
			Command audienceCommand = MaterialAudience.Table.Select(MaterialAudience.MediaPackage, MaterialAudience.MediaCategoriesBindType, MaterialAudience.MediaCategories, MaterialAudience.MediaidsBindType, MaterialAudience.CustomMediaPackage, MaterialAudience.DeeplinkOnly);
			audienceCommand.WhereBuilder = MaterialAudience.TargetMd5 == text;
			return audienceCommand.ExecuteDataReader(dBIndex);
		}

		/// <summary>
		/// Classifies the Ftypes of the group column reached from an idea's IdeaList row into 0, 1
		/// or 2. The value is stored as JSON text for an int array.
		/// </summary>
		public static short GetDeliveryByIdeaId(long accountId, long ideaId)
		{
			Command command = IdeaList.Table.Select(Group.Ftypes);
			command.InnerJoin(Plan.Table, new ColumnPair[] { new ColumnPair(IdeaList.PlanId, Plan.PlanId) });
			command.WhereBuilder = IdeaList.IdeaId == ideaId;
			object obj = command.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
			string text = string.Empty;
			// A null scalar leaves text as the empty string, and that string is what is passed to
			// the deserializer.
			if (obj != null)
			{
				text = obj.ToString();
			}
			int[] array = MyJson.Deserialize<int[]>(text);
			// A null or empty array returns 0. Otherwise the result is 1 if the array contains 4
			// or 128, and 2 if it contains neither. For example, [4,8] gives 1 and [8] gives 2.
			if (array == null || array.Length == 0)
			{
				return 0;
			}
			if (array.Contains(4) || array.Contains(128))
			{
				return 1;
			}
			return 2;
		}

		public static short GetBidType(long accountId, long groupId)
		{
			Command command = Group.Table.Select(Group.Bidtype);
			command.WhereBuilder = Group.GroupId == groupId;
			// ExecuteScalar reads the Bidtype of the first matching row, with the index taken from
			// GetDBIndex(accountId).
			object result = command.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
			if (result != null)
			{
				// This is an unboxing cast. It succeeds only if the scalar is a boxed short, and a
				// boxed int or long here throws InvalidCastException.
				return (short)result;
			}
			// A group with no row returns 3.
			return 3;
		}

		/// <summary>
		/// Returns the names of the given groups, one per line, and advances aProgress by one for
		/// each name. aProgress may be null, in which case no progress or cancellation is tracked.
		/// </summary>
		public static StringBuilder Copy(int plat, long acc, List<long> list, Progress aProgress, bool _Key = false)
		{
			try
			{
				StringBuilder stringBuilder = new StringBuilder();
				// Cancellation is checked once before the query and again for every row. A cancel
				// during the loop returns the names gathered so far. For example, with three ids
				// and a cancel after the second row, the result holds two lines.
				if (aProgress != null && aProgress.IsCancel)
				{
					return stringBuilder;
				}
				Command command = GroupList.Table.Select(GroupList.GroupName);
				command.WhereBuilder = GroupList.GroupId == list.ToArray();
				DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, acc));
				_ = AppConfig.AccountList.Find(m => m.Aid == acc)?.AName;
				foreach (DataReaderItem item in dataReader.Read())
				{
					if (aProgress != null)
					{
						if (aProgress.IsCancel)
						{
							return stringBuilder;
						}
						// The read, increment and SetValue steps are done as one unit under
						// lockKey. Other Copy calls that update the same Progress take the same
						// lock, so two threads cannot both read the same value and lose a step.
						lock (lockKey)
						{
							int num = MyConvert.ToInt(aProgress.Value, 0);
							num++;
							aProgress.SetValue(num);
						}
					}
					stringBuilder.Append(MyConvert.ToString(item[GroupList.GroupName]));
					stringBuilder.AppendLine();
				}
				return stringBuilder;
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("CopyGroup", ex);
				return null;
			}
		}
		public static JoinTable[] GetGroupJoins(DBIndex dBIndex)
		{
			return null;
		}
	}
}
