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
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;

    // The entry points that start the family's .5/.7 workers per chunk (nothing created them; BComponentGoodsWindow.cs/.2/.3
    // hold another version's API and stay out), in the form of BComponentShortChain.Screen; and the row helpers those
    // workers call, moved word for word from .2 (BuildEditorSelect) and .3 (HasNoEditorTag).
    public partial class BComponentGoodsWindow
    {
        private sealed partial class BindContext
        {
            public EComponentBindLevel aBindLevel;
            public string aBindIDs;
        }

        /// <summary>Pastes copied or cut rows into the target account (.5 PasteCopySourceState / ComponentSyncContext per chunk).</summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Progress progress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                Command _SelectCommand = ComponentGoodsWindowEditor.Select(PasteSelectColumns.ToArray());
                var copy = new PasteCopyState { aTargetAccount = aTargetAccount, aProgress = progress, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex };
                var cut = new PasteCutState { aTargetAccount = aTargetAccount, aProgress = progress, _SelectCommand = _SelectCommand, _TargetIndex = _TargetIndex };
                foreach (long _Acc in indexs.Keys)
                {
                    if (progress != null && progress.IsCancel)
                    { return; }
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_Acc);
                    // The chunks share one select command, so they run one after another.
                    foreach (List<long> ids in ListSplitHelper<long>.SplitByCount(indexs[_Acc], AppConfig.TaskCount))
                    {
                        if (editType == CopyCutPasteType.Copy)
                            new PasteCopySourceState { _SourceAccount = _Acc, _SourceIndex = _SourceIndex, Target = copy }.CopyComponents(ids);
                        else if (editType == CopyCutPasteType.Cut)
                            new ComponentSyncContext { _SourceAccount = _Acc, _SourceIndex = _SourceIndex, Target = cut }.SyncComponents(ids);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125400), ex);
            }
        }

        /// <summary>Deletes the rows (.5 DeleteState per chunk); returns the rows deleted.</summary>
        public static int Delete(long acc, List<long> list, Progress aProgress = null)
        {
            DeleteState _Worker = new DeleteState { aProgress = aProgress, list = list, _Index = DBKeyHelper.GetDBIndex(acc), _Lock = StringResources.StringLookup.GetMessage(125456) };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.ProcessTags);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125478), ex);
            }
            return _Worker._Count;
        }

        /// <summary>Adds the rows again under new ids and deletes the originals (.5 DeleteReAddState per chunk).</summary>
        public static int DeleteReAdd(long acc, List<long> list, Progress aProgress = null)
        {
            DeleteReAddState _Worker = new DeleteReAddState { aProgress = aProgress, AccountId = acc };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.CopyTags);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                AddMaterialID.SetUUID(acc);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(128540), ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Sets the bind level and bound ids of the rows (.7 BindContext per chunk).</summary>
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            BindContext _Worker = new BindContext { aProgress = aProgress, _Index = DBKeyHelper.GetDBIndex(accId), aBindLevel = aBindLevel, aBindIDs = aBindIDs };
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), _Worker.UpdateBindingBatch);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdateBindType", ex);
            }
            return _Worker._SuccessCount;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Command BuildEditorSelect(List<long> aIds, params Column[] aColumn)
        {
            var columns = new List<SqlColumn>();

            foreach (var item in aColumn)
            {
                columns.Add(item);
            }

            // ComponentID, LocalStatus and EditorTag are always appended for the edit loop; with
            // null or empty aIds no filter is set and every row is selected.
            columns.Add(ComponentGoodsWindowEditor.ComponentID);
            columns.Add(ComponentGoodsWindowEditor.LocalStatus);
            columns.Add(ComponentGoodsWindowEditor.EditorTag);

            var cmd = ComponentGoodsWindowEditor.Select(columns.ToArray());

            if (aIds != null && aIds.Count > 0)
            {
                cmd.WhereBuilder = (WhereBuilder)(ComponentGoodsWindowEditor.ComponentID == aIds.ToArray());
            }

            return cmd;
        }

        private static bool HasNoEditorTag(DBIndex db, DataReaderItem item)
        {
            if ((int)item[ComponentGoodsWindowEditor.EditorTag] == (int)Prilarix.HuiChuan.ETagType.Default)
                return true;
            return false;
        }
    }
}
