using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using SemBannerData;
using QuaveNor;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using static Prilarix.HuiChuan.Common.BCommandHelper;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    // The entry points the 033 NebulaBanner screen calls, each starting the family's own workers (in
    // _.__x5c_..__x5c_HuiChuan__x5c_Bll__x5c_BSEMSeniorNebulaBanner.cs) per chunk, in the form of BSEMSeniorServerBook.Screen
    // (BSEMSeniorNebulaBanner.cs/.CopyCut hold another version); Copy moved word for word from .cs, PasteEditorRows from .CopyCut.
    public partial class BSEMSeniorNebulaBanner
    {
        // The lock the edit workers report their progress under (BCommandHelper locks on it).
        // value chosen: no value is shown in the code; a string of its own, as BCommandHelper.BatchOperationLock.
        private static readonly string _SAdd = nameof(BSEMSeniorNebulaBanner) + "._SAdd";

        // The progress text of .RowEdits's AddPara/DeletePara. gujueUSDoa is a hidden text: it answers the placeholder the
        // hidden-string lookups answer.
        private static readonly string gujueUSDoa = "#gujueUSDoa";

        // The column list behind .SyncHelpers's SelectedColumn (hidden name); nothing sets it before a caller does.
        private static SqlColumn[] vLAuWI8vwj;

        // The names the workers and .RowEdits call .SyncHelpers's helpers by, handing on to them.
        static string BuildLocalStatus(ValidResult validResult, List<LocalStatusModel> listLocalStatus, string validColumn) => CreateJson(validResult, listLocalStatus, validColumn);
        static Command SelectIdeaColumns(Column column, List<long> ideaIds) => CreatCommand(column, ideaIds);
        static Parameters BuildParameters(Column column, object value, int editorTag, string validColumns, string imageRelationMaterialIds) => SaveMaterial(column, value, editorTag, validColumns, imageRelationMaterialIds);
        static Command SelectEditorIdeas(List<long> ids) => SelectCommand(ids);

        /// <summary>Copies the ideas under new local ids and deletes the originals (DeleteContext2 per chunk).</summary>
        public static int DeleteReAddSEMSeniorNebulaBanner(long acc, List<long> list, Progress aProgress)
        {
            List<SqlColumn> _NeedColumns = new List<SqlColumn>();
            _NeedColumns.AddRange(BaseColumns);
            _NeedColumns.AddRange(EditorColumns);
            DeleteContext2 _Worker = new DeleteContext2 { aProgress = aProgress, AccountId = acc, _NeedColumns = _NeedColumns, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.DeleteIdeas);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("DeleteReAddSEMSeniorNebulaBanner", ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Restores the ideas, as the families whose own restore stands on another version's API (SEMSeniorRestore).</summary>
        public static int ResotreSEMSeniorNebulaBanner(long acc, List<long> list, Progress aProgress = null)
        {
            return SEMSeniorRestore.Restore(acc, list, HuiChuan.SEMSeniorNebulaBannerEditor, ELocalMateriayType.SEMSeniorNebulaBanner, StringResources.StringLookup.GetMessage(139758), aProgress);
        }

        /// <summary>Pastes copied or cut ideas under the target groups (.CopyCut's PasteEditorRows per row); a cut deletes its sources once they are copied.</summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(EditorColumns);
                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    DBIndex SourceIndex = DBKeyHelper.GetDBIndex(item);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), ids =>
                    {
                        var commands = new List<Command>();
                        Command selectCommand = SemBannerRepository.SelectIdeasWithJoin(columns);
                        selectCommand.WhereBuilder = HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == ids.ToArray();
                        foreach (var row in selectCommand.ExecuteDataReader(SourceIndex).Read())
                        {
                            PasteEditorRows(aTargetAcc, item, row, targetPlans, commands, aProgress);
                        }
                        // ExCommand runs nothing once cancelled and gives -1 on a failure; a cut
                        // deletes the chunk's sources only when its copies were written.
                        if (BCommandHelper.ExCommandWritten(TargetIndex, commands, aProgress, CellSeparator, commands.Count / 3) && editType == CopyCutPasteType.Cut)
                        {
                            int deleted = 0;
                            SEMSeniorDelete.DeleteIdeas(SourceIndex, HuiChuan.SEMSeniorNebulaBannerEditor, ELocalMateriayType.SEMSeniorNebulaBanner, ids, null, ref deleted);
                        }
                    });
                    AddMaterialID.SetUUID(aTargetAcc);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BSEMSeniorNebulaBanner.Paste", ex);
            }
        }

        /// <summary>Sets one column on the ideas (UpdateEditorContext per chunk); the value is validated once for all.</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            ValidResult _Valid = SEMSeniorNebulaBannerValid.ValidColumn(aColumn, aValue, accId);
            int _SuccessCount = 0;
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), w =>
                {
                    UpdateEditorContext _Worker = new UpdateEditorContext { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = _Index, _Valid = _Valid };
                    _Worker.ApplyColumnEdits(w);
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
                CommonWordEditContext _Worker = new CommonWordEditContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordCommonEditModel = (WordCommonEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyCommonWordEdits);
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
                WordDeleteContext _Worker = new WordDeleteContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordDeleteEditModel = (WordDeleteEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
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
                WordReplaceContext _Worker = new WordReplaceContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordReplaceEditModel = model, _Regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt), _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyWordReplaces);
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
                WordInsertContext _Worker = new WordInsertContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordInsertEditModel = (WordInsertEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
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
                // The URL columns of the model with the default columns, read together.
                UrlEditContext _Worker = new UrlEditContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), aModel = aModel, _Columns = MergeColumns(aModel.Columns), _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ExecuteUrlEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("UrlEdit", ex);
            }
        }

        // The insert worker's chunk method, in the form of its sibling word-edit workers (the class holds only its fields).
        private sealed partial class WordInsertContext
        {
            internal void ApplyWordInserts(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> columnlist = new List<SqlColumn>();
                columnlist.AddRange(BaseColumns);
                columnlist.AddRange(EditorColumns);
                DataReader dataReader = SemBannerRepository.SelectBanners(_Index, columnlist.ToArray(), HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == list.ToArray());
                List<Command> commads = new List<Command>();
                foreach (DataReaderItem item in dataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray aParameterArray = new ParameterArray();
                    string modeljson = (string)item[HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus];
                    if (ApplyInsertWordEdit(AccountId, modeljson, item, wordInsertEditModel, ref aParameterArray))
                    {
                        _ParentIds.Add((long)item[HuiChuan.IdeaList.PlanId]);
                        string remakr = ResolveColumnParam((string)item[HuiChuan.SEMSeniorNebulaBannerEditor.Title], aParameterArray, HuiChuan.IdeaList.Title);
                        string changeinfo = FindParamValue(modeljson, aParameterArray);
                        if (wordInsertEditModel.NeedBackup)
                        {
                            BuildInsertCommands(AccountId, commads, aParameterArray, item, remakr, "", changeinfo);
                        }
                        else
                        {
                            ETagType aTag = (ETagType)(int)item[HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag];
                            if ((int)item[HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag] == (int)ETagType.Finish)
                            {
                                aParameterArray.Add(HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag, (int)ETagType.Update, false);
                                aTag = ETagType.Update;
                            }
                            string Title = (string)item[HuiChuan.SEMSeniorNebulaBannerEditor.Title];
                            BCommandHelper.IdeaWordEdit(commads, (long)item[HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId], item, aParameterArray, aTag, changeinfo, SemBannerRepository.CreateBannerUpdateById, SemBannerRepository.CreateEditorUpdate, Title);
                        }
                        if (commads.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commads, aProgress, _SAdd, commads.Count / 3);
                            commads.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, commads, aProgress, _SAdd, commads.Count / 3);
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
                Command select = SemBannerRepository.SelectIdeasWithJoin(_Columns);
                select.WhereBuilder = HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == list.ToArray();
                var commandList = new List<Command>();
                foreach (var item in select.ExecuteDataReader(_Index).Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    var para = new ParameterArray();
                    var localStatus = (string)item[HuiChuan.SEMSeniorNebulaBannerEditor.LocalStatus];
                    if (ApplyUrlEdit(AccountId, localStatus, item, aModel, ref para))
                    {
                        _ParentIds.Add((long)item[HuiChuan.IdeaList.PlanId]);
                        var localValue = FindParamValue(localStatus, para);
                        var type = (ETagType)(int)item[HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag];
                        if ((int)item[HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag] == (int)ETagType.Finish)
                        {
                            para.Add(HuiChuan.SEMSeniorNebulaBannerEditor.EditorTag, (int)ETagType.Update, false);
                            type = ETagType.Update;
                        }
                        BCommandHelper.IdeaUrlEdit(commandList, (long)item[HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId], item, para,
                            type, localValue, SemBannerRepository.CreateBannerUpdateById, SemBannerRepository.InsertTagCommand);
                        if (commandList.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, commandList, aProgress, _SAdd, commandList.Count / 2);
                            commandList.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, commandList, aProgress, _SAdd, commandList.Count / 2);
            }
        }

        // Moved word for word from BSEMSeniorNebulaBanner.cs (out): the screen's Copy, its progress text and value format.
        private static string CopyProgressTitle = StringResources.StringLookup.GetMessage(120296);
        /// <summary>
        /// Builds clipboard text: one line per creative, starting with the account name, then every
        /// mCopyColumn value in list order. Each field is followed by the separator from message
        /// 26018. Cancellation before the query returns an empty builder. Cancellation during the
        /// loop returns null, so callers must handle both.
        /// </summary>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return builder;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Command command = HuiChuan.SEMSeniorNebulaBannerEditor.Select(mCopyColumn.ToArray());
                command.WhereBuilder = HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId == list.ToArray();
                DataReader reader = command.ExecuteDataReader(_Index);
                // The account name is null if the account is not in AccountList. Append(null) then
                // adds nothing, and the line starts with the separator.
                string accname = AppConfig.AccountList.Find(a => a.AId == acc)?.AName;
                foreach (var item in reader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return null;
                    }
                    ReportProgress(aProgress, 1, CopyProgressTitle);
                    // The new line comes before each record, so the text begins with an empty
                    // line.
                    builder.AppendLine();
                    builder.Append(accname);
                    builder.Append(StringResources.StringLookup.GetMessage(26018));
                    foreach (var column in mCopyColumn)
                    {
                        builder.Append(FormatColumnValue(column, item));
                        builder.Append(StringResources.StringLookup.GetMessage(26018));
                    }
                }
                return builder;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), e);
                return builder;
            }
        }
        /// <summary>
        /// The column whose lowercased name equals resource 25744 is shown through GetPauseDesc
        /// instead of its raw value. Every other column uses ToString.
        /// </summary>
        private static string FormatColumnValue(SqlColumn a, DataReaderItem b)
        {
            if (a.Name.ToLower() == StringResources.StringLookup.GetMessage(25744))
            {
                return CommonTypeManager.GetPauseDesc(b[a.Name]);
            }
            return b[a.Name].ToString();

        }

        // Moved word for word from BSEMSeniorNebulaBanner.CopyCut.cs (out): the paste of one source row under the target groups.
        private static void PasteEditorRows(
               long TargetAcc,
               long SourceAcc,
               DataReaderItem idealistDataReaderItem,
               Dictionary<long, List<long>> targetPlans,
               List<Command> commands,
               Progress aProgress)
        {
            // The title and description are read separately because they feed the idea-list row.
            // The dictionary below feeds the banner row and the validation step.
            string title = (string)idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Title];
            string desctext = (string)idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Desctext];
            string picimg = (string)idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Picimg];
            // The image path is rewritten only when the creative moves between accounts. Within
            // the same account the stored path is kept as-is.
            if (TargetAcc != SourceAcc)
            {
                picimg = BTag.ConvertImagePath(TargetAcc, SourceAcc, picimg);
            }
            var dic = new Dictionary<SqlColumn, object>();
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Title, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Title]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Showurl, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Showurl]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Targeturl, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Targeturl]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Desctext, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Desctext]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_1, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_1]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_1, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_1]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_2, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_2]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_2, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_2]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_3, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_3]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_3, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_3]);
            dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Picimg, picimg);

            // Validation runs once per source row on the final column values, including the
            // converted image path. The resulting AddString is then shared by every plan copy made
            // from that row.
            string AddString = SEMSeniorNebulaBannerValid.ValidColumns(dic, TargetAcc);
            try
            {
                DBIndex TargetIndex = DBKeyHelper.GetDBIndex(TargetAcc);
                foreach (long key in targetPlans.Keys)
                {
                    // Returning on cancel leaves any commands already queued in the list.
                    // CopyPlans still executes them after its read loop, so creatives queued
                    // before the cancel are still written.
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }

                    // A target entry whose plan list is null or empty is skipped, so it creates
                    // nothing.
                    if (targetPlans[key] != null && targetPlans[key].Count != 0)
                    {
                        // Every source creative is inserted once for each plan id in each target
                        // list. Each copy gets a fresh AddId, so one source row can produce many
                        // target creatives.
                        foreach (long planId in targetPlans[key])
                        {
                            if (aProgress != null && aProgress.IsCancel)
                            {
                                return;
                            }

                            //新增 
                            long AddId = AddMaterialID.GetAddID(TargetAcc, ELocalMateriayType.Idea);
                            commands.Add(SemBannerRepository.CreateBannerInsert(idealistDataReaderItem, AddId, AddString, dic));
                            commands.Add(BSEMIdeaList.InsertCommand(AddId, key, planId, title, desctext, 10117));
                            commands.Add(BTag.InsertTagCommand(AddId, planId, key, ETagType.Add, ELocalMateriayType.SEMSeniorNebulaBanner, AddString, (string)idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.RepeatTag]));

                            if (commands.Count > AppConfig.LargeTaskCount)
                            {
                                // Same three-commands-per-creative divisor as the final flush in
                                // CopyPlans. This early flush keeps the shared list bounded by
                                // AppConfig.LargeTaskCount, and clearing it prevents the caller
                                // from executing these commands a second time.
                                BCommandHelper.ExCommand(TargetIndex, commands, aProgress, CellSeparator, commands.Count / 3);
                                commands.Clear();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(139818), ex);
            }
        }
    }
}
