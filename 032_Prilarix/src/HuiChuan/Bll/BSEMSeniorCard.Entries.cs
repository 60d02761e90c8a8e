using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using SemSeniorCards;
using Diagnostics;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    // The entry points the 033 card screen calls, each starting its .EditWorkers worker per chunk (nothing created them),
    // in the form the sibling families' jobs take.
    public partial class BSEMSeniorCard
    {
        /// <summary>Deletes the cards and adds them again as new local cards (.EditWorkers DeleteReAddState per chunk).</summary>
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

        /// <summary>Sets one column on the cards (.EditWorkers ColumnUpdateWorker per chunk); the value is validated once for all.</summary>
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

        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                BackupCopyContext _Worker = new BackupCopyContext { aProgress = aProgress, AccId = acc, _Index = Helper.DBKeyHelper.GetDBIndex(acc), wordInsertEditModel = (WordInsertEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyWordInserts);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditInsert", ex);
            }
        }

        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                UrlEditState _Worker = new UrlEditState { aProgress = aProgress, AccId = acc, _Index = Helper.DBKeyHelper.GetDBIndex(acc), aModel = aModel, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyUrlEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UrlEdit", ex);
            }
        }

        /// <summary>
        /// Adds one new card under every group of aParent (plan id to its groups), as the sibling
        /// senior creatives' AddNew do; true when every group reached got its card.
        /// </summary>
        public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
        {
            try
            {
                int count = 0;
                int groups = 0;
                string localStatus = Prilarix.HuiChuan.Valid.SEMSeniorCardValid.ValidColumns(aColumnDic, AccId);
                DBIndex dbIndex = Helper.DBKeyHelper.GetDBIndex(AccId);
                ParameterArray columnParameters = new ParameterArray();
                foreach (var item in aColumnDic)
                {
                    BTag.GetParameter(item.Key.Column, item.Value, ref columnParameters, false);
                }
                string title = "";
                foreach (var item in aColumnDic)
                {
                    if (item.Key.Column.Name == SEMSeniorCardEditor.Title.Name)
                    {
                        title = item.Value.ToString();
                    }
                }
                List<Command> commands = new List<Command>();
                foreach (long planId in aParent.Keys)
                {
                    foreach (long groupId in aParent[planId])
                    {
                        List<Parameter> parameters = new List<Parameter>(columnParameters.ToArray());
                        if (parameters.Count == 0)
                        {
                            continue;
                        }
                        long ideaId = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
                        parameters.Add(SEMSeniorCardEditor.IdeaId == ideaId);
                        parameters.Add(SEMSeniorCardEditor.EditorTag == (short)ETagType.Add);
                        parameters.Add(SEMSeniorCardEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea));
                        parameters.Add(SEMSeniorCardEditor.LocalStatus == localStatus);
                        count += BCommandHelper.IdeaAdd(commands, ideaId, planId, groupId, ETemplateType.SEMSeniorCard, title, localStatus, SEMSeniorCardEditor.Insert(parameters.ToArray()), SemCardQueries.InsertTagRecord);
                        groups++;
                        if (commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(dbIndex, commands, _Progress, DefaultDescription, commands.Count / 3);
                            commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(dbIndex, commands, _Progress, DefaultDescription, commands.Count / 3);
                return count == groups;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("AddNew", ex);
                return false;
            }
        }

        /// <summary>
        /// The cards as copy text: a line each, the account name then the mCopyColumn values, each
        /// followed by a tab, as the sibling senior creatives' Copy write it.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder _Sb = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _Sb;
                }
                Command select = SemCardQueries.BuildIdeaSelect(mCopyColumn);
                select.LeftJoin(GroupList, new ColumnPair(IdeaList.GroupId, GroupList.GroupId));
                select.LeftJoin(GroupEditor, new ColumnPair(IdeaList.GroupId, GroupEditor.GroupId));
                select.WhereBuilder = SEMSeniorCardEditor.IdeaId == list.ToArray();
                string accName = AppConfig.AccountList.Find(x => x.AccId == acc)?.AName;
                foreach (DataReaderItem item in select.ExecuteDataReader(Helper.DBKeyHelper.GetDBIndex(acc)).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }
                    BCommandHelper.ReportProgress(aProgress, 1, DefaultNote);
                    _Sb.AppendLine();
                    _Sb.Append(accName);
                    _Sb.Append("\t");
                    foreach (SqlColumn col in mCopyColumn)
                    {
                        // The pause column is written as its description, as the sibling families do.
                        _Sb.Append(col.Name == SEMSeniorCardEditor.Pause.Name ? QuaveNor.CommonTypeManager.GetPauseDesc(item[col.Name]) : item[col.Name].ToString());
                        _Sb.Append("\t");
                    }
                }
                return _Sb;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("Copy", ex);
                return _Sb;
            }
        }
    }
}
