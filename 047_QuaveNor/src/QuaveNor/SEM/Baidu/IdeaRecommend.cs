using System;
using System.Collections.Generic;
using QuaveNor.Model;

namespace QuaveNor.SEM.Baidu
{
    /// <summary>
    /// Baidu idea recommendations: a list hands them to ListEvent, a delete the advice ids to DeleteEvent.
    /// </summary>
    public partial class IdeaRecommend
    {
        /// <summary>
        /// Raised by OnList; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<IdeaRecommendInfo> ListEvent;
        public static int OnList(Auth auth, params IdeaRecommendInfo[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnDelete; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteEvent;
        public static int OnDelete(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
