using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;

namespace Prilarix.HuiChuan.Bll
{
    // The big-picture creative screen's entry points (033 Idea_BigPicControl), each starting the family's .EditWorkers/.DeleteCopy worker per
    // chunk (nothing created them; BIdea.EditorUpdates holds another product's versions, on a feed API no part holds): DeleteReAddIdea
    // (.EditWorkers DeleteReAddIdeaState), UpdataEditor (.EditWorkers UpdateColumnWorker), UpdataPubEditor (.EditWorkers PubEditUpdateWorker) and Paste
    // (.DeleteCopy PasteSourceState, its rows through BIdea.Paste's PasteIdeaRow; a cut then deletes the sources through DeleteIdea),
    // in the form of IdeaVerPicManager's.
    public partial class BIdea
    {
        /// <summary>Re-adds the creatives under new ids and deletes the originals.</summary>
        public static int DeleteReAddIdea(long acc, List<long> list, Progress aProgress)
        {
            List<SqlColumn> _NeedColumns = new List<SqlColumn>();
            _NeedColumns.AddRange(EditorColumns);
            _NeedColumns.AddRange(ExtraColumns);
            DeleteReAddIdeaState _Worker = new DeleteReAddIdeaState { aProgress = aProgress, AccountId = acc, _NeedColumns = _NeedColumns, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.InsertIdeas);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除创意", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Sets one creative column for the creatives; the value is validated once for all.</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            UpdateColumnWorker _Worker = new UpdateColumnWorker { aProgress = aProgress, aColumn = aColumn, aValue = aValue, AccountId = accId, _Index = DBKeyHelper.GetDBIndex(accId), _Valid = IdeaValid.ValidColumn(aColumn, aValue, accId) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.UpdateByColumn);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdataEditor", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Sets one column of the creatives' plan-level settings; the value is validated once for all.</summary>
        public static int UpdataPubEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            PubEditUpdateWorker _Worker = new PubEditUpdateWorker { aProgress = aProgress, aColumn = aColumn, aValue = aValue, AccountId = accId, _Index = DBKeyHelper.GetDBIndex(accId), _Valid = IdeaValid.ValidColumn(aColumn, aValue, accId) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.UpdatePubEditByColumn);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdataPubEditor", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Pastes the copied (or cut) creatives of each source account into the target plans and units.</summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                if (editType != CopyCutPasteType.Copy && editType != CopyCutPasteType.Cut)
                { return; }
                PasteState _Target = new PasteState { _Progress = aProgress, aTargetAcc = aTargetAcc, targetPlans = targetPlans, _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc), aCut = editType == CopyCutPasteType.Cut };
                foreach (long _SourceAcc in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                    { return; }
                    PasteSourceState _Worker = new PasteSourceState { _SourceIndex = DBKeyHelper.GetDBIndex(_SourceAcc), TargetScope = _Target };
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[_SourceAcc], AppConfig.TaskCount), _Worker.CopyIdeasToTarget);
                    if (editType == CopyCutPasteType.Cut && !(aProgress != null && aProgress.IsCancel))
                    {
                        DeleteIdea(_SourceAcc, sourceDic[_SourceAcc], null);
                    }
                }
                AddMaterialID.SetUUID(aTargetAcc);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("复制创意时出错", ex);
            }
        }
    }
}
