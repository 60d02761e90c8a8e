namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// The keys and formats ModuleMediaTarget names. The keys are its view's choices, as GetValue/SetValue
    /// read them: the media source (0 preset, 1 industry, 2 custom) and the target type (0 include, 1 exclude)
    /// share "0" and "1" (values: a choice that runs both branches).
    /// </summary>
    internal static class KSConst
    {
        internal const string YE_CHAN_STR = "0";
        internal const string BEN_DAN_STR = "1";
        internal const string CUSTOM_STR = "2";
        // The media list's creation time, as Audiences/ModuleAudiences show theirs (a choice).
        internal const string VIEW_TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
    }

    /// <summary>
    /// The log texts ModuleMediaTarget writes under their keys (hidden texts: the project's placeholders).
    /// </summary>
    internal static class LogError
    {
        internal const string KS_70014 = "#KS_70014";
        internal const string KS_70022 = "#KS_70022";
    }
}
