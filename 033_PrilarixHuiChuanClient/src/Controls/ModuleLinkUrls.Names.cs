// Names the link-URL popup (ModuleLinkUrls) calls that no file holds, written from its calls: its hidden
// texts (LanguageHelper.Json5_<number>), which answer the project's placeholder ("#" and the key), and its
// log (Msg.LogD.Error(method, exception)), the client's log. Nested, so that the screens beside it keep the
// LanguageHelper and Msg they use.
using System;
using System.Reflection;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleLinkUrls
    {
        private static class LanguageHelper
        {
            internal const string Json5_00027690 = "#Json5_00027690";
            internal const string Json5_00058048 = "#Json5_00058048";
            internal const string Json5_00058060 = "#Json5_00058060";
            internal const string Json5_00070784 = "#Json5_00070784";
            internal const string Json5_00070796 = "#Json5_00070796";
            internal const string Json5_00070807 = "#Json5_00070807";
        }

        private static class Msg
        {
            internal static class LogD
            {
                internal static void Error(MethodBase aMethod, Exception aException) =>
                    Prilarix.HuiChuan.Client.Log.Logger.Error(aMethod?.Name, aException);
            }
        }
    }
}
