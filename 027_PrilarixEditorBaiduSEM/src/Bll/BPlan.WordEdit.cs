/*
 * Creates plan rows in the per-account PlanEditor table and applies bulk edits to them. Each
 * method queues its changes as a list of commands and hands the list to BTag.ExequteCommand, using
 * the table index that DBKeyHelper.GetTableIndex derives from the account. Inserts hash the plan
 * name into Repeat and look that hash up first, so a duplicate name gets a non-zero RepeatTag. The
 * bulk edits select the chosen plans, build one update per row inside the reader callback and run
 * the whole batch only after the read. They then report progress and, for name edits, refresh
 * repeat tags with BPlanEditor.UpdateTagRepeat. Whenever a name or value is validated, the result
 * is merged into the row's LocalStatus JSON.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using QuaveNor;
using QuaveNor.SEM.Model;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Prilarix.Editor.BaiduSEM.Bll
{
	public partial class BPlan
	{
		/// <summary>
		/// Inserts a new plan for account item and returns true, or false after logging any
		/// exception. id is set to the allocated material ID before any database work, so a false
		/// return can still leave id non-zero. When RegionType is 0, the caller's plan object is
		/// changed in place to carry the account's region. The plan row, its BPlanList entry and
		/// its tag row go out in one ExequteCommand call, and AddMaterialID.SetUUID runs only if
		/// that call returns without throwing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool Add(long item, MPlan plan, out long id)
		{
			id = 0L;
			try
			{
				// A fresh ID from AddMaterialID for each call; it becomes the PlanId, the
				// BPlanList key and the tag row's ID.
				long aid = Prilarix.Editor.BaiduSEM.Common.AddMaterialID.GetAddID(item, ELocalMateriayType.Plan);
				id = aid;
				// Both the duplicate lookup and the insert batch below use this table index for
				// the account.
				var dbindex = DBKeyHelper.GetTableIndex(0, item);
				// Repeat holds this name hash, so two plans with the same PlanName get the same
				// value, which is what the lookup below relies on.
				var hash = BTag.GetHashCode(plan.PlanName);
				var regiondata = BAccount.GetAccountRegion(item);
				// With RegionType 0 the plan takes the account's region; the account region is
				// fetched even when RegionType is not 0 and it goes unused.
				if (plan.RegionType == 0)
				{
					plan.Region = regiondata;
				}
				// Looks for an existing row whose Repeat equals the new name's hash; a non-null
				// scalar is treated as a duplicate.
				var dcommand = Prilarix.Data.V3.Db.Sem.PlanEditor.Select(Prilarix.Data.V3.Sem.PlanEditor.Repeat);
				dcommand.WhereBuilder = Prilarix.Data.V3.Sem.PlanEditor.Repeat == hash;
				var o = dcommand.ExecuteScalar(dbindex);
				// RepeatTag stays 0 for a unique name; the same value, as a string, is also passed
				// to the tag row.
				long s = 0;
				if (o != null)
				{//重复
					s = 901203;
				}
				var commands = new List<Command>();
				// RegionPriceFactor is written here but not by AddPlan_Auto; enum fields are
				// narrowed to short for their columns, and Status comes from BTag.GetEffectStatus
				// for plans.
				commands.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.Insert(
					Prilarix.Data.V3.Sem.PlanEditor.PlanId == aid,
					Prilarix.Data.V3.Sem.PlanEditor.PlanName == plan.PlanName,
					Prilarix.Data.V3.Sem.PlanEditor.Budget == plan.PlanBudget,
					Prilarix.Data.V3.Sem.PlanEditor.NegativeWords == plan.NegativeWords,
					Prilarix.Data.V3.Sem.PlanEditor.NegativeWordsCount == plan.NegativeCount,
					Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords == plan.ExactNegativeWords,
					Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWordsCount == plan.ExactNegatieCount,
					Prilarix.Data.V3.Sem.PlanEditor.Schedule == plan.Schedule,
					Prilarix.Data.V3.Sem.PlanEditor.RegionTarget == plan.Region,
					Prilarix.Data.V3.Sem.PlanEditor.RegionType == plan.RegionType,
					Prilarix.Data.V3.Sem.PlanEditor.RegionPriceFactor == plan.regionPriceFactors,
					Prilarix.Data.V3.Sem.PlanEditor.ShowProb == (short)plan.ShowProb,
					Prilarix.Data.V3.Sem.PlanEditor.Pause == (short)plan.Pause,
					Prilarix.Data.V3.Sem.PlanEditor.Tag == (short)ETagType.Add,
					Prilarix.Data.V3.Sem.PlanEditor.RepeatTag == s,
					Prilarix.Data.V3.Sem.PlanEditor.Status == BTag.GetEffectStatus(EMaterialType.Plan),
					Prilarix.Data.V3.Sem.PlanEditor.Repeat == hash,

					Prilarix.Data.V3.Sem.PlanEditor.PcPriceRatio == plan.PcPriceRatio,
					Prilarix.Data.V3.Sem.PlanEditor.PriceRatio == plan.PriceRatio,
					Prilarix.Data.V3.Sem.PlanEditor.BidPrefer == (short)plan.BidPrefer,
					Prilarix.Data.V3.Sem.PlanEditor.AdType == (short)plan.Adtype
					)
				);
				commands.Add(BPlanList.InsertCommand(dbindex, aid, plan.PlanName));
				commands.Add(BTag.InsertTagCommand(aid, 0, 0, ETagType.Add, ELocalMateriayType.Plan, "", s.ToString()));
				// If this batch throws, the exception is logged below and SetUUID is skipped.
				BTag.ExequteCommand(commands, dbindex);
				Prilarix.Editor.BaiduSEM.Common.AddMaterialID.SetUUID(item);
				return true;
			}
			catch (Exception ex)
			{
				Prilarix.Common.Log.TransLog.Error(dAhWPGXLxK + "_Add", ex);
				return false;
			}
		}

		/// <summary>
		/// Performs the same insert as Add for account accId, but returns the new plan ID instead
		/// of a flag, or 0 when any step throws. Unlike Add, it does not write RegionPriceFactor.
		/// It also changes data.Region in place when RegionType is 0.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static long AddPlan_Auto(long accId, MPlan data)
		{
			try
			{
				long aid = Prilarix.Editor.BaiduSEM.Common.AddMaterialID.GetAddID(accId, ELocalMateriayType.Plan);
				var dbindex = DBKeyHelper.GetTableIndex(0, accId);
				var hash = BTag.GetHashCode(data.PlanName);
				var regiondata = BAccount.GetAccountRegion(accId);
				if (data.RegionType == 0)
				{
					data.Region = regiondata;
				}
				var dcommand = Prilarix.Data.V3.Db.Sem.PlanEditor.Select(Prilarix.Data.V3.Sem.PlanEditor.Repeat);
				dcommand.WhereBuilder = Prilarix.Data.V3.Sem.PlanEditor.Repeat == hash;
				// Same duplicate check as Add: a non-null scalar sets RepeatTag to the duplicate
				// value.
				var o = dcommand.ExecuteScalar(dbindex);
				long s = 0;
				if (o != null)
				{//重复
					s = 901203;
				}
				var commands = new List<Command>();
				commands.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.Insert(
					Prilarix.Data.V3.Sem.PlanEditor.PlanId == aid,
					Prilarix.Data.V3.Sem.PlanEditor.PlanName == data.PlanName,
					Prilarix.Data.V3.Sem.PlanEditor.Budget == data.PlanBudget,
					Prilarix.Data.V3.Sem.PlanEditor.NegativeWords == data.NegativeWords,
					Prilarix.Data.V3.Sem.PlanEditor.NegativeWordsCount == data.NegativeCount,
					Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords == data.ExactNegativeWords,
					Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWordsCount == data.ExactNegatieCount,
					Prilarix.Data.V3.Sem.PlanEditor.Schedule == data.Schedule,
					Prilarix.Data.V3.Sem.PlanEditor.RegionTarget == data.Region,
					Prilarix.Data.V3.Sem.PlanEditor.RegionType == data.RegionType,
					Prilarix.Data.V3.Sem.PlanEditor.ShowProb == (short)data.ShowProb,
					Prilarix.Data.V3.Sem.PlanEditor.Pause == (short)data.Pause,
					Prilarix.Data.V3.Sem.PlanEditor.Tag == (short)ETagType.Add,
					Prilarix.Data.V3.Sem.PlanEditor.RepeatTag == s,
					Prilarix.Data.V3.Sem.PlanEditor.Status == BTag.GetEffectStatus(EMaterialType.Plan),
					Prilarix.Data.V3.Sem.PlanEditor.Repeat == hash,

					Prilarix.Data.V3.Sem.PlanEditor.PcPriceRatio == data.PcPriceRatio,
					Prilarix.Data.V3.Sem.PlanEditor.PriceRatio == data.PriceRatio,
					Prilarix.Data.V3.Sem.PlanEditor.BidPrefer == (short)data.BidPrefer,
					Prilarix.Data.V3.Sem.PlanEditor.AdType == (short)data.Adtype
					)
				);
				commands.Add(BPlanList.InsertCommand(dbindex, aid, data.PlanName));
				commands.Add(BTag.InsertTagCommand(aid, 0, 0, ETagType.Add, ELocalMateriayType.Plan, "", s.ToString()));
				BTag.ExequteCommand(commands, dbindex);
				Prilarix.Editor.BaiduSEM.Common.AddMaterialID.SetUUID(accId);
				return aid;
			}
			catch (Exception ex)
			{
				Prilarix.Common.Log.TransLog.Error(dAhWPGXLxK + "_Add", ex);
				// 0 is the only failure signal; the exception itself goes only to the log.
				return 0;
			}
		}

		/// <summary>
		/// Overwrites the negative and exact negative word lists of each listed plan. Returns the
		/// result of running all updates and tag inserts as one batch on _index. Each PlanEdit
		/// yields two commands, so n edits give 2n, and an empty list passes an empty batch. Null
		/// word arrays are stored as empty JSON arrays; for example, a null NegativeWords
		/// serializes as [] rather than null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool UpdateReportNegaWords(Prilarix.Data.V3.DBIndex _index, List<PlanEdit> _planEdits)
		{
			List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
			foreach (var item in _planEdits)
			{
				// Tag carries the edit kind; a value that converts to 0 is treated as an ordinary
				// update.
				var etype = Prilarix.Common.MyConvert.ToInt(item.Tag);
				string[] negaWord = new string[0];
				string[] exactNegaWord = new string[0];
				if (item.NegativeWords != null)
				{
					negaWord = item.NegativeWords;
				}
				if (item.ExactNegativeWords != null)
				{
					exactNegaWord = item.ExactNegativeWords;
				}
				if (etype == 0)
				{
					etype = (int)ETagType.Upd;
				}
				var cmd = Prilarix.Data.V3.Db.Sem.PlanEditor.Update(
				 Prilarix.Data.V3.Sem.PlanEditor.NegativeWords == MyJson.SerializeObject(negaWord),
				 Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords == MyJson.SerializeObject(exactNegaWord),
				 Prilarix.Data.V3.Sem.PlanEditor.Tag == etype
			 );
				// The condition matches on PlanId alone.
				cmd.WhereBuilder = Prilarix.Data.V3.Sem.PlanEditor.PlanId == item.PlanId;
				commands.Add(cmd);
				// The tag row gets the plan ID in both ID positions and the same edit kind stored
				// in Tag.
				commands.Add(BTag.InsertTagCommand(Prilarix.Common.MyConvert.ToLong(item.PlanId), 0, Prilarix.Common.MyConvert.ToLong(item.PlanId), (ETagType)etype, ELocalMateriayType.Plan));
			}
			return BTag.ExequteCommand(commands, _index);
		}

		/// <summary>
		/// Sets one column, aColumn, to aValue on the selected plans of account accId. Returns 1
		/// when done, and 0 when cancelled or on any exception. Only PlanName, ShowProb,
		/// NegativeWords, ExactNegativeWords and Schedule are handled: a valid value goes into the
		/// column, while an invalid one is recorded in LocalStatus instead. planids receives the
		/// distinct Repeat hashes of the new names, so it stays empty for the other columns and
		/// when a cancel is seen after the batch.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int UpdataEditor(long accId, GetExSelectedModel isExselect, Prilarix.Data.V3.Column aColumn, object aValue, Prilarix.Common.Progress aProgress, out List<long> planids)
		{
			planids = new List<long>();
			try
			{
				List<long> newplanid = new List<long>();
				if (aProgress != null)
				{
					// An early cancel is ignored when the account is a key in isExselect.GetDic,
					// so such accounts still go on to the read.
					if (aProgress.IsCancel && !isExselect.GetDic.ContainsKey(accId))
					{
						return 0;
					}
				}
				// When ValidColumn returns null, the raw value is wrapped as a non-error result
				// carrying its text; for example, aValue 5 gives Data "5", and a null aValue gives
				// null Data.
				var _Valid = PlanValid.ValidColumn(aColumn, aValue) ?? new ValidResult { IsError = false, Data = aValue?.ToString() };
				var _Index = DBKeyHelper.GetTableIndex(0, accId);
				// ExWhereHelper builds the read command for the selected plans, with aColumn among
				// the requested columns.
				var _Command = ExWhereHelper(isExselect, new List<SqlColumn>() { aColumn }, accId);
				List<Command> commands = new List<Command>();
				int? _Status = null;
				// For a Pause edit, Status becomes 100 when the new value is EPause.Start and 102
				// otherwise; it is written only on rows that get an update below.
				if (Prilarix.Data.V3.Sem.PlanEditor.Pause.Name.Equals(aColumn.Name))
				{
					if (MyConvert.ToShort(aValue) == (short)EPause.Start)
					{
						_Status = 100;
					}
					else
					{
						_Status = 102;
					}
				}
				// Report receives this counter by reference while it is still 0.
				int i = 0;
				_Command.ExecuteDataReader(_Index, (reader) =>
				{
					var _para = new ParameterArray();
					var result = false;
					// The stored status is read first, so a validation failure can be merged into
					// the row's existing list.
					string _LocalStatus = reader[Prilarix.Data.V3.Sem.PlanEditor.LocalStatus];
					foreach (object item2 in commands)
					{
						if (item2 is Prilarix.Data.V3.Column)
						{
							_para.Add((Prilarix.Data.V3.Column)item2, reader[(Prilarix.Data.V3.Column)item2], true);
						}

					}
					// Column matching here is case-insensitive. Each of the five branches sets
					// result in both its valid and invalid paths, and any other column leaves
					// result false, so the row is skipped.
					if (aColumn.Name.ToLower() == Prilarix.Data.V3.Sem.PlanEditor.ShowProb.Name.ToLower())
					{
						if (_Valid.Result)
						{
							_para.Add(Prilarix.Data.V3.Sem.PlanEditor.ShowProb, _Valid.Data);
							result = true;
						}
						else
						{
							// For an invalid value the column keeps its content, and the failure
							// is merged into the deserialized LocalStatus list under the column's
							// name.
							var _LocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
							_LocalStatusModels = ValidCommon.GetLocalStatusModel(_Valid, _LocalStatusModels, Prilarix.Data.V3.Sem.PlanEditor.ShowProb.Name);
							var ll = MyJson.SerializeObject(_LocalStatusModels);
							_para.Add(Prilarix.Data.V3.Sem.PlanEditor.LocalStatus, ll);
							result = true;
						}
					}
					else if (aColumn.Name.ToLower() == Prilarix.Data.V3.Sem.PlanEditor.PlanName.Name.ToLower())
					{
						if (_Valid.Result)
						{
							var data = _Valid.Data;
							// The new name's hash goes both into Repeat and into newplanid, which
							// later fills planids.
							var hash = BTag.GetHashCode(data);
							newplanid.Add(hash);
							_para.Add(Prilarix.Data.V3.Sem.PlanEditor.PlanName, data);
							_para.Add(Prilarix.Data.V3.Sem.PlanEditor.Repeat, hash);
							result = true;
						}
						else
						{
							var _LocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
							_LocalStatusModels = ValidCommon.GetLocalStatusModel(_Valid, _LocalStatusModels, Prilarix.Data.V3.Sem.PlanEditor.PlanName.Name);
							var ll = MyJson.SerializeObject(_LocalStatusModels);
							_para.Add(Prilarix.Data.V3.Sem.PlanEditor.LocalStatus, ll);
							result = true;
						}
					}
					else if (aColumn.Name.ToLower() == Prilarix.Data.V3.Sem.PlanEditor.NegativeWords.Name.ToLower())
					{
						if (_Valid.Result)
						{
							_para.Add(Prilarix.Data.V3.Sem.PlanEditor.NegativeWords, _Valid.Data);
							result = true;
						}
						else
						{
							var _LocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
							_LocalStatusModels = ValidCommon.GetLocalStatusModel(_Valid, _LocalStatusModels, Prilarix.Data.V3.Sem.PlanEditor.NegativeWords.Name);
							var ll = MyJson.SerializeObject(_LocalStatusModels);
							_para.Add(Prilarix.Data.V3.Sem.PlanEditor.LocalStatus, ll);
							result = true;
						}
					}
					else if (aColumn.Name.ToLower() == Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords.Name.ToLower())
					{
						if (_Valid.Result)
						{
							_para.Add(Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords, _Valid.Data);
							result = true;
						}
						else
						{
							var _LocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
							_LocalStatusModels = ValidCommon.GetLocalStatusModel(_Valid, _LocalStatusModels, Prilarix.Data.V3.Sem.PlanEditor.ExactNegativeWords.Name);
							var ll = MyJson.SerializeObject(_LocalStatusModels);
							_para.Add(Prilarix.Data.V3.Sem.PlanEditor.LocalStatus, ll);
							result = true;
						}
					}
					else if (aColumn.Name.ToLower() == Prilarix.Data.V3.Sem.PlanEditor.Schedule.Name.ToLower())
					{
						if (_Valid.Result)
						{
							_para.Add(Prilarix.Data.V3.Sem.PlanEditor.Schedule, _Valid.Data);
							result = true;
						}
						else
						{
							var _LocalStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
							_LocalStatusModels = ValidCommon.GetLocalStatusModel(_Valid, _LocalStatusModels, Prilarix.Data.V3.Sem.PlanEditor.Schedule.Name);
							var ll = MyJson.SerializeObject(_LocalStatusModels);
							_para.Add(Prilarix.Data.V3.Sem.PlanEditor.LocalStatus, ll);
							result = true;
						}
					}
					// BTag.ToLocalStatus derives the status from the validation result and the
					// stored text. That status is added after the branch values, together with Tag
					// Upd and, for Pause edits, the chosen Status.
					if (result)
					{
						var _locstat = BTag.ToLocalStatus(_Valid, _LocalStatus);
						_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.Tag, MyConvert.ToShort(ETagType.Upd));
						if (_Status != null)
						{
							_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.Status, (_Status));
						}
						_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.LocalStatus, _locstat);
						Command cmd_update = Prilarix.Data.V3.Db.Sem.PlanEditor.Update(_para);
						// The condition comes from the whole selection through BTag.GetExWhere
						// rather than from this row's PlanId, while the tag row uses the row's
						// PlanId.
						cmd_update.WhereBuilder = BTag.GetExWhere(accId, Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId, isExselect);
						commands.Add(cmd_update);
						commands.Add(BTag.InsertTagCommand(accId, 0, reader[Prilarix.Data.V3.Sem.PlanEditor.PlanId], ETagType.Upd, ELocalMateriayType.Plan));
					}
					return true;
				}, 10000, true);
				// All updates run in one batch after the read completes, so nothing is written
				// while rows are still being read.
				BTag.ExequteCommand(commands, _Index);
				BTag.Report(aProgress, dAhWPGXLxK, ref i, 0);
				// A cancel seen at this point returns 0 and leaves planids empty, even though the
				// updates have already run.
				if (aProgress != null)
				{
					if (aProgress.IsCancel)
					{
						return 0;
					}
				}
				planids.AddRange(newplanid.Distinct().ToList());
				// This check is case-sensitive, unlike the ToLower comparisons in the callback;
				// repeat tags are refreshed only after a name edit.
				if (Prilarix.Data.V3.Sem.PlanEditor.PlanName.Name.Equals(aColumn.Name))
				{
					BPlanEditor.UpdateTagRepeat(_Index);
				}
				return 1;
			}
			catch (Exception ex)
			{
				Prilarix.Common.Log.TransLog.Error(dAhWPGXLxK + "_UpdataEditorData", ex);
				return 0;
			}
		}

		/// <summary>
		/// Rewrites PlanName on the selected plans of account acc through
		/// WordEditHelper.WordEditCommon with CommonString, updating only the rows where that
		/// helper reports a change. A cancel is honoured only before the read; after that, the
		/// batch, the progress report and BPlanEditor.UpdateTagRepeat always run. Nothing is
		/// returned and exceptions are only logged, so callers cannot see a failure.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void WordEditCommon(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel _Models, WordCommonEditModel wordCommonEditModel)
		{
			try
			{
				if (aProgress != null)
				{
					if (aProgress.IsCancel)
					{
						return;
					}
				}

				var commands = new List<Command>();
				// MyConv turns the model's column list into the columns to select, and the same
				// list drives the copy loop below.
				var _Columns = MyConv(wordCommonEditModel.Columns);
				var _Index = DBKeyHelper.GetTableIndex(0, acc);
				if (aProgress != null)
				{
					if (aProgress.IsCancel)
					{
						return;
					}
				}
				var cmd = Prilarix.Data.V3.Db.Sem.PlanEditor.Select(_Columns.ToArray());
				cmd.WhereBuilder = BTag.GetExWhere(acc, Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId, _Models);
				int i = 0;
				cmd.ExecuteDataReader(_Index, new Func<DataReaderItem, bool>(_reader =>
				{
					var _para = new ParameterArray();
					var result = false;
					string _LocalStatus = _reader[Prilarix.Data.V3.Db.Sem.PlanEditor.LocalStatus];
					// Every selected column except PlanName is written back with its current
					// value, so the only column the update changes is the PlanName set by the edit
					// branch.
					foreach (var item2 in _Columns)
					{
						if (item2 is Prilarix.Data.V3.Column)
						{
							if (((Prilarix.Data.V3.Column)item2).Name.ToLower() != (Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name).ToLower())
							{
								_para.Add((Prilarix.Data.V3.Column)item2, _reader[(Prilarix.Data.V3.Column)item2], true);
							}
						}
					}
					// Only a PlanName edit can set result; with any other Column, no row gets an
					// update.
					if (wordCommonEditModel.Column.Name.ToLower() == Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name.ToLower())
					{
						// The condition reduces to this: always edit when IsSkipNull is false, and
						// otherwise only rows with a non-empty name.
						if ((!wordCommonEditModel.IsSkipNull) || (wordCommonEditModel.IsSkipNull && !string.IsNullOrEmpty(_reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name])))
						{
							var _Result = WordEditHelper.WordEditCommon(_reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name], wordCommonEditModel.CommonString);
							if (_Result.Result)
							{
								_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName, _Result.NewValue);
								// Repeat is recomputed from the new name, so the duplicate hash
								// matches the stored PlanName.
								_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.Repeat, BTag.GetHashCode(_Result.NewValue)); ;
								// The new name is revalidated, and the outcome is merged into the
								// row's LocalStatus list under PlanName.
								var _LocalStatus2 = PlanValid.ValidColumn(Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName, _Result.NewValue);
								var _locstat = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
								_locstat = ValidCommon.GetLocalStatusModel(_LocalStatus2, _locstat, Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name);
								_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.LocalStatus, MyJson.SerializeObject(_locstat));
								result = true;
							}
						}
					}
					if (result)
					{
						_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.Tag, MyConvert.ToShort(ETagType.Upd));
						Command cmd_update = Prilarix.Data.V3.Db.Sem.PlanEditor.Update(_para);
						// Each update targets its own row by PlanId and account, unlike the
						// selection-wide condition in UpdataEditor.
						cmd_update.WhereBuilder = (Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId == _reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId]) & (Prilarix.Data.V3.Db.Sem.PlanEditor.AccountId == acc);
						commands.Add(cmd_update);
						commands.Add(BTag.InsertTagCommand(acc, 0, _reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId], ETagType.Upd, ELocalMateriayType.Plan));
					}
					return true;
				}), 10000, true);
				BTag.ExequteCommand(commands, _Index);
				BTag.Report(aProgress, dAhWPGXLxK, ref i, 0);
				// Runs after every pass, whether or not any name changed.
				BPlanEditor.UpdateTagRepeat(_Index);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Log.TransLog.Error(dAhWPGXLxK + "_UpdataEditorData", ex);
			}
		}

		/// <summary>
		/// Per-row variant that adds the name edit to the caller's _para and returns whether
		/// anything changed. For each Columns entry named PlanName, it writes CommonString itself,
		/// not the helper's NewValue, as the name, and hashes that string for Repeat. LocalStatus
		/// is added only when something changed. An exception is logged and returns false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool WordEditCommonSub(string aLocalStatus, DataReaderItem _reader, WordCommonEditModel wordCommonEditModel, ref ParameterArray _para)
		{
			try
			{
				string _LocalStatus = aLocalStatus;
				// The status list is deserialized once, updated for every matching column and
				// serialized once at the end.
				var _locstat = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
				var result = false;
				for (int i = 0; i < wordCommonEditModel.Columns.Count; i++)
				{
					if (wordCommonEditModel.Columns[i].Name.ToLower() == Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name.ToLower())
					{
						if ((!wordCommonEditModel.IsSkipNull) || (wordCommonEditModel.IsSkipNull && !string.IsNullOrEmpty(_reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName])))
						{
							var _Result = WordEditHelper.WordEditCommon(_reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName], wordCommonEditModel.CommonString);
							if (_Result.Result)
							{
								_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName, wordCommonEditModel.CommonString);
								_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.Repeat, BTag.GetHashCode(wordCommonEditModel.CommonString));
								var _LocalStatus2 = PlanValid.ValidColumn(Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName, wordCommonEditModel.CommonString);
								_locstat = ValidCommon.GetLocalStatusModel(_LocalStatus2, _locstat, Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name);
								result = true;
							}
						}
					}
				}
				if (!result)
				{
					return result;
				}
				_LocalStatus = MyJson.SerializeObject(_locstat);
				_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.LocalStatus, _LocalStatus);
				return result;
			}
			catch (Exception ex)
			{
				Prilarix.Common.Log.TransLog.Error(dAhWPGXLxK + "_WordEditCommonSub", ex);
				return false;
			}
		}

		/// <summary>
		/// Clears PlanName to an empty string on each selected plan of account acc whose name is
		/// not already empty, when the chosen Column is PlanName. Rows with an empty name, and all
		/// rows for any other Column, get no update. Otherwise the flow matches WordEditCommon:
		/// copy the other selected columns, set Tag Upd, run the batch after the read, report
		/// progress and refresh repeat tags.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void WordEditDelete(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel _Model, WordDeleteEditModel wordDeleteEditModel)
		{
			try
			{
				if (aProgress != null)
				{
					if (aProgress.IsCancel)
					{
						return;
					}
				}

				var commands = new List<Command>();
				var _Columns = MyConv(wordDeleteEditModel.Columns);
				var _Index = DBKeyHelper.GetTableIndex(0, acc);
				if (aProgress != null)
				{
					if (aProgress.IsCancel)
					{
						return;
					}
				}
				var cmd = Prilarix.Data.V3.Db.Sem.PlanEditor.Select(_Columns.ToArray());
				cmd.WhereBuilder = BTag.GetExWhere(acc, Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId, _Model);
				int i = 0;
				cmd.ExecuteDataReader(_Index, new Func<DataReaderItem, bool>(_reader =>
				{
					var _para = new ParameterArray();
					var result = false;
					string _LocalStatus = _reader[Prilarix.Data.V3.Db.Sem.PlanEditor.LocalStatus];
					foreach (var item2 in _Columns)
					{
						if (item2 is Prilarix.Data.V3.Column)
						{
							if (((Prilarix.Data.V3.Column)item2).Name.ToLower() != (Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name).ToLower())
							{
								_para.Add((Prilarix.Data.V3.Column)item2, _reader[(Prilarix.Data.V3.Column)item2], true);
							}
						}
					}
					if (wordDeleteEditModel.Column.Name.ToLower() == Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name.ToLower())
					{
						// Empty names are skipped, so running the delete again on the same plans
						// writes nothing.
						if (!string.IsNullOrEmpty(_reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name]))
						{
							_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName, string.Empty);
							// Every cleared plan gets the hash of the same empty string as its
							// Repeat.
							_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.Repeat, BTag.GetHashCode(string.Empty));
							// Validating the empty name stores the validator's verdict on an empty
							// name in the cleared plan's LocalStatus.
							var _LocalStatus2 = PlanValid.ValidColumn(Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName, string.Empty);
							var _locstat = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
							_locstat = ValidCommon.GetLocalStatusModel(_LocalStatus2, _locstat, Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name);
							_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.LocalStatus, MyJson.SerializeObject(_locstat));
							result = true;
						}
					}
					if (result)
					{
						_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.Tag, MyConvert.ToShort(ETagType.Upd));
						Command cmd_update = Prilarix.Data.V3.Db.Sem.PlanEditor.Update(_para);
						cmd_update.WhereBuilder = (Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId == _reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId]) & (Prilarix.Data.V3.Db.Sem.PlanEditor.AccountId == acc);
						commands.Add(cmd_update);
						commands.Add(BTag.InsertTagCommand(acc, 0, _reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId], ETagType.Upd, ELocalMateriayType.Plan));
					}
					return true;
				}), 10000, true);
				BTag.ExequteCommand(commands, _Index);
				BTag.Report(aProgress, dAhWPGXLxK, ref i, 0);
				BPlanEditor.UpdateTagRepeat(_Index);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Log.TransLog.Error(dAhWPGXLxK + "_UpdataEditorData", ex);
			}
		}

		/// <summary>
		/// Per-row variant of the delete. For each Columns entry named PlanName on a row with a
		/// non-empty name, it puts an empty name and its hash into _para and merges validation of
		/// the empty name into the status list. Returns true only when something was added, and in
		/// that case also adds the serialized LocalStatus; exceptions are logged and give false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool WordEditDeleteSub(string aLocalStatus, DataReaderItem _reader, WordDeleteEditModel wordDeleteEditModel, ref ParameterArray _para)
		{
			try
			{
				string _LocalStatus = aLocalStatus;
				var _locstat = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
				var result = false;
				for (int i = 0; i < wordDeleteEditModel.Columns.Count; i++)
				{
					if (wordDeleteEditModel.Columns[i].Name.ToLower() == Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name.ToLower())
					{
						if (!string.IsNullOrEmpty(_reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName]))
						{
							_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName, string.Empty);
							_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.Repeat, BTag.GetHashCode(string.Empty));
							var _LocalStatus2 = PlanValid.ValidColumn(Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName, string.Empty);
							_locstat = ValidCommon.GetLocalStatusModel(_LocalStatus2, _locstat, Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name);
							result = true;
						}
					}
				}
				if (!result)
				{
					return result;
				}
				_LocalStatus = MyJson.SerializeObject(_locstat);
				_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.LocalStatus, _LocalStatus);
				return result;

			}
			catch (Exception ex)
			{
				Prilarix.Common.Log.TransLog.Error(dAhWPGXLxK + "_WordEditDeleteSub", ex);
				return false;
			}
		}

		/// <summary>
		/// Runs a find-and-replace over PlanName for the selected plans of account acc. The regex
		/// is built once from FindString and ROpt before reading and is reused for every row.
		/// WordEditHelper.WordEditReplace decides for each row whether the name changed. Only rows
		/// it reports as changed are updated, with the new name, its Repeat hash and a revalidated
		/// LocalStatus.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void WordEditReplace(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel _model, WordReplaceEditModel wordReplaceEditModel)
		{
			try
			{
				if (aProgress != null)
				{
					if (aProgress.IsCancel)
					{
						return;
					}
				}

				var commands = new List<Command>();
				var _Columns = MyConv(wordReplaceEditModel.Columns);
				// A pattern that makes GetWordEditRegex throw ends the call through the catch,
				// before any row is read or written.
				var _Regex = WordEditHelper.GetWordEditRegex(wordReplaceEditModel.FindString, wordReplaceEditModel.ROpt);
				var _Index = DBKeyHelper.GetTableIndex(0, acc);
				if (aProgress != null)
				{
					if (aProgress.IsCancel)
					{
						return;
					}
				}
				var cmd = Prilarix.Data.V3.Db.Sem.PlanEditor.Select(_Columns.ToArray());
				cmd.WhereBuilder = BTag.GetExWhere(acc, Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId, _model);
				int i = 0;
				cmd.ExecuteDataReader(_Index, new Func<DataReaderItem, bool>(_reader =>
				{
					var _para = new ParameterArray();
					var result = false;
					string _LocalStatus = _reader[Prilarix.Data.V3.Db.Sem.PlanEditor.LocalStatus];
					foreach (var item2 in _Columns)
					{
						if (item2 is Prilarix.Data.V3.Column)
						{
							if (((Prilarix.Data.V3.Column)item2).Name.ToLower() != (Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name).ToLower())
							{
								_para.Add((Prilarix.Data.V3.Column)item2, _reader[(Prilarix.Data.V3.Column)item2], true);
							}
						}
					}
					if (wordReplaceEditModel.Column.Name.ToLower() == Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name.ToLower())
					{
						// There is no IsSkipNull check here, so empty names are passed to the
						// helper too.
						var _Result = WordEditHelper.WordEditReplace(_reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name], wordReplaceEditModel.ReplaceString, _Regex);
						if (_Result.Result)
						{
							_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName, _Result.NewValue);
							_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.Repeat, BTag.GetHashCode(_Result.NewValue));
							var _LocalStatus2 = PlanValid.ValidColumn(Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName, _Result.NewValue);
							var _locstat = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
							_locstat = ValidCommon.GetLocalStatusModel(_LocalStatus2, _locstat, Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name);
							_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.LocalStatus, MyJson.SerializeObject(_locstat));
							result = true;
						}
					}
					if (result)
					{
						_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.Tag, MyConvert.ToShort(ETagType.Upd));
						Command cmd_update = Prilarix.Data.V3.Db.Sem.PlanEditor.Update(_para);
						cmd_update.WhereBuilder = (Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId == _reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId]) & (Prilarix.Data.V3.Db.Sem.PlanEditor.AccountId == acc);
						commands.Add(cmd_update);
						commands.Add(BTag.InsertTagCommand(acc, 0, _reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId], ETagType.Upd, ELocalMateriayType.Plan));
					}
					return true;
				}), 10000, true);
				BTag.ExequteCommand(commands, _Index);
				BTag.Report(aProgress, dAhWPGXLxK, ref i, 0);
				BPlanEditor.UpdateTagRepeat(_Index);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Log.TransLog.Error(dAhWPGXLxK + "_UpdataEditorData", ex);
			}
		}

		/// <summary>
		/// Per-row variant of the replace. For each Columns entry named PlanName, it adds the
		/// helper's NewValue and its hash to _para and merges the revalidation into the status
		/// list. It adds the serialized LocalStatus only when at least one change was made, and
		/// returns that flag, or false after logging an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool WordEditReplaceSub(string aLocalStatus, DataReaderItem _reader, WordReplaceEditModel wordReplaceEditModel, Regex _Regex, ref ParameterArray _para)
		{
			try
			{
				string _LocalStatus = aLocalStatus;
				var _locstat = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
				var result = false;
				for (int i = 0; i < wordReplaceEditModel.Columns.Count; i++)
				{
					if (wordReplaceEditModel.Columns[i].Name.ToLower() == Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name.ToLower())
					{
						var _Result = WordEditHelper.WordEditReplace(_reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName], wordReplaceEditModel.ReplaceString, _Regex);
						if (_Result.Result)
						{
							_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName, _Result.NewValue);
							_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.Repeat, BTag.GetHashCode(_Result.NewValue));
							var _LocalStatus2 = PlanValid.ValidColumn(Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName, _Result.NewValue);
							_locstat = ValidCommon.GetLocalStatusModel(_LocalStatus2, _locstat, Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name);
							result = true;
						}
					}
				}
				if (!result)
				{
					return result;
				}
				_LocalStatus = MyJson.SerializeObject(_locstat);
				_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.LocalStatus, _LocalStatus);
				return result;

			}
			catch (Exception ex)
			{
				Prilarix.Common.Log.TransLog.Error(dAhWPGXLxK + "_WordEditCommonSub", ex);
				return false;
			}
		}

		/// <summary>
		/// Puts InsertString into PlanName on the selected plans of account acc. IsReplace takes
		/// precedence and sets the whole name; otherwise Position Front prepends and End appends.
		/// For example, with name Shoes and InsertString New, Front gives NewShoes, End gives
		/// ShoesNew and IsReplace gives New. Any other Position leaves the row without an update.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void WordEditInsert(Prilarix.Common.Progress aProgress, long acc, GetExSelectedModel _model, WordInsertEditModel wordInsertEditModel)
		{
			try
			{
				if (aProgress != null)
				{
					if (aProgress.IsCancel)
					{
						return;
					}
				}

				var commands = new List<Command>();
				var _Columns = MyConv(wordInsertEditModel.Columns);
				var _Index = DBKeyHelper.GetTableIndex(0, acc);
				if (aProgress != null)
				{
					if (aProgress.IsCancel)
					{
						return;
					}
				}
				var cmd = Prilarix.Data.V3.Db.Sem.PlanEditor.Select(_Columns.ToArray());
				cmd.WhereBuilder = BTag.GetExWhere(acc, Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId, _model);
				int i = 0;
				cmd.ExecuteDataReader(_Index, new Func<DataReaderItem, bool>(_reader =>
				{
					var _para = new ParameterArray();
					var result = false;
					string _LocalStatus = _reader[Prilarix.Data.V3.Db.Sem.PlanEditor.LocalStatus];
					foreach (Prilarix.Data.V3.SqlColumn item2 in _Columns)
					{
						if (item2 is Prilarix.Data.V3.Column)
						{
							if (((Prilarix.Data.V3.Column)item2).Name.ToLower() != (Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name).ToLower())
							{
								_para.Add((Prilarix.Data.V3.Column)item2, _reader[(Prilarix.Data.V3.Column)item2], true);
							}
						}
					}
					if (wordInsertEditModel.Column.Name.ToLower() == Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name.ToLower())
					{
						// There is no emptiness check, so rows with an empty name are edited too,
						// unlike WordEditDelete.
						var _oldvalue = _reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name];
						var _newvalue = _oldvalue;
						if (wordInsertEditModel.IsReplace)
						{
							_newvalue = wordInsertEditModel.InsertString;
							result = true;
						}
						else if (wordInsertEditModel.Position == EInsertPosition.Front)
						{
							_newvalue = string.Format("{0}{1}", wordInsertEditModel.InsertString, _oldvalue);
							result = true;
						}
						else if (wordInsertEditModel.Position == EInsertPosition.End)
						{
							_newvalue = string.Format("{0}{1}", _oldvalue, wordInsertEditModel.InsertString);
							result = true;
						}
						// result is true exactly when one of the three cases applied; only then
						// are the new name, its Repeat hash and the revalidated LocalStatus added.
						if (result)
						{
							_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName, _newvalue);
							_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.Repeat, BTag.GetHashCode(_newvalue));
							var _LocalStatus2 = PlanValid.ValidColumn(Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName, _newvalue);
							var _locstat = MyJson.Deserialize<List<LocalStatusModel>>(_LocalStatus);
							_locstat = ValidCommon.GetLocalStatusModel(_LocalStatus2, _locstat, Prilarix.Data.V3.Db.Sem.PlanEditor.PlanName.Name);
							_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.LocalStatus, MyJson.SerializeObject(_locstat));
						}
					}
					if (result)
					{
						_para.Add(Prilarix.Data.V3.Db.Sem.PlanEditor.Tag, MyConvert.ToShort(ETagType.Upd));
						Command cmd_update = Prilarix.Data.V3.Db.Sem.PlanEditor.Update(_para);
						cmd_update.WhereBuilder = (Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId == _reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId]) & (Prilarix.Data.V3.Db.Sem.PlanEditor.AccountId == acc);
						commands.Add(cmd_update);
						commands.Add(BTag.InsertTagCommand(acc, 0, _reader[Prilarix.Data.V3.Db.Sem.PlanEditor.PlanId], ETagType.Upd, ELocalMateriayType.Plan));
					}
					return true;
				}), 10000, true);
				// The batch, report and repeat-tag refresh run even when no row matched a case.
				BTag.ExequteCommand(commands, _Index);
				BTag.Report(aProgress, dAhWPGXLxK, ref i, 0);
				BPlanEditor.UpdateTagRepeat(_Index);
			}
			catch (Exception ex)
			{
				Prilarix.Common.Log.TransLog.Error(dAhWPGXLxK + "_UpdataEditorData", ex);
			}
		}
	}
}
