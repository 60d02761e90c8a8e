using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Diagnostics;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BSEMSeniorCard
    {
        /// <summary>
        /// Deletes the cards (the entry point 033's delete and .EditWorkers's DeleteReAddState call): one DeleteState
        /// worker runs each chunk, as the sibling families' deletes do, and its count is returned.
        /// </summary>
        public static int DeleteSEMSeniorCard(long acc, List<long> list, Progress aProgress = null)
        {
            DeleteState _Deleter = new DeleteState
            {
                aProgress = aProgress,
                _Index = Helper.DBKeyHelper.GetDBIndex(acc),
                // The columns the worker reads: the tag, the id and what BuildTagFilter writes to the tag row.
                _NeedColumn = new List<SqlColumn> { SEMSeniorCardEditor.EditorTag, SEMSeniorCardEditor.IdeaId, SEMSeniorCardEditor.LocalStatus, SEMSeniorCardEditor.Repeat, IdeaList.GroupId, IdeaList.PlanId }
            };
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Deleter.SyncTags);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除", ex);
            }
            return _Deleter._Count;
        }

        /// <summary>
        /// The local status to write after an edit (.EditWorkers's word-edit workers): the pending LocalStatus
        /// parameter when the edit set one, else the card's stored status.
        /// </summary>
        private static string MergeLocalStatus(string aLocalStatus, ParameterArray para)
            => GetColumnValue(aLocalStatus, para, SEMSeniorCardEditor.LocalStatus);
    }
}
