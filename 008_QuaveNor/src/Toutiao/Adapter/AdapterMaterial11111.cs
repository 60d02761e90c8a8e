/*
 * Carries on the material adapters with wrappers for log search, region, goods, industry, download
 * package, app search, audience package and creative word responses. Each adapter reads its API
 * object through Value, parses enum strings or converts nested lists in its getters, and gathers
 * them in ToModel. The audience package adapter runs the other way too: ToReq and ToUpdateReq copy
 * an AudienceEdit model into create and update requests, field by field. Both of them read
 * model.Audience without a null check, so an edit model has to carry an audience object before
 * either one is called.
 */
using QuaveNor.Model;
using static QuaveNor.Toutiao.Api.ToolsService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static QuaveNor.Toutiao.Api.ToolsService.ToolsEstimateAudienceReq;
using QuaveNor.Toutiao.Model;
using static QuaveNor.Toutiao.Api.DmpService;
using static QuaveNor.Toutiao.Api.ToolsService.AudiencePackageCreateReq;
using Prilarix.Common;

namespace QuaveNor.Toutiao.Adapter
{
    public partial class AdapterMaterial
    {

        /// <summary>
        /// 日志查询
        /// </summary>
        public class AdapterLogSearch : BasicAdapterToutiao<Api.ToolsService.ToolsLogSearchRsp>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsLogSearchInfo>
        {
            /// <summary>
            /// Wraps one page of operation-log search results.
            /// </summary>
            public AdapterLogSearch(Api.ToolsService.ToolsLogSearchRsp value) : base(value) { }

            public PageInfo PageInfo
            {
                // The page info passes through as it is, with no conversion.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.page_info; }
            }

            public List<QuaveNor.Model.Log> Logs
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToLog(Value.logs); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ToolsLogSearchInfo ToModel()
            {
                // Logs is converted by ToLog as it is read here, while the page info is copied as
                // it is.
                return new ToolsLogSearchInfo()
                {
                    PageInfo = this.PageInfo,
                    Logs = Logs
                };
            }
        }

        /// <summary>
        /// 获取行政地域
        /// </summary>
        public class AdapterRegion : BasicAdapterToutiao<Api.ToolsService.ToolsRegionGetRsp>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsRegionInfo>
        {
            /// <summary>
            /// Wraps the administrative region query; only its list is mapped.
            /// </summary>
            public AdapterRegion(Api.ToolsService.ToolsRegionGetRsp value) : base(value) { }

            public List<QuaveNor.Model.ToolsRegionGetItem> list
            {
                // Each read converts the raw list through ToToolsRegionGetItem.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToToolsRegionGetItem(Value.list); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ToolsRegionInfo ToModel()
            {
                return new ToolsRegionInfo()
                {
                    list = this.list
                };
            }
        }

        /// <summary>
        /// 查询商品列表
        /// </summary>
        public class AdapterAdvertiserGoodsList : BasicAdapterToutiao<Api.ToolsService.ToolsAdvertiserGoodsListItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsAdvertiserGoodsListItem>
        {
            /// <summary>
            /// Wraps one product from the advertiser goods list.
            /// </summary>
            public AdapterAdvertiserGoodsList(Api.ToolsService.ToolsAdvertiserGoodsListItem value) : base(value) { }

            /// <summary>
            /// 商品ID
            /// </summary>
            public string ProductId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.product_id; }
            }

            /// <summary>
            /// 商品名称
            /// </summary>
            public string ProductName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.product_name; }
            }

            /// <summary>
            /// 支付方式，可选值：PAY_MERCHANT - 企业支付,PAY_INSTALLMENT - 分期付款
            /// </summary>
            public int PayType
            {
                // Pay type, business type, check status and shelf status are each parsed into
                // their enum and then cast to int, so the model stores numbers, not names.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return (int)EnumHelper.Parse<EGoodsPayType>(Value.pay_type); }
            }

            /// <summary>
            /// 课程类型，可选值：QIAN_CHUAN - 巨量千川
            /// </summary>
            public int BizType
            {
                // Parsed from biz_type through EGoodsBusiessType on every read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return (int)EnumHelper.Parse<EGoodsBusiessType>(Value.biz_type); }
            }

            /// <summary>
            /// 创建时间
            /// </summary>
            public DateTime CreateTime
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return MyConvert.ToDateTime(Value.create_time); }
            }

            /// <summary>
            /// 审核状态，可选值：AUDIT - 审核中,VALID - 上架,REJECT - 审核不通过,DELETE - 已删除,FREEZE - 已下架
            /// </summary>
            public int CheckStatus
            {
                // The check status string parses into EGoodsExamineStatus, whose number is what
                // the model keeps.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return (int)EnumHelper.Parse<EGoodsExamineStatus>(Value.check_status); }
            }

            /// <summary>
            /// 上下架状态
            /// </summary>
            public int Status
            {
                // Shelf status parses through EGoodsULStatus, a separate enum from the check
                // status above.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return (int)EnumHelper.Parse<EGoodsULStatus>(Value.status); }
            }

            /// <summary>
            /// 库存
            /// </summary>
            public long? Stock
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.stock; }
            }

            /// <summary>
            /// 销量
            /// </summary>
            public long? SellNum
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.sell_num; }
            }

            /// <summary>
            /// 带货链接
            /// </summary>
            public string Url
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.url; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.ToolsAdvertiserGoodsListItem ToModel()
            {
                // Stock and sales stay nullable in the model, so a missing count is not turned
                // into zero.
                return new QuaveNor.Model.ToolsAdvertiserGoodsListItem()
                {
                    ProductId = ProductId,
                    ProductName = ProductName,
                    PayType = PayType,
                    BizType = BizType,
                    CreateTime = CreateTime,
                    CheckStatus = CheckStatus,
                    Status = Status,
                    Stock = Stock,
                    SellNum = SellNum,
                    Url = Url
                };
            }
        }

        /// <summary>
        /// 行业
        /// </summary>
        public class AdapterIndustry : BasicAdapterToutiao<Api.ToolsService.ToolsAdIndustryGetRsp>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsAdIndustryGetRsp>
        {
            /// <summary>
            /// Wraps the industry list response.
            /// </summary>
            public AdapterIndustry(Api.ToolsService.ToolsAdIndustryGetRsp value) : base(value) { }

            public List<QuaveNor.Model.ToolsAdIndustryGetItem> list
            {
                // Industry items are converted by ToIndustry on each read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToIndustry(Value.list); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.ToolsAdIndustryGetRsp ToModel()
            {
                return new QuaveNor.Model.ToolsAdIndustryGetRsp()
                {
                    list = this.list
                };
            }
        }

        /// <summary>
        /// 查询下载包
        /// </summary>
        public class AdapterAdvertiserPackage : BasicAdapterToutiao<Api.ToolsService.ToolsAdvertiserPackageGetRsp>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsAdvertiserPackageGetRsp>
        {
            /// <summary>
            /// Wraps one page of the advertiser download package query.
            /// </summary>
            public AdapterAdvertiserPackage(Api.ToolsService.ToolsAdvertiserPackageGetRsp value) : base(value) { }

            public PageInfo PageInfo
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.page_info; }
            }

            public List<QuaveNor.Model.DownloadItem> list
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToDownloadItem(Value.list); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.ToolsAdvertiserPackageGetRsp ToModel()
            {
                return new QuaveNor.Model.ToolsAdvertiserPackageGetRsp()
                {
                    PageInfo = this.PageInfo,
                    list = this.list
                };
            }
        }

        /// <summary>
        /// app搜索
        /// </summary>
        public class AdapterAppSearch : BasicAdapterToutiao<Api.ToolsService.ToolsAppSearchRsp>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsAppSearchRsp>
        {
            /// <summary>
            /// Wraps one app search hit; the app id is numeric.
            /// </summary>
            public AdapterAppSearch(Api.ToolsService.ToolsAppSearchRsp value) : base(value) { }

            public long AppId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.app_id; }
            }

            public string AppName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.app_name; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.ToolsAppSearchRsp ToModel()
            {
                // Copies the two getters as they are.
                return new QuaveNor.Model.ToolsAppSearchRsp()
                {
                    AppId = AppId,
                    AppName = AppName
                };
            }
        }

        /// <summary>
        /// 调整下载广告
        /// </summary>
        public class AdapterProceduralPackage : BasicAdapterToutiao<Api.ToolsService.ToolsProceduralPackageGetRsp>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsProceduralPackageGetRsp>
        {
            /// <summary>
            /// Wraps the procedural package query: a list of package items plus page info.
            /// </summary>
            public AdapterProceduralPackage(Api.ToolsService.ToolsProceduralPackageGetRsp value) : base(value) { }

            public List<QuaveNor.Model.PackageItem> list
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToPackageItem(Value.list); }
            }

            public PageInfo PageInfo
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.page_info; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public QuaveNor.Model.ToolsProceduralPackageGetRsp ToModel()
            {
                // The list goes through ToPackageItem and the page info is copied as it is.
                return new QuaveNor.Model.ToolsProceduralPackageGetRsp()
                {
                    list = this.list,
                    PageInfo = this.PageInfo
                };
            }
        }

        /// <summary>
        /// 查询人群包
        /// </summary>
        public class AdapterAudiencePackage : BasicAdapterToutiao<Api.ToolsService.AudiencePackageItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.AudiencePInfo>
        {
            /// <summary>
            /// Wraps one stored audience package and maps it into AudiencePInfo; the static methods
            /// below turn an AudienceEdit into create or update requests.
            /// </summary>
            public AdapterAudiencePackage(Api.ToolsService.AudiencePackageItem value) : base(value) { }
            public long AccountId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.advertiser_id; }
            }

            public long AudiencePackageId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.audience_package_id; }
            }

            /// <summary>
            /// 名称
            /// </summary>
            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            /// <summary>
            /// 简介
            /// </summary>
            public string Description
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.description; }
            }

            /// <summary>
            /// 落地页类型
            /// </summary>
            public EAudiencePackageType LandingType
            {
                // Landing type and delivery range are parsed from strings on every read.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<EAudiencePackageType>(Value.landing_type); }
            }

            public ELaunchRange DeliveryRange
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<ELaunchRange>(Value.delivery_range); }
            }

            /// <summary>
            /// 人群隐藏包含关系
            /// </summary>
            public int HidIfExists
            {
                // Copied as the raw int; ToModel stores it under the corrected name HideIfExists.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.hide_if_exists; }
            }

            public QuaveNor.Model.AudiencePackageAudience Audience
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return ToAudiencePackageAudience(Value.audience); }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public AudiencePInfo ToModel()
            {
                // Audience is built by ToAudiencePackageAudience once, during this call.
                return new AudiencePInfo()
                {
                    AccountId = AccountId,
                    AudiencePackageId = AudiencePackageId,
                    Name = Name,
                    Description = Description,
                    LandingType = LandingType,
                    DeliveryRange = DeliveryRange,
                    HideIfExists = HidIfExists,
                    Audience = Audience
                };
            }

            /// <summary>
            /// 克隆头条返回对象的Req类型
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static AudiencePackageCreateReq ToReq(QuaveNor.Model.AudienceEdit model)
            {
                // Fields are set one by one; any request field not listed keeps its default.
                var reval = new AudiencePackageCreateReq();
                reval.advertiser_id = model.AccountId;
                reval.name = model.Name;
                reval.description = model.Description;
                // Landing type and delivery range are sent by their ToString names, or as null
                // when unset.
                reval.landing_type = model.LandingType == null ? null : model.LandingType.ToString();
                reval.delivery_range = model.DeliveryRange == null ? null : model.DeliveryRange.ToString();
                // Retargeting tags come from the edit model itself, while ToUpdateReq takes them
                // from model.Audience.
                reval.retargeting_tags = model.RetargetingTags == null ? null : model.RetargetingTags;
                reval.retargeting_tags_exclude = model.RetargetingTagsExclude == null ? null : model.RetargetingTagsExclude;
                // Gender is null-checked here before ApiName, and age sends each item's ToString
                // value.
                reval.gender = model.Audience.Gender == null ? null : model.Audience.Gender.ApiName();
                reval.age = model.Audience.Age == null ? null : model.Audience.Age.Select(a => a.ToString()).ToList();
                // The API name is cleaned up by dropping leading underscores and turning the rest
                // into dots, so a name of the form _8_1 is sent as 8.1.
                reval.android_osv = model.Audience.AndroidOsv == null ? null : model.Audience.AndroidOsv.Value.ApiName().TrimStart('_').Replace('_', '.');
                // iOS uses the enum's ToString instead of ApiName before the same cleanup, so a
                // member named _11_0 is sent as 11.0.
                reval.ios_osv = model.Audience.IosOsv == null ? null : model.Audience.IosOsv.Value.ToString().TrimStart('_').Replace('_', '.');
                reval.carrier = model.Audience.Carrier == null ? null : model.Audience.Carrier.Select(a => a.ToString()).ToList();
                reval.ac = model.Audience.Ac == null ? null : model.Audience.Ac.Select(a => a.ToString()).ToList();
                // Device brands send each item's ApiName, unlike carrier, network and category,
                // which send ToString.
                reval.device_brand = model.Audience.DeviceBrand == null ? null : model.Audience.DeviceBrand.Select(a => a.ApiName()).ToList();
                reval.article_category = model.Audience.ArticleCategory == null ? null : model.Audience.ArticleCategory.Select(a => a.ToString()).ToList();
                reval.activate_type = model.Audience.ActivateType == null ? null : model.Audience.ActivateType.Select(a => a.ToString()).ToList();
                reval.platform = model.Audience.Platform == null ? null : model.Audience.Platform.Select(a => a.ToString()).ToList();
                // An unset auto-extend flag is sent as 0 rather than null.
                reval.auto_extend_enabled = model.Audience.AutoExtendEnabled == null ? 0 : model.Audience.AutoExtendEnabled.Value;
                reval.auto_extend_targets = model.Audience.AutoExtendTargets == null ? null : model.Audience.AutoExtendTargets;
                // LaunchPrice is copied item by item into a new list; its values are not
                // converted.
                reval.launch_price = model.Audience.LaunchPrice == null ? null : model.Audience.LaunchPrice.Select(a => a).ToList();
                // Interest action mode, district and location type call ApiName with no null
                // check.
                reval.interest_action_mode = model.Audience.InterestActionMode.ApiName();
                reval.action_scene = model.Audience.ActionScene == null ? null : model.Audience.ActionScene.Select(a => a.ToString()).ToList();
                // Unset action days are sent as 0.
                reval.action_days = model.Audience.ActionDays == null ? 0 : model.Audience.ActionDays;
                reval.action_categories = model.Audience.ActionCategories == null ? null : model.Audience.ActionCategories;
                reval.action_words = model.Audience.ActionWords == null ? null : model.Audience.ActionWords;
                reval.interest_categories = model.Audience.InterestCategories == null ? null : model.Audience.InterestCategories;
                reval.interest_words = model.Audience.InterestWords == null ? null : model.Audience.InterestWords;
                // The city ids are cast to int, passed with the district to GetRegionTarget, and
                // the result is widened back to long. City targeting therefore depends on
                // District, and a null City skips the call entirely.
                reval.city = model.Audience.City == null ? null : GetRegionTarget(model.Audience.District, model.Audience.City.Select(a => (int)a).ToArray()).Select(a => (long)a).ToList();
                reval.business_ids = model.Audience.BusinessIds == null ? null : model.Audience.BusinessIds;
                // District is always sent by its ApiName, even when City is null and no cities are
                // sent.
                reval.district = model.Audience.District.ApiName();
                reval.location_type = model.Audience.LocationType.ApiName();
                // Geolocation is converted by the static base-class helper, reached through the
                // AudiencePackageItem form of the generic base.
                reval.geolocation = model.Audience.Geolocation == null ? null : BasicAdapterToutiao<Api.ToolsService.AudiencePackageItem>.GetGeoLocationItem(model.Audience.Geolocation);
                reval.aweme_fans_numbers = model.Audience.AwemeFansNumbers == null ? null : model.Audience.AwemeFansNumbers;
                // In this create request the Douyin filter fields stay null when unset, while
                // ToUpdateReq turns them into 0.
                reval.filter_aweme_abnormal_active = model.Audience.FilterAwemeAbnormalActive == null ? null : model.Audience.FilterAwemeAbnormalActive;
                reval.filter_aweme_fans_count = model.Audience.FilterAwemeFansCount == null ? null : model.Audience.FilterAwemeFansCount;
                reval.filter_own_aweme_fans = model.Audience.FilterOwnAwemeFans == null ? null : model.Audience.FilterOwnAwemeFans;
                reval.aweme_fan_accounts = model.Audience.AwemeFanAccounts == null ? null : model.Audience.AwemeFanAccounts;
                reval.aweme_fan_categories = model.Audience.AwemeFanCategories == null ? null : model.Audience.AwemeFanCategories;
                reval.aweme_fan_behaviors = model.Audience.AwemeFanBehaviors == null ? null : model.Audience.AwemeFanBehaviors.Select(a => a.ToString()).ToList();
                // hide_if_exists comes from the edit model, not from model.Audience.
                reval.hide_if_exists = model.HideIfExists == null ? null : model.HideIfExists;
                return reval;
            }

            /// <summary>
            /// 克隆头条返回对象的Req类型
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static AudiencePackageUpdateReq ToUpdateReq(QuaveNor.Model.AudienceEdit model)
            {
                // Builds the update request with the same mappings as ToReq, plus the package id;
                // landing type and delivery range are not sent.
                var reval = new AudiencePackageUpdateReq();
                reval.advertiser_id = model.AccountId;
                reval.name = model.Name;
                reval.description = model.Description;
                // The package id picks which existing package is updated.
                reval.audience_package_id = model.AudiencePackageId;
                // Retargeting tags are read from model.Audience here, not from the edit model as
                // in ToReq.
                reval.retargeting_tags = model.Audience.RetargetingTags == null ? null : model.Audience.RetargetingTags;
                reval.retargeting_tags_exclude = model.Audience.RetargetingTagsExclude == null ? null : model.Audience.RetargetingTagsExclude;
                // Gender goes to ApiName without the null check ToReq has.
                reval.gender = model.Audience.Gender.ApiName();
                reval.age = model.Audience.Age == null ? null : model.Audience.Age.Select(a => a.ToString()).ToList();
                reval.android_osv = model.Audience.AndroidOsv == null ? null : model.Audience.AndroidOsv.Value.ApiName().TrimStart('_').Replace('_', '.');
                reval.ios_osv = model.Audience.IosOsv == null ? null : model.Audience.IosOsv.Value.ToString().TrimStart('_').Replace('_', '.');
                reval.carrier = model.Audience.Carrier == null ? null : model.Audience.Carrier.Select(a => a.ToString()).ToList();
                reval.ac = model.Audience.Ac == null ? null : model.Audience.Ac.Select(a => a.ToString()).ToList();
                reval.device_brand = model.Audience.DeviceBrand == null ? null : model.Audience.DeviceBrand.Select(a => a.ApiName()).ToList();
                reval.article_category = model.Audience.ArticleCategory == null ? null : model.Audience.ArticleCategory.Select(a => a.ToString()).ToList();
                reval.activate_type = model.Audience.ActivateType == null ? null : model.Audience.ActivateType.Select(a => a.ToString()).ToList();
                reval.platform = model.Audience.Platform == null ? null : model.Audience.Platform.Select(a => a.ToString()).ToList();
                // Unset auto-extend sends 0. Here the nullable value itself is assigned, where
                // ToReq reads .Value.
                reval.auto_extend_enabled = model.Audience.AutoExtendEnabled == null ? 0 : model.Audience.AutoExtendEnabled;
                reval.auto_extend_targets = model.Audience.AutoExtendTargets == null ? null : model.Audience.AutoExtendTargets;
                reval.launch_price = model.Audience.LaunchPrice == null ? null : model.Audience.LaunchPrice.Select(a => a).ToList();
                reval.interest_action_mode = model.Audience.InterestActionMode.ApiName();
                reval.action_scene = model.Audience.ActionScene == null ? null : model.Audience.ActionScene.Select(a => a.ToString()).ToList();
                // Unset action days send 0; otherwise the nullable's Value is sent.
                reval.action_days = model.Audience.ActionDays == null ? 0 : model.Audience.ActionDays.Value;
                reval.action_categories = model.Audience.ActionCategories == null ? null : model.Audience.ActionCategories;
                reval.action_words = model.Audience.ActionWords == null ? null : model.Audience.ActionWords;
                reval.interest_categories = model.Audience.InterestCategories == null ? null : model.Audience.InterestCategories;
                reval.interest_words = model.Audience.InterestWords == null ? null : model.Audience.InterestWords;
                reval.city = model.Audience.City == null ? null : GetRegionTarget(model.Audience.District, model.Audience.City.Select(a => (int)a).ToArray()).Select(a => (long)a).ToList();
                reval.business_ids = model.Audience.BusinessIds == null ? null : model.Audience.BusinessIds;
                reval.district = model.Audience.District.ApiName();
                reval.location_type = model.Audience.LocationType.ApiName();
                reval.geolocation = model.Audience.Geolocation == null ? null : BasicAdapterToutiao<Api.ToolsService.AudiencePackageItem>.GetGeoLocationItem(model.Audience.Geolocation);
                reval.aweme_fans_numbers = model.Audience.AwemeFansNumbers == null ? null : model.Audience.AwemeFansNumbers;
                // The three Douyin filter fields send 0 when unset, unlike ToReq, where they stay
                // null.
                reval.filter_aweme_abnormal_active = model.Audience.FilterAwemeAbnormalActive == null ? 0 : model.Audience.FilterAwemeAbnormalActive;
                reval.filter_aweme_fans_count = model.Audience.FilterAwemeFansCount == null ? 0 : model.Audience.FilterAwemeFansCount.Value;
                reval.filter_own_aweme_fans = model.Audience.FilterOwnAwemeFans == null ? 0 : model.Audience.FilterOwnAwemeFans;
                reval.aweme_fan_accounts = model.Audience.AwemeFanAccounts == null ? null : model.Audience.AwemeFanAccounts;
                reval.aweme_fan_categories = model.Audience.AwemeFanCategories == null ? null : model.Audience.AwemeFanCategories;
                reval.aweme_fan_behaviors = model.Audience.AwemeFanBehaviors == null ? null : model.Audience.AwemeFanBehaviors.Select(a => a.ToString()).ToList();
                reval.hide_if_exists = model.HideIfExists == null ? null : model.HideIfExists;
                return reval;
            }
        }

        /// <summary>
        /// 获得创意词包
        /// </summary>
        public class AdapterCreativeWord : BasicAdapterToutiao<Api.ToolsService.ToolsCreativeWordSelectItem>, global::QuaveNor.Interface.ISDKModel<QuaveNor.Model.ToolsCreativeWordInfo>
        {
            /// <summary>
            /// Wraps one creative word package from the selection query.
            /// </summary>
            public AdapterCreativeWord(Api.ToolsService.ToolsCreativeWordSelectItem value) : base(value) { }


            /// <summary>
            /// 创意词包ID
            /// </summary>
            public long CreativeWordId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.creative_word_id; }
            }

            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.name; }
            }

            /// <summary>
            /// 默认词语
            /// </summary>
            public string DefaultWord
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.default_word; }
            }

            public List<string> Words
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.words; }
            }

            /// <summary>
            /// Reads content_type through GetContentType, so a missing value becomes null and not a
            /// parsed enum.
            /// </summary>
            public ECreativeWordType? ContentType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return GetContentType(Value.content_type); }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private ECreativeWordType? GetContentType(string a)
            {
                // Both null and the empty string count as unset and give null, so EnumHelper.Parse
                // never sees them.
                if (a == null || a.ToString() == "") return null;

                // Any other string is handed to EnumHelper.Parse as it is.
                return EnumHelper.Parse<ECreativeWordType>(a);
            }

            /// <summary>
            /// 创意词包中单条词语最大长度，中文情况覆盖最大长度的1/2
            /// </summary>
            public long MaxWordLen
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.max_word_len; }
            }

            public ECreativeWordStatus Status
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return EnumHelper.Parse<ECreativeWordStatus>(Value.status); }
            }

            /// <summary>
            /// 评分
            /// </summary>
            public double? Rate
            {
                // The score comes from the user_rate field and stays nullable.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get { return Value.user_rate; }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ToolsCreativeWordInfo ToModel()
            {
                // Words is the response's own list, so the model and the wrapped item share it.
                return new ToolsCreativeWordInfo()
                {
                    CreativeWordId = CreativeWordId,
                    Name = Name,
                    DefaultWord = DefaultWord,
                    Words = Words,
                    ContentType = ContentType,
                    MaxWordLen = MaxWordLen,
                    Status = Status,
                    Rate = Rate
                };
            }

            /// <summary>
            /// 克隆头条返回对象的Req类型
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static ToolsCreativeWordCreateReq ToReq(QuaveNor.Model.ToolsCreativeWordEdit a)
            {
                // The create request carries only the account, name, default word and word list;
                // content type, length limit and status are not sent.
                return new ToolsCreativeWordCreateReq()
                {
                    advertiser_id = a.AccountId,
                    name = a.Name,
                    default_word = a.DefaultWord,
                    words = a.Words
                };
            }
        }
    }
}
