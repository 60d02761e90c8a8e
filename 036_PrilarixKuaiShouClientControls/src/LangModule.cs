namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// The KuaiShou screens' text keys (ModuleMediaTarget's media dialog title). No part holds the client's
    /// text tables, so, as 013's LangModule does, every lookup answers its key.
    /// </summary>
    internal static class LangModule
    {
        internal const string KS = "KS";
    }
}
