
namespace Prilarix.Data.V3.Toutiao
{
    ///<table name = "PlanAudiencePackage" >受众定向包数据表</table>
    public class PlanAudiencePackage : Table
    {
        #region 列定义

        ///<column name="AudiencePackageId" value="字段">定向包 ID</column>
        public Column AudiencePackageId { get; private set; }
        /// <summary>
        /// The account the targeting package belongs to.
        /// </summary>
        public Column AccountId { get; private set; }

        ///<column name="TargetMd5" value="字段">定向 md5，注意：受众定向（地域，基础属性，行为兴趣等定向条件）、找相似、达人相似任意项与原定向一致即可，如无需改动可不填</column>
        public Column TargetMd5 { get; private set; }

        ///<column name="Name" value="字段">定向包名称</column>
        public Column Name { get; private set; }

        ///<column name="Description" value="字段">定向包描述</column>
        public Column Description { get; private set; }

        ///<column name="DeliveryRange" value="字段">投放范围：UNION:穿山甲 UNION_INNER:穿山甲应用 UNION_INSTREAM:穿山甲视频 AWEME:抖音 AWEME_INNER:抖音应用 AWEME_INSTREAM:抖音视频 AWEME_LIVE:抖音直播 AWEME_HOTSOON:火山视频 AWEME_HOTSOON_RECOMMEND_CHANNEL:火山推荐信息流 HUOSHAN_UNION:火山网站联盟 HUOSHAN_UNIONWEB: 火山作品互动browseLink: 浏览组件originDefault: 原生竖版原生banner: 原生banner视频background_interface_pop: 插屏半屏后台插屏 HUOSHAN_UNIONNATIVE:火山新闻SDK信息流 HUOSHAN_UNIONINNER:火山应用联盟 UNION_ADRECOMPATIBLE:穿山甲广告兼容流量 AWEME_ADRECOMPATIBLE:抖音广告兼容流量</column>
        public Column DeliveryRange { get; private set; }
        /// <summary>
        /// Landing type of the package, stored next to the delivery range.
        /// </summary>
        public Column LandingType { get; private set; }
        /// <summary>
        /// HideIfExists also appears on PlanAudience.
        /// </summary>
        public Column HideIfExists { get; private set; }
        #endregion
    }
}
