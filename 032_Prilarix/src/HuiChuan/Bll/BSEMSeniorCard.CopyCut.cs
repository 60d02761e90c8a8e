/*
 * Copies or moves senior card ideas between accounts and plans, with each account's rows kept in
 * the database that DBKeyHelper.GetDBIndex picks for its id. Paste chooses between copying and
 * cutting. Both paths walk a dictionary that maps each source account id to its idea ids, split
 * that account's ids into batches and run the batches through Parallel.ForEach on a per-account
 * context object that links back to one shared target context. BuildCopyCommands and
 * CopyCardsToAccount turn source rows into insert commands for the card, idea list and tag tables,
 * with a fresh material id for each new idea, and run them in batches. DeleteCards clears a plan's
 * cards in a way that depends on each card's editor tag. Progress.IsCancel is checked between
 * units of work, and CopyPlans, CutPlans, BuildCopyCommands and CopyCardsToAccount log exceptions
 * instead of throwing them.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Diagnostics;
using SemSeniorCards;

namespace Prilarix.HuiChuan.Bll
{
	using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

	public partial class BSEMSeniorCard
	{
		/// <summary>
		/// Dispatches on editType. Any value other than Copy or Cut falls out of the switch, and
		/// nothing is done.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
		{
			switch (editType)
			{
			case CopyCutPasteType.Copy:
				BSEMSeniorCard.CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
				return;
			case CopyCutPasteType.Cut:
				BSEMSeniorCard.CutPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
				return;
			}
		}

		/// <summary>
		/// Copies every idea listed in sourceDic into targetPlans, working one source account at a
		/// time. Each account's ids are processed in parallel by CopyPlanBatch on its own
		/// CopyPlanContext.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
		{
			// The target account, its plans, its database index and the progress object sit on one
			// context that all per-account contexts reference. This way each parallel batch reads
			// the same target settings.
			BSEMSeniorCard.CopyContext context = new BSEMSeniorCard.CopyContext();
			context._Progress = aProgress;
			context.aTargetAcc = aTargetAcc;
			context.targetPlans = targetPlans;
			try
			{
				context._TargetIndex = DBKeyHelper.GetDBIndex(context.aTargetAcc);
				foreach (long key in sourceDic.Keys)
				{
					BSEMSeniorCard.CopyPlanContext planContext = new BSEMSeniorCard.CopyPlanContext();
					planContext.TargetContext = context;
					planContext.item = key;
					// Cancellation is only checked between source accounts. A cancel that arrives
					// while an account's batches run takes effect at the next key.
					if (planContext.TargetContext._Progress != null && planContext.TargetContext._Progress.IsCancel)
					{
						return;
					}
					planContext._SourceIndex = DBKeyHelper.GetDBIndex(planContext.item);
					// The source id list is split by AppConfig.TaskCount, and each resulting list
					// becomes one parallel work item. ForEach blocks until every batch of this
					// account has finished.
					Parallel.ForEach<List<long>>(ListSplitHelper<long>.SplitByCount(sourceDic[planContext.item], AppConfig.TaskCount), new Action<List<long>>(planContext.CopyPlanBatch));
				}
			}
			catch (Exception ex)
			{
				// Parallel.ForEach wraps batch failures in an AggregateException, which is caught
				// here too. Any failure ends the whole copy after logging, and the caller gets no
				// exception.
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
			}
		}

		/// <summary>
		/// Appends to cmds, for one source row, three commands per target group: the card insert,
		/// the idea list insert and the tag insert. Each command set gets a new material id. cmds
		/// is owned by the caller. Whatever is still in it when the loops end, or when a cancel
		/// returns early, is left there unexecuted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void BuildCopyCommands(long aTargetAcc, long aSourceAcc, DataReaderItem source, Dictionary<long, List<long>> targetPlans, List<Command> cmds, Progress aProgress)
		{
			string _Title = (string)source[HuiChuan.SEMSeniorCardEditor.Title];
			string _Desctext = (string)source[HuiChuan.SEMSeniorCardEditor.Desctext];
			string _Pic1img = (string)source[HuiChuan.SEMSeniorCardEditor.Pic1img];
			string _Pic2img = (string)source[HuiChuan.SEMSeniorCardEditor.Pic2img];
			// Image paths are only rewritten when the target account differs from the source.
			// Within one account the stored paths are kept unchanged.
			bool flag = aTargetAcc != aSourceAcc;
			bool flag2 = flag;
			if (flag2)
			{
				_Pic1img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Pic1img);
				_Pic2img = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, _Pic2img);
			}
			// The column map feeds both validation and the insert. Only the two picture columns
			// take the possibly converted values; every other column is copied straight from the
			// source row.
			Dictionary<SqlColumn, object> kv = new Dictionary<SqlColumn, object>();
			kv.Add(HuiChuan.SEMSeniorCardEditor.Title, source[HuiChuan.SEMSeniorCardEditor.Title]);
			kv.Add(HuiChuan.SEMSeniorCardEditor.Desctext, source[HuiChuan.SEMSeniorCardEditor.Desctext]);
			kv.Add(HuiChuan.SEMSeniorCardEditor.Showurl, source[HuiChuan.SEMSeniorCardEditor.Showurl]);
			kv.Add(HuiChuan.SEMSeniorCardEditor.Targeturl, source[HuiChuan.SEMSeniorCardEditor.Targeturl]);
			kv.Add(HuiChuan.SEMSeniorCardEditor.Subtitleh1_1, source[HuiChuan.SEMSeniorCardEditor.Subtitleh1_1]);
			kv.Add(HuiChuan.SEMSeniorCardEditor.Subpathtext_1, source[HuiChuan.SEMSeniorCardEditor.Subpathtext_1]);
			kv.Add(HuiChuan.SEMSeniorCardEditor.Subpriceh1_1, source[HuiChuan.SEMSeniorCardEditor.Subpriceh1_1]);
			kv.Add(HuiChuan.SEMSeniorCardEditor.Subpathurl_1, source[HuiChuan.SEMSeniorCardEditor.Subpathurl_1]);
			kv.Add(HuiChuan.SEMSeniorCardEditor.Subtitleh1_2, source[HuiChuan.SEMSeniorCardEditor.Subtitleh1_2]);
			kv.Add(HuiChuan.SEMSeniorCardEditor.Subpathtext_2, source[HuiChuan.SEMSeniorCardEditor.Subpathtext_2]);
			kv.Add(HuiChuan.SEMSeniorCardEditor.Subpriceh1_2, source[HuiChuan.SEMSeniorCardEditor.Subpriceh1_2]);
			kv.Add(HuiChuan.SEMSeniorCardEditor.Subpathurl_2, source[HuiChuan.SEMSeniorCardEditor.Subpathurl_2]);
			kv.Add(HuiChuan.SEMSeniorCardEditor.Pic1img, _Pic1img);
			kv.Add(HuiChuan.SEMSeniorCardEditor.Pic2img, _Pic2img);
			// The repeat type comes from validating the column values against the target account.
			// It is computed once per source row and shared by every group this row is pasted
			// into.
			string aRepeatType = SEMSeniorCardValid.ValidColumns(kv, aTargetAcc);
			try
			{
				DBIndex targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
				foreach (long iid in targetPlans.Keys)
				{
					bool flag3 = aProgress != null && aProgress.IsCancel;
					bool flag4 = flag3;
					if (flag4)
					{
						return;
					}
					// A plan whose group list is null or empty adds no commands and is skipped.
					bool flag5 = targetPlans[iid] == null;
					if (!flag5)
					{
						bool flag6 = targetPlans[iid].Count == 0;
						if (!flag6)
						{
							foreach (long gid in targetPlans[iid])
							{
								if (aProgress != null && aProgress.IsCancel)
								{
									return;
								}
								// Each pasted copy needs its own id, so one source card pasted
								// into three groups takes three ids from the target account.
								long aMateId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
								cmds.Add(SemCardQueries.CreateInsertCommand(source, aMateId, aRepeatType, kv));
								cmds.Add(BSEMIdeaList.InsertCommand(aMateId, iid, gid, _Title, _Desctext, 10136));
								cmds.Add(BTag.InsertTagCommand(aMateId, gid, iid, ETagType.Add, ELocalMateriayType.SEMSeniorCard, aRepeatType, (string)source[HuiChuan.SEMSeniorCardEditor.RepeatTag]));
								// Three commands are added per card, so the count passed to the
								// progress report, cmds.Count / 3, is the number of cards. For
								// example, with LargeTaskCount 300, the 101st card brings cmds to
								// 303, which is flushed with a progress step of 101 before the
								// list is cleared.
								bool flag7 = cmds.Count > AppConfig.LargeTaskCount;
								if (flag7)
								{
									BCommandHelper.ExCommand(targetIndex, cmds, aProgress, DefaultNote, new int?(cmds.Count / 3));
									cmds.Clear();
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(135698), ex);
			}
		}

		/// <summary>
		/// Moves the listed ideas out of their source accounts. UpdateTagsBatch sorts each idea
		/// into one of three collections: ids to mark as edited, tag rows to insert, or ids to
		/// delete outright. After all batches of an account finish, those collections are applied
		/// to the source database.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
		{
			BSEMSeniorCard.CutContext context = new BSEMSeniorCard.CutContext();
			context._Progress = aProgress;
			context.aTargetAcc = aTargetAcc;
			context.targetPlans = targetPlans;
			try
			{
				context._TargetIndex = DBKeyHelper.GetDBIndex(context.aTargetAcc);
				// One select command over the base and API copy columns is built once and shared
				// through the context by every batch of every source account.
				List<SqlColumn> _SelectCols = new List<SqlColumn>();
				_SelectCols.AddRange(BSEMSeniorCard.BaseColumns);
				_SelectCols.AddRange(BSEMSeniorCard.APICopyIdeaColumn);
				context._SelectCommand = SemCardQueries.BuildIdeaSelect(_SelectCols);
				foreach (long key in sourceDic.Keys)
				{
					BSEMSeniorCard.CutSourceContext sourceContext = new BSEMSeniorCard.CutSourceContext();
					sourceContext.SelectContext = context;
					sourceContext.item = key;
					if (sourceContext.SelectContext._Progress != null && sourceContext.SelectContext._Progress.IsCancel)
					{
						return;
					}
					sourceContext._SourceIndex = DBKeyHelper.GetDBIndex(sourceContext.item);
					// These collections are created fresh for each source account, so the ids
					// gathered for one account never leak into the next account's update or
					// delete.
					sourceContext._DeleteAddId = new List<long>();
					sourceContext._UpdateId = new List<long>();
					sourceContext._UpdateTags = new List<Parameters>();
					Parallel.ForEach<List<long>>(ListSplitHelper<long>.SplitByCount(sourceDic[sourceContext.item], AppConfig.TaskCount), new Action<List<long>>(sourceContext.UpdateTagsBatch));
					bool flag3 = sourceContext._UpdateId.Count > 0;
					bool flag4 = flag3;
					if (flag4)
					{
						// The ideas gathered for update get EditorTag set to 3, in one statement
						// whose where clause lists all their ids. The collected tag rows are then
						// inserted into the same source database.
						Command cmd = HuiChuan.SEMSeniorCardEditor.Update(new Parameter[]
						{
							HuiChuan.SEMSeniorCardEditor.EditorTag == 3
						});
						cmd.WhereBuilder = (HuiChuan.SEMSeniorCardEditor.IdeaId == sourceContext._UpdateId.ToArray<long>());
						cmd.ExecuteNonQuery(sourceContext._SourceIndex);
						HuiChuan.Tag.Insert(sourceContext._UpdateTags.ToArray()).ExecuteNonQuery(sourceContext._SourceIndex);
					}
					// The ideas gathered for deletion have their card rows, their tags and their
					// idea list entries removed, in that order.
					bool flag5 = sourceContext._DeleteAddId.Count > 0;
					bool flag6 = flag5;
					if (flag6)
					{
						SemCardQueries.DeleteIdeas(sourceContext._SourceIndex, sourceContext._DeleteAddId);
						BTag.DeleteTag(sourceContext._SourceIndex, sourceContext._DeleteAddId, ELocalMateriayType.SEMSeniorCard, true, null);
						BSEMIdeaList.Delete(sourceContext._SourceIndex, sourceContext._DeleteAddId);
					}
				}
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
			}
		}

		/// <summary>
		/// Removes the senior cards of one plan, treating each card by its EditorTag. Cards with 0
		/// are left as they are, cards with 1 are deleted together with their idea list rows, and
		/// any other value is rewritten from the detail join. At the end the tags of all the plan's
		/// ideas are deleted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteCards(long aAccountId, long aPlanId, Progress aProgress)
		{
			bool flag = aProgress != null && aProgress.IsCancel;
			if (flag)
			{
				return;
			}
			// All reads and writes in this method go to the database of aAccountId.
			DBIndex _Index = DBKeyHelper.GetDBIndex(aAccountId);
			Command idea_Select = HuiChuan.IdeaList.Select(new SqlColumn[]
			{
				HuiChuan.IdeaList.IdeaId
			});
			idea_Select.WhereBuilder = (HuiChuan.IdeaList.PlanId == aPlanId);
			DataReader dr = idea_Select.ExecuteDataReader(_Index);
			List<long> readIdeaIds = new List<long>();
			foreach (DataReaderItem _Row in dr.Read())
			{
				readIdeaIds.Add((long)_Row[HuiChuan.IdeaList.IdeaId]);
			}
			// A plan with no ideas returns before any editor rows are queried.
			bool flag3 = readIdeaIds == null || readIdeaIds.Count == 0;
			if (flag3)
			{
				return;
			}
			List<long> deleteAddIds = new List<long>();
			List<long> updateIds = new List<long>();
			Command tEditor_Select = HuiChuan.SEMSeniorCardEditor.Select(new SqlColumn[]
			{
				HuiChuan.SEMSeniorCardEditor.IdeaId,
				HuiChuan.SEMSeniorCardEditor.EditorTag
			});
			tEditor_Select.WhereBuilder = (HuiChuan.SEMSeniorCardEditor.IdeaId == readIdeaIds.ToArray());
			DataReader dc = tEditor_Select.ExecuteDataReader(_Index);
			// Prepared ahead of the loop but only run when there are ideas to update. Its where
			// clause is set later to the update ids.
			Command tbEditor_Select = HuiChuan.IdeaList.Select(BSEMSeniorCard.DetailColumns.ToArray());
			tbEditor_Select.LeftJoin(HuiChuan.SEMSeniorCard, new ColumnPair[]
			{
				new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorCard.IdeaId)
			});
			foreach (DataReaderItem _Row2 in dc.Read())
			{
				bool flag4 = aProgress != null && aProgress.IsCancel;
				bool flag5 = flag4;
				if (flag5)
				{
					return;
				}
				long _IdeaId = (long)_Row2[HuiChuan.SEMSeniorCardEditor.IdeaId];
				// For example, a plan whose ideas carry tags 0, 1 and 3 puts the first into
				// neither list, the second into deleteAddIds and the third into updateIds.
				bool flag6 = (int)_Row2[HuiChuan.SEMSeniorCardEditor.EditorTag] == 0;
				if (!flag6)
				{
					bool flag7 = (int)_Row2[HuiChuan.SEMSeniorCardEditor.EditorTag] == 1;
					if (flag7)
					{
						deleteAddIds.Add(_IdeaId);
					}
					else
					{
						updateIds.Add(_IdeaId);
					}
				}
			}
			bool flag8 = deleteAddIds.Count > 0;
			if (flag8)
			{
				// If no card rows are deleted, only an error is logged. The idea list rows for
				// these ids are still removed afterwards.
				bool flag9 = SemCardQueries.DeleteIdeas(_Index, deleteAddIds) <= 0;
				if (flag9)
				{
					AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
				}
				BSEMIdeaList.Delete(_Index, deleteAddIds);
			}
			bool flag10 = updateIds.Count > 0;
			if (flag10)
			{
				tbEditor_Select.WhereBuilder = (HuiChuan.SEMSeniorCard.IdeaId == updateIds.ToArray());
				DataReader dc2 = tbEditor_Select.ExecuteDataReader(_Index);
				List<Command> cmds = new List<Command>();
				foreach (DataReaderItem _Row3 in dc2.Read())
				{
					bool flag11 = aProgress != null && aProgress.IsCancel;
					bool flag12 = flag11;
					if (flag12)
					{
						return;
					}
					// A row for which CreateUpdateFromReader returns null is skipped. The rest run
					// together in one ExecuteNonQuery call.
					Command nCmd = SemCardQueries.CreateUpdateFromReader(_Row3, (long)_Row3[HuiChuan.SEMSeniorCard.IdeaId]);
					bool flag13 = nCmd != null;
					if (flag13)
					{
						cmds.Add(nCmd);
					}
				}
				bool flag14 = cmds.Count > 0;
				if (flag14)
				{
					Operation.ExecuteNonQuery(_Index, cmds.ToArray());
				}
			}
			// Tags are removed for every idea read from the plan, including those with EditorTag
			// 0. A cancel that returned earlier skips this step.
			BTag.DeleteTag(_Index, readIdeaIds, ELocalMateriayType.SEMSeniorCard, true, null);
		}

		/// <summary>
		/// Copies every card of one source plan into group gid of plan iid in the target account,
		/// reading from the source database and writing to the target's. Runs without progress or
		/// cancellation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyCardsToAccount(long aSourceACCId, long aSourcePlanId, long aTargetACCId, long iid, long gid, ParameterOperat _ParameterOperat = ParameterOperat.None)
		{
			try
			{
				// Despite the names, _DBToIndex holds the source account's index and is used for
				// reading, while _DBFromIndex holds the target's and receives the inserts.
				DBIndex _DBToIndex = DBKeyHelper.GetDBIndex(aSourceACCId);
				DBIndex _DBFromIndex = DBKeyHelper.GetDBIndex(aTargetACCId);
				List<SqlColumn> _Select = new List<SqlColumn>();
				_Select.AddRange(BSEMSeniorCard.BaseColumns);
				_Select.AddRange(BSEMSeniorCard.APICopyIdeaColumn);
				Command _BSCommand = HuiChuan.IdeaList.Select(_Select.ToArray());
				_BSCommand.InnerJoin(HuiChuan.SEMSeniorCardEditor, new ColumnPair[]
				{
					new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorCardEditor.IdeaId)
				});
				_BSCommand.WhereBuilder = (HuiChuan.IdeaList.PlanId == aSourcePlanId);
				// The inner join returns only ideas that have a senior card editor row. Ideas of
				// the plan without one are not copied.
				DataReader _BSRow = _BSCommand.ExecuteDataReader(_DBToIndex);
				List<Command> _ImportGroupIds = new List<Command>();
				foreach (DataReaderItem _Row in _BSRow.Read())
				{
					string _Title = (string)_Row[HuiChuan.SEMSeniorCardEditor.Title];
					string _Desctext = (string)_Row[HuiChuan.SEMSeniorCardEditor.Desctext];
					string _Pic1img = (string)_Row[HuiChuan.SEMSeniorCardEditor.Pic1img];
					string _Pic2img = (string)_Row[HuiChuan.SEMSeniorCardEditor.Pic2img];
					bool flag = aSourceACCId != aTargetACCId;
					bool flag2 = flag;
					if (flag2)
					{
						_Pic1img = BTag.ConvertImagePath(aTargetACCId, aSourceACCId, _Pic1img);
						_Pic2img = BTag.ConvertImagePath(aTargetACCId, aSourceACCId, _Pic2img);
					}
					string _Targeturl = (string)_Row[HuiChuan.SEMSeniorCardEditor.Targeturl];
					string _Subpathurl_ = (string)_Row[HuiChuan.SEMSeniorCardEditor.Subpathurl_1];
					string _Subpathurl__ = (string)_Row[HuiChuan.SEMSeniorCardEditor.Subpathurl_2];
					// Yes appends a parameter, built by formatting DefaultXLPara with the target
					// account id, to the target URL and to both sub path URLs. No strips that
					// parameter from the same three URLs, and None leaves them unchanged.
					bool flag3 = _ParameterOperat == ParameterOperat.Yes;
					bool flag4 = flag3;
					if (flag4)
					{
						string xlPara = string.Format(DefaultValueConfig.DefaultXLPara, aTargetACCId);
						_Targeturl = BTag.GetAddXlParamNewUrl(_Targeturl, xlPara);
						_Subpathurl_ = BTag.GetAddXlParamNewUrl(_Subpathurl_, xlPara);
						_Subpathurl__ = BTag.GetAddXlParamNewUrl(_Subpathurl__, xlPara);
					}
					else
					{
						bool flag5 = _ParameterOperat == ParameterOperat.No;
						bool flag6 = flag5;
						if (flag6)
						{
							_Targeturl = BTag.GetDelXlParamNewUrl(_Targeturl);
							_Subpathurl_ = BTag.GetDelXlParamNewUrl(_Subpathurl_);
							_Subpathurl__ = BTag.GetDelXlParamNewUrl(_Subpathurl__);
						}
					}
					Dictionary<SqlColumn, object> kv = new Dictionary<SqlColumn, object>();
					kv.Add(HuiChuan.SEMSeniorCardEditor.Title, _Row[HuiChuan.SEMSeniorCardEditor.Title]);
					kv.Add(HuiChuan.SEMSeniorCardEditor.Desctext, _Row[HuiChuan.SEMSeniorCardEditor.Desctext]);
					kv.Add(HuiChuan.SEMSeniorCardEditor.Showurl, _Row[HuiChuan.SEMSeniorCardEditor.Showurl]);
					kv.Add(HuiChuan.SEMSeniorCardEditor.Targeturl, _Targeturl);
					kv.Add(HuiChuan.SEMSeniorCardEditor.Subtitleh1_1, _Row[HuiChuan.SEMSeniorCardEditor.Subtitleh1_1]);
					kv.Add(HuiChuan.SEMSeniorCardEditor.Subpathtext_1, _Row[HuiChuan.SEMSeniorCardEditor.Subpathtext_1]);
					kv.Add(HuiChuan.SEMSeniorCardEditor.Subpriceh1_1, _Row[HuiChuan.SEMSeniorCardEditor.Subpriceh1_1]);
					kv.Add(HuiChuan.SEMSeniorCardEditor.Subpathurl_1, _Subpathurl_);
					kv.Add(HuiChuan.SEMSeniorCardEditor.Subtitleh1_2, _Row[HuiChuan.SEMSeniorCardEditor.Subtitleh1_2]);
					kv.Add(HuiChuan.SEMSeniorCardEditor.Subpathtext_2, _Row[HuiChuan.SEMSeniorCardEditor.Subpathtext_2]);
					kv.Add(HuiChuan.SEMSeniorCardEditor.Subpriceh1_2, _Row[HuiChuan.SEMSeniorCardEditor.Subpriceh1_2]);
					kv.Add(HuiChuan.SEMSeniorCardEditor.Subpathurl_2, _Subpathurl__);
					kv.Add(HuiChuan.SEMSeniorCardEditor.Pic1img, _Pic1img);
					kv.Add(HuiChuan.SEMSeniorCardEditor.Pic2img, _Pic2img);
					// Validation runs after the URL and image adjustments, so the repeat type
					// reflects the values that will actually be inserted.
					string aRepeatType = SEMSeniorCardValid.ValidColumns(kv, aTargetACCId);
					long aMateId = AddMaterialID.GetAddID(aTargetACCId, ELocalMateriayType.Idea);
					// Appends this card's insert commands, built with the new material id, to
					// _ImportGroupIds. The card and tag builders are passed in as delegates.
					BCommandHelper.IdeaPasteByParent(_ImportGroupIds, aMateId, gid, iid, _Row, kv, aRepeatType, SemCardQueries.CreateInsertCommand, SemCardQueries.InsertTagRecord, _Title, _Desctext, 10136);
					// Commands are flushed to the target database once they exceed
					// AppConfig.LargeTaskCount, which keeps the pending list bounded for large
					// plans.
					bool flag7 = _ImportGroupIds.Count > AppConfig.LargeTaskCount;
					if (flag7)
					{
						BCommandHelper.ExCommandNoProgress(_DBFromIndex, _ImportGroupIds);
						_ImportGroupIds.Clear();
					}
				}
				// Runs whatever is left after the last flush. This call is made even when the plan
				// had no rows and the list is empty.
				BCommandHelper.ExCommandNoProgress(_DBFromIndex, _ImportGroupIds);
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
			}
		}
	}
}
