using System;
using System.Collections.Generic;
using QuaveNor.Model;

namespace QuaveNor.SEM
{
    /// <summary>
    /// The download flow's events: after a download the local edits of the downloaded entities are selected again (InsertSelect...Edit), and tags are deleted.
    /// </summary>
    public partial class Download
    {
        /// <summary>
        /// Raised by OnInsertSelectAccountEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler InsertSelectAccountEditEvent;
        public static int OnInsertSelectAccountEdit(Auth auth)
        {
            return InsertSelectAccountEditEvent?.Invoke(auth) ?? 0;
        }

        /// <summary>
        /// Raised by OnInsertSelectPlanEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> InsertSelectPlanEditEvent;
        public static int OnInsertSelectPlanEdit(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return InsertSelectPlanEditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnInsertSelectGroupEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> InsertSelectGroupEditEvent;
        public static int OnInsertSelectGroupEdit(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return InsertSelectGroupEditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnInsertSelectIdeaEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> InsertSelectIdeaEditEvent;
        public static int OnInsertSelectIdeaEdit(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return InsertSelectIdeaEditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnInsertSelectKeywordEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> InsertSelectKeywordEditEvent;
        public static int OnInsertSelectKeywordEdit(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return InsertSelectKeywordEditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnInsertSelectIndustryUrlEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> InsertSelectIndustryUrlEditEvent;
        public static int OnInsertSelectIndustryUrlEdit(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return InsertSelectIndustryUrlEditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnInsertSelectOcpcEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> InsertSelectOcpcEditEvent;
        public static int OnInsertSelectOcpcEdit(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return InsertSelectOcpcEditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnInsertSelectOcpcsEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> InsertSelectOcpcsEditEvent;
        public static int OnInsertSelectOcpcsEdit(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return InsertSelectOcpcsEditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnInsertSelectFengwuEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> InsertSelectFengwuEditEvent;
        public static int OnInsertSelectFengwuEdit(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return InsertSelectFengwuEditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnInsertSelectImageSegmentEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> InsertSelectImageSegmentEditEvent;
        public static int OnInsertSelectImageSegmentEdit(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return InsertSelectImageSegmentEditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnInsertSelectTabsEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<int> InsertSelectTabsEditEvent;
        public static int OnInsertSelectTabsEdit(Auth auth, params int[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return InsertSelectTabsEditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnDeleteTag; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event Func<Auth, long[], bool, int> DeleteTagEvent;
        public static int OnDeleteTag(Auth auth, long[] datas, bool isDelLoc)
        {
            return DeleteTagEvent?.Invoke(auth, datas, isDelLoc) ?? 0;
        }
    }
}
