/*
 * Restores, copies, cuts, deletes and imports senior popular booth ideas across per-account
 * databases, with each account mapped to a database index by DBKeyHelper.GetDBIndex. Restore, copy
 * and cut split their ID lists into chunks of AppConfig.TaskCount and run per-chunk work from
 * shared context objects in parallel. Cut also gathers update and delete IDs per source account
 * and applies them once the parallel pass finishes. Command builders read a source row, rewrite
 * image paths when the accounts differ, validate columns into a description and queue insert
 * commands, flushing a batch whenever the list passes AppConfig.LargeTaskCount. Progress.IsCancel
 * is checked between steps, and all methods but Paste and DeletePlanIdeas catch and log exceptions
 * instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using System.Threading.Tasks;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Model.Import;
using System.Runtime.CompilerServices;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BSEMSeniorPopularBooth
	{
		/// <summary>
		/// 还原广告
		/// </summary>
		/// <param name="acc"></param>
		/// <param name="list"></param>
		/// <param name="aProgress"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int ResotreSEMSeniorPopularBooth(long acc, List<long> list, Progress aProgress = null)
		{
			// The context carries the progress, the DB index and the running success count shared
			// by every parallel DeleteIdeas call.
			var context = new IdeaDeleteContext();
			context.aProgress = aProgress;
			context._SuccessCount = 0;
			try
			{
				if (context.aProgress?.IsCancel == true)
				{
					return context._SuccessCount;
				}

				// The index must be set before the parallel pass, because each chunk's DeleteIdeas
				// reads it from the shared context.
				context._Index = DBKeyHelper.GetDBIndex(acc);

				// Parallel.ForEach returns only after every chunk has run, so the count read next
				// covers all chunks.
				Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), context.DeleteIdeas);

				return context._SuccessCount;
			}
			catch (Exception ex)
			{
				// On an exception the count gathered so far is still returned, so callers get a
				// partial total.
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(140522), ex);
				return context._SuccessCount;
			}
		}


		#region 复制


		/// <summary>
		/// 粘贴
		/// </summary>
		/// <param name="aTargetAcc"></param>
		/// <param name="targetPlans"></param>
		/// <param name="editType"></param>
		/// <param name="sourceDic">key 账号，value计划Id</param>
		/// <param name="aProgress"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Paste(long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic, Progress aProgress)
		{
			// Any editType other than Copy or Cut falls through and does nothing.
			switch (editType)
			{
				case CopyCutPasteType.Copy:
					CopyPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
					break;

				case CopyCutPasteType.Cut:
					CutPlans(aTargetAcc, targetPlans, sourceDic, aProgress);
					break;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CopyPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
		{
			// One CopyContext holding the target account, target plans, target DB index and
			// progress is shared by all source accounts, and each source account gets its own
			// CopyIdeaContext pointing back to it.
			var copyContext = new CopyContext();
			copyContext._Progress = aProgress;
			copyContext.aTargetAcc = aTargetAcc;
			copyContext.targetPlans = targetPlans;
			try
			{
				copyContext._TargetIndex = DBKeyHelper.GetDBIndex(copyContext.aTargetAcc);

				// Source accounts are handled one after another; only the chunks within one
				// account run in parallel.
				foreach (var sourceAcc in sourceDic.Keys)
				{
					var ideaContext = new CopyIdeaContext();
					ideaContext.CopyContext = copyContext;
					ideaContext.item = sourceAcc;
					// Cancel is checked only between source accounts, so a parallel pass that has
					// already started runs to completion.
					if (ideaContext.CopyContext._Progress?.IsCancel == true)
					{
						return;
					}

					ideaContext._SourceIndex = DBKeyHelper.GetDBIndex(ideaContext.item);

					Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[ideaContext.item], AppConfig.TaskCount), ideaContext.CopyIdeasToTarget);
				}
			}
			catch (Exception ex)
			{
				// An exception from any account ends the loop, so later source accounts are not
				// copied.
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void BuildPasteCommands(long targetAcc, long sourceAcc, DataReaderItem readerA, Dictionary<long, List<long>> targetPlans, List<Command> originCommandList, Progress aProgress)
		{
			// The title is also kept for the idea-list row, while the showurl passed to that row
			// is always the empty string.
			var title = (string)readerA[SEMSeniorPopularBoothEditor.Title];
			var showurl = "";
			var pic1 = (string)readerA[SEMSeniorPopularBoothEditor.Pic1img];
			var pic2 = (string)readerA[SEMSeniorPopularBoothEditor.Pic2img];
			var pic3 = (string)readerA[SEMSeniorPopularBoothEditor.Pic3img];
			// Image paths are converted only when copying across accounts; within one account the
			// source paths are reused as they are.
			if (targetAcc != sourceAcc)
			{
				pic1 = BTag.ConvertImagePath(targetAcc, sourceAcc, pic1);
				pic2 = BTag.ConvertImagePath(targetAcc, sourceAcc, pic2);
				pic3 = BTag.ConvertImagePath(targetAcc, sourceAcc, pic3);
			}

			// These columns are checked by ValidColumns, and its result, description, goes into
			// both the booth insert and the tag insert.
			var dictionary = new Dictionary<SqlColumn, object>();
			dictionary.Add(SEMSeniorPopularBoothEditor.Title, readerA[SEMSeniorPopularBoothEditor.Title]);
			dictionary.Add(SEMSeniorPopularBoothEditor.Showurl, readerA[SEMSeniorPopularBoothEditor.Showurl]);
			dictionary.Add(SEMSeniorPopularBoothEditor.Targeturl, readerA[SEMSeniorPopularBoothEditor.Targeturl]);
			dictionary.Add(SEMSeniorPopularBoothEditor.Subpathh1_1, readerA[SEMSeniorPopularBoothEditor.Subpathh1_1]);
			dictionary.Add(SEMSeniorPopularBoothEditor.Subpathtext_1, readerA[SEMSeniorPopularBoothEditor.Subpathtext_1]);
			dictionary.Add(SEMSeniorPopularBoothEditor.Subpathurl_1, readerA[SEMSeniorPopularBoothEditor.Subpathurl_1]);
			dictionary.Add(SEMSeniorPopularBoothEditor.Subpathh1_2, readerA[SEMSeniorPopularBoothEditor.Subpathh1_2]);
			dictionary.Add(SEMSeniorPopularBoothEditor.Subpathtext_2, readerA[SEMSeniorPopularBoothEditor.Subpathtext_2]);
			dictionary.Add(SEMSeniorPopularBoothEditor.Subpathurl_2, readerA[SEMSeniorPopularBoothEditor.Subpathurl_2]);
			dictionary.Add(SEMSeniorPopularBoothEditor.Subpathh1_3, readerA[SEMSeniorPopularBoothEditor.Subpathh1_3]);
			dictionary.Add(SEMSeniorPopularBoothEditor.Subpathtext_3, readerA[SEMSeniorPopularBoothEditor.Subpathtext_3]);
			dictionary.Add(SEMSeniorPopularBoothEditor.Subpathurl_3, readerA[SEMSeniorPopularBoothEditor.Subpathurl_3]);
			dictionary.Add(SEMSeniorPopularBoothEditor.Pic1img, pic1);
			dictionary.Add(SEMSeniorPopularBoothEditor.Pic2img, pic2);
			dictionary.Add(SEMSeniorPopularBoothEditor.Pic3img, pic3);
			var description = SEMSeniorPopularBoothValid.ValidColumns(dictionary, targetAcc);
			try
			{
				var targetIndex = DBKeyHelper.GetDBIndex(targetAcc);

				// targetPlans maps a plan ID to unit IDs, and a plan with a null or empty unit
				// list is skipped.
				foreach (var targetPlanKey in targetPlans.Keys)
				{
					if (aProgress?.IsCancel == true)
					{
						return;
					}

					if (targetPlans[targetPlanKey] == null || targetPlans[targetPlanKey].Count == 0)
					{
						continue;
					}
					foreach (var targetUnit in targetPlans[targetPlanKey])
					{
						if (aProgress?.IsCancel == true)
						{
							return;
						}

						// Each target unit gets a fresh idea ID and three commands sharing it: the
						// booth row, the idea-list row and the tag row.
						var id = AddMaterialID.GetAddID(targetAcc, ELocalMateriayType.Idea);
						originCommandList.Add(IdeaBoothQueries.CreateBoothInsert(readerA, id, description, dictionary));
						originCommandList.Add(BSEMIdeaList.InsertCommand(id, targetPlanKey, targetUnit, title, showurl, 10116));
						originCommandList.Add(BTag.InsertTagCommand(id, targetUnit, targetPlanKey, ETagType.Add, ELocalMateriayType.SEMSeniorPopularBooth, description, (string)readerA[SEMSeniorPopularBoothEditor.RepeatTag]));

						// Past LargeTaskCount the list is run against the target DB and cleared,
						// and Count / 3 is passed because each idea adds three commands, e.g. 303
						// commands for 101 ideas. Commands still under the threshold stay in
						// originCommandList for the caller to run.
						if (originCommandList.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommand(targetIndex, originCommandList, aProgress, DefaultSeparator, originCommandList.Count / 3);
							originCommandList.Clear();
						}
					}
				}
			}
			catch (Exception ex)
			{
				// A failure is logged and leaves any already queued commands in the list.
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(140582), ex);
			}
		}
		#endregion

		#region 剪切


		/// <summary>
		/// 粘贴
		/// </summary>
		/// <param name="aTargetAcc"></param>
		/// <param name="targetPlans"></param>
		/// <param name="sourceDic">key 账号，value计划Id</param>
		/// <param name="aProgress"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CutPlans(long aTargetAcc, Dictionary<long, List<long>> targetPlans, Dictionary<long, List<long>> sourceDic, Progress aProgress)
		{
			// CutContext shares the target account, plans, DB index, progress and one prebuilt
			// select over booth and common columns across all source accounts and parallel
			// SyncTags calls.
			var cutContext = new CutContext();
			cutContext._Progress = aProgress;
			cutContext.aTargetAcc = aTargetAcc;
			cutContext.targetPlans = targetPlans;
			try
			{
				cutContext._TargetIndex = DBKeyHelper.GetDBIndex(cutContext.aTargetAcc);
				var columns = new List<SqlColumn>();
				columns.AddRange(BoothColumns);
				columns.AddRange(CommonColumns);
				cutContext._SelectCommand = IdeaBoothQueries.SelectBoothsJoinIdeas(columns);
				foreach (var sourceAcc in sourceDic.Keys)
				{
					var itemContext = new CutItemContext();
					itemContext.SelectContext = cutContext;
					itemContext.item = sourceAcc;
					if (itemContext.SelectContext._Progress?.IsCancel == true)
					{
						return;
					}
					itemContext._SourceIndex = DBKeyHelper.GetDBIndex(itemContext.item);

					// Fresh lists are made for each source account and filled by SyncTags; they
					// are applied below in the source DB only after Parallel.ForEach returns.
					itemContext._DeleteAddId = new List<long>();
					itemContext._UpdateId = new List<long>();
					itemContext._UpdateTags = new List<Parameters>();
					Parallel.ForEach(ListSplitHelper<long>.SplitByCount(sourceDic[itemContext.item], AppConfig.TaskCount), itemContext.SyncTags);

					// IDs in _UpdateId get EditorTag set to 3 and the collected tag rows inserted,
					// both in the source account's DB.
					if (itemContext._UpdateId.Count > 0)
					{
						//使用原创意 的标记
						var updater = SEMSeniorPopularBoothEditor.Update(SEMSeniorPopularBoothEditor.EditorTag == 3);
						updater.WhereBuilder = SEMSeniorPopularBoothEditor.IdeaId == itemContext._UpdateId.ToArray();
						updater.ExecuteNonQuery(itemContext._SourceIndex);
						Tag.Insert(itemContext._UpdateTags.ToArray()).ExecuteNonQuery(itemContext._SourceIndex);
					}
					// IDs in _DeleteAddId are removed from the booth table, the tag table and the
					// idea list, in that order.
					if (itemContext._DeleteAddId.Count > 0)
					{
						//删除
						IdeaBoothQueries.DeleteBoothsByIds(itemContext._SourceIndex, itemContext._DeleteAddId);
						BTag.DeleteTag(itemContext._SourceIndex, itemContext._DeleteAddId, ELocalMateriayType.SEMSeniorPopularBooth, true, null);
						BSEMIdeaList.Delete(itemContext._SourceIndex, itemContext._DeleteAddId);
					}
				}
			}
			catch (Exception ex)
			{
				// An exception stops the remaining source accounts, and changes already run for
				// earlier accounts stay in place.
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120464), ex);
			}
		}


		#endregion

		#region 通过计划id删除数据
		/// <summary>
		/// 通过计划id删除数据
		/// </summary>
		/// <param name="aAccountId"></param>
		/// <param name="aPlanId"></param>
		/// <param name="aProgress"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeletePlanIdeas(long aAccountId, long aPlanId, Progress aProgress)
		{
			int aSuccessCount = 0;
			if (aProgress?.IsCancel == true)
			{
				return;
			}

			// Every idea ID in the plan is collected from the idea list first; if the plan has
			// none, nothing is touched.
			var aDBIndex = DBKeyHelper.GetDBIndex(aAccountId);
			var selectCommand = IdeaList.Select(IdeaList.IdeaId);
			selectCommand.WhereBuilder = IdeaList.PlanId == aPlanId;
			var reader = selectCommand.ExecuteDataReader(aDBIndex);
			List<long> containList = new List<long>();
			foreach (var item in reader.Read())
			{
				containList.Add((long)item[IdeaList.IdeaId]);
			}
			if (containList == null || containList.Count == 0)
			{
				return;
			}

			List<long> oldList = new List<long>();
			List<long> newList = new List<long>();
			// EditorTag sorts these ideas: 0 is skipped, 1 goes to oldList and any other value to
			// newList; e.g. tags 1, 3 and 0 give one delete, one update and one untouched idea.
			var command = SEMSeniorPopularBoothEditor.Select(SEMSeniorPopularBoothEditor.IdeaId, SEMSeniorPopularBoothEditor.EditorTag);
			command.WhereBuilder = SEMSeniorPopularBoothEditor.IdeaId == containList.ToArray();
			var reader2 = command.ExecuteDataReader(aDBIndex);
			// This join of the idea list with the booth table gets its filter later, from newList.
			var command2 = IdeaList.Select(IdeaListColumns.ToArray());
			command2.LeftJoin(SEMSeniorPopularBooth, new ColumnPair(IdeaList.IdeaId, SEMSeniorPopularBooth.IdeaId));
			foreach (var item in reader2.Read())
			{
				if (aProgress?.IsCancel == true)
				{
					return;
				}
				if ((int)item[SEMSeniorPopularBoothEditor.EditorTag] != 0)
				{
					if ((int)item[SEMSeniorPopularBoothEditor.EditorTag] == 1)
					{
						//原广告
						oldList.Add((long)item[SEMSeniorPopularBoothEditor.IdeaId]);
					}
					else
					{
						newList.Add((long)item[SEMSeniorPopularBoothEditor.IdeaId]);
					}
				}
			}

			// Ideas in oldList lose their booth rows and idea-list rows, and a zero delete count
			// is logged but does not stop the rest.
			if (oldList.Count > 0)
			{
				int aCou = IdeaBoothQueries.DeleteBoothsByIds(aDBIndex, oldList);
				if (aCou <= 0)
				{
					AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120374));
				}
				BSEMIdeaList.Delete(aDBIndex, oldList);
				aSuccessCount += aCou;
			}
			// Ideas in newList are rebuilt from the joined idea-list and booth data, rows for
			// which CreateUpdateFromReader returns null are skipped, and all updates run as one
			// batch.
			if (newList.Count > 0)
			{
				command2.WhereBuilder = SEMSeniorPopularBooth.IdeaId == newList.ToArray();
				DataReader reader3 = command2.ExecuteDataReader(aDBIndex);
				List<Command> ss = new List<Command>();
				foreach (var item in reader3.Read())
				{
					// Cancelling here returns before the batch runs and before the tag cleanup at
					// the end.
					if (aProgress?.IsCancel == true)
					{
						return;
					}
					var command3 = IdeaBoothQueries.CreateUpdateFromReader(item, (long)item[SEMSeniorPopularBooth.IdeaId]);

					if (command3 != null)
					{
						ss.Add(command3);
						Interlocked.Increment(ref aSuccessCount);
					}
				}
				if (ss.Count > 0)
				{
					Operation.ExecuteNonQuery(aDBIndex, ss.ToArray());
				}
			}

			// Tags are deleted for every idea in the plan, including those with EditorTag 0, but
			// only when no cancel has returned earlier.
			BTag.DeleteTag(aDBIndex, containList, ELocalMateriayType.SEMSeniorPopularBooth, true, null);
		}


		#endregion

		#region 导入

		/// <summary>
		/// 导入
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PasteIdeas(long originAccId, long targetPlan, long aTargetAcc, long aTargetPlanId, long unit, ParameterOperat operat = ParameterOperat.None)
		{
			try
			{
				// Rows are read from the origin account's DB and written to the target account's
				// DB, which may be the same index.
				var aDBIndex = DBKeyHelper.GetDBIndex(originAccId);
				var targetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);

				var columns = new List<SqlColumn>();
				columns.AddRange(BoothColumns);
				columns.AddRange(CommonColumns);
				// The inner join keeps only ideas that have an editor row, and the filter takes
				// targetPlan as the plan read from the origin account.
				var command = IdeaList.Select(columns.ToArray());
				command.InnerJoin(SEMSeniorPopularBoothEditor, new ColumnPair(IdeaList.IdeaId, SEMSeniorPopularBoothEditor.IdeaId));
				command.WhereBuilder = IdeaList.PlanId == targetPlan;
				var reader = command.ExecuteDataReader(aDBIndex);
				List<Command> ss = new List<Command>();
				foreach (var item in reader.Read())
				{
					var title = (string)item[SEMSeniorPopularBoothEditor.Title];
					var showurl = "";
					var pic1 = (string)item[SEMSeniorPopularBoothEditor.Pic1img];
					var pic2 = (string)item[SEMSeniorPopularBoothEditor.Pic2img];
					var pic3 = (string)item[SEMSeniorPopularBoothEditor.Pic3img];
					// Image paths are rewritten only when the origin and target accounts differ.
					if (originAccId != aTargetAcc)
					{
						pic1 = BTag.ConvertImagePath(aTargetAcc, originAccId, pic1);
						pic2 = BTag.ConvertImagePath(aTargetAcc, originAccId, pic2);
						pic3 = BTag.ConvertImagePath(aTargetAcc, originAccId, pic3);
					}

					var tarUrl = (string)item[SEMSeniorPopularBoothEditor.Targeturl];
					var sub1url = (string)item[SEMSeniorPopularBoothEditor.Subpathurl_1];
					var sub2url = (string)item[SEMSeniorPopularBoothEditor.Subpathurl_2];
					var sub3url = (string)item[SEMSeniorPopularBoothEditor.Subpathurl_3];
					// Yes adds a parameter built from DefaultXLPara and the target account ID to
					// the target URL and the three sub-path URLs, No removes it, and None leaves
					// the URLs as read.
					if (operat == ParameterOperat.Yes)
					{
						var param = string.Format(DefaultValueConfig.DefaultXLPara, aTargetAcc);
						tarUrl = BTag.GetAddXlParamNewUrl(tarUrl, param);
						sub1url = BTag.GetAddXlParamNewUrl(sub1url, param);
						sub2url = BTag.GetAddXlParamNewUrl(sub2url, param);
						sub3url = BTag.GetAddXlParamNewUrl(sub3url, param);
					}
					else if (operat == ParameterOperat.No)
					{
						tarUrl = BTag.GetDelXlParamNewUrl(tarUrl);
						sub1url = BTag.GetDelXlParamNewUrl(sub1url);
						sub2url = BTag.GetDelXlParamNewUrl(sub2url);
						sub3url = BTag.GetDelXlParamNewUrl(sub3url);
					}

					// The dictionary carries the rewritten URLs and images, so validation and the
					// insert see the adjusted values rather than the raw row.
					var dic = new Dictionary<SqlColumn, object>();
					dic.Add(SEMSeniorPopularBoothEditor.Title, item[SEMSeniorPopularBoothEditor.Title]);
					dic.Add(SEMSeniorPopularBoothEditor.Showurl, item[SEMSeniorPopularBoothEditor.Showurl]);
					dic.Add(SEMSeniorPopularBoothEditor.Targeturl, tarUrl);
					dic.Add(SEMSeniorPopularBoothEditor.Subpathh1_1, item[SEMSeniorPopularBoothEditor.Subpathh1_1]);
					dic.Add(SEMSeniorPopularBoothEditor.Subpathtext_1, item[SEMSeniorPopularBoothEditor.Subpathtext_1]);
					dic.Add(SEMSeniorPopularBoothEditor.Subpathurl_1, sub1url);
					dic.Add(SEMSeniorPopularBoothEditor.Subpathh1_2, item[SEMSeniorPopularBoothEditor.Subpathh1_2]);
					dic.Add(SEMSeniorPopularBoothEditor.Subpathtext_2, item[SEMSeniorPopularBoothEditor.Subpathtext_2]);
					dic.Add(SEMSeniorPopularBoothEditor.Subpathurl_2, sub2url);
					dic.Add(SEMSeniorPopularBoothEditor.Subpathh1_3, item[SEMSeniorPopularBoothEditor.Subpathh1_3]);
					dic.Add(SEMSeniorPopularBoothEditor.Subpathtext_3, item[SEMSeniorPopularBoothEditor.Subpathtext_3]);
					dic.Add(SEMSeniorPopularBoothEditor.Subpathurl_3, sub3url);
					dic.Add(SEMSeniorPopularBoothEditor.Pic1img, pic1);
					dic.Add(SEMSeniorPopularBoothEditor.Pic2img, pic2);
					dic.Add(SEMSeniorPopularBoothEditor.Pic3img, pic3);
					var description = SEMSeniorPopularBoothValid.ValidColumns(dic, aTargetAcc);
					var idea_ExId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);

					// IdeaPasteByParent appends this idea's commands to ss under the new ID, the
					// target unit and the target plan, using the booth and tag insert builders.
					BCommandHelper.IdeaPasteByParent(ss, idea_ExId, unit, aTargetPlanId, item, dic, description, IdeaBoothQueries.CreateBoothInsert, IdeaBoothQueries.CreateTagInsertForGroup, title, showurl, 10116);
					// Batches flush once they pass LargeTaskCount, and the call after the loop
					// runs whatever remains.
					if (ss.Count > AppConfig.LargeTaskCount)
					{
						BCommandHelper.ExCommandNoProgress(targetIndex, ss);
						ss.Clear();
					}
				}
				BCommandHelper.ExCommandNoProgress(targetIndex, ss);
			}
			catch (Exception ex)
			{
				// A failure is logged, and batches already run against the target DB stay.
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
			}
		}
		#endregion
	}
}
