using System;
using System.Collections.Generic;
using QuaveNor.Model;

namespace QuaveNor.SEM
{
    /// <summary>
    /// The SEM plans events: a list or edit hands the plans it got to ListEvent/EditEvent, a delete the ids to DeleteEvent (the data) and DeleteEditEvent (the local edits).
    /// </summary>
    public partial class Plan
    {
        /// <summary>
        /// Raised by OnList; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<PlanInfo> ListEvent;
        public static int OnList(Auth auth, params PlanInfo[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<PlanInfo> EditEvent;
        public static int OnEdit(Auth auth, params PlanInfo[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return EditEvent?.Invoke(auth, datas) ?? 0;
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

        /// <summary>
        /// Raised by OnDeleteEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteEditEvent;
        public static int OnDeleteEdit(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteEditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// SimpleList(auth, list) (028 DownloadMulti/DownloadSingle): the plans' short list from the
        /// platform's plan client, as QuaveNor.Plan.SimpleList gives it.
        /// </summary>
        public static ReturnArray<PlanSimpleInfo> SimpleList(Auth auth, QuaveNor.SEM.Model.PlanList list)
            => QuaveNor.Plan.SimpleList(auth, new QuaveNor.Model.PlanList { Ids = list.Ids, Page = list.Page, PageSize = list.PageSize, Fields = list.Fields });
    }
}
