// The two obfuscated names LeftGuideControl calls and no part holds: its hidden-string lookup
// hq39cjtDID(n), which hands on to the client's lookup (HiddenStrings: "#" and the number, nothing
// decoded), and its log holder item.objLog, the client's logger Program.logger.
using log4net;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class LeftGuideControl
    {
        private static string hq39cjtDID(int aId) => y8ST8YDFKSLl91VoN8.jw0JgGA2LnprOLcM1J.Lx3FCRFh33(aId);

        private static class item
        {
            internal static ILog objLog => Prilarix.KuaiShou.Client.Program.logger;
        }
    }
}
