using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data
{
    /// <summary>
    /// The bidding database that QuaveNor.DataMethods writes the hourly keyword reports to under the name
    /// BidDB (KeywordHourReport_AddArrayEvent), apart from the SEM database. No Data.V3 class holds it, so it
    /// is written from its callers: the one table they name, with the columns they write; Table() creates
    /// each column under its property's name. One database per user and organisation, platform and account,
    /// as the SEM database.
    /// </summary>
    public class BidDB : V3.Database
    {
        public const string db_name = "bid";

        public static readonly BidDB DataBase = new BidDB();

        protected BidDB() : base(db_name) { }

        /// <summary> The account's index. </summary>
        public static V3.DBIndex GetIndex(long userId, long groupId, int plat, long accId)
        {
            return DataBase.GetDBIndex(System.IO.Path.Combine(userId.ToString(), groupId.ToString()), plat, accId, false);
        }

        /// <summary> Version 1 creates every table. </summary>
        protected override Dictionary<int, V3.Table[]> GetDBVersions()
        {
            return new Dictionary<int, V3.Table[]> { { 1, GetTables().ToArray() } };
        }

        public static Tables.KeywordHourReport KeywordHourReport { get; } = (Tables.KeywordHourReport)DataBase.Add(new Tables.KeywordHourReport());

        public static class Tables
        {
            public class KeywordHourReport : V3.Table
            {
                public V3.Column KeywordId { get; } public V3.Column Day { get; } public V3.Column Hour { get; }
                public V3.Column Device { get; } public V3.Column Display { get; } public V3.Column Click { get; }
                public V3.Column Cost { get; } public V3.Column AvgRank { get; }
            }
        }
    }
}
