// Shared values the 030 Sogou SEM client's DeleteManager names (Prilarix.Common.GlobalVars), which no
// part held: the names it locks its parallel deletes on and logs under, and the log it writes to.
// Written from that caller; partial, so other clients' members join the same class.
using log4net;

namespace Prilarix.Common
{
    public static partial class GlobalVars
    {
        /// <summary>The log the callers write their caught errors to.</summary>
        public static readonly ILog Logger = LogManager.GetLogger(typeof(GlobalVars));

        // Lock keys: each value is its own name, so a key locks and logs under one text.
        public const string v_Data_CopyDeleteModify_Lock = "v_Data_CopyDeleteModify_Lock";
        public const string v_Sem_LastJobResult = "v_Sem_LastJobResult";
        public const string v_Xiaolu_BaiduThemeManagerViewModel_LOCK = "v_Xiaolu_BaiduThemeManagerViewModel_LOCK";
        public const string v_Xiaolu_DomainCrawlViewModel_LOCK = "v_Xiaolu_DomainCrawlViewModel_LOCK";
        public const string v_Xiaolu_DomainSuccessfulViewModel_LOCK = "v_Xiaolu_DomainSuccessfulViewModel_LOCK";
        public const string v_Xiaolu_WebListCrawlViewModel_LOCK = "v_Xiaolu_WebListCrawlViewModel_LOCK";
        public const string v_Xiaolu_WebSiteViewModel_LOCK = "v_Xiaolu_WebSiteViewModel_LOCK";
        public const string LOCK_KeywordManager = "LOCK_KeywordManager";
    }
}
