using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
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

    // ResotreSEMSeniorCard in the form the other senior creatives restore (BSEMSeniorAtlas.2):
    // BSEMSeniorCard.cs holds another version, which restores through a platform call.
    public partial class BSEMSeniorCard
    {
        public static int ResotreSEMSeniorCard(long acc, List<long> list, Progress aProgress = null)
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
                    RestoreTags(_Index, aItem, aProgress, ref _SuccessCount);
                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("ResotreSEMSeniorCard:", ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// The restore of one chunk: when none of the cards has a tag row yet, their editor rows get
        /// EditorTag 3 and one Add tag each, and the chunk's count is added to aSuccessCount.
        /// </summary>
        private static void RestoreTags(DBIndex aIndex, List<long> aIds, Progress aProgress, ref int aSuccessCount)
        {
            if (aProgress != null && aProgress.IsCancel)
                return;
            var command = SEMSeniorCardEditor.Select(IdeaList.GroupId, IdeaList.PlanId, SEMSeniorCardEditor.IdeaId, SEMSeniorCardEditor.RepeatTag);
            command.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, SEMSeniorCardEditor.IdeaId));
            command.WhereBuilder = SEMSeniorCardEditor.IdeaId == aIds.ToArray();
            var updateTags = new List<Parameters>();
            var updateIds = new List<long>();
            foreach (var item in command.ExecuteDataReader(aIndex).Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                    return;
                updateIds.Add((long)item[SEMSeniorCardEditor.IdeaId]);
                updateTags.Add(BTag.GetParameter((long)item[SEMSeniorCardEditor.IdeaId], (long)item[IdeaList.GroupId], (long)item[IdeaList.PlanId], ETagType.Add, ELocalMateriayType.SEMSeniorCard, null, (string)item[SEMSeniorCardEditor.RepeatTag]));
            }
            var check = Tag.Select(Tag.Id);
            check.WhereBuilder = Tag.Id == updateIds.ToArray() & Tag.DataTypes == (int)ELocalMateriayType.SEMSeniorCard;
            if (updateIds.Count > 0 && !check.ExecuteDataReader(aIndex).Read().Any())
            {
                var update = SEMSeniorCardEditor.Update(SEMSeniorCardEditor.EditorTag == 3);
                update.WhereBuilder = SEMSeniorCardEditor.IdeaId == updateIds.ToArray();
                update.ExecuteNonQuery(aIndex);
                Tag.Insert(updateTags.ToArray()).ExecuteNonQuery(aIndex);
                Interlocked.Add(ref aSuccessCount, updateIds.Count);
            }
        }
    }
}
