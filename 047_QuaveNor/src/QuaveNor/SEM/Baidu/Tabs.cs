using System;
using System.Collections.Generic;
using QuaveNor.Model;

namespace QuaveNor.SEM.Baidu
{
    /// <summary>
    /// Baidu tabs: a list hands the tabs to ListEvent; deletes hand the tab ids.
    /// </summary>
    public partial class Tabs
    {
        /// <summary>
        /// Raised by OnList; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<TabsInfo> ListEvent;
        public static int OnList(Auth auth, params TabsInfo[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return ListEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnDeleteEdit; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<int> DeleteEditEvent;
        public static int OnDeleteEdit(Auth auth, params int[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteEditEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnDelete; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<int> DeleteEvent;
        public static int OnDelete(Auth auth, params int[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return DeleteEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
