/*
 * Checks locally edited tag rows of one account before upload and sorts the rows that pass into a
 * result map by material type and tag kind. Check picks a path: account, plan and group selections
 * run one progress step per data type found, and any other type runs a group, then plan, then
 * own-type chain. All steps run on the shared progress group. Plan and group steps fill the
 * failed-parent id sets that later per-row checks read, so they are put ahead of the other steps.
 * GetResult exposes the map once the steps have run.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using HcData = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Manager
{
	public class UploadCheckManager
	{
		/// <summary>
		/// Shared logger for check failures; each public and worker path catches its own exceptions
		/// and logs them here instead of throwing.
		/// </summary>
		private static readonly ILog Log = LogManager.GetLogger(typeof(UploadCheckManager));

		/// <summary>
		/// Static cache for the "无需检查" (no check needed) step delegate, created on first use and
		/// reused by every instance.
		/// </summary>
		private static ProgressRunEventHandler _NoneRunFunction;

		private readonly long _AccountId;
		private readonly ProgressGroup _Group;
		private readonly DBIndex _DB;
		/// <summary>
		/// Passing row ids, keyed by material type and then by tag kind; filled only through
		/// AddResult, which locks it.
		/// </summary>
		private readonly ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<ETagType, List<long>>> _Result = new ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<ETagType, List<long>>>();
		/// <summary>
		/// Ids of plans tagged Add that failed; CheckTagItem fails child rows whose PlanID is in
		/// this set.
		/// </summary>
		private readonly ConcurrentBag<long> _ErrorPlanIds = new ConcurrentBag<long>();
		/// <summary>
		/// Ids of groups tagged Add that failed, used the same way against a row's GroupID.
		/// </summary>
		private readonly ConcurrentBag<long> _ErrorGroupIds = new ConcurrentBag<long>();

		public UploadCheckManager(ProgressGroup aGroup)
		{
			_Group = aGroup;
			// The group's Tag holds the account id; an unparsable tag gives 0, which then selects
			// the database index.
			_AccountId = MyConvert.ToLong(aGroup.Tag, 0L);
			_DB = DBKeyHelper.GetDBIndex(_AccountId);
		}

		public void Check(List<long> aMaterialIds, ELocalMateriayType aDataType, bool aIsChildren = false)
		{
			try
			{
				// Account, Plan and Group selections find which data types actually exist under
				// them; every other type uses the fixed three-step chain.
				if (aDataType == ELocalMateriayType.Account || aDataType == ELocalMateriayType.Plan || aDataType == ELocalMateriayType.Group)
				{
					Check_BulkTasks(aMaterialIds, aDataType, aIsChildren);
				}
				else
				{
					CheckByTask(aMaterialIds, aDataType);
				}
			}
			catch (Exception exception)
			{
				Log.Error("检查出错", exception);
			}
		}

		/// <summary>
		/// Builds a chain in which parent groups are checked first, then parent plans, then the
		/// selected rows themselves. Each step reuses the same id list and type, so the parent
		/// steps can mark failed parents before the own-type step reads them.
		/// </summary>
		private void CheckByTask(List<long> aMaterialIds, ELocalMateriayType aDataType)
		{
			try
			{
				Progress checkGroup = new Progress("检查单元", null);
				Progress checkPlan = new Progress("检查计划", null);
				Progress checkSelf = new Progress("检查" + EnumExtensions.GetAttachBinderData(aDataType), null);
				checkGroup.SetNext(new IProgress[] { checkPlan });
				checkPlan.SetNext(new IProgress[] { checkSelf });
				checkGroup.StartRunFunction = (task, parent) => CheckGroup(task, parent, aMaterialIds, aDataType);
				checkPlan.StartRunFunction = (task, parent) => CheckPlan(task, parent, aMaterialIds, aDataType);
				checkSelf.StartRunFunction = (task, parent) => CheckType(task, parent, aDataType, aDataType, aMaterialIds);
				// For types whose enum name begins with "app" in any case, only the own-type step
				// is attached and run, with no plan or group parents checked.
				if (aDataType.ToString().ToLower().StartsWith("app"))
				{
					_Group.SetChild(new IProgress[] { checkSelf });
					_Group.StartRunFunction = parent => checkSelf.Run();
				}
				else
				{
					_Group.SetChild(new IProgress[] { checkGroup, checkPlan, checkSelf });
					_Group.StartRunFunction = parent => checkGroup.Run();
				}
				_Group.RunAsync();
			}
			catch (Exception exception)
			{
				Log.Error("按任务检查出错", exception);
			}
		}

		/// <summary>
		/// Collects the distinct non-zero DataTypes present under the selection, creates one check
		/// step per type and orders them: the Plan step, then the Group step, then all other types
		/// after them.
		/// </summary>
		private void Check_BulkTasks(List<long> aMaterialIds, ELocalMateriayType aDataType, bool aIsChildren)
		{
			try
			{
				ConcurrentBag<int> bag = new ConcurrentBag<int>();
				if (aDataType == ELocalMateriayType.Account)
				{
					// For an account, every tag row in the database is scanned, with results
					// grouped by DataTypes.
					Command command = HcData.Tag.Select(new SqlColumn[] { HcData.Tag.DataTypes });
					command.Group = new GroupBy(new Column[] { HcData.Tag.DataTypes });
					foreach (DataReaderItem item in command.ExecuteDataReader(_DB).Read())
					{
						int dataType = (int)item[HcData.Tag.DataTypes];
						if (dataType != 0)
						{
							bag.Add(dataType);
						}
					}
				}
				else
				{
					// Ids are split into chunks of AppConfig.TaskCount and queried in parallel. A
					// chunk that fails is logged and skipped, so its types may be missing from the
					// bag.
					Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aMaterialIds, AppConfig.TaskCount), ids =>
					{
						try
						{
							WhereBuilder where = HcData.Tag.Id == ids.ToArray();
							where.And(HcData.Tag.DataTypes == (int)aDataType);
							// With aIsChildren, a plan selection also takes rows of other types
							// whose PlanID is in the chunk, so keywords and other children under
							// the plan get their own steps.
							if (aIsChildren && aDataType == ELocalMateriayType.Plan)
							{
								where.Or(HcData.Tag.PlanID == ids.ToArray() & HcData.Tag.DataTypes != (int)aDataType);
							}
							// In the same way, a group selection with aIsChildren also takes rows
							// of other types whose GroupID is in the chunk.
							if (aIsChildren && aDataType == ELocalMateriayType.Group)
							{
								where.Or(HcData.Tag.GroupID == ids.ToArray() & HcData.Tag.DataTypes != (int)aDataType);
							}
							Command command = HcData.Tag.Select(new SqlColumn[] { HcData.Tag.DataTypes });
							command.WhereBuilder = where;
							command.Group = new GroupBy(new Column[] { HcData.Tag.DataTypes });
							foreach (DataReaderItem item in command.ExecuteDataReader(_DB).Read())
							{
								int dataType = (int)item[HcData.Tag.DataTypes];
								if (dataType != 0)
								{
									bag.Add(dataType);
								}
							}
						}
						catch (Exception exception)
						{
							Log.Error("批量检查出错", exception);
						}
					});
				}

				Progress planProgress = null;
				Progress groupProgress = null;
				List<Progress> children = new List<Progress>();
				// The bag can hold the same type from several chunks, so Distinct leaves one step
				// per type.
				foreach (int dataType in bag.ToList().Distinct().ToList())
				{
					ELocalMateriayType type = (ELocalMateriayType)dataType;
					Progress progress = new Progress("检查" + EnumExtensions.GetAttachBinderData(type), null);
					// type is a fresh local on each pass, so each lambda captures its own type;
					// aDataType and aMaterialIds tell CheckType how to filter.
					progress.StartRunFunction = (task, parent) => CheckType(task, parent, type, aDataType, aMaterialIds);
					_Group.AddChild(new IProgress[] { progress });
					if (type == ELocalMateriayType.Plan)
					{
						planProgress = progress;
					}
					else if (type == ELocalMateriayType.Group)
					{
						groupProgress = progress;
					}
					else
					{
						children.Add(progress);
					}
				}

				// When plans are present, the Plan step is the top-level entry. It is followed by
				// the Group step if there is one, and the remaining types follow whichever of
				// those comes last.
				if (planProgress != null)
				{
					planProgress.Level = ProgressLevel.Top;
					_Group.StartRunFunction = parent => planProgress.RunAsync();
					if (groupProgress != null)
					{
						planProgress.SetNext(new IProgress[] { groupProgress });
						if (children.Count > 0)
						{
							groupProgress.SetNext(children.ToArray());
						}
					}
					if (groupProgress == null && children.Count > 0)
					{
						planProgress.SetNext(children.ToArray());
					}
				}
				else if (groupProgress != null)
				{
					groupProgress.Level = ProgressLevel.Top;
					_Group.StartRunFunction = parent => groupProgress.RunAsync();
					if (children.Count > 0)
					{
						groupProgress.SetNext(children.ToArray());
					}
				}
				else if (children.Count > 0)
				{
					_Group.StartRunFunction = parent =>
					{
						foreach (Progress child in children)
						{
							child.RunAsync();
						}
					};
				}
				else
				{
					// No matching types were found, so a single step reports "无需检查" and succeeds;
					// this gives the group one child to run.
					Progress noneProgress = new Progress("检查" + EnumExtensions.GetAttachBinderData(aDataType), null);
					noneProgress.StartRunFunction = _NoneRunFunction ?? (_NoneRunFunction = (task, parent) =>
					{
						task.SetText("无需检查");
						return ProgressState.Success;
					});
					_Group.AddChild(new IProgress[] { noneProgress });
					_Group.StartRunFunction = parent => noneProgress.RunAsync();
				}
				_Group.RunAsync();
			}
			catch (Exception exception)
			{
				Log.Error("批量检查出错", exception);
			}
		}

		/// <summary>
		/// Checks every row of aCurrentType within the selection through CheckTagItem and shows a
		/// 成功/失败 (success/fail) count. It returns Success even when single chunks fail, because
		/// those chunks only log.
		/// </summary>
		private ProgressState CheckType(Progress aTask, IProgress aParent, ELocalMateriayType aCurrentType, ELocalMateriayType aDataType, List<long> aMaterialIds)
		{
			try
			{
				aTask.ValueType = ProgressValueType.Text;
				aTask.MinInterval = -1;
				int successCount = 0;
				int errorCount = 0;
				// With no ids, all rows of the current type are streamed through a callback that
				// returns true on each row. Counters are shared through ref and Interlocked.
				if (aMaterialIds == null || aMaterialIds.Count == 0)
				{
					int count = 0;
					Command command = HcData.Tag.Select(Array.Empty<SqlColumn>());
					command.WhereBuilder = HcData.Tag.DataTypes == (int)aCurrentType;
					command.ExecuteDataReader(_DB, item =>
					{
						Interlocked.Increment(ref count);
						CheckTagItem(item, aTask, aCurrentType, ref successCount, ref errorCount, ref count);
						return true;
					}, 10000, true);
					lock (aTask)
					{
						aTask.SetText(string.Format("成功:{0} 失败:{1}", successCount, errorCount));
					}
				}
				else
				{
					Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aMaterialIds, AppConfig.TaskCount), ids =>
					{
						try
						{
							WhereBuilder where = HcData.Tag.DataTypes == (int)aCurrentType;
							// When this step is for the selected type itself, rows are matched by
							// Id. Otherwise they are children matched by PlanID or GroupID. For
							// any other selection type, only the DataTypes filter applies.
							if (aCurrentType == aDataType)
							{
								where.And(HcData.Tag.Id == ids.ToArray());
							}
							else
							{
								if (aDataType == ELocalMateriayType.Plan)
								{
									where.And(HcData.Tag.PlanID == ids.ToArray());
								}
								if (aDataType == ELocalMateriayType.Group)
								{
									where.And(HcData.Tag.GroupID == ids.ToArray());
								}
							}
							Command command = HcData.Tag.Select(Array.Empty<SqlColumn>());
							command.WhereBuilder = where;
							DataReader reader = command.ExecuteDataReader(_DB);
							// This progress counter is local to the chunk, so RefreshText
							// throttles each chunk on its own.
							int count = 0;
							foreach (DataReaderItem item in reader.Read())
							{
								Interlocked.Increment(ref count);
								CheckTagItem(item, aTask, aCurrentType, ref successCount, ref errorCount, ref count);
							}
							lock (aTask)
							{
								aTask.SetText(string.Format("成功:{0} 失败:{1}", successCount, errorCount));
							}
						}
						catch (Exception exception)
						{
							Log.Error("检查数据出错", exception);
						}
					});
				}
				return ProgressState.Success;
			}
			catch (Exception exception)
			{
				Log.Error("检查数据出错", exception);
				return ProgressState.Error;
			}
		}

		/// <summary>
		/// Decides whether one row passes. A row that is not tagged Delete fails when LocalStatus
		/// holds anything other than empty or "[]", or when RepeatStatus is non-zero. A Delete row
		/// always passes, even with error status.
		/// </summary>
		private void CheckTagItem(DataReaderItem aItem, Progress aTask, ELocalMateriayType aCurrentType, ref int aSuccessCount, ref int aErrorCount, ref int aCount)
		{
			string localStatus = (string)aItem[HcData.Tag.LocalStatus];
			int tags = MyConvert.ToInt((string)aItem[HcData.Tag.Tags], 0);
			int repeatStatus = MyConvert.ToInt((string)aItem[HcData.Tag.RepeatStatus], 0);
			ETagType tagType = (ETagType)tags;
			long id = (long)aItem[HcData.Tag.Id];
			// Example: tag Add, LocalStatus "[]", RepeatStatus 0 skips this block. The same row
			// with RepeatStatus 5 fails here.
			if (tagType != ETagType.Delete && (!string.IsNullOrEmpty(localStatus) && !localStatus.Equals("[]") || repeatStatus != 0))
			{
				Interlocked.Increment(ref aErrorCount);
				// Only failed Add rows are recorded as failed parents, so children of an updated
				// or deleted plan are not blocked.
				if (aCurrentType == ELocalMateriayType.Group && tagType == ETagType.Add)
				{
					_ErrorGroupIds.Add(id);
				}
				if (aCurrentType == ELocalMateriayType.Plan && tagType == ETagType.Add)
				{
					_ErrorPlanIds.Add(id);
				}
				RefreshText(aTask, aSuccessCount, aErrorCount, ref aCount);
				WriteErrorLog(aTask, aCurrentType, id, localStatus, repeatStatus, "");
				return;
			}
			// A clean Add row still fails if its plan or group is in the failed-parent sets. The
			// sets only hold ids added by steps or rows that ran earlier.
			if (tagType == ETagType.Add && (_ErrorPlanIds.Contains((long)aItem[HcData.Tag.PlanID]) || _ErrorGroupIds.Contains((long)aItem[HcData.Tag.GroupID])))
			{
				WriteErrorLog(aTask, aCurrentType, id, localStatus, repeatStatus, "上级计划或单元检查失败");
				Interlocked.Increment(ref aErrorCount);
			}
			else
			{
				Interlocked.Increment(ref aSuccessCount);
				AddResult(aCurrentType, tagType, id);
			}
			RefreshText(aTask, aSuccessCount, aErrorCount, ref aCount);
		}

		/// <summary>
		/// Updates the text only when the counter reaches AppConfig.TaskCount, then resets it.
		/// Example: with TaskCount 100, the text changes on rows 100, 200 and so on. The counts are
		/// value snapshots taken by the caller.
		/// </summary>
		private void RefreshText(Progress aTask, int aSuccessCount, int aErrorCount, ref int aCount)
		{
			lock (aTask)
			{
				if (aCount != AppConfig.TaskCount)
				{
					return;
				}
				aTask.SetText(string.Format("成功:{0} 失败:{1}", aSuccessCount, aErrorCount));
				aCount = 0;
			}
		}

		/// <summary>
		/// Writes up to two log lines per row: one for aMessage, if given, and one for the row's
		/// own error. RepeatStatus takes priority, and LocalStatus is read only when RepeatStatus
		/// is 0.
		/// </summary>
		private void WriteErrorLog(Progress aTask, ELocalMateriayType aType, long aId, string aLocalStatus, int aRepeatStatus, string aMessage = "")
		{
			try
			{
				string name = "";
				switch (aType)
				{
					case ELocalMateriayType.Plan:
						// The final true argument is passed through to the name lookup. Keywords
						// and ideas are named by their text field, and other types use the enum's
						// bound text.
						name = BPlan.GetPlanName(_DB.ID, aId, true);
						break;
					case ELocalMateriayType.Group:
						name = BGroup.GetGroupName(_DB.ID, aId, true);
						break;
					case ELocalMateriayType.Keyword:
						name = BKeyword.GetKeyword(_DB.Plat, _DB.ID, aId, HcData.KeywordEditor.Keyword)?.ToString();
						break;
					case ELocalMateriayType.SEMIdea:
						name = BSEMIdea.GetSEMIdea(_DB.Plat, _DB.ID, aId, HcData.SEMIdeaEditor.Title)?.ToString();
						break;
					default:
						name = EnumExtensions.GetAttachBinderData(aType);
						break;
				}
				if (!string.IsNullOrEmpty(aMessage))
				{
					aTask.WriteLog(new string[] { EnumExtensions.GetAttachBinderData(aType), name, aMessage });
				}
				if (aRepeatStatus != 0)
				{
					string message = QuaveNor.ErrorManager.GetErrorMessage(EPlatform.HuiChuan, aRepeatStatus, "");
					aTask.WriteLog(new string[] { EnumExtensions.GetAttachBinderData(aType), name, message });
					return;
				}
				if (!string.IsNullOrEmpty(aLocalStatus))
				{
					// LocalStatus holds a JSON array of status entries, and only the first entry's
					// ErrorCode is shown. An empty array such as "[]" writes nothing.
					Prilarix.HuiChuan.Common.LocalStatusModel[] statuses = MyJson.Deserialize<Prilarix.HuiChuan.Common.LocalStatusModel[]>(aLocalStatus);
					if (statuses == null || statuses.Length == 0)
					{
						return;
					}
					string message = QuaveNor.ErrorManager.GetErrorMessage(EPlatform.HuiChuan, statuses[0].ErrorCode, "");
					aTask.WriteLog(new string[] { EnumExtensions.GetAttachBinderData(aType), name, message });
				}
			}
			catch (Exception exception)
			{
				Log.Error("写入错误日志出错", exception);
			}
		}

		private void AddResult(ELocalMateriayType aType, ETagType aTagType, long aId)
		{
			try
			{
				// The lock covers creating the inner dictionary and list and the Add to it. The
				// inner List<long> is not thread-safe, and parallel chunks call this at the same
				// time.
				lock (_Result)
				{
					if (!_Result.ContainsKey(aType))
					{
						_Result[aType] = new ConcurrentDictionary<ETagType, List<long>>();
					}
					if (!_Result[aType].ContainsKey(aTagType))
					{
						_Result[aType][aTagType] = new List<long>();
					}
					_Result[aType][aTagType].Add(aId);
				}
			}
			catch (Exception exception)
			{
				Log.Error(exception);
			}
		}

		/// <summary>
		/// Two passes. The first gathers the PlanIDs of the selected rows of aType. The second
		/// checks those plan rows. Unlike CheckTagItem, a Delete-tagged plan with error status is
		/// counted as a failure here.
		/// </summary>
		private ProgressState CheckPlan(Progress aTask, IProgress aParent, List<long> aMaterialIds, ELocalMateriayType aType)
		{
			try
			{
				aTask.ValueType = ProgressValueType.Text;
				aTask.MinInterval = -1;
				List<List<long>> splitIds = ListSplitHelper<long>.SplitByCount(aMaterialIds, AppConfig.TaskCount);
				ConcurrentBag<long> planIds = new ConcurrentBag<long>();
				Parallel.ForEach(splitIds, ids =>
				{
					try
					{
						Command command = HcData.Tag.Select(new SqlColumn[] { HcData.Tag.Tags, HcData.Tag.PlanID, HcData.Tag.LocalStatus, HcData.Tag.RepeatStatus });
						command.WhereBuilder = HcData.Tag.DataTypes == (int)aType;
						command.WhereBuilder.And(HcData.Tag.Id == ids.ToArray());
						foreach (DataReaderItem item in command.ExecuteDataReader(_DB).Read())
						{
							if (!planIds.Contains((long)item[HcData.Tag.PlanID]))
							{
								planIds.Add((long)item[HcData.Tag.PlanID]);
							}
						}
					}
					catch (Exception exception)
					{
						Log.Error("检查计划出错", exception);
					}
				});
				// None of the selected rows has a plan, so the step ends at once with a total of 0
				// and Success.
				if (planIds.Count == 0)
				{
					aTask.SetTotalValue(0d);
					return ProgressState.Success;
				}
				List<List<long>> splitPlanIds = ListSplitHelper<long>.SplitByCount(planIds.ToList(), AppConfig.TaskCount);
				int successCount = 0;
				int failCount = 0;
				// One counter shared by all plan chunks, so the RefreshText throttle runs across
				// chunks rather than per chunk.
				int count = 0;
				Parallel.ForEach(splitPlanIds, ids =>
				{
					try
					{
						Command command = HcData.Tag.Select(new SqlColumn[] { HcData.Tag.Id, HcData.Tag.Tags, HcData.Tag.LocalStatus, HcData.Tag.RepeatStatus });
						command.WhereBuilder = HcData.Tag.Id == ids.ToArray();
						command.WhereBuilder.And(HcData.Tag.DataTypes == (int)ELocalMateriayType.Plan);
						foreach (DataReaderItem item in command.ExecuteDataReader(_DB).Read())
						{
							Interlocked.Increment(ref count);
							ETagType tagType = (ETagType)(int)item[HcData.Tag.Tags];
							int repeatStatus = MyConvert.ToInt(item[HcData.Tag.RepeatStatus], 0);
							string localStatus = (string)item[HcData.Tag.LocalStatus];
							if ((string.IsNullOrEmpty(localStatus) || "[]".Equals(localStatus)) && repeatStatus == 0)
							{
								Interlocked.Increment(ref successCount);
								AddResult(ELocalMateriayType.Plan, tagType, (long)item[HcData.Tag.Id]);
							}
							else
							{
								Interlocked.Increment(ref failCount);
								// Only failed Add plans go into _ErrorPlanIds, which the later
								// own-type step reads through CheckTagItem.
								if ((int)item[HcData.Tag.Tags] == (int)ETagType.Add)
								{
									_ErrorPlanIds.Add((long)item[HcData.Tag.Id]);
								}
								WriteErrorLog(aTask, ELocalMateriayType.Plan, (long)item[HcData.Tag.Id], localStatus, repeatStatus, "");
							}
							RefreshText(aTask, successCount, failCount, ref count);
						}
						if (count != 0)
						{
							aTask.SetText(string.Format("成功:{0} 失败:{1}", successCount, failCount));
						}
					}
					catch (Exception exception)
					{
						Log.Error("检查计划出错", exception);
					}
				});
				return ProgressState.Success;
			}
			catch (Exception exception)
			{
				Log.Error("检查计划出错", exception);
				return ProgressState.Error;
			}
		}

		/// <summary>
		/// Checks the groups that own the selected rows of aType, in parallel chunks. Delete-tagged
		/// groups always pass, the same as in CheckTagItem.
		/// </summary>
		private ProgressState CheckGroup(Progress aTask, IProgress aParent, List<long> aMaterialIds, ELocalMateriayType aType)
		{
			try
			{
				aTask.ValueType = ProgressValueType.Text;
				aTask.MinInterval = -1;
				List<List<long>> splitIds = ListSplitHelper<long>.SplitByCount(aMaterialIds, AppConfig.TaskCount);
				int successCount = 0;
				int failCount = 0;
				// A fresh string made only for this call, used just as a lock object for the final
				// text update.
				string textLock = MyGuid.NewGuid();
				// TryAdd is atomic, so a group shared by rows in several chunks is claimed by one
				// chunk and checked once.
				ConcurrentDictionary<long, byte> checkedGroupIds = new ConcurrentDictionary<long, byte>();
				Parallel.ForEach(splitIds, ids =>
				{
					try
					{
						Command command = HcData.Tag.Select(new SqlColumn[] { HcData.Tag.GroupID, HcData.Tag.Tags, HcData.Tag.LocalStatus, HcData.Tag.RepeatStatus });
						command.WhereBuilder = HcData.Tag.DataTypes == (int)aType;
						// A chunk with no ids drops the Id filter and reads every row of aType.
						if (ids != null && ids.Count > 0)
						{
							command.WhereBuilder.And(HcData.Tag.Id == ids.ToArray());
						}
						List<long> groupIds = new List<long>();
						foreach (DataReaderItem item in command.ExecuteDataReader(_DB).Read())
						{
							if (checkedGroupIds.TryAdd((long)item[HcData.Tag.GroupID], 0))
							{
								groupIds.Add((long)item[HcData.Tag.GroupID]);
							}
						}
						// Every group in this chunk was already claimed by another chunk, so there
						// is nothing to query.
						if (groupIds.Count == 0)
						{
							return;
						}
						Command groupCommand = HcData.Tag.Select(new SqlColumn[] { HcData.Tag.Id, HcData.Tag.Tags, HcData.Tag.LocalStatus, HcData.Tag.RepeatStatus });
						groupCommand.WhereBuilder = HcData.Tag.Id == groupIds.ToArray();
						groupCommand.WhereBuilder.And(HcData.Tag.DataTypes == (int)ELocalMateriayType.Group);
						// Per-chunk counter, unlike CheckPlan, so each chunk throttles its own
						// text updates.
						int count = 0;
						foreach (DataReaderItem item in groupCommand.ExecuteDataReader(_DB).Read())
						{
							Interlocked.Increment(ref count);
							ETagType tagType = (ETagType)(int)item[HcData.Tag.Tags];
							int repeatStatus = MyConvert.ToInt(item[HcData.Tag.RepeatStatus], 0);
							string localStatus = (string)item[HcData.Tag.LocalStatus];
							if (tagType == ETagType.Delete || (string.IsNullOrEmpty(localStatus) || "[]".Equals(localStatus)) && repeatStatus == 0)
							{
								Interlocked.Increment(ref successCount);
								AddResult(ELocalMateriayType.Group, tagType, (long)item[HcData.Tag.Id]);
							}
							else
							{
								// Only failed Add groups go into _ErrorGroupIds, so children of
								// those groups fail later in CheckTagItem.
								if ((int)item[HcData.Tag.Tags] == (int)ETagType.Add)
								{
									_ErrorGroupIds.Add((long)item[HcData.Tag.Id]);
								}
								Interlocked.Increment(ref failCount);
								WriteErrorLog(aTask, ELocalMateriayType.Group, (long)item[HcData.Tag.Id], localStatus, repeatStatus, "");
							}
							RefreshText(aTask, successCount, failCount, ref count);
						}
						lock (textLock)
						{
							if (count != 0)
							{
								aTask.SetText(string.Format("成功:{0} 失败:{1}", successCount, failCount));
							}
						}
					}
					catch (Exception exception)
					{
						Log.Error("检查单元出错", exception);
					}
				});
				return ProgressState.Success;
			}
			catch (Exception exception)
			{
				Log.Error("检查单元出错", exception);
				return ProgressState.Error;
			}
		}

		/// <summary>
		/// Returns the live shared dictionary, not a copy. It holds the full result only after the
		/// progress steps have finished.
		/// </summary>
		public ConcurrentDictionary<ELocalMateriayType, ConcurrentDictionary<ETagType, List<long>>> GetResult()
		{
			return _Result;
		}
	}
}
