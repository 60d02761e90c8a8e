using System;

namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// APP推广套件基础信息
    /// </summary>
    public class AtpFeedInfo
    {
        /// <summary>
        /// 应用下载人数,应用的下载人数,数据为 0-99999999 的有效整数
        /// </summary>
        public long Count { get; set; }
        /// <summary>
        /// 应用类型
        /// </summary>
        public string GroupName { get; set; }

        /// <summary>
        /// APP推广套件id,大于0的整数;仅修改时为必传参数
        /// </summary>
        public long AtpFeedId { get; set; }
        /// <summary>
        /// APP推广套件名称;不能超过80个字符,1个中文等于2个字符
        /// </summary>
        public string AtpFeedName { get; set; }
        /// <summary>
        /// App推广套件产品描述;不能超过50个字符,1个中文等于2个字符
        /// </summary>
        public string AtpFeedDesc { get; set; }
        /// <summary>
        /// 应用所属的产品库
        /// </summary>
        public Int32 Subject { get; set; }
        /// <summary>
        /// 下载类应用类别,可选值为:1:下载应用;2:下载游戏;3:全类型应用(该列表请使用/app/conf/listall获取)
        /// </summary>
        public Int32[] Ftypes { get; set; }
        /// <summary>
        /// 产品类型, 1:默认类型; 2:精灵产品包; 3:社会化产品 该字段只在分类=精灵包时设置, 默认为1, 已弃用; 社会化产品已下线
        /// </summary>
        public Int32[] Producttypes { get; set; }
        /// <summary>
        /// 已关联推广组ID,可为空
        /// </summary>
        public long[] RelatedAdgroupFeeds { get; set; }
        /// <summary>
        /// 推广目的,仅json输入有效
        /// </summary>
        public AudienceType Audience { get; set; }
        /// <summary>
        /// 推广类型,0:网盟定向;1:搜索后定向,默认为0
        /// </summary>
        public Int32 CampaignType { get; set; }
        /// <summary>
        /// 优化目标,1:手百;2:手百+应用内定向,默认为1
        /// </summary>
        public Int32 Objective { get; set; }
        // The delivery types 020 DataMethods stores the first of in MaterialAudiencePackage.
        public Int32[] DeliveryType { get; set; } = new Int32[0];
    }
}
