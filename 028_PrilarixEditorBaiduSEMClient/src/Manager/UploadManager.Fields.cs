using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Client.Manager
{
    /// <summary>
    /// The fields that the UploadManager pieces (.Adgroups, .Keywords, .Ideas, .TargetPackages, .Constructors, _new_) read and no piece declares, typed from
    /// their callers: the static column arrays that the static constructor (.Constructors) fills, the lists
    /// that the constructor starts, the database index the selects and updates run on, the account
    /// the requests are made for, and the plans and ad groups whose upload failed.
    /// </summary>
    public partial class UploadManager
    {
        private static SqlColumn[] _baiduColumn;
        private static SqlColumn[] _allBaiduColumn;
        private static SqlColumn[] _groupColumn;
        private static SqlColumn[] _allgroupColumn;
        private static SqlColumn[] _keywordColumn;
        private static SqlColumn[] _allkeywordColumn;
        private static SqlColumn[] _ideaColumn;
        private static SqlColumn[] _allIdeaColumn;
        private static SqlColumn[] _industryColumn;
        private static SqlColumn[] _ocpcColumn;
        private static SqlColumn[] _allOcpcColumn;

        private List<long> _list_clean;
        private List<long> _list_clean2;

        /// <summary>The database index that .Constructors writes the uploaded image segments to.</summary>
        private DBIndex _db;

        /// <summary>The database index the selects, updates and deletes of .Adgroups, .Keywords, .Ideas, .TargetPackages and _new_ run on.</summary>
        private DBIndex _uploadDb;

        /// <summary>The account id that AuthHelper.GetAuth is asked for.</summary>
        private long _authAccountId;

        /// <summary>Ad groups whose upload failed: their keywords and ideas are left out of the request.</summary>
        private List<long> _failedGroupIds = new List<long>();

        /// <summary>Plans whose upload failed: their ad groups and keywords are left out of the request.</summary>
        private List<long> _failedPlanIds = new List<long>();

        /// <summary>The keyword columns RetrieveKeword (.Keywords) reads: the client's keyword column list that .Constructors fills.</summary>
        private static SqlColumn[] _keywordEditColumns => _keywordColumn;

        /// <summary>The group columns RetrieveGroup (.Keywords) reads: the edited values and the listed ones it compares them with.</summary>
        private static readonly SqlColumn[] _groupEditColumns =
        {
            Sem.GroupList.PlanId, Sem.GroupEditor.GroupId, Sem.GroupEditor.GroupName, Sem.GroupEditor.PcFinalUrl,
            Sem.GroupEditor.MobileFinalUrl, Sem.GroupEditor.PcTrackParam, Sem.GroupEditor.MobileTrackParam,
            Sem.GroupEditor.SegmentRecommendStatus, Sem.GroupEditor.ExactNegativeWords, Sem.GroupEditor.MaxPrice,
            Sem.GroupEditor.NegativeWords, Sem.GroupEditor.Pause, Sem.GroupList.ExactNegativeWords, Sem.GroupList.MaxPrice,
            Sem.GroupList.NegativeWords, Sem.GroupList.Pause,
        };
    }
}
