using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Control;
using PlanEdit = QuaveNor.Model.PlanBfEdit;
using PlanSchedule = QuaveNor.Model.PlanSchedule;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy
{
    /// <summary>
    /// The hidden fields of ModuleNewCopy that its pieces use and no piece declares, under the names the
    /// pieces use, with the types their uses give.
    /// </summary>
    public partial class ModuleNewCopy
    {
        // The full set of copy rows, visible or folded.
        private HashSet<NewCopyDataItem> allCopyItems;
        // Source and target account ids (SetAccount).
        private long mSourceAccountId;
        private long mTargetAccountId;
        // The source plans (SetPlans).
        private List<long> sourcePlanIds;
        private DataReader iQ3HmB1Lyap;
        private DataReader XBOHmKDcOIN;
        private DataReader XMsHm5o2dCq;
        private Dictionary<long, IdeaTitleModel> ideaTitles;
        private Dictionary<long, IdeaLogoModel> ideaLogos;
        private Result<HashSet<NewCopyDataItem>> copyResult;
        // Re-entrancy guard of DataGridHeader_CheckBox_Checked.
        private bool headerChecking;
        // The rows LoadNewCopyItems adds, and the full list it keeps them in.
        private ObservableCollectionHelper<NewCopyDataItem> tSource = new ObservableCollectionHelper<NewCopyDataItem>();
        private HashSet<NewCopyDataItem> view_new_copy_findAll = new HashSet<NewCopyDataItem>();

        private sealed partial class zr
        {
            internal ModuleNewCopy dgb;
            internal ObservableCollectionHelper<NewCopyDataItem> tSource;
        }

        private void ExpandedChanged(NewCopyDataItem dataItem) => UpdateExpandedItems(dataItem);

        // The forms the pieces call, handing on to the pieces that do the work.
        private int getPlanSubject(NewCopyDataItem dataItem) => GetPlanSusject(dataItem);
        private PlanSchedule[] getTimeSX(object value) => DeserializeSchedule(value);
        private SDK.Baidu.Feed.Model.Elements CropImage(SDK.Baidu.Feed.Model.Material aMaterialInfo, int materialstyle) => GetElements(aMaterialInfo, materialstyle);
        private SDK.Baidu.Feed.Model.PictureInfo[] GetPicture(SDK.Baidu.Feed.Model.PictureInfo[] aPictures, int materialstyle) => GetPictureInfos(aPictures, materialstyle);
        private VideoSimpleInfo GetVideoByVideoName(string aVideoName) => GetVideo(aVideoName);
        // The video of a key, as the video formatters of the nested class read it (Url, VideoId).
        internal VideoSimpleInfo GetVideoByKey(string aVideoId) => GetVideo(aVideoId);

        // The rows of one field, for the apply-to-all branches.
        private IList<NewCopyDataItem> GetDataSourceByField(ENewCopyField aField) => allCopyItems.Where(x => x.Filed == aField).ToList();
        private IList<NewCopyDataItem> GetDataItemsByField(ENewCopyField aField) => GetDataSourceByField(aField);

        /// <summary>
        /// Whether an app row's plan evokes its app: the plan's open-url switch row (a sibling of
        /// the app row) is on.
        /// </summary>
        private bool isUpChannel(NewCopyDataItem dataItem)
        {
            var openUrl = allCopyItems.FirstOrDefault(x => x.Filed == ENewCopyField.Openurl && x.ParentKey == dataItem.ParentKey);
            return openUrl != null && MyConvert.ToBool(openUrl.TargetValue?.Value, false);
        }

        /// <summary>
        /// Upload's worker: reads the plans, groups and ideas to copy and publishes each plan with
        /// its groups and ideas into the target account, then ends the loading state.
        /// </summary>
        private void PublishCopies()
        {
            var publisher = new PlanPublisher
            {
                owner = this,
                results = new List<Result<ModuleAccountCopyItem>>(),
            };
            try
            {
                List<PlanEdit> plans = GetPlanUploadModes();
                publisher.groups = GetGroupUploadModes();
                publisher.ideas = GetIdeaUploadModes();
                publisher.allCount = plans.Count + publisher.groups.Count + publisher.ideas.Count;
                foreach (PlanEdit plan in plans)
                {
                    publisher.PublishPlan(plan);
                }
                IsFinish = publisher.publishSuccessCount >= publisher.allCount;
            }
            catch (System.Exception exception)
            {
                LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error("ModuleNewCopy.Upload", exception);
            }
            Loading(false);
            ButtonLoading(false);
            InvokeHelper.Invoke(EnableSubmit);
        }
    }

    /// <summary>
    /// The hidden-string lookup the upload models call for their fixed texts; like the client's other
    /// lookups it answers "#" and the number.
    /// </summary>
    internal static class EntityExtTableNames
    {
        internal static string GetHashedName(int aId) => lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(aId);
    }

    /// <summary>
    /// The target account's lookups PlanPublisher makes for rows copied in an earlier run: the ids
    /// of the plans with a name, and of a plan's groups with a name, in the account's database.
    /// </summary>
    internal static class ModuleNewCopyAccountLookups
    {
        internal static Prilarix.ExControl.Result<DataReaderValue[]> GetPlanIdsByName(this long accountId, string planName)
        {
            var command = BaiduFeed.PlanList.Select(BaiduFeed.PlanList.PlanId);
            command.WhereBuilder = BaiduFeed.PlanList.PlanName == planName;
            return Ids(command.ExecuteDataReader(Prilarix.Baidu.Feed.DBKeyHelper.GetDBIndex(accountId)), BaiduFeed.PlanList.PlanId);
        }

        internal static Prilarix.ExControl.Result<DataReaderValue[]> GetGroupIdsByName(this long accountId, long planId, string groupName)
        {
            var command = BaiduFeed.GroupList.Select(BaiduFeed.GroupList.GroupId);
            var where = new WhereBuilder();
            where.And(BaiduFeed.GroupList.PlanId == planId);
            where.And(BaiduFeed.GroupList.GroupName == groupName);
            command.WhereBuilder = where;
            return Ids(command.ExecuteDataReader(Prilarix.Baidu.Feed.DBKeyHelper.GetDBIndex(accountId)), BaiduFeed.GroupList.GroupId);
        }

        private static Prilarix.ExControl.Result<DataReaderValue[]> Ids(DataReader reader, SqlColumn column)
        {
            var rows = reader?.Read();
            return new Prilarix.ExControl.Result<DataReaderValue[]>().Success(rows?.Select(r => r[column]).ToArray());
        }
    }

    /// <summary>
    /// The title list of a copied creative: the titles that carry text.
    /// </summary>
    internal static class ModuleNewCopyTitles
    {
        internal static string[] TransTitle(this string[] titles) => titles?.Where(t => !string.IsNullOrWhiteSpace(t)).ToArray();
    }
}

namespace SSKpYEpdHiRQBoi8Wt
{
    /// <summary>
    /// The start call the pieces' closure classes make first; it has nothing to start here.
    /// </summary>
    internal static class GSInWWoWKdyPJjwPlP
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EXymwMPzQsuMF() { }
    }
}
