/*
 * Runs batch jobs over iOS app detail components: each job object gets its settings (progress,
 * account, database index, columns, edit model) in public fields, then a method takes a list of
 * component IDs, reads those rows and changes them. The copy job inserts each row again under a
 * new ID, adds a tag and a list entry, and deletes the originals whose copy succeeded. The edit
 * jobs apply a word edit, delete, replace, insert or URL change. They either store the change as a
 * backup or write it to the row and insert or update its tag. Every job checks for cancel before
 * the query and before each row, and adds its batch size to a shared progress value under a lock,
 * with ResourceKeyE for the copy job and ResourceKeyF for the others. Three small matcher classes
 * hold one column or parameter so their methods can compare names.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using ComponentDataAccess;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
	using HuiChuan = Prilarix.Data.V3.HuiChuan;
	using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

	public partial class BComponentIosAppDetail
	{
		private sealed partial class ComponentInsertJob
		{
			/// <summary>
			/// Shared progress; when null, the cancel checks and the progress update are both
			/// skipped.
			/// </summary>
			public Prilarix.Common.Progress aProgress;
			/// <summary>
			/// Updated with Interlocked, so several threads calling ProcessComponentInserts on one
			/// instance do not lose counts.
			/// </summary>
			public int _SuccessCount;
			/// <summary>
			/// Copies every selected row, then deletes the originals that were copied. Any
			/// exception is logged and swallowed, so callers learn the outcome only from
			/// _SuccessCount and the progress value.
			/// </summary>
			internal void ProcessComponentInserts(List<long> ids)
			{
				try
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					// All reads and writes below go through this one database index, derived from
					// the account.
					DBIndex dbIndex = DBKeyHelper.GetDBIndex(AccountId);
					// The copy reads only the PasteColumns columns, so only those values reach the
					// new rows.
					Command command = HuiChuan.ComponentIosAppDetailEditor.Select(BComponentIosAppDetail.PasteColumns.ToArray());
					if (ids != null && ids.Count > 0)
					{
						// Restricts the read to the given IDs; for example ids {5, 9} selects just
						// those two rows.
						command.WhereBuilder = (HuiChuan.ComponentIosAppDetailEditor.ComponentID == ids.ToArray());
					}
					List<long> failedIds = new List<long>();
					foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(dbIndex).Read())
					{
						if (aProgress != null && aProgress.IsCancel)
						{
							return;
						}
						// A new ID is requested for each row before its insert, and the tag and
						// list entries below reuse it.
						long addID = AddMaterialID.GetAddID(AccountId, ELocalMateriayType.ComponentIdea);
						// A result of zero or less is a failure: the source ID is recorded so its
						// original is kept, and the tag and list steps are skipped for that row.
						if (ComponentRepository.InsertComponentFromOverrides(dbIndex, dataReaderItem, addID, null) <= 0)
						{
							AppLogger.Logger.Error(string.Format("复制素材失败,IOSAPP详情ID={0}", dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID]));
							failedIds.Add((long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID]);
							continue;
						}
						// Counts only rows whose insert above succeeded. The count is rows copied.
						Interlocked.Increment(ref _SuccessCount);
						// The new tag carries the source row's LocalStatus. A failure here is only
						// logged; the copy stays and the original is still deleted.
						if (BTag.InsertTag(dbIndex, addID, 0L, 0L, ETagType.Add, ELocalMateriayType.ComponentIosAppDetail, (string)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.LocalStatus], "批量复制") <= 0)
						{
							AppLogger.Logger.Error(string.Format("复制标签,IOSAPP详情ID={0}", dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID]));
						}
						// A failure of the list entry is also only logged and does not keep the
						// original.
						if (BComponentList.Insert(dbIndex, addID, 105033) <= 0)
						{
							AppLogger.Logger.Error(string.Format("复制列表失败,IOSAPP详情ID={0}", dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID]));
						}
					}
					// Runs once the whole batch has been copied, and not on cancel, since the
					// early returns skip it. With null or empty ids the select above is
					// unfiltered, so every copy is made before this call gets the same ids.
					// An original whose copy failed is kept.
					if (failedIds.Count == 0)
					{
						BComponentIosAppDetail.Delete(AccountId, ids, null);
					}
					else if (ids != null)
					{
						// Example: ids {1, 2, 3} with failedIds {2} deletes {1, 3}. With null ids
						// and any failure, nothing is deleted.
						List<long> copiedIds = ids.FindAll(id => !failedIds.Contains(id));
						if (copiedIds.Count > 0)
						{
							BComponentIosAppDetail.Delete(AccountId, copiedIds, null);
						}
					}
					if (aProgress != null)
					{
						// The lock makes the read, add and set of the progress value one step for
						// threads sharing this lock object.
						lock (BComponentIosAppDetail.ResourceKeyE)
						{
							int num = MyConvert.ToInt(aProgress.Value, 0);
							// Progress grows by the batch size, not by the success count: a value
							// of 40 and 10 ids gives 50 even if 3 copies failed.
							num += ids.Count;
							aProgress.SetValue(num);
						}
					}
				}
				catch (Exception ex)
				{
					// Whatever was copied or deleted before the exception stays, and progress is
					// not advanced for this batch.
					AppLogger.Logger.Error("根据ID批量复制IOSAPP详情失败", ex);
				}
			}
		}

		/// <summary>
		/// Applies a common word edit to a batch; the caller fills the fields before calling
		/// ProcessComponentEdits.
		/// </summary>
		private sealed class ComponentEditJob
		{
			public Progress aProgress;

			public long AccountId;

			public DBIndex _Index;

			public List<SqlColumn> _Columns;

			public WordCommonEditModel wordCommonEditModel;

			/// <summary>
			/// Reads the rows in list with _Columns and edits each one. When ApplyCommonWordEdit
			/// returns false, that row is left untouched.
			/// </summary>
			internal void ProcessComponentEdits(List<long> list)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				foreach (DataReaderItem dataReaderItem in ComponentRepository.SelectComponents(_Index, _Columns.ToArray(), HuiChuan.ComponentIosAppDetailEditor.ComponentID == list.ToArray()).Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					ParameterArray parameterArray = new ParameterArray();
					// LocalStatus goes both into the edit and into ReadParameterValue, which
					// builds the change description used for the tag.
					string text = (string)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.LocalStatus];
					if (BComponentIosAppDetail.ApplyCommonWordEdit(AccountId, text, dataReaderItem, wordCommonEditModel, ref parameterArray))
					{
						string text2 = BComponentIosAppDetail.ReadParameterValue(text, parameterArray);
						// With NeedBackup the parameter set is stored against the component ID
						// instead of being written, and the row and its tag stay unchanged.
						if (wordCommonEditModel.NeedBackup)
						{
							BComponentIosAppDetail.InsertParameters(_Index, parameterArray, (long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], text2);
						}
						else
						{
							// A row whose editor tag is zero is marked Update in the same write,
							// so later reads see it as edited; a nonzero tag is left as it is.
							if ((int)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.EditorTag] == 0)
							{
								parameterArray.Add(HuiChuan.ComponentIosAppDetailEditor.EditorTag, (int)ETagType.Update, false);
							}
							ComponentRepository.UpdateComponents(_Index, HuiChuan.ComponentIosAppDetailEditor.ComponentID == (string)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], new Parameters[] { (Parameters)parameterArray });
							// Decides between inserting a new tag record and updating the existing
							// one. It is passed the row as it was read, before the update above.
							if (BComponentIosAppDetail.HasNoEditorTag(_Index, dataReaderItem))
							{
								BTag.InsertTag(_Index, ComponentRepository.BuildTagParameters((long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], ETagType.Update, text2));
							}
							else
							{
								BTag.UpdateTag(_Index, (long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], ELocalMateriayType.ComponentIosAppDetail, (int)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.EditorTag], text2, (long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.Repeat]);
							}
						}
					}
				}
				// Runs only after the loop ends, because a cancel returns early and this batch
				// then adds nothing to progress.
				if (aProgress != null)
				{
					// ResourceKeyF is shared by all the edit jobs, so batches of different jobs
					// update progress one at a time.
					lock (BComponentIosAppDetail.ResourceKeyF)
					{
						int num = MyConvert.ToInt(aProgress.Value, 0);
						num += list.Count;
						aProgress.SetValue(num);
					}
				}
			}
		}

		/// <summary>
		/// Same flow as the common edit job, but ApplyDeleteWordEdit takes no account ID and the
		/// settings come from wordDeleteEditModel.
		/// </summary>
		private sealed class ComponentDeleteJob
		{
			public Progress aProgress;

			public List<long> Ids;

			public DBIndex _Index;

			public List<SqlColumn> _Columns;

			public WordDeleteEditModel wordDeleteEditModel;

			/// <summary>
			/// Returns with no progress change if cancel is already set; otherwise every row in
			/// list is handled before progress advances by list.Count.
			/// </summary>
			internal void ProcessComponentDeletes(List<long> list)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				foreach (DataReaderItem dataReaderItem in ComponentRepository.SelectComponents(_Index, _Columns.ToArray(), HuiChuan.ComponentIosAppDetailEditor.ComponentID == list.ToArray()).Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					ParameterArray parameterArray = new ParameterArray();
					string text = (string)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.LocalStatus];
					// A false result means nothing was removed from this row, so no write, backup
					// or tag change follows.
					if (BComponentIosAppDetail.ApplyDeleteWordEdit(text, dataReaderItem, wordDeleteEditModel, ref parameterArray))
					{
						string text2 = BComponentIosAppDetail.ReadParameterValue(text, parameterArray);
						// The backup path stores the parameters and leaves the row and its tag
						// untouched.
						if (wordDeleteEditModel.NeedBackup)
						{
							BComponentIosAppDetail.InsertParameters(_Index, parameterArray, (long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], text2);
						}
						else
						{
							if ((int)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.EditorTag] == 0)
							{
								parameterArray.Add(HuiChuan.ComponentIosAppDetailEditor.EditorTag, (int)ETagType.Update, false);
							}
							ComponentRepository.UpdateComponents(_Index, HuiChuan.ComponentIosAppDetailEditor.ComponentID == (string)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], new Parameters[] { (Parameters)parameterArray });
							if (BComponentIosAppDetail.HasNoEditorTag(_Index, dataReaderItem))
							{
								BTag.InsertTag(_Index, ComponentRepository.BuildTagParameters((long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], ETagType.Update, text2));
							}
							else
							{
								BTag.UpdateTag(_Index, (long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], ELocalMateriayType.ComponentIosAppDetail, (int)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.EditorTag], text2, (long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.Repeat]);
							}
						}
					}
				}
				if (aProgress != null)
				{
					lock (BComponentIosAppDetail.ResourceKeyF)
					{
						int num = MyConvert.ToInt(aProgress.Value, 0);
						num += list.Count;
						aProgress.SetValue(num);
					}
				}
			}
		}

		/// <summary>
		/// Word replace job; _Regex is built once by the caller and reused for every row of every
		/// batch.
		/// </summary>
		private sealed class ComponentReplaceJob
		{
			public Progress aProgress;

			public long AccountId;

			public List<long> Ids;

			public DBIndex _Index;

			public List<SqlColumn> _Columns;

			public WordReplaceEditModel wordReplaceEditModel;

			public Regex _Regex;

			internal void ProcessComponentReplaces(List<long> list)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				// Same read, edit, write and tag sequence as the other word jobs, with the replace
				// step in the middle.
				foreach (DataReaderItem dataReaderItem in ComponentRepository.SelectComponents(_Index, _Columns.ToArray(), HuiChuan.ComponentIosAppDetailEditor.ComponentID == list.ToArray()).Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					ParameterArray parameterArray = new ParameterArray();
					string text = (string)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.LocalStatus];
					// Returns true only if the row changed; parameterArray then holds the new
					// column values to write or store.
					if (BComponentIosAppDetail.ApplyWordReplace(AccountId, text, dataReaderItem, wordReplaceEditModel, _Regex, ref parameterArray))
					{
						// LocalStatus is read again from the row here; it is the same value as
						// text.
						string text2 = BComponentIosAppDetail.ReadParameterValue((string)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.LocalStatus], parameterArray);
						if (wordReplaceEditModel.NeedBackup)
						{
							BComponentIosAppDetail.InsertParameters(_Index, parameterArray, (long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], text2);
						}
						else
						{
							if ((int)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.EditorTag] == 0)
							{
								parameterArray.Add(HuiChuan.ComponentIosAppDetailEditor.EditorTag, (int)ETagType.Update, false);
							}
							ComponentRepository.UpdateComponents(_Index, HuiChuan.ComponentIosAppDetailEditor.ComponentID == (string)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], new Parameters[] { (Parameters)parameterArray });
							if (BComponentIosAppDetail.HasNoEditorTag(_Index, dataReaderItem))
							{
								BTag.InsertTag(_Index, ComponentRepository.BuildTagParameters((long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], ETagType.Update, text2));
							}
							else
							{
								BTag.UpdateTag(_Index, (long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], ELocalMateriayType.ComponentIosAppDetail, (int)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.EditorTag], text2, 0L);
							}
						}
					}
				}
				if (aProgress != null)
				{
					lock (BComponentIosAppDetail.ResourceKeyF)
					{
						int num = MyConvert.ToInt(aProgress.Value, 0);
						num += list.Count;
						aProgress.SetValue(num);
					}
				}
			}
		}

		/// <summary>
		/// Word insert job; its flow matches the replace job, with ApplyWordInsert filling
		/// parameterArray.
		/// </summary>
		private sealed class ComponentInsertEditJob
		{
			public Progress aProgress;

			public long AccountId;

			public List<long> Ids;

			public DBIndex _Index;

			public List<SqlColumn> _Columns;

			public WordInsertEditModel wordInsertEditModel;

			internal void ProcessComponentInsertEdits(List<long> list)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				foreach (DataReaderItem dataReaderItem in ComponentRepository.SelectComponents(_Index, _Columns.ToArray(), HuiChuan.ComponentIosAppDetailEditor.ComponentID == list.ToArray()).Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					ParameterArray parameterArray = new ParameterArray();
					string text = (string)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.LocalStatus];
					// Rows for which ApplyWordInsert returns false are skipped, but still count
					// toward progress through list.Count.
					if (BComponentIosAppDetail.ApplyWordInsert(AccountId, text, dataReaderItem, wordInsertEditModel, ref parameterArray))
					{
						// The description is computed before the branch, so both the backup and
						// the tag use the same text.
						string modifyDescribe = BComponentIosAppDetail.ReadParameterValue((string)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.LocalStatus], parameterArray);
						if (wordInsertEditModel.NeedBackup)
						{
							BComponentIosAppDetail.InsertParameters(_Index, parameterArray, (long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], modifyDescribe);
						}
						else
						{
							if ((int)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.EditorTag] == 0)
							{
								parameterArray.Add(HuiChuan.ComponentIosAppDetailEditor.EditorTag, (int)ETagType.Update, false);
							}
							ComponentRepository.UpdateComponents(_Index, HuiChuan.ComponentIosAppDetailEditor.ComponentID == (string)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], new Parameters[] { (Parameters)parameterArray });
							if (BComponentIosAppDetail.HasNoEditorTag(_Index, dataReaderItem))
							{
								BTag.InsertTag(_Index, ComponentRepository.BuildTagParameters((long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], ETagType.Update, modifyDescribe));
							}
							else
							{
								BTag.UpdateTag(_Index, (long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], ELocalMateriayType.ComponentIosAppDetail, (int)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.EditorTag], modifyDescribe, (long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.Repeat]);
							}
						}
					}
				}
				if (aProgress != null)
				{
					lock (BComponentIosAppDetail.ResourceKeyF)
					{
						int num = MyConvert.ToInt(aProgress.Value, 0);
						num += list.Count;
						aProgress.SetValue(num);
					}
				}
			}
		}

		/// <summary>
		/// URL edit job. Unlike the word jobs it has no backup option, so every changed row is
		/// written and tagged.
		/// </summary>
		private sealed class UrlEditContext
		{
			public Progress aProgress;

			public long AccountId;

			public URLEditModel aModel;

			public List<long> Ids;

			public DBIndex _Index;

			public List<SqlColumn> _Columns;

			/// <summary>
			/// Reads the rows in list, applies aModel to each through ApplyUrlEdit, and writes the
			/// result back.
			/// </summary>
			internal void ProcessUrlEdits(List<long> list)
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				foreach (DataReaderItem dataReaderItem in ComponentRepository.SelectComponents(_Index, _Columns.ToArray(), HuiChuan.ComponentIosAppDetailEditor.ComponentID == list.ToArray()).Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return;
					}
					ParameterArray parameterArray = new ParameterArray();
					string text = (string)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.LocalStatus];
					if (BComponentIosAppDetail.ApplyUrlEdit(AccountId, text, dataReaderItem, aModel, ref parameterArray))
					{
						string text2 = BComponentIosAppDetail.ReadParameterValue(text, parameterArray);
						// The same zero editor tag rule as the word jobs marks the row as updated.
						if ((int)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.EditorTag] == 0)
						{
							parameterArray.Add(HuiChuan.ComponentIosAppDetailEditor.EditorTag, (int)ETagType.Update, false);
						}
						ComponentRepository.UpdateComponents(_Index, HuiChuan.ComponentIosAppDetailEditor.ComponentID == (string)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], new Parameters[] { (Parameters)parameterArray });
						// Inserts a tag record when the row has none yet; otherwise updates the
						// existing one with the new description.
						if (BComponentIosAppDetail.HasNoEditorTag(_Index, dataReaderItem))
						{
							BTag.InsertTag(_Index, ComponentRepository.BuildTagParameters((long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], ETagType.Update, text2));
						}
						else
						{
							BTag.UpdateTag(_Index, (long)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.ComponentID], ELocalMateriayType.ComponentIosAppDetail, (int)dataReaderItem[HuiChuan.ComponentIosAppDetailEditor.EditorTag], text2, 0L);
						}
					}
				}
				// Advances progress by the batch size after the loop, and only when the batch was
				// not cancelled.
				if (aProgress != null)
				{
					lock (BComponentIosAppDetail.ResourceKeyF)
					{
						int num = MyConvert.ToInt(aProgress.Value, 0);
						num += list.Count;
						aProgress.SetValue(num);
					}
				}
			}
		}

		/// <summary>
		/// Holds one SqlColumn so MatchesColumnName can be passed as a predicate.
		/// </summary>
		private sealed class ColumnMatchContext
		{
			public SqlColumn item;

			/// <summary>
			/// Compares names with ordinal, case sensitive string equality; a null Name on the
			/// argument throws.
			/// </summary>
			internal bool MatchesColumnName(SqlColumn column)
			{
				return column.Name.Equals(item.Name);
			}
		}

		/// <summary>
		/// Holds one Column so MatchesColumn can test parameters against it by column name.
		/// </summary>
		private sealed class ColumnParamContext
		{
			public Column aColumn;

			/// <summary>
			/// True when the parameter's column has exactly the same name as aColumn.
			/// </summary>
			internal bool MatchesColumn(Parameter parameter)
			{
				return parameter.Column.Name.Equals(aColumn.Name);
			}
		}

		/// <summary>
		/// Holds one Parameter so MatchesParameter can find other parameters for the same column.
		/// </summary>
		private sealed class ParameterColumnMatcher
		{
			public Parameter para;

			internal bool MatchesParameter(Parameter parameter)
			{
				// Compares only column names, not values, so two parameters for one column match
				// even when their values differ.
				return parameter.Column.Name.Equals(para.Column.Name);
			}
		}

		private sealed partial class ColumnValueUpdater
		{
			public Progress aProgress;

			public Column aColumn;

			public object aValue;

			public DBIndex _Index;

			public int _SuccessCount;

			public ValidResult _Valid;
		}
	}
}
