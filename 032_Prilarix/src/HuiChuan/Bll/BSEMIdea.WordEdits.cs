/*
 * Applies bulk text edits to the selected HuiChuan.SEMIdeaEditor rows of one account: emptying
 * fields, regex replacing, inserting text, or URL editing on the title, description, display URL
 * and target URL columns. Each public method builds a join select limited to the chosen ids and
 * streams the rows through a callback. The callback hands each row to a private builder, which
 * fills a ParameterArray with the new field values and a re-serialized LocalStatus list. Rows the
 * builder reports as unchanged are skipped. The others become UPDATE commands keyed by IdeaId,
 * which are flushed through BCommandHelper.ExCommand every 10000 commands and once more after the
 * reader ends.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
	using HuiChuan = Prilarix.Data.V3.HuiChuan;

	public partial class BSEMIdea
	{
		/// <summary>
		/// Empties the fields chosen in a WordDeleteEditModel for every selected row whose field
		/// currently holds text, and revalidates LocalStatus. Errors are logged and never rethrown
		/// to the caller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditDelete(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
		{
			try
			{
				// If aEditMode is not a WordDeleteEditModel, the as cast gives null. Each row's
				// builder call then throws on model.Columns, is caught, and reports no change.
				WordDeleteEditModel wordDeleteEditModel = aEditMode as WordDeleteEditModel;
				// Cancellation is checked here only once, before the query is built.
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				// The same DBIndex, derived from the account, serves both the read and every flush
				// of queued updates.
				DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
				ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
				// The select reads the union of mAllColumn and extraColumns. Distinct drops
				// columns that appear in both lists, so no column is selected twice.
				List<SqlColumn> list = new List<SqlColumn>();
				list.AddRange(mAllColumn);
				list.AddRange(extraColumns);
				list = list.Distinct().ToList();
				Command command = BSEMIdeaEditor.GetJoinSelectCommand(list);
				// Limits the read to the ids in the selection model, matched on IdeaId.
				command.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, HuiChuan.SEMIdeaEditor.IdeaId, Ids);
				List<Command> _Commands = new List<Command>();
				// Counts only rows that produced an update. It drives progress reporting and is
				// passed to the final flush.
				int progressCount = 0;
				command.ExecuteDataReader(_Index, delegate(DataReaderItem r)
				{
					try
					{
						// Each row gets a fresh parameter array seeded with its own IdeaId before
						// the builder adds the changed fields.
						ParameterArray parameterArray = new ParameterArray();
						parameterArray.Add(HuiChuan.SEMIdeaEditor.IdeaId, r[HuiChuan.SEMIdeaEditor.IdeaId], false);
						// The builder returns false when no chosen field changed or when it caught
						// an error. Such a row queues no command and adds nothing to the counters.
						bool flag = AddEmptyFieldParameters((string)r[HuiChuan.SEMIdeaEditor.LocalStatus], r, wordDeleteEditModel, ref parameterArray);
						if (!flag)
						{
							return flag;
						}
						// Additions to the shared command list are made under a lock on that list.
						lock (_Commands)
						{
							_Commands.Add(HuiChuan.SEMIdeaEditor.Update(parameterArray).Where(HuiChuan.SEMIdeaEditor.IdeaId == r[HuiChuan.SEMIdeaEditor.IdeaId]));
						}
						_ParentIds.Add((long)r[HuiChuan.IdeaList.GroupId]);
						progressCount++;
						// Progress moves one step per 100 queued rows. For example, 250 changed
						// rows give two increments, at rows 100 and 200.
						if (progressCount % 100 == 0 && aProgress != null)
						{
							aProgress.Increment(1, string.Empty);
						}
						// Queued updates are flushed once 10000 have built up. With 25000 changed
						// rows, flushes happen at 10000 and 20000, and the last 5000 go out after
						// the reader ends.
						if (_Commands.Count >= 10000)
						{
							// A negative result from ExCommand makes the callback return false,
							// and the list is left uncleared.
							if (BCommandHelper.ExCommand(_Index, _Commands, aProgress, ExportTemplate) < 0)
							{
								return false;
							}
							// Clearing after a successful flush keeps those commands from being
							// executed again in the next batch or the final flush.
							_Commands.Clear();
						}
						return flag;
					}
					catch (Exception e)
					{
						// A failure in one row is logged and that row returns false. The exception
						// is not propagated.
						AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), e);
						return false;
					}
				}, 10000, true);
				// Sends whatever is left after the last full batch, together with the total count
				// of queued rows.
				BCommandHelper.ExCommand(_Index, _Commands, aProgress, ExportTemplate, progressCount);
			}
			catch (Exception e2)
			{
				// Anything thrown while setting up the query, or escaping the reader, is logged
				// here and swallowed.
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), e2);
			}
		}

		/// <summary>
		/// For each chosen column that matches one of four looked-up names, sets Title, Desctext,
		/// Showurl or Targeturl to the empty string, but only if the row's current value is
		/// non-empty. It then merges a fresh validation result for the empty value into the row's
		/// status list. It returns true only if at least one field was added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool AddEmptyFieldParameters(string localStatus, DataReaderItem item, WordDeleteEditModel model, ref ParameterArray parameters)
		{
			try
			{
				// The row's LocalStatus JSON is parsed once. Each changed field's validation
				// result is then merged into this same list.
				List<LocalStatusModel> localStatusModel = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
				bool flag = false;
				// Column names are lowercased before being compared with the looked-up strings.
				// Names that match none of the four branches are ignored.
				for (int i = 0; i < model.Columns.Count; i++)
				{
					string name = model.Columns[i].Name.ToLower();
					if (name == StringResources.StringLookup.GetMessage(4434))
					{
						// A field that is already null or empty is skipped, so it neither adds a
						// parameter nor marks the row as changed.
						if (string.IsNullOrEmpty((string)item[HuiChuan.SEMIdeaEditor.Title]))
						{
							continue;
						}
						parameters.Add(HuiChuan.SEMIdeaEditor.Title, "", false);
						// Validates the new empty value for Title, then replaces or adds that
						// column's entry in the status list, keyed by the column name.
						localStatusModel = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(HuiChuan.SEMIdeaEditor.Title, "", null), localStatusModel, HuiChuan.SEMIdeaEditor.Title.Name);
						flag = true;
					}
					else if (name == StringResources.StringLookup.GetMessage(4486))
					{
						if (string.IsNullOrEmpty((string)item[HuiChuan.SEMIdeaEditor.Desctext]))
						{
							continue;
						}
						parameters.Add(HuiChuan.SEMIdeaEditor.Desctext, "", false);
						localStatusModel = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(HuiChuan.SEMIdeaEditor.Desctext, "", null), localStatusModel, HuiChuan.SEMIdeaEditor.Desctext.Name);
						flag = true;
					}
					else if (name == StringResources.StringLookup.GetMessage(4506))
					{
						if (string.IsNullOrEmpty((string)item[HuiChuan.SEMIdeaEditor.Showurl]))
						{
							continue;
						}
						parameters.Add(HuiChuan.SEMIdeaEditor.Showurl, "", false);
						localStatusModel = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(HuiChuan.SEMIdeaEditor.Showurl, "", null), localStatusModel, HuiChuan.SEMIdeaEditor.Showurl.Name);
						flag = true;
					}
					else if (name == StringResources.StringLookup.GetMessage(3716))
					{
						if (string.IsNullOrEmpty((string)item[HuiChuan.SEMIdeaEditor.Targeturl]))
						{
							continue;
						}
						parameters.Add(HuiChuan.SEMIdeaEditor.Targeturl, "", false);
						localStatusModel = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(HuiChuan.SEMIdeaEditor.Targeturl, "", null), localStatusModel, HuiChuan.SEMIdeaEditor.Targeturl.Name);
						flag = true;
					}
				}
				// When no field changed, no LocalStatus parameter is added, and the false result
				// makes the caller skip the row.
				if (!flag)
				{
					return flag;
				}
				// The updated status list is written back as JSON and sent in the same UPDATE as
				// the field values.
				localStatus = Prilarix.Common.MyJson.SerializeObject(localStatusModel, "");
				parameters.Add(HuiChuan.SEMIdeaEditor.LocalStatus, localStatus, false);
				return flag;
			}
			catch (Exception e)
			{
				// A parse or validation failure is logged and treated as no change.
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), e);
				return false;
			}
		}

		/// <summary>
		/// Runs a regex find-and-replace over the chosen columns of every selected row, queuing
		/// updates only for rows where some field actually changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditReplace(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
		{
			try
			{
				// A non-WordReplaceEditModel argument gives null here, and the next member access
				// throws into the outer catch, which logs it.
				WordReplaceEditModel wordReplaceEditModel = aEditMode as WordReplaceEditModel;
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				MergeDistinctColumns(wordReplaceEditModel.Columns);
				// The regex is built once from FindString and ROpt and is shared by the builder
				// calls for all rows.
				Regex _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
				DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
				ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
				List<SqlColumn> list = new List<SqlColumn>();
				list.AddRange(mAllColumn);
				list.AddRange(extraColumns);
				list = list.Distinct().ToList();
				Command command = BSEMIdeaEditor.GetJoinSelectCommand(list);
				command.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, HuiChuan.SEMIdeaEditor.IdeaId, Ids);
				List<Command> _Commands = new List<Command>();
				int progressCount = 0;
				command.ExecuteDataReader(_Index, delegate(DataReaderItem r)
				{
					try
					{
						ParameterArray parameterArray = new ParameterArray();
						parameterArray.Add(HuiChuan.SEMIdeaEditor.IdeaId, r[HuiChuan.SEMIdeaEditor.IdeaId], false);
						// Passes the account so the builder can validate URL fields in its
						// context.
						bool flag = BuildReplaceParameters(acc, (string)r[HuiChuan.SEMIdeaEditor.LocalStatus], r, wordReplaceEditModel, _Regex, ref parameterArray);
						if (!flag)
						{
							return flag;
						}
						lock (_Commands)
						{
							_Commands.Add(HuiChuan.SEMIdeaEditor.Update(parameterArray).Where(HuiChuan.SEMIdeaEditor.IdeaId == r[HuiChuan.SEMIdeaEditor.IdeaId]));
						}
						_ParentIds.Add((long)r[HuiChuan.IdeaList.GroupId]);
						progressCount++;
						if (progressCount % 100 == 0 && aProgress != null)
						{
							aProgress.Increment(1, string.Empty);
						}
						if (_Commands.Count >= 10000)
						{
							if (BCommandHelper.ExCommand(_Index, _Commands, aProgress, ExportTemplate) < 0)
							{
								return false;
							}
							_Commands.Clear();
						}
						return flag;
					}
					catch (Exception e)
					{
						AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), e);
						return false;
					}
				}, 10000, true);
				// Final flush of the replace updates left after the last 10000-command batch.
				BCommandHelper.ExCommand(_Index, _Commands, aProgress, ExportTemplate, progressCount);
			}
			catch (Exception e2)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), e2);
			}
		}

		/// <summary>
		/// For each chosen column, runs the shared regex replacement on the row's current value. A
		/// field is updated only when the helper's Result is true, and the new value is revalidated
		/// into the status list. Returns true when at least one field was set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool BuildReplaceParameters(long acc, string localStatus, DataReaderItem item, WordReplaceEditModel model, Regex regex, ref ParameterArray parameters)
		{
			try
			{
				List<LocalStatusModel> localStatusModel = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
				bool flag = false;
				for (int i = 0; i < model.Columns.Count; i++)
				{
					string name = model.Columns[i].Name.ToLower();
					if (name == StringResources.StringLookup.GetMessage(4434))
					{
						// When Result is false the field is left untouched and adds nothing to the
						// update.
						WordEditResult wordEditResult = WordEditHelper.WordEditReplace((string)item[HuiChuan.SEMIdeaEditor.Title], model.ReplaceString, regex);
						if (!wordEditResult.Result)
						{
							continue;
						}
						parameters.Add(HuiChuan.SEMIdeaEditor.Title, wordEditResult.NewValue, false);
						// Title and Desctext are validated with a null account argument. The URL
						// branches below pass acc.
						localStatusModel = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(HuiChuan.SEMIdeaEditor.Title, wordEditResult.NewValue, null), localStatusModel, HuiChuan.SEMIdeaEditor.Title.Name);
						flag = true;
					}
					else if (name == StringResources.StringLookup.GetMessage(4486))
					{
						WordEditResult wordEditResult2 = WordEditHelper.WordEditReplace((string)item[HuiChuan.SEMIdeaEditor.Desctext], model.ReplaceString, regex);
						if (!wordEditResult2.Result)
						{
							continue;
						}
						parameters.Add(HuiChuan.SEMIdeaEditor.Desctext, wordEditResult2.NewValue, false);
						localStatusModel = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(HuiChuan.SEMIdeaEditor.Desctext, wordEditResult2.NewValue, null), localStatusModel, HuiChuan.SEMIdeaEditor.Desctext.Name);
						flag = true;
					}
					else if (name == StringResources.StringLookup.GetMessage(4506))
					{
						WordEditResult wordEditResult3 = WordEditHelper.WordEditReplace((string)item[HuiChuan.SEMIdeaEditor.Showurl], model.ReplaceString, regex);
						if (!wordEditResult3.Result)
						{
							continue;
						}
						parameters.Add(HuiChuan.SEMIdeaEditor.Showurl, wordEditResult3.NewValue, false);
						localStatusModel = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(HuiChuan.SEMIdeaEditor.Showurl, wordEditResult3.NewValue, acc), localStatusModel, HuiChuan.SEMIdeaEditor.Showurl.Name);
						flag = true;
					}
					else if (name == StringResources.StringLookup.GetMessage(3716))
					{
						// Target URL uses the Http variant of the replace helper instead of the
						// plain one used for the other three fields.
						WordEditResult wordEditResult4 = WordEditHelper.WordEditReplaceHttp((string)item[HuiChuan.SEMIdeaEditor.Targeturl], model.ReplaceString, regex);
						if (!wordEditResult4.Result)
						{
							continue;
						}
						parameters.Add(HuiChuan.SEMIdeaEditor.Targeturl, wordEditResult4.NewValue, false);
						// The target URL is validated with the account, like the display URL.
						localStatusModel = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(HuiChuan.SEMIdeaEditor.Targeturl, wordEditResult4.NewValue, acc), localStatusModel, HuiChuan.SEMIdeaEditor.Targeturl.Name);
						flag = true;
					}
				}
				if (!flag)
				{
					return flag;
				}
				localStatus = Prilarix.Common.MyJson.SerializeObject(localStatusModel, "");
				parameters.Add(HuiChuan.SEMIdeaEditor.LocalStatus, localStatus, false);
				return flag;
			}
			catch (Exception e)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), e);
				return false;
			}
		}

		/// <summary>
		/// Inserts InsertString into the chosen columns of every selected row, queuing one UPDATE
		/// per row that changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WordEditInsert(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
		{
			try
			{
				// A wrong model type gives null, and MergeDistinctColumns on its Columns throws
				// into the outer catch, which logs it.
				WordInsertEditModel wordInsertEditModel = aEditMode as WordInsertEditModel;
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				MergeDistinctColumns(wordInsertEditModel.Columns);
				DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
				ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
				List<SqlColumn> list = new List<SqlColumn>();
				list.AddRange(mAllColumn);
				list.AddRange(extraColumns);
				list = list.Distinct().ToList();
				Command command = BSEMIdeaEditor.GetJoinSelectCommand(list);
				command.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, HuiChuan.SEMIdeaEditor.IdeaId, Ids);
				List<Command> _Commands = new List<Command>();
				int progressCount = 0;
				command.ExecuteDataReader(_Index, delegate(DataReaderItem r)
				{
					try
					{
						ParameterArray parameterArray = new ParameterArray();
						parameterArray.Add(HuiChuan.SEMIdeaEditor.IdeaId, r[HuiChuan.SEMIdeaEditor.IdeaId], false);
						// The builder decides per field, using IsSkipNull and the insert helper's
						// Result.
						bool flag = BuildInsertParameters(acc, (string)r[HuiChuan.SEMIdeaEditor.LocalStatus], r, wordInsertEditModel, ref parameterArray);
						if (!flag)
						{
							return flag;
						}
						lock (_Commands)
						{
							_Commands.Add(HuiChuan.SEMIdeaEditor.Update(parameterArray).Where(HuiChuan.SEMIdeaEditor.IdeaId == r[HuiChuan.SEMIdeaEditor.IdeaId]));
						}
						_ParentIds.Add((long)r[HuiChuan.IdeaList.GroupId]);
						progressCount++;
						if (progressCount % 100 == 0 && aProgress != null)
						{
							aProgress.Increment(1, string.Empty);
						}
						if (_Commands.Count >= 10000)
						{
							if (BCommandHelper.ExCommand(_Index, _Commands, aProgress, ExportTemplate) < 0)
							{
								return false;
							}
							_Commands.Clear();
						}
						return flag;
					}
					catch (Exception e)
					{
						AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), e);
						return false;
					}
				}, 10000, true);
				// Final flush of the insert updates not yet sent in a full batch.
				BCommandHelper.ExCommand(_Index, _Commands, aProgress, ExportTemplate, progressCount);
			}
			catch (Exception e2)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), e2);
			}
		}

		/// <summary>
		/// For each chosen column, inserts model.InsertString into the current value using
		/// model.Post, and revalidates the result into the row's status list. When IsSkipNull is
		/// set, empty fields are left alone. Returns true if any field was set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool BuildInsertParameters(long acc, string localStatus, DataReaderItem item, WordInsertEditModel model, ref ParameterArray parameters)
		{
			try
			{
				List<LocalStatusModel> localStatusModel = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
				bool flag = false;
				for (int i = 0; i < model.Columns.Count; i++)
				{
					// The original-case name is kept because the status entry is keyed by it. Only
					// the comparison uses the lowercased copy.
					string name = model.Columns[i].Name;
					string lowerName = name.ToLower();
					if (lowerName == StringResources.StringLookup.GetMessage(4434))
					{
						// The empty check reads the row through the model's column object rather
						// than the fixed field. With IsSkipNull set and an empty title, nothing is
						// inserted into that title.
						if (model.IsSkipNull && string.IsNullOrEmpty((string)item[model.Columns[i]]))
						{
							continue;
						}
						// The insert helper receives the current value, the text to insert and the
						// Post setting from the model. A false Result skips the field.
						WordEditResult wordEditResult = WordEditHelper.WordEditInsert((string)item[HuiChuan.SEMIdeaEditor.Title], model.InsertString, model.Post);
						if (!wordEditResult.Result)
						{
							continue;
						}
						parameters.Add(HuiChuan.SEMIdeaEditor.Title, wordEditResult.NewValue, false);
						// Validation here uses the model column's Column, not the fixed editor
						// field, and the status key is the column's unlowered name.
						localStatusModel = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(model.Columns[i].Column, wordEditResult.NewValue, null), localStatusModel, name);
						flag = true;
					}
					else if (lowerName == StringResources.StringLookup.GetMessage(4486))
					{
						if (model.IsSkipNull && string.IsNullOrEmpty((string)item[model.Columns[i]]))
						{
							continue;
						}
						WordEditResult wordEditResult2 = WordEditHelper.WordEditInsert((string)item[HuiChuan.SEMIdeaEditor.Desctext], model.InsertString, model.Post);
						if (!wordEditResult2.Result)
						{
							continue;
						}
						parameters.Add(HuiChuan.SEMIdeaEditor.Desctext, wordEditResult2.NewValue, false);
						localStatusModel = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(model.Columns[i].Column, wordEditResult2.NewValue, null), localStatusModel, name);
						flag = true;
					}
					else if (lowerName == StringResources.StringLookup.GetMessage(4506))
					{
						if (model.IsSkipNull && string.IsNullOrEmpty((string)item[model.Columns[i]]))
						{
							continue;
						}
						WordEditResult wordEditResult3 = WordEditHelper.WordEditInsert((string)item[HuiChuan.SEMIdeaEditor.Showurl], model.InsertString, model.Post);
						if (!wordEditResult3.Result)
						{
							continue;
						}
						parameters.Add(HuiChuan.SEMIdeaEditor.Showurl, wordEditResult3.NewValue, false);
						localStatusModel = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(model.Columns[i].Column, wordEditResult3.NewValue, acc), localStatusModel, name);
						flag = true;
					}
					else if (lowerName == StringResources.StringLookup.GetMessage(3716))
					{
						if (model.IsSkipNull && string.IsNullOrEmpty((string)item[model.Columns[i]]))
						{
							continue;
						}
						// Target URL uses the Http insert variant. Its positive if has the same
						// effect as the continue used in the other branches.
						WordEditResult wordEditResult4 = WordEditHelper.WordEditInsertHttp((string)item[HuiChuan.SEMIdeaEditor.Targeturl], model.InsertString, model.Post);
						if (wordEditResult4.Result)
						{
							parameters.Add(HuiChuan.SEMIdeaEditor.Targeturl, wordEditResult4.NewValue, false);
							localStatusModel = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(model.Columns[i].Column, wordEditResult4.NewValue, acc), localStatusModel, name);
							flag = true;
						}
					}
				}
				if (!flag)
				{
					return flag;
				}
				localStatus = Prilarix.Common.MyJson.SerializeObject(localStatusModel, "");
				parameters.Add(HuiChuan.SEMIdeaEditor.LocalStatus, localStatus, false);
				return flag;
			}
			catch (Exception e)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), e);
				return false;
			}
		}

		/// <summary>
		/// Rewrites the display and target URLs of the selected rows according to a URLEditModel,
		/// updating only values that really change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UrlEdit(Progress aProgress, long acc, GetExSelectedModel Ids, URLEditModel aModel)
		{
			try
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				// Unlike the word edits, the select reads only the merged, de-duplicated columns
				// of the model, not mAllColumn and extraColumns.
				List<SqlColumn> columns = MergeDistinctColumns(aModel.Columns);
				DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
				ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
				Command command = BSEMIdeaEditor.GetJoinSelectCommand(columns);
				command.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, HuiChuan.SEMIdeaEditor.IdeaId, Ids);
				List<Command> _Commands = new List<Command>();
				int progressCount = 0;
				command.ExecuteDataReader(_Index, delegate(DataReaderItem r)
				{
					try
					{
						ParameterArray parameterArray = new ParameterArray();
						parameterArray.Add(HuiChuan.SEMIdeaEditor.IdeaId, r[HuiChuan.SEMIdeaEditor.IdeaId], false);
						// The URL model is passed straight through. The builder handles IsSkipNull
						// and unchanged results.
						bool flag = BuildUrlEditParameters(acc, (string)r[HuiChuan.SEMIdeaEditor.LocalStatus], r, aModel, ref parameterArray);
						if (!flag)
						{
							return flag;
						}
						lock (_Commands)
						{
							_Commands.Add(HuiChuan.SEMIdeaEditor.Update(parameterArray).Where(HuiChuan.SEMIdeaEditor.IdeaId == r[HuiChuan.SEMIdeaEditor.IdeaId]));
						}
						_ParentIds.Add((long)r[HuiChuan.IdeaList.GroupId]);
						progressCount++;
						if (progressCount % 100 == 0 && aProgress != null)
						{
							aProgress.Increment(1, string.Empty);
						}
						if (_Commands.Count >= 10000)
						{
							if (BCommandHelper.ExCommand(_Index, _Commands, aProgress, ExportTemplate) < 0)
							{
								return false;
							}
							_Commands.Clear();
						}
						return flag;
					}
					catch (Exception e)
					{
						AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), e);
						return false;
					}
				}, 10000, true);
				// Final flush of the URL updates left after the last full batch.
				BCommandHelper.ExCommand(_Index, _Commands, aProgress, ExportTemplate, progressCount);
			}
			catch (Exception e2)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), e2);
			}
		}

		/// <summary>
		/// Handles only the display URL and target URL columns. Each one is run through
		/// URLEditHelper, and the new value is kept only if the helper succeeded and the value
		/// differs from the stored one. Returns true when at least one URL was set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool BuildUrlEditParameters(long acc, string localStatus, DataReaderItem item, URLEditModel model, ref ParameterArray parameters)
		{
			try
			{
				bool flag = false;
				List<LocalStatusModel> localStatusModel = Prilarix.Common.MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
				foreach (SqlColumn column in model.Columns)
				{
					// The match uses the lowercased name of the column's underlying Column, not of
					// the SqlColumn wrapper.
					string name = column.Column.Name.ToLower();
					if (name == StringResources.StringLookup.GetMessage(4506))
					{
						// With IsSkipNull set, an empty stored display URL is left empty rather
						// than passed to the editor.
						if (model.IsSkipNull && string.IsNullOrEmpty((string)item[HuiChuan.SEMIdeaEditor.Showurl]))
						{
							continue;
						}
						URLEditResult uRLEditResult = URLEditHelper.URLEdit((string)item[HuiChuan.SEMIdeaEditor.Showurl], model);
						// An edit that yields the same string, compared ordinally, counts as no
						// change. For example, if a stored value already matches the rewritten
						// form, no update is queued for it.
						if (!uRLEditResult.Result || uRLEditResult.NewValue.Equals((string)item[HuiChuan.SEMIdeaEditor.Showurl]))
						{
							continue;
						}
						flag = true;
						parameters.Add(HuiChuan.SEMIdeaEditor.Showurl, uRLEditResult.NewValue, false);
						localStatusModel = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(HuiChuan.SEMIdeaEditor.Showurl, uRLEditResult.NewValue, acc), localStatusModel, HuiChuan.SEMIdeaEditor.Showurl.Name);
					}
					else if (name == StringResources.StringLookup.GetMessage(3716))
					{
						if (model.IsSkipNull && string.IsNullOrEmpty((string)item[HuiChuan.SEMIdeaEditor.Targeturl]))
						{
							continue;
						}
						// The target URL goes through the Http variant of the URL editor.
						URLEditResult uRLEditResult2 = URLEditHelper.URLEditHttp((string)item[HuiChuan.SEMIdeaEditor.Targeturl], model);
						if (!uRLEditResult2.Result || uRLEditResult2.NewValue.Equals((string)item[HuiChuan.SEMIdeaEditor.Targeturl]))
						{
							continue;
						}
						flag = true;
						parameters.Add(HuiChuan.SEMIdeaEditor.Targeturl, uRLEditResult2.NewValue, false);
						localStatusModel = ValidCommon.GetLocalStatusModel(SEMIdeaValid.ValidColumn(HuiChuan.SEMIdeaEditor.Targeturl, uRLEditResult2.NewValue, acc), localStatusModel, HuiChuan.SEMIdeaEditor.Targeturl.Name);
					}
				}
				if (!flag)
				{
					return flag;
				}
				localStatus = Prilarix.Common.MyJson.SerializeObject(localStatusModel, "");
				parameters.Add(HuiChuan.SEMIdeaEditor.LocalStatus, localStatus, false);
				return flag;
			}
			catch (Exception e)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), e);
				return false;
			}
		}

		/// <summary>
		/// Looks for a parameter named creativename, ignoring case, and returns its first value as
		/// a string, otherwise defaultValue. A null result, or a match with either of two looked-up
		/// strings, is turned into the empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetParameterValueOrEmpty(string defaultValue, ParameterArray parameters)
		{
			string text = defaultValue;
			// The name comparison lowercases each parameter name, so "CreativeName" and
			// "creativename" both match.
			Parameter parameter = parameters.ToArray().Find((Parameter i) => i.Name.ToLower().Equals("creativename"));
			if (parameter != null)
			{
				text = parameter.Values[0].ToString();
			}
			// The null check comes first, so Equals is never called on a null string.
			if (text == null || text.Equals(StringResources.StringLookup.GetMessage(125974)) || text.Equals(StringResources.StringLookup.GetMessage(125986)))
			{
				text = string.Empty;
			}
			return text;
		}
	}
}
