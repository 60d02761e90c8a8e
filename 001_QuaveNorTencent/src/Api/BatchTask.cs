/*
 * Plain property bags for batch asynchronous operations, with no behaviour of their own. A
 * task_spec gathers arrays of per-object update or delete specs, each naming a campaign, ad group
 * or ad by a long ID, plus the new value for updates. getBatchAsyncRequests describes a paged,
 * filtered query for batch tasks, and getBatchAsyncResponse returns the matching tasks with paging
 * info. Property names are snake case and used as written, so renaming one changes the member name
 * a serializer sees.
 */
using System.Collections.Generic;
using System.Dynamic;

using Prilarix.Common;


namespace QuaveNor.Tencent.Api
{
    //批量操作
    public class task_spec
    {
        /// <summary>
        /// Every array here starts as null, and nothing stops several kinds being filled at once,
        /// so the caller decides which operations a task carries.
        /// </summary>
        public update_union_position_package_spec[] update_union_position_package_spec { get; set; }

        public update_exclude_union_position_package_spec[] update_exclude_union_position_package_spec { get; set; }

        public update_targeting_id_spec[] update_targeting_id_spec { get; set; }

        public update_bid_strategy_spec[] update_bid_strategy_spec { get; set; }

        public update_deep_conversion_behavior_bid_spec[] update_deep_conversion_behavior_bid_spec { get; set; }

        public update_adgroup_app_android_channel_package_id_spec[] update_adgroup_app_android_channel_package_id_spec { get; set; }

        public update_campaign_speed_mode_spec[] update_campaign_speed_mode_spec { get; set; }

        public delete_campaign_spec[] delete_campaign_spec { get; set; }

        public delete_adgroup_spec[] delete_adgroup_spec { get; set; }

        public delete_ad_spec[] delete_ad_spec { get; set; }

    }

    /// <summary>
    /// Delete specs carry only an ID, which stays 0 if never set.
    /// </summary>
    public class delete_ad_spec
    {
        public long ad_id { get; set; }

    }

    public class delete_adgroup_spec
    {
        public long adgroup_id { get; set; }

    }

    public class delete_campaign_spec
    {
        public long campaign_id { get; set; }

    }

    /// <summary>
    /// speed_mode is a free string with no check on its value here.
    /// </summary>
    public class update_campaign_speed_mode_spec
    {
        //推广计划ID
        public long campaign_id { get; set; }

        //拆分控制模式
        public string speed_mode { get; set; }

    }

    public class update_adgroup_app_android_channel_package_id_spec
    {
        //广告组ID
        public long adgroup_id { get; set; }

        //renderedAppAndroidChannelPackageId接口返回的Android 下载渠道包
        public string app_android_channel_package_id { get; set; }

    }

    public class update_deep_conversion_behavior_bid_spec
    {
        //广告组ID
        public long adgroup_id { get; set; }

        //OCPA出价目标值
        public long deep_conversion_behavior_bid { get; set; }

    }

    public class update_bid_strategy_spec
    {
        //广告组ID
        public long adgroup_id { get; set; }

        //出价选项
        public string bid_strategy { get; set; }

    }

    public class update_targeting_id_spec
    {
        //广告组ID
        public long adgroup_id { get; set; }

        //定向设置ID
        public long targeting_id { get; set; }

    }

    /// <summary>
    /// The package list may be null or empty, and nothing here checks which.
    /// </summary>
    public class update_exclude_union_position_package_spec
    {
        //广告组ID
        public long adgroup_id { get; set; }

        //排除版位组合编号
        public long[] exclude_union_position_package { get; set; }

    }

    public class update_union_position_package_spec
    {
        //广告组ID
        public long adgroup_id { get; set; }

        //广告版位组合编号
        public long[] union_position_package { get; set; }

    }

    /// <summary>
    /// page and page_size are nullable so they can be left out, while account_id is a plain long
    /// that reads 0 when unset.
    /// </summary>
    public class getBatchAsyncRequests
    {
        //当前操作的账号ID
        public long account_id { get; set; }

        //当前是第几页
        public long? page { get; set; }

        //分页大小
        public long? page_size { get; set; }

        //过滤
        public List<Filtering> filtering { get; set; }

    }

    public class getBatchAsyncResponse
    {
        //任务列表
        public List<getBatchAsync> list { get; set; }

        /// <summary>
        /// page_info describes where the returned list sits within the full result.
        /// </summary>
        public PageInfo page_info { get; set; }

    }

    /// <summary>
    /// created_time and end_time are raw long values, and no time conversion happens in this type.
    /// </summary>
    public class getBatchAsync
    {
        //任务编号
        public long task_id { get; set; }

        //批任务名称
        public string task_name { get; set; }

        //批任务类型
        public string task_type { get; set; }

        //批任务针对的范围类型
        public string task_scope { get; set; }

        //批任务当前的状态
        public string status { get; set; }

        //批任务处理的结果状态
        public string result_status { get; set; }

        //批任务创建的时间
        public long created_time { get; set; }

        //批任务结束处理的时间
        public long end_time { get; set; }

        //批任务生效的账户列表
        public long[] scope_object_id_list { get; set; }

    }

}
