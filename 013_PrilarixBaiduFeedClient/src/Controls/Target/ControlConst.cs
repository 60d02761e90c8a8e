namespace Prilarix.Baidu.Feed.Client.Controls.Target
{
    /// <summary>
    /// Written from its caller (TargetControl): the headers of TargetControl's tabs, by which it tells
    /// which panel GetValue reads.
    /// </summary>
    public static class ControlConst
    {
        public const string TargetCreateControl = "受众属性";

        public const string TargetPackageControl = "受众包";
    }
}
