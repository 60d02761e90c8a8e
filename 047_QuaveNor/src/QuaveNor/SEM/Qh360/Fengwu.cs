using System;
using System.Collections.Generic;
using QuaveNor.Model;

namespace QuaveNor.SEM.Qh360
{
    /// <summary>
    /// 360 Fengwu windows: a list hands the windows to ListEvent; each kind of delete hands the ids to its own event.
    /// </summary>
    public partial class Fengwu
    {
        /// <summary>
        /// Raised by OnList; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<FengwuwindowsType> ListEvent;
        public static int OnList(Auth auth, params FengwuwindowsType[] datas)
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

        /// <summary>
        /// Raised by OnDeleteWindow; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteWindowEvent;
        public static int OnDeleteWindow(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteWindowEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnDeleteGuides; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteGuidesEvent;
        public static int OnDeleteGuides(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteGuidesEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnDeleteLinks; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteLinksEvent;
        public static int OnDeleteLinks(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteLinksEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnDeleteLists; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteListsEvent;
        public static int OnDeleteLists(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteListsEvent?.Invoke(auth, datas) ?? 0;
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
        /// Raised by OnDeleteShortGuides; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteShortGuidesEvent;
        public static int OnDeleteShortGuides(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteShortGuidesEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnDeleteSubLinks; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteSubLinksEvent;
        public static int OnDeleteSubLinks(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteSubLinksEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnDeleteWindowMobile; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteWindowMobileEvent;
        public static int OnDeleteWindowMobile(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteWindowMobileEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnDeleteGuidesMobile; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteGuidesMobileEvent;
        public static int OnDeleteGuidesMobile(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteGuidesMobileEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnDeleteLinksMobile; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteLinksMobileEvent;
        public static int OnDeleteLinksMobile(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteLinksMobileEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnDeleteSubLinksMobile; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteSubLinksMobileEvent;
        public static int OnDeleteSubLinksMobile(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteSubLinksMobileEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
