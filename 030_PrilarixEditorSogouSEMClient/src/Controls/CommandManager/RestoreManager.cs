/*
 * Restores recycled plans, groups, keywords, ideas and other listed item types for the selected
 * accounts, each under a progress dialog from CustomProgress.Run. Every restore method first
 * returns early on an empty selection, then runs the matching Bll restore for each account in
 * parallel. The workers share one Progress object, whose IsCancel flag is checked before each
 * account starts. Results are gathered under a lock and, unless the run was cancelled, passed to a
 * refresh callback keyed by ELocalMateriayType. The plan and group restores first add up the child
 * rows (groups, ideas, keywords) so the progress total covers them too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Client.Controls.Progress;

namespace Prilarix.Editor.SogouSEM.Client.Controls.CommandManager
{
	public class RestoreManager
    {
        /// <summary>
        /// Callback that receives the item type and, per account ID, the distinct IDs returned by
        /// the restore; invoked by RestoreKeyword, RestoreIdea and Restore only when the run was
        /// not cancelled.
        /// </summary>
        public static Action<ELocalMateriayType, Dictionary<long, List<long>>> RefreshMater;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RestorePlan(GetExSelectedModel aDic, int aMaxCount, bool Ischeak)
		{
			try
			{
				GetExSelectedModel _Dic;
				Prilarix.Common.Progress _Progress;
				object _lock;
				List<long> AccIds;
				// nameof yields a constant string, and constant strings are interned, so every
				// method here that locks on it shares the same lock object.
				_lock = nameof(RestoreManager);
				int _Count = 0;
				string text = "恢复计划";
				AccIds = new List<long>();
				_Progress = new Prilarix.Common.Progress(text);
				_Dic = null;
				CustomProgress.Run(_Progress, text, "正在恢复{0:0}/", delegate(CustomProgress customprogress)
				{
					_Dic = aDic;
					// An empty selection dictionary ends the work, unless IsExceptSelected is set,
					// in which case the accounts are still processed.
					if (_Dic == null || _Dic.GetDic.Count == 0)
					{
						if (!_Dic.IsExceptSelected)
						{
							return;
						}
					}
					// The progress total starts at aMaxCount and grows by each account's child
					// rows under the selected plans. For example, 5 plus an account with 2 groups,
					// 3 ideas and 4 keywords gives 14.
					int num = aMaxCount;
					// When Ischeak is set, every plan matched by the selection counts. Otherwise
					// only plans whose Tag column equals 1 count.
					if (Ischeak)
					{
						GetExSelectedModel aDic2 = aDic;
						Command command = Sem.PlanEditor.Select(Sem.PlanEditor.PlanId);
						foreach (SearchIndex mIndex in aDic2.mIndexs)
						{
							List<long> recycleIds = new List<long>();
							// The same command object is reused for each account; only its filter
							// is replaced before each read.
							command.WhereBuilder = BTag.GetExWhere(mIndex.Index.ID, Sem.PlanEditor.PlanId, aDic2);
							foreach (DataReaderItem item in command.ExecuteDataReader(mIndex.Index).Read())
							{
								recycleIds.Add((long)item[Sem.PlanEditor.PlanId]);
							}
							int num2 = ComputePlanTotalCount(mIndex.Index.ID, recycleIds);
							num += num2;
						}
					}
					else
					{
						GetExSelectedModel aDic3 = aDic;
						Command command2 = Sem.PlanEditor.Select(Sem.PlanEditor.PlanId, Sem.PlanEditor.Tag);
						foreach (SearchIndex mIndex2 in aDic3.mIndexs)
						{
							List<long> recycleIds2 = new List<long>();
							command2.WhereBuilder = BTag.GetExWhere(mIndex2.Index.ID, Sem.PlanEditor.PlanId, aDic3);
							foreach (DataReaderItem item2 in command2.ExecuteDataReader(mIndex2.Index).Read())
							{
								if ((int)item2[Sem.PlanEditor.Tag] == 1)
								{
									recycleIds2.Add((long)item2[Sem.PlanEditor.PlanId]);
								}
							}
							int num3 = ComputePlanTotalCount(mIndex2.Index.ID, recycleIds2);
							num += num3;
						}
					}
					_Progress.TotalValue = num;
					_Progress.SetValue(0.0);
					customprogress.ReportProgress(0, num);
					// Parallel.ForEach returns only after every account has finished, so the
					// cancel check below sees the final state.
					Parallel.ForEach(_Dic.mIndexs.ToList(), delegate(SearchIndex account)
						{
							lock (_lock)
							{
								// The account is recorded before the cancel check, so the refresh
								// list holds every selected account, even ones skipped after a
								// cancel.
								AccIds.Add(account.Index.ID);
							}
							if (!_Progress.IsCancel)
							{
								int num4 = BPlan.RestorePlan(account.Index.ID, _Dic, _Progress, Ischeak);
								lock (_lock)
								{
									_Count += num4;
								}
							}
						});
					if (_Progress.IsCancel)
					{
						return;
					}
					// Ok is reached only when no cancel was seen, so a cancelled run leaves the
					// dialog in its cancelled state.
					customprogress.Ok();
				}, null, 100);
				if (!_Progress.IsCancel)
				{
					// Plan refresh goes through DeleteManager.Refresh with a flat account list,
					// not through this class's RefreshMater.
					DeleteManager.Refresh?.Invoke(ELocalMateriayType.Plan, AccIds);
				}
			}
			catch (Exception e)
			{
				Logger.Error(nameof(RestoreManager), e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RestoreGroup(GetExSelectedModel model, int aMaxCount, bool Ischeak)
		{
			try
			{
				Dictionary<long, List<long>> _Dic;
				Prilarix.Common.Progress _Progress;
				object _lock;
				Dictionary<long, List<long>> ParentIds = new Dictionary<long, List<long>>();
				_lock = nameof(RestoreManager);
				int _Count = 0;
				string text = "恢复单元";
				_Progress = new Prilarix.Common.Progress(text);
				_Dic = null;
				CustomProgress.Run(_Progress, text, "正在恢复{0:0}/", delegate(CustomProgress customprogress)
				{
					_Dic = model.GetDic;
					if (_Dic == null || _Dic.Count == 0)
					{
						if (!model.IsExceptSelected)
						{
							return;
						}
					}
					// The progress total is built as in RestorePlan, but from groups: aMaxCount
					// plus the ideas and keywords under each counted group.
					int num = aMaxCount;
					if (Ischeak)
					{
						GetExSelectedModel model2 = model;
						Command command = Sem.GroupEditor.Select(Sem.GroupEditor.GroupId);
						foreach (SearchIndex mIndex in model2.mIndexs)
						{
							List<long> list = new List<long>();
							command.WhereBuilder = BTag.GetExWhere(mIndex.Index.ID, Sem.GroupEditor.GroupId, model2);
							foreach (DataReaderItem item in command.ExecuteDataReader(mIndex.Index).Read())
							{
								list.Add((long)item[Sem.GroupEditor.GroupId]);
							}
							int num2 = ComputeGroupTotalCount(mIndex.Index.ID, list);
							num += num2;
						}
					}
					else
					{
						GetExSelectedModel model3 = model;
						Command command2 = Sem.GroupEditor.Select(Sem.GroupEditor.GroupId, Sem.GroupEditor.Tag);
						foreach (SearchIndex mIndex2 in model3.mIndexs)
						{
							List<long> list2 = new List<long>();
							command2.WhereBuilder = BTag.GetExWhere(mIndex2.Index.ID, Sem.GroupEditor.GroupId, model3);
							foreach (DataReaderItem item2 in command2.ExecuteDataReader(mIndex2.Index).Read())
							{
								// Without Ischeak, only groups whose Tag equals 1 add their
								// children to the total.
								if ((int)item2[Sem.GroupEditor.Tag] == 1)
								{
									list2.Add((long)item2[Sem.GroupEditor.GroupId]);
								}
							}
							int num3 = ComputeGroupTotalCount(mIndex2.Index.ID, list2);
							num += num3;
						}
					}
					_Progress.TotalValue = num;
					_Progress.SetValue(0.0);
					customprogress.ReportProgress(0, num);
					Parallel.ForEach(model.mIndexs.ToList(), delegate(SearchIndex account)
						{
							if (!_Progress.IsCancel)
							{
								lock (_lock)
								{
									if (!ParentIds.ContainsKey(account.Index.ID))
									{
										ParentIds[account.Index.ID] = new List<long>();
									}
								}
								// BGroup.RestoreGroup reports the affected parent IDs through its
								// out list. That list then replaces the empty entry created just
								// above.
								int num4 = BGroup.RestoreGroup(account.Index.ID, model, out List<long> ParentId, _Progress, Ischeak);
								lock (_lock)
								{
									_Count += num4;
									ParentIds[account.Index.ID] = ParentId;
								}
							}
						});
					if (_Progress.IsCancel)
					{
						return;
					}
					customprogress.Ok();
				});
				if (!_Progress.IsCancel)
				{
					// Groups refresh through DeleteManager.RefreshMater, keyed by account, with
					// the parent IDs gathered from each worker.
					DeleteManager.RefreshMater?.Invoke(ELocalMateriayType.Group, ParentIds);
				}
			}
			catch (Exception e)
			{
				Logger.Error(nameof(RestoreManager), e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RestoreKeyword(GetExSelectedModel _model, int aMaxCount, Action RefreshGrid, Func<int> aGetCount)
		{
			try
			{
				Dictionary<long, List<long>> _Dic;
				Prilarix.Common.Progress _Progress;
				object _lock;
				Dictionary<long, List<long>> _Mater = new Dictionary<long, List<long>>();
				_lock = nameof(RestoreManager);
				int _Count = 0;
				string text = "恢复关键词";
				_Progress = new Prilarix.Common.Progress(text);
				_Dic = null;
				CustomProgress.Run(_Progress, text, "正在恢复{0:0}/", delegate(CustomProgress customprogress)
				{
					if (aGetCount != null)
					{
						// When supplied, aGetCount overrides aMaxCount. It is read inside the
						// progress delegate, so it reflects the data at the moment the dialog
						// runs.
						aMaxCount = aGetCount();
					}
					customprogress.ReportProgress(0, aMaxCount);
					_Dic = _model.GetDic;
					if (_Dic == null || _Dic.Count == 0)
					{
						if (!_model.IsExceptSelected)
						{
							return;
						}
					}
					Parallel.ForEach(_model.mIndexs.ToList(), delegate(SearchIndex account)
						{
							if (!_Progress.IsCancel)
							{
								int num = BKeyword.RestoreKeyword(account.Index.ID, _model, out List<long> MaterIds, _Progress);
								lock (_lock)
								{
									_Count += num;
									if (!_Mater.ContainsKey(account.Index.ID))
									{
										_Mater[account.Index.ID] = new List<long>();
									}
									// Only distinct IDs are kept, and each account's list replaces
									// any earlier entry. For example, [4, 4, 7] is stored as [4,
									// 7].
									_Mater[account.Index.ID] = MaterIds.Distinct().ToList();
								}
							}
						});
					if (_Progress.IsCancel)
					{
						return;
					}
					customprogress.Ok();
				});
				if (!_Progress.IsCancel)
				{
					RefreshMater?.Invoke(ELocalMateriayType.Keyword, _Mater);
				}
			}
			catch (Exception e)
			{
				Logger.Error(nameof(RestoreManager), e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RestoreIdea(GetExSelectedModel model,Func<int> aMaxCount, Action RefreshGrid)
		{
			try
			{
				Dictionary<long, List<long>> _Dic;
				Prilarix.Common.Progress _Progress;
				Dictionary<long, List<long>> _Mater = new Dictionary<long, List<long>>();
				string text = "恢复创意";
				_Progress = new Prilarix.Common.Progress(text);
				_Dic = null;
				CustomProgress.Run(_Progress, text, "正在恢复{0:0}/", delegate(CustomProgress customprogress)
				{
					// A null count function reports a total of 0.
					customprogress.ReportProgress(0, aMaxCount?.Invoke() ?? 0);
					_Dic = model.GetDic;
					if (_Dic == null || _Dic.Count == 0)
					{
						if (!model.IsExceptSelected)
						{
							return;
						}
					}
					Parallel.ForEach(model.mIndexs, delegate(SearchIndex account)
						{
							if (!_Progress.IsCancel)
							{
								BIdea.RestoreIdea(account.Index.ID, model, out List<long> MaterIds, _Progress);
								// This method locks on the result dictionary itself, not on the
								// shared string lock used by the other methods.
								lock (_Mater)
								{
									if (!_Mater.ContainsKey(account.Index.ID))
									{
										_Mater[account.Index.ID] = new List<long>();
									}
									_Mater[account.Index.ID] = MaterIds.Distinct().ToList();
								}
							}
						});
					if (_Progress.IsCancel)
					{
						return;
					}
					customprogress.Ok();
				});
				if (!_Progress.IsCancel)
				{
					RefreshMater?.Invoke(ELocalMateriayType.Idea, _Mater);
				}
			}
			catch (Exception e)
			{
				Logger.Error(nameof(RestoreManager), e);
			}
		}

		/// <summary>
		/// The crown screens' restore: the level's Bll restore (BCrownStyle, BCrownList, BCrownCommonKey.Restore)
		/// for every selected account, in the form of RestoreIdea.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Restore(GetExSelectedModel model, Func<int> aMaxCount, ELocalMateriayType aType,
			DeleteManager.MyDelegate<long, GetExSelectedModel, Prilarix.Common.Progress, List<long>, int> aRestore)
		{
			try
			{
				Dictionary<long, List<long>> _Mater = new Dictionary<long, List<long>>();
				// The dialog title is built from the type's attached binder data, so each
				// ELocalMateriayType shows its own label.
				string text = "恢复" + aType.GetAttachBinderData();
				Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(text);
				CustomProgress.Run(_Progress, text, "正在恢复{0:0}/", delegate(CustomProgress customprogress)
				{
					customprogress.ReportProgress(0, aMaxCount?.Invoke() ?? 0);
					// A null model or an empty non-exclusion selection returns before any account
					// is touched.
					if (model == null || (model.GetDic.Count == 0 && !model.IsExceptSelected))
					{
						return;
					}
					Parallel.ForEach(model.mIndexs.ToList(), delegate(SearchIndex account)
					{
						if (_Progress.IsCancel) return;
						// The delegate is called with the account ID, the selection, the out list,
						// and then the Progress object, in the parameter order of MyDelegate.
						aRestore(account.Index.ID, model, out List<long> planIds, _Progress);
						lock (_Mater)
						{
							// A null out list becomes an empty list, so every processed account
							// gets an entry in the refresh map.
							_Mater[account.Index.ID] = (planIds ?? new List<long>()).Distinct().ToList();
						}
					});
					if (_Progress.IsCancel) return;
					customprogress.Ok();
				});
				if (!_Progress.IsCancel)
				{
					RefreshMater?.Invoke(aType, _Mater);
				}
			}
			catch (Exception e)
			{
				Logger.Error(nameof(RestoreManager), e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int ComputeGroupTotalCount(long accountId, List<long> groupIds)
		{
			// Sums the idea rows and keyword rows whose GroupId is among groupIds, both read from
			// the account's table index. An account with 3 matching ideas and 4 matching keywords
			// returns 7.
			int count = 0;
			Command ideaCommand = Sem.IdeaList.SelectCount();
			ideaCommand.WhereBuilder = (WhereBuilder)(Sem.IdeaList.GroupId == groupIds.ToArray());
			// DBKeyHelper.GetTableIndex maps the account ID to the table index the count query
			// runs against.
			count += ideaCommand.ExecuteCount(DBKeyHelper.GetTableIndex(accountId));
			Command keywordCommand = Sem.KeywordList.SelectCount();
			keywordCommand.WhereBuilder = (WhereBuilder)(Sem.KeywordList.GroupId == groupIds.ToArray());
			count += keywordCommand.ExecuteCount(DBKeyHelper.GetTableIndex(accountId));
			return count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int ComputePlanTotalCount(long accountId, List<long> planIds)
		{
			// Sums the group, idea and keyword rows whose PlanId is among planIds, each counted in
			// the account's table index.
			int count = 0;
			Command groupCommand = Sem.GroupList.SelectCount();
			groupCommand.WhereBuilder = (WhereBuilder)(Sem.GroupList.PlanId == planIds.ToArray());
			count += groupCommand.ExecuteCount(DBKeyHelper.GetTableIndex(accountId));
			Command ideaCommand = Sem.IdeaList.SelectCount();
			ideaCommand.WhereBuilder = (WhereBuilder)(Sem.IdeaList.PlanId == planIds.ToArray());
			count += ideaCommand.ExecuteCount(DBKeyHelper.GetTableIndex(accountId));
			Command keywordCommand = Sem.KeywordList.SelectCount();
			keywordCommand.WhereBuilder = (WhereBuilder)(Sem.KeywordList.PlanId == planIds.ToArray());
			count += keywordCommand.ExecuteCount(DBKeyHelper.GetTableIndex(accountId));
			return count;
		}

        /// <summary>
        /// Delegate for a call shaped f(obj1, obj2, out output1, obj3) that returns R. The out
        /// parameter sits third, before T3, which matches how Restore passes the output list ahead
        /// of the Progress.
        /// </summary>
        public delegate R MyDelegate<T1, T2, T3, OU1, R>(T1 obj1, T2 obj2, out OU1 output1, T3 obj3);
	}
}
