/*
 * Defines a report database as a single shared instance built by the static constructor, with
 * static accessors that forward to it. Its two material report tables are registered under version
 * 2, and row placement is resolved from user, group and account ids.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    public partial class dbo
    {
        public static TouTiao Toutiao => TouTiao.DataBase;
    }

    public class TouTiaoReport : Database
    {
        public const string db_name = "toutiaoreport";

        public static DBKey Toutiao;

        public static TouTiaoReport DataBase;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Dictionary<int, Table[]> GetDBVersions()
        {
            // Version number 2 maps to both tables, read through the static properties below,
            // which themselves forward to the singleton.
            return new Dictionary<int, Table[]>
            {
                {2,new Table[]{ MaterialReportImage,MaterialReportVideo } },
            };
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DBIndex GetDBIndex(long userId, long groupId, long accId)
        {
            // The user and group ids are joined with a hyphen, so userId 5 and groupId 7 give the
            // key "5-7", passed with accId and the fixed arguments 6 and false.
            return DataBase.GetDBIndex(userId.ToString() + "-" + groupId.ToString(), 6, accId, false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<Table> TableArray()
        {
            return DataBase.GetTables();
        }


        /// <summary>
        /// Forwards to the singleton's private field.
        /// </summary>
        public static Prilarix.Data.V3.Toutiao.MaterialReportImage MaterialReportImage => DataBase.materialReportImage;
        private Prilarix.Data.V3.Toutiao.MaterialReportImage materialReportImage;

        public static Prilarix.Data.V3.Toutiao.MaterialReportVideo MaterialReportVideo => DataBase.materialReportVideo;
        private Prilarix.Data.V3.Toutiao.MaterialReportVideo materialReportVideo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TouTiaoReport()
        {
            // Runs once, on first use of the type, so every static accessor sees the same
            // instance.
            Toutiao = new DBKey(6);
            DataBase = new TouTiaoReport();
        }

        /// <summary>
        /// The database is named db_name, which its indexes (GetDBIndex) and settings are keyed by.
        /// </summary>
        public TouTiaoReport() : base(db_name) { }
    }
}
