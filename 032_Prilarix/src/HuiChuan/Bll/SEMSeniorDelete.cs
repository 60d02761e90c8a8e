using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// The delete by id list of a senior creative family whose own delete stands on another version's API,
    /// as BSEMSeniorGoldenzone's DeleteSeniorGoldenzone and its IdeaDeleteWorker (.EditWorkers) do it, on the family's editor table.
    /// </summary>
    internal static class SEMSeniorDelete
    {
        internal static int Delete(long acc, List<long> list, SEMSeniorEditorTable aEditor, ELocalMateriayType aType, string aLogText, Progress aProgress)
        {
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Count;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), aItem =>
                {
                    DeleteIdeas(_Index, aEditor, aType, aItem, aProgress, ref _Count);
                });
                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(aLogText, ex);
                return _Count;
            }
        }

        /// <summary>
        /// The delete of one chunk: ideas already tagged Delete are only counted, locally added ones are removed
        /// with their list rows and tags, and the others get EditorTag Delete and a Delete tag row.
        /// </summary>
        internal static void DeleteIdeas(DBIndex aIndex, SEMSeniorEditorTable aEditor, ELocalMateriayType aType, List<long> aIds, Progress aProgress, ref int aCount)
        {
            if (aProgress != null && aProgress.IsCancel)
                return;
            var command = aEditor.Select(IdeaList.GroupId, IdeaList.PlanId, aEditor.IdeaId, aEditor.EditorTag, aEditor.LocalStatus, aEditor.RepeatTag);
            command.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, aEditor.IdeaId));
            command.WhereBuilder = aEditor.IdeaId == aIds.ToArray();
            var addIds = new List<long>();
            var updateIds = new List<long>();
            var updateTags = new List<Parameters>();
            foreach (var item in command.ExecuteDataReader(aIndex).Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                long id = (long)item[aEditor.IdeaId];
                ETagType tag = (ETagType)MyConvert.ToInt((string)item[aEditor.EditorTag], 0);
                if (tag == ETagType.Delete)
                {
                    Interlocked.Increment(ref aCount);
                }
                else if (tag == ETagType.Add)
                {
                    addIds.Add(id);
                }
                else
                {
                    updateIds.Add(id);
                    updateTags.Add(BTag.GetParameter(id, (long)item[IdeaList.GroupId], (long)item[IdeaList.PlanId], ETagType.Delete, aType, (string)item[aEditor.LocalStatus], (string)item[aEditor.RepeatTag]));
                }
            }
            if (addIds.Count > 0)
            {
                Interlocked.Add(ref aCount, aEditor.Delete(aEditor.IdeaId == addIds.ToArray()).ExecuteNonQuery(aIndex));
                BSEMIdeaList.Delete(aIndex, addIds);
                BTag.DeleteTag(aIndex, addIds, aType, true, null);
            }
            if (updateIds.Count > 0)
            {
                var update = aEditor.Update(aEditor.EditorTag == (int)ETagType.Delete);
                update.WhereBuilder = aEditor.IdeaId == updateIds.ToArray();
                Interlocked.Add(ref aCount, update.ExecuteNonQuery(aIndex));
                BTag.InsertTag(aIndex, updateTags);
            }
        }
    }
}
