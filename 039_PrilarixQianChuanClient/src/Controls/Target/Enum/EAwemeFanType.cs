namespace Prilarix.QianChuan.Client.Controls.Target.Enum
{
    /// <summary>
    /// 达人粉丝类型
    /// </summary>
    public enum EAwemeFanType
    {
        /// <summary>
        /// 达人抖音昵称分类
        /// </summary>
        TalentClass,
        /// <summary>
        /// 达人抖音昵称
        /// </summary>
        Talent
    }
}
