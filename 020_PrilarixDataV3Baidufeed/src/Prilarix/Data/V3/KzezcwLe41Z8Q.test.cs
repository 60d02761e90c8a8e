/*
 * Defines the main Baidufeed database as a singleton Database. Its GetDBVersions maps schema
 * version numbers to arrays of tables, and its static properties expose each table type from the
 * Baidufeed namespace. Every static property, and also GetDBIndex and TableArray, goes through the
 * static DataBase instance rather than through this, so all callers share one set of table
 * objects. Version 1 lists the bulk of the tables, and each later key lists one or a few. Several
 * tables, such as Group and MaterialAudience, appear under more than one key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3
{
    public partial class BaiduFeed : Database
    {

        // 数据库id
        public static DBKey Baidufeed = new DBKey(9);
        /// <summary>
        /// A const is copied into each referencing assembly at compile time, so a change to this
        /// name reaches other assemblies only when they are rebuilt. The name differs from
        /// BaiduFeedReport.db_name even though both classes use DBKey 9.
        /// </summary>
        public const string db_name = "BaiduFeed";
        /// <summary>
        /// Builds a new dictionary on every call, keyed by version number, with an array of tables
        /// as each value. The keys used are 1 to 7, 9, and 11 to 13; 8 and 10 are absent.
        /// Dictionary.Add throws ArgumentException on a repeated key, so a new version needs a
        /// number not already used below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        protected override Dictionary<int, Table[]> GetDBVersions()
        {
            var map = new Dictionary<int, Table[]>();


            {
                // Each element is read from a static property, and therefore from DataBase's
                // field, at the moment the method runs. App, Account, Group, GroupOcpcSetting,
                // MaterialAudience, MaterialAudiencePackage and Plan from this array are listed
                // again under later keys. ImageManage, ImageManageMd5, MaterialDeletedImage,
                // VideosMd5Relation, ExtractImageManage and AccountExtend are not in this array
                // and appear only under later keys.
                map.Add(1, new Table[] { Account, AccountReport, AccountReportConvertStatis, Group, GroupTargeting, GroupList, GroupOcpcList, GroupOcpcPackage, GroupOcpcSetting, GroupOcpcSettingList, GroupReport, GroupReportConvertStatis, Idea, IdeaList, IdeaReport, IdeaReportConvertStatis, ImagesMd5, MaterialAudience, MaterialAudiencePackage, MaterialBfCrowdPackage, MaterialCrowdPackage, MaterialReportImage, MaterialReportVideo, Mp, OcpcxReport, Picture, Plan, PlanList, PlanReport, PlanReportConvertStatis, TransferVideos, TransferVideosList, UserAccountReportIndex, Video, VideoCoverFeed, VideosMd5, Wtp, BribevikSite, AccountReportConvert, PlanReportConvert, GroupReportConvert, IdeaReportConvert, MaterialExtAudiencePackage, App });
            }

            {
                // Version 2 adds the two image management tables, which appear under no other key.
                map.Add(2, new Table[] { ImageManage, ImageManageMd5 });
            }

            {
                // MaterialDeletedImage is listed only here.
                map.Add(3, new Table[] { MaterialDeletedImage });
            }

            {
                // MaterialAudience was already in version 1 and is listed again here and in
                // version 11.
                map.Add(4, new Table[] { MaterialAudience });
            }

            {
                // VideosMd5Relation is listed only here, while VideosMd5 is in version 1.
                map.Add(5, new Table[] { VideosMd5Relation });
            }


            {
                // App repeats its version 1 entry.
                map.Add(6, new Table[] { App });
            }


            {
                // ExtractImageManage first appears here and is listed again in version 11.
                map.Add(7, new Table[] { ExtractImageManage });
            }


            {
                // Group is listed in versions 1, 9 and 11.
                map.Add(9, new Table[] { Group });
            }


            {
                // All six tables in this array already appeared under an earlier key: five in
                // version 1, and ExtractImageManage in version 7.
                map.Add(11, new Table[] { ExtractImageManage, MaterialAudience, GroupOcpcSetting, MaterialAudiencePackage, Group, Plan });
            }


            {
                // Account, whose columns are PlatId, AccountId and UserId plus the balance and
                // status columns, is repeated from version 1.
                map.Add(12, new Table[] { Account });
            }


            {
                // AccountExtend is listed only here, under the highest key.
                map.Add(13, new Table[] { AccountExtend });
            }
            // The map is not cached, so each call allocates new arrays.
            return map;
        }
        /// <summary>
        /// Joins userId and groupId with an underscore and passes that string, the literal 9, accId
        /// and false to the singleton's inherited GetDBIndex. For example, userId 1001 and groupId
        /// 7 give "1001_7", while accId is passed through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static DBIndex GetDBIndex(long userId, long groupId, Int64 accId)
        {
            return DataBase.GetDBIndex(userId.ToString() + "_" + groupId.ToString(), 9, accId, false);
        }
        [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<Table> TableArray()
        {
            // Delegates to the singleton's GetTables, so the result does not depend on which
            // BaiduFeed instance a caller holds.
            return DataBase.GetTables();
        }

        /// <summary>
        /// In these type positions, Baidufeed resolves to the namespace Prilarix.Data.V3.Baidufeed
        /// and not to the DBKey field of the same name, because type-name lookup does not consider
        /// fields. The backing fields are non-readonly instance fields. The properties read them
        /// only from DataBase, so a value set on another BaiduFeed instance is not seen through
        /// them.
        /// </summary>
        private Baidufeed.Account account;
        /// <summary>
        /// This is the table type with PlatId, AccountId and UserId as its primaryIndex columns,
        /// listed in versions 1 and 12.
        /// </summary>
        public static Baidufeed.Account Account
        {
            // As with every accessor here, NoInlining keeps the getter as a real call rather than
            // letting the JIT inline it.
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.account; }
        }

        private Baidufeed.AccountExtend accountExtend;
        /// <summary>
        /// AccountExtend is registered only under version 13.
        /// </summary>
        public static Baidufeed.AccountExtend AccountExtend
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.accountExtend; }
        }

        private Baidufeed.AccountReport accountReport;
        public static Baidufeed.AccountReport AccountReport
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.accountReport; }
        }

        private Baidufeed.AccountReportConvertStatis accountReportConvertStatis;
        public static Baidufeed.AccountReportConvertStatis AccountReportConvertStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.accountReportConvertStatis; }
        }

        private Baidufeed.AccountReportConvert accountReportConvert;
        /// <summary>
        /// The four *ReportConvert tables sit near the end of the version 1 array, apart from their
        /// *ReportConvertStatis counterparts. Each is listed only in version 1.
        /// </summary>
        public static Baidufeed.AccountReportConvert AccountReportConvert
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.accountReportConvert; }
        }

        private Baidufeed.Group group;
        /// <summary>
        /// Group is listed in versions 1, 9 and 11.
        /// </summary>
        public static Baidufeed.Group Group
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.group; }
        }

        private Baidufeed.GroupTargeting groupTargeting;
        public static Baidufeed.GroupTargeting GroupTargeting
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.groupTargeting; }
        }

        private Baidufeed.GroupList groupList;
        public static Baidufeed.GroupList GroupList
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.groupList; }
        }

        private Baidufeed.GroupOcpcList groupOcpcList;
        public static Baidufeed.GroupOcpcList GroupOcpcList
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.groupOcpcList; }
        }

        private Baidufeed.GroupOcpcPackage groupOcpcPackage;
        public static Baidufeed.GroupOcpcPackage GroupOcpcPackage
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.groupOcpcPackage; }
        }

        private Baidufeed.GroupOcpcSetting groupOcpcSetting;
        /// <summary>
        /// GroupOcpcSetting is listed in versions 1 and 11, while GroupOcpcSettingList is listed
        /// only in version 1.
        /// </summary>
        public static Baidufeed.GroupOcpcSetting GroupOcpcSetting
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.groupOcpcSetting; }
        }

        private Baidufeed.GroupOcpcSettingList groupOcpcSettingList;
        public static Baidufeed.GroupOcpcSettingList GroupOcpcSettingList
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.groupOcpcSettingList; }
        }

        private Baidufeed.GroupReport groupReport;
        public static Baidufeed.GroupReport GroupReport
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.groupReport; }
        }

        private Baidufeed.GroupReportConvertStatis groupReportConvertStatis;
        public static Baidufeed.GroupReportConvertStatis GroupReportConvertStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.groupReportConvertStatis; }
        }

        private Baidufeed.GroupReportConvert groupReportConvert;
        public static Baidufeed.GroupReportConvert GroupReportConvert
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.groupReportConvert; }
        }

        private Baidufeed.Idea idea;
        public static Baidufeed.Idea Idea
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.idea; }
        }

        private Baidufeed.IdeaList ideaList;
        public static Baidufeed.IdeaList IdeaList
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.ideaList; }
        }

        private Baidufeed.IdeaReport ideaReport;
        public static Baidufeed.IdeaReport IdeaReport
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.ideaReport; }
        }

        private Baidufeed.IdeaReportConvertStatis ideaReportConvertStatis;
        public static Baidufeed.IdeaReportConvertStatis IdeaReportConvertStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.ideaReportConvertStatis; }
        }

        private Baidufeed.IdeaReportConvert ideaReportConvert;
        public static Baidufeed.IdeaReportConvert IdeaReportConvert
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.ideaReportConvert; }
        }

        private Baidufeed.ImagesMd5 imagesMd5;
        public static Baidufeed.ImagesMd5 ImagesMd5
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.imagesMd5; }
        }

        private Baidufeed.MaterialAudience materialAudience;
        /// <summary>
        /// MaterialAudience is listed in versions 1, 4 and 11, the most keys of any table here.
        /// </summary>
        public static Baidufeed.MaterialAudience MaterialAudience
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.materialAudience; }
        }

        private Baidufeed.MaterialAudiencePackage materialAudiencePackage;
        /// <summary>
        /// MaterialAudiencePackage is listed in versions 1 and 11. The Bf, Crowd and Ext package
        /// tables appear only in version 1.
        /// </summary>
        public static Baidufeed.MaterialAudiencePackage MaterialAudiencePackage
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.materialAudiencePackage; }
        }

        private Baidufeed.MaterialBfCrowdPackage materialBfCrowdPackage;
        public static Baidufeed.MaterialBfCrowdPackage MaterialBfCrowdPackage
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.materialBfCrowdPackage; }
        }

        private Baidufeed.MaterialCrowdPackage materialCrowdPackage;
        public static Baidufeed.MaterialCrowdPackage MaterialCrowdPackage
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.materialCrowdPackage; }
        }

        private Baidufeed.MaterialExtAudiencePackage materialExtAudiencePackage;
        public static Baidufeed.MaterialExtAudiencePackage MaterialExtAudiencePackage
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.materialExtAudiencePackage; }
        }

        private Baidufeed.MaterialReportImage materialReportImage;
        /// <summary>
        /// BaiduFeedReport also exposes this table type and registers it in its own version 1,
        /// reading it from its own singleton's field rather than from this one.
        /// </summary>
        public static Baidufeed.MaterialReportImage MaterialReportImage
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.materialReportImage; }
        }

        private Baidufeed.MaterialReportVideo materialReportVideo;
        /// <summary>
        /// Like MaterialReportImage, this type is shared with BaiduFeedReport, but each class
        /// returns its own field.
        /// </summary>
        public static Baidufeed.MaterialReportVideo MaterialReportVideo
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.materialReportVideo; }
        }

        private Baidufeed.Mp mp;
        public static Baidufeed.Mp Mp
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.mp; }
        }

        private Baidufeed.OcpcxReport ocpcxReport;
        public static Baidufeed.OcpcxReport OcpcxReport
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.ocpcxReport; }
        }

        private Baidufeed.Picture picture;
        public static Baidufeed.Picture Picture
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.picture; }
        }

        private Baidufeed.Plan plan;
        /// <summary>
        /// Plan is listed in versions 1 and 11, while PlanList, PlanReport and the Plan convert
        /// tables appear only in version 1.
        /// </summary>
        public static Baidufeed.Plan Plan
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.plan; }
        }

        private Baidufeed.PlanList planList;
        public static Baidufeed.PlanList PlanList
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.planList; }
        }

        private Baidufeed.PlanReport planReport;
        public static Baidufeed.PlanReport PlanReport
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.planReport; }
        }

        private Baidufeed.PlanReportConvertStatis planReportConvertStatis;
        public static Baidufeed.PlanReportConvertStatis PlanReportConvertStatis
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.planReportConvertStatis; }
        }

        private Baidufeed.PlanReportConvert planReportConvert;
        public static Baidufeed.PlanReportConvert PlanReportConvert
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.planReportConvert; }
        }

        private Baidufeed.TransferVideos transferVideos;
        public static Baidufeed.TransferVideos TransferVideos
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.transferVideos; }
        }

        private Baidufeed.TransferVideosList transferVideosList;
        public static Baidufeed.TransferVideosList TransferVideosList
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.transferVideosList; }
        }

        private Baidufeed.UserAccountReportIndex userAccountReportIndex;
        public static Baidufeed.UserAccountReportIndex UserAccountReportIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.userAccountReportIndex; }
        }

        private Baidufeed.Video video;
        public static Baidufeed.Video Video
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.video; }
        }

        private Baidufeed.VideoCoverFeed videoCoverFeed;
        public static Baidufeed.VideoCoverFeed VideoCoverFeed
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.videoCoverFeed; }
        }

        private Baidufeed.VideosMd5 videosMd5;
        public static Baidufeed.VideosMd5 VideosMd5
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.videosMd5; }
        }

        private Baidufeed.Wtp wtp;
        public static Baidufeed.Wtp Wtp
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.wtp; }
        }

        private Baidufeed.BribevikSite bribevikSite;
        public static Baidufeed.BribevikSite BribevikSite
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.bribevikSite; }
        }

        private Baidufeed.ImageManage imageManage;
        /// <summary>
        /// ImageManage and ImageManageMd5 appear only in version 2.
        /// </summary>
        public static Baidufeed.ImageManage ImageManage
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.imageManage; }
        }

        private Baidufeed.ImageManageMd5 imageManageMd5;
        public static Baidufeed.ImageManageMd5 ImageManageMd5
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.imageManageMd5; }
        }

        private Baidufeed.MaterialDeletedImage materialDeletedImage;
        /// <summary>
        /// MaterialDeletedImage appears only in version 3.
        /// </summary>
        public static Baidufeed.MaterialDeletedImage MaterialDeletedImage
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.materialDeletedImage; }
        }

        private Baidufeed.ExtractImageManage extractImageManage;
        /// <summary>
        /// ExtractImageManage appears in versions 7 and 11 but not in version 1.
        /// </summary>
        public static Baidufeed.ExtractImageManage ExtractImageManage
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.extractImageManage; }
        }

        private Baidufeed.VideosMd5Relation videosMd5Relation;
        /// <summary>
        /// VideosMd5Relation appears only in version 5.
        /// </summary>
        public static Baidufeed.VideosMd5Relation VideosMd5Relation
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.videosMd5Relation; }
        }

        private Baidufeed.App app;
        /// <summary>
        /// App is listed in versions 1 and 6.
        /// </summary>
        public static Baidufeed.App App
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return DataBase.app; }
        }

        /// <summary>
        /// Static field initializers run in declaration order, so Baidufeed is set before this
        /// instance is constructed. Until this line has run, DataBase is null, and any static
        /// property or static method above would throw NullReferenceException.
        /// </summary>
        public static BaiduFeed DataBase = new BaiduFeed();
    }
}
