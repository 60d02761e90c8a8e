using System;
using System.Collections.Generic;
using QuaveNor.Tencent;
using QuaveNor.Tencent.Api;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 广告服务
    /// </summary>
    public class AdsServices
    {
        /// <summary>
        /// URL参数
        /// <para>https://developers.e.qq.com/docs/api/ads/ads/ads_get </para>
        /// </summary>
        public class adsRequest
        {
            /// <summary>
            /// 广告主帐号 id
            /// </summary>
            public Int64 account_id { get; set; }

            /// <summary>
            /// 是否获取已删除的广告
            /// </summary>
            public Boolean? is_deleted { get; set; } // boolean

            /// <summary>
            /// 当前在第几页
            /// </summary>
            public Int64? page { get; set; }

            /// <summary>
            /// 一页获取多少条数，default=10，取值范围1-100
            /// </summary>
            public Int64? page_size { get; set; }

            /// <summary>
            /// 广告过滤条件
            /// </summary>
            public List<Filtering> filtering { get; set; }

        }


        /// <summary>
        /// 返回数据<br />
        /// </summary>
        public class adsResponse
        {
            /// <summary>
            /// 广告list (数组)
            /// </summary>
            public List<adslist> list { get; set; }

            /// <summary>
            /// 对象
            /// <para>page_info 为空或者响应数据中不返回该参数说明没有更多分页<br /></para>
            /// </summary>
            public PageInfo page_info { get; set; }

        }

        /// <summary>
        /// 表示获取的所有广告list，如果没有数据会返回空数组
        /// </summary>
        public class adslist
        {
            /// <summary>
            /// 广告所属的推广计划id
            /// </summary>
            public Int64 campaign_id { get; set; } // integer

            /// <summary>
            /// 广告所属的广告组id
            /// </summary>
            public Int64 adgroup_id { get; set; } // integer

            /// <summary>
            /// 广告组广告id
            /// </summary>
            public Int64 ad_id { get; set; } // integer

            /// <summary>
            /// 广告名称
            /// </summary>
            public string ad_name { get; set; }

            /// <summary>
            /// 广告样式id
            /// </summary>
            public Int64 adcreative_id { get; set; } // integer

            /// <summary>
            /// 对象  详见adcreative相关参数说明
            /// </summary>
            public adcreative adcreative { get; set; }

            /// <summary>
            /// 配置状态  取值（参见附录广告配置状态枚举）
            /// </summary>
            public string configured_status { get; set; }

            /// <summary>
            /// 系统状态  取值（参见附录广告系统状态枚举）
            /// </summary>
            public string system_status { get; set; }

            /// <summary>
            /// 对象数组  取值（参见附录广告上下文内容安全枚举）
            /// </summary>
            public audit_spec[] audit_spec { get; set; }

            /// <summary>
            /// 展示追踪（曝光监测）地址
            /// </summary>
            public string impression_tracking_url { get; set; }

            /// <summary>
            /// 点击追踪地址
            /// </summary>
            public string click_tracking_url { get; set; }

            /// <summary>
            /// 粉丝互动开关
            /// </summary>
            public bool feeds_interaction_enabled { get; set; } // boolean

            /// <summary>
            /// 驳回原因提示
            /// </summary>
            public string reject_message { get; set; }

            /// <summary>
            /// 广告是否已删除
            /// </summary>
            public bool is_deleted { get; set; } // boolean

            /// <summary>
            /// 是否是动态创意广告
            /// </summary>
            public bool is_dynamic_creative { get; set; } // boolean

            /// <summary>
            /// 创建时间
            /// </summary>
            public Int64 created_time { get; set; } // integer

            /// <summary>
            /// 修改时间
            /// </summary>
            public Int64 last_modified_time { get; set; } // integer
        }

        /// <summary>
        /// 对象数组  取值（参见附录广告上下文内容安全枚举）
        /// </summary>
        public class audit_spec
        {
            /// <summary>
            /// site_set站点集合
            /// </summary>
            public string site_set { get; set; }

            /// <summary>
            /// 上下文内容安全  取值（参见附录广告上下文内容安全枚举）
            /// </summary>
            public string system_status { get; set; }

            /// <summary>
            /// 驳回原因提示
            /// </summary>
            public string reject_message { get; set; }
        }


        /// <summary>
        ///  adcreative相关参数说明
        /// </summary>
        public class adcreative
        {
            /// <summary>
            /// 广告样式id
            /// </summary>
            public Int64 adcreative_id { get; set; } // integer

            /// <summary>
            /// 样式名称
            /// </summary>
            public string adcreative_name { get; set; }

            /// <summary>
            /// 样式相关联推广计划id
            /// </summary>
            public Int64 campaign_id { get; set; } // integer

            /// <summary>
            /// 样式所使用的模板
            /// </summary>
            public Int64 adcreative_template_id { get; set; } // integer

            /// <summary>
            /// 样式模板中涉及的多项元素
            /// </summary>
            public AdcreativeTemplates adcreative_elements { get; set; }

            /// <summary>
            /// 落地页类型，取值详见API文档附录
            /// </summary>
            public string page_type { get; set; }

            /// <summary>
            /// 行动按钮规格
            /// </summary>
            public Page_SpecType page_spec { get; set; }

            /// <summary>
            /// 发布版位，取值范围参见附录
            /// </summary>
            public string[] site_set { get; set; } // string[]

            /// <summary>
            /// 推广类型，取值详见API文档附录
            /// </summary>
            public string promoted_object_type { get; set; }

            /// <summary>
            /// 推广目标 ID
            /// </summary>
            public string promoted_object_id { get; set; }

            /// <summary>
            /// 创建时间
            /// </summary>
            public Int64 created_time { get; set; } // integer

            /// <summary>
            /// 修改时间
            /// </summary>
            public Int64 last_modified_time { get; set; } // integer

            /// <summary>
            /// 视频尾帧样式配置信息
            /// </summary>
            public string video_end_page { get; set; }

        }

        /// <summary>
        /// 视频尾帧样式配置信息
        /// <para>API原始字段：video_end_page</para>
        /// </summary>
        public class video_end_page
        {
            /// <summary>
            /// 尾帧样式id
            /// </summary>
            public string end_page_id { get; set; }

            /// <summary>
            /// 视频尾帧样式，取值详见API文档附录
            /// </summary>
            public string end_page_type { get; set; }
        }

        /// <summary>
        /// 行动按钮规格
        /// <para>API原始字段：page_spec</para>
        /// </summary>
        public class Page_SpecType
        {
            /// <summary>
            /// 落地页ID
            /// </summary>
            public Int64? page_id { get; set; } // integer

            /// <summary>
            /// 落地页地址
            /// </summary>
            public string page_url { get; set; }

            /// <summary>
            /// 小程序跳转规格
            /// <para>API原始字段：mini_program_spec</para>
            /// </summary>
            public AdcreativesService.miniProgramSpec mini_program_spec { get; set; }

            /// <summary>
            /// 小游戏配置
            /// </summary>
            public miniGameSpec mini_game_spec { get; set; }

            /// <summary>
            /// 落地页头部配置选项
            /// </summary>
            public string override_canvas_head_option { get; set; }
        }


        /// <summary>
        /// 小游戏配置
        /// </summary>
        public class miniGameSpec
        {
            /// <summary>
            /// 小游戏推广追踪参数
            /// </summary>
            public string mini_game_tracking_parameter { get; set; }
        }


        /// <summary>
        /// 请求参数
        /// </summary>
        public class addAdsRequest
        {
            /// <summary>
            /// 广告账户 id
            /// </summary>
            public Int64 account_id { get; set; } // integer

            /// <summary>
            /// 广告要绑定的广告组id
            /// </summary>
            public Int64 adgroup_id { get; set; } // integer

            /// <summary>
            /// 创建广告要绑定的广告样式id
            /// </summary>
            public Int64 adcreative_id { get; set; } // integer

            /// <summary>
            /// 广告名称
            /// </summary>
            public string ad_name { get; set; }

            /// <summary>
            /// 配置状态
            /// </summary>
            public string configured_status { get; set; }

            /// <summary>
            /// 展示追踪地址
            /// </summary>
            public string impression_tracking_url { get; set; }

            /// <summary>
            /// 点击追踪地址
            /// </summary>
            public string click_tracking_url { get; set; }

            /// <summary>
            /// 粉丝互动开关
            /// </summary>
            public bool feeds_interaction_enabled { get; set; } // boolean
        }


        /// <summary>
        /// 返回字段
        /// </summary>
        public class addAdsResponse
        {
            /// <summary>
            /// 广告id
            /// </summary>
            public Int64 ad_id { get; set; } // integer
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        public class updateAdsRequest
        {
            /// <summary>
            /// 广告账户 id
            /// </summary>
            public Int64 account_id { get; set; } // integer

            /// <summary>
            /// 需要修改的广告id
            /// </summary>
            public Int64 ad_id { get; set; } // integer

            /// <summary>
            /// 广告名称
            /// </summary>
            public string ad_name { get; set; }

            /// <summary>
            /// 配置状态
            /// </summary>
            public string configured_status { get; set; }

            /// <summary>
            /// 展示追踪地址
            /// </summary>
            public string impression_tracking_url { get; set; }

            /// <summary>
            /// 点击追踪地址
            /// </summary>
            public string click_tracking_url { get; set; }

            /// <summary>
            /// 粉丝互动开关
            /// </summary>
            public bool feeds_interaction_enabled { get; set; } // boolean
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        public class deleteAdsRequest
        {
            /// <summary>
            /// 广告账户 id
            /// </summary>
            public Int64 account_id { get; set; } // integer

            /// <summary>
            /// 需要删除的广告id
            /// </summary>
            public Int64 ad_id { get; set; } // integer
        }

    }

}
