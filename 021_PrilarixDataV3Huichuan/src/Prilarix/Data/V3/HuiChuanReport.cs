namespace Prilarix.Data.V3
{
    using Prilarix.Common;
    using Prilarix.Data.V3.Huichuan;
    using System.Collections.Generic;

    /// <summary>
    /// 灰川Report数据库
    /// </summary>
    public class HuiChuanReport : Database
    {
        /// <summary>
        /// 数据库名称
        /// </summary>
        public const string db_name = "huichuanreport";
        /// <summary>
        /// 灰川数据库编号
        /// </summary>
        public static DBKey Huichuan = new DBKey(8);
                    /// <summary>
                /// 图片素材报表
                /// </summary>
        private MaterialReportImage _materialReportImage;
                    /// <summary>
                /// 视频素材报表
                /// </summary>
        private MaterialReportVideo _materialReportVideo;
        /// <summary>
        /// The single shared instance that every static accessor, routing call and table listing
        /// below reads from.
        /// </summary>
        public static HuiChuanReport DataBase = new HuiChuanReport();

        /// <summary>
        /// The database is named db_name, which its indexes (GetDBIndex) and settings are keyed by.
        /// </summary>
        public HuiChuanReport() : base(db_name) { }

        /// <summary>
        /// 数据库升级
        /// </summary>
        protected override Dictionary<int, Table[]> GetDBVersions()
        {
            // Keys are schema version numbers, and each maps to the tables registered at that
            // version.
            var dic = new Dictionary<int, Table[]>();
            // HuiChuanReport表
            dic.Add(2, new Table[] { MaterialReportImage, MaterialReportVideo });
            return dic;
        }
        /// <summary>
        /// 数据库分库路由
        /// </summary>
        /// <param name="userId">当前user id</param>
        /// <param name="groupId">用户id</param>
        /// <param name="accId">账户id</param>
        /// <returns></returns>
        public static DBIndex GetDBIndex(long userId, long groupId, long accId)
        {
            // The shard key joins the user and group ids, e.g. user 5 and group 12 give "5G12".
            // The literal 8 matches the number in the Huichuan key above, so the two should change
            // together.
            return DataBase.GetDBIndex($"{userId}G{groupId}", 8, accId, false);
        }
        public static IEnumerable<Table> TableArray()
        {
            // Lists the tables of the shared instance, not of any other HuiChuanReport object.
            var tables = DataBase.GetTables();
            return tables;
        }
                    /// <summary>
                /// 图片素材报表
                /// </summary>
        public static MaterialReportImage MaterialReportImage { get => DataBase._materialReportImage; }
                    /// <summary>
                /// 视频素材报表
                /// </summary>
        public static MaterialReportVideo MaterialReportVideo { get => DataBase._materialReportVideo; }

    }
}
