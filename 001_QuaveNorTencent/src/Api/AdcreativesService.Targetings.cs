using System.Collections.Generic;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public partial class AdcreativesService : serviceBaisc
    {
        /// <summary>
        /// 品牌广告的品牌形象照
        /// </summary>
        public partial class corporate
        {
            /// <summary>
            /// 品牌形象照
            /// </summary>
            public string corporate_img { get; set; }
        }




        /// <summary>
        /// 获取定向人群包详情数据请求
        /// </summary>
        public class TargetingsRequest
        {
            /// <summary>
            /// 投放账号的唯一标识
            /// </summary>
            public long account_id { get; set; }
            /// <summary>
            /// 页码，从 1 计数
            /// </summary>
            public int? page { get; set; }
            /// <summary>
            /// 一页包含的定向人群包数量，可选值1 - 100， 默认值 10
            /// </summary>
            public int? page_size { get; set; }
            /// <summary>
            /// 过滤条件
            /// </summary>
            public List<Filtering> filtering { get; set; }
        }

        /// <summary>
        /// 获取定向人群包详情数据返回信息
        /// </summary>
        public class targetingsGetInfo
        {
            /// <summary>
            /// 返回结果集
            /// </summary>
            public List<targetingsGetResponse> list { get; set; }
            /// <summary>
            /// 分页信息
            /// </summary>
            public PageInfo page_info { get; set; }
        }

        /// <summary>
        /// 获取定向人群包详情数据返回结果集
        /// </summary>
        public class targetingsGetResponse
        {
            /// <summary>
            /// 定向人群包唯一标识
            /// </summary>
            public long targeting_id { get; set; }
            /// <summary>
            /// 定向人群包的名字
            /// </summary>
            public string targeting_name { get; set; }
            /// <summary>
            /// 定向人群包的圈定条件
            /// </summary>
            public targeting targeting { get; set; }
            /// <summary>
            /// 定向人群包的描述
            /// </summary>
            public string description { get; set; }
            /// <summary>
            /// 是否包含微信暂时不支持的投放范围
            /// </summary>
            public bool is_include_unsupported_targeting { get; set; }
            /// <summary>
            /// 是否被删除
            /// </summary>
            public bool is_deleted { get; set; }
            /// <summary>
            /// 定向人群包的创建时间
            /// </summary>
            public long? created_time { get; set; }
            /// <summary>
            /// 定向人群包的最后修改时间
            /// </summary>
            public long? last_modified_time { get; set; }
            /// <summary>
            /// 定向条件的描述
            /// </summary>
            public string targeting_translation { get; set; }
        }


        /// <summary>
        /// 创建定向人群包数据请求
        /// </summary>
        public class TargetingsAddRequest
        {
            /// <summary>
            /// 投放账号的唯一标识
            /// </summary>
            public long account_id { get; set; }
            /// <summary>
            /// 定向人群包的名字
            /// </summary>
            public string targeting_name { get; set; }
            /// <summary>
            /// 定向人群包的圈定条件
            /// </summary>
            public targeting_Add targeting { get; set; }
            /// <summary>
            /// 定向人群包的描述
            /// </summary>
            public string description { get; set; }

        }

        /// <summary>
        /// 微信定向人群包的全量圈定条件
        /// </summary>
        public partial class targeting_Add
        {
            /// <summary>
            /// 投放对象年龄范围
            /// </summary>
            public temperature[] age { get; set; }
            /// <summary>
            /// 投放对象的性别
            /// </summary>
            public string[] gender { get; set; }
            /// <summary>
            /// 投放对象的学历
            /// </summary>
            public string[] education { get; set; }
            /// <summary>
            /// 投放对象的婚恋状态
            /// </summary>
            public string[] marital_status { get; set; }
            /// <summary>
            /// 投放对象的工作状态
            /// </summary>
            public string[] working_status { get; set; }
            /// <summary>
            /// 地理位置信息
            /// </summary>
            public geo_location geo_location { get; set; }
            /// <summary>
            /// 投放对象设备的操作系统
            /// </summary>
            public string[] user_os { get; set; }
            /// <summary>
            /// 定向投放的25项品类更新设备
            /// </summary>
            public string[] new_device { get; set; }
            /// <summary>
            /// 投放对象设备的价格范围
            /// </summary>
            public string[] device_price { get; set; }
            /// <summary>
            /// 站点定向-细分机型
            /// </summary>
            public device_brand_model device_brand_model { get; set; }
            /// <summary>
            /// 投放地点的网络类型
            /// </summary>
            public string[] network_type { get; set; }
            /// <summary>
            /// 投放对象的移动网络运营商
            /// </summary>
            public string[] network_operator { get; set; }
            /// <summary>
            /// 投放对象当前的网络场景
            /// </summary>
            public string[] network_scene { get; set; }
            /// <summary>
            /// 定向投放日常穿衣指数
            /// </summary>
            public string[] dressing_index { get; set; }
            /// <summary>
            /// 定向投放紫外线指数
            /// </summary>
            public string[] uv_index { get; set; }
            /// <summary>
            /// 定向投放化妆指数
            /// </summary>
            public string[] makeup_index { get; set; }
            /// <summary>
            /// 定向投放气候类型
            /// </summary>
            public string[] climate { get; set; }
            /// <summary>
            /// 定向投放温度范围
            /// </summary>
            public temperature[] temperature { get; set; }
            /// <summary>
            /// 定向投放空气质量指数
            /// </summary>
            public string[] air_quality_index { get; set; }
            /// <summary>
            /// 是否已安装App定向
            /// </summary>
            public string[] app_install_status { get; set; }
            /// <summary>
            /// 定向消费状态
            /// </summary>
            public string[] consumption_status { get; set; }
            /// <summary>
            /// 定向游戏消费档次
            /// </summary>
            public string[] game_consumption_level { get; set; }
            /// <summary>
            /// 定向小区房价
            /// </summary>
            public residential_community_price[] residential_community_price { get; set; }
            /// <summary>
            /// 定向经济实力
            /// </summary>
            public string[] financial_situation { get; set; }
            /// <summary>
            /// 定向消费类型
            /// </summary>
            public string[] consumption_type { get; set; }
            /// <summary>
            /// 定向人群包
            /// </summary>
            public long[] custom_audience { get; set; }
            /// <summary>
            /// 排除定向人群包
            /// </summary>
            public long[] excluded_custom_audience { get; set; }


        }












    }






}
