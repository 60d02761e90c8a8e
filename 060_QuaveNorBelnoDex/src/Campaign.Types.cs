/*
 * Plain data shapes nested in the partial Campaign class that describe a campaign record and the
 * parts it carries: a weekly schedule, bid settings, objective details and target URLs. None of
 * the types has logic; each only groups settable properties. CampaignType refers to ScheduleType
 * through its schedule property and to BidType through its bids array, and ObjectiveNew refers to
 * UrlType through groupTargetUrl. Every numeric member except adGroupId is nullable, so an unset
 * value stays null instead of reading as zero, which keeps "not given" apart from an explicit 0.
 */
using System;


namespace QuaveNor.BelnoDex
{
    public partial class Campaign
    {




        public partial class ObjectiveNew
        {
            /// <summary>
            /// No format or length is checked on any of these strings, so an empty string and null
            /// are kept as two different values.
            /// </summary>
            public string appLogo { get; set; }
            public string trackingparamsH1 { get; set; }
            public long? seriesId { get; set; }
            public string goodsUrl { get; set; }
            /// <summary>
            /// goodsId and shopId are separate nullable ids, and nothing here ties them together,
            /// so either can be set without the other.
            /// </summary>
            public long? goodsId { get; set; }
            public long? shopId { get; set; }
            /// <summary>
            /// The array may be null, empty or hold null entries, and code reading it has to handle
            /// each case; each entry pairs one target URL with a site id.
            /// </summary>
            public UrlType [] groupTargetUrl { get; set; }
            

        }

        /// <summary>
        /// A null siteId means no site was given and differs from siteId 0; targetUrl is not
        /// checked to be a well-formed URL.
        /// </summary>
        public class UrlType
        {
            public string targetUrl { get; set; }

            public  long? siteId { get; set; }
        }

        /// <summary>
        /// The Serializable attribute lets runtime serializers that check for it process this type;
        /// UrlType and ObjectiveNew do not carry it.
        /// </summary>
        [Serializable]
        public class ScheduleType
        {
            /// <summary>
            /// The start and end dates are held as int? rather than DateTime, so their encoding
            /// depends on the producer. Nothing checks that startDate comes before endDate.
            /// </summary>
            public int? startDate { get; set; }
            public int? endDate { get; set; }

            /// <summary>
            /// Each weekday is a free-form string with no parsing or validation here, so any format
            /// rule has to be applied where the value is built or consumed.
            /// </summary>
            public string monday { get; set; }
            public string tuesday { get; set; }
            public string wednesday { get; set; }
            public string thursday { get; set; }
            public string friday { get; set; }
            public string saturday { get; set; }
            public string sunday { get; set; }

        }

        [Serializable]
        public class BidType
        {
            /// <summary>
            /// bid, optBid, deepBid and roiTarget are strings, not decimals, so amounts keep
            /// exactly the text supplied and are never rounded. A culture-sensitive parse can read
            /// "1.5" differently under locales that use a comma as the decimal separator.
            /// </summary>
            public string bid { get; set; }
            public string optBid { get; set; }
            public int? bidStage { get; set; }

            public int? operateNum { get; set; }
            /// <summary>
            /// No range is enforced, so percentage accepts any int, including negative numbers or
            /// numbers above 100.
            /// </summary>
            public int? percentage { get; set; }
            public string deepBid { get; set; }

            public int? deepConvertStrategy { get; set; }
            /// <summary>
            /// skipFirstStage is an int? rather than a bool, so it can hold values other than 0 and
            /// 1 as well as null.
            /// </summary>
            public int? skipFirstStage { get; set; }

            public string roiTarget { get; set; }
            

        }

        [Serializable]
        public partial class CampaignType
        {
            private bool? enableChengxtFlag;
            private string cpcBidText;
            private ConvertInfoType convertInfo;

            /// <summary>
            /// 计划ID，含单元下计划ID，只读字段
            /// </summary>
            public long? id { get; set; }

            /// <summary>
            /// 所属单元ID，必填
            /// </summary>
            public long adGroupId { get; set; }

            /// <summary>
            /// 计划名称，必填,长度限制是64
            /// </summary>
            public string name { get; set; }

            /// <summary>
            /// 计划推广产品， 只读字段
            /// </summary>
            public int? type { get; set; }

            /// <summary>
            /// 计划状态,true为暂停投放，false为推广中状态
            /// </summary>
            public bool? paused { get; set; }

           /// <summary>
           /// 计划在售状态，0为在售，1为停售
           /// </summary>
            public int? state { get; set; }

            /// <summary>
            /// 优化目标  1：点击投放 2：转化投放
            /// </summary>
            public int? optTarget { get; set; }

            /// <summary>
            /// 投放方式  0：标准投放 1：加速投放 
            /// </summary>
            public int? delivery { get; set; }

            /// <summary>
            /// 转化数据来源对象，上报转化时返回创建/更新计划时传入的对象，只读信息，用于区分当前数据来源物料和投放目的。由addAdObject方法返回对象，后文简称为转化目标物料
            /// </summary>
            public Objective [] objectives{ get; set; }


            /// <summary>
            /// 投放URL监测参数，选填，长度限制为100字节，且只允许出现【字母】【数字】和特殊字符【!!】、【’’】、【^^】、【*】、【&&】。
            /// </summary>
            public string trackArgs { get; set; }

            /// <summary>
            /// 定向设置，选填
            /// </summary>
            public Targeting[] targetings { get; set; }

            /// <summary>
            /// 预算，选填，该字段有精度限制，即预算中最多保留两位小数（单位为元）
            /// </summary>
            public string budget { get; set; }


            /// <summary>
            /// 投放时间，选填
            /// 默认为全天
            /// </summary>
            public ScheduleType schedule { get; set; }
            
            /// <summary>
            /// 推广产品类型，必填
            /// </summary>
            public int? chargeType { get; set; }


            /// <summary>
            /// 出价，必填
            /// </summary>
            public BidType[] bids { get; set; }


            /// <summary>
            /// 计划网络推广状态.1，2为枚举值，1：推广中；2：暂停投放;
            /// </summary>
            public int? anxtStatus { get; set; }

            /// <summary>
            /// 移动搜索优先位置配置.整数.0：小号主搜  1：大号主搜
            /// </summary>
            public int? index { get; set; }

            /// <summary>
            /// 创建计划推广方式,整数,默认1
            /// </summary>
            public int? deliveryMode { get; set; }

            /// <summary>
            /// 添加推广组件的配置. 默认值0
            /// </summary>
            public int? componentFlag { get; set; }

            /// <summary>
            /// 修改的计划否匹配中包含宽泛关键词。
            /// true是包含，false是不包含。
            /// </summary>
            public string[] negativeWords { get; set; }


            /// <summary>
            /// 修改的计划否匹配中包含精准关键词。
            /// true是包含，false是不包含。
            /// </summary>
            public string[] exactNegativeWords { get; set; }


            /// <summary>
            /// 计划否定词搜索保护比 
            /// 取值范围：[0, 100]。整数。
            /// 取值为0表示关闭本营销参数，设定的数值表示保护比。
            /// </summary>
            public string exactRatio { get; set; }


            /// <summary>
            /// 计划否定词搜索保护比.取值范围：[0, 100].整数.取值为0表示关闭本营销参数，设定的数值表示保护比
            /// </summary>
            public string phraseRatio { get; set; }

            /// <summary>
            /// 计划否定词搜索保护比.取值范围：[0, 100].整数.取值为0表示关闭本营销参数，设定的数值表示保护比
            /// </summary>
            public string abroadRatio { get; set; }


            /// <summary>
            /// 是否更新计划级否定词
            /// true是更新，false是不更新。非必填。不填表示不更新计划级否定词。
            /// </summary>
            public bool? enableAnxt { get; set; }
            
        }



       





    }
}
