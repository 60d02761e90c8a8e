using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Carries bid and conversion settings for one campaign or many. When IsSingel is false, the
    /// AccountId, Subject, Bidtype and LinkType values are not meant to be read, so callers branch
    /// on it first.
    /// </summary>
    public class MBidConvert
    {
        /// <summary>
        /// 是否单计划模式
        /// </summary>
        public bool IsSingel { get; set; }
        /// <summary>
        /// 账户id
        /// 单计划模式使用
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 行业ID
        /// 单计划模式使用
        /// </summary>
        public int Subject { get; set; }
        /// <summary>
        /// 出价方式
        /// 单计划模式使用
        /// </summary>
        public int Bidtype { get; set; }
        /// <summary>
        /// 落地页类型
        /// 单计划模式使用
        /// </summary>
        public string LinkType { get; set; }
        /// <summary>
        /// 投放方式
        /// </summary>
        public int[] Ftypes { get; set; }
        /// <summary>
        /// OCPC类型
        /// </summary>
        public OCPCType OCPC { get; set; }
        /// <summary>
        /// 出价
        /// </summary>
        public double? Bid { get; set; }
        /// <summary>
        /// 推广目标
        /// </summary>
        public int CampaignType { get; set; }
    }
}
