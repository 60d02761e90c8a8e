// Hidden-string lookups, their start-up calls and a log holder of 031 (ExControlLog, ControlLogs,
// AdvSearchTemplateConfigStore, ExTemplateCellDataTemplate), written from their callers: the texts
// are kept in a table out of a reader's sight that is not part of these sources, so a lookup
// answers "#" and the number it was given, and the start-up calls have no table to ready; nothing
// is decoded here.
namespace gEkv58YsDVwEbHbXSZ
{
    internal static class TFcylts3X4hPbr0Ncr
    {
        internal static void XeK2oZuzULqrq()
        {
        }
    }
}

namespace iDGsKaATX16M3iROCd
{
    internal static class zXI9mkcgdx2oRIlWBs
    {
        internal static void yyLr3OGzS2irY()
        {
        }
    }
}

namespace lIJvZlOcXmxgXTeKFo
{
    internal static class psuwlliliSSAGlytKe
    {
        internal static string YqsJL1TmoN(int aId) => "#" + aId;
    }
}

namespace f4kED9BfCr69ir9KuH
{
    internal static class cKh3QPH1Gpiemn3Yrv
    {
        internal static string bNUpQpluIC(int aId) => "#" + aId;
    }
}

namespace ApAZNWaLHRhsjivkdv
{
    internal static class dFYZYb6sMpyC6CZCkH
    {
        /// <summary>The error log (log4net), as the callers use it.</summary>
        internal static readonly log4net.ILog AaaQ5LlIkc = log4net.LogManager.GetLogger(typeof(dFYZYb6sMpyC6CZCkH));
    }
}
