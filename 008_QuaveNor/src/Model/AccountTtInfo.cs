using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 账户信息
    /// </summary>
    public class AccountTtInfo
    {
        /// <summary>
        /// 账户id
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }
        /// <summary>
        /// 公司
        /// </summary>
        public string Company { get; set; }
        /// <summary>
        /// 角色
        /// </summary>
        public ERole Role { get; set; }
        /// <summary>
        /// 账户状态
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// 余额
        /// </summary>
        public double Balance { get; set; }
        /// <summary>
        /// 预算
        /// </summary>
        public double? Budget { get; set; }
        /// <summary>
        /// 预算模式
        /// </summary>
        public EBudgetType BudgetMode { get; set; }
        /// <summary>
        /// 一级行业名称
        /// </summary>
        public string FirstIndustryName { get; set; }
        /// <summary>
        /// 二级行业名称
        /// </summary>
        public string SecondIndustryName { get; set; }
        /// <summary>
        /// 子账户(只在代理商账户下显示)
        /// </summary>
        public AccountTtInfo[] Childern { get; set; }
    }
    /// <summary>
    /// 账户头像信息
    /// </summary>
    public class AccountTtAvatarInfo
    {
        /// <summary>
        /// 账户id
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 媒体头像状态
        /// </summary>
        public int AvatarStatus { get; set; }
        /// <summary>
        /// 头像被拒绝的原因
        /// </summary>
        public string AvatarReason { get; set; }
        /// <summary>
        /// 首页图片状态
        /// </summary>
        public int SourceStatus { get; set; }
        /// <summary>
        /// 首页图片信息
        /// </summary>
        public string SourceInfo { get; set; }
        /// <summary>
        /// 首页图片被拒绝的原因
        /// </summary>
        public string SourceReason { get; set; }

        /// <summary>
        /// 头像信息
        /// </summary>
        public AvatarInfo AvatarInfo { get; set; }
    }
}
