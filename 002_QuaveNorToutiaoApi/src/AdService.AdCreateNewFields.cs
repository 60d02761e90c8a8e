using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Metadata.W3cXsd2001;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    /// 广告创意
    /// </summary>
    public partial class AdService : serviceBaisc
    {
        /// <summary>
        /// 2023-11-24 
        /// </summary>
        public partial class AdCreateItemNew
        {
            #region Action Interest Model
            /// <summary>
            /// [ { "action_num": "harmony_recently_action", "day": 7 }, { "action_num": "video_recently_action", "day": 7 } ]
            /// </summary>
            public int? action_days { get; set; }
            /// <summary>
            /// 设备近期发生过某种行为，confirm为确定选项
            /// </summary>
            public List<long> action_categories { get; set; }
            /// <summary>
            /// Behaviour keyword IDs that go with action_categories and action_days. These are
            /// numeric IDs held as long, not the words themselves, so pass IDs that were looked up
            /// beforehand. The list can be left null when only categories are used. Whether null
            /// and an empty list are treated differently depends on how the request is serialized.
            /// </summary>
            public List<long> action_words { get; set; }
            /// <summary>
            /// 广告定投行业及关注，如电影、小说、电视剧等
            /// </summary>
            public List<long> interest_categories { get; set; }
            /// <summary>
            /// 广告定投关注词，全新开启的定投词，短时间内点击量可能不足，建议长期开启
            /// </summary>
            public List<long> interest_words { get; set; }
            /// <summary>
            /// Creator-fan behaviour types are plain strings, unlike the numeric category and
            /// account lists below. They are one part of the creator-fan targeting group, together
            /// with aweme_fan_time_scope, aweme_fan_categories and aweme_fan_accounts. Set them as
            /// a consistent set rather than filling only one of them.
            /// </summary>
            public List<string> aweme_fan_behaviors { get; set; }
            /// <summary>
            /// 选类别and/or达人账号，选接粉时长，选粉丝来源and/or达人，选过滤条件
            /// </summary>
            public string aweme_fan_time_scope { get; set; }
            /// <summary>
            /// 抖音号类型定向，见下方类目id码表
            /// </summary>
            public List<long> aweme_fan_categories { get; set; }
            /// <summary>
            /// 指定达人
            /// </summary>
            public List<long> aweme_fan_accounts { get; set; }
            /// <summary>
            /// 剔除异常活跃达人
            /// </summary>
            public int? filter_aweme_abnormal_active { get; set; }
            /// <summary>
            /// 不定向低粉（1000以下）账号广告
            /// </summary>
            public int? filter_aweme_fans_count { get; set; }
            /// <summary>
            /// 仅针对自己的达人相关广告
            /// </summary>
            public int? filter_own_aweme_fans { get; set; }
            /// <summary>
            /// 根据广告主上传创意素材分类自动定向推送
            /// </summary>
            public string superior_popularity_type { get; set; }
            /// <summary>
            /// 头条联盟流量包，例如325939243096135=直播小店流量包
            /// </summary>
            public List<long> flow_package { get; set; }
            /// <summary>
            /// 排除的头条联盟流量包
            /// </summary>
            public List<long> exclude_flow_package { get; set; }
            /// <summary>
            /// 广告投放平台，可多选：ANDROID、IOS 目前仅支持iOS 14.5+、TOUTIAO_LITE（ants&lt;9.8.0）、TOUTIAO ；上述这些传入字符串数组格式，如： ["TOUTIAO","TOUTIAO_LITE","HULUXIA","XIGUA","PINGGUO","NEW_LEAFLET","TOUTIAO_SEARCH","BYTE_SEARCH","DOUYIN_SEARCH","DOUYIN_HOTSEARCH","DOUYIN_HOTSPOT","XIGUA_PLAYER","TOMATO_NOVEL"]
            /// </summary>
            public List<string> platform { get; set; }
            /// <summary>
            /// 指定投放的 Android 系统
            /// </summary>
            public string android_osv { get; set; }
            /// <summary>
            /// 指定投放的 iOS 系统
            /// </summary>
            public string ios_osv { get; set; }
            /// <summary>
            /// 投放网络环境，如WIFI、2G、3G、4G、5G，当选择“指定网络运营商”时不支持5G
            /// </summary>
            public List<string> device_type { get; set; }
            /// <summary>
            /// 指定网络运营商
            /// </summary>
            public List<string> ac { get; set; }
            /// <summary>
            /// 运营商网络，如移动、联通、电信
            /// </summary>
            public List<string> carrier { get; set; }
            /// <summary>
            /// 排除已安装广告主App被推送的用户
            /// </summary>
            public int? hide_if_exists { get; set; }
            /// <summary>
            /// 新增已转化排崔时长选项：
            /// </summary>
            public string converted_time_duration { get; set; }
            /// <summary>
            /// 排除已转化用户包括唤起、激活、激活并注册、表单按钮提交等
            /// </summary>
            public string hide_if_converted { get; set; }
            /// <summary>
            /// 指定投放的设备厂商
            /// </summary>
            public List<string> device_brand { get; set; }
            /// <summary>
            /// 资讯类-文章分类 定向方式，允许定向到指定广告投放的文章分类标签； 资讯类-文章分类，见下方类目id码表
            /// </summary>
            public List<string> article_category { get; set; }
            /// <summary>
            /// DEACTIVATED，如果包含DEACTIVATED，则失去激活唤醒转化定向actionvalue的能力，将程序置为未激活状态；如果没有该值，不点击唤起，唤醒按钮的状态与进入DAC的真实状态保持一致
            /// </summary>
            public List<string> activate_type { get; set; }
            /// <summary>
            /// 是否开启自动扩量定向
            /// </summary>
            public int? auto_extend_enabled { get; set; }
            /// <summary>
            /// 扩充定向可选值为age、gender、location、platform、interest_categories，传入该字段的值可多选，用英文逗号(,)隔开
            /// </summary>
            public List<string> auto_extend_targets { get; set; }
            /// <summary>
            /// 竞价类型
            /// </summary>
            public List<int> launch_price { get; set; }
            /// <summary>
            /// 优选方式：NONE、RETARGET
            /// </summary>
            public string smart_bid_type { get; set; }
            /// <summary>
            /// 头条站内定向：该组启用的定向
            /// </summary>
            public string adjust_cpa { get; set; }
            /// <summary>
            /// 暂时只支持：OCPM
            /// </summary>
            public string flow_control_mode { get; set; }
            /// <summary>
            /// 预算类型
            /// </summary>
            public string budget_mode { get; set; }
            /// <summary>
            /// 日预算
            /// </summary>
            public double? budget { get; set; }
            /// <summary>
            /// 投放时间--开始投放时间
            /// </summary>
            public string start_time { get; set; }
            /// <summary>
            /// 投放时间--结束投放时间
            /// </summary>
            public string end_time { get; set; }
            /// <summary>
            /// 投放时间--投放时段
            /// </summary>
            public string schedule_type { get; set; }
            /// <summary>
            /// 投放时段返回"SCHEDULE_CUSTOM"时，需要传入该字段
            /// 投放方式
            /// </summary>
            public string schedule_time { get; set; }
            /// <summary>
            /// 对应oCPC/oCPM 固定填写 OCPM
            /// cpaBid bid
            /// </summary>
            public string pricing { get; set; }
            /// <summary>
            /// 出价 (价格系数为1.0价格，不同地区价格会有差异)
            /// </summary>
            public double? bid { get; set; }
            /// <summary>
            /// CPA出价
            /// </summary>
            public double? cpa_bid { get; set; }
            /// <summary>
            /// *注意 该字段对应于该 adgroupNewItem 对象的 externalUrlDeepType， 目前支持值：LINK_DPA_CPM LINK_DPA_CPC LINK_CPC LINK_CPA_APP等，具体的转化目标定向
            /// 深度转化出价方式，不传默认为OCPX:OCPM|OCPX:CPC|OCPX:CPM；可选值：OCPX:OCPM、OCPX:CPC、OCPX:CPM、CDP、OCPX:ADVANCE_CPC、OCPX:ADVANCE_CPM、OCPX:DPA_CPM、OCPX:DPA_CPC、OCPX:VO_CPM、OCPX:VO_CPC、OCPX:FO_CPM、OCPX:FO_CPC、OCPX:OCPD（保量）
            /// </summary>
            public string deep_bid_type { get; set; }
            /// <summary>
            /// 如果当前for_action_type对应的推荐出价初始值为0不支持投放时，该字段可不传 *注意 该字段对应于该 adgroupNewItem 对象的 externalUrlDeepType， 目前支持值：LINK_DPA_CPM LINK_DPA_CPC LINK_CPA_APP等，具体的链接类型定向。不同深度转化出价类型(deep_bid_type)对应不同的externalUrlDeepType，具体可以咨询对接运营同学
            /// 深度优化出价
            /// </summary>
            public double? deep_cpabid { get; set; }
            /// <summary>
            /// 生成类型为LUBAN_AUTO_PLAN时的投放ROI系数，需检测是否存在投放对象
            /// 鲁班推广计划眼标ROI，最小值0.00
            /// </summary>
            public double? luban_roi_goal { get; set; }
            /// <summary>
            /// 投放ROI系数，需检测是否存在投放对象 生成类型为LUBAN_AUTO_LAUNCH时的投放ROI系数，需检测是否存在投放对象
            /// ROI系数，最小值0.01
            /// </summary>
            public double? roi_goal { get; set; }
            /// <summary>
            /// 监测URL，是否需指定参考对接文档- >3.创建 - 1.监测方案选择，选择监测类型为“是”且需要指定监测地址时创建组需要传入该字段
            /// </summary>
            public List<string> track_url { get; set; }
            /// <summary>
            /// 转化目标监测链接，深度监测方案当前仅支持以下几个深度转化目标：  1.ACTION_PURCHASE  2.PRODUCT_ADD  3.SOFTWARE_ACTION_NEXT_DAY_OPEN  4.SOFTWARE_ACTION_NEXT_DAY_RETENTION ，是否需指定监测地址，深度监测方案中选择监测类型为“是”且需要指定监测地址时创建组需要传入该字段
            /// </summary>
            public List<string> action_track_url { get; set; }
            /// <summary>
            /// 视频播放超过3秒监测链接，是否需指定监测地址，深度监测方案中选择监测类型为“是”且需要指定监测地址时创建组需要传入该字段
            /// </summary>
            public List<string> video_play_effective_track_url { get; set; }
            /// <summary>
            /// 视频完播监测链接，是否需指定监测地址，深度监测方案中选择监测类型为“是”且需要指定监测地址时创建组需要传入该字段
            /// </summary>
            public List<string> video_play_done_track_url { get; set; }
            /// <summary>
            /// 视频播放监测链接，是否需指定监测地址，深度监测方案中选择监测类型为“是”且需要指定监测地址时创建组需要传入该字段
            /// </summary>
            public List<string> video_play_track_url { get; set; }
            /// <summary>
            /// 监测链接发送方式，1发采用点击时发送，2发采用点击和曝光时都发送
            /// </summary>
            public string track_url_send_type { get; set; }

            #endregion
        }
    }
}
