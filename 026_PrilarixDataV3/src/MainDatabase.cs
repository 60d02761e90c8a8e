/*
 * Declares the main local database for the signed-in user. A single shared MainDatabase is created
 * when the type is first used, and static properties expose its tables. GetDBVersions lists the
 * tables tied to each numbered version. GetDBIndex keys the database by the current user and group
 * from DataCache, so the session should be set before an index is requested.
 */
using Prilarix.Data.V3.Ellanix;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    public class MainDatabase : Database
    {
        public const string db_name = "ellanix";

        /// <summary>
        /// Builds a new map from version number to the tables listed for that version. A table can
        /// appear under several versions, as HistoryTask does under 1, 2 and 7, and version 6 has
        /// no entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Dictionary<int, Table[]> GetDBVersions()
        {
            var db_versions = new Dictionary<int, Table[]>();
            db_versions.Add(1, new Table[] { AppUserLogon, UserColumnSet, UserConfig, HistoryTask });
            db_versions.Add(2, new Table[] { HistoryTask });
            db_versions.Add(3, new Table[] { SmartCropRelation });
            db_versions.Add(4, new Table[] { MaterialNames });
            db_versions.Add(5, new Table[] { AddParameter });
            db_versions.Add(7, new Table[] { HistoryTask, TaskRecord });
            db_versions.Add(8, new Table[] { Article, ArticleTag, ArticleTagRelation });
            db_versions.Add(9, new Table[] { ImageTagRelation, VideoTagRelation });
            db_versions.Add(10, new Table[] { UploadVideoItem });
            db_versions.Add(11, new Table[] { Tag, TagGroup, TagValue });
            db_versions.Add(12, new Table[] { VideoRelation });
            return db_versions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DBIndex GetDBIndex()
        {
            // The key joins the user and group ids with a hyphen: UserId 1001 and GroupId 20 give
            // "1001-20". With no session set, both ids read 0, giving "0-0".
            return DataBase.GetDBIndex(DataCache.UserId.ToString() + '-' + DataCache.GroupId.ToString(), -1, -1L, false);
        }

        /// <summary>
        /// Delegates to the shared instance, so it reflects whatever DataBase currently holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<Table> TableArray()
        {
            return DataBase.GetTables();
        }

        /// <summary>
        /// Each table is a private instance field surfaced through a static property that reads it
        /// from DataBase. Every static accessor therefore sees the tables of the one shared
        /// instance.
        /// </summary>
        private AppUserLogon _AppUserLogon;
        public static AppUserLogon AppUserLogon => DataBase._AppUserLogon;

        private UserColumnSet _UserColumnSet;
        public static UserColumnSet UserColumnSet => DataBase._UserColumnSet;

        private UserConfig _UserConfig;
        public static UserConfig UserConfig => DataBase._UserConfig;

        private HistoryTask _HistoryTask;
        public static HistoryTask HistoryTask => DataBase._HistoryTask;

        private TaskRecord _TaskRecord;
        public static TaskRecord TaskRecord => DataBase._TaskRecord;

        private SmartCropRelation _SmartCropRelation;
        public static SmartCropRelation SmartCropRelation => DataBase._SmartCropRelation;

        private MaterialNames _MaterialNames;
        public static MaterialNames MaterialNames => DataBase._MaterialNames;

        private AddParameter _AddParameter;
        public static AddParameter AddParameter => DataBase._AddParameter;

        private Article _Article;
        public static Article Article => DataBase._Article;

        private ArticleTag _ArticleTag;
        public static ArticleTag ArticleTag => DataBase._ArticleTag;

        private ArticleTagRelation _ArticleTagRelation;
        public static ArticleTagRelation ArticleTagRelation => DataBase._ArticleTagRelation;

        private VideoTagRelation _VideoTagRelation;
        public static VideoTagRelation VideoTagRelation => DataBase._VideoTagRelation;

        private ImageTagRelation _ImageTagRelation;
        public static ImageTagRelation ImageTagRelation => DataBase._ImageTagRelation;

        private UploadVideoItem _UploadVideoItem;
        public static UploadVideoItem UploadVideoItem => DataBase._UploadVideoItem;

        private Tag _Tag;
        public static Tag Tag => DataBase._Tag;

        private TagGroup _TagGroup;
        public static TagGroup TagGroup => DataBase._TagGroup;

        private TagValue _TagValue;
        public static TagValue TagValue => DataBase._TagValue;

        private VideoRelation _VideoRelation;
        public static VideoRelation VideoRelation => DataBase._VideoRelation;

        /// <summary>
        /// Runs once before the first static member is accessed, so DataBase is set before any
        /// static table property, GetDBIndex or TableArray reads it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static MainDatabase()
        {
            DataBase = new MainDatabase();
        }

        /// <summary>
        /// The database is named db_name, which its indexes (GetDBIndex) and settings are keyed by.
        /// </summary>
        public MainDatabase() : base(db_name) { }
        /// <summary>
        /// Public and writable. Replacing it redirects every static table property, GetDBIndex and
        /// TableArray to the new instance.
        /// </summary>
        public static MainDatabase DataBase;
    }
}
