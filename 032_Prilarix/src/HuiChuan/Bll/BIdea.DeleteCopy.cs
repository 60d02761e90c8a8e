/*
 * Nested helper classes hold per-operation state for deleting, splitting, pasting and filtering
 * ideas. Both delete scopes query big-picture editor rows joined to the idea list and sort each
 * row three ways: both tags zero means skip, editor tag 1 means delete, anything else means
 * restore from joined idea and publication data. IdeaDeleteScope acts row by row, while
 * IdeaSplitDeleteScope collects ids and runs the deletes and restore commands in batches. Progress
 * and the success counter are updated inside a lock on urlTemplate, and cancellation is checked
 * before and during each loop. The paste classes pair a source database index with a target scope
 * and send the built commands to the target index in one call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BIdea
	{
		private sealed partial class IdeaDeleteScope
		{
			/// <summary>
			/// Each matching row is handled at once. Editor tag 1 deletes the editor record and the
			/// idea list entry and always counts as a success. Other tagged rows are restored from
			/// a per-idea info query and count only when Restore returns a positive value. Tags are
			/// deleted for each row that reaches the end of the loop.
			/// </summary>
			internal void DeleteIdeas(List<long> ids)
			{
				if (aProgress != null && aProgress.IsCancel) return;
				Command cmd = IdeaBigPicEditor.Select(IdeaList.PlanId, IdeaBigPicEditor.IdeaId, IdeaBigPicEditor.EditorTag, IdeaBigPicEditor.CommonEditorTag);
				cmd.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, IdeaBigPicEditor.IdeaId));
				// A null or empty list leaves the query unfiltered, so every editor row joined to
				// the idea list is processed.
				if (ids != null && ids.Count > 0)
				{
					cmd.WhereBuilder = IdeaBigPicEditor.IdeaId == ids.ToArray();
				}
				DataReader reader = cmd.ExecuteDataReader(_Index);
				// The info command is built once before the loop, and only its WhereBuilder is
				// replaced for each row.
				Command infoCmd = IdeaList.Select(exportColumnBuffer.ToArray());
				infoCmd.LeftJoin(Idea, new ColumnPair(IdeaList.IdeaId, Idea.IdeaId));
				infoCmd.LeftJoin(IdeaList, IdeaPub, new ColumnPair(IdeaList.PlanId, IdeaPub.PlanId));

				foreach (var ret in reader.Read())
				{
					if (aProgress != null)
					{
						if (aProgress.IsCancel) return;
						lock (urlTemplate)
						{
							int value = MyConvert.ToInt(aProgress.Value, 0);
							Interlocked.Increment(ref value);
							aProgress.SetValue(value);
						}
					}

					// Because of the continue, these rows count as a success but skip tag
					// deletion.
					if (ret[IdeaBigPicEditor.EditorTag] == 0 && ret[IdeaBigPicEditor.CommonEditorTag] == 0)
					{
						Interlocked.Increment(ref _SuccessCount);
						continue;
					}
					if (ret[IdeaBigPicEditor.EditorTag] == 1)
					{
						if (BIdeaBigPicEditor.Delete(_Index, new List<long>() { ret[IdeaBigPicEditor.IdeaId] }) <= 0)
						{
							Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(184144));
						}
						BIdeaList.Delete(_Index, new List<long>() { ret[IdeaBigPicEditor.IdeaId] });
						Interlocked.Increment(ref _SuccessCount);
					}
					else
					{
						infoCmd.WhereBuilder = Idea.IdeaId == ret[IdeaBigPicEditor.IdeaId];
						DataReader infoReader = infoCmd.ExecuteDataReader(_Index);
						// A row with no info is skipped without counting it and without deleting
						// its tags.
						if (infoReader == null || infoReader.Count == 0) continue;

						var infoItem = infoReader.Read().FirstOrDefault();
						// The plan id is read from the current row.
						if (BIdeaBigPicEditor.Restore(_Index, infoItem, ret[IdeaBigPicEditor.IdeaId], ret[IdeaList.PlanId]) > 0)
						{
							Interlocked.Increment(ref _SuccessCount);
						}
					}

					BTag.DeleteTag(_Index, new List<long>() { ret[IdeaBigPicEditor.IdeaId] }, ELocalMateriayType.Idea);
				}
			}
		}

		private sealed class IdeaSplitDeleteScope
		{
			public Progress aProgress;
			public int _SuccessCount;
			public DBIndex _Index;

			/// <summary>
			/// The first pass sorts ids into a delete list and a restore list and deletes the
			/// publication edit for each row's plan. The deletes then run in one call, and the
			/// restores are built as commands that are flushed whenever more than
			/// AppConfig.LargeTaskCount are pending.
			/// </summary>
			internal void SplitAndDeleteIdeas(List<long> ids)
			{
				if (aProgress != null && aProgress.IsCancel) return;
				Command cmd = IdeaBigPicEditor.Select(IdeaList.PlanId, IdeaBigPicEditor.IdeaId, IdeaBigPicEditor.EditorTag, IdeaBigPicEditor.CommonEditorTag);
				cmd.InnerJoin(IdeaList, new ColumnPair(IdeaList.IdeaId, IdeaBigPicEditor.IdeaId));
				if (ids != null && ids.Count > 0)
				{
					cmd.WhereBuilder = IdeaBigPicEditor.IdeaId == ids.ToArray();
				}
				DataReader reader = cmd.ExecuteDataReader(_Index);

				Command infoCmd = IdeaList.Select(exportColumnBuffer.ToArray());
				infoCmd.LeftJoin(Idea, new ColumnPair(IdeaList.IdeaId, Idea.IdeaId));
				infoCmd.LeftJoin(IdeaList, IdeaPub, new ColumnPair(IdeaList.PlanId, IdeaPub.PlanId));

				var addEditor = new List<long>();
				var reEditor = new List<long>();

				foreach (var ret in reader.Read())
				{
					if (aProgress != null)
					{
						if (aProgress.IsCancel) return;
					}

					if (ret[IdeaBigPicEditor.EditorTag] == 0 && ret[IdeaBigPicEditor.CommonEditorTag] == 0)
					{
						// Skipped rows are passed to ReportProgress with a step of 1 and do not
						// change _SuccessCount in this method.
						BCommandHelper.ReportProgress(aProgress, 1, urlTemplate);
						continue;
					}

					if (ret[IdeaBigPicEditor.EditorTag] == 1)
					{
						addEditor.Add(ret[IdeaBigPicEditor.IdeaId]);
					}
					else
					{
						reEditor.Add(ret[IdeaBigPicEditor.IdeaId]);
					}

					// This runs for every tagged row, so a plan id is passed again for each of its
					// ideas.
					BIdeaPubEdit.Delete(_Index, new List<long>() { ret[IdeaList.PlanId] });
				}

				if (addEditor.Count > 0)
				{
					// The returned count, not addEditor.Count, is added to both progress and
					// _SuccessCount; for example, 5 ids with 4 deleted rows add 4.
					int count = BIdeaBigPicEditor.Delete(_Index, addEditor);
					if (count <= 0)
					{
						Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
					}
					BSEMIdeaList.Delete(_Index, addEditor);

					// Unlike the per-row loop, this path reads the progress value by casting.
					lock (urlTemplate)
					{
						int value = aProgress != null ? ((int)aProgress.Value) : 0;
						value += count;
						_SuccessCount += count;
						if (aProgress != null) aProgress.SetValue(value);
					}
				}

				if (reEditor.Count > 0)
				{
					// One query fetches info for all restore ids, and an id with no info row is
					// not restored.
					infoCmd.WhereBuilder = Idea.IdeaId == reEditor.ToArray();
					var infoReader = infoCmd.ExecuteDataReader(_Index);

					List<Command> list = new List<Command>();
					foreach (var infoItem in infoReader.Read())
					{
						if (aProgress != null)
						{
							// Returning here leaves any commands still in list unexecuted.
							if (aProgress.IsCancel) return;
						}

						var cmdList = BIdeaBigPicEditor.RestoreCommand(infoItem, infoItem[Idea.IdeaId], infoItem[IdeaList.PlanId]);
						if (cmdList.Count > 0)
						{
							list.AddRange(cmdList);

							lock (urlTemplate)
							{
								int value = aProgress != null ? ((int)aProgress.Value) : 0;
								Interlocked.Increment(ref value);
								Interlocked.Increment(ref _SuccessCount);
								if (aProgress != null) aProgress.SetValue(value);
							}
						}
						// With LargeTaskCount at 100, commands pile up until 101 are pending, then
						// run and clear; any leftovers run after the loop.
						if (list.Count > AppConfig.LargeTaskCount)
						{
							Operation.ExecuteNonQuery(_Index, list.ToArray());
							list.Clear();
						}
					}

					if (list.Count > 0)
					{
						Operation.ExecuteNonQuery(_Index, list.ToArray());
					}
				}

				// Tags are deleted once for the input ids, not for the ids read, after both
				// batches.
				BTag.DeleteTag(_Index, ids, ELocalMateriayType.Idea);
			}
		}

		private sealed class AccountIdFilter
		{
			public long AccountId;

			/// <summary>
			/// True when the account item's Aid equals the stored AccountId.
			/// </summary>
			internal bool MatchesAccount(AccItem a)
			{
				return a.Aid == AccountId;
			}
		}

		/// <summary>
		/// Target-side settings shared by every pasted row: progress, target account, plan map,
		/// target database index and whether the paste is a cut.
		/// </summary>
		private sealed class PasteState
		{
			public Progress _Progress;
			public long aTargetAcc;
			public Dictionary<long, List<long>> targetPlans;
			public DBIndex _TargetIndex;
			public bool aCut;
		}

		private sealed class PasteSourceState
		{
			public DBIndex _SourceIndex;
			public PasteState TargetScope;

			/// <summary>
			/// Group and plan rows are required through inner joins, while the publication edit is
			/// optional. Each row goes to PasteIdeaRow, which adds to the shared command list, and
			/// the list runs once on the target index. A cancel returns before that call, so
			/// nothing is written.
			/// </summary>
			internal void CopyIdeasToTarget(List<long> ids)
			{
				Command command = IdeaBigPicEditor.Select(EditorColumns.ToArray());
				command.InnerJoin(IdeaList, new ColumnPair(IdeaBigPicEditor.IdeaId, IdeaList.IdeaId));
				command.InnerJoin(IdeaList, GroupList, new ColumnPair(IdeaList.GroupId, GroupList.GroupId));
				command.InnerJoin(IdeaList, PlanList, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
				command.LeftJoin(IdeaList, IdeaPubEdit, new ColumnPair(IdeaList.PlanId, IdeaPubEdit.PlanId));
				// Unlike the delete scopes, ids is always applied as a filter here.
				command.WhereBuilder = IdeaBigPicEditor.IdeaId == ids.ToArray();
				DataReader reader = command.ExecuteDataReader(_SourceIndex);

				List<Command> list = new List<Command>();
				foreach (var res in reader.Read())
				{
					if (TargetScope._Progress != null && TargetScope._Progress.IsCancel) return;

					PasteIdeaRow(TargetScope.aTargetAcc, res, TargetScope.targetPlans, list, TargetScope._Progress, TargetScope.aCut);
				}

				if (list.Count > 0)
				{
					Operation.ExecuteNonQuery(TargetScope._TargetIndex, list.ToArray());
				}
			}
		}

		/// <summary>
		/// Both predicates perform the same check of ColumnName against ValidColumn.
		/// </summary>
		private sealed class MergeErrorState
		{
			public string ValidColumn;

			internal bool MatchesStatusColumnFirst(LocalStatusModel e)
			{
				return e.ColumnName == ValidColumn;
			}

			internal bool MatchesStatusColumnSecond(LocalStatusModel e)
			{
				return e.ColumnName == ValidColumn;
			}
		}

		/// <summary>
		/// Holds the same ColumnName-equals-ValidColumn check as MergeErrorState, in two more
		/// predicates.
		/// </summary>
		private sealed class ColumnFilter
		{
			public string ValidColumn;

			internal bool MatchesStatusColumnThird(LocalStatusModel e)
			{
				return e.ColumnName == ValidColumn;
			}

			internal bool MatchesStatusColumnFourth(LocalStatusModel e)
			{
				return e.ColumnName == ValidColumn;
			}
		}
	}
}
