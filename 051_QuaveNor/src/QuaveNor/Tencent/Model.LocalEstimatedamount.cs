using System;

namespace QuaveNor.Tencent
{
    public partial class LocalEstimatedamount
    {
        /// <summary>
        /// 本地推-获取预估资金量
        /// </summary>
        public partial class Get
        {
            /// <summary>
            /// 请求实体
            /// </summary>
            [Serializable]
            public partial class Model
            {
                /// <summary>
                /// 账户 ID，该 ID 是广告主的账户 ID。可以通过查询公开信息的接口获取。
                /// </summary>
                public long? account_id { get; set; }
                /// <summary>
                /// 该版位的展点倍率[一级城市、二级城市、三线以下城市]; 传递城市等级数字，如:2
                /// </summary>
                public string city_level { get; set; }
                 /// <summary>
                /// 该版位的展点倍率[弹窗、顶部各半页、弹窗衍生]; 目前可选参数为：低：low,中：medium,高：high,非常高：very_high
                /// </summary>
                public string package_level { get; set; }
                /// <summary>
                /// 定向 poi 列表，注意与 radius 两者相斥。必填，注意该字段需具体细分到省市 - 区县 - 商圈，具体参数值需使用腾讯微视元数据列表中提供的真实商圈 id
                /// </summary>
                public string[] poi_list { get; set; }


                /// <summary>
                /// 【非必填】推广目的，如 OCPC_HALF_INTERACTION:深度转化优化;未来会新增更多字段
                /// </summary>
                public string optimization_goal { get; set; }
                /// <summary>
                /// 单位为米，距离设置的 poi_list 参数[500-5000]
                /// </summary>
                public int? radius { get; set; }
                /// <summary>
                /// 以指定区间为定向条件，一个target_item最多支持100
                /// </summary>
                public Age[] age { get; set; }
                /// <summary>
                /// 性别为单个时，传入 MALE:男FEMALE:女为全性别时，传入数组 ["MALE"，"FEMALE"]
                /// </summary>
                public string[] gender { get; set; } 
                /// <summary>
                /// 投放开始时间:2019-07-24 10:00:00
                /// </summary>
                public string begin_time { get; set; }
                /// <summary>
                /// 投放结束时间:2019-07-25 10:00:00
                /// </summary>
                public string end_time { get; set; } 
                /// <summary>
                /// 预算最小值100元
                /// </summary>
                public int? budget { get; set; }
                /// <summary>
                /// 营销场景[商圈点位：commerce商圈点位商圈竖版：vertical]
                /// </summary>
                public string local_business_mode { get; set; } 
                /// <summary>
                /// 返回参数选择,如：template_rule_estimated_count_info
                /// </summary>
                public string[] fields { get; set; }
            }
            [Serializable]
            public partial class Age
            {
                /// <summary>
                /// 范围最小值，取值列表为[11,16,21,27,36,46,51]
                /// </summary>
                public int? min { get; set; }
                /// <summary>
                /// 范围最大值，取值列表为[15,20,26,35,45,50,60]
                /// </summary>
                public int? max { get; set; }

            }

            /// <summary>
            /// 返回实体
            /// </summary>
            [Serializable]
            public partial class Data
            {
                /// <summary>
                /// 预估曝光（人数）最小值
                /// </summary>
                public int? min_estimated_exposure { get; set; }
                /// <summary>
                /// 预估曝光（人数）最大值
                /// </summary>
                public int? max_estimated_exposure { get; set; }
                /// <summary>
                /// 预估转化（人数）最小值
                /// </summary>
                public int? min_estimated_conv { get; set; }
                /// <summary>
                /// 预估转化（人数）最大值
                /// </summary>
                public int? max_estimated_conv { get; set; }
                /// <summary>
                /// 提示
                /// </summary>
                public string suggestion { get; set; }
            }
        }
    }
}
