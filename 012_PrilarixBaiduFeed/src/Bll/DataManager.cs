using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Ellanix.V4;
using TagDal = QuaveNor.Ellanix.V4.Tag;
using TagGroupDal = QuaveNor.Ellanix.V4.TagGroup;
using TagValueDal = QuaveNor.Ellanix.V4.TagValue;
using DownloadDal = QuaveNor.Ellanix.V4.Download;

namespace Prilarix.Baidu.Feed.Bll
{
    public class DataManager
    {
        // 013 ModuleCopy reads the plans to copy and the target accounts through DataManager.Instance:
        // the client's reads of them (the hidden plan reader, the account list the other pickers use).
        public static DataManager Instance { get; } = new DataManager();

        public System.Collections.Generic.List<QuaveNor.Model.PlanBfEdit> GetPlanEdits(long accountId, System.Collections.Generic.List<long> planIds) => BaiduFeedClientData.BaiduFeedClientQueries.GetPlanEdits(accountId, planIds);

        // 013 ModuleNewCopy loads what it copies under its other name for this class (MaterialDataLoader):
        // the plans, a plan's groups and a group's ideas in the account's database.
        public System.Collections.Generic.List<QuaveNor.Model.PlanBfEdit> GetPlans(long accountId, System.Collections.Generic.List<long> planIds) => GetPlanEdits(accountId, planIds);
        public System.Collections.Generic.List<QuaveNor.Model.GroupBfEdit> GetGroups(long accountId, long planId) => BaiduFeedClientData.BaiduFeedClientQueries.GetGroupEdits(accountId, planId);
        // value chosen: plan id 0; the publisher gives each idea its target plan id before it adds it.
        public System.Collections.Generic.List<QuaveNor.Model.IdeaBfEdit> GetIdeas(long accountId, long groupId) => Prilarix.Baidu.Feed.Client.CommonFunction.GetIdeaEdits(accountId, groupId, 0);

        public System.Collections.Generic.List<KeyValueItem> GetAccounts(bool readData) => FeedHelpers.FeedDataHelper.GetAccountItems(readData);

        /// <summary> 013 ExportHelper.SmartExportGrid reads the account's feed rows and writes its export log through DataManager.DB. </summary>
        public static FeedDatabase DB { get; } = new FeedDatabase();

        private static readonly DataMethods dataMethods = new DataMethods();
        public static DataMethods Methods {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return dataMethods; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init()
        {

            // Every += adds another handler, so calling Init more than once makes each event save
            // or delete the same data repeatedly.
            DownloadDal.TagGroupListEvent += dataMethods.TagGroupListEvent;
            DownloadDal.TagValueListEvent += dataMethods.TagValueListEvent;
            DownloadDal.TagListEvent += dataMethods.NewTagListEvent;
            DownloadDal.TagDeleteDataEvent += dataMethods.NewTagDeleteDataEvent;
            // A tag added through the SDK is saved by the same handler as a downloaded tag list.
            TagDal.TagAddEvent += dataMethods.NewTagListEvent;
            TagDal.TagDeleteEvent += dataMethods.NewTagDeleteEvent;
            TagDal.TagEditEvent += dataMethods.NewTagEditEvent;

            // Added groups and values also reuse their list handlers, so adds and downloads are
            // stored the same way.
            TagGroupDal.TagGroupAddEvent += dataMethods.TagGroupListEvent;
            TagGroupDal.TagGroupDeleteEvent += dataMethods.TagGroupDeleteEvent;
            TagGroupDal.TagGroupEditEvent += dataMethods.TagGroupEditEvent;

            TagValueDal.TagValueAddEvent += dataMethods.TagValueListEvent;
            TagValueDal.TagValueDelEvent += dataMethods.TagValueDeleteEvent;

            DownloadDal.AccountAddTagEvent += BAccount.InsertTag;

            // This is a plain assignment, so tag lookups are answered only by dataMethods.GetTags
            // and any earlier delegate is replaced.
            TagDal.GetTagsDelegate = (plat, accountKey) => dataMethods.GetTags((Prilarix.Common.EPlatform)plat, accountKey);
        }
    }
}
