namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// Kuaishou's platform number, which the Kuaishou editor model (MEditorKuaishou.platId) starts
    /// from; written from that caller: Prilarix.Common.EPlatform.KuaiShou (7).
    /// </summary>
    public static class EnumHelper
    {
        public static int PlatId => (int)Prilarix.Common.EPlatform.KuaiShou;
    }
}
