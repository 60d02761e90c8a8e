/*
 * Runs batch operations on local "极速版设置" idea rows, with one private worker type per operation:
 * delete, add, single-column edit, and the word-package common edit, delete and replace. A worker
 * is set up through its public fields, then its method is called with a list of idea ids. Each
 * method first checks the Progress cancel flag, then reads the matching rows through a joined
 * select and checks the flag again before each row. It collects SQL Commands and runs them through
 * BCommandHelper.ExCommand whenever the list grows past AppConfig.LargeTaskCount, then once more
 * at the end. Results are gathered in public fields: counters on the idea workers and a
 * ConcurrentBag of plan ids on the word-package workers.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Diagnostics;
using SemGoldenzoneSync;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
	/// <summary>
	/// 内容标题-极速版设置 业务类
	/// </summary>
	public partial class BSEMSeniorGoldenzone
	{
		/// <summary>
		/// 按本地状态字段筛选参数
		/// </summary>
		private sealed class LocalStatusFilter
		{
			public static readonly LocalStatusFilter Instance = new LocalStatusFilter();
			public static Func<Parameter, bool> ColumnFilter;

			/// <summary>
			/// Returns true only when the parameter's column name equals the LocalStatus column
			/// name, compared with string.Equals (ordinal and case-sensitive).
			/// </summary>
			internal bool MatchesLocalStatus(Parameter aParameter)
			{
				return aParameter.Column.Name.Equals(SEMSeniorGoldenzoneEditor.LocalStatus.Name);
			}
		}

		/// <summary>
		/// 按账户Id筛选账户
		/// </summary>
		private sealed class AccountItemFilter
		{
			public long AccountId;

			/// <summary>
			/// True only when the item's Aid equals AccountId, so AccountId must be set before this
			/// is used as a predicate; left unset it is 0.
			/// </summary>
			internal bool MatchesAccount(AccItem aAccItem)
			{
				return aAccItem.Aid == AccountId;
			}
		}

		/// <summary>
		/// 删除 搜索推广-极速版设置 创意 根据IdeaId
		/// </summary>
		private sealed class IdeaDeleteWorker
		{
			public Progress aProgress;
			/// <summary>
			/// Running total of rows handled: rows already marked deleted, rows physically removed
			/// and rows re-tagged as deleted; it keeps growing across calls.
			/// </summary>
			public int _Count;
			public List<SqlColumn> _NeedColumn;
			public DBIndex _Index;

			/// <summary>
			/// Sorts each row by its editor tag. Rows already tagged Delete are only counted. Rows
			/// tagged Add are removed outright, together with their idea-list and tag rows. All
			/// other rows are re-tagged as Delete and get a tag record. Any exception is logged and
			/// not rethrown, so work done before the failure stays and the caller sees only a
			/// smaller _Count.
			/// </summary>
			internal void DeleteIdeas(List<long> ids)
			{
				try
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					var _Select = GoldenzoneIdeaQueries.SelectJoinedIdeas(_NeedColumn);
					// Restricts the select to the given idea ids; ids must not be null because
					// ToArray is called on it.
					_Select.WhereBuilder = SEMSeniorGoldenzoneEditor.IdeaId == ids.ToArray();
					List<long> _AddIds = new List<long>();
					List<long> _NotAddIds = new List<long>();
					var _Parameters = new List<Parameters>();
					var _DataReader = _Select.ExecuteDataReader(_Index);
					foreach (var item in _DataReader.Read())
					{
						if (aProgress != null && aProgress.IsCancel)
						{
							return;
						}
						// Reports one progress step for every row read, whichever branch the row
						// then takes.
						BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorGoldenzone.ProgressText);
						// The tag is read as a string and converted with a default of 0, so an
						// empty or non-numeric value becomes tag 0 and falls into the final else
						// branch.
						ETagType aEtagType = (ETagType)MyConvert.ToInt((string)item[SEMSeniorGoldenzoneEditor.EditorTag], 0);
						if (aEtagType == ETagType.Delete)
						{
							// Already marked for deletion, so no command is issued; the row only
							// adds to the count.
							Interlocked.Increment(ref _Count);
						}
						else if (aEtagType == ETagType.Add)
						{
							_AddIds.Add((long)item[SEMSeniorGoldenzoneEditor.IdeaId]);
						}
						else
						{
							_NotAddIds.Add((long)item[SEMSeniorGoldenzoneEditor.IdeaId]);
							// Builds the Delete tag parameters for this row now while the row is
							// at hand; they are inserted in one call further down.
							_Parameters.Add((Parameters)GoldenzoneIdeaQueries.BuildTagFilter(item, ETagType.Delete));
						}
					}
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					if (_AddIds != null && _AddIds.Count > 0)
					{
						// Physically deletes the Add-tagged rows, and the returned row count, not
						// the id count, is added to _Count.
						var _DeleteCount = GoldenzoneIdeaQueries.DeleteIdeasByIds(_Index, _AddIds);
						// The shared ProgressText object is used as the lock guarding the += on
						// _Count.
						lock (BSEMSeniorGoldenzone.ProgressText)
						{
							_Count += _DeleteCount;
						}
						// Runs after the main delete so the idea-list entries and tags of the same
						// ids are removed too.
						BSEMIdeaList.Delete(_Index, _AddIds);
						BTag.DeleteTag(_Index, _AddIds, ELocalMateriayType.SEMSeniorGoldenZone, true, null);
					}
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					if (_NotAddIds != null && _NotAddIds.Count > 0)
					{
						// Sets the editor tag of the remaining rows; the returned count is what is
						// added to _Count.
						var _Count2 = GoldenzoneIdeaQueries.UpdateEditorTagByIds(_Index, _NotAddIds);
						lock (BSEMSeniorGoldenzone.ProgressText)
						{
							_Count += _Count2;
						}
						// Fewer updated rows than ids is only logged; the tag insert below still
						// runs for every collected parameter.
						if (_NotAddIds != null && _Count2 < _NotAddIds.Count)
						{
							AppLogger.Logger.Error(LocalLanguageHelper.SQLRecordsError);
						}
						BTag.InsertTag(_Index, _Parameters);
					}
				}
				catch (Exception aex)
				{
					AppLogger.Logger.Error(LocalLanguageHelper.DeleteFailure, aex);
				}
			}
		}

		/// <summary>
		/// 添加 搜索推广-极速版设置 创意 根据IdeaId
		/// </summary>
		private sealed class IdeaAddWorker
		{
			public Progress aProgress;
			public long AccountId;
			public int _SuccessCount;
			public List<SqlColumn> _NeedColumns;
			public DBIndex _Index;

			/// <summary>
			/// For each source row, takes a new temporary id for the account from AddMaterialID and
			/// queues the commands built by IdeaDeleteAdd. After all commands have run it saves the
			/// id state with SetUUID, then deletes the source rows. When ids is null or empty, no
			/// where clause is set and the select is not filtered by id.
			/// </summary>
			internal void AddIdeas(List<long> ids)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				//根据ID获取数据
				var _Select = GoldenzoneIdeaQueries.SelectJoinedIdeas(_NeedColumns);
				if (ids != null && ids.Count > 0)
				{
					_Select.WhereBuilder = SEMSeniorGoldenzoneEditor.IdeaId == ids.ToArray();
				}
				var _DataReader = _Select.ExecuteDataReader(_Index);

				List<Command> _CommandList = new List<Command>();
				foreach (var item in _DataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					long aTempId = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.Idea);
					string aTitle = (string)item[SEMSeniorGoldenzoneEditor.Title];

					BCommandHelper.IdeaDeleteAdd(_CommandList, aTempId, item, GoldenzoneIdeaQueries.InsertIdeaRow, GoldenzoneIdeaQueries.InsertTagRow, aTitle);
					// Counts rows queued for insertion, not commands confirmed by the database.
					Interlocked.Increment(ref _SuccessCount);
					// Flushes in chunks and passes the command count divided by three (integer
					// division: 301 commands pass 100); the Clear afterwards stops the same
					// commands from running twice.
					if (_CommandList.Count > AppConfig.LargeTaskCount)
					{
						//执行Sql语句
						BCommandHelper.ExCommand(_Index, _CommandList, aProgress, BSEMSeniorGoldenzone.ProgressText, _CommandList.Count / 3);
						_CommandList.Clear();
					}
				}
				//执行Sql语句
				BCommandHelper.ExCommand(_Index, _CommandList, aProgress, BSEMSeniorGoldenzone.ProgressText, _CommandList.Count / 3);
				// A cancel inside the loop returns before the final flush, so queued commands are
				// not run and SetUUID is not reached.
				AddMaterialID.SetUUID(AccountId);
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				// The source rows are deleted only when no cancel happened after the inserts ran.
				BSEMSeniorGoldenzone.DeleteSeniorGoldenzone(AccountId, ids, null);
			}
		}

		/// <summary>
		/// 修改 搜索推广-极速版设置 创意 根据IdeaId
		/// </summary>
		private sealed class IdeaEditWorker
		{
			public Progress aProgress;
			public Column aColumn;
			public object aValue;
			public DBIndex _Index;
			public ValidResult _Valid;
			public int _SuccessCount;

			/// <summary>
			/// Sets aColumn to aValue on each selected row whose current value differs, merges
			/// _Valid into the row's local-status JSON for that column, and queues an update plus
			/// tag commands through IdeaEdit.
			/// </summary>
			internal void EditIdeas(List<long> ids)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				//需要用到的字段
				var _Select = BSEMSeniorGoldenzone.BuildEditorSelect(aColumn, ids);
				var _DataReader = _Select.ExecuteDataReader(_Index);

				List<Command> _Commands = new List<Command>();
				foreach (var item in _DataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					object aOldValue = item[aColumn];
					// A row is skipped as unchanged only when both the old and the new value are
					// non-null and CheckValue returns true; a null on either side always leads to
					// an update.
					if (aOldValue != null && aValue != null && BTag.CheckValue(aColumn, aOldValue, aValue))
					{
						//未修改时
						BCommandHelper.ReportProgress(aProgress, 1, BSEMSeniorGoldenzone.CommandTag);
						continue;
					}
					var _LocalStatusModel = MyJson.Deserialize<List<LocalStatusModel>>((string)item[SEMSeniorGoldenzoneEditor.LocalStatus]);
					// Returns the local-status JSON with the validation result recorded under this
					// column's name; that JSON goes into both the update parameters and the tag
					// commands.
					string _LocalStatusModelJson = BSEMSeniorGoldenzone.UpdateValidationStatus(_Valid, _LocalStatusModel, aColumn.Name);

					Command _Command = SEMSeniorGoldenzoneEditor.Update();
					_Command.Parameters = new Parameters[] { BSEMSeniorGoldenzone.BuildEditorParameters(aColumn, aValue, (int)item[SEMSeniorGoldenzoneEditor.EditorTag], _LocalStatusModelJson, null) };
					_Command.WhereBuilder = SEMSeniorGoldenzoneEditor.IdeaId == (string)item[IdeaList.IdeaId];

					int nEditorTag = (int)item[SEMSeniorGoldenzoneEditor.EditorTag];
					// A stored tag of 0 is passed to IdeaEdit as 2; the update parameters built
					// above still get the original stored value.
					if (nEditorTag == 0)
					{
						nEditorTag = 2;
					}

					BCommandHelper.IdeaEdit(_Commands, _Command, (long)item[IdeaList.IdeaId], item, (ETagType)nEditorTag, _LocalStatusModelJson, GoldenzoneIdeaQueries.InsertTagRow);
					if (_Commands.Count > AppConfig.LargeTaskCount)
					{
						//执行Sql语句
						BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorGoldenzone.CommandTag, _Commands.Count / 2);
						// Adds half the command count to the success total (integer division: 201
						// commands add 100).
						_SuccessCount += _Commands.Count / 2;
						_Commands.Clear();
					}
				}
				//执行Sql语句
				BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorGoldenzone.CommandTag, _Commands.Count / 2);
				// Also runs when the list is empty, in which case nothing is added to the total.
				_SuccessCount += _Commands.Count / 2;
			}
		}

		/// <summary>
		/// 词包通用编辑
		/// </summary>
		private sealed class WordCommonEditWorker
		{
			public Progress aProgress;
			public long AccountId;
			public DBIndex _Index;
			public WordCommonEditModel wordCommonEditModel;
			public ConcurrentBag<long> _ParentIds;

			/// <summary>
			/// For each selected row, ApplyCommonEdit fills the parameter array and returns false
			/// when the row should be left alone. The plan id of every changed row goes into
			/// _ParentIds. With NeedBackup set, the change is written through BuildInsertCommands;
			/// otherwise the row is updated in place through IdeaWordEdit.
			/// </summary>
			internal void EditWordCommon(List<long> list)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				var _AllColumn = new List<SqlColumn>();
				// Reads the base and editor columns together because the later calls use plan,
				// group, title, local status and editor tag from the same row.
				_AllColumn.AddRange(BSEMSeniorGoldenzone.baseColumns);
				_AllColumn.AddRange(BSEMSeniorGoldenzone.editorSelectColumns);
				var _DataReader = GoldenzoneIdeaQueries.SelectIdeas(_Index, _AllColumn.ToArray(), SEMSeniorGoldenzoneEditor.IdeaId == list.ToArray());
				List<Command> _Commands = new List<Command>();
				foreach (var _DataReaderItem in _DataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					ParameterArray _ParameterArray = new ParameterArray();
					string _LocalStatus = (string)_DataReaderItem[SEMSeniorGoldenzoneEditor.LocalStatus];
					if (BSEMSeniorGoldenzone.ApplyCommonEdit(AccountId, _LocalStatus, _DataReaderItem, wordCommonEditModel, ref _ParameterArray) == false)
					{
						continue;
					}
					long _PlanId = (long)_DataReaderItem[IdeaList.PlanId];
					long _GroupId = (long)_DataReaderItem[IdeaList.GroupId];
					// Added before the commands run, so a plan id is recorded even if a later
					// flush is cancelled.
					_ParentIds.Add(_PlanId);
					string _Title = BSEMSeniorGoldenzone.GetColumnParameterValue((string)_DataReaderItem[SEMSeniorGoldenzoneEditor.Title], _ParameterArray, IdeaList.Title);
					string _OrginalTitle = "";
					string _LocalSatusJson = BSEMSeniorGoldenzone.FindParameterValue(_LocalStatus, _ParameterArray);
					if (wordCommonEditModel.NeedBackup)
					{
						BSEMSeniorGoldenzone.BuildInsertCommands(AccountId, _Commands, _ParameterArray, _DataReaderItem, _Title, _OrginalTitle, _LocalSatusJson);
					}
					else
					{
						ETagType aEtagType = (ETagType)(int)_DataReaderItem[SEMSeniorGoldenzoneEditor.EditorTag];
						// Only a Normal row is promoted to Update, both in the parameters and in
						// the tag passed on; rows with any other tag keep their stored tag.
						if ((int)_DataReaderItem[SEMSeniorGoldenzoneEditor.EditorTag] == (int)ETagType.Normal)
						{
							_ParameterArray.Add(SEMSeniorGoldenzoneEditor.EditorTag, (int)ETagType.Update, false);
							aEtagType = ETagType.Update;
						}
						string aChangeContent = (string)_DataReaderItem[SEMSeniorGoldenzoneEditor.Title];
						BCommandHelper.IdeaWordEdit(_Commands, (long)_DataReaderItem[SEMSeniorGoldenzoneEditor.IdeaId], _DataReaderItem, _ParameterArray, aEtagType, _LocalSatusJson, GoldenzoneIdeaQueries.UpdateIdeaById, GoldenzoneIdeaQueries.InsertTagRow, aChangeContent);
					}
					// Same chunked flush as the other workers; the progress amount is the command
					// count divided by three.
					if (_Commands.Count > AppConfig.LargeTaskCount)
					{
						//执行Sql语句
						BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorGoldenzone.CommandTag, _Commands.Count / 3);
						_Commands.Clear();
					}
				}
				//执行Sql语句
				BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorGoldenzone.CommandTag, _Commands.Count / 3);
			}
		}

		/// <summary>
		/// 词包删除
		/// </summary>
		private sealed class WordDeleteEditWorker
		{
			public Progress aProgress;
			public long AccountId;
			public DBIndex _Index;
			public WordDeleteEditModel wordDeleteEditModel;
			public ConcurrentBag<long> _ParentIds;

			/// <summary>
			/// Same flow as the common edit, except that ApplyDeleteEdit, which takes no account
			/// id, decides which rows change and what the parameters hold.
			/// </summary>
			internal void DeleteWords(List<long> list)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				var _AllColumn = new List<SqlColumn>();
				_AllColumn.AddRange(BSEMSeniorGoldenzone.baseColumns);
				_AllColumn.AddRange(BSEMSeniorGoldenzone.editorSelectColumns);
				var _DataReader = GoldenzoneIdeaQueries.SelectIdeas(_Index, _AllColumn.ToArray(), SEMSeniorGoldenzoneEditor.IdeaId == list.ToArray());
				List<Command> _Commands = new List<Command>();
				foreach (var _DataReaderItem in _DataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					ParameterArray _ParameterArray = new ParameterArray();
					string _LocalStatus = (string)_DataReaderItem[SEMSeniorGoldenzoneEditor.LocalStatus];
					if (BSEMSeniorGoldenzone.ApplyDeleteEdit(_LocalStatus, _DataReaderItem, wordDeleteEditModel, ref _ParameterArray) == false)
					{
						continue;
					}
					long _PlanId = (long)_DataReaderItem[IdeaList.PlanId];
					long _GroupId = (long)_DataReaderItem[IdeaList.GroupId];
					_ParentIds.Add(_PlanId);
					string _Title = BSEMSeniorGoldenzone.GetColumnParameterValue((string)_DataReaderItem[SEMSeniorGoldenzoneEditor.Title], _ParameterArray, IdeaList.Title);
					string _OrginalTitle = "";
					string _LocalSatusJson = BSEMSeniorGoldenzone.FindParameterValue(_LocalStatus, _ParameterArray);
					if (wordDeleteEditModel.NeedBackup)
					{
						BSEMSeniorGoldenzone.BuildInsertCommands(AccountId, _Commands, _ParameterArray, _DataReaderItem, _Title, _OrginalTitle, _LocalSatusJson);
					}
					else
					{
						ETagType aEtagType = (ETagType)(int)_DataReaderItem[SEMSeniorGoldenzoneEditor.EditorTag];
						// As in the common edit, only a row with the Normal tag is switched to
						// Update before IdeaWordEdit is called.
						if ((int)_DataReaderItem[SEMSeniorGoldenzoneEditor.EditorTag] == (int)ETagType.Normal)
						{
							_ParameterArray.Add(SEMSeniorGoldenzoneEditor.EditorTag, (int)ETagType.Update, false);
							aEtagType = ETagType.Update;
						}
						string aChangeContent = (string)_DataReaderItem[SEMSeniorGoldenzoneEditor.Title];
						BCommandHelper.IdeaWordEdit(_Commands, (long)_DataReaderItem[SEMSeniorGoldenzoneEditor.IdeaId], _DataReaderItem, _ParameterArray, aEtagType, _LocalSatusJson, GoldenzoneIdeaQueries.UpdateIdeaById, GoldenzoneIdeaQueries.InsertTagRow, aChangeContent);
					}
					if (_Commands.Count > AppConfig.LargeTaskCount)
					{
						//执行Sql语句
						BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorGoldenzone.CommandTag, _Commands.Count / 3);
						_Commands.Clear();
					}
				}
				//执行Sql语句
				BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorGoldenzone.CommandTag, _Commands.Count / 3);
			}
		}

		/// <summary>
		/// 词包筛选替换
		/// </summary>
		private sealed class WordReplaceEditWorker
		{
			public Progress aProgress;
			public long AccountId;
			public DBIndex _Index;
			public WordReplaceEditModel wordReplaceEditModel;
			public Regex _Regex;
			public ConcurrentBag<long> _ParentIds;

			/// <summary>
			/// Same flow again, with ApplyReplaceEdit using the given _Regex to choose and change
			/// rows; the same Regex instance is used for every row of the batch.
			/// </summary>
			internal void ReplaceWords(List<long> list)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				var _AllColumn = new List<SqlColumn>();
				_AllColumn.AddRange(BSEMSeniorGoldenzone.baseColumns);
				_AllColumn.AddRange(BSEMSeniorGoldenzone.editorSelectColumns);
				var _DataReader = GoldenzoneIdeaQueries.SelectIdeas(_Index, _AllColumn.ToArray(), SEMSeniorGoldenzoneEditor.IdeaId == list.ToArray());
				List<Command> _Commands = new List<Command>();
				foreach (var _DataReaderItem in _DataReader.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					ParameterArray _ParameterArray = new ParameterArray();
					string _LocalStatus = (string)_DataReaderItem[SEMSeniorGoldenzoneEditor.LocalStatus];
					if (BSEMSeniorGoldenzone.ApplyReplaceEdit(AccountId, _LocalStatus, _DataReaderItem, wordReplaceEditModel, _Regex, ref _ParameterArray) == false)
					{
						continue;
					}
					long _PlanId = (long)_DataReaderItem[IdeaList.PlanId];
					long _GroupId = (long)_DataReaderItem[IdeaList.GroupId];
					_ParentIds.Add(_PlanId);
					string _Title = BSEMSeniorGoldenzone.GetColumnParameterValue((string)_DataReaderItem[SEMSeniorGoldenzoneEditor.Title], _ParameterArray, IdeaList.Title);
					string _OrginalTitle = "";
					// Reads the local status straight from the row again; the value is the same
					// string held in _LocalStatus.
					string _LocalSatusJson = BSEMSeniorGoldenzone.FindParameterValue((string)_DataReaderItem[SEMSeniorGoldenzoneEditor.LocalStatus], _ParameterArray);
					if (wordReplaceEditModel.NeedBackup)
					{
						BSEMSeniorGoldenzone.BuildInsertCommands(AccountId, _Commands, _ParameterArray, _DataReaderItem, _Title, _OrginalTitle, _LocalSatusJson);
					}
					else
					{
						ETagType aEtagType = (ETagType)(int)_DataReaderItem[SEMSeniorGoldenzoneEditor.EditorTag];
						if ((int)_DataReaderItem[SEMSeniorGoldenzoneEditor.EditorTag] == (int)ETagType.Normal)
						{
							_ParameterArray.Add(SEMSeniorGoldenzoneEditor.EditorTag, (int)ETagType.Update, false);
							aEtagType = ETagType.Update;
						}
						string aChangeContent = (string)_DataReaderItem[SEMSeniorGoldenzoneEditor.Title];
						BCommandHelper.IdeaWordEdit(_Commands, (long)_DataReaderItem[SEMSeniorGoldenzoneEditor.IdeaId], _DataReaderItem, _ParameterArray, aEtagType, _LocalSatusJson, GoldenzoneIdeaQueries.UpdateIdeaById, GoldenzoneIdeaQueries.InsertTagRow, aChangeContent);
					}
					if (_Commands.Count > AppConfig.LargeTaskCount)
					{
						//执行Sql语句
						BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorGoldenzone.CommandTag, _Commands.Count / 3);
						_Commands.Clear();
					}
				}
				//执行Sql语句
				BCommandHelper.ExCommand(_Index, _Commands, aProgress, BSEMSeniorGoldenzone.CommandTag, _Commands.Count / 3);
			}
		}

		/// <summary>
		/// 词包插入
		/// </summary>
		private sealed partial class WordEditContext
		{
			/// <summary>
			/// Holds the settings for word-package insertion: the progress handle, the account, the
			/// database index, the insert model and the bag that collects plan ids, in the same
			/// shape as the other word-package workers.
			/// </summary>
			public Progress aProgress;
			public long AccountId;
			public DBIndex _Index;
			public WordInsertEditModel wordInsertEditModel;
			public ConcurrentBag<long> _ParentIds;
		}
	}
}
