using System;
using System.Collections.Generic;
using QuaveNor.Model;

namespace QuaveNor.SEM.Baidu
{
    /// <summary>
    /// Baidu OCPC target packages: list/edit hand the packages on, deletes the ids; GetNIDicByNameEvent answers the stored packages' ids by name.
    /// </summary>
    public partial class Ocpc
    {
        /// <summary>
        /// Raised by OnList; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<TargetPackageInfo> ListEvent;
        public static int OnList(Auth auth, params TargetPackageInfo[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<TargetPackageInfo> EditEvent;
        public static int OnEdit(Auth auth, params TargetPackageInfo[] datas)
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
        /// Raised by OnGetNIDicByName; Prilarix.BllSEM.DataManager answers it from the local store.
        /// </summary>
        public static event Func<Auth, string[], Dictionary<string, long>> GetNIDicByNameEvent;
        public static Dictionary<string, long> OnGetNIDicByName(Auth auth, params string[] datas)
        {
            return GetNIDicByNameEvent?.Invoke(auth, datas);
        }
    }
}
