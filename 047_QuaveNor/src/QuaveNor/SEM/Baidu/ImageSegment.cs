using System;
using System.Collections.Generic;
using QuaveNor.Model;

namespace QuaveNor.SEM.Baidu
{
    /// <summary>
    /// Baidu image segments: list, edit and add hand the segments on; deletes hand the ids.
    /// </summary>
    public partial class ImageSegment
    {
        /// <summary>
        /// Raised by OnList; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<ImageSegmentInfo> ListEvent;
        public static int OnList(Auth auth, params ImageSegmentInfo[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<ImageSegmentInfo> EditEvent;
        public static int OnEdit(Auth auth, params ImageSegmentInfo[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return EditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnAdd; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<ImageSegmentInfo> AddEvent;
        public static int OnAdd(Auth auth, params ImageSegmentInfo[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return AddEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnDeleteImageBind; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteImageBindEvent;
        public static int OnDeleteImageBind(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteImageBindEvent?.Invoke(auth, datas) ?? 0;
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
