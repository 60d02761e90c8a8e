using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// Account = 0, Group = 1, Plan = 2. The AttachBinderData text is the label shown for each
    /// level, so changing a label does not change the stored value.
    /// </summary>
    public enum TreeType
    {
        /// <summary>
        /// 账户
        /// </summary>
        [AttachBinderData("账户")]
        Account,
        /// <summary>
        /// 单元
        /// </summary>
        [AttachBinderData("单元")]
        Group,
        /// <summary>
        /// 计划
        /// </summary>
        [AttachBinderData("计划")]
        Plan
    }
}
