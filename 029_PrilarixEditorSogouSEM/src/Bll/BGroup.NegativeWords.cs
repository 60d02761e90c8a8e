/*
 * Applies bulk edits to the ad group rows of one account that a selection model matches: a
 * price-ratio change, and merges of the broad and exact negative-word lists. Each edit reads the
 * matching rows, works out the new values for each row, skips rows whose value would not change,
 * and queues update commands that run against the table index derived from the account id. Each
 * changed column is validated, and the result is folded into a JSON local-status list stored on
 * the row. Cancellation through Progress is checked before any work starts, and exceptions are
 * logged and turned into a default return value.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using QuaveNor.SEM.Model;
using QuaveNor.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
	public partial class BGroup
	{
		/// <summary>
		/// Reads every selected group with the base columns, both ratio columns and BidPrefer, and
		/// asks SetPriceRatio whether each row changes. It queues one update, keyed by that row's
		/// GroupId, for each changed row. All queued commands run in a single ExequteCommand call
		/// after the read, and then the count i is reported. Exceptions are logged and swallowed,
		/// so callers get no failure signal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PriceRatioSeniorEditor(Progress aProgress, long acc, GetExSelectedModel _model, MEditPriceItem itemPrice)
		{
			try
			{
				// A null Progress means no cancellation check; a cancelled one returns before any
				// query runs.
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				var table_Index = DBKeyHelper.GetTableIndex(acc);
				List<Command> commands = new List<Command>();
				List<SqlColumn> list = new List<SqlColumn>();
				list.AddRange(_groupBaseColumns);
				list.Add(GroupEditor.PriceRatio);
				list.Add(GroupEditor.PcPriceRatio);
				list.Add(PlanEditor.BidPrefer);
				Command command = GroupEditor.Select(list.ToArray());
				command.WhereBuilder = BTag.GetExWhere(acc, GroupEditor.GroupId, _model);
				int i = 0;
				command.ExecuteDataReader(table_Index, delegate (DataReaderItem e)
				{
					ParameterArray parameters = new ParameterArray();
					// The row's current LocalStatus JSON is passed in so its validation entries
					// can be merged; parameters is filled only when this returns true.
					if (SetPriceRatio(e, itemPrice, (string)e[GroupEditor.LocalStatus], ref parameters))
					{
						commands.Add(BCommandHelper.GetUpdataCommand(GroupEditor, parameters, GroupEditor.GroupId == (long)e[GroupEditor.GroupId]));
						i++;
					}
					// Returning true keeps reading; this callback never stops early, not even on
					// cancellation.
					return true;
				}, 10000, true);
				BTag.ExequteCommand(commands, table_Index, 0);
				BTag.Report(aProgress, o8dj3RUooj, ref i, 0);
			}
			catch (Exception ex)
			{
				LogManager.GetLogger(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94754)).Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94754), ex);
			}
		}

		/// <summary>
		/// BidPrefer chooses the column: 1 edits PriceRatio, and any other value edits
		/// PcPriceRatio. The stored ratio is converted through the price item and negative results
		/// are clamped to 0. The method returns false when the new value exactly equals the stored
		/// one. Otherwise it validates the value, merges the validation into the local status and
		/// adds both columns to parameters. For example, with BidPrefer 1, a stored 1.5 and a
		/// converted -0.2, the value is clamped to 0, which differs from 1.5, so an update to 0 is
		/// queued. On an exception it logs and returns false, so the row is skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool SetPriceRatio(DataReaderItem item, MEditPriceItem itemPrice, string status, ref ParameterArray parameters)
		{
			try
			{
				int b = (int)item[PlanEditor.BidPrefer];
				Column c = GroupEditor.PcPriceRatio;
				if (b == 1)
				{
					c = GroupEditor.PriceRatio;
				}
				var dbpriceratio = (double)item[c];
				double modelRatio = itemPrice.GetConvertPrice(dbpriceratio, 2);
				if (modelRatio < 0)
				{
					modelRatio = 0;
				}
				// The comparison is exact double equality, so any difference, however small,
				// counts as a change.
				if (dbpriceratio == modelRatio)
				{
					return false;
				}
				List<LocalStatusModel> ld = MyJson.Deserialize<List<LocalStatusModel>>(status);
				status = ValidCommon.GetLocalStatus(GroupValid.ValidColumn(c, modelRatio, null, null), ld, c.Name);
				parameters.Add(c, modelRatio, false);
				parameters.Add(GroupEditor.LocalStatus, status, false);
				return true;
			}
			catch (Exception ex)
			{
				LogManager.GetLogger(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94786)).Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94786), ex);
				return false;
			}
		}

		/// <summary>
		/// A row is read for each selected group, and a GroupEdit carrying the account and that
		/// row's PlanId is collected for it. planids receives the distinct contents of the local
		/// plan list. It returns 1 on completion, and 0 when cancelled, when the account is not
		/// selected, when aValue is not an MNegativeWords, or after a logged exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int EditNegativeWords(long accId, Column aColumn, object aValue, Progress aProgress, GetExSelectedModel isExselect, out List<long> planids)
		{
			int num = 0;
			planids = new List<long>();
			try
			{
				List<long> plan = new List<long>();
				// The account passes when it is a key of GetDic, or when IsExceptSelected is set,
				// whatever the dictionary holds.
				if ((aProgress != null && aProgress.IsCancel) || (!isExselect.GetDic.Keys.Contains(accId) && !isExselect.IsExceptSelected))
				{
					return 0;
				}
				var _Model = aValue as MNegativeWords;
				if (_Model == null)
				{
					return num;
				}
				var table_Index = DBKeyHelper.GetTableIndex(accId);
				List<GroupEdit> GroupEdit = new List<GroupEdit>();
				Command command = SelectGroups(new List<SqlColumn> { aColumn }, accId, isExselect);
				List<Command> commands = new List<Command>();
				int i = 0;
				command.ExecuteDataReader(table_Index, delegate (DataReaderItem e)
				{
					try {
					// On cancellation the callback returns false to the reader instead of
					// recording the row.
					if (aProgress != null && aProgress.IsCancel)
					{
						return false;
					}
					var _geModel = new GroupEdit();
					_geModel.AccountId = accId;
					_geModel.PlanId = (long)e[Sem.GroupList.PlanId];
					GroupEdit.Add(_geModel);

					return true;
					 }
					catch (Exception ex)
					{
						LogManager.GetLogger(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94570)).Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94570), ex);
						return false;
					}
				}, 10000, true);
				BTag.ExequteCommand(commands, table_Index, 0);
				BTag.Report(aProgress, o8dj3RUooj, ref i, 0);

                planids.AddRange(plan);
                planids = planids.Distinct().ToList();
                // Cancellation is checked again so that a cancel during the read still yields 0.
                if (aProgress != null && aProgress.IsCancel)
				{
					return 0;
				}
				return 1;
			}
			catch (Exception ex)
			{
				LogManager.GetLogger(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94814)).Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94814), ex);
				return num;
			}
		}


		/// <summary>
		/// Loads the stored broad and exact negative-word JSON, deserializes each into a string
		/// list with an empty list as the fallback, and combines each with the model through
		/// BTag.GetNegative. Broad words are passed with mode 0, the broad replace flag and
		/// NegativeIntersection; exact words use mode 1, the exact replace flag and
		/// ExNegativeIntersection. It returns null after a logged exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static GroupEdit BuildNegativeGroupEdit(long accountId, long id, MNegativeWords model)
		{
			try
			{
				var temp = new GroupEdit()
				{
					AccountId = accountId,
					PlanId = id,
				};
				var dbobj = GetGroupEdit(accountId, id, GroupEditor.NegativeWords);
				List<string> dbContent = new List<string>();
				dbContent = MyJson.Deserialize<List<string>>(dbobj, new List<string>());
				temp.NegativeWords = BTag.GetNegative(dbContent, model.IsNegativeWordReplace, model.NegativeIntersection, model.NegativeWords, 0, model);
				dbobj = GetGroupEdit(accountId, id, GroupEditor.ExactNegativeWords);
				dbContent = MyJson.Deserialize<List<string>>(dbobj, new List<string>());
				temp.ExactNegativeWords = BTag.GetNegative(dbContent, model.IsExactNegativeWordReplace, model.ExNegativeIntersection, model.ExactNegativeWords, 1, model);
				return temp;
			}
			catch (Exception ex)
			{
				LogManager.GetLogger(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94852)).Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94852), ex);
				return null;
			}
		}

		/// <summary>
		/// Reads one column of the group whose GroupId matches, as a scalar. It returns null for
		/// accId 0 or a DBNull value, and otherwise the raw database value without conversion.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object GetGroupEdit(long accId, long GroupId, Column column)
        {
			if (accId == 0)
			{
				return null;
			}
			DBIndex table_Index = DBKeyHelper.GetTableIndex(accId);
			Command command = GroupEditor.Select(new SqlColumn[]
			{
				column
			});
			command.WhereBuilder = (GroupEditor.GroupId == GroupId);
			object columnValue = command.ExecuteScalar(table_Index);
			if (columnValue == DBNull.Value)
			{
				return null;
			}
			else
            {
				return columnValue;
			}
		}

		/// <summary>
		/// True exactly when the row's Tag column is 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsUntagged(DBIndex index, DataReaderItem item)
		{
			if ((int)item[GroupEditor.Tag] == 0)
			{
				return true;
			}
			return false;
		}


		/// <summary>
		/// Uses the same account and selection gate as EditNegativeWords. For each selected group
		/// it merges the stored broad and exact lists with the model. Unchanged rows only report
		/// one unit of progress. Changed rows get an update with both lists, their counts and the
		/// merged local status, plus a tag command. Rows that had Tag 0 add their group and plan
		/// ids to the outputs. The return value is num, which stays 0, except when cancelled
		/// mid-loop: then it returns i, the number of rows changed since the last flush, and the
		/// commands still queued are not run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int EditNegativeWordsNew(long accId, GetExSelectedModel _IsExselect, object aValue, Progress aProgress, out List<long> oPlanIds, out List<long> oGroupIds)
		{
			int num = 0;
			oPlanIds = new List<long>();
			oGroupIds = new List<long>();
			try
			{
				if (((aProgress != null && aProgress.IsCancel) || (!_IsExselect.GetDic.Keys.Contains(accId) && !_IsExselect.IsExceptSelected)))
				{
					return 0;
				}
				var GroupEdit = new List<long>();
				var plan = new List<long>();
				var _Model = aValue as MNegativeWords;
				if (_Model == null)
				{
					return num;
				}
				DBIndex table_Index = DBKeyHelper.GetTableIndex(accId);
				DataReader dr = SelectGroups(new List<SqlColumn> { GroupEditor.NegativeWords, GroupEditor.ExactNegativeWords }, accId, _IsExselect).ExecuteDataReader(table_Index);
				int i = 0;
				List<Command> commands = new List<Command>();
				foreach (DataReaderItem ee in dr.Read())
				{
					if (aProgress != null && aProgress.IsCancel)
					{
						return i;
					}
					// A null or empty column becomes "", so the equality test below compares
					// strings and MergeNegativeWords sees an empty input.
					string NegativeWords = "";
					if (!string.IsNullOrEmpty((string)ee[GroupEditor.NegativeWords]))
					{
						NegativeWords = (string)ee[GroupEditor.NegativeWords];
					}
					string ExactNegativeWords = "";
					if (!string.IsNullOrEmpty((string)ee[GroupEditor.ExactNegativeWords]))
					{
						ExactNegativeWords = (string)ee[GroupEditor.ExactNegativeWords];
					}
					int NegativeWordsCount, ExactNegativeWordsCount;
					var temp = MergeNegativeWords(_Model, NegativeWords, ExactNegativeWords, out NegativeWordsCount, out ExactNegativeWordsCount);
					// temp[0] holds the broad JSON and temp[1] the exact JSON. The test is
					// textual, so the row counts as unchanged only when both serialized strings
					// match the stored text exactly.
					if (NegativeWords.Equals(temp[0]) && ExactNegativeWords.Equals(temp[1]))
					{
						BCommandHelper.ReportProgress(aProgress, 1, o8dj3RUooj);
					}
					else
					{
						// The broad-word validation is folded into the existing status, and the
						// result is parsed back into a list so the exact-word validation below
						// lands in the same list.
						List<LocalStatusModel> ld = MyJson.Deserialize<List<LocalStatusModel>>((string)ee[GroupEditor.LocalStatus]);
						ld = MyJson.Deserialize<List<LocalStatusModel>>(BuildLocalStatus(GroupValid.ValidColumn(GroupEditor.NegativeWords, temp[0], null, null), ld, GroupEditor.NegativeWords.Name));

						var status = BuildLocalStatus(PlanValid.ValidColumn(GroupEditor.ExactNegativeWords, temp[1], null), ld, GroupEditor.ExactNegativeWords.Name);
						ParameterArray param = new ParameterArray();
						param.Add(GroupEditor.NegativeWords, temp[0], false);
						param.Add(GroupEditor.ExactNegativeWords, temp[1], false);
						param.Add(GroupEditor.NegativeWordsCount, NegativeWordsCount, false);
						param.Add(GroupEditor.ExactNegativeWordsCount, ExactNegativeWordsCount, false);
						// Rows whose Tag is 0 are given Tag 2; rows with any other tag keep it.
						if ((int)ee[GroupEditor.Tag] == 0)
						{
							param.Add(GroupEditor.Tag, 2, false);
						}
						param.Add(GroupEditor.LocalStatus, status, false);
						commands.Add(BCommandHelper.GetUpdataCommand(GroupEditor, param, GroupEditor.GroupId == (string)ee[GroupEditor.GroupId]));
						i++;
						// A row that was untagged gets an Update tag command and has its ids
						// recorded for the out lists. A tagged row gets a tag command of its
						// existing tag type.
						var insert = true;
						if ((int)ee[GroupEditor.Tag] != 0)
						{
							insert = false;
						}
						if (insert)
						{
							commands.Add(BGroupEditor.InsertTagCommand((long)ee[GroupEditor.GroupId], (long)ee[Sem.GroupList.PlanId], ETagType.Update, status, (int)ee[GroupEditor.RepeatTag]));
							GroupEdit.Add((long)ee[GroupEditor.GroupId]);
							plan.Add((long)ee[Sem.GroupList.PlanId]);
						}
						else
						{
							commands.Add(BGroupEditor.InsertTagCommand((long)ee[GroupEditor.GroupId], (long)ee[Sem.GroupList.PlanId], (ETagType)MyConvert.ToInt((string)ee[GroupEditor.Tag], 0), status, (int)ee[GroupEditor.RepeatTag]));
						}
						// Each changed row queues two commands, so a flush happens after 5000
						// changed rows. Resetting i makes each ExCommand report only its own
						// batch.
						if (commands.Count >= 10000)
						{
							BCommandHelper.ExCommand(table_Index, commands, aProgress, o8dj3RUooj, i);
							commands.Clear();
							i = 0;
						}
					}
				}
				// Runs the commands left after the last full batch, which may be none.
				BCommandHelper.ExCommand(table_Index, commands, aProgress, o8dj3RUooj, i);

				oPlanIds = plan.Distinct().ToList();
				oGroupIds = GroupEdit;
				if (aProgress != null && aProgress.IsCancel)
				{
					return 0;
				}
				return num;
			}
			catch (Exception ex)
			{
				LogManager.GetLogger(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94814)).Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94814), ex);
				return num;
			}
		}

		/// <summary>
		/// Returns a two-element array of broad and exact JSON, with each list's count in the out
		/// parameters. For each kind, a single edit or a set replace flag makes the model's words
		/// replace the stored list, unless the two have the same count and every stored word is in
		/// the model. Otherwise the stored list is unioned with the model's words, intersection
		/// words the model is not adding are removed, and, when DeleteType holds 0 for broad or 1
		/// for exact, DeleteWords are removed. After a logged exception it returns null with both
		/// counts 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string[] MergeNegativeWords(MNegativeWords model, string negativeWords, string exactNegativeWords, out int oNegativeWordsCount, out int oExactNegativeWordsCount)
		{
			try
			{
				List<string> list = new List<string>();
				List<string> negatives = null;
				List<string> list3 = new List<string>(model.NegativeWords.words);
				oNegativeWordsCount = 0;
				oExactNegativeWordsCount = 0;
				List<string> list4 = new List<string>();
				if (!string.IsNullOrEmpty(negativeWords))
				{
					list4 = MyJson.Deserialize<List<string>>(negativeWords, new List<string>());
				}
				if (!model.IsMulti || model.IsNegativeWordReplace)
				{
					if (list4.Count != list3.Count || !list4.All((string p) => list3.Contains(p)))
					{
						negatives = list3;
					}
				}
				else
				{
					int count = list4.Count;
					int num = 0;
					// Union also drops duplicates already present in the stored list. For example,
					// stored [a,b] with model [b,c] gives [a,b,c].
					list4 = list4.Union(list3).ToList();
					num = list4.Count;
					// Intersection words that the model also adds are kept. Continuing the example
					// with an intersection of [a,b], only a is removed, leaving [b,c].
					List<string> negativeIntersection = model.NegativeIntersection.Except(list3).ToList();
					if (negativeIntersection != null && negativeIntersection.Any())
					{
						foreach (string neg in negativeIntersection)
						{
							list4.Remove(neg);
						}
					}
					if (model.DeleteType.Contains(0) && model.DeleteWords.Any())
					{
						foreach (string word in model.DeleteWords)
						{
							if (list4.Contains(word))
							{
								list4.Remove(word);
							}
						}
					}
					// In the example the count 2 equals the original 2 but differs from the
					// union's 3, so [b,c] is taken as the result.
					if (list4.Count != count || list4.Count != num)
					{
						negatives = list4;
					}
				}
				// When no change is detected, the stored list is written back as it was read.
				if (negatives == null)
				{
					oNegativeWordsCount = list4.Count;
					list.Add(MyJson.SerializeObject(list4, ""));
				}
				else
				{
					oNegativeWordsCount = negatives.Count;
					list.Add(MyJson.SerializeObject(negatives, ""));
				}
				// Both variables are reset so the exact-word pass starts from fresh state.
				negatives = null;
				List<string> list5 = new List<string>(model.ExactNegativeWords.words);
				list4 = new List<string>();
				if (!string.IsNullOrEmpty(exactNegativeWords))
				{
					list4 = MyJson.Deserialize<List<string>>(exactNegativeWords, new List<string>());
				}
				if (!model.IsMulti || model.IsExactNegativeWordReplace)
				{
					if (list4.Count != list5.Count || !list4.All((string p) => list5.Contains(p)))
					{
						negatives = list5;
					}
				}
				else
				{
					int count2 = list4.Count;
					int num2 = 0;
					list4 = list4.Union(list5).ToList();
					num2 = list4.Count;
					List<string> exnegativeIntersection = model.ExNegativeIntersection.Except(list5).ToList();
					if (exnegativeIntersection != null && exnegativeIntersection.Any())
					{
						foreach (string neg2 in exnegativeIntersection)
						{
							list4.Remove(neg2);
						}
					}
					if (model.DeleteType.Contains(1) && model.DeleteWords.Any())
					{
						foreach (string word2 in model.DeleteWords)
						{
							if (list4.Contains(word2))
							{
								list4.Remove(word2);
							}
						}
					}
					if (list4.Count != count2 || list4.Count != num2)
					{
						negatives = list4;
					}
				}
				if (negatives == null)
				{
					list.Add(MyJson.SerializeObject(list4, ""));
					oExactNegativeWordsCount = list4.Count;
				}
				else
				{
					list.Add(MyJson.SerializeObject(negatives, ""));
					oExactNegativeWordsCount = negatives.Count;
				}
				return list.ToArray();
			}
			catch (Exception ex)
			{
				LogManager.GetLogger(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94852)).Error(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94852), ex);
				oExactNegativeWordsCount = 0;
				oNegativeWordsCount = 0;
				return null;
			}
		}

		/// <summary>
		/// Replaces the entry for columnName in statuses with the result's ErrorCode, or removes
		/// that entry when result is null. The passed list is changed in place. It returns "" when
		/// no entries remain, and otherwise the list as JSON. For example,
		/// [{NegativeWords,E1},{Other,E2}] with a null result becomes [{Other,E2}].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string BuildLocalStatus(ValidResult result, List<LocalStatusModel> statuses, string columnName)
		{
			if (result != null)
			{
				if (statuses == null)
				{
					statuses = new List<LocalStatusModel>();
				}
				else
				{
					statuses.RemoveAll((LocalStatusModel p) => p.ColumnName == columnName);
				}
				statuses.Add(new LocalStatusModel
				{
					ColumnName = columnName,
					ErrorCode = result.ErrorCode
				});
			}
			else if (statuses != null)
			{
				statuses.RemoveAll((LocalStatusModel p) => p.ColumnName == columnName);
			}
			if (statuses == null || statuses.Count == 0)
			{
				return "";
			}
			return MyJson.SerializeObject(statuses, "");
		}

		/// <summary>
		/// Converts one column value through AddColumnParameter and always writes Tag and
		/// LocalStatus; LocalStatus is null when omitted. Status is written only when a value is
		/// supplied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Parameters GetParameters(Column column, object value, int tag, string localStatus = null, int? status = default(int?))
		{
			ParameterArray parameterArray = new ParameterArray();
			AddColumnParameter(column, value, parameterArray);
			parameterArray.Add(GroupEditor.Tag, tag, false);
			if (status.HasValue)
			{
				parameterArray.Add(GroupEditor.Status, status.Value, false);
			}
			parameterArray.Add(GroupEditor.LocalStatus, localStatus, false);
			return parameterArray;
		}

		/// <summary>
		/// Converts each column in the dictionary. Tag is written, as 2, only when the given tag is
		/// 0; otherwise the existing tag is left untouched. LocalStatus is always written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Parameters GetBatchParameters(Dictionary<Column, object> values, int tag, string localStatus = null)
		{
			ParameterArray parameterArray = new ParameterArray();
			foreach (KeyValuePair<Column, object> item in values)
			{
				AddColumnParameter(item.Key, item.Value, parameterArray);
			}
			if (tag == 0)
			{
				parameterArray.Add(GroupEditor.Tag, 2, false);
			}
			parameterArray.Add(GroupEditor.LocalStatus, localStatus, false);
			return parameterArray;
		}

		/// <summary>
		/// Chooses the conversion by column name: string, string plus a derived Repeat value,
		/// double, int, or short widened to int. Numeric conversions fall back to 0 when MyConvert
		/// cannot convert the value. A column whose name matches no branch adds nothing, and the
		/// string branches need a non-null value, because ToString is called on it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddColumnParameter(Column column, object value, ParameterArray parameters)
		{
			string name = column.Name;
			if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2322)
				|| name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2292))
			{
				string text = value.ToString();
				parameters.Add(column, text, true);
			}
			else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2270))
			{
				string text2 = value.ToString();
				parameters.Add(column, text2, true);
				// Repeat is derived from the same text, so both columns are written together.
				long columnValue = BTag.RepeatTagOf(text2);
				parameters.Add(GroupEditor.Repeat, columnValue, false);
			}
			else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2432)
				|| name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2406)
				|| name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2382)
				|| name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2362))
			{
				double num4 = MyConvert.ToDouble(value, 0.0);
				parameters.Add(column, num4, true);
			}
			else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94880)
				|| name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94920))
			{
				int num = MyConvert.ToInt(value, 0);
				parameters.Add(column, num, true);
			}
			else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94572))
			{
				short num2 = MyConvert.ToShort(value, 0);
				parameters.Add(column, (int)num2, true);
			}
			else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3540))
			{
				int num3 = MyConvert.ToInt(value, 0);
				parameters.Add(column, num3, true);
			}
			else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3480))
			{
				double num6 = MyConvert.ToDouble(value, 0.0);
				parameters.Add(column, num6, true);
			}
			else if (name == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(94600))
			{
				double num5 = MyConvert.ToDouble(value, 0.0);
				parameters.Add(column, num5, true);
			}
		}
	}
}
