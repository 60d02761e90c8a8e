using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class AdService : serviceBaisc
    {
        public partial class AdUpdateItemNew
        {
            /// <summary>
            /// 广告主ID
            /// </summary>
            public long? advertiser_id { get; set; }
            /// <summary>
            /// 广告计划ID
            /// </summary>
            public long? ad_id { get; set; }
            /// <summary>
            /// 广告名称
            /// 最大长度50字符，不允许 //?: * | < >。回传时会对空格、双引号、单引号、竖线、大括号进行转义。
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// Feed流搜索推荐调控 ，SEARCH_DELIVERY不推送，SEARCH_AND_FEED_DELIVERY默认 推送  feed方式投
            /// </summary>
            public string feed_delivery_search { get; set; }

            /// <summary>
            /// 人群包ID【已定向的广告无法通过该接口修改；若要修改，需重建广告】
            /// </summary>
            public long? audience_package_id { get; set; }
            /// <summary>
            /// 区县
            /// </summary>
            public string district { get; set; }
            /// <summary>
            /// 城市。万位以上地区全选需传-999999
            /// </summary>
            public List<long> city { get; set; }
            /// <summary>
            /// 商圈
            /// </summary>
            public List<long> business_ids { get; set; }

            /// <summary>
            /// 地理位置信息
            /// </summary>
            public List<GeoLocationItem> geolocation { get; set; }

            /// <summary>
            /// 选择location类型,商圈位置、商圈taptap 货行GEO
            /// </summary>
            public string location_type { get; set; }
            /// <summary>
            /// 性别 
            /// </summary>
            public string gender { get; set; }
            /// <summary>
            /// 传数组时，数组中的值之间同样是“或”的关系，如ages:[170,200]代表的是人群年龄属于18~24岁的条件。age_range: [170,200], 【应用安装定向: [151, 160]】
            /// </summary>
            public List<string> age { get; set; }
            /// <summary>
            /// 行业
            /// </summary>
            public List<string> career { get; set; }

            /// <summary>
            /// 已有定向包,如果是多定向包,前端多个定向包选择 “或...或”。定向包之间：“或”的关系
            /// </summary>
            public List<long> retargeting_tags_include { get; set; }
            /// <summary>
            /// 已有定向包,如果是多定向包,前端多个定向包选择 “或...或”，代表多定向包排除人群默认不在上传参数中，前端选择排除人群会上传排除包的tag_id
            /// </summary>
            public List<long> retargeting_tags_exclude { get; set; }

            /// <summary>
            /// 意向行为方式 None:默认方式 SCENE: 按搜索场景和类目过滤 DURATION:按行为时长过滤 COUNT:按行为次数过滤 SMART:智能类目拓词
            /// </summary>
            public string interest_action_mode { get; set; }
            /// <summary>
            /// 行为场景 内容配置为SEARCH 搜索场景 AWEME: 抖音场景 NEWS: 头条场景 PAYMENT: 支付场景 GAME: 游戏场景 ECOM: 转化场景 CREATION: 创作场景 LIVE: 直播 MALL: 商城页，后续可能下拉增加支持的行为场景
            /// </summary>
            public List<string> action_scene { get; set; }

            /// <summary>
            /// 行为时间段 内容配置为：[3, 7, 15, 30, 90, 180], 代表近3天、7天、15天、30 天、90天、180 天
            /// </summary>
            public int? action_days { get; set; }
            /// <summary>
            /// 行为意向-行为词（关键/类目） 如:"action_categories": [209000000000, 209010000000] 
            /// 行为类目 210000000000:红酒 211000000000:人寿保险 209000000000:早教机 214000000000:教育考研考证 207000000000:皮肤保养品 rp204000000000 : 母婴 rp202000000000 : 家居 rp501000000000 : 消费者权益
            /// </summary>
            public List<long> action_categories { get; set; }
            /// <summary>
            /// 行为意向-行为词（关键/类目） 如:"action_categories": [209000000000, 209010000000] 
            /// 行为词ID 231100504552:WIFI测速 231100504547:终端检测app软件管理 231100504542:终端检测云查杀 231100504541:帮助中心电脑杀毒 231100504540:终端检测终端诊断 231100504539:帮助中心自助杀毒 231100504538:帮助中心答疑解惑  
            /// </summary>
            public List<long> action_words { get; set; }
            /// <summary>
            /// 兴趣
            /// </summary>
            public List<long> interest_categories { get; set; }
            /// <summary>
            /// 兴趣词列表
            /// </summary>
            public List<long> interest_words { get; set; }

            /// <summary>
            /// 抖音达人粉丝定向关键词
            /// </summary>
            public List<string> aweme_fan_behaviors { get; set; }
            /// <summary>
            /// 抖音达人粉丝时间范围
            /// </summary>
            public string aweme_fan_time_scope { get; set; }
            /// <summary>
            /// 抖音达人粉丝类目
            /// </summary>
            public List<long> aweme_fan_categories { get; set; }
            /// <summary>
            /// 抖音达人账号
            /// </summary>
            public List<long> aweme_fan_accounts { get; set; }

            /// <summary>
            /// 抖音异常活跃粉丝
            /// </summary>
            public int? filter_aweme_abnormal_active { get; set; }

            /// <summary>
            /// 抖音自定义粉丝画像定向-粉丝量级
            /// </summary>
            public int? filter_aweme_fans_count { get; set; }

            /// <summary>
            /// 本抖音号粉丝
            /// </summary>
            public int? filter_own_aweme_fans { get; set; }

            /// <summary>
            /// 高位热点易参与人群
            /// NORMAL_AUTHORIZE（普通粉丝）、 SUPERIOR_AUTHORIZE （高位热点易参与粉丝）
            /// </summary>
            public string superior_popularity_type { get; set; }
            /// <summary>
            /// 流量包 
            /// </summary>
            public List<long> flow_package { get; set; }
            /// <summary>
            /// 排除流量包
            /// </summary>
            public List<long> exclude_flow_package { get; set; }
            /// <summary>
            /// 平台
            /// </summary>
            public List<string> platform { get; set; }
            /// <summary>
            /// Android系统版本
            /// </summary>
            public string android_osv { get; set; }

            /// <summary>
            /// IOS系统版本
            /// </summary>
            public string ios_osv { get; set; }
            /// <summary>
            /// 设备品牌
            /// </summary>
            public List<string> device_brand { get; set; }
            /// <summary>
            /// 文章分类
            /// </summary>
            public List<string> article_category { get; set; }
            /// <summary>
            /// 激活人群
            /// </summary>
            public List<string> activate_type { get; set; }

            /// <summary>
            /// 设备类型
            /// </summary>
            public List<string> device_type { get; set; }
            /// <summary>
            /// 网络连接方式
            /// </summary>
            public List<string> ac { get; set; }
            /// <summary>
            /// 运营商类型
            /// </summary>
            public List<string> carrier { get; set; }
            /// <summary>
            /// 过滤已安装
            /// </summary>
            public int? hide_if_exists { get; set; }
            /// <summary>
            /// 自定义已转化天数
            /// </summary>
            public string converted_time_duration { get; set; }


            /// <summary>
            /// 规避已转化人群 ，这个字段是必要的，如果没有此字段，下一次下 sdk 会将排除已定向人群去掉的,SHIELD_CONVERTED代表不屏蔽已转化。  SHIELD_CONVERTED(默认) DURATION_CONVERTED  CONVERTED
            /// </summary>
            public string hide_if_converted { get; set; }
        }
    }
}
