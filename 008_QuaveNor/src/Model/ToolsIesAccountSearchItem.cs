using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    /// <summary>
    /// One search result: a Qianchuan account with its bound Douyin account, certification status,
    /// and the shared advertisers listed under List.
    /// </summary>
    public class ToolsIesAccountSearchItem
    {
        /// <summary>
        /// 千川账号ID
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 千川账号名称
        /// </summary>
        public string AccountName { get; set; }
        /// <summary>
        /// 抖音号ID
        /// </summary>
        public string AwemeId { get; set; }
        /// <summary>
        /// 抖音号名称
        /// </summary>
        public string AwemeName { get; set; }
        /// <summary>
        /// 抖音号头像
        /// </summary>
        public string AwemeAvatar { get; set; }
        /// <summary>
        /// Only property here without a summary; the code gives no set of allowed values, so it is
        /// passed through as received.
        /// </summary>
        public string BindType { get; set; }
        /// <summary>
        /// 千川账号在抖音平台的认证状态
        /// 审核中: UNDER_REVIEW
        /// 已通过: SUCCEED
        /// 未通过: FAILED
        /// 未认证: UN_CERTIFICATED
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 开通时间
        /// </summary>
        public DateTime StartDate { get; set; }
        /// <summary>
        /// 电商等级
        /// </summary>
        public string CommerceUserLevel { get; set; }
        /// <summary>
        /// 账户返回信息
        /// </summary>
        public List<SharedAdvertisers> List { get; set; }
    }
    /// <summary>
    /// 账户返回信息
    /// </summary>
    public class SharedAdvertisers
    {
        /// <summary>
        /// 共享账户ID
        /// </summary>
        public long SharedAdvertiserId { get; set; }
        /// <summary>
        /// 共享账户名称
        /// </summary>
        public string SharedAdvertiserName { get; set; }
    }
}
