/*
 * Runs batch operations on senior image-text ideas of an account: adding them under plan and group
 * ids, reading single values or rows, copying rows as tab-separated text, deleting, re-adding
 * under another plan, and bulk field, word and URL edits. Each database operation first maps the
 * account id to a database index with DBKeyHelper. Bulk operations split the id list into chunks
 * of AppConfig.TaskCount, store the shared inputs in a per-call context object and run one of its
 * methods on each chunk with Parallel.ForEach. Queued commands are run whenever their count passes
 * AppConfig.LargeTaskCount, and once more at the end. The batch operations catch exceptions, log
 * them and return false, zero or a partial result instead of rethrowing.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;

using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using SemAtlasEditing;

namespace Prilarix.HuiChuan.Bll {
	using HuiChuan = Prilarix.Data.V3.HuiChuan;

	/// <summary>
	/// 高级图文
	/// </summary>
	public partial class BSEMSeniorAtlas {

		#region Get
		/// <summary>
		/// Creates one new idea for every group id listed under every plan key, all sharing the
		/// column values in aColumnDic, and returns whether the summed IdeaAdd results equal the
		/// number of ideas queued; for example, three groups whose IdeaAdd calls return 1, 1 and 0
		/// give 2 against 3, so the result is false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Progress _Progress) {
			try {
				int count = 0;
				// Validation runs once for the whole column set, and its status string is stored
				// on every inserted row and passed to IdeaAdd.
				string localstate = SEMSeniorAtlasValid.ValidColumns(aColumnDic, AccId);
				var dbIndex = DBKeyHelper.GetDBIndex(AccId);
				var iJCount = 0;
				// The column parameters are built once and copied into a fresh list for each idea,
				// so the per-idea id, tag, state and status parameters never leak into the next
				// idea.
				var colParam = GetPassColumnsPar(aColumnDic);
				List<Command> commands = [];
				foreach (var planid in aParent.Keys) {
					foreach (var groupid in aParent[planid]) {
						// Each group gets its own new idea id from AddMaterialID.
						var ideaid = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
						List<Parameter> para = [];
						foreach (var item in colParam.ToArray()) {
							para.Add(item);
						}
						if (para != null && para.Count > 0) {
							para.Add(HuiChuan.SEMSeniorAtlasEditor.IdeaId == ideaid);
							para.Add(HuiChuan.SEMSeniorAtlasEditor.EditorTag == (short)1);
							para.Add(HuiChuan.SEMSeniorAtlasEditor.State == BTag.GetEffectStatus(ELocalMateriayType.Idea));
							para.Add(HuiChuan.SEMSeniorAtlasEditor.LocalStatus == localstate);

							var command = HuiChuan.SEMSeniorAtlasEditor.Insert(para.ToArray());
							var title = "";
							var getCopalFlag = false;
							var getCtitleFlag = false;
							// Scans the input columns for the title, stopping once both the title
							// and the description column have been seen.
							foreach (var item in aColumnDic) {
								if (item.Key.Column.Name == HuiChuan.SEMSeniorAtlasEditor.Title.Name) {
									title = item.Value.ToString();
									getCtitleFlag = true;
								}
								if (item.Key.Column.Name == HuiChuan.SEMSeniorAtlasEditor.Desctext.Name) {
									var desc = item.Value.ToString();
									getCopalFlag = true;
								}
								if (getCopalFlag && getCtitleFlag) {
									break;
								}
							}
							int iNum = BCommandHelper.IdeaAdd(commands, ideaid, planid, groupid, ETemplateType.SEMSeniorAtlas, title, localstate, command, SemAtlasEditorQueries.BuildTagInsert);
							// Commands are run in batches to keep the queue bounded; the fifth
							// argument is a third of the queued count, so 30 queued commands pass
							// 10.
							if (commands.Count > AppConfig.LargeTaskCount) {
								BCommandHelper.ExCommand(dbIndex, commands, _Progress, ProgressTitle, commands.Count / 3);
								commands.Clear();
							}
							count += iNum;
							iJCount++;
						}
					}
				}
				// Runs whatever is left after the loops.
				BCommandHelper.ExCommand(dbIndex, commands, _Progress, ProgressTitle, commands.Count / 3);
				return count == iJCount;
			} catch (Exception ex) {
				AppLogger.Logger.Error(nameof(AddNew), ex);
				return false;
			}
		}

		/// <summary>
		/// Turns each column and value pair into parameters through BTag.GetParameter, which adds
		/// to passPar by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static ParameterArray GetPassColumnsPar(Dictionary<SqlColumn, object> aColumnDic) {

			ParameterArray passPar = new ParameterArray();
			foreach (var item in aColumnDic) {
				BTag.GetParameter(item.Key.Column, item.Value, ref passPar, false);
			}
			return passPar;
		}

		/// <summary>
		/// 获取单个信息
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object GetSEMSeniorAtlas(int plat, long accId, long SEMSeniorAtlasId, SqlColumn column) {
			// An account id of zero yields null without touching the database.
			if (accId == 0) {
				return null;
			}
			var dbIndex = DBKeyHelper.GetDBIndex(accId);
			var select = HuiChuan.SEMSeniorAtlas.Select(column);
			select.WhereBuilder = HuiChuan.SEMSeniorAtlas.IdeaId == SEMSeniorAtlasId;
			var obj = select.ExecuteScalar(dbIndex);
			// A database null is returned as a plain null, so callers only check for null.
			if (obj == DBNull.Value) {
				return null;
			}
			return obj;

		}
		/// <summary>
		/// 选定选中节点的子视图
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReaderItem? GetSelectedItem(long aAccId, long aId) {
			// Returns the editor row for the idea id, or null when there is none; the nullable
			// cast makes FirstOrDefault return null instead of a default struct.
			var dbIndex = DBKeyHelper.GetDBIndex(aAccId);

			var ccc = HuiChuan.SEMSeniorAtlasEditor.Select();
			ccc.WhereBuilder = HuiChuan.SEMSeniorAtlasEditor.IdeaId == aId;
			var item = ccc.ExecuteDataReader(dbIndex).Read()?.Select(x => (DataReaderItem?)x).FirstOrDefault();
			return item;
		}



		/// <summary>
		/// 高级图文复制
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static StringBuilder Copy(long acc, List<long> list, Progress aProgress) {
			// Builds one line per editor row, starting with the account name, then each
			// mCopyColumn value in order, each followed by a tab.
			StringBuilder _Sb = new StringBuilder();
			try {
				// A cancel before the query returns the empty builder, while a cancel during
				// reading returns null.
				if (aProgress != null && aProgress.IsCancel) {
					return _Sb;
				}
				var dbIndex = DBKeyHelper.GetDBIndex(acc);
				var ccc = HuiChuan.SEMSeniorAtlasEditor.Select(mCopyColumn.ToArray());
				ccc.WhereBuilder = HuiChuan.SEMSeniorAtlasEditor.IdeaId == list.ToArray();
				var reader = ccc.ExecuteDataReader(dbIndex);
				// AccName is null when the account is not in AppConfig.AccountList, and then the
				// line starts with just the tab.
				var AccName = AppConfig.AccountList.Find(x => x.AccId == acc)?.AName;
				foreach (var item in reader.Read()) {
					if (aProgress != null && aProgress.IsCancel) {
						return null;
					}

					BCommandHelper.ReportProgress(aProgress, 1, CopyProgressText);
					_Sb.AppendLine();
					_Sb.Append(AccName);
					_Sb.Append("\t");
					foreach (var col in mCopyColumn) {
						_Sb.Append(GetColumnText(col, item));
						_Sb.Append("\t");
					}
				}

				return _Sb;
			} catch (Exception ex) {
				AppLogger.Logger.Error(nameof(Copy), ex);
				return _Sb;
			}
		}

		/// <summary>
		/// A column named tag in any letter case is shown through CommonTypeManager.GetPauseDesc;
		/// other columns use their raw value as text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetColumnText(SqlColumn a, DataReaderItem b) {
			if (a.Name.ToLower() == "tag") {
				return CommonTypeManager.GetPauseDesc(b[a.Name]);
			}
			return b[a.Name].ToString();
		}

		/// <summary>
		/// 删除SEM图文集
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int DeleteSEMSeniorAtlas(long acc, List<long> list, Progress aProgress = null) {
			// The context carries the shared database index, column list, progress and the running
			// count that each chunk adds to.
			DeleteContext context = new DeleteContext();
			context.aProgress = aProgress;
			context._Count = 0;
			try {
				if (context.aProgress != null && context.aProgress.IsCancel) {
					return context._Count;
				}
				context._Index = DBKeyHelper.GetDBIndex(acc);
				// EditorTag, IdeaId, LocalStatus and RepeatTag come first, followed by the editor
				// columns, as the columns each chunk reads before changing tags.
				context._NeedColumn = [
					HuiChuan.SEMSeniorAtlasEditor.EditorTag,
					HuiChuan.SEMSeniorAtlasEditor.IdeaId,
					HuiChuan.SEMSeniorAtlasEditor.LocalStatus,
					HuiChuan.SEMSeniorAtlasEditor.RepeatTag
				];
				context._NeedColumn.AddRange(EditorColumns);
				// Each chunk of at most AppConfig.TaskCount ids is handled by ApplyTagChanges; the
				// return value is whatever count the chunks have added, even after an exception.
				Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), context.ApplyTagChanges);
				return context._Count;
			} catch (Exception ex) {
				AppLogger.Logger.Error(nameof(DeleteSEMSeniorAtlas), ex);
				return context._Count;
			}
		}

		/// <summary>
		/// 删除并重新拉取SEM图文
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int DeleteReAddSEMSeniorAtlas(long acc, List<long> list, Progress aProgress) {
			// Each chunk is handled by CopyIdeas, reading the base and editor columns, and the
			// successes are counted in the context.
			DeleteReAddContext context = new DeleteReAddContext();
			context.aProgress = aProgress;
			context.AccountId = acc;
			context._SuccessCount = 0;
			try {
				if (context.aProgress != null && context.aProgress.IsCancel) {
					return context._SuccessCount;
				}
				List<List<long>> _SplitList = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
				context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
				context._NeedColumns = [];
				context._NeedColumns.AddRange(BaseColumns2);
				context._NeedColumns.AddRange(EditorColumns);
				Parallel.ForEach(_SplitList, context.CopyIdeas);
				return context._SuccessCount;
			} catch (Exception ex) {
				AppLogger.Logger.Error(nameof(DeleteReAddSEMSeniorAtlas), ex);
				return context._SuccessCount;
			}
		}

		#endregion

		#region Update

		/// <summary>
		/// Moves every senior image-text idea of planId to targetPlanId and targetGroupId by
		/// inserting a copy under a new id and then deleting the originals by their old ids.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReAddIdeasByPlan(long accId, long planId, long targetPlanId, long targetGroupId, Progress aProgress) {
			try {
				if (aProgress is not null && aProgress.IsCancel) {
					return;
				}
				var index = DBKeyHelper.GetDBIndex(accId);
				List<SqlColumn> list = [];
				list.AddRange(BaseColumns2);
				list.AddRange(EditorColumns);
				Command select = HuiChuan.IdeaList.Select([.. list]);
				// The inner join limits the plan's idea list to ideas that have an editor row, and
				// supplies the editor values copied into the new idea.
				select.InnerJoin(HuiChuan.SEMSeniorAtlasEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorAtlasEditor.IdeaId));
				select.WhereBuilder = HuiChuan.IdeaList.PlanId == planId;
				List<long> _DelId = [];
				DataReader reader = select.ExecuteDataReader(index);
				List<Command> _Commands = [];
				foreach (DataReaderItem item in reader.Read()) {
					if (aProgress is not null && aProgress.IsCancel) {
						return;
					}
					// Old ids are collected for the delete at the end; each copy gets its own new
					// id.
					_DelId.Add((long)item[HuiChuan.SEMSeniorAtlasEditor.IdeaId]);
					var _OId = AddMaterialID.GetAddID(accId, ELocalMateriayType.Idea);
					var title = (string)item[HuiChuan.SEMSeniorAtlasEditor.Title];
					BCommandHelper.IdeaDeleteAddByParent(_Commands, _OId, targetPlanId, targetGroupId, item, SemAtlasEditorQueries.BuildEditorIdeaInsert, SemAtlasEditorQueries.BuildTagInsert, title, 10146);
					if (_Commands.Count > AppConfig.LargeTaskCount) {
						BCommandHelper.ExCommandNoProgress(index, _Commands);
						_Commands.Clear();
					}
				}
				// Inserts run before the delete, so an exception while inserting lands in the
				// catch below with the originals still in place.
				BCommandHelper.ExCommandNoProgress(index, _Commands);
				AddMaterialID.SetUUID(accId);
				// A cancel here keeps both the new copies and the originals.
				if (aProgress is not null && aProgress.IsCancel) {
					return;
				}
				// Deletes the originals without a progress object.
				DeleteSEMSeniorAtlas(accId, _DelId);
			} catch (Exception ex) {
				AppLogger.Logger.Error(nameof(ReAddIdeasByPlan), ex);
			}
		}

		/// <summary>
		/// 修改字段值
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Progress aProgress) {
			// Validates the column and value once for the account, then applies them to each chunk
			// through UpdateLocalStatus with the shared validation result.
			ColumnUpdateContext context = new ColumnUpdateContext();
			context.aProgress = aProgress;
			context.aColumn = aColumn;
			context.aValue = aValue;
			try {
				if (context.aProgress != null && context.aProgress.IsCancel) {
					return 0;
				}
				context._Valid = SEMSeniorAtlasValid.ValidColumn(context.aColumn, context.aValue, accId);
				context._Index = DBKeyHelper.GetDBIndex(accId);
				List<List<long>> _SplitList = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
				context._SuccessCount = 0;
				Parallel.ForEach(_SplitList, context.UpdateLocalStatus);
				// A cancel during the chunks returns 0 even if some chunks were already written.
				if (context.aProgress != null && context.aProgress.IsCancel) {
					return 0;
				}
				return context._SuccessCount;
			} catch (Exception ex) {
				AppLogger.Logger.Error(nameof(UpdataEditor), ex);
				return 0;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode) {
			// Applies a common word edit to each chunk of ids, at most four chunks at a time; plan
			// ids of edited ideas gather in the concurrent bag.
			WordEditCommonContext context = new WordEditCommonContext();
			context.aProgress = aProgress;
			context.AccountId = acc;
			try {
				// A model of any other type leaves the field null, so reading its Columns throws
				// into the catch and nothing is edited.
				context.wordCommonEditModel = aEditMode as WordCommonEditModel;
				if (context.aProgress != null && context.aProgress.IsCancel) {
					return;
				}

				_ = MergeColumns(context.wordCommonEditModel.Columns);
				context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
				List<List<long>> _SplitList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
				context._ParentIds = new ConcurrentBag<long>();
				Parallel.ForEach(_SplitList, new ParallelOptions { MaxDegreeOfParallelism = 4 }, context.InsertWords);

			} catch (Exception ex) {
				AppLogger.Logger.Error(nameof(WordEditCommon), ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode) {
			// Same flow as WordEditCommon, but each chunk runs DeleteWords with a
			// WordDeleteEditModel.
			WordDeleteContext context = new WordDeleteContext();
			context.aProgress = aProgress;
			context.AccountId = acc;
			try {
				context.wordDeleteEditModel = aEditMode as WordDeleteEditModel;
				if (context.aProgress != null && context.aProgress.IsCancel) {
					return;
				}

				_ = MergeColumns(context.wordDeleteEditModel.Columns);
				context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
				List<List<long>> _SplitList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
				context._ParentIds = new ConcurrentBag<long>();
				Parallel.ForEach(_SplitList, new ParallelOptions { MaxDegreeOfParallelism = 4 }, context.DeleteWords);

			} catch (Exception ex) {
				AppLogger.Logger.Error(nameof(WordEditDelete), ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode) {
			// Same flow as WordEditCommon, but the search regex is built once from FindString and
			// ROpt and shared by every ReplaceWords call.
			WordEditReplaceContext context = new WordEditReplaceContext();
			context.aProgress = aProgress;
			context.AccountId = acc;
			try {
				context.wordReplaceEditModel = aEditMode as WordReplaceEditModel;
				if (context.aProgress != null && context.aProgress.IsCancel) {
					return;
				}

				_ = MergeColumns(context.wordReplaceEditModel.Columns);
				context._Regex = WordEditHelper.GetWordEditRegex(context.wordReplaceEditModel.FindString, context.wordReplaceEditModel.ROpt);
				context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
				List<List<long>> _SplitList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
				context._ParentIds = new ConcurrentBag<long>();
				Parallel.ForEach(_SplitList, new ParallelOptions { MaxDegreeOfParallelism = 4 }, context.ReplaceWords);
			} catch (Exception ex) {
				AppLogger.Logger.Error(nameof(WordEditReplace), ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode) {
			// Same flow as WordEditCommon, but each chunk runs ProcessWordEdits with a
			// WordInsertEditModel.
			WordEditBaseContext context = new WordEditBaseContext();
			context.aProgress = aProgress;
			context.AccountId = acc;
			try {
				context.wordInsertEditModel = aEditMode as WordInsertEditModel;
				if (context.aProgress != null && context.aProgress.IsCancel) {
					return;
				}

				_ = MergeColumns(context.wordInsertEditModel.Columns);
				context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
				List<List<long>> _SplitList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
				context._ParentIds = new ConcurrentBag<long>();
				Parallel.ForEach(_SplitList, new ParallelOptions { MaxDegreeOfParallelism = 4 }, context.ProcessWordEdits);

			} catch (Exception ex) {
				AppLogger.Logger.Error(nameof(WordEditInsert), ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel) {
			// Unlike the word edits, the merged column list is kept in the context as the exact
			// column set each chunk reads.
			UrlEditContext context = new UrlEditContext();
			context.aProgress = aProgress;
			context.AccountId = acc;
			context.aModel = aModel;
			try {
				if (context.aProgress != null && context.aProgress.IsCancel) {
					return;
				}
				context._Columns = MergeColumns(context.aModel.Columns);
				context._Index = DBKeyHelper.GetDBIndex(context.AccountId);
				List<List<long>> _SplitList = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
				context._ParentIds = new ConcurrentBag<long>();
				Parallel.ForEach(_SplitList, new ParallelOptions { MaxDegreeOfParallelism = 4 }, context.ProcessUrlEdits);
			} catch (Exception ex) {
				AppLogger.Logger.Error(nameof(UrlEdit), ex);
			}
		}
		#endregion

		#region SetValue
		/// <summary>
		/// BaseColumns2 and EditorColumns are joined to form the read columns for re-adding and for
		/// insert word edits.
		/// </summary>
		private static List<SqlColumn> BaseColumns2;
		private static List<SqlColumn> ExtraColumns;
		private static List<SqlColumn> EditorColumns;

		/// <summary>
		/// Sets which columns Copy writes and their order in each tab-separated line.
		/// </summary>
		public static List<SqlColumn> mCopyColumn;

		private static List<SqlColumn> BaseColumns;
		#endregion

		#region Head
		/// <summary>
		/// ProgressTitle labels AddNew batches, CopyProgressText labels Copy rows, and CommandTag
		/// labels the edit batches in the contexts.
		/// </summary>
		private static string ProgressTitle;
		private static string CopyProgressText;
		private static string PendingMessage;
		private static string CommandTag;
		private static string ExportSeparator;
		private static string CommandTitle;
		#endregion

		#region GetColumns
		public static readonly Dictionary<string, SqlColumn> DisplayColumn;
		public static List<SqlColumn> ColumnsReportDetails;

		private static SqlColumn[] DefaultColumns;
		public static readonly Dictionary<string, SqlColumn> ExportColumn;
		#endregion

		// The loop bodies of WordEditInsert and UrlEdit, run per chunk of ids; they follow the word and URL
		// edits of the other contexts (BSEMSeniorAtlas.EditWorkers) and EditIdeaUrl (BSEMSeniorAtlas.Workbench).
		private sealed partial class WordEditBaseContext {
			/// <summary>
			/// Reads the base and editor columns of the chunk's ideas, applies the insert edit to
			/// each, and queues either backup insert commands or an in-place update.
			/// </summary>
			internal void ProcessWordEdits(List<long> ids) {
				if (aProgress != null && aProgress.IsCancel) {
					return;
				}
				List<SqlColumn> columns = new List<SqlColumn>();
				columns.AddRange(BaseColumns2);
				columns.AddRange(EditorColumns);
				DataReader reader = SemAtlasEditorQueries.ReadEditorIdeas(_Index, columns.ToArray(), HuiChuan.SEMSeniorAtlasEditor.IdeaId == ids.ToArray());
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem item in reader.Read()) {
					if (aProgress != null && aProgress.IsCancel) {
						return;
					}
					ParameterArray parameters = new ParameterArray();
					string localStatus = (string)item[HuiChuan.SEMSeniorAtlasEditor.LocalStatus];
					// Ideas for which ApplyInsertEdit returns false are skipped entirely, so their
					// plan id is not recorded and no command is queued.
					if (ApplyInsertEdit(AccountId, localStatus, item, wordInsertEditModel, ref parameters)) {
						_ParentIds.Add((long)item[HuiChuan.IdeaList.PlanId]);
						// The title and status passed on come from GetColumnParameterValue and
						// ResolveParameterValue, given the stored value and the edit parameters.
						string title = GetColumnParameterValue((string)item[HuiChuan.SEMSeniorAtlasEditor.Title], parameters, HuiChuan.IdeaList.Title);
						string status = ResolveParameterValue(localStatus, parameters);
						// With NeedBackup the edited idea is written through BuildInsertCommands;
						// otherwise the existing row is updated by id.
						if (wordInsertEditModel.NeedBackup) {
							BuildInsertCommands(AccountId, commands, parameters, item, title, "", status);
						} else {
							ETagType tag = (ETagType)(int)item[HuiChuan.SEMSeniorAtlasEditor.EditorTag];
							// An EditorTag of 0 is written back as Update, both in the parameters
							// and in the tag passed on; any other tag is kept, so a row tagged 2
							// stays 2.
							if ((int)item[HuiChuan.SEMSeniorAtlasEditor.EditorTag] == 0) {
								parameters.Add(HuiChuan.SEMSeniorAtlasEditor.EditorTag, (int)ETagType.Update, false);
								tag = ETagType.Update;
							}
							BCommandHelper.IdeaWordEdit(commands, (long)item[HuiChuan.SEMSeniorAtlasEditor.IdeaId], item, parameters, tag, status, SemAtlasEditorQueries.BuildUpdateEditorById, SemAtlasEditorQueries.InsertTagForIdea, (string)item[HuiChuan.SEMSeniorAtlasEditor.Title]);
						}
						// Each chunk has its own command list, so the flush threshold applies per
						// chunk, not to all chunks together.
						if (commands.Count > AppConfig.LargeTaskCount) {
							BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 3);
							commands.Clear();
						}
					}
				}
				BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 3);
			}
		}

		/// <summary>
		/// Holds the shared inputs of one UrlEdit call; ProcessUrlEdits runs on each chunk in
		/// parallel and reads these fields.
		/// </summary>
		private sealed class UrlEditContext {
			public Progress aProgress;
			public long AccountId;
			public URLEditModel aModel;
			/// <summary>
			/// The merged column set read for each idea; it has to include IdeaList.PlanId, because
			/// each edited row's plan id is cast from it.
			/// </summary>
			public List<SqlColumn> _Columns;
			public DBIndex _Index;
			/// <summary>
			/// Concurrent bag, because up to four chunks add plan ids at the same time.
			/// </summary>
			public ConcurrentBag<long> _ParentIds;

			/// <summary>
			/// Applies the URL edit to each idea of the chunk and queues in-place update commands;
			/// ideas for which ApplyUrlEdit returns false are skipped.
			/// </summary>
			internal void ProcessUrlEdits(List<long> ids) {
				if (aProgress != null && aProgress.IsCancel) {
					return;
				}
				DataReader reader = SemAtlasEditorQueries.ReadEditorIdeas(_Index, _Columns.ToArray(), HuiChuan.SEMSeniorAtlasEditor.IdeaId == ids.ToArray());
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem item in reader.Read()) {
					if (aProgress != null && aProgress.IsCancel) {
						return;
					}
					ParameterArray parameters = new ParameterArray();
					string localStatus = (string)item[HuiChuan.SEMSeniorAtlasEditor.LocalStatus];
					if (ApplyUrlEdit(AccountId, localStatus, item, aModel, ref parameters)) {
						_ParentIds.Add((long)item[HuiChuan.IdeaList.PlanId]);
						string status = ResolveParameterValue(localStatus, parameters);
						ETagType tag = (ETagType)(int)item[HuiChuan.SEMSeniorAtlasEditor.EditorTag];
						// An EditorTag of 0 is promoted to Update, written to the row and passed
						// on; any other tag is kept unchanged.
						if ((int)item[HuiChuan.SEMSeniorAtlasEditor.EditorTag] == 0) {
							parameters.Add(HuiChuan.SEMSeniorAtlasEditor.EditorTag, (int)ETagType.Update, false);
							tag = ETagType.Update;
						}
						BCommandHelper.IdeaUrlEdit(commands, (long)item[HuiChuan.SEMSeniorAtlasEditor.IdeaId], item, parameters, tag, status, SemAtlasEditorQueries.BuildUpdateEditorById, SemAtlasEditorQueries.InsertTagForIdea);
						if (commands.Count > AppConfig.LargeTaskCount) {
							// URL batches pass half the queued count as the fifth argument, so 40
							// queued commands pass 20.
							BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
							commands.Clear();
						}
					}
				}
				BCommandHelper.ExCommand(_Index, commands, aProgress, CommandTag, commands.Count / 2);
			}
		}
	}
}
