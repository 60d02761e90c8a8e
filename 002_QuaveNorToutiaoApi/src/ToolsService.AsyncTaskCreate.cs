using static QuaveNor.Toutiao.Api.AdService;
using System.Collections.Generic;
using static QuaveNor.Toutiao.Api.ToolsService;
/// <summary>
/// <see cref="https://developer.open-douyin.com/docs/resource/zh-CN/dop/ability/open-api/aw/toutiao#3a46d7fa"/>
/// </summary>
namespace QuaveNor.Toutiao.Api {
    /// <summary>
    /// 工具服务
    /// </summary>
    public partial class ToolsService : serviceBaisc {
        #region 人群包相关 #
        #region 更新人群包 # 
        /// <summary>
        /// <see cref="https://developer.open-douyin.com/docs/resource/zh-CN/dop/ability/open-api/aw/toutiao#c6aed2a5"/>
        /// </summary>
        public partial class AudiencePackageUpdateReq {
            /// <summary>
            /// 人群包关联的计划创编版本: 
            /// ocean_engine：巨量引擎创编版本； 
            /// dy_multi：皇帝计划
            /// </summary>
            public string location_type { get; set; }
            /// <summary>
            /// 人群包位置分类
            /// </summary>
            public List<GeoLocationItem> geolocation { get; set; }
            /// <summary>
            /// 抖音粉丝量
            /// </summary>
            public List<long> aweme_fans_numbers { get; set; }
            /// <summary>
            /// 过滤视频账号不活跃:
            ///0：不勾选过滤账号活跃度选项
            ///1：勾选过滤账号活跃度选项
            /// </summary>
            public int? filter_aweme_abnormal_active { get; set; }
            /// <summary>
            /// 过滤视频账户粉丝数（筛选原创粉丝勾选） 
            /// </summary>
            public long filter_aweme_fans_count { get; set; }
            /// <summary>
            /// 筛选原创粉丝:
            ///0：关闭，
            ///1：打开
            /// </summary>
            public int? filter_own_aweme_fans { get; set; }
            /// <summary>
            /// 投放账号人群包
            /// </summary>
            public List<long> aweme_fan_accounts { get; set; }
            /// <summary>
            /// 抖音视频账户分类
            /// </summary>
            public List<long> aweme_fan_categories { get; set; }
            /// <summary>
            /// 视频行为数据
            /// <see cref="https://developer.open-douyin.com/docs/resource/zh-CN/dop/ability/open-api/aw/toutiao/audience/#0e5a5e17"/>
            /// </summary>
            public List<string> aweme_fan_behaviors { get; set; }
            /// <summary>
            /// 人群包来源:
            ///not_bind_ad：未绑定计划新建人群包
            ///awe_package：抖音粉丝行为人群包
            ///aweme_video：视频作者类人群包
            ///material_package：素材人群包
            /// </summary>
            public string source { get; set; }
            /// <summary>
            /// 隐藏已存在的竞品作者自定义人群
            /// </summary>
            public int? hide_if_exists { get; set; } 

        }

        /// <summary>
        /// <see cref="https://developer.open-douyin.com/docs/resource/zh-CN/dop/developer/open-api/tools/audiencepackage/delete"/>
        /// </summary>
        public class AudiencePackageDeleteReq {
            /// <summary>
            /// 广告主ID
            ///  必填
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 人群包ID
            ///  必填
            /// </summary>
            public long audience_package_id { get; set; }
        }
        /// <summary>
        /// <see cref="https://developer.open-douyin.com/docs/resource/zh-CN/dop/developer/open-api/tools/audiencepack/adbind"/>
        /// </summary>
        public class AudiencePackageAdBindReq {
            /// <summary>
            /// 广告主ID
            ///  必填
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 人群包ID
            /// 必填
            /// </summary>
            public long audience_package_id { get; set; }
            /// <summary>
            /// 计划ID列表
            /// 最大长度: 100
            /// 必填
            /// </summary>
            public List<long> ad_ids { get; set; }
        }

            /// <summary>
            /// <see cref="https://developer.open-douyin.com/docs/resource/zh-CN/dop/developer/open-api/tools/audiencepackage/adunbind"/>
            /// </summary>
            public class AudiencePackageAdUnBindReq {
            /// <summary>
            /// 广告主ID
            ///  必填
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 人群包ID
            /// 必填
            /// </summary>
            public long audience_package_id { get; set; }
            /// <summary>
            /// 计划ID列表
            /// 最大长度: 100
            /// 必填
            /// </summary>
            public List<long> ad_ids { get; set; }
        }

        #endregion
        #region 报表异步下载 #
        /// <summary>
        /// <see cref="https://developer.open-douyin.com/docs/resource/zh-CN/dop/ability/open-api/aw/toutiao/asyncapi?__id=4#33a38b21"/>
        /// </summary>
        public class AsyncTaskCreateReq {
            /// <summary>
            /// 广告主ID
            ///  必填
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 任务名称
            /// 最大长度: 30
            /// </summary>
            public string task_name { get; set; }
            /// <summary>
            /// 任务类型:
            /// AUCTION_CREATIVE_FAILURE_GROUP （生成失败分析报表）
            ///AUCTION_SEARCH_TERM （生成搜索词分析报表）
            ///AUCTION_CREATIVE_FAILURE_DETAIL （生成失败分析多推广全链路明细报表）
            /// 必填； 枚举
            /// </summary>
            public string task_type { get; set; }
            /// <summary>
            /// 必填
            /// </summary>
            public TaskParam task_params { get; set; }

        }

        /// <summary>
        /// <see cref="https://developer.open-douyin.com/docs/resource/zh-CN/dop/ability/open-api/aw/toutiao/asyncapi?__id=4#33a38b21"/>
        /// </summary>
        public class TaskParam {
            /// <summary>
            /// 报表的开始时间，格式为yyyy-MM-dd
            /// </summary>
            public string start_date { get; set; }
            /// <summary>
            /// 报表的结束时间，格式为yyyy-MM-dd
            /// </summary>
            public string end_date { get; set; }
            /// <summary>
            /// 指标组合
            /// <see cref="https://developer.open-douyin.com/docs/resource/zh-CN/dop/ability/open-api/aw/toutiao/asyncapi#7ca92369"/>
            /// </summary>
            public List<string> group_by { get; set; }
            /// <summary>
            /// 排序字段
            /// </summary>
            public string order_field { get; set; }
            /// <summary>
            /// 排序顺序
            /// </summary>
            public string order_type { get; set; }
            /// <summary>
            /// 需返回字段列表
            /// </summary>
            public List<string> fields { get; set; }
            /// <summary>
            /// 定制一些过滤参数，目前只有AUCTION_CREATIVE_FAILURE_GROUP和AUCTION_CREATIVE_FAILURE_DETAIL有的过滤参数
            /// </summary>
            public AsyncTaskCreateFilter filtering { get; set; }
        }
        /// <summary>
        /// <see cref="https://developer.open-douyin.com/docs/resource/zh-CN/dop/ability/open-api/aw/toutiao/asyncapi#862cabbb"/>
        /// </summary>
        public class AsyncTaskCreateFilter {
            /// <summary>
            /// 限定Campaign的ID集合
            /// </summary>
            public List<long> campaign_id { get; set; }
            /// <summary>
            /// 限定ad的ID集合
            /// </summary>
            public List<long> ad_id { get; set; }
            /// <summary>
            /// 限定creative的ID集合
            /// </summary>
            public List<long> creative_id { get; set; }
            /// <summary>
            /// 跳转类型:ENTERPRISE：企业号跳转 
            ///REDIRECT：网页跳转 
            ///POLARIS：站内商城 
            ///LEAD：卡片表单 
            ///DOWNLOAD：应用下载 
            ///DY_LIVE：抖音直播组件 
            ///DY_COMPONENT：抖音组件 
            ///DY_MAPP：抖音小程序 
            ///DY_APP：头条跳抖音 
            ///AWEME_DY_LIVE：抖音直播间组件 
            ///DOWNLOAD_NOGFW：应用下载卡片(出海) 
            ///LINKSHOP_LIVE：抖音直播间组件 
            ///TOUTIAO_LIVE：头条直播间 
            ///DOWNLOAD_NATIVE：应用下载可组合推广版位 
            ///LEAD_NATIVE：卡片表单可组合推广版位 
            ///FREE_FLOW_TASK：自然流量托管 
            ///STORE：门店建立线索 
            ///SHOP_EXT：门店扩展 
            ///TENCENT_H5：腾讯H5 
            ///ENTERPRISE_NATIVE：企业可组合推广版位 
            ///REDIRECT_NATIVE：网页可组合推广版位 
            ///SHOP_DETAIL：外卖团购 
            ///OPPO_VIP：oppo联投链接 
            ///VIVO_VIP：vivo联投链接 
            ///VELSALIX_MA：神马小程序 
            ///GZHKF：公众号客服 
            ///TENCENT_MA：腾讯小程序 
            /// </summary>
            public List<string> landing_type { get; set; }
            /// <summary>
            /// 计费方式:	
            ///AUTO：智能出价 
            ///AUCTION：自定义出价 
            ///TRUTH：封底，放量优先 
            ///AUCTION_FIRST_MONEY_FIRST：封底，返点优先 
            ///BAO：封顶 
            ///ROI：封底 
            /// </summary>
            public List<string> pricing { get; set; }
            /// <summary>
            /// 返回表明所选视频具体出现的赛马流量类型（穿山甲大图、原生竖版视频等） 
            /// </summary>
            public List<string> image_mode { get; set; }
            /// <summary>
            /// 返回表明所选视频具体出现的流量媒体类型（穿山甲、腾讯联盟） 
            /// </summary>
            public List<string> inventory_type { get; set; }
            /// <summary>
            /// 返回表明所选视频具体的创意类型（视频创编、大图创编、原生创编）
            /// </summary>
            public List<string> creative_material_mode { get; set; }
        }

        /// <summary>
        /// Response to the create-task call. task_status and create_time are plain strings, so a
        /// status outside the listed set, or a time in another layout, still deserializes and has
        /// to be checked by the caller.
        /// </summary>
        public class AsyncTaskCreateRsp {
            /// <summary>
            /// 广告主ID
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// 任务ID
            /// </summary>
            public long task_id { get; set; }
            /// <summary>
            /// 任务名称
            /// </summary>
            public string task_name { get; set; }
            /// <summary>
            /// 任务创建时间
            /// </summary>
            public string create_time { get; set; }
            /// <summary>
            /// 任务状态：
            /// QUEUING（pending状态）
            ///STARTED（processing状态）
            ///FINISHED（complete状态）
            ///FAILED（failed状态）
            ///FAILED_FINAL（最终失败）
            ///SHARED（分享结果状态）
            ///TIMEOUT（任务超时）
            /// </summary>
            public string task_status { get; set; }
        }

        #endregion
        #region 获取异步任务列表
        /// <summary>
        /// <see cref="https://developer.open-douyin.com/docs/resource/zh-CN/dop/ability/open-api/aw/toutiao/asyncapi?__id=6#e365d34c"/>
        /// </summary>
        public partial class AsyncTaskGetReq {
            private int? pageSize;
            /// <summary>
            /// 广告主ID
            ///  必填
            /// </summary>
            public long advertiser_id { get; set; }
            /// <summary>
            /// Narrows which async tasks the list call returns. The property is a reference type,
            /// so it may be left null. Paging goes through page below, which starts at 1, so page 0
            /// does not mean the first page.
            /// </summary>
            public AsyncTaskGetFilter filtering { get; set; }
            /// <summary>
            /// 拉取页码, 起始值为1
            /// </summary>
            public int? page { get; set; }

        }
        #endregion
        #endregion
    }
}
