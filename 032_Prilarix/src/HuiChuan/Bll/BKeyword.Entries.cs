using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    // The entry points 033's keyword screen calls, each running its BKeyword.EditWorkers worker on the selected
    // rows (nothing created those workers; BKeyword.WordEdits's versions of these methods stand on another
    // editor API), in the form the sibling families' jobs take.
    public partial class BKeyword
    {
        /// <summary>The selected keywords with their list columns, as the .EditWorkers workers read them.</summary>
        private static Command SelectForEdit(long acc, GetExSelectedModel aIds)
        {
            List<SqlColumn> all = new List<SqlColumn>();
            all.AddRange(mAllColumn);
            all.AddRange(ExtraColumns);
            Command select = BKeywordEditor.GetJoinCommand(all);
            select.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, KeywordEditor.KeywordId, aIds);
            return select;
        }

        /// <summary>Deletes the keywords and adds them again as new local keywords (.EditWorkers DeleteReAddState).</summary>
        public static int DeleteReAddKeyword(long acc, GetExSelectedModel list, Progress aProgress = null)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel) return 0;
                DeleteReAddState _Worker = new DeleteReAddState { aProgress = aProgress, BaseAddId = acc, deleteids = new ConcurrentBag<long>(), _Commands = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(acc) };
                SelectForEdit(acc, list).ExecuteDataReader(_Worker._Index, _Worker.AddInsertCommands, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._Commands, aProgress, DeleteCommandName, _Worker.progressCount);
                AddMaterialID.SetUUID(acc);
                if (aProgress != null && aProgress.IsCancel) return 0;
                return DeleteKeyword(acc, _Worker.deleteids.ToList(), null);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("DeleteReAddKeyword", ex);
                return 0;
            }
        }

        public static void WordEditCommon(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            try
            {
                UpdateKeywordWorker _Worker = new UpdateKeywordWorker { aProgress = aProgress, BaseAddId = acc, wordCommonEditModel = (WordCommonEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>(), _Commands = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(acc) };
                SelectForEdit(acc, Ids).ExecuteDataReader(_Worker._Index, _Worker.ApplyUpdate, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._Commands, aProgress, CommandTag, _Worker.progressCount);
                BKeywordEditor.UpdateTagRepeat(_Worker._Index, _Worker._ParentIds.ToList());
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditCommon", ex);
            }
        }

        public static void WordEditDelete(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            try
            {
                DeleteEditWorker _Worker = new DeleteEditWorker { aProgress = aProgress, BaseAddId = acc, wordDeleteEditModel = (WordDeleteEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>(), _Commands = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(acc) };
                SelectForEdit(acc, Ids).ExecuteDataReader(_Worker._Index, _Worker.ApplyDelete, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._Commands, aProgress, CommandTag, _Worker.progressCount);
                BKeywordEditor.UpdateTagRepeat(_Worker._Index, _Worker._ParentIds.ToList());
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditDelete", ex);
            }
        }

        public static void WordEditReplace(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            try
            {
                WordReplaceEditModel model = (WordReplaceEditModel)aEditMode;
                ReplaceEditWorker _Worker = new ReplaceEditWorker { aProgress = aProgress, BaseAddId = acc, wordReplaceEditModel = model, _Regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt), _ParentIds = new ConcurrentBag<long>(), _Commands = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(acc) };
                SelectForEdit(acc, Ids).ExecuteDataReader(_Worker._Index, _Worker.ApplyReplace, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._Commands, aProgress, CommandTag, _Worker.progressCount);
                BKeywordEditor.UpdateTagRepeat(_Worker._Index, _Worker._ParentIds.ToList());
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditReplace", ex);
            }
        }

        public static void WordEditInsert(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            try
            {
                InsertEditWorker _Worker = new InsertEditWorker { aProgress = aProgress, BaseAddId = acc, wordInsertEditModel = (WordInsertEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>(), _Commands = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(acc) };
                SelectForEdit(acc, Ids).ExecuteDataReader(_Worker._Index, _Worker.ApplyInsert, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._Commands, aProgress, CommandTag, _Worker.progressCount);
                BKeywordEditor.UpdateTagRepeat(_Worker._Index, _Worker._ParentIds.ToList());
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditInsert", ex);
            }
        }
    }
}
