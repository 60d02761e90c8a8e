// Names 033 ModuleSitePage (LanmeNia/Client/Controls) and ModuleIdeaTagInterest call and no file holds.
using System;

namespace Prilarix.Data.V3.Ellanix
{
    // ModuleSitePage's column captions. A choice: no file shows these texts (013 ModuleSitePage's columns read alike).
    public static class InterfaceCaptions_Ellanix
    {
        public const string Account_SitePage_Id = "页面ID";
        public const string Account_SitePage_Name = "页面名称";
        public const string Account_SitePage_Domain = "域名";
    }
}

namespace Prilarix.HuiChuan.Client.Common
{
    // ModuleSitePage's error log (Log4NetClient.WriteLog(ex, text)): the client's log.
    internal static class Log4NetClient
    {
        internal static void WriteLog(Exception ex, string text) => Prilarix.HuiChuan.Client.Log.Logger.Error(text, ex);
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    // ModuleIdeaTagInterest's log (Glo._Logger): the client's log.
    internal static class Glo
    {
        internal static log4net.ILog _Logger => Prilarix.HuiChuan.Client.Log.Logger;
    }
}
