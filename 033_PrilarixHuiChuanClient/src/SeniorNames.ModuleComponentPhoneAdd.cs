namespace Prilarix.HuiChuan.Client.Controls
{
    // ConfigManager.HuichuanConfig.DefaultPause (ModuleComponentPhoneAdd): the pause option the add popup starts on,
    // as the popup's combo box keys it (EPause's integer as text).
    internal static class ConfigManager
    {
        internal static class HuichuanConfig
        {
            // No value is shown in the code: EPause.enable (0), the default the EPause enum itself reads as (a choice).
            internal static readonly string DefaultPause = ((int)Prilarix.HuiChuan.Common.EPause.enable).ToString();
        }
    }

    // NameManager.LogicFailWords (ModuleComponentPhoneAdd): the failure text the popup returns when its submit throws.
    internal static class NameManager
    {
        // No value is shown in the code: the member's name (a choice).
        internal const string LogicFailWords = nameof(LogicFailWords);
    }
}
