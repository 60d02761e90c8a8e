using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Popups
{
    /// <summary>
    /// Stands in for the fail codes and result state BatchAddTargetEdit reads from GlobalFail, which no
    /// file holds: the state is the popups' ResultState, the codes are the texts its sibling
    /// BatchAddTargetCreate writes at the same steps (values chosen).
    /// </summary>
    public static class GlobalFail
    {
        public static class TState
        {
            public const ResultState SUCESS = ResultState.Success;
        }

        public static class FailCodeList
        {
            public const string NODATA = "批量定向 - 定向名称 不能为空";
            public const string INPUT_NUMBER_WRONG = "批量定向 - 定向名称 超过限制 50字符,当前值: ";
            public const string INPUT_WRONG = "获取定向的值发生错误";
        }
    }
}
