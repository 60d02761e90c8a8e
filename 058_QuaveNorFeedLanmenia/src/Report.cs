/*
 * Static write entry points for six report kinds. Each one hands a batch of rows, with its Auth,
 * to the handler subscribed to its matching event and returns that handler's int. A null or empty
 * batch, or an event with no subscriber, gives 0 without calling anything.
 */
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Model;
namespace QuaveNor.Feed.Lanmenia
{
    public partial class Report : BasicApi
    {
        #region 报告写入方法
        /// <summary>
        /// A subscriber receives the auth and the whole array in one call, not one row at a time.
        /// </summary>
        public static event DataRoutedEventHandler<Model.AccountReport> AccountEvent;
        public static int Account(Auth auth, params Model.AccountReport[] datas)
        {
            // A call with no rows after auth yields an empty params array and an explicit null
            // yields null; both stop here, so handlers never see an empty or null batch.
            if (datas == null || datas.Length == 0) return 0;
            // The ?? 0 covers a missing subscriber; with several, only the last one's count is
            // returned.
            return AccountEvent?.Invoke(auth, datas) ?? 0;
        }

        public static event DataRoutedEventHandler<Model.PlanReport> PlanEvent;
        public static int Plan(Auth auth, params Model.PlanReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return PlanEvent?.Invoke(auth, datas) ?? 0;
        }
        public static event DataRoutedEventHandler<Model.GroupReport> GroupEvent;
        public static int Group(Auth auth, params Model.GroupReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return GroupEvent?.Invoke(auth, datas) ?? 0;
        }
        public static event DataRoutedEventHandler<Model.IdeaReport> IdeaEvent;
        public static int Idea(Auth auth, params Model.IdeaReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return IdeaEvent?.Invoke(auth, datas) ?? 0;
        }
        public static event DataRoutedEventHandler<Model.OcpcPaidReport> OcpcPaidEvent;
        public static int OcpcPaid(Auth auth, params Model.OcpcPaidReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return OcpcPaidEvent?.Invoke(auth, datas) ?? 0;
        }
        public static event DataRoutedEventHandler<Model.OcpcPayCostReport> OcpcPayCostEvent;
        public static int OcpcPayCost(Auth auth, params Model.OcpcPayCostReport[] datas)
        {
            if (datas == null || datas.Length == 0) return 0;
            return OcpcPayCostEvent?.Invoke(auth, datas) ?? 0;
        }
        #endregion

    }
}
