// The members ModuleNewCopy's pieces call and no piece declares, written from those calls. The pieces
// name the same state several ways (the decompiled pieces under hidden names): the source and target
// accounts are mSourceAccountId/mTargetAccountId, the tree's rows are mAllSubTrees, and the reads and
// re-keys hand on to what the copy screens and EasyCopyHelper call for the same step.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Helper;
using log4net;
using GroupEdit = global::QuaveNor.Model.GroupTtEdit;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;
using IdeaEdit = global::QuaveNor.Model.IdeaTtEdit;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class ModuleNewCopy
    {
        // The source and target accounts.
        private long sourceAccount => mSourceAccountId;
        private long targetAccount => mTargetAccountId;
        private long m_SourceAdvertiserId => mSourceAccountId;
        private long m_TargetAdvertiserId => mTargetAccountId;
        private long _accoundId => mTargetAccountId;

        // The source groups LoadData reads.
        private List<long> m_AccountId_Source => mSourceGroups;

        // Every row of the tree.
        private HashSet<NewCopyDataItem> treeRows => mAllSubTrees;
        private HashSet<NewCopyDataItem> _copyItems => mAllSubTrees;
        private HashSet<NewCopyDataItem> lSource_Filter => mAllSubTrees;

        // The tree LoadData builds, and the shown copy it hands the finished tree to.
        private readonly ObservableCollectionHelper<NewCopyDataItem> tSource = new ObservableCollectionHelper<NewCopyDataItem>();
        private readonly ObservableCollectionHelper<NewCopyDataItem> tSource_Demo = new ObservableCollectionHelper<NewCopyDataItem>();

        // The source group rows ValidGroupName compares a found target group with, each standing for the
        // pasted group name column.
        private SourceGroupRows sourceGroupRows => new SourceGroupRows(MongoGroupDataReader);

        private sealed class SourceGroupRows
        {
            private readonly DataReader reader;

            internal SourceGroupRows(DataReader reader) { this.reader = reader; }

            internal List<SourceGroupRow> Read() => reader?.Read().Select(row => new SourceGroupRow(row)).ToList() ?? new List<SourceGroupRow>();
        }

        private sealed class SourceGroupRow
        {
            private readonly DataReaderItem row;

            internal SourceGroupRow(DataReaderItem row) { this.row = row; }

            internal string PasteName => "广告组名称";

            internal string NewName => "广告组名称";

            internal int NewKey => 0;

            internal object this[SqlColumn column] => row[column];
        }

        /// <summary>
        /// Publishes the chosen groups with their chosen plans and creatives into the target account
        /// (GroupPublisher does one group), then ends the loading state; the copy is finished when
        /// every chosen row is published.
        /// </summary>
        private void UploadGroups(List<GroupEdit> groups)
        {
            var publisher = new GroupPublisher
            {
                owner = this,
                results = new List<Models.Result<Models.ModuleAccountCopyItem>>(),
                plans = GetPlanUploadModes(),
                ideaEdits = GetIdeaUploadModes()
            };
            publisher.allCount = groups.Count + publisher.plans.Count + publisher.ideaEdits.Count;
            foreach (var group in groups)
                publisher.PublishGroup(group);
            IsFinish = mAllSubTrees.Where(p => p.IsSelected == true).All(p => p.PublishStatus == ENewCopyPublishStatus.Success);
            Loading(false);
            ButtonLoading(false);
            InvokeHelper.Invoke(() => DataGrid_Default.IsEnabled = true, this);
        }

        // The value of a switch row; EnableSubmit looks for switch rows holding one (this tree builds none).
        private sealed class ModelSwitchItem
        {
        }

        private sealed partial class bi
        {
            internal ModuleNewCopy aes;

            internal ObservableCollectionHelper<NewCopyDataItem> tSource;
        }

        // The stores the pieces read plans and creatives from, re-key copied rows in and log to.
        private static class PlanBiz
        {
            internal static List<PlanEdit> GetPlan(long accountId, long planId) => feedPlan.SelectById(accountId, planId);
        }

        private static class Biz
        {
            internal static class TouTiao
            {
                internal static class IdeaBiz
                {
                    internal static List<IdeaEdit> GetIdea(long accountId, long planId, bool isListCopy) => feedIdea.SelectByPlanId(accountId, planId, isListCopy);
                }
            }
        }

        private static class OldCopyDataManager
        {
            internal static void GroupChangeId(long sourceAccountId, long? oldId, long targetAccountId, long? newId, bool isGroup)
                => feedPlan.UpdateGroupId(sourceAccountId, oldId, targetAccountId, newId, isGroup);

            internal static void PlanChangeId(long sourceAccountId, long? oldPlanId, long targetAccountId, long? newPlanId, long groupId)
                => feedPlan.UpdateParentId(sourceAccountId, oldPlanId, targetAccountId, newPlanId, groupId);
        }

        private static class MyConvGroupHelper
        {
            internal static DataReader GetConvertById(long accountId, long? convertId) => IdeaDal.GetMaterialToolsAdConvertNameById(accountId, convertId);
        }

        private static class MessageBoxWindow
        {
            internal static MessageBoxResult ShowDialog(string text, string caption, MessageBoxButton button, MessageBoxImage image)
                => MessageBox.Show(text, caption, button, image);
        }

        private static class CommonLog
        {
            internal static ILog W_Xiaolu => LogHelper.Logger;
        }

        private sealed class Log4NetHelper
        {
            internal static readonly Log4NetHelper Default = new Log4NetHelper();

            internal readonly ILog log = LogHelper.Logger;
        }
    }

    internal static class NewCopyAccountExtensions
    {
        // A stored number as the enum member of that value.
        internal static T To<T>(this int value) where T : struct => (T)System.Enum.ToObject(typeof(T), value);

        // The names of an account's custom audiences (as the copy screens read them; an account's local
        // database is 064 DBKeyHelper.GetDBIndex).
        internal static List<string> GetNewAudienceNames(this long accountId, List<long> audienceIds)
            => global::aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ.GetCustomAudienceNames(accountId, audienceIds);

        // A targeting package's name by its id (or by name when the id is 0), and the audiences of named packages.
        internal static string GetPackageName(this long accountId, long packageId, string name = null)
            => global::aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ.GetTargetingPackageName(accountId, packageId, name);

        internal static List<AudienceType> GetAudiencesByPackageName(this long accountId, List<string> packageNames, int mode)
            => MyDataHelper.GetAudiencesByPackageName(accountId, packageNames, mode);
    }
}
