using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using SemEditorData;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    // The entry points the 033 ProductDetails screen calls, each starting the family's own .EditWorkers workers per chunk, in the
    // form of BSEMSeniorServerBook.Screen (BSEMSeniorProductDetails.cs/.CopyCut/.AsyncEdits hold other versions); ColumnArray, Copy and
    // its value format moved word for word from .cs, InsertCopiedIdeas from .CopyCut.
    public partial class BSEMSeniorProductDetails
    {
        // The fixed columns .RowEdits's MergeColumns puts first (hidden name): the columns the edit workers read (BaseColumns with
        // DeleteColumns), read when called, as the partial pieces' field initialisers run in no fixed order.
        private static List<SqlColumn> LAyvwtArur
        {
            get
            {
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(DeleteColumns);
                return columns;
            }
        }

        // The restore worker .RowEdits's ResotreSEMSeniorProductDetails starts per chunk: the senior families' restore (SEMSeniorRestore).
        private sealed class DeleteContext
        {
            public Progress aProgress;
            public int _SuccessCount;
            public DBIndex _Index;

            internal void DeleteByIds(List<long> ids)
            {
                SEMSeniorRestore.RestoreTags(_Index, SEMSeniorProductDetailsEditor, ELocalMateriayType.SEMSeniorProductDetails, ids, aProgress, ref _SuccessCount);
            }
        }

        /// <summary>Copies the ideas under new local ids and deletes the originals (.EditWorkers IdeaAddWorker per chunk).</summary>
        public static int DeleteReAddSEMSeniorProductDetails(long acc, List<long> list, Progress aProgress)
        {
            List<SqlColumn> _NeedColumns = new List<SqlColumn>();
            _NeedColumns.AddRange(BaseColumns);
            _NeedColumns.AddRange(DeleteColumns);
            IdeaAddWorker _Worker = new IdeaAddWorker { aProgress = aProgress, AccountId = acc, _NeedColumns = _NeedColumns, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.AddIdeas);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("DeleteReAddSEMSeniorProductDetails", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Pastes copied or cut ideas under the target groups (.CopyCut's InsertCopiedIdeas per row); a cut deletes its sources once they are copied.</summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(DeleteColumns);
                foreach (long source in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(source);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[source], AppConfig.TaskCount), ids =>
                    {
                        List<Command> commands = new List<Command>();
                        Command select = EditorQueries.SelectEditorWithIdeas(columns);
                        select.WhereBuilder = SEMSeniorProductDetailsEditor.IdeaId == ids.ToArray();
                        foreach (DataReaderItem row in select.ExecuteDataReader(_SourceIndex).Read())
                        {
                            InsertCopiedIdeas(aTargetAcc, source, row, targetPlans, commands, aProgress);
                        }
                        int written = BCommandHelper.ExCommand(_TargetIndex, commands, aProgress, CommandTitle, commands.Count / 3);
                        // A failed or cancelled copy keeps its sources.
                        if (editType == CopyCutPasteType.Cut && written >= 0 && !(aProgress != null && aProgress.IsCancel))
                        {
                            int deleted = 0;
                            SEMSeniorDelete.DeleteIdeas(_SourceIndex, SEMSeniorProductDetailsEditor, ELocalMateriayType.SEMSeniorProductDetails, ids, null, ref deleted);
                        }
                    });
                    AddMaterialID.SetUUID(aTargetAcc);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMSeniorProductDetails.Paste", ex);
            }
        }

        /// <summary>Sets one column on the ideas (.EditWorkers ValueUpdateWorker per chunk); the value is validated once for all.</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            ValidResult _Valid = SEMSeniorProductDetailsValid.ValidColumn(aColumn, aValue, accId);
            int _SuccessCount = 0;
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), w =>
                {
                    ValueUpdateWorker _Worker = new ValueUpdateWorker { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = _Index, _Valid = _Valid };
                    _Worker.UpdateValues(w);
                    Interlocked.Add(ref _SuccessCount, _Worker._SuccessCount);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UpdataEditor", ex);
            }
            return _SuccessCount;
        }

        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordCommonEditWorker _Worker = new WordCommonEditWorker { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordCommonEditModel = (WordCommonEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ProcessWords);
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
                WordDeleteWorker _Worker = new WordDeleteWorker { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordDeleteEditModel = (WordDeleteEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.DeleteWords);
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
                WordReplaceWorker _Worker = new WordReplaceWorker { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordReplaceEditModel = model, _Regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt), _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ReplaceWords);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("WordEditReplace", ex);
            }
        }

        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordEditContext _Worker = new WordEditContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordInsertEditModel = (WordInsertEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.InsertWords);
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
                // The URL columns of the model after the fixed columns, read together.
                UrlEditContext _Worker = new UrlEditContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), aModel = aModel, _Columns = MergeColumns(aModel.Columns), _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ExecuteUrlEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UrlEdit", ex);
            }
        }

        // The insert worker's chunk method, in the form of its sibling word-edit workers in .EditWorkers (the class holds only its fields).
        private sealed partial class WordEditContext
        {
            internal void InsertWords(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(DeleteColumns);
                DataReader reader = EditorQueries.SelectEditorReader(_Index, columns.ToArray(), SEMSeniorProductDetailsEditor.IdeaId == list.ToArray());
                List<Command> pending = new List<Command>();
                foreach (DataReaderItem row in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray changes = new ParameterArray();
                    string localStatus = (string)row[SEMSeniorProductDetailsEditor.LocalStatus];
                    if (ApplyWordInsert(AccountId, localStatus, row, wordInsertEditModel, ref changes))
                    {
                        _ParentIds.Add((long)row[IdeaList.PlanId]);
                        string newTitle = FindColumnValue((string)row[SEMSeniorProductDetailsEditor.Title], changes, IdeaList.Title);
                        string editContent = GetParameterValue(localStatus, changes);
                        if (wordInsertEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, pending, changes, row, newTitle, "", editContent);
                        }
                        else
                        {
                            ETagType tag = (ETagType)(int)row[SEMSeniorProductDetailsEditor.EditorTag];
                            if ((int)row[SEMSeniorProductDetailsEditor.EditorTag] == 0)
                            {
                                changes.Add(SEMSeniorProductDetailsEditor.EditorTag, (int?)2, false);
                                tag = ETagType.Update;
                            }
                            BCommandHelper.IdeaWordEdit(pending, (long)row[SEMSeniorProductDetailsEditor.IdeaId], row, changes, tag, editContent, EditorQueries.BuildEditorUpdateByIdea, EditorQueries.BuildTagInsertFromReader, (string)row[SEMSeniorProductDetailsEditor.Title]);
                        }
                        if (pending.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, pending, aProgress, CommandName, pending.Count / 3);
                            pending.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, pending, aProgress, CommandName, pending.Count / 3);
            }
        }

        // The URL-edit worker, in the form of the server-book family's UrlEditContext, on .RowEdits's ApplyUrlEdit.
        private sealed class UrlEditContext
        {
            public Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public ConcurrentBag<long> _ParentIds;

            internal void ExecuteUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                Command select = EditorQueries.SelectEditorWithIdeas(_Columns);
                select.WhereBuilder = SEMSeniorProductDetailsEditor.IdeaId == list.ToArray();
                List<Command> commands = new List<Command>();
                foreach (DataReaderItem item in select.ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    string localStatus = (string)item[SEMSeniorProductDetailsEditor.LocalStatus];
                    ParameterArray pArray = new ParameterArray();
                    if (!ApplyUrlEdit(AccountId, localStatus, item, aModel, ref pArray))
                        continue;
                    _ParentIds.Add((long)item[IdeaList.PlanId]);
                    string value = GetParameterValue(localStatus, pArray);
                    ETagType tag = (ETagType)(int)item[SEMSeniorProductDetailsEditor.EditorTag];
                    if ((int)item[SEMSeniorProductDetailsEditor.EditorTag] == 0)
                    {
                        pArray.Add(SEMSeniorProductDetailsEditor.EditorTag, (int?)2, false);
                        tag = ETagType.Update;
                    }
                    BCommandHelper.IdeaUrlEdit(commands, (long)item[SEMSeniorProductDetailsEditor.IdeaId], item, pArray, tag, value, EditorQueries.BuildEditorUpdateByIdea, EditorQueries.BuildTagInsertFromReader);
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(_Index, commands, aProgress, CommandName, commands.Count / 2);
                        commands.Clear();
                    }
                }
                BCommandHelper.ExCommand(_Index, commands, aProgress, CommandName, commands.Count / 2);
            }
        }

        // The column list behind SelectedColumn (.SyncHelpers). BSEMSeniorProductDetails.cs (out) starts it with ReplaceVideoSize and
        // SupplementaryTextLib, which the product-details editor table lacks; here it starts empty until a caller sets it.
        private static SqlColumn[] ColumnArray;

        // Moved word for word from BSEMSeniorProductDetails.cs (out): the screen's Copy and its value format.
        /// <summary>
        /// 复制条目
        /// </summary>
        /// <param name="list">需要复制的列表</param>
        /// <returns></returns>        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static StringBuilder Copy(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            //捕获类型上下文
            long _acc = acc;

            StringBuilder mSb = new StringBuilder();
            try
            {
                //进度条取消返回
                if (aProgress != null && aProgress.IsCancel)
                {
                    return mSb;
                }

                //开启新的数据连接
                DBIndex index = DBKeyHelper.GetDBIndex(_acc);
                Command mCommand = Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.Select(mCopyColumn.ToArray());
                mCommand.WhereBuilder = Data.V3.HuiChuan.SEMSeniorProductDetailsEditor.IdeaId == list.ToArray();

                DataReader mDataReader = mCommand.ExecuteDataReader(index);

                // If the account is not in AccountList the name is null and StringBuilder appends
                // nothing for it.
                string accountName = AppConfig.AccountList.Find(aa => aa.Acc == _acc)?.AName;

                foreach (var item in mDataReader.Read())
                {
                    //进度条取消返回
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }
                    Prilarix.HuiChuan.Common.BCommandHelper.ReportProgress(aProgress, 1, CopyProgressText);
                    // Each row starts on a new line, so the text begins with a blank line; fields
                    // follow the account name in mCopyColumn order.
                    mSb.AppendLine();
                    mSb.Append(accountName);
                    mSb.Append("");
                    foreach (SqlColumn c in mCopyColumn)
                    {
                        mSb.Append(FormatColumnValue(c, item));//位置(账户,投放计划ID,创意ID,推广标题,描述);\n
                        mSb.Append("");
                    }
                }
                return mSb;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("60204", ex);
                return mSb;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatColumnValue(SqlColumn a, DataReaderItem b)
        {
            // The network state column is shown as its pause description instead of the raw value;
            // the name match ignores case.
            if (a.Name.ToLower() == ("Network_State").ToLower())
            {
                return QuaveNor.CommonTypeManager.GetPauseDesc(b[a.Name]);
            }
            // Throws if the value is null; that exception is caught by Copy, which then returns
            // what was built so far.
            return b[a.Name].ToString();
        }

        // Moved word for word from BSEMSeniorProductDetails.CopyCut.cs (out): the paste of one source row under the target groups.
        /// <summary>
        /// 把一条创意插入到目标账户的各个计划下
        /// </summary>
        private static void InsertCopiedIdeas(long aTargetAcc, long aSourceAcc, DataReaderItem aDataReaderItem, Dictionary<long, List<long>> aTargetPlans, List<Command> aCommandList, Progress aProgress)
        {
            //处理值
            string _Title = (string)aDataReaderItem[SEMSeniorProductDetailsEditor.Title];
            string _Desctext = (string)aDataReaderItem[SEMSeniorProductDetailsEditor.Desctext];
            string _Picimg = (string)aDataReaderItem[SEMSeniorProductDetailsEditor.Picimg_1];
            //图片基础路径修改
            if (aTargetAcc != aSourceAcc)
            {
                _Picimg = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Picimg);
            }

            var _KeyValues = new Dictionary<SqlColumn, object>();
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Title, aDataReaderItem[SEMSeniorProductDetailsEditor.Title]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Desctext, aDataReaderItem[SEMSeniorProductDetailsEditor.Desctext]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Showurl, aDataReaderItem[SEMSeniorProductDetailsEditor.Showurl]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Targeturl, aDataReaderItem[SEMSeniorProductDetailsEditor.Targeturl]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_1_1, aDataReaderItem[SEMSeniorProductDetailsEditor.Subpathh1_1_1_1]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_1_2, aDataReaderItem[SEMSeniorProductDetailsEditor.Subpathh1_1_1_2]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_2_1, aDataReaderItem[SEMSeniorProductDetailsEditor.Subpathh1_1_2_1]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_2_2, aDataReaderItem[SEMSeniorProductDetailsEditor.Subpathh1_1_2_2]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_3_1, aDataReaderItem[SEMSeniorProductDetailsEditor.Subpathh1_1_3_1]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathh1_1_3_2, aDataReaderItem[SEMSeniorProductDetailsEditor.Subpathh1_1_3_2]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Subpathurl_1, aDataReaderItem[SEMSeniorProductDetailsEditor.Subpathurl_1]);
            _KeyValues.Add(SEMSeniorProductDetailsEditor.Picimg_1, _Picimg);
            // The column set is validated once per source idea, and the resulting SQL is reused
            // for every target plan below.
            var _Sql = SEMSeniorProductDetailsValid.ValidColumns(_KeyValues, aTargetAcc);

            try
            {
                var _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

                foreach (var accId in aTargetPlans.Keys)
                {
                    //人工终止
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    if (aTargetPlans[accId] != null && aTargetPlans[accId].Count != 0)
                    {
                        //对目标账户的每个计划进行循环
                        foreach (var planId in aTargetPlans[accId])
                        {
                            //人工终止
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }

                            var _MaterialId = Prilarix.HuiChuan.Common.AddMaterialID.GetAddID(aTargetAcc, Prilarix.HuiChuan.Model.ELocalMateriayType.Idea);
                            aCommandList.Add(EditorQueries.BuildEditorInsertCommand(aDataReaderItem, _MaterialId, _Sql, _KeyValues));
                            // 10119 is passed on unchanged as the idea's type value, and
                            // PasteIdeasToPlan uses the same value. Each plan gets a new material
                            // id from GetAddID, so pasting one idea into N plans creates N
                            // separate ideas.
                            aCommandList.Add(BSEMIdeaList.InsertCommand(_MaterialId, accId, planId, _Title, _Desctext, 10119));
                            //插入标签
                            aCommandList.Add(BTag.InsertTagCommand(_MaterialId, planId, accId, ETagType.Add, ELocalMateriayType.SEMSeniorProductDetails, _Sql, (string)aDataReaderItem[SEMSeniorProductDetailsEditor.RepeatTag]));
                            //单次组装过多
                            if (aCommandList.Count > AppConfig.LargeTaskCount)
                            {
                                // Here the pending batch is flushed partway through once it grows
                                // past AppConfig.LargeTaskCount. A flush can fall in the middle of
                                // one idea's group of three commands, because the check runs after
                                // each whole group of three is added.
                                BCommandHelper.ExCommand(_TargetIndex, aCommandList, aProgress, CommandTitle, aCommandList.Count / 3);
                                aCommandList.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(_LogCaption.ImportProductLog, ex);
            }
        }
    }
}
