/*
 * Declares a second Database for report data that uses DBKey 9 and a single schema version listing
 * the image and video material report tables. The static properties and the static GetDBIndex and
 * TableArray all route through the one BaiduFeedReport instance stored in DataBase, which is
 * initialized last among the static fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    public class BaiduFeedReport : Database
    {

        public static DBKey Baidufeed = new DBKey(9);
        public const string db_name = "BaiduFeedReport";
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        protected override Dictionary<int, Table[]> GetDBVersions()
        {
            var map = new Dictionary<int, Table[]>();


            {
                // Version 1 holds both material report tables. BaiduFeed also lists these two
                // table types in its version 1, but here they are read from this class's own
                // singleton fields.
                map.Add(1, new Table[] { MaterialReportImage, MaterialReportVideo });
            }
            return map;
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static DBIndex GetDBIndex(long userId, long groupId, Int64 accId)
        {
            // This builds the same "userId_groupId" key string and passes the same literal 9 as
            // BaiduFeed.GetDBIndex. The 9 is written inline and is not read from the Baidufeed
            // field.
            return DataBase.GetDBIndex(userId.ToString() + "_" + groupId.ToString(), 9, accId, false);
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<Table> TableArray()
        {
            return DataBase.GetTables();
        }

        private Baidufeed.MaterialReportImage materialReportImage;
        public static Baidufeed.MaterialReportImage MaterialReportImage
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.materialReportImage; }
        }

        private Baidufeed.MaterialReportVideo materialReportVideo;
        public static Baidufeed.MaterialReportVideo MaterialReportVideo
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.materialReportVideo; }
        }

        public static BaiduFeedReport DataBase = new BaiduFeedReport();
    }
}
