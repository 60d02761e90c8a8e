using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace QuaveNor
{
    /// <summary>
    /// The report deletes that 008 Toutiao Download calls before it saves a downloaded range:
    /// the account's rows of the days asked, in the Toutiao account and group report
    /// tables of its database.
    /// </summary>
    public partial class DataEvents
    {
        public int AccountReport_Delete(Auth auth, DownReport down, IProgress progress)
        {
            return TtReport_Delete(FeedToutiao.AccountReport, FeedToutiao.AccountReport.AccountId, auth, down);
        }

        public int GroupReport_Delete(Auth auth, DownReport down, IProgress progress)
        {
            return TtReport_Delete(FeedToutiao.GroupReport, FeedToutiao.GroupReport.AccountId, auth, down);
        }

        static int TtReport_Delete(Prilarix.Data.V3.Toutiao.TableReport table, Column accountId, Auth auth, DownReport down)
        {
            var pos = new ParameterBuilder();
            pos.And(accountId == (Value)auth.AccountId);
            pos.And(table.Day >= (Value)down.StartDate.GetDay());
            pos.And(table.Day <= (Value)down.EndDate.GetDay());
            return table.Delete(FeedToutiao.GetIndex(auth.UMainid, auth.Userid, (int)auth.Plat, auth.AccountId), pos).ExecuteNonQuery();
        }
    }
}
