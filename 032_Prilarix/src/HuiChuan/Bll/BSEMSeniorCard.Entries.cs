using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Diagnostics;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // The entry points the 033 card screen calls, each starting its .5 worker per chunk (nothing created them),
    // in the form the sibling families' jobs take.
    public partial class BSEMSeniorCard
    {
        /// <summary>Deletes the cards and adds them again as new local cards (.5 DeleteReAddState per chunk).</summary>
        public static int DeleteReAddSEMSeniorCard(long acc, List<long> list, Progress aProgress)
        {
            List<SqlColumn> columns = new List<SqlColumn>();
            columns.AddRange(BaseColumns);
            columns.AddRange(APICopyIdeaColumn);
            DeleteReAddState _Worker = new DeleteReAddState { aProgress = aProgress, AccId = acc, _NeedColumns = columns, _Index = Helper.DBKeyHelper.GetDBIndex(acc) };
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.CopyIdeas);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("删除并重新添加", ex);
            }
            return _Worker._SuccessCount;
        }

        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordCommonEditState _Worker = new WordCommonEditState { aProgress = aProgress, AccId = acc, _Index = Helper.DBKeyHelper.GetDBIndex(acc), wordCommonEditModel = (WordCommonEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyWordCommonEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditCommon", ex);
            }
        }

        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordDeleteEditState _Worker = new WordDeleteEditState { aProgress = aProgress, AccId = acc, _Index = Helper.DBKeyHelper.GetDBIndex(acc), wordDeleteEditModel = (WordDeleteEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyWordDeletes);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditDelete", ex);
            }
        }

        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordReplaceEditModel model = (WordReplaceEditModel)aEditMode;
                // The regex is built once and shared by all chunks.
                WordReplaceEditState _Worker = new WordReplaceEditState { aProgress = aProgress, AccId = acc, _Index = Helper.DBKeyHelper.GetDBIndex(acc), wordReplaceEditModel = model, _Regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt), _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyWordReplaces);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditReplace", ex);
            }
        }

        /// <summary>Sets one column on the cards (.5 ColumnUpdateWorker per chunk); the value is validated once for all.</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            DBIndex _Index = Helper.DBKeyHelper.GetDBIndex(accId);
            ValidResult _Valid = Prilarix.HuiChuan.Valid.SEMSeniorCardValid.ValidColumn(aColumn, aValue, accId);
            int _SuccessCount = 0;
            try
            {
                // One worker per chunk (its count is a plain field), added up atomically.
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), w =>
                {
                    ColumnUpdateWorker _Worker = new ColumnUpdateWorker { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = _Index, _Valid = _Valid };
                    _Worker.UpdateStatusColumn(w);
                    System.Threading.Interlocked.Add(ref _SuccessCount, _Worker._SuccessCount);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdataEditor", ex);
            }
            return _SuccessCount;
        }
    }
}
