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
using QuaveNor;
using SemImgLinkEditor;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    // The entry points the 033 ImgLink screen calls, each starting the family's .EditWorkers workers per chunk, in the form of
    // BSEMSeniorNebulaBanner.Screen (BSEMSeniorImgLink.cs/.CopyCut hold another version, on editor columns the table lacks);
    // Copy and ColumnText moved word for word from .cs, BuildCopyCommands from .CopyCut (into BSEMSeniorImgLink.Paste.cs, under .CopyCut's usings).
    public partial class BSEMSeniorImgLink
    {
        /// <summary>Copies the ideas under new local ids and deletes the originals (DeleteReAddContext per chunk).</summary>
        public static int DeleteReAddSeniorImgLink(long acc, List<long> list, Progress aProgress)
        {
            List<SqlColumn> _NeedColumns = new List<SqlColumn>();
            _NeedColumns.AddRange(KeyColumns);
            _NeedColumns.AddRange(LinkColumns);
            DeleteReAddContext _Worker = new DeleteReAddContext { aProgress = aProgress, AccountId = acc, _NeedColumns = _NeedColumns, _Index = DBKeyHelper.GetDBIndex(acc) };
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), _Worker.CopyIdeas);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(137364), ex);
            }
            return _Worker._SuccessCount;
        }

        /// <summary>Pastes copied or cut ideas under the target groups (.CopyCut's BuildCopyCommands per row); a cut deletes its sources once they are copied.</summary>
        public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
        {
            try
            {
                DBIndex TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(KeyColumns);
                columns.AddRange(LinkColumns);
                foreach (var item in sourceDic.Keys)
                {
                    if (aProgress != null && aProgress.IsCancel)
                        return;
                    DBIndex SourceIndex = DBKeyHelper.GetDBIndex(item);
                    Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[item], AppConfig.TaskCount), ids =>
                    {
                        var commands = new List<Command>();
                        Command selectCommand = ImageLinkQueries.SelectWithIdeas(columns);
                        selectCommand.WhereBuilder = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == ids.ToArray();
                        foreach (var row in selectCommand.ExecuteDataReader(SourceIndex).Read())
                        {
                            if (aProgress != null && aProgress.IsCancel)
                                return;
                            BuildCopyCommands(aTargetAcc, item, row, targetPlans, commands, aProgress);
                        }
                        BCommandHelper.ExCommand(TargetIndex, commands, aProgress, TitleName, commands.Count / 3);
                        if (editType == CopyCutPasteType.Cut)
                        {
                            int deleted = 0;
                            SEMSeniorDelete.DeleteIdeas(SourceIndex, HuiChuan.SEMSeniorImgLinkEditor, ELocalMateriayType.SEMSeniorImgLink, ids, null, ref deleted);
                        }
                    });
                    AddMaterialID.SetUUID(aTargetAcc);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(BSEMSeniorImgLink) + "." + nameof(Paste), ex);
            }
        }

        /// <summary>Sets one column on the ideas (IdeaValueUpdater per chunk); the value is validated once for all.</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress)
        {
            DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
            ValidResult _Valid = SEMImgLinkValid.ValidColumn(aColumn, aValue, accId);
            int _SuccessCount = 0;
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), w =>
                {
                    IdeaValueUpdater _Worker = new IdeaValueUpdater { aProgress = aProgress, aColumn = aColumn, aValue = aValue, _Index = _Index, _Valid = _Valid };
                    _Worker.UpdateValues(w);
                    Interlocked.Add(ref _SuccessCount, _Worker._SuccessCount);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120194), ex);
            }
            return _SuccessCount;
        }

        public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordCommonEditContext _Worker = new WordCommonEditContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordCommonEditModel = (WordCommonEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyWordCommonEdit);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }
        }

        public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordDeleteEditContext _Worker = new WordDeleteEditContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordDeleteEditModel = (WordDeleteEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyWordDeleteEdit);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex);
            }
        }

        public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordReplaceEditModel model = (WordReplaceEditModel)aEditMode;
                // The regex is built once and shared by all chunks.
                WordReplaceEditContext _Worker = new WordReplaceEditContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordReplaceEditModel = model, _Regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt), _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyWordReplaceEdit);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
            }
        }

        public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            try
            {
                WordEditContext _Worker = new WordEditContext { aProgress = aProgress, Account = acc, _Index = DBKeyHelper.GetDBIndex(acc), wordInsertEditModel = (WordInsertEditModel)aEditMode, _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyWordInsertEdit);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
            }
        }

        public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            try
            {
                // The URL columns of the model with the base columns, read together.
                UrlEditContext _Worker = new UrlEditContext { aProgress = aProgress, AccountId = acc, _Index = DBKeyHelper.GetDBIndex(acc), aModel = aModel, _Columns = MergeDistinctColumns(aModel.Columns), _ParentIds = new ConcurrentBag<long>() };
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, _Worker.ApplyUrlEdits);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), ex);
            }
        }

        // The insert worker's chunk method, in the form of its sibling word-edit workers in .EditWorkers (the class holds only its fields).
        private sealed partial class WordEditContext
        {
            internal void ApplyWordInsertEdit(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                List<SqlColumn> _NeedColumn = new List<SqlColumn>();
                _NeedColumn.AddRange(BSEMSeniorImgLink.KeyColumns);
                _NeedColumn.AddRange(BSEMSeniorImgLink.LinkColumns);
                DataReader _DataReader = ImageLinkQueries.SelectReader(_Index, _NeedColumn.ToArray(), (WhereBuilder)(HuiChuan.SEMSeniorImgLinkEditor.IdeaId == list.ToArray()));
                List<Command> _Commands = new List<Command>();
                foreach (DataReaderItem dataReaderItem in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray _Parameters = new ParameterArray();
                    string _LocalStatus = (string)dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.LocalStatus];
                    if (BSEMSeniorImgLink.ApplyWordInsert(Account, _LocalStatus, dataReaderItem, wordInsertEditModel, ref _Parameters))
                    {
                        _ParentIds.Add((long)dataReaderItem[HuiChuan.IdeaList.PlanId]);
                        string _Title = BSEMSeniorImgLink.GetColumnParamValue((string)dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.Title], _Parameters, HuiChuan.IdeaList.Title);
                        string _NewLocalStatus = BSEMSeniorImgLink.ResolveParamValue(_LocalStatus, _Parameters);
                        if (wordInsertEditModel.NeedBackup)
                        {
                            BSEMSeniorImgLink.BuildInsertCommands(Account, _Commands, _Parameters, dataReaderItem, _Title, "", _NewLocalStatus);
                        }
                        else
                        {
                            ETagType _Tag = (ETagType)(int)dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.EditorTag];
                            if ((int)dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.EditorTag] == 0)
                            {
                                _Parameters.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag, (int)ETagType.Update, false);
                                _Tag = ETagType.Update;
                            }
                            string _OldTitle = (string)dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.Title];
                            BCommandHelper.IdeaWordEdit(_Commands, (long)dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.IdeaId], dataReaderItem, _Parameters, _Tag, _NewLocalStatus, ImageLinkQueries.UpdateByIdeaId, ImageLinkQueries.InsertTagFromReader, _OldTitle);
                        }
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorImgLink.ExecutionTag, _Commands.Count / 3);
                            _Commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorImgLink.ExecutionTag, _Commands.Count / 3);
            }
        }

        // The URL-edit worker, in the form of the senior families' UrlEditContext, on .RowEdits's ApplyUrlEdit.
        private sealed class UrlEditContext
        {
            public Progress aProgress;
            public long AccountId;
            public URLEditModel aModel;
            public DBIndex _Index;
            public List<SqlColumn> _Columns;
            public ConcurrentBag<long> _ParentIds;

            internal void ApplyUrlEdits(List<long> list)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                DataReader _DataReader = ImageLinkQueries.SelectReader(_Index, _Columns.ToArray(), (WhereBuilder)(HuiChuan.SEMSeniorImgLinkEditor.IdeaId == list.ToArray()));
                List<Command> _Commands = new List<Command>();
                foreach (DataReaderItem dataReaderItem in _DataReader.Read())
                {
                    if (aProgress != null && aProgress.IsCancel)
                    {
                        return;
                    }
                    ParameterArray _Parameters = new ParameterArray();
                    string _LocalStatus = (string)dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.LocalStatus];
                    if (BSEMSeniorImgLink.ApplyUrlEdit(AccountId, _LocalStatus, dataReaderItem, aModel, ref _Parameters))
                    {
                        _ParentIds.Add((long)dataReaderItem[HuiChuan.IdeaList.PlanId]);
                        string _NewLocalStatus = BSEMSeniorImgLink.ResolveParamValue(_LocalStatus, _Parameters);
                        ETagType _Tag = (ETagType)(int)dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.EditorTag];
                        if ((int)dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.EditorTag] == 0)
                        {
                            _Parameters.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag, (int)ETagType.Update, false);
                            _Tag = ETagType.Update;
                        }
                        BCommandHelper.IdeaUrlEdit(_Commands, (long)dataReaderItem[HuiChuan.SEMSeniorImgLinkEditor.IdeaId], dataReaderItem, _Parameters, _Tag, _NewLocalStatus, ImageLinkQueries.UpdateByIdeaId, ImageLinkQueries.InsertTagFromReader);
                        if (_Commands.Count > AppConfig.LargeTaskCount)
                        {
                            BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorImgLink.ExecutionTag, _Commands.Count / 2);
                            _Commands.Clear();
                        }
                    }
                }
                BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorImgLink.ExecutionTag, _Commands.Count / 2);
            }
        }

        // Moved word for word from BSEMSeniorImgLink.cs (out): the screen's Copy and its value format.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
	{
		StringBuilder stringBuilder = new StringBuilder();
		try
		{
			// If cancelled before starting, this returns the empty builder. If cancelled mid-read,
			// it returns null. Callers must handle both.
			if (aProgress != null && aProgress.IsCancel)
			{
				return stringBuilder;
			}
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(acc);
			Command command = HuiChuan.SEMSeniorImgLinkEditor.Select(mCopyColumn.ToArray());
			command.WhereBuilder = HuiChuan.SEMSeniorImgLinkEditor.IdeaId == list.ToArray();
			DataReader dataReader = command.ExecuteDataReader(dBIndex);
			// The account name is looked up once. It is null when the account is not in
			// AppConfig.AccountList, and Append then adds nothing.
			string aName = AppConfig.AccountList.Find((AccItem m) => m.AccId == acc)?.AName;
			foreach (DataReaderItem item in dataReader.Read())
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return null;
				}
				BCommandHelper.ReportProgress(aProgress, 1, CopyProgressText);
				// Each ad starts on a new line, so the text begins with a line break.
				stringBuilder.AppendLine();
				stringBuilder.Append(aName);
				stringBuilder.Append(StringResources.StringLookup.GetMessage(26018));
				foreach (SqlColumn item2 in mCopyColumn)
				{
					stringBuilder.Append(ColumnText(item2, item));
					stringBuilder.Append(StringResources.StringLookup.GetMessage(26018));
				}
			}
			return stringBuilder;
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
			return stringBuilder;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string ColumnText(SqlColumn a, DataReaderItem b)
	{
		if (a.Name.ToLower() == StringResources.StringLookup.GetMessage(25744))
		{
			return CommonTypeManager.GetPauseDesc(b[a.Name]);
		}
		return b[a.Name].ToString();
	}
    }
}
