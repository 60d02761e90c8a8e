namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    /// <summary>
    /// The screen actions ImportPlan names when it keys its search box (ActionType.账户管理_选择计划),
    /// written from that caller: no file holds the enum.
    /// </summary>
    public enum ActionType
    {
        账户管理_选择计划 = 0,
    }

    /// <summary>
    /// The outcome codes ImportPlan compares an edit popup's result with (UpdateUIState.Code.成功): the
    /// client's ResultState.
    /// </summary>
    public static class UpdateUIState
    {
        public static class Code
        {
            public const Controls.ResultState 成功 = Controls.ResultState.Success;
        }
    }
}
