/*
 * Wraps three local-promotion ad group endpoints: add, get and update. Each operation class pairs
 * static Post entry points with a request Model and response Data shapes. For Add and Update, the
 * Auth overload first converts the credentials with TryAuthTencent and returns
 * Config.AuthTokenFail when that fails. Otherwise it hands off to the header overload, which POSTs
 * the model to v3.0/local/adgroups/add or /update. Get instead flattens its model into a query
 * string through ToQuerys and sends an HTTP GET to v3.0/local/adgroups/get. Nested types are
 * qualified with their operation name so that same-named shapes in different operations never mix,
 * and no state is shared between calls.
 */
using QuaveNor.Tencent.Api;
using Prilarix.Common;
using System;
using System.Collections.Generic;
namespace QuaveNor.Tencent
{
    /// <summary>
    /// 本地服务
    /// </summary>
    public class Local
    {
        /// <summary>
        /// 新建单个计划及单个广告组和创意（仅支持本地推广API所创建账户）
        /// </summary>
        public class Add
        {
            /// <summary>
            /// Entry point that takes the general Auth. It only reaches the network when that Auth
            /// can be turned into a Tencent header; otherwise it returns a failure result without
            /// sending anything. Callers that already hold an AuthTencent can call the overload
            /// below directly and skip the conversion.
            /// </summary>
            public static Result<Add.Data> Post(Auth auth, Model model)
            {
                // Filled by TryAuthTencent and only read when that call returns true.
                QuaveNor.AuthTencent tencent;
                // With the out-parameter pattern, a false return leaves tencent without a usable
                // value, so only the true branch touches it.
                if (auth.TryAuthTencent(out tencent))
                {
                    // Delegates to the header overload so the endpoint path and HTTP method are
                    // written in one place; a change to the add request only needs editing there.
                    return Post(tencent, model);
                }
                // A failed conversion is reported through the same Result<Add.Data> type as a
                // server reply, so callers check one result shape whether the credentials or the
                // request failed.
                return Config.AuthTokenFail<Add.Data>();
            }

            /// <summary>
            /// Sends the whole Model as the payload of a POST to the add endpoint. Nothing in the
            /// model is checked or altered here, so limits such as the minimum budget, name length
            /// or minimum radius are only enforced by the server.
            /// </summary>
            public static Result<Add.Data> Post(QuaveNor.AuthTencent header, Model model)
            {
                // The relative path is resolved inside http.Request, and the type argument tells
                // it to read the reply into Add.Data, whose only member is the new adgroup_id.
                return http.Request<Add.Data>(header, HttpMethod.Post, "v3.0/local/adgroups/add", model);
            }

            /// <summary>
            /// Request payload for one add call: an ad group, its plan (campaign) and its creative
            /// travel together as three separate nested objects. The account id sits inside
            /// campaign rather than at this level, unlike Update.Model, where it is a top-level
            /// member.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 广告组信息
                /// </summary>
                public Add.Adgroup adgroup { get; set; }
                /// <summary>
                /// 广告计划信息
                /// </summary>
                public Add.Campaign campaign { get; set; }
                /// <summary>
                /// 创意信息
                /// </summary>
                public Add.Adcreative adcreative { get; set; }
            }

            /// <summary>
            /// Ad group settings used for creation. Budget and radius are nullable so they can stay
            /// unset, and the dates are plain strings, so the yyyy-mm-dd format is not checked by
            /// the type. For example, total_budget 1500 means 15 yuan, because the unit is fen.
            /// </summary>
            [Serializable]
            public class Adgroup
            {
                /// <summary>
                /// 广告组名称，长度不超过60字符
                /// </summary>
                public string adgroup_name { get; set; }
                /// <summary>
                /// 广告投放开始日期，格式yyyy-mm-dd
                /// </summary>
                public string begin_date { get; set; }
                /// <summary>
                /// 广告投放结束日期，格式yyyy-mm-dd
                /// </summary>
                public string end_date { get; set; }
                /// <summary>
                /// 广告计划的投放目标，包括：
                /// ACTION_RESERVATION：门店预约
                /// ACTION_PAYMENT：门店支付
                /// </summary>
                public string optimization_goal { get; set; }
                /// <summary>
                /// 广告计划预算，单位为“分”，最小金额600（人民币：6元）
                /// </summary>
                public int? total_budget { get; set; }
                /// <summary>
                /// 广告组的定向信息
                /// </summary>
                public Add.LTargeting targeting { get; set; }
                /// <summary>
                /// poi list创建产生的poiId，可通过地点推广POI列表编辑接口生成poiId
                /// </summary>
                public string[] poi_list { get; set; }
                /// <summary>
                /// poi对应的投放半径，单位为米，最小不低于300米
                /// </summary>
                public int? poi_radius { get; set; }
                /// <summary>
                /// 套餐级别，下发范围内的离散值，如1，2，3
                /// </summary>
                public string package_level { get; set; }
                /// <summary>
                /// 本地推广业务类型，包括：
                /// LOCAL_BUSINESS_NEW_GT：新客拉拢通，支持门店支付(不传代表这一类型)
                /// LOCAL_BUSINESS_RES_GT：预约通，支持门店预约，包括免预约金场景
                /// LOCAL_BUSINESS_SECKILL_GT：套餐核销，支持"提前12小时预约，到店核销"
                /// LOCAL_BUSINESS_SECKILL_FREE_GT - 限时折扣免预约，支持"无预约，立即使用"
                /// </summary>
                public string local_business_mode { get; set; }
            }
            /// <summary>
            /// 广告组的定向信息
            /// </summary>
            [Serializable]
            public class LTargeting
            {
                /// <summary>
                /// Age ranges for targeting; each Add.Age entry carries its own nullable min and
                /// max.
                /// </summary>
                public Add.Age[] age { get; set; }
                /// <summary>
                /// Gender values as plain strings; the type does not restrict which codes may be
                /// used.
                /// </summary>
                public string[] gender { get; set; }
                /// <summary>
                /// Education levels as plain strings, passed through without checks.
                /// </summary>
                public string[] education { get; set; }
            }
            /// <summary>
            /// One age range for an add request; either bound may stay null.
            /// </summary>
            [Serializable]
            public class Age
            {
                /// <summary>
                /// Lower bound of the range; nullable, so an unset value is null rather than 0.
                /// </summary>
                public int? min { get; set; }
                /// <summary>
                /// Upper bound of the range; like min, it is not compared against min anywhere
                /// here.
                /// </summary>
                public int? max { get; set; }
            }

            /// <summary>
            /// Plan part of an add request. It carries the account id that Update sends at the top
            /// level of its model instead.
            /// </summary>
            [Serializable]
            public class Campaign
            {
                /// <summary>
                /// 账户ID
                /// </summary>
                public long? account_id { get; set; }
                /// <summary>
                /// 广告计划名称
                /// </summary>
                public string campaign_name { get; set; }
            }

            /// <summary>
            /// Creative part of an add request. profile_id and profile_type are set as a pair, the
            /// id naming the store and the type naming what kind of profile that id refers to.
            /// page_spec describes where the creative leads, and the template id is a long here.
            /// </summary>
            [Serializable]
            public class Adcreative
            {
                /// <summary>
                /// 创意名称
                /// </summary>
                public string adcreative_name { get; set; }
                /// <summary>
                /// 模板ID，表示微信定制模板组件
                /// </summary>
                public long? adcreative_template_id { get; set; }
                /// <summary>
                /// 创意元素
                /// </summary>
                public Add.AdcreativeElements adcreative_elements { get; set; }
                /// <summary>
                /// 暂时不传或不处理此参数。如果需要传入，代表微信定制模板组件投放的页面类型为自定义的微信小程序页面
                /// </summary>
                public string page_type { get; set; }
                /// <summary>
                /// 页面参数
                /// </summary>
                public Add.PageSpec page_spec { get; set; }
                /// <summary>
                /// 门店ID，用于本地推广，和profile_type配合使用，指定为门店ID
                /// </summary>
                public long? profile_id { get; set; }
                /// <summary>
                /// 本地推广业务类型，包括：
                /// 1.ENTERPRISE： 企业号门店
                /// </summary>
                public string profile_type
                {
                    get; set;
                }
            }

            /// <summary>
            /// Creative text and pictures. image_list holds material-library image ids as strings,
            /// not image data or URLs, so the images must already exist in the account's library
            /// before this call.
            /// </summary>
            [Serializable]
            public class AdcreativeElements
            {
                /// <summary>
                /// 视频标题，最大长度256字符
                /// </summary>
                public string title { get; set; }
                /// <summary>
                /// 视频描述，最大长度256字符
                /// </summary>
                public string description { get; set; }
                /// <summary>
                /// 图片列表，传入素材库图片ID列表，图片须出现在账户的素材库中
                /// </summary>
                public string[] image_list { get; set; }
            }

            /// <summary>
            /// Landing page description. A creative points at a mini program through
            /// mini_program_spec, and alita_page_spec carries extra page parameters with their own
            /// date window.
            /// </summary>
            [Serializable]
            public class PageSpec
            {
                /// <summary>
                /// 小程序页面ID，目前本地推广只能使用小程序页面
                /// </summary>
                public Add.MiniProgramSpec mini_program_spec { get; set; }
                /// <summary>
                /// 页面参数
                /// </summary>
                public Add.AlitaPageSpec alita_page_spec { get; set; }
            }

            /// <summary>
            /// Identifies the mini program and the path opened inside it; both are plain strings.
            /// </summary>
            [Serializable]
            public class MiniProgramSpec
            {
                /// <summary>
                /// 小程序ID
                /// </summary>
                public string mini_program_id { get; set; }
                /// <summary>
                /// 小可程序路径
                /// </summary>
                public string mini_program_path
                {
                    get; set;
                }
            }
            /// <summary>
            /// Extra page parameters for an add request. Its begin and end dates are strings kept
            /// apart from the ad group's own begin_date and end_date.
            /// </summary>
            [Serializable]
            public class AlitaPageSpec
            {
                /// <summary>
                /// 问答区域的文本信息 (一期不做)
                /// </summary>
                public string button_tips { get; set; }
                /// <summary>
                /// 优惠券模块名称。(一期不做)
                /// </summary>
                public string coupon_title { get; set; }
                /// <summary>
                /// 开始时间
                /// </summary>
                public string begin_date { get; set; }
                /// <summary>
                /// 结束时间
                /// </summary>
                public string end_date
                {
                    get; set;
                }
            }

            /// <summary>
            /// Reply to an add call. The only value read back is the id of the created ad group; it
            /// is nullable, so an absent id reads as null rather than 0.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 广告组id
                /// </summary>
                public long? adgroup_id
                {
                    get; set;
                }
            }
        }
        /// <summary>
        /// 拉取计划、广告组或者创意及其历史实际数值的数据（仅支持本地推广API所创建账户）
        /// </summary>
        public class Get
        {

            /// <summary>
            /// Query entry point that takes the general Auth. Unlike Add and Update, it hands the
            /// Auth straight to http.Request instead of converting it with TryAuthTencent first, so
            /// there is no local AuthTokenFail path here. Although it is named Post, it issues an
            /// HTTP GET.
            /// </summary>
            public static Result<Get.Data> Post(Auth auth, Get.Model model)
            {
                // Parameters go in the query string rather than a request body: ToQuerys builds
                // the key set, and ToQueryString turns it into the text sent with the path.
                return http.Request<Get.Data>(auth, HttpMethod.Get, "v3.0/local/adgroups/get", ToQuerys(model).ToQueryString(""));
            }

            /// <summary>
            /// Same request for a caller that already holds a Tencent header. Both overloads share
            /// ToQuerys, so the query is built identically either way.
            /// </summary>
            public static Result<Get.Data> Post(QuaveNor.AuthTencent header, Get.Model model)
            {
                return http.Request<Get.Data>(header, HttpMethod.Get, "v3.0/local/adgroups/get", ToQuerys(model).ToQueryString(""));
            }

            /// <summary>
            /// Maps the model onto query keys. Scalars go in as they are, while filtering,
            /// date_range and fields are each JSON-serialized into a single string under one key.
            /// Example: with filtering as an empty array, fields null, page 1, page_size 10 and
            /// level "ADGROUP", the result holds account_id, date_range, page, page_size and level,
            /// with no filtering key and no fields key. A null model throws NullReferenceException
            /// at the first member access.
            /// </summary>
            private static UrlQuerys ToQuerys(Get.Model model)
            {
                // A fresh collection on every call, so no query values carry over from one request
                // to the next.
                UrlQuerys querys = new UrlQuerys();
                // Assigned unconditionally, even when null; how a null value is written out is
                // decided by UrlQuerys.
                querys["account_id"] = model.account_id;
                // Null and empty arrays both skip the key, so an empty filter list behaves the
                // same as sending no filter at all.
                if (model.filtering != null && model.filtering.Length != 0)
                {
                    // The whole array becomes one JSON text value under a single key, not one key
                    // per filter.
                    querys["filtering"] = MyJson.SerializeObject(model.filtering, "");
                }
                // Unlike filtering, date_range has no null check and is always serialized.
                querys["date_range"] = MyJson.SerializeObject(model.date_range, "");
                // page and page_size are assigned independently. The model requires them to be
                // sent together, but nothing here pairs them, so the caller must set both or
                // neither.
                querys["page"] = model.page;
                querys["page_size"] = model.page_size;
                // Passed as the raw string; it is not checked here against ADGROUP, AD or
                // CAMPAIGN.
                querys["level"] = model.level;
                // fields is skipped only when null; an empty array is still serialized, which
                // differs from the rule used for filtering.
                if (model.fields != null)
                {
                    // Uses the ignore-null variant of the serializer, unlike the plain variant
                    // used for filtering and date_range.
                    querys["fields"] = MyJson.SerializeObjectIgnoreNull(model.fields, "");
                }
                // Returned as a key collection; the callers convert it to text with ToQueryString.
                return querys;
            }
            /// <summary>
            /// Query parameters for one get call. Every scalar is nullable so it can stay unset,
            /// and the three structured values are flattened to JSON by ToQuerys rather than
            /// nested. Filtering and DateRangeType are not declared inside Local.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 账户ID
                /// </summary>
                public long? account_id { get; set; }
                /// <summary>
                /// 过滤条件
                /// </summary>
                public Filtering[] filtering { get; set; }
                /// <summary>
                /// 日期范围
                /// </summary>
                public DateRangeType date_range { get; set; }
                /// <summary>
                /// 指获取id列表中的某级推广目标纬度信息
                /// 包括：
                /// 1."ADGROUP"
                /// 2."AD"
                /// 3."CAMPAIGN"
                /// </summary>
                public string level { get; set; }
                /// <summary>
                /// 页面。page和page_size两个字段必须同时存在
                /// </summary>
                public int? page { get; set; }
                /// <summary>
                /// 每页条数
                /// </summary>
                public int? page_size { get; set; }
                /// <summary>
                /// GET参数fields包含所有指定的字段
                /// </summary>
                public string[] fields { get; set; }
            }

            /// <summary>
            /// One page of results: list holds the rows and page_info the paging details that come
            /// with them.
            /// </summary>
            [Serializable]
            public class Data
            {
                /// <summary>
                /// 列表
                /// </summary>
                public List<Get.LData> list { get; set; }
                /// <summary>
                /// 页面
                /// </summary>
                public PageInfo page_info { get; set; }
            }

            /// <summary>
            /// One result row combining a plan, an ad group and a creative, plus account-level
            /// metrics. To work the ctr rule above through: 40 core clicks and 10 store-page visits
            /// over 1,000 exposures give (40 + 10) / 1000 = 0.05.
            /// </summary>
            [Serializable]
            public class LData
            {
                /// <summary>
                /// 广告组的计划信息
                /// </summary>
                public Get.Campaign campaign { get; set; }
                /// <summary>
                /// 广告组信息
                /// </summary>
                public Get.Adgroup adgroup { get; set; }
                /// <summary>
                /// 广告信息
                /// </summary>
                public Get.Adcreative adcreative { get; set; }
                /// <summary>
                /// 广告主维度指标，（用来做比例计算或差异化计算）包括：
                /// cost 花费，单位为人民币“分”
                /// valid_click_count 核心点击数
                /// ctr 核心点击率
                /// exp_pv 曝光量
                /// canvas_cpn_coupons_get_pv 问一问卡片一键领券成功数
                /// canvas_cpn_coupons_cost 问一问卡片一键领券扣费
                /// canvas_cpn_coupons_use_pv 问一问卡片一键领券核销数
                /// purchase 购买数
                /// promotion_claim_offer_pv 促销领取优惠数
                /// page_visit_store_pv 门店主页访问次数
                /// weapp_exp_pv 小程序曝光次数
                /// promotion_claim_offer_cost 促销领取优惠扣费
                /// page_visit_store_amount 门店主页扣费
                /// buy_coupons_pv 优惠买单数
                /// buy_coupons_cost 优惠买单消费
                /// quest_reservation_uv 预约客户数
                /// cvs_exp_pv 落地页曝光数
                /// cvs_exp_cost 落地页曝光扣费
                /// weapp_exp_cost 小程序曝光扣费
                /// quest_reservation_uv_cost 预约客户数扣费
                /// reach_store_pay_gmv 到店支付GMV
                /// reach_store_pay_uv 到店支付次数
                /// reach_store_pay_pv 到店支付人数
                /// reach_store_pay_roi 到店支付ROI（reach_store_pay_gmv/cost）
                /// reach_store_pay_arpu 到店支付ARPU（reach_store_pay_gmv/reach_store_pay_uv）
                /// clk_pv_avg 点击量（UV不去重）
                /// click_user_count 点击用户数（纯独立UV）
                /// 注：1、ctr指标=(核心点击数+门店主页访问次数)/曝光量
                /// 2、线上广告组（非计划维度）的close_loss_stats字段里面返回字段对应关系如下：
                /// exposure_loss 投放不满意_曝光量
                /// click_loss 投放不满意_点击量
                /// weapp_exposure_loss 投放不满意_小程序曝光数
                /// cvs_exposure_loss 投放不满意_落地页曝光数
                /// ctr_loss 投放不满意_核心点击率
                /// cvr_loss 投放不满意_转化率loss
                /// reservation_loss 投放不满意_预约客户loss
                /// pay_loss 投放不满意_购买loss
                /// </summary>
                public Get.AccountMetric account_metric { get; set; }
            }
            /// <summary>
            /// Plan summary inside a row. Unlike Add.Campaign, it carries the plan id and no
            /// account id.
            /// </summary>
            [Serializable]
            public class Campaign
            {
                /// <summary>
                /// 计划ID
                /// </summary>
                public long? campaign_id { get; set; }
                /// <summary>
                /// 计划名称
                /// </summary>
                public string campaign_name { get; set; }
            }

            /// <summary>
            /// Ad group as returned by the query. It carries state that Add.Adgroup lacks:
            /// configured_status, calc_status and reject_message. metric_detail is only filled when
            /// the query's filtering names ad-group-level ids, so code reading it must allow for
            /// null.
            /// </summary>
            [Serializable]
            public class Adgroup
            {
                /// <summary>
                /// 广告组ID
                /// </summary>
                public long? adgroup_id { get; set; }
                /// <summary>
                /// 广告组设置的操作状态，包括：
                /// 1."UNLIMITED"：暂停中；
                /// 2."ENABLED"：计划中；
                /// 3."SKIP"：仅用于投放设置，代表模板类型不投放
                /// 4. "SCHEDULE_TYPE_MANUAL":分时投放，仅用于广告组更新
                /// </summary>
                public string configured_status { get; set; }
                /// <summary>
                /// 广告组名称
                /// </summary>
                public string adgroup_name { get; set; }
                /// <summary>
                /// 广告投放的开始日期,格式 yyyy-mm-dd
                /// </summary>
                public string begin_date { get; set; }
                /// <summary>
                /// 广告投放的结束日期
                /// </summary>
                public string end_date { get; set; }
                /// <summary>
                /// 广告计划的投放目标
                /// </summary>
                public string optimization_goal { get; set; }
                /// <summary>
                /// 广告计划预算，单位为分，最小金额600（人民币：6元）
                /// </summary>
                public int? total_budget { get; set; }
                /// <summary>
                /// 当前POI自动生成的定向条件
                /// </summary>
                public Get.LTargeting targeting { get; set; }
                /// <summary>
                /// 投放状态，包括：
                /// IN_REVIEW：审核中
                /// IN_QUEUE：待投入，审核通过，等待投放
                /// DELIVERY_AVALIABLE：投放中
                /// PAUSED：暂停中
                /// REJECT：审核不通过
                /// BUGET_LIMITED：预算超额
                /// DELETE：已删除
                /// PAUSED_BY_SYSTEM：系统暂停投放
                /// POLICY_PAUSE：政策暂停
                /// DISCLAIM：账号失效
                /// EXCEED_BY_SWITCH：未通过账户调配
                /// PACKAGE_EXPIRED：套餐权益过期
                /// SERVICE_EXPIRED：门店服务权益过期
                /// EXCEED_BY_BALANCE：账户余额不足暂停
                /// 其中： PAUSED_BY_SYSTEM, POLICY_PAUSE，DISCLAIM， EXCEED_BY_SWITCH，PACKAGE_EXPIRED, SERVICE_EXPIRED, EXCEED_BY_BALANCE为无法操作状态
                /// </summary>
                public string calc_status { get; set; }
                /// <summary>
                /// 广告组投放计算数据，字段含义与账户级指标相同，只能在查询请求的filtering标记了Adgroup一级的ID时，才能够返回该字段
                /// </summary>
                public Get.MetricDetail metric_detail { get; set; }
                /// <summary>
                /// 驳回原因，只有创意状态是 REJECT 时候才返回并生效
                /// </summary>
                public string reject_message { get; set; }
                /// <summary>
                /// POI列表
                /// </summary>
                public string[] poi_list { get; set; }
                /// <summary>
                /// 永久人群包ID列表，默认以人群包ID白名单名义投放，多个ID表示or关系，最大长度128
                /// </summary>
                public long[] cold_start_audience { get; set; }
                /// <summary>
                /// POI投放半径
                /// </summary>
                public int? poi_radius { get; set; }
                /// <summary>
                /// 本地推广业务类型，包括：
                /// LOCAL_BUSINESS_NEW_GT：新客拉拢通，支持门店支付(不传代表这一类型)
                /// LOCAL_BUSINESS_RES_GT：预约通，支持门店预约，包括免预约金场景
                /// LOCAL_BUSINESS_SECKILL_GT：套餐核销，支持"提前12小时预约，到店核销"
                /// LOCAL_BUSINESS_SECKILL_FREE_GT：限时折扣免预约，支持"无预约，立即使用"
                /// </summary>
                public string local_business_mode { get; set; }

            }
            /// <summary>
            /// Targeting as returned. It is a separate type from Add.LTargeting with the same
            /// members, built on Get.Age.
            /// </summary>
            [Serializable]
            public class LTargeting
            {

                /// <summary>
                /// Returned age ranges, one Get.Age per range.
                /// </summary>
                public Get.Age[] age { get; set; }
                /// <summary>
                /// Returned gender values as plain strings.
                /// </summary>
                public string[] gender { get; set; }
                /// <summary>
                /// Returned education values as plain strings.
                /// </summary>
                public string[] education { get; set; }
            }
            /// <summary>
            /// Returned age range; both bounds are nullable, so a missing bound reads as null
            /// rather than 0.
            /// </summary>
            [Serializable]
            public class Age
            {
                /// <summary>
                /// Lower bound, or null when not present in the reply.
                /// </summary>
                public int? min { get; set; }
                /// <summary>
                /// Upper bound, or null when not present in the reply.
                /// </summary>
                public int? max { get; set; }
            }
            /// <summary>
            /// Per-ad-group metrics with the same meanings as AccountMetric. Counts and money
            /// amounts in fen are int?, and rates are double?. Example: reach_store_pay_gmv 30000
            /// with cost 10000 gives reach_store_pay_roi 3.0, and with reach_store_pay_uv 100 the
            /// ARPU is 30000 / 100 = 300 fen, or 3 yuan per payment.
            /// </summary>
            [Serializable]
            public class MetricDetail
            {
                /// <summary>
                /// 花费，单位为人民币“分”
                /// </summary>
                public int? cost { get; set; }
                /// <summary>
                /// 核心点击数
                /// </summary>
                public int? valid_click_count { get; set; }
                /// <summary>
                /// 核心点击率
                /// </summary>
                public double? ctr { get; set; }
                /// <summary>
                /// 曝光量
                /// </summary>
                public int? exp_pv { get; set; }
                /// <summary>
                /// 问一问卡片一键领券成功数
                /// </summary>
                public int? canvas_cpn_coupons_get_pv { get; set; }
                /// <summary>
                /// 问一问卡片一键领券扣费
                /// </summary>
                public int? canvas_cpn_coupons_cost { get; set; }
                /// <summary>
                /// 问一问卡片一键领券核销数
                /// </summary>
                public int? canvas_cpn_coupons_use_pv { get; set; }
                /// <summary>
                /// 购买数
                /// </summary>
                public int? purchase { get; set; }
                /// <summary>
                /// 促销领取优惠数
                /// </summary>
                public int? promotion_claim_offer_pv { get; set; }
                /// <summary>
                /// 门店主页访问次数
                /// </summary>
                public int? page_visit_store_pv { get; set; }
                /// <summary>
                /// 小程序曝光次数
                /// </summary>
                public int? weapp_exp_pv { get; set; }
                /// <summary>
                /// 促销领取优惠扣费
                /// </summary>
                public int? promotion_claim_offer_cost { get; set; }
                /// <summary>
                /// 门店主页扣费
                /// </summary>
                public int? page_visit_store_amount { get; set; }
                /// <summary>
                /// 优惠买单数
                /// </summary>
                public int? buy_coupons_pv { get; set; }
                /// <summary>
                /// 优惠买单扣费
                /// </summary>
                public int? buy_coupons_cost { get; set; }
                /// <summary>
                /// 预约客户数
                /// </summary>
                public int? quest_reservation_uv { get; set; }
                /// <summary>
                /// 落地页曝光数
                /// </summary>
                public int? cvs_exp_pv { get; set; }
                /// <summary>
                /// 落地页曝光扣费
                /// </summary>
                public int? cvs_exp_cost { get; set; }
                /// <summary>
                /// 小程序曝光扣费
                /// </summary>
                public int? weapp_exp_cost { get; set; }
                /// <summary>
                /// 预约客户数扣费
                /// </summary>
                public int? quest_reservation_uv_cost { get; set; }
                /// <summary>
                /// 到店支付GMV
                /// </summary>
                public int? reach_store_pay_gmv { get; set; }
                /// <summary>
                /// 到店支付次数
                /// </summary>
                public int? reach_store_pay_uv { get; set; }
                /// <summary>
                /// 到店支付人数
                /// </summary>
                public int? reach_store_pay_pv { get; set; }
                /// <summary>
                /// 到店支付ROI（reach_store_pay_gmv/cost）
                /// </summary>
                public double? reach_store_pay_roi { get; set; }
                /// <summary>
                /// 点击量（UV不去重）
                /// </summary>
                public double? clk_pv_avg { get; set; }
                /// <summary>
                /// 到店支付ARPU（reach_store_pay_gmv/reach_store_pay_uv）
                /// </summary>
                public double? reach_store_pay_arpu { get; set; }
                /// <summary>
                /// 点击用户数（纯独立UV）
                /// </summary>
                public int? click_user_count
                {
                    get; set;
                }
            }
            /// <summary>
            /// Creative as returned. Here adcreative_elements is a plain string, whereas Add and
            /// Update send a structured AdcreativeElements object, so a value read here cannot be
            /// assigned as is into an Update model.
            /// </summary>
            [Serializable]
            public class Adcreative
            {
                /// <summary>
                /// 创意ID
                /// </summary>
                public long? adcreative_id { get; set; }
                /// <summary>
                /// 创意名称
                /// </summary>
                public string adcreative_name { get; set; }
                /// <summary>
                /// 模板ID，表示微信定制模板组件
                /// </summary>
                public int? adcreative_template_id { get; set; }
                /// <summary>
                /// 创意元素
                /// </summary>
                public string adcreative_elements { get; set; }
                /// <summary>
                /// 暂时不传或不处理此参数。如果需要传入，代表微信定制模板组件投放的页面类型为自定义的微信小程序页面
                /// </summary>
                public string page_type { get; set; }
                /// <summary>
                /// 页面参数
                /// </summary>
                public Get.PageSpec page_spec { get; set; }
                /// <summary>
                /// 门店ID，用于本地推广，和profile_type配合使用，指定为门店ID
                /// </summary>
                public long? profile_id { get; set; }
                /// <summary>
                /// 本地推广业务类型，包括：
                /// 1.ENTERPRISE： 企业号门店
                /// </summary>
                public string profile_type
                {
                    get; set;
                }

            }
            /// <summary>
            /// Page spec in query results. It has the same members as Add.PageSpec but is built
            /// from Get's own nested types.
            /// </summary>
            [Serializable]
            public class PageSpec
            {
                /// <summary>
                /// 小程序页面ID，目前本地推广只能使用小程序页面
                /// </summary>
                public Get.MiniProgramSpec mini_program_spec { get; set; }
                /// <summary>
                /// 页面参数
                /// </summary>
                public Get.AlitaPageSpec alita_page_spec { get; set; }
            }
            /// <summary>
            /// Returned mini program target: its id and the path inside it.
            /// </summary>
            [Serializable]
            public class MiniProgramSpec
            {
                /// <summary>
                /// 小程序ID
                /// </summary>
                public string mini_program_id { get; set; }
                /// <summary>
                /// 小可程序路径
                /// </summary>
                public string mini_program_path
                {
                    get; set;
                }
            }
            /// <summary>
            /// Returned page parameters; all four values are strings, and the dates are not parsed.
            /// </summary>
            [Serializable]
            public class AlitaPageSpec
            {
                /// <summary>
                /// 问答区域的文本信息 (一期不做)
                /// </summary>
                public string button_tips { get; set; }
                /// <summary>
                /// 优惠券模块名称。(一期不做)
                /// </summary>
                public string coupon_title { get; set; }
                /// <summary>
                /// 开始时间
                /// </summary>
                public string begin_date { get; set; }
                /// <summary>
                /// 结束时间
                /// </summary>
                public string end_date
                {
                    get; set;
                }
            }
            /// <summary>
            /// Account-level metrics attached to each row. Its members match MetricDetail one for
            /// one, so code comparing a row's ad group figures with its account figures can pair
            /// the fields by name. Money fields are in fen; for example, cost 12345 means 123.45
            /// yuan.
            /// </summary>
            [Serializable]
            public class AccountMetric
            {
                /// <summary>
                /// 花费，单位为人民币“分”
                /// </summary>
                public int? cost { get; set; }
                /// <summary>
                /// 核心点击数
                /// </summary>
                public int? valid_click_count { get; set; }
                /// <summary>
                /// 核心点击率
                /// </summary>
                public double? ctr { get; set; }
                /// <summary>
                /// 曝光量
                /// </summary>
                public int? exp_pv { get; set; }
                /// <summary>
                /// 问一问卡片一键领券成功数
                /// </summary>
                public int? canvas_cpn_coupons_get_pv { get; set; }
                /// <summary>
                /// 问一问卡片一键领券扣费
                /// </summary>
                public int? canvas_cpn_coupons_cost { get; set; }
                /// <summary>
                /// 问一问卡片一键领券核销数
                /// </summary>
                public int? canvas_cpn_coupons_use_pv { get; set; }
                /// <summary>
                /// 购买数
                /// </summary>
                public int? purchase { get; set; }
                /// <summary>
                /// 促销领取优惠数
                /// </summary>
                public int? promotion_claim_offer_pv { get; set; }
                /// <summary>
                /// 门店主页访问次数
                /// </summary>
                public int? page_visit_store_pv { get; set; }
                /// <summary>
                /// 小程序曝光次数
                /// </summary>
                public int? weapp_exp_pv { get; set; }
                /// <summary>
                /// 促销领取优惠扣费
                /// </summary>
                public int? promotion_claim_offer_cost { get; set; }
                /// <summary>
                /// 门店主页扣费
                /// </summary>
                public int? page_visit_store_amount { get; set; }
                /// <summary>
                /// 优惠买单数
                /// </summary>
                public int? buy_coupons_pv { get; set; }
                /// <summary>
                /// 优惠买单扣费
                /// </summary>
                public int? buy_coupons_cost { get; set; }
                /// <summary>
                /// 预约客户数
                /// </summary>
                public int? quest_reservation_uv { get; set; }
                /// <summary>
                /// 落地页曝光数
                /// </summary>
                public int? cvs_exp_pv { get; set; }
                /// <summary>
                /// 落地页曝光扣费
                /// </summary>
                public int? cvs_exp_cost { get; set; }
                /// <summary>
                /// 小程序曝光扣费
                /// </summary>
                public int? weapp_exp_cost { get; set; }
                /// <summary>
                /// 预约客户数扣费
                /// </summary>
                public int? quest_reservation_uv_cost { get; set; }
                /// <summary>
                /// 到店支付GMV
                /// </summary>
                public int? reach_store_pay_gmv { get; set; }
                /// <summary>
                /// 到店支付次数
                /// </summary>
                public int? reach_store_pay_uv { get; set; }
                /// <summary>
                /// 到店支付人数
                /// </summary>
                public int? reach_store_pay_pv { get; set; }
                /// <summary>
                /// 到店支付ROI（reach_store_pay_gmv/cost）
                /// </summary>
                public double? reach_store_pay_roi { get; set; }
                /// <summary>
                /// 点击量（UV不去重）
                /// </summary>
                public double? clk_pv_avg { get; set; }
                /// <summary>
                /// 到店支付ARPU（reach_store_pay_gmv/reach_store_pay_uv）
                /// </summary>
                public double? reach_store_pay_arpu { get; set; }
                /// <summary>
                /// 点击用户数（纯独立UV）
                /// </summary>
                public int? click_user_count
                {
                    get; set;
                }
            }

        }
        /// <summary>
        /// 更新单个广告组及其计划和创意（仅支持本地推广API所创建账户）
        /// </summary>
        public class Update
        {
            /// <summary>
            /// Update entry point that takes the general Auth, following the same pattern as
            /// Add.Post: convert with TryAuthTencent, or return AuthTokenFail without sending a
            /// request.
            /// </summary>
            public static Result<Update.Data> Post(Auth auth, Model model)
            {
                // Filled by TryAuthTencent and only read when that call succeeds.
                QuaveNor.AuthTencent tencent;
                // Only a successful conversion leads to a network call.
                if (auth.TryAuthTencent(out tencent))
                {
                    // Delegates so the update path and HTTP method are written only in the header
                    // overload.
                    return Post(tencent, model);
                }
                // Failure is returned through the same Result<Update.Data> shape as a server
                // reply.
                return Config.AuthTokenFail<Update.Data>();
            }
            /// <summary>
            /// POSTs the model to the update endpoint. The ad group to change is named by
            /// Model.adgroup_id, and nothing here checks that it is set.
            /// </summary>
            public static Result<Update.Data> Post(QuaveNor.AuthTencent header, Model model)
            {
                // The reply is read into Update.Data, which holds only an ad group id.
                return http.Request<Update.Data>(header, HttpMethod.Post, "v3.0/local/adgroups/update", model);
            }

            /// <summary>
            /// Update request. Unlike Add.Model, account_id and adgroup_id sit at the top level.
            /// The nested parts are slimmer than Add's: the ad group has no end_date, budget or
            /// optimization_goal, the plan has only a name, and the creative has no template id or
            /// page_type.
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 账户ID
                /// </summary>
                public long? account_id { get; set; }
                /// <summary>
                /// 广告组ID
                /// </summary>
                public long? adgroup_id { get; set; }
                /// <summary>
                /// 广告组信息
                /// </summary>
                public Update.Adgroup adgroup { get; set; }
                /// <summary>
                /// 广告计划信息
                /// </summary>
                public Update.Campaign campaign { get; set; }
                /// <summary>
                /// 创意信息
                /// </summary>
                public Update.Adcreative adcreative { get; set; }
            }
            /// <summary>
            /// Ad group changes. It adds configured_status, which Add.Adgroup lacks, and keeps the
            /// radius in meters; for example, poi_radius 500 asks for 500 meters, above the
            /// 300-meter minimum.
            /// </summary>
            [Serializable]
            public class Adgroup
            {
                /// <summary>
                /// 广告组名称，长度不超过60字符
                /// </summary>
                public string adgroup_name { get; set; }
                /// <summary>
                /// 广告投放开始日期，格式yyyy-mm-dd
                /// </summary>
                public string begin_date { get; set; }
                /// <summary>
                /// 配置状态
                /// </summary>
                public string configured_status { get; set; }
                /// <summary>
                /// 广告组的定向信息
                /// </summary>
                public Update.LTargeting targeting { get; set; }
                /// <summary>
                /// poi list创建产生的poiId，可通过地点推广POI列表编辑接口生成poiId
                /// </summary>
                public string[] poi_list { get; set; }
                /// <summary>
                /// poi对应的投放半径，单位为米，最小不低于300米
                /// </summary>
                public int? poi_radius { get; set; }
            }

            /// <summary>
            /// Targeting for updates, with the same members as Add.LTargeting but its own types.
            /// </summary>
            [Serializable]
            public class LTargeting
            {
                /// <summary>
                /// Age ranges, one Update.Age per range.
                /// </summary>
                public Update.Age[] age { get; set; }
                /// <summary>
                /// Gender values as plain strings.
                /// </summary>
                public string[] gender { get; set; }
                /// <summary>
                /// Education values as plain strings.
                /// </summary>
                public string[] education { get; set; }
            }
            /// <summary>
            /// One age range for an update; either bound may stay null.
            /// </summary>
            [Serializable]
            public class Age
            {
                /// <summary>
                /// Lower bound; null when unset.
                /// </summary>
                public int? min { get; set; }
                /// <summary>
                /// Upper bound; null when unset.
                /// </summary>
                public int? max { get; set; }
            }

            /// <summary>
            /// Only the plan name can be changed through this model.
            /// </summary>
            [Serializable]
            public class Campaign
            {
                /// <summary>
                /// 广告计划名称
                /// </summary>
                public string campaign_name { get; set; }
            }

            /// <summary>
            /// Creative changes. profile_id and profile_type are set as a pair, as in Add, and
            /// page_spec reuses the same nesting under Update's own types.
            /// </summary>
            [Serializable]
            public class Adcreative
            {
                /// <summary>
                /// 创意名称
                /// </summary>
                public string adcreative_name { get; set; }
                /// <summary>
                /// 创意元素
                /// </summary>
                public Update.AdcreativeElements adcreative_elements { get; set; }
                /// <summary>
                /// 页面参数
                /// </summary>
                public Update.PageSpec page_spec { get; set; }
                /// <summary>
                /// 门店ID，用于本地推广，和profile_type配合使用，指定为门店ID
                /// </summary>
                public long? profile_id { get; set; }
                /// <summary>
                /// 本地推广业务类型，包括：
                /// 1.ENTERPRISE： 企业号门店
                /// </summary>
                public string profile_type
                {
                    get; set;
                }
            }
            /// <summary>
            /// Same members as Add.AdcreativeElements; image_list again holds material-library ids,
            /// not image data.
            /// </summary>
            [Serializable]
            public class AdcreativeElements
            {
                /// <summary>
                /// 视频标题，最大长度256字符
                /// </summary>
                public string title { get; set; }
                /// <summary>
                /// 视频描述，最大长度256字符
                /// </summary>
                public string description { get; set; }
                /// <summary>
                /// 图片列表，传入素材库图片ID列表，图片须出现在账户的素材库中
                /// </summary>
                public string[] image_list { get; set; }
            }

            /// <summary>
            /// Page spec for updates, pointing at a mini program plus optional extra page
            /// parameters.
            /// </summary>
            [Serializable]
            public class PageSpec
            {
                /// <summary>
                /// 小程序页面ID，目前本地推广只能使用小程序页面
                /// </summary>
                public Update.MiniProgramSpec mini_program_spec { get; set; }
                /// <summary>
                /// 页面参数
                /// </summary>
                public Update.AlitaPageSpec alita_page_spec { get; set; }
            }
            /// <summary>
            /// Mini program id and path for an update, both plain strings.
            /// </summary>
            [Serializable]
            public class MiniProgramSpec
            {
                /// <summary>
                /// 小程序ID
                /// </summary>
                public string mini_program_id { get; set; }
                /// <summary>
                /// 小可程序路径
                /// </summary>
                public string mini_program_path
                {
                    get; set;
                }
            }
            /// <summary>
            /// Extra page parameters for an update; its dates are strings kept apart from the ad
            /// group's begin_date.
            /// </summary>
            [Serializable]
            public class AlitaPageSpec
            {
                /// <summary>
                /// 问答区域的文本信息 (一期不做)
                /// </summary>
                public string button_tips { get; set; }
                /// <summary>
                /// 优惠券模块名称。(一期不做)
                /// </summary>
                public string coupon_title { get; set; }
                /// <summary>
                /// 开始时间
                /// </summary>
                public string begin_date { get; set; }
                /// <summary>
                /// 结束时间
                /// </summary>
                public string end_date
                {
                    get; set;
                }
            }
            /// <summary>
            /// Reply to an update call. The id is nullable, so an absent value reads as null rather
            /// than 0.
            /// </summary>
            [Serializable]
            public class Data
            {
                public long? adgroup_id
                {
                    get;set;
                }
            }

        }
    }
}
