/*
 * Applies bulk word edits (common, delete, replace and insert) and click-price edits to the plan
 * rows of one account's local database, queuing an update only for rows that change. The four
 * word-edit methods share one pipeline. They dedupe the chosen columns and read the selected plan
 * rows. An Apply*Edit helper then fills each row's new values, each changed row is stamped as
 * edited, and all queued updates run in one batch after reading ends. When the plan name is among
 * the edited columns, repeat tags are refreshed for the updated plan ids. EditPrice works from an
 * explicit id list processed in parallel chunks, and errors in every method are logged rather than
 * thrown.
 */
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
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using static Prilarix.Data.V3.HuiChuan;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BPlan
	{
		/// <summary>
		/// Runs the common word edit. aEditMode is read as a WordCommonEditModel, rows in account
		/// acc that match Ids are read, and each row that ApplyCommonEdit changes gets an update
		/// keyed by its plan id. If an exception stops the read, control jumps to the outer handler
		/// before the batch runs, so no queued update is written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditCommon(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
		{
			try
			{
				WordCommonEditModel wordCommonEditModel = aEditMode as WordCommonEditModel;
				// A cancel requested before any work means nothing is read or written.
				bool flag = aProgress != null && aProgress.IsCancel;
				if (!flag)
				{
					// Duplicate columns are removed before the select is built, so each column is
					// read once.
					List<SqlColumn> list = BPlan.DistinctColumns(wordCommonEditModel.Columns);
					DBIndex dbindex = DBKeyHelper.GetDBIndex(acc);
					List<Command> aCommands = new List<Command>();
					Command command = PlanEditor.Select(list.ToArray());
					// The where clause limits the read to the plans of this account that Ids
					// names.
					command.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, PlanEditor.PlanId, Ids);
					int progressCount = 0;
					// Collects the plan ids of the changed rows for the repeat-tag refresh after
					// the batch.
					ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
					command.ExecuteDataReader(dbindex, delegate(DataReaderItem x)
					{
						bool result;
						try
						{
							ParameterArray parameterArray = new ParameterArray();
							string LocalStatus = x[PlanEditor.LocalStatus];
							// ApplyCommonEdit adds the row's new column values to parameterArray
							// and returns false when the row needs no update; such rows queue
							// nothing.
							bool flag6 = BPlan.ApplyCommonEdit(LocalStatus, x, wordCommonEditModel, ref parameterArray);
							bool flag7 = flag6;
							if (flag7)
							{
								// Cancellation is checked for each changed row. A cancel during
								// reading stops later rows from being queued, but updates already
								// queued still run in the batch below.
								bool flag8 = aProgress != null && aProgress.IsCancel;
								if (flag8)
								{
									result = false;
								}
								else
								{
									// Every queued update also sets EditorTag to 1, records the
									// edit time and sets EditorDone to false, whatever columns the
									// edit touched.
									parameterArray.Add(PlanEditor.EditorTag, 1, false);
									parameterArray.Add(PlanEditor.ModifyTime, DateTime.Now, false);
									parameterArray.Add(PlanEditor.EditorDone, false, false);
									// The update targets only the row whose PlanId equals the one
									// just read.
									Command updateCommand = PlanEditor.GetUpdateCommand(parameterArray.ToArray(), PlanEditor.PlanId == x[PlanEditor.PlanId]);
									aCommands.Add(updateCommand);
									_ParentIds.Add(x.GetLong("planid"));
									// progressCount is passed to the batch executor as the number
									// of updates to report progress over.
									progressCount++;
								}
							}
							else
							{
								result = true;
							}
						}
						catch (Exception ex)
						{
							// An error on one row is logged and that row queues no update; the
							// callback still returns true.
							AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
						}
						return true;
					}, 10000, true);
					// All queued updates are executed together, only after the reader has
					// finished.
					BCommandHelper.ExCommand(dbindex, aCommands, aProgress, CommandTagPrimary, new int?(progressCount));
					// The check uses the model's original column list. Repeat tags need refreshing
					// only when plan names may have changed.
					bool flag9 = wordCommonEditModel.Columns.Find((SqlColumn x) => x == PlanEditor.PlanName) != null;
					if (flag9)
					{
						// Only plans that received an update are passed, so an edit that changes
						// no row refreshes no tags.
						BPlanEditor.UpdateTagRepeat(dbindex, _ParentIds.ToList<long>());
					}
				}
			}
			catch (Exception ex2)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex2);
			}
		}


		/// <summary>
		/// Same pipeline as WordEditCommon, except that ApplyDeleteEdit computes each row's new
		/// values from a WordDeleteEditModel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditDelete(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
		{
			try
			{
				WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;
				bool flag = aProgress != null && aProgress.IsCancel;
				if (!flag)
				{
					List<SqlColumn> list = BPlan.DistinctColumns(wordDeleteEditModel.Columns);
					DBIndex dbindex = DBKeyHelper.GetDBIndex(acc);
					List<Command> aCommands = new List<Command>();
					Command command = PlanEditor.Select(list.ToArray());
					command.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, PlanEditor.PlanId, Ids);
					int progressCount = 0;
					ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
					command.ExecuteDataReader(dbindex, delegate(DataReaderItem x)
					{
						bool result;
						try
						{
							ParameterArray parameterArray = new ParameterArray();
							string LocalStatus = x[PlanEditor.LocalStatus];
							// Returns false for rows that need no update, which are then skipped.
							bool flag6 = BPlan.ApplyDeleteEdit(LocalStatus, x, wordDeleteEditModel, ref parameterArray);
							bool flag7 = flag6;
							if (flag7)
							{
								bool flag8 = aProgress != null && aProgress.IsCancel;
								if (flag8)
								{
									result = false;
								}
								else
								{
									parameterArray.Add(PlanEditor.EditorTag, 1, false);
									parameterArray.Add(PlanEditor.ModifyTime, DateTime.Now, false);
									parameterArray.Add(PlanEditor.EditorDone, false, false);
									Command updateCommand = PlanEditor.GetUpdateCommand(parameterArray.ToArray(), PlanEditor.PlanId == x[PlanEditor.PlanId]);
									aCommands.Add(updateCommand);
									_ParentIds.Add(x.GetLong("planid"));
									progressCount++;
								}
							}
							else
							{
								result = true;
							}
						}
						catch (Exception ex)
						{
							AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), ex);
						}
						return true;
					}, 10000, true);
					// The batch runs once, after reading; the collected ids feed the plan-name
					// check below.
					BCommandHelper.ExCommand(dbindex, aCommands, aProgress, CommandTagPrimary, new int?(progressCount));
					bool flag9 = wordDeleteEditModel.Columns.Find((SqlColumn x) => x == PlanEditor.PlanName) != null;
					if (flag9)
					{
						BPlanEditor.UpdateTagRepeat(dbindex, _ParentIds.ToList<long>());
					}
				}
			}
			catch (Exception ex2)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), ex2);
			}
		}


		/// <summary>
		/// Same pipeline as WordEditCommon for find-and-replace, driven by a WordReplaceEditModel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditReplace(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
		{
			try
			{
				WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
				bool flag = aProgress != null && aProgress.IsCancel;
				if (!flag)
				{
					List<SqlColumn> list = BPlan.DistinctColumns(wordReplaceEditModel.Columns);
					// The Regex is built once from FindString and ROpt before reading, and
					// ApplyReplaceEdit reuses it for every row instead of rebuilding it.
					Regex regex = global::Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
					DBIndex dbindex = DBKeyHelper.GetDBIndex(acc);
					List<Command> aCommands = new List<Command>();
					Command command = PlanEditor.Select(list.ToArray());
					command.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, PlanEditor.PlanId, Ids);
					int progressCount = 0;
					ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
					command.ExecuteDataReader(dbindex, delegate(DataReaderItem x)
					{
						bool result;
						try
						{
							ParameterArray parameterArray = new ParameterArray();
							string LocalStatus = x[PlanEditor.LocalStatus];
							bool flag6 = BPlan.ApplyReplaceEdit(LocalStatus, x, wordReplaceEditModel, regex, ref parameterArray);
							bool flag7 = flag6;
							if (flag7)
							{
								bool flag8 = aProgress != null && aProgress.IsCancel;
								if (flag8)
								{
									result = false;
								}
								else
								{
									parameterArray.Add(PlanEditor.EditorTag, 1, false);
									parameterArray.Add(PlanEditor.ModifyTime, DateTime.Now, false);
									parameterArray.Add(PlanEditor.EditorDone, false, false);
									Command updateCommand = PlanEditor.GetUpdateCommand(parameterArray.ToArray(), PlanEditor.PlanId == x[PlanEditor.PlanId]);
									aCommands.Add(updateCommand);
									_ParentIds.Add(x.GetLong("planid"));
									progressCount++;
								}
							}
							else
							{
								result = true;
							}
						}
						catch (Exception ex)
						{
							AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex);
						}
						return true;
					}, 10000, true);
					BCommandHelper.ExCommand(dbindex, aCommands, aProgress, CommandTagPrimary, new int?(progressCount));
					bool flag9 = wordReplaceEditModel.Columns.Find((SqlColumn x) => x == PlanEditor.PlanName) != null;
					if (flag9)
					{
						BPlanEditor.UpdateTagRepeat(dbindex, _ParentIds.ToList<long>());
					}
				}
			}
			catch (Exception ex2)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), ex2);
			}
		}


		/// <summary>
		/// Same pipeline as WordEditCommon, with ApplyInsertEdit computing each row's new values
		/// from a WordInsertEditModel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditInsert(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
		{
			try
			{
				WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
				bool flag = aProgress != null && aProgress.IsCancel;
				if (!flag)
				{
					List<SqlColumn> list = BPlan.DistinctColumns(wordInsertEditModel.Columns);
					DBIndex dbindex = DBKeyHelper.GetDBIndex(acc);
					List<Command> aCommands = new List<Command>();
					Command command = PlanEditor.Select(list.ToArray());
					command.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, PlanEditor.PlanId, Ids);
					int progressCount = 0;
					ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
					command.ExecuteDataReader(dbindex, delegate(DataReaderItem x)
					{
						bool result;
						try
						{
							ParameterArray parameterArray = new ParameterArray();
							string LocalStatus = x[PlanEditor.LocalStatus];
							bool flag6 = BPlan.ApplyInsertEdit(LocalStatus, x, wordInsertEditModel, ref parameterArray);
							bool flag7 = flag6;
							if (flag7)
							{
								bool flag8 = aProgress != null && aProgress.IsCancel;
								if (flag8)
								{
									result = false;
								}
								else
								{
									parameterArray.Add(PlanEditor.EditorTag, 1, false);
									parameterArray.Add(PlanEditor.ModifyTime, DateTime.Now, false);
									parameterArray.Add(PlanEditor.EditorDone, false, false);
									Command updateCommand = PlanEditor.GetUpdateCommand(parameterArray.ToArray(), PlanEditor.PlanId == x[PlanEditor.PlanId]);
									aCommands.Add(updateCommand);
									_ParentIds.Add(x.GetLong("planid"));
									progressCount++;
								}
							}
							else
							{
								result = true;
							}
						}
						catch (Exception ex)
						{
							AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex);
						}
						return true;
					}, 10000, true);
					BCommandHelper.ExCommand(dbindex, aCommands, aProgress, CommandTagPrimary, new int?(progressCount));
					bool flag9 = wordInsertEditModel.Columns.Find((SqlColumn x) => x == PlanEditor.PlanName) != null;
					if (flag9)
					{
						BPlanEditor.UpdateTagRepeat(dbindex, _ParentIds.ToList<long>());
					}
				}
			}
			catch (Exception ex2)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), ex2);
			}
		}



		/// <summary>
		/// Returns the first value of the plan-name parameter in param, or defaultValue when param
		/// holds no such parameter. For example, if param holds only a price parameter,
		/// defaultValue comes back unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetParameterValueOrDefault(string defaultValue, ParameterArray param)
		{
			string result = defaultValue;
			// Parameters are matched by column name, comparing each Column to the PlanName
			// column's Name.
			Parameter parameter = param.ToArray().Find((Parameter x) => x.Column == PlanEditor.PlanName.Name);
			bool flag = parameter != null;
			if (flag)
			{
				// Only the first value is used, turned into a string.
				result = parameter.Values[0].ToString();
			}
			return result;
		}


		/// <summary>
		/// Sets a click price on each plan id in list for account acc, using the column and source
		/// value in itemPrice.PriceColumn. The ids are split into chunks by AppConfig.TaskCount, at
		/// most four chunks run at once, and each chunk executes its own batch of updates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EditPrice(Prilarix.Common.Progress aProgress, long acc, List<long> list, MEditPriceItem itemPrice)
		{
			try
			{
				bool flag = aProgress != null && aProgress.IsCancel;
				if (!flag)
				{
					DBIndex index = DBKeyHelper.GetDBIndex(acc);
					List<List<long>> list2 = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);
					Parallel.ForEach<List<long>>(list2, new ParallelOptions
					{
						MaxDegreeOfParallelism = 4
					}, delegate(List<long> ac)
					{
						List<Command> list3 = new List<Command>();
						for (int i = 0; i < ac.Count; i++)
						{
							long item = ac[i];
							// GetClickPrice derives this plan's price from the first value of the
							// price column; the checks below treat a result of -1 as a special
							// case.
							decimal value = item.GetClickPrice(itemPrice.PriceColumn.Values[0]);
							long addID = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.Plan);
							DateTime now = DateTime.Now;
							// When LocalToCopyToAccountStatus is 1, the plan's local status is
							// passed through PositionStatusHelper.Remove. Otherwise, or if that
							// call yields null, the status is used as read.
							int num = AppConfig.LocalToCopyToAccountStatus == 1 ? 1 : 0;
							string text = (num.ToTType<bool>(false) ? PositionStatusHelper.Remove(LocalStatusHelper.GetLocalStatus(item, index), false) : null) ?? LocalStatusHelper.GetLocalStatus(item, index);
							// Holds every value written for the plan: account and plan keys, the
							// select tags, the edited markers, the new price, the time and the
							// local status.
							Parameter[] array = new Parameter[]
							{
								PlanEditor.AccountId == acc,
								PlanEditor.PlanId == item,
								BPlanEditor.SelectTags,
								PlanEditor.EditorDone == false,
								PlanEditor.EditorTag == 1,
								itemPrice.PriceColumn.Column == value,
								PlanEditor.ModifyTime == now,
								PlanEditor.LocalStatus == text
							};
							// Plans with no local row are skipped entirely.
							DataReaderItem dataReaderItem = (DataReaderItem)PlanEditor.GetFirstRow(index, GetSelectKeyHelper.GetExWhere(acc, PlanEditor.PlanId == item), null);
							bool flag2 = dataReaderItem != null;
							if (flag2)
							{
								string local = dataReaderItem.GetString(itemPrice.PriceColumn.Column.Name);
								string @string = dataReaderItem.GetString("inputprice");
								// Skip when the stored inputprice already equals the new price as
								// text.
								bool flag3 = @string == value.ToString();
								bool flag4 = flag3;
								if (flag4)
								{
									continue;
								}
								// A new price of -1 is never written over an empty value, whether
								// that value is in the price column or in inputprice.
								bool flag5 = string.IsNullOrEmpty(local) && value == -1m;
								if (flag5)
								{
									continue;
								}
								bool flag6 = string.IsNullOrEmpty(@string) && value == -1m;
								if (flag6)
								{
									continue;
								}
								// Skip when the price column already holds the new value as text,
								// so only real changes are queued.
								bool flag7 = local == value.ToString();
								if (flag7)
								{
									continue;
								}
								list3.Add(PlanEditor.GetUpdateCommand(array, PlanEditor.PlanId == item));
							}
						}
						// Each chunk executes its own updates with no progress count.
						BCommandHelper.ExCommand(index, list3, aProgress, CommandTagPrimary, null);
					});
				}
			}
			catch (Exception ex)
			{
				// An exception from any chunk reaches this handler wrapped by Parallel.ForEach and
				// is logged.
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(143590), ex);
			}
		}
	}
}
