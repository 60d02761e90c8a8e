/*
 * Applies batch edits to Android detail rows of one account. The public entry points check for
 * cancellation, split the id list into chunks of AppConfig.TaskCount, and run a worker or state
 * object's method over the chunks in parallel. The Apply*Edit helpers take one row and an edit
 * model, compute the new column values, add them to a ParameterArray, and rewrite the row's local
 * status JSON. Smaller helpers merge column lists, read pending parameter values and save an edit
 * as a new record with its tag and list entry.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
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
using V3 = Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BSEMSeniorAndroidDetail
	{
		/// <summary>
		/// Returns the updater's success count after running UpdateAppRelations over all chunks in
		/// parallel with no limit on threads, or 0 if the run was cancelled before starting,
		/// cancelled during the run, or threw.
		/// </summary>
		public static int AppChanged(long accId, List<long> aId, AndroidAndIOSAppModel AppInfo, Progress aProgress)
		{
			AndroidRelationUpdater updater = new AndroidRelationUpdater();
			updater.aProgress = aProgress;
			updater.AppInfo = AppInfo;
			int result;
			try
			{
				// Checked before any database work so a cancelled progress makes no queries at
				// all.
				if (updater.aProgress != null && updater.aProgress.IsCancel)
				{
					result = 0;
				}
				else
				{
					updater._Index = DBKeyHelper.GetDBIndex(accId);
					List<List<long>> list = ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount);
					// The counter is reset here because every chunk thread adds to this one shared
					// field on the updater.
					updater._SuccessCount = 0;
					Parallel.ForEach<List<long>>(list, updater.UpdateAppRelations);
					// A cancel that arrives while the loop runs throws away the partial count, so
					// callers see 0 rather than a partial success figure.
					if (updater.aProgress != null && updater.aProgress.IsCancel)
					{
						result = 0;
					}
					else
					{
						result = updater._SuccessCount;
					}
				}
			}
			catch (Exception exception)
			{
				// Parallel.ForEach wraps failures from chunk threads in an AggregateException,
				// which lands here, is logged, and makes the result 0.
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126078), exception);
				result = 0;
			}
			return result;
		}
		
		/// <summary>
		/// Treats the value as a path and uses the file name's stem as an MD5 key, returning the
		/// matching uploaded image URL or the input unchanged. For example "abc.jpg" splits into
		/// ["abc","jpg"] and looks up MD5 "abc"; "a.b.jpg" gives three parts and "abc" gives one,
		/// so both come back unchanged.
		/// </summary>
		private static object ResolveImageUrl(long aAccID, object aUploadImageUrlValue)
		{
			object result;
			try
			{
				string @string = MyConvert.ToString(aUploadImageUrlValue);
				if (string.IsNullOrEmpty(@string))
				{
					result = aUploadImageUrlValue;
				}
				else
				{
					// FileInfo can throw for a malformed path; that case falls to the catch and
					// also returns the input unchanged.
					string[] array = new FileInfo(@string).Name.Split(new char[]
					{
						'.'
					});
					if (array == null || array.Length != 2)
					{
						result = aUploadImageUrlValue;
					}
					else
					{
						// Joins the upload table to the MD5 table on Id so an image can be found
						// by its MD5 but return its remote URL.
						Command command = V3.HuiChuan.MaterialUploadImage.Select(new SqlColumn[]
						{
							V3.HuiChuan.MaterialUploadImage.HcImageUrl
						});
						command.InnerJoin(V3.HuiChuan.ImagesMd5, new ColumnPair[]
						{
							new ColumnPair(V3.HuiChuan.MaterialUploadImage.Id, V3.HuiChuan.ImagesMd5.Id)
						});
						command.WhereBuilder = (V3.HuiChuan.ImagesMd5.MD5 == array[0]);
						// ExecuteScalar yields the first column of the first row, or null when
						// nothing matches, which keeps the original value.
						object obj = command.ExecuteScalar(DBKeyHelper.GetDBIndex(aAccID));
						if (obj != null)
						{
							result = MyConvert.ToString(obj);
						}
						else
						{
							result = aUploadImageUrlValue;
						}
					}
				}
			}
			catch (Exception exception)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(137694), exception);
				result = aUploadImageUrlValue;
			}
			return result;
		}
		
		/// <summary>
		/// Returns nothing; all effects go through the worker and the database. aEditMode is cast
		/// with "as", so a model of another type becomes null, and reading its Columns throws into
		/// the catch below.
		/// </summary>
		public static void WordEditCommon(Progress aProgress, long acc, List<long> Ids, object aEditMode)
		{
			CommonWordEditWorker worker = new CommonWordEditWorker();
			worker.aProgress = aProgress;
			worker.AccountId = acc;
			try
			{
				worker.wordCommonEditModel = aEditMode as WordCommonEditModel;
				if (!(worker.aProgress != null && worker.aProgress.IsCancel))
				{
					MergeWithBaseColumns(worker.wordCommonEditModel.Columns);
					worker._Index = DBKeyHelper.GetDBIndex(worker.AccountId);
					// At most four chunks run at once; _ParentIds is a fresh thread-safe bag that
					// all chunk threads share.
					List<List<long>> list = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
					worker._ParentIds = new ConcurrentBag<long>();
					Parallel.ForEach<List<long>>(list, new ParallelOptions
					{
						MaxDegreeOfParallelism = 4
					}, worker.ApplyCommonWordEdits);
				}
			}
			catch (Exception exception)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), exception);
			}
		}
		
		/// <summary>
		/// Same flow as the common edit, with the delete model and the delete worker method.
		/// </summary>
		public static void WordEditDelete(Progress aProgress, long acc, List<long> Ids, object aEditMode)
		{
			DeleteWordEditWorker worker = new DeleteWordEditWorker();
			worker.aProgress = aProgress;
			worker.AccountId = acc;
			try
			{
				worker.wordDeleteEditModel = aEditMode as WordDeleteEditModel;
				if (!(worker.aProgress != null && worker.aProgress.IsCancel))
				{
					MergeWithBaseColumns(worker.wordDeleteEditModel.Columns);
					worker._Index = DBKeyHelper.GetDBIndex(worker.AccountId);
					List<List<long>> list = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
					worker._ParentIds = new ConcurrentBag<long>();
					Parallel.ForEach<List<long>>(list, new ParallelOptions
					{
						MaxDegreeOfParallelism = 4
					}, worker.ApplyDeleteWordEdits);
				}
			}
			catch (Exception exception)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125646), exception);
			}
		}
		
		/// <summary>
		/// Same flow as the common edit, plus building the search regex.
		/// </summary>
		public static void WordEditReplace(Progress aProgress, long acc, List<long> Ids, object aEditMode)
		{
			ReplaceWordEditWorker worker = new ReplaceWordEditWorker();
			worker.aProgress = aProgress;
			worker.AccountId = acc;
			try
			{
				worker.wordReplaceEditModel = aEditMode as WordReplaceEditModel;
				if (!(worker.aProgress != null && worker.aProgress.IsCancel))
				{
					MergeWithBaseColumns(worker.wordReplaceEditModel.Columns);
					// The regex is built once from FindString and ROpt before the loop, so every
					// chunk uses the same pattern; Regex instances can be shared across threads
					// for matching.
					worker._Regex = WordEditHelper.GetWordEditRegex(worker.wordReplaceEditModel.FindString, worker.wordReplaceEditModel.ROpt);
					worker._Index = DBKeyHelper.GetDBIndex(worker.AccountId);
					List<List<long>> list = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
					worker._ParentIds = new ConcurrentBag<long>();
					Parallel.ForEach<List<long>>(list, new ParallelOptions
					{
						MaxDegreeOfParallelism = 4
					}, worker.ApplyReplaceWordEdits);
				}
			}
			catch (Exception exception)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125734), exception);
			}
		}
		
		/// <summary>
		/// Same flow as the common edit, with the insert model and the worker's SyncWords method.
		/// </summary>
		public static void WordEditInsert(Progress aProgress, long acc, List<long> Ids, object aEditMode)
		{
			InsertWordEditWorker worker = new InsertWordEditWorker();
			worker.aProgress = aProgress;
			worker.AccountId = acc;
			try
			{
				worker.wordInsertEditModel = aEditMode as WordInsertEditModel;
				if (!(worker.aProgress != null && worker.aProgress.IsCancel))
				{
					MergeWithBaseColumns(worker.wordInsertEditModel.Columns);
					worker._Index = DBKeyHelper.GetDBIndex(worker.AccountId);
					List<List<long>> list = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
					worker._ParentIds = new ConcurrentBag<long>();
					Parallel.ForEach<List<long>>(list, new ParallelOptions
					{
						MaxDegreeOfParallelism = 4
					}, worker.SyncWords);
				}
			}
			catch (Exception exception)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125826), exception);
			}
		}
		
		/// <summary>
		/// Unlike the word edits, the model is already typed and the merged column list is kept on
		/// the state as _Columns for the chunk threads.
		/// </summary>
		public static void UrlEdit(Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
		{
			UrlEditState state = new UrlEditState();
			state.aProgress = aProgress;
			state.AccountId = acc;
			state.aModel = aModel;
			try
			{
				if (!(state.aProgress != null && state.aProgress.IsCancel))
				{
					state._Columns = MergeWithBaseColumns(state.aModel.Columns);
					state._Index = DBKeyHelper.GetDBIndex(state.AccountId);
					List<List<long>> list = ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount);
					state._ParentIds = new ConcurrentBag<long>();
					Parallel.ForEach<List<long>>(list, new ParallelOptions
					{
						MaxDegreeOfParallelism = 4
					}, state.SyncUrls);
				}
			}
			catch (Exception exception)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125914), exception);
			}
		}
		
		/// <summary>
		/// Deserializes the row's status list, then edits each model column. One column, whose
		/// lower-case name equals a looked-up message, goes through WordEditCommonHttp and stores
		/// its NewValue; all others go through WordEditCommon. Each change is validated and merged
		/// into the status list by column name. Returns whether any column changed; on an exception
		/// it returns false, but parameters added before the failure stay in parameterArray.
		/// </summary>
		private static bool ApplyCommonEdit(long AccId, string Status, DataReaderItem aItem, WordCommonEditModel m, ref ParameterArray parameterArray)
		{
			bool result;
			try
			{
				bool flag = false;
				List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>(Status);
				for (int i = 0; i < m.Columns.Count; i++)
				{
					Column column = m.Columns[i].Column;
					string text = column.Name;
					if (text.ToLower() == StringResources.StringLookup.GetMessage(3716))
					{
						if (m.IsSkipNull)
						{
							// A null cell counts as empty; a non-string cell makes the cast throw,
							// which ends the whole row with false.
							bool isNullValue = string.IsNullOrEmpty((string)aItem[text]);
							if (isNullValue)
							{
								continue;
							}
						}
						WordEditResult wordEditResult = WordEditHelper.WordEditCommonHttp((string)aItem[text], m.CommonString);
						string newValue = wordEditResult.NewValue;
						bool result2 = wordEditResult.Result;
						if (result2)
						{
							parameterArray.Add(column, newValue, false);
							localStatus = ValidCommon.GetLocalStatusModel(SEMSeniorAndroidDetailValid.ValidColumn(column, newValue, new long?(AccId)), localStatus, text);
							flag = true;
						}
					}
					else
					{
						if (m.IsSkipNull)
						{
							bool isNullValue2 = string.IsNullOrEmpty((string)aItem[text]);
							if (isNullValue2)
							{
								continue;
							}
						}
						WordEditResult wordEditResult2 = WordEditHelper.WordEditCommon((string)aItem[text], m.CommonString);
						bool result3 = wordEditResult2.Result;
						if (result3)
						{
							// This branch stores m.CommonString itself, not the helper's NewValue,
							// and validates that same string.
							parameterArray.Add(column, m.CommonString, false);
							localStatus = ValidCommon.GetLocalStatusModel(SEMSeniorAndroidDetailValid.ValidColumn(column, m.CommonString, new long?(AccId)), localStatus, text);
							flag = true;
						}
					}
				}
				// The LocalStatus parameter is only added when at least one column changed, so an
				// untouched row contributes no parameters.
				if (!flag)
				{
					result = flag;
				}
				else
				{
					string str = MyJson.SerializeObject(localStatus, "");
					parameterArray.Add(V3.HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus, str, false);
					result = flag;
				}
			}
			catch (Exception exception)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), exception);
				result = false;
			}
			return result;
		}
		
		/// <summary>
		/// Clears every listed column that currently holds text and validates the empty value with
		/// no account id. For example columns A="x" and B="" add only A="" and return true; if
		/// every column is already empty, it returns false.
		/// </summary>
		private static bool ApplyDeleteEdit(string Status, DataReaderItem aItem, WordDeleteEditModel m, ref ParameterArray parameterArray)
		{
			bool result;
			try
			{
				bool flag = false;
				List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>(Status);
				for (int i = 0; i < m.Columns.Count; i++)
				{
					Column column = m.Columns[i].Column;
					string text = column.Name;
					bool flag2 = string.IsNullOrEmpty((string)aItem[text]);
					if (flag2)
					{
						continue;
					}
					parameterArray.Add(column, "", false);
					localStatus = ValidCommon.GetLocalStatusModel(SEMSeniorAndroidDetailValid.ValidColumn(column, "", default(long?)), localStatus, text);
					flag = true;
				}
				if (!flag)
				{
					result = flag;
				}
				else
				{
					string str = MyJson.SerializeObject(localStatus, "");
					parameterArray.Add(V3.HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus, str, false);
					result = flag;
				}
			}
			catch (Exception exception)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125678), exception);
				result = false;
			}
			return result;
		}
		
		/// <summary>
		/// Has no skip-empty option: every listed column is run through the shared regex, and only
		/// columns whose helper reports a change are written.
		/// </summary>
		private static bool ApplyReplaceEdit(long AccId, string Status, DataReaderItem aItem, WordReplaceEditModel m, Regex aRegex, ref ParameterArray parameterArray)
		{
			bool result;
			try
			{
				bool flag = false;
				List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>(Status);
				for (int i = 0; i < m.Columns.Count; i++)
				{
					Column column = m.Columns[i].Column;
					string text = column.Name;
					if (text.ToLower() == StringResources.StringLookup.GetMessage(3716))
					{
						// The special column uses the Http variant of replace; all others use the
						// plain one.
						WordEditResult wordEditResult = WordEditHelper.WordEditReplaceHttp((string)aItem[text], m.ReplaceString, aRegex);
						bool result2 = wordEditResult.Result;
						if (!result2)
						{
							continue;
						}
						parameterArray.Add(column, wordEditResult.NewValue, false);
						localStatus = ValidCommon.GetLocalStatusModel(SEMSeniorAndroidDetailValid.ValidColumn(column, wordEditResult.NewValue, new long?(AccId)), localStatus, text);
						flag = true;
					}
					else
					{
						WordEditResult wordEditResult2 = WordEditHelper.WordEditReplace((string)aItem[text], m.ReplaceString, aRegex);
						bool result3 = wordEditResult2.Result;
						if (!result3)
						{
							continue;
						}
						parameterArray.Add(column, wordEditResult2.NewValue, false);
						localStatus = ValidCommon.GetLocalStatusModel(SEMSeniorAndroidDetailValid.ValidColumn(column, wordEditResult2.NewValue, new long?(AccId)), localStatus, text);
						flag = true;
					}
				}
				if (!flag)
				{
					result = flag;
				}
				else
				{
					string str = MyJson.SerializeObject(localStatus, "");
					parameterArray.Add(V3.HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus, str, false);
					result = flag;
				}
			}
			catch (Exception exception)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), exception);
				result = false;
			}
			return result;
		}
		
		/// <summary>
		/// Follows the common edit's pattern, passing m.Post to the insert helper with the insert
		/// string, and stores the helper's NewValue in both branches.
		/// </summary>
		private static bool ApplyInsertEdit(long AccId, string Status, DataReaderItem aItem, WordInsertEditModel m, ref ParameterArray parameterArray)
		{
			bool result;
			try
			{
				bool flag = false;
				List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>(Status);
				for (int i = 0; i < m.Columns.Count; i++)
				{
					Column column = m.Columns[i].Column;
					string text = column.Name;
					if (text.ToLower() == StringResources.StringLookup.GetMessage(3716))
					{
						if (m.IsSkipNull)
						{
							bool isNullValue = string.IsNullOrEmpty((string)aItem[text]);
							if (isNullValue)
							{
								continue;
							}
						}
						WordEditResult wordEditResult = WordEditHelper.WordEditInsertHttp((string)aItem[text], m.InsertString, m.Post);
						bool result2 = wordEditResult.Result;
						if (!result2)
						{
							continue;
						}
						parameterArray.Add(column, wordEditResult.NewValue, false);
						localStatus = ValidCommon.GetLocalStatusModel(SEMSeniorAndroidDetailValid.ValidColumn(column, wordEditResult.NewValue, new long?(AccId)), localStatus, text);
						flag = true;
					}
					else
					{
						if (m.IsSkipNull)
						{
							bool isNullValue2 = string.IsNullOrEmpty((string)aItem[text]);
							if (isNullValue2)
							{
								continue;
							}
						}
						WordEditResult wordEditResult2 = WordEditHelper.WordEditInsert((string)aItem[text], m.InsertString, m.Post);
						bool result3 = wordEditResult2.Result;
						if (!result3)
						{
							continue;
						}
						parameterArray.Add(column, wordEditResult2.NewValue, false);
						localStatus = ValidCommon.GetLocalStatusModel(SEMSeniorAndroidDetailValid.ValidColumn(column, wordEditResult2.NewValue, new long?(AccId)), localStatus, text);
						flag = true;
					}
				}
				if (!flag)
				{
					result = flag;
				}
				else
				{
					string str = MyJson.SerializeObject(localStatus, "");
					parameterArray.Add(V3.HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus, str, false);
					result = flag;
				}
			}
			catch (Exception exception)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125858), exception);
				result = false;
			}
			return result;
		}
		
		/// <summary>
		/// Uses a different looked-up column name from the word edits. Here the named column goes
		/// through URLEdit and all others through URLEditHttp.
		/// </summary>
		private static bool ApplyUrlEdit(long AccId, string Status, DataReaderItem aItem, URLEditModel m, ref ParameterArray parameterArray)
		{
			bool result;
			try
			{
				bool flag = false;
				List<LocalStatusModel> localStatus = MyJson.Deserialize<List<LocalStatusModel>>(Status);
				foreach (SqlColumn current in m.Columns)
				{
					Column column = current.Column;
					string text = column.Name;
					string a = text.ToLower();
					if (a == StringResources.StringLookup.GetMessage(4506))
					{
						if (m.IsSkipNull)
						{
							bool isNullValue = string.IsNullOrEmpty((string)aItem[text]);
							if (isNullValue)
							{
								continue;
							}
						}
						URLEditResult uRLEditResult = URLEditHelper.URLEdit((string)aItem[text], m);
						// A result equal to the current cell value is treated as no change, so it
						// neither sets the flag nor touches the status list.
						if (!uRLEditResult.Result || uRLEditResult.NewValue.Equals((string)aItem[text]))
						{
							continue;
						}
						flag = true;
						parameterArray.Add(column, uRLEditResult.NewValue, false);
						localStatus = ValidCommon.GetLocalStatusModel(SEMSeniorAndroidDetailValid.ValidColumn(column, uRLEditResult.NewValue, new long?(AccId)), localStatus, text);
					}
					else
					{
						if (m.IsSkipNull)
						{
							bool isNullValue2 = string.IsNullOrEmpty((string)aItem[text]);
							if (isNullValue2)
							{
								continue;
							}
						}
						URLEditResult uRLEditResult2 = URLEditHelper.URLEditHttp((string)aItem[text], m);
						if (!uRLEditResult2.Result || uRLEditResult2.NewValue.Equals((string)aItem[text]))
						{
							continue;
						}
						flag = true;
						parameterArray.Add(column, uRLEditResult2.NewValue, false);
						localStatus = ValidCommon.GetLocalStatusModel(SEMSeniorAndroidDetailValid.ValidColumn(column, uRLEditResult2.NewValue, new long?(AccId)), localStatus, text);
					}
				}
				if (!flag)
				{
					result = flag;
				}
				else
				{
					string str = MyJson.SerializeObject(localStatus, "");
					parameterArray.Add(V3.HuiChuan.SEMSeniorAndroidDetailEditor.LocalStatus, str, false);
					result = flag;
				}
			}
			catch (Exception exception)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125932), exception);
				result = false;
			}
			return result;
		}
		
		/// <summary>
		/// Prefers the value of a pending local-status parameter over aValue, then returns empty if
		/// the text equals either of two looked-up messages. A null aValue with no such parameter
		/// makes the Equals call throw, and nothing here catches it.
		/// </summary>
		private static string CheckNullKey(string aValue, ParameterArray aArray)
		{
			string text = aValue;
			Parameter parameter = aArray.ToArray().Find(FilterCache.DefaultInstance.IsLocalStatusColumn);
			if (parameter != null)
			{
				// Only the first value of the parameter is read.
				text = parameter.Values[0].ToString();
			}
			bool flag = text.Equals(StringResources.StringLookup.GetMessage(125974)) || text.Equals(StringResources.StringLookup.GetMessage(125986));
			if (flag)
			{
				text = string.Empty;
			}
			return text;
		}
		
		/// <summary>
		/// Starts from BaseColumns and appends each requested column only when MatchesName finds
		/// nothing already in the list. For example, a requested column that MatchesName pairs with
		/// a base column is skipped, while one with no match is appended after the base columns.
		/// Distinct then removes entries equal under SqlColumn's default equality.
		/// </summary>
		private static List<SqlColumn> MergeWithBaseColumns(List<SqlColumn> aNeedColumns)
		{
			List<SqlColumn> list = new List<SqlColumn>();
			list.AddRange(BSEMSeniorAndroidDetail.BaseColumns);
			foreach (SqlColumn column in aNeedColumns)
			{
				ColumnItemState state = new ColumnItemState();
				state.item = column;
				bool flag = list.Find(state.MatchesName) == null;
				if (flag)
				{
					list.Add(state.item);
				}
			}
			// The result is a new list; aNeedColumns and BaseColumns are not modified.
			return list.Distinct().ToList<SqlColumn>();
		}
		
		/// <summary>
		/// Returns the first value of the first parameter that MatchesColumn finds for aColumn, or
		/// aOldValue when none does. This lets a caller read an edited value that has been queued
		/// but not yet saved.
		/// </summary>
		private static string GetColumnParameterValue(string aOldValue, ParameterArray aParam, Column aColumn)
		{
			ColumnMatchState state = new ColumnMatchState();
			state.aColumn = aColumn;
			string text = aOldValue;
			Parameter parameter = aParam.ToArray().Find(state.MatchesColumn);
			if (parameter != null)
			{
				text = parameter.Values[0].ToString();
			}
			return text;
		}
		
		/// <summary>
		/// Saves an edit as a new record. It takes a new Idea id, builds parameters from the
		/// existing row aId under that id, and adds an idea parameter only where MatchesParameter
		/// finds none already in aParam, so edited values win. It then inserts the row, adds an Add
		/// tag and writes the list entry, all under the same new id.
		/// </summary>
		private static void SaveEditRecord(DBIndex aIndex, ParameterArray aParam, long aId, string aEditorName, string aPath, string aWaitFile, long aAdPlanId, long aAdGroupId)
		{
			// The new id must come first because the idea parameters, the tag and the list entry
			// all carry it.
			long addId = AddMaterialID.GetAddID(aIndex.ID, ELocalMateriayType.Idea);
			Parameter[] array = SemAndroidDetailSync.SemAndroidDetailQueries.BuildParametersFromIdea(aIndex, aId, addId);
			List<Parameter> list = aParam.ToArray().ToList<Parameter>();
			Parameter[] array2 = array;
			for (int i = 0; i < array2.Length; i++)
			{
				ParameterItemState state = new ParameterItemState();
				state.para = array2[i];
				bool flag = list.Find(state.MatchesParameter) == null;
				if (flag)
				{
					list.Add(state.para);
				}
			}
			// The row is inserted before the tag and list entries that refer to addId.
			V3.HuiChuan.SEMSeniorAndroidDetailEditor.Insert(list.ToArray()).ExecuteNonQuery(aIndex);
			BTag.InsertTag(aIndex, addId, aAdPlanId, aAdGroupId, ETagType.Add, ELocalMateriayType.SEMSeniorAndroidDetail, aWaitFile, StringResources.StringLookup.GetMessage(25322));
			BSEMIdeaList.Insert(aIndex, addId, aAdGroupId, aAdPlanId, aEditorName, aPath, 10131);
		}
	}
}
