using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data
{
    /// <summary>
    /// The XiaoLu database of the older data API that QuaveNor.DataMethods reaches for the XiaoLu platform:
    /// one per user (main user and user), with no platform or account. Written from that caller; no table
    /// is named through it.
    /// </summary>
    public class Xiaolu : V3.Database
    {
        public const string db_name = "xiaolu";

        public static readonly Xiaolu DataBase = new Xiaolu();

        protected Xiaolu() : base(db_name) { }

        /// <summary> The user's index. </summary>
        public static V3.DBIndex GetUserIndex(long userId, long groupId)
        {
            return DataBase.GetDBIndex(System.IO.Path.Combine(userId.ToString(), groupId.ToString()), 0, 0, false);
        }

        /// <summary> Version 1 creates every table. </summary>
        protected override Dictionary<int, V3.Table[]> GetDBVersions()
        {
            return new Dictionary<int, V3.Table[]> { { 1, GetTables().ToArray() } };
        }
    }
}
