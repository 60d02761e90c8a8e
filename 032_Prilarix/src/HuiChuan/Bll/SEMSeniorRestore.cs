using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// The restore of a senior creative family whose own restore stands on another version's API,
    /// as BSEMSeniorAtlas.RowEdits's ResotreSEMSeniorAtlas does it (its DeleteTags hands on to RestoreTags), on the family's editor table.
    /// </summary>
    internal static class SEMSeniorRestore
    {
        internal static int Restore(long acc, List<long> list, SEMSeniorEditorTable aEditor, ELocalMateriayType aType, string aLogText, Progress aProgress)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), aItem =>
                {
                    RestoreTags(_Index, aEditor, aType, aItem, aProgress, ref _SuccessCount);
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(aLogText, ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// The restore of one chunk: when none of the ideas has a tag row yet, their editor rows get
        /// EditorTag 3 and one Add tag each, and the chunk's count is added to aSuccessCount.
        /// </summary>
        internal static void RestoreTags(DBIndex aIndex, SEMSeniorEditorTable aEditor, ELocalMateriayType aType, List<long> aIds, Progress aProgress, ref int aSuccessCount)
        {
            if (aProgress != null && aProgress.IsCancel)
                return;
            var command = aEditor.Select(IdeaList.GroupId, IdeaList.PlanId, aEditor.IdeaId, aEditor.RepeatTag);
            command.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, aEditor.IdeaId));
            command.WhereBuilder = aEditor.IdeaId == aIds.ToArray();
            var updateTags = new List<Parameters>();
            var updateIds = new List<long>();
            foreach (var item in command.ExecuteDataReader(aIndex).Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                updateIds.Add((long)item[aEditor.IdeaId]);
                updateTags.Add(BTag.GetParameter((long)item[aEditor.IdeaId], (long)item[IdeaList.GroupId], (long)item[IdeaList.PlanId], ETagType.Add, aType, null, (string)item[aEditor.RepeatTag]));
            }
            var check = Tag.Select(Tag.Id);
            check.WhereBuilder = Tag.Id == updateIds.ToArray() & Tag.DataTypes == (int)aType;
            if (updateIds.Count > 0 && !check.ExecuteDataReader(aIndex).Read().Any())
            {
                var update = aEditor.Update(aEditor.EditorTag == 3);
                update.WhereBuilder = aEditor.IdeaId == updateIds.ToArray();
                update.ExecuteNonQuery(aIndex);
                Tag.Insert(updateTags.ToArray()).ExecuteNonQuery(aIndex);
                Interlocked.Add(ref aSuccessCount, updateIds.Count);
            }
        }
    }
}
