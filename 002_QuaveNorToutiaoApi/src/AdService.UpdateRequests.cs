using Prilarix.Common;
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class AdService : serviceBaisc
    {
        /// <summary>
        /// 推广计划修改参数
        /// </summary>
        public partial class AdUpateItem
        {
            /// <summary>
            /// 程序化创意出价【选填，但创建后无法删除，只能更新】
            /// </summary>
            public List<int> launch_price { get; set; }

            /// <summary>
            ///     1）上一个任务没有完成且没有推送DMP包时
            ///     replace代表允许覆盖更新
            ///     update代表只允许追加DMP包
            /// </summary>
            public string interest_action_mode { get; set; }

            /// <summary>
            /// 算法行为召回 特定行为召回范围 最小范围100条
            /// </summary>
            public ActionItem action { get; set; }

            /// <summary>
            /// 期望计划代表的人群包含什么样的行为
            /// 输入如下字符串：
            /// "DETAIL_ACTION"（浏览详情页）
            /// "COMMENT_ACTION"（评论）
            /// "FOLLOW_ACTION"（关注）
            /// "FAVORITE_ACTION"（收藏）
            /// "PROFILE_ACTION"（主页浏览）
            /// "FORWARD_ACTION"（转发）
            /// "MESSAGE_ACTION"（私信）
            /// "AGGRE_ACTION"（聚合行为，包含上面全部行为）
            /// </summary>
            public List<string> action_scene { get; set; }

            /// <summary>
            /// 期望计划代表的人群的最近N天的行为数据，
            /// 比如7代表最近7天的数据，
            /// 需要注意最大可选14天
            /// </summary>
            public int? action_days { get; set; }

            /// <summary>
            /// 期望计划代表的人群从上述行为类型中搜集的数据（视频或者评论）所对应的视频类型，
            /// 输入如下数组：
            /// 如果是全部类型，不需要传入该值；
            /// 如果是具体某个类型，传入因子ID即可；可通过获取标签接口获取因子ID和对应类型，参考3.3. 获取类型列表（标签）
            /// </summary>
            public List<long> action_categories { get; set; }

            /// <summary>
            /// 期望计划代表的人群从上述行为类型中搜集的数据（视频或者评论），匹配的视频关键词ID或者文本包含的关键词ID，
            /// 输入如下数组：
            /// 如果是全部关键词，不需要传入该值；
            /// 如果是具体某个关键词，传入因子ID即可；可通过获取标签接口获取因子ID和对应类型，参考3.3. 获取类型列表（标签）
            /// </summary>
            public List<long> action_words { get; set; }

            /// <summary>
            /// 期望计划代表的人群，对满足兴趣类别的视频或音乐作品有过点赞、分享、评论、关注账号任意一种操作
            /// 输入如下数组：
            /// 如果是全部类型，可以不传入该值；
            /// 如果是具体某个类型，传入因子ID即可；可通过获取标签接口获取因子ID和对应类型，参考3.3. 获取类型列表（标签）
            /// </summary>
            public List<long> interest_categories { get; set; }

            /// <summary>
            /// 期望计划代表的人群，对兴趣关键词对应的视频或音乐作品有过点赞、分享、评论、关注账号任意一种操作
            /// 输入如下数组：
            /// 如果是全部关键词，不需要传入该值；
            /// 如果是具体某个关键词，传入因子ID即可；可通过获取标签接口获取因子ID和对应类型，参考3.3. 获取类型列表（标签）
            /// </summary>
            public List<long> interest_words { get; set; }

            /// <summary>
            /// 地域定向，当选择具体地理位置定向时，传入此参数
            /// </summary>
            public List<GeoLocationItem> geolocation { get; set; }

            /// <summary>
            /// 达人粉丝可达到的数字要求，
            /// 这个参数的使用需要配合-抖音作者分段接口使用，
            /// 当传入此参数时，这里的值均来自-抖音作者分段
            /// </summary>
            public List<long> aweme_fans_numbers { get; set; }

            /// <summary>
            /// 是否过滤更新时间超过30天的达人，默认为0不过滤：
            ///    0，否
            ///    1，是
            /// </summary>
            public int? filter_aweme_abnormal_active { get; set; }

            /// <summary>
            /// 过滤已作投的达人，默认不过滤，
            ///     0-不过滤
            ///     1-过滤已作投达人：在前3个小时内,同账户下作投的达人同样过滤
            /// </summary>
            public int? filter_aweme_fans_count { get; set; }

            /// <summary>
            /// 是否过滤相同抖音号的达人，默认不过滤，
            ///     0-不过滤，
            ///     1-过滤
            /// </summary>
            public int? filter_own_aweme_fans { get; set; }

            /// <summary>
            /// 游戏组件库batch id，batch id需要提前通过【3.4.4.5 游戏组件库管理接口】构建
            /// </summary>
            public long? game_package_batch_id { get; set; }

            /// <summary>
            /// 游戏、应用、链接广告的跳转地址，跳转参数，调起的servicemananer，
            /// 支持平台站内adx链接，trackurl宏，http或https协议的url，使用https要要求ssl版本在1.0.1e以上
            /// </summary>
            public string quick_app_url { get; set; }

            /// <summary>
            /// 游戏组件描述，当game_package_batch_id传入后，三者必须同时传入
            /// </summary>
            public string game_package_desc { get; set; }

            /// <summary>
            /// 游戏组件封面ID，当game_package_batch_id传入后，三者必须同时传入
            /// </summary>
            public List<string> game_package_thumbnail_ids { get; set; }
        }

 

        /// <summary>
        /// 推广计划修改反参
        /// </summary>
        public class AdUpdateRsp
        {
            /// <summary>
            /// ID of the plan that was changed.
            /// </summary>
            public long? ad_id { get; set; }

            /// <summary>
            /// 是否需要预审核：
            ///     0：不需要预审核
            ///     1：需要预审核
            /// </summary>
            public int? need_audit { get; set; }
        }


        /// <summary>
        /// Changes the status of up to 20 plans in one call.
        /// </summary>
        public class AdUpdateStatusReq
        {
            /// <summary>
            /// 广告主ID
            /// </summary>
            public long? advertiser_id { get; set; }

            /// <summary>
            /// 推广计划ID列表，单次最多可传入20个ID，支持修改不同广告主下的推广计划
            /// </summary>
            public List<long> ad_ids { get; set; }

            /// <summary>
            /// 操作：
            ///   "ENABLE" 推广计划
            ///   "DISABLE" 暂停
            ///  "SCHEDULE_ENABLE" 投放时段内投放（需开启放量）
            /// </summary>
            public string opt_status { get; set; }
        }

        /// <summary>
        /// Only the IDs listed here were changed. Any requested ID missing from the list was not
        /// updated.
        /// </summary>
        public class AdUpdateStatusRsp
        {
            /// <summary>
            /// 修改成功的推广计划ID列表
            /// </summary>
            public List<long> ad_ids { get; set; }
        }

        /// <summary>
        /// Budgets for several plans are sent in one call, one item per plan in data. The item
        /// count follows the same cap of 20 as the ad_ids lists.
        /// </summary>
        public class AdUpdateBudgetReq
        {
            /// <summary>
            /// 广告主ID
            /// </summary>
            public long? advertiser_id { get; set; }

            /// <summary>
            /// 对应参数，单次最多可传入20个ID
            /// </summary>
            public List<AdUpdateBudgetItem> data { get; set; }
        }



        /// <summary>
        /// One budget change. ad_id says which plan the budget applies to.
        /// </summary>
        public class AdUpdateBudgetItem
        {
            /// <summary>
            /// Budget is in fen (1/100 yuan), so the lower limit of 300 means 3 yuan. Under
            /// cost-controlled budgets, 0 means no budget limit, so 0 is a meaningful value and not
            /// the same as leaving the field null.
            /// </summary>
            public long? ad_id { get; set; }

            /// <summary>
            /// 对应预算：
            /// 对于预算类型成本控制时，该值为0的时候，代表不限制预算；
            /// 预算类型为不控制成本时，该值为下限，范围为300-200000000，单位为分
            /// </summary>
            public double? budget { get; set; }
        }


        /// <summary>
        /// Only the IDs listed here had their budget changed. Compare this list with the request to
        /// find the ones that failed.
        /// </summary>
        public class AdUpdateBudgetRsp
        {
            /// <summary>
            /// 修改成功的推广计划ID列表
            /// </summary>
            public List<long> ad_ids { get; set; }
        }

        /// <summary>
        /// Bids for several plans are sent in one call, one item per plan in data. The cap of 20
        /// items applies per call, so larger sets must be split across calls.
        /// </summary>
        public class AdUpdateBidReq
        {
            /// <summary>
            /// 广告主ID
            /// </summary>
            public long? advertiser_id { get; set; }

            /// <summary>
            /// 对应参数，单次最多可传入20个ID
            /// </summary>
            public List<AdUpdateBidItem> data { get; set; }
        }

        /// <summary>
        /// One bid change. ad_id says which plan the bid applies to.
        /// </summary>
        public class AdUpdateBidItem
        {
            /// <summary>
            /// Bid is in yuan, while budget in AdUpdateBudgetItem is in fen, so the same amount
            /// needs a different number in each request. For example, 1.5 yuan is a bid of 1.5 but
            /// a budget of 150.
            /// </summary>
            public long? ad_id { get; set; }

            /// <summary>
            /// 出价，取值范围为0-100万，单位元，enable_bid为true时不能为0
            /// </summary>
            public double? bid { get; set; }
        }


        /// <summary>
        /// Only the IDs listed here had their bid changed. Compare this list with the request to
        /// find the ones that failed.
        /// </summary>
        public class AdUpdateBidRsp
        {
            /// <summary>
            /// 修改成功的推广计划ID列表
            /// </summary>
            public List<long> ad_ids { get; set; }
        }

        /// <summary>
        /// An empty ad_ids returns every plan under the account that is in review or was rejected.
        /// A non-empty list narrows the result to those IDs.
        /// </summary>
        public class AdRejectReasonReq
        {
            /// <summary>
            /// 广告主ID
            /// </summary>
            public long? advertiser_id { get; set; }

            /// <summary>
            /// 推广计划ID列表，单次最多可以传入20个，该值为空时，返回账户下正在审核中及未通过审核（原为审核不通过）的所有推广计划；
            /// 该值不为空时，返回其中正在审核中及未通过审核（原为审核不通过）列表
            /// </summary>
            public List<long> ad_ids { get; set; }
        }

        /// <summary>
        /// Carries only plan IDs. The detailed reasons are in AdRejectReasonItem.
        /// </summary>
        public class AdRejectReasonRsp
        {
            /// <summary>
            /// 推广计划ID列表
            /// </summary>
            public List<long> ad_ids { get; set; }
        }

        /// <summary>
        /// Wraps the per-plan rejection entries returned by the reject-reason query.
        /// </summary>
        public class AdRejectReasonItem
        {
            public List<AdRejectItem> list { get; set; }
        }

        /// <summary>
        /// Rejection details for one plan. The plan, its creatives and its materials are reported
        /// separately, so a plan can show creative or material rejections even when the plan itself
        /// passed review.
        /// </summary>
        public class AdRejectItem
        {
            /// <summary>
            /// Plan-level rejection data, keyed by ad_id.
            /// </summary>
            public AdReject ad_reject { get; set; }

            /// <summary>
            /// 广告计划关联创意审核不通过的创意信息列表，需要和计划关联创意拼接使用
            /// </summary>
            public List<CreativeReject> creative_reject { get; set; }

            /// <summary>
            /// 广告计划关联装修创意审核不通过的物料信息列表，需要和计划关联装修创意拼接使用
            /// </summary>
            public List<MaterialReject> material_reject { get; set; }

            /// <summary>
            /// 是否为程序化创意
            ///     0-非程序化创意
            ///     1-程序化创意
            /// </summary>
            public int? is_procedual_ad { get; set; }
        }

        public partial class AdReject
        {
            /// <summary>
            /// ID of the plan that the rejection belongs to.
            /// </summary>
            public long? ad_id { get; set; }
        }
    }
}
