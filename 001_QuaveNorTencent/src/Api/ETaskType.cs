/*
 * Lists ten task kinds with Chinese labels: six ad-group updates, one campaign speed-mode update,
 * and deletions of a campaign, ad group or ad; values run 0 to 9 in order.
 */
using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    public enum ETaskType
    {
        [AttachBinderData("修改广告组定投优量汇流量包")]
        TASK_TYPE_UPDATE_UNION_POSITION_PACKAGE,

        [AttachBinderData("修改广告组屏蔽优量汇流量包")]
        TASK_TYPE_UPDATE_EXCLUDE_UNION_POSITION_PACKAGE,

        [AttachBinderData("修改广告组定向包")]
        TASK_TYPE_UPDATE_TARGETING_ID,

        [AttachBinderData("修改广告组出价策略")]
        TASK_TYPE_UPDATE_BID_STRATEGY,

        [AttachBinderData("修改广告组深度优化行为目标出价")]
        TASK_TYPE_UPDATE_DEEP_CONVERSION_BEHAVIOR_BID,

        [AttachBinderData("修改广告组安卓应用渠道包 id")]
        TASK_TYPE_UPDATE_ADGROUP_APP_ANDROID_CHANNEL_PACKAGE_ID,

        /// <summary>
        /// Value 6, the only update aimed at a campaign rather than an ad group.
        /// </summary>
        [AttachBinderData("修改推广计划投放速度模式")]
        TASK_TYPE_UPDATE_CAMPAIGN_SPEED_MODE,

        [AttachBinderData("删除推广计划")]
        TASK_TYPE_DELETE_CAMPAIGN,

        [AttachBinderData("删除广告组")]
        TASK_TYPE_DELETE_ADGROUP,

        [AttachBinderData("删除广告")]
        TASK_TYPE_DELETE_AD,
    }
}
