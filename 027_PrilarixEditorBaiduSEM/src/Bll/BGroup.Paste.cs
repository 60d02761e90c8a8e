/*
 * Builds batches of insert and update commands that put ad groups into a plan's editor, list and
 * tag tables. The batches serve adding new groups, restoring tagged groups, and pasting groups
 * copied or cut from other accounts or plans. Each method resolves a DBIndex per account with
 * DBKeyHelper.GetTableIndex and streams rows through ExecuteDataReader callbacks that append
 * Command objects to a list. It then executes the list with BTag.ExequteCommand. Most paths then
 * call BGroupEditor.UpdateTagRepeat on the touched plans, and Progress.IsCancel is polled
 * throughout.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using QuaveNor;

namespace Prilarix.Editor.BaiduSEM.Bll
{
	public partial class BGroup
	{
		#region Tag
		/// <summary>
		/// Rebuilds the groups of plan i in account acc. It collects the plan's group ids and
		/// passes them to DeleteGroup, then reads the joined rows for the same plan. For each group
		/// it queues an editor insert with Tag 1, a list insert and an Add tag row. newPlanId is
		/// not read. All inserts run in one batch after the read.
		/// </summary>
		internal static void ExecuteLocalOper(long acc, long i, long newPlanId, Progress aProgress)
		{
			var _Index = DBKeyHelper.GetTableIndex(0, acc);
			// Only the group ids of plan i are read here, from the list table.
			Command commGroupIds = Sem.GroupList.Select(new SqlColumn[] { Sem.GroupList.GroupId });
			commGroupIds.WhereBuilder = Sem.GroupList.PlanId == i;
			DataReader newPlanIds = commGroupIds.ExecuteDataReader(_Index);
			List<long> gids = new List<long>();
			foreach (DataReaderItem row in newPlanIds.Read())
			{
				gids.Add((long)row[Sem.GroupList.GroupId]);
			}
			// A cancel here returns before DeleteGroup is called, so the plan is left untouched.
			if (aProgress != null && aProgress.IsCancel)
				return;
			DeleteGroup(acc, gids, null, false);
			List<SqlColumn> _columnList = new List<SqlColumn>();
			_columnList.AddRange(mAllSource);
			_columnList.Add(Sem.GroupEditor.GroupId);
			var commandg = BGroupEditor.GetJoinCommand(_columnList.ToArray());
			commandg.WhereBuilder = Sem.GroupList.PlanId == i;
			List<Command> commands = new List<Command>();
			int j = 0;
			// The callback runs once per joined row; it returns false once progress is cancelled,
			// which stops the read.
			commandg.ExecuteDataReader(_Index, r =>
			{
				string aRepeat = "";
				int repeatTag = 0;
				var _GroupName = (string)r[Sem.GroupList.GroupName];
				var _GroupId = (long)r[Sem.GroupEditor.GroupId];
				var _PlanId = (long)r[Sem.GroupList.PlanId];
				// Repeat and repeatTag are both derived from the group name only; the tag row
				// below stores repeatTag as a string.
				aRepeat = BTag.CalGroupColumn(_GroupName);
				repeatTag = BTag.GetGroupRepeatTag(_GroupName);
				#region Exequte
				commands.Add(Sem.GroupEditor.Insert(
					Sem.GroupEditor.GroupId == _GroupId,
					Sem.GroupEditor.GroupName == _GroupName,
					Sem.GroupEditor.MaxPrice == r[Sem.GroupEditor.MaxPrice],
					Sem.GroupEditor.NegativeWords == r[Sem.GroupEditor.NegativeWords],
					Sem.GroupEditor.ExactNegativeWords == r[Sem.GroupEditor.ExactNegativeWords],
					Sem.GroupEditor.NegativeWordsCount == r[Sem.GroupEditor.NegativeWordsCount],
					Sem.GroupEditor.ExactNegativeWordsCount == r[Sem.GroupEditor.ExactNegativeWordsCount],
					Sem.GroupEditor.Pause == r[Sem.GroupEditor.Pause],
					Sem.GroupEditor.Tag == 1,
					Sem.GroupEditor.RepeatTag == repeatTag,
					Sem.GroupEditor.Status == BTag.GetEffectStatus(EMaterialType.Group),
					Sem.GroupEditor.Repeat == aRepeat,
					Sem.GroupEditor.LocalStatus == r[Sem.GroupEditor.LocalStatus],
					Sem.GroupEditor.PcPriceRatio == r[Sem.Group.PcPriceRatio],
					Sem.GroupEditor.PriceRatio == r[Sem.Group.PriceRatio],
					Sem.GroupEditor.PcFinalUrl == r[Sem.Group.PcFinalUrl],
					Sem.GroupEditor.PcTrackParam == r[Sem.Group.PcTrackParam],
					Sem.GroupEditor.MobileFinalUrl == r[Sem.Group.MobileFinalUrl],
					Sem.GroupEditor.MobileTrackParam == r[Sem.Group.MobileTrackParam],
					Sem.GroupEditor.SegmentRecommendStatus == r[Sem.Group.SegmentRecommendStatus]
				));
				commands.Add(BGroupList.InsertCommand(_GroupId, _PlanId, _GroupName));
				#endregion
				commands.Add(Sem.Tag.Insert(BTag.GetParameter(_GroupId, 0, _PlanId, ETagType.Add, ELocalMateriayType.Group, null, repeatTag.ToString())));
				// j counts queued groups and is passed to BTag.Report by reference, so Report may
				// change it between rows.
				j++;
				BTag.Report(aProgress, TfAj54JJAy, ref j);
				return !(aProgress != null && aProgress.IsCancel);
			}, 10000, true);
			// A cancel during the read skips the execute, so every queued insert is discarded
			// although DeleteGroup has already run.
			if (aProgress != null && aProgress.IsCancel)
				return;
			BTag.ExequteCommand(commands, _Index, 0);
			// A final report with the extra 0 argument follows the single batched execute.
			BTag.Report(aProgress, TfAj54JJAy, ref j, 0);
		}
		/// <summary>
		/// 标恢复
		/// </summary>
		/// <param name="acc"></param>
		/// <param name="list"></param>
		/// <param name="planid"></param>
		/// <param name="aProgress"></param>
		/// <param name="Ischesk"></param>
		/// <returns></returns>
		public static int RestoreGroup(long acc, GetExSelectedModel list, out List<long> planid, Progress aProgress, bool Ischesk)
		{
			// planid is assigned before any early return, so callers always receive a list, which
			// is empty when the call stops early or is cancelled.
			planid = new List<long>();
			// && binds tighter than ||, so this returns 0 when cancelled, or when acc has no entry
			// in GetDic while IsExceptSelected is false; with IsExceptSelected set, an account
			// absent from GetDic still proceeds.
			if (aProgress != null && aProgress.IsCancel || !list.GetDic.Keys.Contains(acc) && !list.IsExceptSelected)
				return 0;
			int _SuccessCount = 0;
			#region res
			var _Index = DBKeyHelper.GetTableIndex(0, acc);
			List<long> _plan = new List<long>();
			if (aProgress != null && aProgress.IsCancel)
				return 0;
			var command = BGroupEditor.GetJoinCommand(new List<SqlColumn> { Sem.GroupList.GroupId, Sem.GroupList.PlanId, Sem.GroupEditor.GroupId, Sem.GroupEditor.Tag });
			// The row filter comes from BTag.GetExWhere for this account and selection.
			command.WhereBuilder = BTag.GetExWhere(acc, Sem.GroupEditor.GroupId, list);
			var _SelectSourceCommand = Sem.GroupList.Select(GroupSourceColumns.ToArray());
			_SelectSourceCommand.LeftJoin(Sem.Group,
					new ColumnPair(Sem.GroupList.GroupId, Sem.Group.GroupId));
			#endregion 
			List<Command> commands = new List<Command>();
			int j = 0;
			command.ExecuteDataReader(_Index, r =>
			{
				#region Exequte
				string aRepeat = "";
				int repeatTag = 0;
				var _GroupName = r[Sem.GroupList.GroupName].ToString();
				// When GetDic holds acc, rows whose Tag value is listed there are skipped and not
				// counted. For example, with GetDic[acc] = {2}, a row tagged 2 returns at once
				// while a row tagged 3 is restored.
				if (list.GetDic.Keys.Contains(acc))
				{
					int TagState = Convert.ToInt32(r[Sem.GroupEditor.Tag].Value);
					if (list.GetDic[acc].Contains(TagState))
					{
						// Returning true here skips only this row and keeps the reader going.
						return true;
					}
				}
				// Only rows that pass the tag filter are counted, so the return value equals the
				// number of groups queued for restore.
				_SuccessCount++;
				var _PlanId = (long)r[Sem.GroupList.PlanId];
				var _GroupId = (long)r[Sem.GroupEditor.GroupId];
				// Plan ids are gathered per row and may repeat; they are made distinct at the end.
				_plan.Add(_PlanId);
				aRepeat = BTag.CalGroupColumn(_GroupName);
				repeatTag = BTag.GetGroupRepeatTag(_GroupName);
				commands.Add(BGroupList.InsertCommand(_GroupId, _PlanId, _GroupName));
				commands.Add(Sem.GroupEditor.Insert(
					Sem.GroupEditor.GroupId == _GroupId,
					Sem.GroupEditor.GroupName == _GroupName,
					Sem.GroupEditor.MaxPrice == r[Sem.GroupEditor.MaxPrice],
					Sem.GroupEditor.NegativeWords == r[Sem.GroupEditor.NegativeWords],
					Sem.GroupEditor.ExactNegativeWords == r[Sem.GroupEditor.ExactNegativeWords],
					Sem.GroupEditor.NegativeWordsCount == r[Sem.GroupEditor.NegativeWordsCount],
					Sem.GroupEditor.ExactNegativeWordsCount == r[Sem.GroupEditor.ExactNegativeWordsCount],
					Sem.GroupEditor.Pause == r[Sem.GroupEditor.Pause],
					Sem.GroupEditor.Tag == 1,
					Sem.GroupEditor.RepeatTag == repeatTag,
					Sem.GroupEditor.Status == BTag.GetEffectStatus(EMaterialType.Group),
					Sem.GroupEditor.Repeat == aRepeat,
					Sem.GroupEditor.PcPriceRatio == r[Sem.GroupEditor.PcPriceRatio],
					Sem.GroupEditor.PriceRatio == r[Sem.GroupEditor.PriceRatio],
					Sem.GroupEditor.PcFinalUrl == r[Sem.GroupEditor.PcFinalUrl],
					Sem.GroupEditor.PcTrackParam == r[Sem.GroupEditor.PcTrackParam],
					Sem.GroupEditor.MobileFinalUrl == r[Sem.GroupEditor.MobileFinalUrl],
					Sem.GroupEditor.MobileTrackParam == r[Sem.GroupEditor.MobileTrackParam],
					Sem.GroupEditor.SegmentRecommendStatus == r[Sem.GroupEditor.SegmentRecommendStatus]
				));
				// Each restored group also gets a tag row of type Restore, carrying repeatTag as a
				// string.
				commands.Add(Sem.Tag.Insert(BTag.GetParameter(_GroupId, 0, _PlanId, ETagType.Restore, ELocalMateriayType.Group, null, repeatTag.ToString())));
				#endregion 
				j++;
				BTag.Report(aProgress, TfAj54JJAy, ref j);
				return !(aProgress != null && aProgress.IsCancel);
			}, 10000, true);
			// The batch is executed even if a cancel stopped the read, so rows queued before the
			// cancel are written.
			BTag.ExequteCommand(commands, _Index, 0);
			BTag.Report(aProgress, TfAj54JJAy, ref j, 0);
			// A cancel seen here returns 0 and leaves planid empty, although the batch has already
			// run.
			if (aProgress != null && aProgress.IsCancel)
				return 0;
			// Distinct collapses repeated plan ids: rows from plans 5, 5 and 7 give planid {5, 7},
			// and the same list goes to UpdateTagRepeat.
			planid.AddRange(_plan.Distinct().ToList());
			BGroupEditor.UpdateTagRepeat(_Index, _plan.Distinct().ToList());
			return _SuccessCount;

		}
		/// <summary>
		/// 标恢复
		/// </summary>
		/// <param name="acc"></param>
		/// <param name="i"></param>
		/// <param name="aProgress"></param>
		internal static void RestoreTag(long acc, long i, Progress aProgress)
		{
			// Rewrites every group of plan i as a restore. Each joined row becomes an editor
			// insert with Tag 1 and a Restore tag row, with no list insert and no tag-state
			// filter. The batch runs once after the read, even after a cancel, and UpdateTagRepeat
			// then always runs for plan i.
			var _Index = DBKeyHelper.GetTableIndex(0, acc);
			var com = BGroupEditor.GetJoinCommand(new List<SqlColumn> { Sem.GroupEditor.GroupId, Sem.GroupEditor.Tag });
			com.WhereBuilder = Sem.GroupList.PlanId == i;
			var _SourceCommand = Sem.GroupList.Select(GroupSourceColumns.ToArray());
			_SourceCommand.InnerJoin(Sem.Group,
					new ColumnPair(Sem.GroupList.GroupId, Sem.Group.GroupId));
			List<Command> commands = new List<Command>();
			int j = 0;
			com.ExecuteDataReader(_Index, row =>
			{
				#region Exequte
				string aRepeat = "";
				int repeatTag = 0;
				int TagState = Convert.ToInt32(row[Sem.GroupEditor.Tag].Value);
				var _GroupName = row[Sem.GroupList.GroupName].ToString();
				var _PlanId = (long)row[Sem.GroupList.PlanId];
				var _GroupId = (long)row[Sem.GroupEditor.GroupId];
				aRepeat = BTag.CalGroupColumn(_GroupName);
				repeatTag = BTag.GetGroupRepeatTag(_GroupName);
				commands.Add(Sem.GroupEditor.Insert(
					Sem.GroupEditor.GroupId == _GroupId,
					Sem.GroupEditor.GroupName == _GroupName,
					Sem.GroupEditor.MaxPrice == row[Sem.GroupEditor.MaxPrice],
					Sem.GroupEditor.NegativeWords == row[Sem.GroupEditor.NegativeWords],
					Sem.GroupEditor.ExactNegativeWords == row[Sem.GroupEditor.ExactNegativeWords],
					Sem.GroupEditor.NegativeWordsCount == row[Sem.GroupEditor.NegativeWordsCount],
					Sem.GroupEditor.ExactNegativeWordsCount == row[Sem.GroupEditor.ExactNegativeWordsCount],
					Sem.GroupEditor.Pause == row[Sem.GroupEditor.Pause],
					Sem.GroupEditor.Tag == 1,
					Sem.GroupEditor.RepeatTag == repeatTag,
					Sem.GroupEditor.Status == BTag.GetEffectStatus(EMaterialType.Group),
					Sem.GroupEditor.Repeat == aRepeat,
					Sem.GroupEditor.PcPriceRatio == row[Sem.GroupEditor.PcPriceRatio],
					Sem.GroupEditor.PriceRatio == row[Sem.GroupEditor.PriceRatio],
					Sem.GroupEditor.PcFinalUrl == row[Sem.GroupEditor.PcFinalUrl],
					Sem.GroupEditor.PcTrackParam == row[Sem.GroupEditor.PcTrackParam],
					Sem.GroupEditor.MobileFinalUrl == row[Sem.GroupEditor.MobileFinalUrl],
					Sem.GroupEditor.MobileTrackParam == row[Sem.GroupEditor.MobileTrackParam],
					Sem.GroupEditor.SegmentRecommendStatus == row[Sem.GroupEditor.SegmentRecommendStatus]
				));
				commands.Add(Sem.Tag.Insert(BTag.GetParameter(_GroupId, 0, _PlanId, ETagType.Restore, ELocalMateriayType.Group, null, repeatTag.ToString())));
				#endregion 
				j++;
				BTag.Report(aProgress, TfAj54JJAy, ref j);
				return !(aProgress != null && aProgress.IsCancel);
			}, 10000, true);
			BTag.ExequteCommand(commands, _Index, 0);
			BTag.Report(aProgress, TfAj54JJAy, ref j, 0);
			BGroupEditor.UpdateTagRepeat(_Index, new List<long> { i });
		}
		#endregion
		#region Paste

		/// <summary>
		/// 粘贴
		/// </summary>
		/// <param name="_Progress"></param>
		/// <param name="aTargetAcc"></param>
		/// <param name="targetPlans"></param>
		/// <param name="editType"></param>
		/// <param name="sourceDic"></param>
		public static void Paste(Progress _Progress, long aTargetAcc, List<long> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic)
		{
			// Only Copy and Cut are handled; any other CopyCutPasteType value does nothing.
			switch (editType)
			{
				case CopyCutPasteType.Copy:
					Copy(_Progress, aTargetAcc, targetPlans, sourceDic);
					break;
				case CopyCutPasteType.Cut:
					Cut(_Progress, aTargetAcc, targetPlans, sourceDic);
					break;
			}
		}
		/// <summary>
		/// 复制粘贴
		/// </summary>
		/// <param name="_Progress"></param>
		/// <param name="aTargetAcc"></param>
		/// <param name="targetPlans"></param>
		/// <param name="sourceDic"></param>
		private static void Copy(Progress _Progress, long aTargetAcc, List<long> targetPlans, Dictionary<long, List<long>> sourceDic)
		{
			// Copies every group of the given source plans into each target plan. sourceDic maps a
			// source account to its plan ids, and each group is duplicated once per entry in
			// targetPlans under a fresh id from systhis.GetNewID. For example, 3 groups and 2
			// target plans give 6 new groups and 18 queued commands. Exceptions are logged and
			// swallowed, so callers get no failure signal.
			try
			{
				if (_Progress != null && _Progress.IsCancel)
					return;
				var _TargetIndex = DBKeyHelper.GetTableIndex(0, aTargetAcc);
				List<SqlColumn> _NeedColumns = new List<SqlColumn>();
				List<Command> commands = new List<Command>(); ;
				_NeedColumns.Add(Sem.GroupEditor.GroupId);
				_NeedColumns.Add(Sem.PlanEditor.BidPrefer);
				// The selected columns are the group id, the plan's BidPrefer and the shared
				// mAllSource list.
				_NeedColumns.AddRange(mAllSource);
				foreach (var _sourceAcc in sourceDic.Keys)
				{
					if (_Progress != null && _Progress.IsCancel)
						return;
					var _SourceIndex = DBKeyHelper.GetTableIndex(0, _sourceAcc);
					// The plan ids of one source account are split by AppConfig.TaskCount with
					// ListSplitHelper, and each piece is read on its own worker, with at most four
					// running at once.
					var arrayItem = ListSplitHelper<long>.SplitByCount(sourceDic[_sourceAcc], AppConfig.TaskCount);
					var options = new ParallelOptions() { MaxDegreeOfParallelism = 4 };
					// The workers add to the shared commands list under a lock. commands is
					// executed once, after all source accounts have been read.
					Parallel.ForEach(arrayItem, options, aPlanIdList =>
					{
						// Each worker first reads the plan rows of its piece to get the plan name
						// and BidPrefer that the list insert needs.
						var _PlanList = Sem.PlanEditor.Select(Sem.PlanEditor.PlanId, Sem.PlanEditor.PlanName, Sem.PlanEditor.BidPrefer);
						_PlanList.WhereBuilder = Sem.PlanEditor.PlanId.In(aPlanIdList);
						_PlanList.ExecuteDataReader(_SourceIndex, r =>
						{
							if (_Progress != null && _Progress.IsCancel)
								return false;
							var _PlanName = (string)r[Sem.PlanEditor.PlanName];
							var _PlanId = (long)r[Sem.PlanEditor.PlanId];
							var _BidPrefer = r[Sem.PlanEditor.BidPrefer];
							var _ResultIds = Sem.Group.Select(_NeedColumns.ToArray());
							_ResultIds.WhereBuilder = BWhere.EQ(Sem.Group.PlanId, _PlanId);
							_ResultIds.ExecuteDataReader(_SourceIndex, rd =>
							{
								if (_Progress != null && _Progress.IsCancel)
									return false;
								var _GroupName = (string)rd[Sem.GroupEditor.GroupName];
								var _GroupId = (long)rd[Sem.GroupEditor.GroupId];
								string aRepeat = BTag.CalGroupColumn(_GroupName);
								int repeatTag = BTag.GetGroupRepeatTag(_GroupName);
								// One source group fans out to every target plan, so all copies of
								// a group share its name-derived repeatTag.
								foreach (var _TargetPlanId in targetPlans)
								{
									if (_Progress != null && _Progress.IsCancel)
										return false;
									// The new id is taken from the target index outside the lock;
									// only the three Add calls are serialized.
									var newGroupId = systhis.GetNewID(_TargetIndex);
									lock (commands)
									{
									commands.Add(BGroupEditor.GetInsertCommand(newGroupId, _TargetPlanId, rd, Sem.GroupEditor, BGroupEditor.GetGroupEditorColumnAndValue));
									// The list row gets the version columns plus the group name,
									// the source plan name and the BidPrefer from the enclosing
									// plan row.
									commands.Add(BGroupEditor.GetInsertCommand(newGroupId, _TargetPlanId, rd, Sem.GroupList, BGroup.GetLocalColumns, (columns, dic) =>
									{
										columns.AddRange(BGroup.GetVersionColumns());
										dic.Add(Sem.GroupList.GroupName, _GroupName);
										dic.Add(Sem.GroupList.PlanName, _PlanName);
										dic.Add(Sem.GroupList.BidPrefer, _BidPrefer);
									}));
									// The tag row is written out in full as an Add for a group of
									// the target account, with keyword and creative tags 0, Status
									// 1 and Version 0.
									commands.Add(Sem.Tag.Insert(
											 Sem.Tag.AccountId == aTargetAcc,
											 Sem.Tag.GroupId == newGroupId,
											 Sem.Tag.PlanId == _TargetPlanId,
											 Sem.Tag.TagType == (int)ETagType.Add,
											 Sem.Tag.MaterialType == (int)ELocalMateriayType.Group,
											 Sem.Tag.KeywordTag == 0,
											 Sem.Tag.CreativeTag == 0,
											 Sem.Tag.Status == 1,
											 Sem.Tag.RepeatTag == repeatTag,
											 Sem.Tag.Version == 0
										   ));
									}
								}

								return !(_Progress != null && _Progress.IsCancel);
							});
							return !(_Progress != null && _Progress.IsCancel);
						});
					});
				}
				// A cancel at any point discards the whole collected batch, because nothing is
				// executed before this line.
				if (_Progress != null && _Progress.IsCancel)
					return;
				BTag.ExequteCommand(commands, _TargetIndex, 0);
				// Repeat tags are recalculated only for the target plans; nothing is written to
				// the source accounts.
				BGroupEditor.UpdateTagRepeat(_TargetIndex, targetPlans);
			}
			catch (Exception ex)
			{
				LogHelper.Instance.Error("批量操作有误", ex);
			}
		}
		/// <summary>
		/// 剪机粘贴
		/// </summary>
		/// <param name="_Progress"></param>
		/// <param name="aTargetAcc"></param>
		/// <param name="targetPlans"></param>
		/// <param name="sourceDic"></param>
		private static void Cut(Progress _Progress, long aTargetAcc, List<long> targetPlans, Dictionary<long, List<long>> sourceDic)
		{
			// Pastes cut groups. Here the lists in sourceDic hold group ids, not plan ids, and
			// each group is inserted into every target plan under a new id. Unlike Copy, each
			// worker owns its command list and executes it on the target index itself, so no lock
			// is taken and work is written piece by piece. The list insert adds only the version
			// columns, with no name, plan name or BidPrefer entries.
			try
			{
				if (_Progress != null && _Progress.IsCancel)
					return;
				var _TargetIndex = DBKeyHelper.GetTableIndex(0, aTargetAcc);
				List<SqlColumn> _NeedColumns = new List<SqlColumn>();
				// PlanId is selected so that each source group's plan can be collected for the
				// source-side repeat-tag update.
				_NeedColumns.Add(Sem.GroupList.PlanId);
				_NeedColumns.Add(Sem.GroupEditor.GroupId);
				_NeedColumns.Add(Sem.PlanEditor.BidPrefer);
				_NeedColumns.AddRange(mAllSource);
				foreach (var _sourceAcc in sourceDic.Keys)
				{
					if (_Progress != null && _Progress.IsCancel)
						return;
					var _SourceIndex = DBKeyHelper.GetTableIndex(0, _sourceAcc);
					var arrayItem = ListSplitHelper<long>.SplitByCount(sourceDic[_sourceAcc], AppConfig.TaskCount);
					// A ConcurrentBag takes adds from up to four workers at once; a plan id is
					// added once per group, so it may hold duplicates.
					ConcurrentBag<long> _SourcePlanIds = new ConcurrentBag<long>();
					var options = new ParallelOptions() { MaxDegreeOfParallelism = 4 };
					Parallel.ForEach(arrayItem, options, aGroupIdList =>
					{
						List<Command> commands = new List<Command>();
						var _ResultIds = Sem.GroupList.Select(_NeedColumns.ToArray());
						_ResultIds.WhereBuilder = Sem.GroupList.GroupId.In(aGroupIdList);
						_ResultIds.ExecuteDataReader(_SourceIndex, rd =>
						{
							if (_Progress != null && _Progress.IsCancel)
								return false;
							var _GroupName = (string)rd[Sem.GroupEditor.GroupName];
							var _GroupId = (long)rd[Sem.GroupEditor.GroupId];
							var _PlanId = (long)rd[Sem.GroupList.PlanId];
							_SourcePlanIds.Add(_PlanId);
							string aRepeat = BTag.CalGroupColumn(_GroupName);
							int repeatTag = BTag.GetGroupRepeatTag(_GroupName);
							foreach (var _TargetPlanId in targetPlans)
							{
								if (_Progress != null && _Progress.IsCancel)
									return false;
								var newGroupId = systhis.GetNewID(_TargetIndex);
								commands.Add(BGroupEditor.GetInsertCommand(newGroupId, _TargetPlanId, rd, Sem.GroupEditor, BGroupEditor.GetGroupEditorColumnAndValue));
								commands.Add(BGroupEditor.GetInsertCommand(newGroupId, _TargetPlanId, rd, Sem.GroupList, BGroup.GetLocalColumns, (columns, dic) =>
								{
									columns.AddRange(BGroup.GetVersionColumns());
								}));
								commands.Add(Sem.Tag.Insert(
										 Sem.Tag.AccountId == aTargetAcc,
										 Sem.Tag.GroupId == newGroupId,
										 Sem.Tag.PlanId == _TargetPlanId,
										 Sem.Tag.TagType == (int)ETagType.Add,
										 Sem.Tag.MaterialType == (int)ELocalMateriayType.Group,
										 Sem.Tag.KeywordTag == 0,
										 Sem.Tag.CreativeTag == 0,
										 Sem.Tag.Status == 1,
										 Sem.Tag.RepeatTag == repeatTag,
										 Sem.Tag.Version == 0
									   ));
							}
							return !(_Progress != null && _Progress.IsCancel);
						});
						// Each worker executes its own batch when its read ends, even after a
						// cancel, so pieces already read are written while later ones are skipped.
						BTag.ExequteCommand(commands, _TargetIndex, 0);
					});

					// After all pieces of one source account finish, repeat tags are recalculated
					// on that account's index for every plan its groups came from.
					BGroupEditor.UpdateTagRepeat(_SourceIndex, _SourcePlanIds.ToList());
				}
				// Target plans are recalculated once, after all source accounts; a cancel inside
				// the last account's workers still reaches this line.
				BGroupEditor.UpdateTagRepeat(_TargetIndex, targetPlans);

			}
			catch (Exception ex)
			{
				LogHelper.Instance.Error("批量操作有误", ex);
			}

		}

		#region 获取语句
		/// <summary>
		/// 根据账户和计划Id复制粘贴选中sql
		/// </summary>
		/// <param name="_Progress"></param>
		/// <param name="aSourceAccount"></param>
		/// <param name="sourcePlanId"></param>
		/// <param name="aTargetAcc"></param>
		/// <param name="newPlanId"></param>
		internal static void CopyExecuteSQLPaste(Progress _Progress, long aSourceAccount, long sourcePlanId, long aTargetAcc, long newPlanId)
		{
			// Copies every group of sourcePlanId in the source account into newPlanId on the
			// target account, each under a new id from the target index. The editor row takes Tag
			// BTag.EAdd, and the list row holds only the id, the name and the new plan id. No
			// tag-table row is queued here.
			try
			{
				if (_Progress != null && _Progress.IsCancel)
					return;
				var _SourceIndex = DBKeyHelper.GetTableIndex(0, aSourceAccount);
				var _TargetIndex = DBKeyHelper.GetTableIndex(0, aTargetAcc);
				List<SqlColumn> _NeedColumns = new List<SqlColumn> { Sem.GroupEditor.GroupId };
				_NeedColumns.AddRange(mAllSource);
				var com = BGroupEditor.GetJoinCommand(_NeedColumns);
				com.WhereBuilder = Sem.GroupList.PlanId == sourcePlanId;
				List<Command> commands = new List<Command>();
				com.ExecuteDataReader(_SourceIndex, row =>
				{
					var _GroupId = (long)row[Sem.GroupEditor.GroupId];
					var newId = systhis.GetNewID(_TargetIndex);
					commands.Add(Sem.GroupEditor.Insert(
								Sem.GroupEditor.GroupId == newId,
								Sem.GroupEditor.GroupName == row[Sem.GroupEditor.GroupName],
								Sem.GroupEditor.MaxPrice == row[Sem.GroupEditor.MaxPrice],
								Sem.GroupEditor.NegativeWords == row[Sem.GroupEditor.NegativeWords],
								Sem.GroupEditor.ExactNegativeWords == row[Sem.GroupEditor.ExactNegativeWords],
								Sem.GroupEditor.NegativeWordsCount == row[Sem.GroupEditor.NegativeWordsCount],
								Sem.GroupEditor.ExactNegativeWordsCount == row[Sem.GroupEditor.ExactNegativeWordsCount],
								Sem.GroupEditor.Pause == row[Sem.GroupEditor.Pause],
								Sem.GroupEditor.PcPriceRatio == row[Sem.GroupEditor.PcPriceRatio],
								Sem.GroupEditor.PriceRatio == row[Sem.GroupEditor.PriceRatio],
								Sem.GroupEditor.PcFinalUrl == row[Sem.GroupEditor.PcFinalUrl],
								Sem.GroupEditor.PcTrackParam == row[Sem.GroupEditor.PcTrackParam],
								Sem.GroupEditor.MobileFinalUrl == row[Sem.GroupEditor.MobileFinalUrl],
								Sem.GroupEditor.MobileTrackParam == row[Sem.GroupEditor.MobileTrackParam],
								Sem.GroupEditor.SegmentRecommendStatus == row[Sem.GroupEditor.SegmentRecommendStatus],
								Sem.GroupEditor.Tag == BTag.EAdd
							   ));
					commands.Add(Sem.GroupList.Insert(
						Sem.GroupList.GroupId == newId,
						Sem.GroupList.GroupName == row[Sem.GroupList.GroupName],
						Sem.GroupList.PlanId == newPlanId
						));
					return !(_Progress != null && _Progress.IsCancel);
				}, 10000, true);
				// The batch runs before the cancel check, so rows read before a cancel are still
				// written; only the repeat-tag update is skipped.
				BTag.ExequteCommand(commands, _TargetIndex, 0);
				if (_Progress != null && _Progress.IsCancel)
					return;
				BGroupEditor.UpdateTagRepeat(_TargetIndex, newPlanId);


			}
			catch (Exception ex)
			{
				LogHelper.Instance.Error("批量操作有误", ex);
			}

		}
		/// <summary>
		/// 根据账户和计划Id剪切粘贴选中sql
		/// </summary>
		/// <param name="_Progress"></param>
		/// <param name="aSourceAccount"></param>
		/// <param name="aSourcePlanId"></param>
		/// <param name="aTargetAcc"></param>
		/// <param name="newPlanId"></param>
		internal static void CutExecuteSQLPaste(Progress _Progress, long aSourceAccount, long aSourcePlanId, long aTargetAcc, long newPlanId)
		{
			// Moves the groups of aSourcePlanId. For each row a new id is taken from the target
			// index, and editor and list inserts are queued for the target. An update is queued
			// for the source that points the old list row at newPlanId and clears UnitId. The two
			// batches stay apart because they run on different indexes.
			try
			{
				if (_Progress != null && _Progress.IsCancel)
					return;
				var _SourceIndex = DBKeyHelper.GetTableIndex(0, aSourceAccount);
				var _TargetIndex = DBKeyHelper.GetTableIndex(0, aTargetAcc);
				List<SqlColumn> _NeedColumns = new List<SqlColumn>();
				_NeedColumns.AddRange(GroupIdColumns);
				_NeedColumns.AddRange(mAllSource);
				var com = BGroupEditor.GetJoinCommand(_NeedColumns);
				com.WhereBuilder = Sem.GroupList.PlanId == aSourcePlanId;
				List<Command> _sorucecommands = new List<Command>();
				List<Command> _targetcommands = new List<Command>();
				int j = 0;
				com.ExecuteDataReader(_SourceIndex, row => {
					var _GroupId = (long)row[Sem.GroupEditor.GroupId];
					var nid = systhis.GetNewID(_TargetIndex);
					_targetcommands.Add(BGroupEditor.GetInsertCommand(nid, newPlanId, row, Sem.GroupEditor, BGroupEditor.GetGroupEditorColumnAndValue));
					_targetcommands.Add(BGroupEditor.GetInsertCommand(nid, newPlanId, row, Sem.GroupList, BGroup.GetLocalColumns, (columns, dic) =>
					{
						columns.AddRange(BGroup.GetVersionColumns());
					}));
					// The source update keeps the old group id; only its PlanId and UnitId change.
					_sorucecommands.Add(Sem.GroupList.Update(Sem.GroupList.PlanId == newPlanId, Sem.GroupList.UnitId == Value.Null).Where(Sem.GroupList.GroupId == _GroupId));
					j++;
					BTag.Report(_Progress, TfAj54JJAy, ref j);
					return !(_Progress != null && _Progress.IsCancel);
				}, 10000, true);
				// Target inserts run before the source updates; both run even after a cancel,
				// which skips only the two repeat-tag updates.
				BTag.ExequteCommand(_targetcommands, _TargetIndex, 0);
				BTag.ExequteCommand(_sorucecommands, _SourceIndex, 0);
				BTag.Report(_Progress, TfAj54JJAy, ref j, 0);
				if (_Progress != null && _Progress.IsCancel)
					return;
				// Repeat tags are recalculated on both sides: the source plan on the source index
				// and the new plan on the target index.
				BGroupEditor.UpdateTagRepeat(_SourceIndex, aSourcePlanId);
				BGroupEditor.UpdateTagRepeat(_TargetIndex, newPlanId);

			}
			catch (Exception ex)
			{
				LogHelper.Instance.Error("批量操作有误", ex);
			}

		}

		#endregion
		#endregion
		#region Add
		/// <summary>
		/// 批量添加
		/// </summary>
		/// <param name="acc"></param>
		/// <param name="aValues"></param>
		/// <param name="_aProgress"></param>
		/// <param name="id"></param>
		/// <param name="gid"></param>
		/// <returns></returns>
		public static bool Add(long acc, List<MGroup> aValues, Progress _aProgress, out List<long> id, out List<long> gid)
		{
			// For each MGroup, queues an editor insert, a list insert and an Add tag row under an
			// id from AddMaterialID.GetAddID, then executes everything in one batch. id receives
			// each item's plan id in input order, repeats included, and gid receives the new group
			// ids in the same order. It returns false on cancel or exception, and otherwise
			// returns the result of BTag.ExequteCommand.
			List<long> _plan = new List<long>();
			List<long> _gid = new List<long>();
			// id and gid are assigned before the try, so they stay empty if the method is
			// cancelled or throws before they are filled.
			id = new List<long>();
			gid = new List<long>();
			try
			{

				if (_aProgress != null && _aProgress.IsCancel)
					return false;
				DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);
				Command _Command = Sem.GroupEditor.Select(new SqlColumn[] { Sem.GroupEditor.GroupName });
				_Command.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupEditor.GroupId, Sem.GroupList.GroupId));
				List<Command> _CommandList = new List<Command>();
				int i = 0;
				foreach (var _Data in aValues)
				{
					i++;
					// i is incremented before the report, so the first item reports 1; a false
					// result from BTag.Report returns false before anything is executed.
					if (!BTag.Report(_aProgress, "正在粘贴...", ref i, 0))
						return false;
					long nid = AddMaterialID.GetAddID(acc, ELocalMateriayType.Group);
					string _Status = "";
					#region res
					// LocalStatus comes from validating only the PC and mobile final URLs, and the
					// same status is stored on the tag row.
					_Status = CalColumnStatus(GroupValid.ValidColumns(new Dictionary<Column, object> { { Sem.GroupEditor.PcFinalUrl, _Data.PcFinalUrl }, { Sem.GroupEditor.MobileFinalUrl, _Data.MobileFinalUrl } }, acc));
					#endregion
					_gid.Add(nid);
					// The filter is rebuilt for each item from its own group name and plan id.
					_Command.WhereBuilder = Sem.GroupEditor.GroupName == _Data.GroupName;
					_Command.WhereBuilder.And(Sem.GroupList.PlanId == _Data.PlanId);
					// The duplicate check sees only rows already stored, since the batch runs
					// after the loop. Two items with the same name and plan in one call both get
					// _Repeat 0 unless that name already exists there.
					object obj = _Command.ExecuteScalar(_Index);
					int _Repeat = 0;
					// A non-null scalar means a group with this name already exists in the plan;
					// _Repeat is then 901411, used both as RepeatTag and as the tag row's repeat
					// text.
					if (obj != null)
						_Repeat = 901411;

					// Here RepeatTag comes from the duplicate check, not from
					// BTag.GetGroupRepeatTag, while Repeat still comes from BTag.CalGroupColumn.
					_CommandList.Add(Sem.GroupEditor.Insert(
					   Sem.GroupEditor.GroupId == nid,
					   Sem.GroupEditor.GroupName == _Data.GroupName,
					   Sem.GroupEditor.MaxPrice == _Data.MaxPrice,
					   Sem.GroupEditor.NegativeWords == _Data.NegativeWords,
					   Sem.GroupEditor.ExactNegativeWords == _Data.ExactNegativeWords,
					   Sem.GroupEditor.NegativeWordsCount == _Data.NegativeCount,
					   Sem.GroupEditor.ExactNegativeWordsCount == _Data.ExactNegatieCount,
					   Sem.GroupEditor.Pause == (short)_Data.Pause,
					   Sem.GroupEditor.Tag == (short)1,
					   Sem.GroupEditor.RepeatTag == _Repeat,
					   Sem.GroupEditor.Status == BTag.GetEffectStatus(EMaterialType.Group),
					   Sem.GroupEditor.Repeat == BTag.CalGroupColumn(_Data.GroupName),
					   Sem.GroupEditor.LocalStatus == _Status,
					   Sem.GroupEditor.PcPriceRatio == _Data.PcPriceRatio,
					   Sem.GroupEditor.PriceRatio == _Data.PriceRatio,
					   Sem.GroupEditor.PcFinalUrl == _Data.PcFinalUrl,
					   Sem.GroupEditor.PcTrackParam == _Data.PcTrackParam,
					   Sem.GroupEditor.MobileFinalUrl == _Data.MobileFinalUrl,
					   Sem.GroupEditor.MobileTrackParam == _Data.MobileTrackParam,
					   Sem.GroupEditor.SegmentRecommendStatus == _Data.SegmentRecommendStatus
								   ));
					_plan.Add(_Data.PlanId);
					_CommandList.Add(BGroupList.InsertCommand(nid, _Data.PlanId, _Data.GroupName));
					_CommandList.Add(Sem.Tag.Insert(BTag.GetParameter(nid, 0, _Data.PlanId, ETagType.Add, ELocalMateriayType.Group, _Status, _Repeat.ToString())));
				}
				id.AddRange(_plan);
				gid.AddRange(_gid);
				return BTag.ExequteCommand(_CommandList, _Index, 0);
			}
			catch (Exception ex)
			{
				LogHelper.Instance.Error("批量操作有误", ex);
				return false;
			}
		}
		/// <summary>
		/// 单条添加
		/// </summary>
		/// <param name="acc"></param>
		/// <param name="data"></param>
		/// <returns></returns>
		public static long AddGroup_Auto(long acc, MGroup data)
		{
			try
			{
				// Adds one group at once instead of batching. It runs the same status and
				// duplicate checks as Add, then executes the editor insert, the list insert and
				// the tag insert one after another on the account's index. It returns the new id,
				// or 0 when either insert reports a negative count or an exception is thrown.
				DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);
				Command _Command = Sem.GroupEditor.Select(new SqlColumn[] { Sem.GroupEditor.GroupName });
				_Command.InnerJoin(Sem.GroupList, new ColumnPair(Sem.GroupEditor.GroupId, Sem.GroupList.GroupId));
				string _Status = "";
				var nid = AddMaterialID.GetAddID(acc, ELocalMateriayType.Group);
				#region res
				_Status = CalColumnStatus(
				 GroupValid.ValidColumns(new Dictionary<Column, object>
				 {
					 { Sem.GroupEditor.PcFinalUrl, data.PcFinalUrl },
					 { Sem.GroupEditor.MobileFinalUrl,data.MobileFinalUrl},
				 }, acc));
				#endregion 
				_Command.WhereBuilder = Sem.GroupEditor.GroupName == data.GroupName;
				_Command.WhereBuilder.And(Sem.GroupList.PlanId == data.PlanId);
				object obj = _Command.ExecuteScalar(_Index);
				int _Repeat = 0;
				if (obj != null)
					_Repeat = 901411;
				// A negative count from the editor insert returns 0 before the list and tag rows
				// are written.
				if (Sem.GroupEditor.Insert(
				   Sem.GroupEditor.GroupId == nid,
				   Sem.GroupEditor.GroupName == data.GroupName,
				   Sem.GroupEditor.MaxPrice == data.MaxPrice,
				   Sem.GroupEditor.NegativeWords == data.NegativeWords,
				   Sem.GroupEditor.ExactNegativeWords == data.ExactNegativeWords,
				   Sem.GroupEditor.NegativeWordsCount == data.NegativeCount,
				   Sem.GroupEditor.ExactNegativeWordsCount == data.ExactNegatieCount,
				   Sem.GroupEditor.Pause == (short)data.Pause,
				   Sem.GroupEditor.Tag == (short)1,
				   Sem.GroupEditor.RepeatTag == _Repeat,
				   Sem.GroupEditor.Status == BTag.GetEffectStatus(EMaterialType.Group),
				   Sem.GroupEditor.Repeat == BTag.CalGroupColumn(data.GroupName),
				   Sem.GroupEditor.LocalStatus == _Status,
				   Sem.GroupEditor.PcPriceRatio == data.PcPriceRatio,
				   Sem.GroupEditor.PriceRatio == data.PriceRatio,
				   Sem.GroupEditor.PcFinalUrl == data.PcFinalUrl,
				   Sem.GroupEditor.PcTrackParam == data.PcTrackParam,
				   Sem.GroupEditor.MobileFinalUrl == data.MobileFinalUrl,
				   Sem.GroupEditor.MobileTrackParam == data.MobileTrackParam,
				   Sem.GroupEditor.SegmentRecommendStatus == data.SegmentRecommendStatus)
				   .ExecuteNonQuery(_Index) < 0)
				{
					return 0;
				}
				if (BGroupList.Insert(_Index, nid, data.PlanId, data.GroupName) < 0)
				{
					return 0;
				}
				// The tag insert's result is not checked, so the id is returned once both earlier
				// inserts have succeeded.
				BTag.InsertTag(_Index, nid, 0, data.PlanId, ETagType.Add, ELocalMateriayType.Group, _Status, _Repeat.ToString());
				return nid;
			}
			catch (Exception ex)
			{
				LogHelper.Instance.Error("批量操作有误", ex);
				return 0;
			}
		}
		#endregion
	}
}
