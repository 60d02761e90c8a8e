/*
 * Tree levels with explicit numbers 0 to 2, each given a label through AttachBinderData.
 */
using Prilarix.Common;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    public enum TreeType
    {
        [AttachBinderData("账户")]
        Account = 0,
        [AttachBinderData("单元")]
        Group = 1,
        [AttachBinderData("计划")]
        Plan = 2,
    }
}
