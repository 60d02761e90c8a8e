using QuaveNor.Model;

namespace QuaveNor.Feed.Huichuan
{
    /// <summary>
    /// The Huichuan feed reports handed to the SEM editor's data store. The events carry the rows in the SEM models the SEM data store saves them as (a Huichuan plan is an SEM group, a Huichuan group an SEM plan).
    /// </summary>
    public partial class Report
    {
        /// <summary>
        /// Raised by OnAccount; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<AccountReport> AccountEvent;
        public static int OnAccount(Auth auth, params AccountReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return AccountEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnPlan; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<GroupReport> PlanEvent;
        public static int OnPlan(Auth auth, params GroupReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return PlanEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnGroup; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<PlanReport> GroupEvent;
        public static int OnGroup(Auth auth, params PlanReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return GroupEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnIdea; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<IdeaReport> IdeaEvent;
        public static int OnIdea(Auth auth, params IdeaReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return IdeaEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnKeyword; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<KeywordReport> KeywordEvent;
        public static int OnKeyword(Auth auth, params KeywordReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return KeywordEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnSearchword; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<SearchwordReport> SearchwordEvent;
        public static int OnSearchword(Auth auth, params SearchwordReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return SearchwordEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnAccountRegion; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<AccountRegionReport> AccountRegionEvent;
        public static int OnAccountRegion(Auth auth, params AccountRegionReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return AccountRegionEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnGroupRegion; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<PlanRegionReport> GroupRegionEvent;
        public static int OnGroupRegion(Auth auth, params PlanRegionReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return GroupRegionEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnAccountHour; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<AccountHourReport> AccountHourEvent;
        public static int OnAccountHour(Auth auth, params AccountHourReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return AccountHourEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raised by OnGroupHour; Prilarix.BllSEM.DataManager saves the data.
        /// </summary>
        public static event DataRoutedEventHandler<PlanHourReport> GroupHourEvent;
        public static int OnGroupHour(Auth auth, params PlanHourReport[] datas)
        {
            // A null or empty list raises no event and counts as 0.
            if (datas == null || datas.Length == 0) return 0;
            return GroupHourEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
