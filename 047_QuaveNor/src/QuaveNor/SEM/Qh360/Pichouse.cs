using System;
using System.Collections.Generic;
using QuaveNor.Model;

namespace QuaveNor.SEM.Qh360
{
    /// <summary>
    /// 360 picture house: images and their MD5 rows; the MD5 lookups are answered by the local store.
    /// </summary>
    public partial class Pichouse
    {
        /// <summary>
        /// Raised by OnEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<ImageInfo> EditEvent;
        public static int OnEdit(Auth auth, params ImageInfo[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return EditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnList; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<ImageInfo> ListEvent;
        public static int OnList(Auth auth, params ImageInfo[] datas)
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
        /// Raised by OnDeleteList; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<long> DeleteListEvent;
        public static int OnDeleteList(Auth auth, params long[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteListEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnDeleteImageMd5; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event Func<Auth, long[], bool, int> DeleteImageMd5Event;
        public static int OnDeleteImageMd5(Auth auth, long[] ids, bool isEqual)
        {
            return DeleteImageMd5Event?.Invoke(auth, ids, isEqual) ?? 0;
        }

        /// <summary>
        /// Raised by OnGetImageMd5ByImageId; Prilarix.BllSEM.DataManager answers it from the local store.
        /// </summary>
        public static event Func<Auth, long[], List<ImageMd5Info>> GetImageMd5ByImageIdEvent;
        public static List<ImageMd5Info> OnGetImageMd5ByImageId(Auth auth, params long[] ids)
        {
            return GetImageMd5ByImageIdEvent?.Invoke(auth, ids);
        }

        /// <summary>
        /// Raised by OnGetImageMd5Detail; Prilarix.BllSEM.DataManager answers it from the local store.
        /// </summary>
        public static event Func<Auth, object[], List<ImageFileInfo>> GetImageMd5DetailEvent;
        public static List<ImageFileInfo> OnGetImageMd5Detail(Auth auth, params object[] ids)
        {
            return GetImageMd5DetailEvent?.Invoke(auth, ids);
        }

        /// <summary>
        /// Raised by OnListImageMd5; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<ImageMd5Info> ListImageMd5Event;
        public static int OnListImageMd5(Auth auth, params ImageMd5Info[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return ListImageMd5Event?.Invoke(auth, datas) ?? 0;
        }
    }
}
