namespace Prilarix.KuaiShou.Client.Common
{
    /// <summary>
    /// The shell tab names the popups open under (ModuleRegions' region dialogs pass SHELL_TAB_HOME as the title).
    /// </summary>
    internal static class JWTag
    {
        // A choice: no file shows the value; the home tab's name.
        public const string SHELL_TAB_HOME = "首页";
    }
}
