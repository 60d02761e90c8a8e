using System;
using System.Collections.Generic;
using QuaveNor.Model;

namespace QuaveNor.SEM.Baidu
{
    /// <summary>
    /// Baidu tracking landing pages: a list hands the pages to ListEvent.
    /// </summary>
    public partial class TraceUrl
    {
        /// <summary>
        /// Raised by OnList; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<BribevikSiteInfo> ListEvent;
        public static int OnList(Auth auth, params BribevikSiteInfo[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
