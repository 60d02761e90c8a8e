using QuaveNor.Model;

namespace QuaveNor.Feed.Huichuan
{
    /// <summary>
    /// The Huichuan feed groups handed to the SEM editor's data store. The events carry the rows in the SEM models the SEM data store saves them as (a Huichuan plan is an SEM group, a Huichuan group an SEM plan).
    /// </summary>
    public partial class Group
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
