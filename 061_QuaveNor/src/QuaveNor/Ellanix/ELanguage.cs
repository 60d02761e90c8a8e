namespace QuaveNor.Ellanix
{
    /// <summary>
    /// The format texts that MobjService.ToolTip fills with a function's description ({0}).
    /// </summary>
    internal static class ELanguage
    {
        internal const string APP直接支持此功能 = "APP直接支持此功能：{0}";

        internal const string 开启本功能需要标开头 = "开启本功能需要标开头：{0}";
    }
}
