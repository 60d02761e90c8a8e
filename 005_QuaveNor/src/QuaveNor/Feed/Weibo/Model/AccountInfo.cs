using System;

namespace QuaveNor.Feed.Weibo.Model
{
    /// <summary>
    /// 绑定账户信息
    /// </summary>
    [Serializable]
    public class AccountInfo
    {


        /// <summary>
        /// 账户ID
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// 广告账户所属客户ID
        /// </summary>
        public long CustomerId { get; set; }

        /// <summary>
        /// 广告账户名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 停用原因
        /// </summary>
        public string DisableReason { get; set; }

        /// <summary>
        /// 迁移时间
        /// </summary>
        public string MigratedAt { get; set; }

        /// <summary>
        /// 冲销预算上限
        /// </summary>
        public string ReverseSpendCap { get; set; }

        /// <summary>
        /// Integer flags copied as received from the platform response.
        /// </summary>
        public int EnrichType { get; set; }

        /// <summary>
        /// 日预算（花费上限）
        /// </summary>
        public string SpendCap { get; set; }

        /// <summary>
        /// 账户的状态
        /// </summary>
        public int ConfiguredStatus { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreatedAt { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdatedAt { get; set; }

        /// <summary>
        /// Copied straight from the platform's version field.
        /// </summary>
        public int Version { get; set; }
        /// <summary>
        /// 有效状态
        /// </summary>
        public int EffectiveStatus { get; set; }
        /// <summary>
        /// 警告程度
        /// </summary>
        public int Block { get; set; }
    }
}
