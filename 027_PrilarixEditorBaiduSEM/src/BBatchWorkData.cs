/*
 * Imports batches of plans, groups, keywords and ideas into one account's local editor tables,
 * deciding for each item whether to insert a new row or update a matching one. Each public batch
 * method resolves the account's table index and finds existing rows by a repeat hash of the name,
 * or, for ideas, of the title and both descriptions. It then hands each model to a private insert
 * or update helper, which validates it into a local status and writes the editor row, the list row
 * and a tag row. AddType picks the branch: Replace clears a parent's existing groups, keywords or
 * ideas first, Merge only inserts, Update only updates, and Add does both. A shared Progress
 * object is checked for cancellation, advanced through IncrementValue and given failure counts in
 * its Tag, and the four batch methods log exceptions instead of throwing them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using Prilarix.ExControl;
using QuaveNor;

namespace Prilarix.Editor.BaiduSEM
{
	/// <summary>
	/// Holds only static members, and its one piece of shared state is the lock object used when
	/// changing progress counters.
	/// </summary>
	public class BBatchWorkData
	{
		/// <summary>
		/// Lock object shared by IncrementValue and FailValue, set in the static constructor, so
		/// every caller in the process serialises on the same instance.
		/// </summary>
		private static string syncRoot;

		
		/// <summary>
		/// For each named plan, looks up an existing plan by the name's repeat hash. A match is
		/// updated unless the mode is Merge, and a missing plan is inserted only in Merge or Add
		/// mode, so Update mode never creates plans. Progress is advanced once here per model and
		/// again inside InsertPlan or UpdatePlan, so three plans, one with an empty name, advance
		/// Value by 1 + 2 + 2 = 5.
		/// </summary>
		public static void PlanBatchAdd(Progress progress, long acc, List<PlanBatchAddModel> models, AddType typeOfAdd, long _newID = 0L)
		{
			try
			{
				// The table index selects this account's tables and is passed to every lookup and
				// write below.
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, acc);
				if (typeOfAdd == AddType.Replace)
				{
					return;
				}
				for (int i = 0; i < models.Count; i++)
				{
					if (progress != null)
					{
						if (progress.IsCancel)
						{
							return;
						}
						IncrementValue(progress);
					}
					// An entry with an empty PlanName is skipped, and later plans in the list are
					// still processed.
					if (string.IsNullOrEmpty(models[i].PlanName))
					{
						continue;
					}
					// The same hash is the lookup key for an existing plan and the Repeat value
					// stored on insert, so two entries with one name resolve to the same row.
					long repeat = BTag.GetRepeatHash(models[i].PlanName);
					DataReaderItem? dataReaderItem = BPlan.GetPlanEditItem(tableIndex, repeat, null);
					if (dataReaderItem != null && typeOfAdd != AddType.Merge)
					{
						// The update path needs the stored row's ID, its stored local status,
						// which is combined with the new validation result, and its tag, which
						// decides whether an Update tag row is written.
						UpdateCondition updateCondition = new UpdateCondition();
						updateCondition.ID = (long)dataReaderItem.Value[PlanEditor.PlanId];
						updateCondition.LocalStatus = (string)dataReaderItem.Value[PlanEditor.LocalStatus];
						// The tag column is read as a string and converted to ETagType through a
						// short.
						updateCondition.Tag = (ETagType)((string)dataReaderItem.Value[PlanEditor.Tag]).ToShort(0);
						updateCondition.Repeat = repeat;
						UpdatePlan(progress, tableIndex, models[i], updateCondition);
					}
					else if (dataReaderItem == null && (typeOfAdd == AddType.Merge || typeOfAdd == AddType.Add))
					{
						InsertPlan(progress, tableIndex, models[i], repeat, 0L);
					}
				}
				// Runs only after the whole loop finishes; an early return on cancellation
				// leaves the repeat markers unrefreshed.
				BPlanEditor.SetRepeat(tableIndex);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("BBatchWorkData:PlanBatchAdd", ex);
			}
		}

		
		/// <summary>
		/// Creates one plan: reserves a new local ID, turns validation into a local status string
		/// and inserts the editor row. Only when that insert affects a row does it add the plan
		/// list entry and an Add tag row. A failed insert is counted through FailValue instead of
		/// thrown, and cancellation is checked before the insert and again between the editor
		/// insert and the list and tag inserts.
		/// </summary>
		private static void InsertPlan(Progress progress, DBIndex index, PlanBatchAddModel model, long repeat = 0L, long unused = 0L)
		{
			try
			{
				long addID = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.Plan);
				if (progress != null)
				{
					if (progress.IsCancel)
					{
						return;
					}
					IncrementValue(progress);
				}
				ValidResult localStatusModels = PlanValid.ValidModel(model);
				// When validation returns no result, the plan is stored with an empty local
				// status.
				string localStatus = "";
				if (localStatusModels != null)
				{
					localStatus = ValidCommon.GetLocalStatus(localStatusModels, null, localStatusModels.ColumnName);
				}
				if (progress != null && progress.IsCancel)
				{
					return;
				}
				// The affected-row count decides success; zero or less adds one to the failure
				// count in progress.Tag and skips the list and tag rows.
				if (PlanEditor.Insert(GetPlanInsertParameters(model, addID, localStatus, repeat, index.ID)).ExecuteNonQuery(index) <= 0)
				{
					FailValue(progress);
				}
				else
				{
					if (progress != null && progress.IsCancel)
					{
						return;
					}
					BPlanList.Insert(index, addID, model.PlanName);
					BTag.InsertTag(index, BPlanEditor.GetEditorTagParameter(addID, ETagType.Add, localStatus, 0L));
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("BBatchWorkData:InsertNewMaterial", ex);
			}
		}

		
		/// <summary>
		/// Updates a plan matched by PlanBatchAdd. When validation yields a result, the stored JSON
		/// status list is deserialised and passed with it to GetLocalStatus; otherwise the stored
		/// status is written back as loaded. Only Pause, LocalStatus and possibly Tag are written,
		/// so the plan name and its hash stay as they were. An Update tag row is added only when
		/// the stored tag was Normal.
		/// </summary>
		private static void UpdatePlan(Progress progress, DBIndex index, PlanBatchAddModel model, UpdateCondition condition)
		{
			try
			{
				if (progress != null)
				{
					if (progress.IsCancel)
					{
						return;
					}
					IncrementValue(progress);
				}
				BTag.GetRepeatHash(model.PlanName);
				ValidResult validResult = PlanValid.ValidModel(model);
				if (validResult != null)
				{
					List<LocalStatusModel> statusModels = MyJson.Deserialize<List<LocalStatusModel>>(condition.LocalStatus);
					condition.LocalStatus = ValidCommon.GetLocalStatus(validResult, statusModels, validResult.ColumnName);
				}
				Command command = PlanEditor.Update(GetPlanUpdateParameters(model, condition));
				// Limits the update to the plan ID read during the lookup.
				command.WhereBuilder = PlanEditor.PlanId == condition.ID;
				if (command.ExecuteNonQuery(index) <= 0)
				{
					FailValue(progress);
					return;
				}
				if (progress != null && progress.IsCancel)
				{
					return;
				}
				// Rows with any tag other than Normal keep their tag and get no new tag row.
				if (condition.Tag == ETagType.Normal)
				{
					BTag.InsertTag(index, BPlanEditor.GetEditorTagParameter(condition.ID, ETagType.Update, condition.LocalStatus, condition.Repeat));
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("BBatchWorkData:UpdateMaterial", ex);
			}
		}

		
		/// <summary>
		/// Pause goes in as an int converted from a short. The Tag column is set to 2 only when the
		/// stored tag was Normal, so other tags are left as stored.
		/// </summary>
		private static Parameter[] GetPlanUpdateParameters(PlanBatchAddModel model, UpdateCondition condition)
		{
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(PlanEditor.Pause, ((short)model.Pause).ToInt(1), false);
			parameterArray.Add(PlanEditor.LocalStatus, condition.LocalStatus, false);
			if (condition.Tag == ETagType.Normal)
			{
				parameterArray.Add(PlanEditor.Tag, 2.ToInt(0), false);
			}
			return parameterArray.ToArray();
		}

		
		/// <summary>
		/// Builds the insert row for a new plan. It first reads the account's RegionTarget so the
		/// plan inherits it: with no matching account row the value stays an empty string, and with
		/// several, the last one read is used. Apart from ID, name, pause, local status and repeat,
		/// the remaining columns are fixed defaults, with Status taken from BTag.GetEffectStatus
		/// for plans.
		/// </summary>
		private static Parameter[] GetPlanInsertParameters(PlanBatchAddModel model, long planId, string localStatus, long repeat, long accountId = 0L)
		{
			ParameterArray parameterArray = new ParameterArray();
			string regionTarget = "";
			DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, accountId);
			Command command = Sem.Account.Select(new SqlColumn[]
			{
				Sem.Account.RegionTarget
			});
			command.WhereBuilder = (Sem.Account.AccountId == accountId);
			foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(tableIndex).Read())
			{
				regionTarget = (string)dataReaderItem[Sem.Account.RegionTarget];
			}
			parameterArray.Add(PlanEditor.PlanId, planId, false);
			parameterArray.Add(PlanEditor.Pause, ((short)model.Pause).ToInt(1), false);
			parameterArray.Add(PlanEditor.PlanName, model.PlanName, false);
			parameterArray.Add(PlanEditor.BidPrefer, 1.ToInt(), false);
			parameterArray.Add(PlanEditor.LocalStatus, localStatus, false);
			parameterArray.Add(PlanEditor.Repeat, repeat, false);
			parameterArray.Add(PlanEditor.Schedule, "1".MyJoin(168, 0), false);
			parameterArray.Add(PlanEditor.Status, BTag.GetEffectStatus(EMaterialType.plan), false);
			parameterArray.Add(PlanEditor.Tag, 1.ToInt(0), false);
			parameterArray.Add(PlanEditor.AdType, 0.ToInt(0), false);
			parameterArray.Add(PlanEditor.ShowProb, 1.ToInt(0), false);
			parameterArray.Add(PlanEditor.Schedule, "7".MyJoin(24, 0), false);
			parameterArray.Add(PlanEditor.RegionType, 0.ToInt(0), false);
			parameterArray.Add(PlanEditor.BidPrefer, 1.ToInt(0), false);
			parameterArray.Add(PlanEditor.PriceRatio, 1.ToInt(), false);
			parameterArray.Add(PlanEditor.RegionTarget, regionTarget, false);
			return parameterArray.ToArray();
		}

		
		/// <summary>
		/// In Replace mode, deletes every group under plan pid, inserts the whole list and
		/// refreshes the repeat markers. In other modes each named model is looked up within pid.
		/// Matches have their stored GroupId, LocalStatus and Tag copied into the caller's model
		/// objects and are collected for one update pass after the scan; that pass runs only in
		/// Update or Add mode. Models with no match are inserted one at a time during the scan, in
		/// Merge or Add mode only.
		/// </summary>
		public static void GroupBatchAdd(Progress progress, long acc, long pid, List<GroupBatchAddModel> models, AddType typeOfAdd, long _NewId = 0L)
		{
			try
			{
				if (progress != null && progress.IsCancel)
				{
					return;
				}
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, acc);
				if (typeOfAdd == AddType.Replace)
				{
					// DeleteExistingGroups rethrows failures, so a failed delete skips the insert
					// and ends in this method's catch.
					DeleteExistingGroups(progress, tableIndex, pid);
					// A non-empty list sends InsertGroups down its list branch; the blank single
					// model is used only when the list is empty.
					InsertGroups(progress, tableIndex, pid, models, new GroupBatchAddModel(), 0L);
					BGroupEditor.SetRepeat(tableIndex, pid);
					return;
				}
				List<GroupBatchAddModel> existingModels = new List<GroupBatchAddModel>();
				for (int i = 0; i < models.Count; i++)
				{
					if (progress != null)
					{
						if (progress.IsCancel)
						{
							return;
						}
						IncrementValue(progress);
					}
					if (!string.IsNullOrEmpty(models[i].GroupName))
					{
						long repeat = BTag.GetRepeatHash(models[i].GroupName);
						DataReaderItem? dataReaderItem = BGroup.GetSameGroup(tableIndex, pid, repeat, null);
						if (dataReaderItem != null)
						{
							// Writing the stored ID, status and tag into the caller's model is how
							// UpdateGroups later finds the row and decides whether to add a tag
							// row.
							models[i].GroupId = (long)dataReaderItem.Value[GroupEditor.GroupId];
							models[i].LocalStatus = (string)dataReaderItem.Value[GroupEditor.LocalStatus];
							models[i].Tag = (ETagType)((string)dataReaderItem.Value[GroupEditor.Tag]).ToShort(0);
							existingModels.Add(models[i]);
						}
						else if (typeOfAdd == AddType.Merge || typeOfAdd == AddType.Add)
						{
							// The empty list makes InsertGroups take its single-model branch;
							// newId is reassigned there from AddMaterialID before it is used.
							InsertGroups(progress, tableIndex, pid, new List<GroupBatchAddModel>(), models[i], _NewId);
						}
					}
				}
				if (progress != null && progress.IsCancel)
				{
					return;
				}
				// Merge mode collects matches but never updates them.
				if (typeOfAdd == AddType.Update || typeOfAdd == AddType.Add)
				{
					UpdateGroups(progress, tableIndex, pid, existingModels);
				}
				BGroupEditor.SetRepeat(tableIndex, pid);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("BBatchWorkData:GroupBatchAdd", ex);
			}
		}

		
		/// <summary>
		/// Collects the IDs of every group listed under the plan, then deletes them in one
		/// BGroup.DeleteGroup call and advances progress once. Cancellation while reading returns
		/// before anything is deleted. Exceptions are logged and rethrown so the Replace path in
		/// the caller stops before inserting.
		/// </summary>
		private static void DeleteExistingGroups(Progress progress, DBIndex index, long planId)
		{
			try
			{
				List<long> groupIds = new List<long>();
				Command command = GroupList.Select(new SqlColumn[]
				{
					GroupEditor.GroupId
				});
				command.WhereBuilder = (GroupList.PlanId == planId);
				foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(index).Read())
				{
					if (progress != null && progress.IsCancel)
					{
						return;
					}
					groupIds.Add((long)dataReaderItem[GroupEditor.GroupId]);
				}
				// With no groups under the plan, nothing is deleted and progress is not advanced.
				if (groupIds == null || groupIds.Count == 0)
				{
					return;
				}
				if (progress != null && progress.IsCancel)
				{
					return;
				}
				BGroup.DeleteGroup(index.ID, groupIds, progress, true);
				IncrementValue(progress);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("BBatchWorkData.GroupBatchAdd:InitGroupIDList<Profile>", ex);
				throw;
			}
		}

		
		/// <summary>
		/// Chooses its mode by models.Count: a non-empty list is inserted item by item, otherwise
		/// only singleModel is. Progress is advanced once on entry, however many groups follow.
		/// Each named group gets a new ID and a validated local status, then the editor insert; on
		/// success the list row and an Add tag row follow.
		/// </summary>
		private static void InsertGroups(Progress progress, DBIndex index, long planId, List<GroupBatchAddModel> models, GroupBatchAddModel singleModel, long newId = 0L)
		{
			try
			{
				if (progress != null)
				{
					if (progress.IsCancel)
					{
						return;
					}
					IncrementValue(progress);
				}
				if (models.Count > 0)
				{
					for (int i = 0; i < models.Count; i++)
					{
						// The hash is computed before the name check, but an entry with an empty
						// name is skipped without any write.
						long repeat = BTag.GetRepeatHash(models[i].GroupName);
						if (!string.IsNullOrEmpty(models[i].GroupName))
						{
							newId = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.Group);
							List<ValidResult> validResults = GroupValid.ValidModels(models[i], index.ID);
							string localStatus = "";
							if (validResults != null)
							{
								// Group validation returns a list; its error models are serialised
								// to JSON as the local status, or left empty when validation
								// returns null.
								localStatus = ValidCommon.GetErrorModels(validResults).SerializeObject("");
							}
							if (progress != null && progress.IsCancel)
							{
								return;
							}
							if (GroupEditor.Insert(GetGroupInsertParameters(models[i], newId, localStatus, repeat)).ExecuteNonQuery(index) <= 0)
							{
								// In list mode a failed insert is counted and the loop moves on to
								// the next group; in single mode it returns.
								FailValue(progress);
							}
							else
							{
								if (progress != null && progress.IsCancel)
								{
									return;
								}
								BGroupList.Insert(index, newId, planId, models[i].GroupName);
								BTag.InsertTag(index, BGroupEditor.GetEditorTagParameter(newId, planId, ETagType.Add, localStatus, 0L));
							}
						}
					}
				}
				else
				{
					long singleRepeat = BTag.GetRepeatHash(singleModel.GroupName);
					if (string.IsNullOrEmpty(singleModel.GroupName))
					{
						return;
					}
					newId = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.Group);
					List<ValidResult> singleValidResults = GroupValid.ValidModels(singleModel, index.ID);
					string singleLocalStatus = "";
					if (singleValidResults != null)
					{
						singleLocalStatus = ValidCommon.GetErrorModels(singleValidResults).SerializeObject("");
					}
					if (progress != null && progress.IsCancel)
					{
						return;
					}
					if (GroupEditor.Insert(GetGroupInsertParameters(singleModel, newId, singleLocalStatus, singleRepeat)).ExecuteNonQuery(index) <= 0)
					{
						FailValue(progress);
						return;
					}
					if (progress != null && progress.IsCancel)
					{
						return;
					}
					BGroupList.Insert(index, newId, planId, singleModel.GroupName);
					BTag.InsertTag(index, BGroupEditor.GetEditorTagParameter(newId, planId, ETagType.Add, singleLocalStatus, 0L));
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("BBatchWorkData.GroupBatchAdd:InsertGroup<Profile>", ex);
			}
		}

		
		/// <summary>
		/// For each matched group, revalidates the model and writes Pause, MaxPrice, LocalStatus
		/// and possibly Tag, then adds an Update tag row when the stored tag was Normal. When
		/// validation returns results, the new status is built from them alone and replaces the
		/// stored one; when it returns null, the status loaded during the lookup is written back.
		/// </summary>
		private static void UpdateGroups(Progress progress, DBIndex index, long planId, List<GroupBatchAddModel> models)
		{
			try
			{
				for (int i = 0; i < models.Count; i++)
				{
					if (progress != null)
					{
						if (progress.IsCancel)
						{
							return;
						}
						IncrementValue(progress);
					}
					BTag.GetRepeatHash(models[i].GroupName);
					List<ValidResult> validResults = GroupValid.ValidModels(models[i], index.ID);
					if (validResults != null)
					{
						MyJson.Deserialize<List<LocalStatusModel>>(models[i].LocalStatus);
						models[i].LocalStatus = ValidCommon.GetErrorModels(validResults).SerializeObject("");
					}
					Command command = GroupEditor.Update(GetGroupUpdateParameters(models[i]));
					// GroupId was copied into the model during the scan in GroupBatchAdd; the
					// update is limited to that row.
					command.WhereBuilder = GroupEditor.GroupId == models[i].GroupId;
					if (command.ExecuteNonQuery(index) <= 0)
					{
						FailValue(progress);
					}
					else
					{
						if (progress != null && progress.IsCancel)
						{
							return;
						}
						if (models[i].Tag == ETagType.Normal)
						{
							BTag.InsertTag(index, BGroupEditor.GetEditorTagParameter(models[i].GroupId, planId, ETagType.Update, models[i].LocalStatus, 0L));
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("BBatchWorkData.GroupBatchAdd:InsertGroup<Profile>", ex);
			}
		}

		
		/// <summary>
		/// Neither the name nor the URLs change on update. The Tag column is set to 2 only for rows
		/// whose stored tag was Normal.
		/// </summary>
		private static Parameter[] GetGroupUpdateParameters(GroupBatchAddModel model)
		{
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(GroupEditor.Pause, ((short)model.Pause).ToInt(1), false);
			parameterArray.Add(GroupEditor.MaxPrice, model.MaxPrice, false);
			parameterArray.Add(GroupEditor.LocalStatus, model.LocalStatus, false);
			if (model.Tag == ETagType.Normal)
			{
				parameterArray.Add(GroupEditor.Tag, 2.ToInt(0), false);
			}
			return parameterArray.ToArray();
		}

		
		/// <summary>
		/// A new group gets Tag 1, both price ratios set to 1, segment recommend status 0 and the
		/// group effect status from BTag.
		/// </summary>
		private static Parameter[] GetGroupInsertParameters(GroupBatchAddModel model, long groupId, string localStatus, long repeat)
		{
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(GroupEditor.GroupId, groupId, false);
			parameterArray.Add(GroupEditor.MaxPrice, model.MaxPrice, false);
			parameterArray.Add(GroupEditor.Pause, ((short)model.Pause).ToInt(1), false);
			parameterArray.Add(GroupEditor.GroupName, model.GroupName, false);
			parameterArray.Add(GroupEditor.PcFinalUrl, model.PcFinalUrl, false);
			parameterArray.Add(GroupEditor.MobileFinalUrl, model.MobileFinalUrl, false);
			parameterArray.Add(GroupEditor.LocalStatus, localStatus, false);
			parameterArray.Add(GroupEditor.Repeat, repeat, false);
			parameterArray.Add(GroupEditor.Status, BTag.GetEffectStatus(EMaterialType.group), false);
			parameterArray.Add(GroupEditor.Tag, 1.ToInt(0), false);
			parameterArray.Add(GroupEditor.PriceRatio, 1.ToInt(), false);
			parameterArray.Add(GroupEditor.PcPriceRatio, 1.ToInt(), false);
			parameterArray.Add(GroupEditor.SegmentRecommendStatus, 0.ToInt(), false);
			return parameterArray.ToArray();
		}

		
		/// <summary>
		/// In Replace mode, deletes every keyword under group gid, then inserts each named keyword
		/// unless CheckKeywordExist, called with pid, finds its hash. In other modes lookups are
		/// called with gid: a match is updated in Update or Add mode, and a miss is inserted in
		/// Merge or Add mode. Progress Value is advanced here only by the delete in Replace mode.
		/// The group's repeat markers are refreshed after either path.
		/// </summary>
		public static void KeywordBatchAdd(Progress progress, long acc, long pid, long gid, List<KeywordBatchAddModel> models, AddType typeOfAdd)
		{
			try
			{
				if (progress != null && progress.IsCancel)
				{
					return;
				}
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, acc);
				if (typeOfAdd == AddType.Replace)
				{
					// A delete failure is rethrown, so the insert loop is skipped and the
					// exception is logged below.
					DeleteExistingKeywords(progress, tableIndex, gid);
					foreach (KeywordBatchAddModel keywordBatchAddModel in models)
					{
						if (!string.IsNullOrEmpty(keywordBatchAddModel.Keyword))
						{
							long repeat = BTag.GetRepeatHash(keywordBatchAddModel.Keyword);
							if (BKeyword.CheckKeywordExist(tableIndex, pid, repeat, null) == null)
							{
								InsertKeyword(progress, tableIndex, pid, gid, keywordBatchAddModel);
							}
						}
					}
					BKeywordEditor.SetRepeat(tableIndex, gid);
					return;
				}
				for (int i = 0; i < models.Count; i++)
				{
					if (!string.IsNullOrEmpty(models[i].Keyword))
					{
						long keywordRepeat = BTag.GetRepeatHash(models[i].Keyword);
						DataReaderItem? dataReaderItem = BKeyword.CheckKeywordExist(tableIndex, gid, keywordRepeat, null);
						if (dataReaderItem != null)
						{
							UpdateCondition updateCondition = new UpdateCondition();
							updateCondition.ID = (long)dataReaderItem.Value[KeywordEditor.KeywordId];
							updateCondition.LocalStatus = (string)dataReaderItem.Value[KeywordEditor.LocalStatus];
							// As with plans, the stored tag is read as a string and converted
							// through a short.
							updateCondition.Tag = (ETagType)((string)dataReaderItem.Value[KeywordEditor.Tag]).ToShort(0);
							updateCondition.Repeat = keywordRepeat;
							if (typeOfAdd == AddType.Update || typeOfAdd == AddType.Add)
							{
								UpdateKeyword(progress, tableIndex, pid, gid, models[i], updateCondition);
							}
						}
						else if (typeOfAdd == AddType.Merge || typeOfAdd == AddType.Add)
						{
							InsertKeyword(progress, tableIndex, pid, gid, models[i]);
						}
					}
				}
				BKeywordEditor.SetRepeat(tableIndex, gid);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("BBatchWorkData:KeywordBatchAdd", ex);
			}
		}

		
		/// <summary>
		/// Collects the IDs of every keyword listed under the group and removes them in one
		/// BKeyword.DeleteKeyword call, then advances progress once. Cancellation while reading
		/// returns before any delete, an empty group returns without advancing, and exceptions are
		/// rethrown to KeywordBatchAdd.
		/// </summary>
		private static void DeleteExistingKeywords(Progress progress, DBIndex index, long groupId)
		{
			try
			{
				List<long> keywordIds = new List<long>();
				Command command = KeywordList.Select(new SqlColumn[]
				{
					KeywordEditor.KeywordId
				});
				command.WhereBuilder = (KeywordList.GroupId == groupId);
				foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(index).Read())
				{
					if (progress != null && progress.IsCancel)
					{
						return;
					}
					keywordIds.Add((long)dataReaderItem[KeywordEditor.KeywordId]);
				}
				if (keywordIds == null || keywordIds.Count == 0)
				{
					return;
				}
				BKeyword.DeleteKeyword(index.ID, keywordIds, progress, true);
				IncrementValue(progress);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("BBatchWorkData.GroupBatchAdd:InitGroupIDList<Profile>", ex);
				throw;
			}
		}

		
		/// <summary>
		/// Queues three commands (the editor row, the list row and an Add tag row) and runs them in
		/// one Operation.ExecuteNonQuery call. Plan, group and idea inserts, by contrast, write
		/// list and tag rows only after checking the editor insert's row count. No row count is
		/// checked here, so nothing is added to the failure count, and exceptions are logged.
		/// </summary>
		private static void InsertKeyword(Progress progress, DBIndex index, long planId, long groupId, KeywordBatchAddModel model)
		{
			try
			{
				List<Command> commands = new List<Command>();
				long repeat = BTag.GetRepeatHash(model.Keyword);
				long addID = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.Keyword);
				ValidResult validResult = KeywordValid.ValidModel(model, index.ID);
				string localStatus = "";
				if (validResult != null)
				{
					localStatus = ValidCommon.GetLocalStatus(validResult, null, validResult.ColumnName);
				}
				commands.Add(KeywordEditor.Insert(GetKeywordInsertParameters(model, addID, localStatus, repeat)));
				commands.Add(KeywordList.Insert(GetInsertPara(addID, groupId, planId, model.Keyword)));
				commands.Add(Tag.Insert(BKeywordEditor.GetEditorTagParameter(addID, planId, groupId, ETagType.Add, localStatus, 0L)));
				if (commands.Count > 0)
				{
					Operation.ExecuteNonQuery(index, commands.ToArray());
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("BBatchWorkData.KeywordBatchAdd:InsertKeyword<Profile>", ex);
			}
		}

		
		/// <summary>
		/// Revalidates a matched keyword. When validation returns a result, the stored status list
		/// is passed with it to GetLocalStatus. When it returns null, the status is cleared to
		/// empty, whereas plans, groups and ideas keep the stored one. An Update tag row follows
		/// only when the stored tag was Normal.
		/// </summary>
		private static void UpdateKeyword(Progress progress, DBIndex index, long planId, long groupId, KeywordBatchAddModel model, UpdateCondition condition)
		{
			try
			{
				BTag.GetRepeatHash(model.Keyword);
				ValidResult validResult = KeywordValid.ValidModel(model, index.ID);
				if (validResult != null)
				{
					// The previous status is read from condition.LocalStatus loaded from the
					// database.
					List<LocalStatusModel> statusModels = MyJson.Deserialize<List<LocalStatusModel>>(condition.LocalStatus);
					condition.LocalStatus = ValidCommon.GetLocalStatus(validResult, statusModels, validResult.ColumnName);
				}
				else
				{
					condition.LocalStatus = string.Empty;
				}
				Command command = KeywordEditor.Update(GetKeywordUpdateParameters(model, condition));
				command.WhereBuilder = (KeywordEditor.KeywordId == condition.ID);
				// A zero row count is recorded as a failure, and no tag row is written.
				if (command.ExecuteNonQuery(index) <= 0)
				{
					FailValue(progress);
					return;
				}
				if (condition.Tag == ETagType.Normal)
				{
					BTag.InsertTag(index, BKeywordEditor.GetEditorTagParameter(condition.ID, planId, groupId, ETagType.Update, condition.LocalStatus, 0L));
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("BBatchWorkData.KeywordBatchAdd:InsertKeyword<Profile>", ex);
			}
		}

		
		/// <summary>
		/// Rewrites pause, match type, price and the three URLs; the keyword text and its Repeat
		/// hash stay unchanged, so the row still matches the hash it was found by.
		/// </summary>
		private static Parameter[] GetKeywordUpdateParameters(KeywordBatchAddModel model, UpdateCondition condition)
		{
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(KeywordEditor.Pause, ((short)model.Pause).ToInt(1), false);
			parameterArray.Add(KeywordEditor.MatchType, model.MatchType.ToInt(), false);
			parameterArray.Add(KeywordEditor.Price, model.Price, false);
			parameterArray.Add(KeywordEditor.PcDestinationUrl, model.PcDestinationUrl, false);
			parameterArray.Add(KeywordEditor.MobileDestinationUrl, model.MobileDestinationUrl, false);
			parameterArray.Add(KeywordEditor.MiniProgramUrl, model.MiniProgramUrl, false);
			parameterArray.Add(KeywordEditor.LocalStatus, condition.LocalStatus, false);
			if (condition.Tag == ETagType.Normal && parameterArray.Count > 0)
			{
				parameterArray.Add(KeywordEditor.Tag, 2.ToInt(0), false);
			}
			return parameterArray.ToArray();
		}

		
		/// <summary>
		/// Builds the KeywordList row from equality expressions, linking the keyword ID to its
		/// group, plan and text.
		/// </summary>
		public static Parameter[] GetInsertPara(long aID, long aNewGroupId, long aNewPlanId, string aKeyword)
		{
			return new Parameter[]
			{
				KeywordList.PlanId == aNewPlanId,
				KeywordList.GroupId == aNewGroupId,
				KeywordList.KeywordId == aID,
				KeywordList.Keyword == aKeyword
			};
		}

		
		private static Parameter[] GetKeywordInsertParameters(KeywordBatchAddModel model, long keywordId, string localStatus, long repeat)
		{
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(KeywordEditor.KeywordId, keywordId, false);
			parameterArray.Add(KeywordEditor.Keyword, model.Keyword, false);
			// Stores the keyword's byte length in the process's default encoding, not its
			// character count: "shoe" gives 4 in any ASCII-compatible encoding, while each
			// non-ASCII character takes more than one byte in UTF-8 or a double-byte code page.
			parameterArray.Add(KeywordEditor.KeyWordCount, Encoding.Default.GetByteCount(model.Keyword).ToInt(0), false);
			parameterArray.Add(KeywordEditor.Pause, ((short)model.Pause).ToInt(1), false);
			parameterArray.Add(KeywordEditor.MatchType, model.MatchType.ToInt(), false);
			parameterArray.Add(KeywordEditor.Price, model.Price, false);
			parameterArray.Add(KeywordEditor.PcDestinationUrl, model.PcDestinationUrl, false);
			parameterArray.Add(KeywordEditor.MobileDestinationUrl, model.MobileDestinationUrl, false);
			parameterArray.Add(KeywordEditor.MiniProgramUrl, model.MiniProgramUrl, false);
			parameterArray.Add(KeywordEditor.Repeat, repeat, false);
			parameterArray.Add(KeywordEditor.Status, BTag.GetEffectStatus(EMaterialType.word), false);
			parameterArray.Add(KeywordEditor.LocalStatus, localStatus, false);
			parameterArray.Add(KeywordEditor.Tag, 1.ToInt(0), false);
			return parameterArray.ToArray();
		}

		
		/// <summary>
		/// In Replace mode, deletes every idea of group gid and inserts the whole list. In other
		/// modes every model is looked up by hash, empty titles included, and sorted into new and
		/// existing lists. Inserts run first in Merge or Add mode, then updates in Update or Add
		/// mode. Each model advances progress once in the scan and once more in InsertIdeas or
		/// UpdateIdeas.
		/// </summary>
		public static void IdeaBatchAdd(Progress progress, long acc, long pid, long gid, List<IdeaBatchAddModel> models, AddType typeOfAdd)
		{
			try
			{
				if (progress != null && progress.IsCancel)
				{
					return;
				}
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, acc);
				if (typeOfAdd == AddType.Replace)
				{
					DeleteExistingIdeas(progress, tableIndex, gid);
					InsertIdeas(progress, tableIndex, pid, gid, models);
					return;
				}
				List<IdeaBatchAddModel> newModels = new List<IdeaBatchAddModel>();
				List<IdeaBatchAddModel> existingModels = new List<IdeaBatchAddModel>();
				for (int i = 0; i < models.Count; i++)
				{
					if (progress != null)
					{
						if (progress.IsCancel)
						{
							return;
						}
						IncrementValue(progress);
					}
					// The three texts are joined with no separator, so "ab" + "c" + "" and "a" +
					// "bc" + "" both give "abc", share one hash and match each other.
					long repeat = BTag.GetRepeatHash(models[i].Title + models[i].Description1 + models[i].Description2);
					DataReaderItem? dataReaderItem = BIdea.FindIdeaByRepeat(tableIndex, gid, repeat, null);
					if (dataReaderItem != null)
					{
						// The stored ID, status and tag are copied into the caller's model for
						// UpdateIdeas to use.
						models[i].IdeaId = (long)dataReaderItem.Value[IdeaEditor.IdeaId];
						models[i].LocalStatus = (string)dataReaderItem.Value[IdeaEditor.LocalStatus];
						models[i].Tag = (ETagType)((string)dataReaderItem.Value[IdeaEditor.Tag]).ToShort(0);
						existingModels.Add(models[i]);
					}
					else
					{
						newModels.Add(models[i]);
					}
				}
				if (typeOfAdd == AddType.Merge || typeOfAdd == AddType.Add)
				{
					InsertIdeas(progress, tableIndex, pid, gid, newModels);
				}
				if (typeOfAdd == AddType.Update || typeOfAdd == AddType.Add)
				{
					UpdateIdeas(progress, tableIndex, pid, gid, existingModels);
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("BBatchWorkData:IdeaBatchAdd", ex);
			}
		}

		
		/// <summary>
		/// Gathers the IDs of every idea listed under the group and deletes them in one
		/// BIdea.DeleteIdea call, then advances progress once. It checks cancellation before
		/// reading, during reading and before deleting, and rethrows exceptions so the Replace path
		/// stops before inserting.
		/// </summary>
		private static void DeleteExistingIdeas(Progress progress, DBIndex index, long groupId)
		{
			try
			{
				if (progress != null && progress.IsCancel)
				{
					return;
				}
				List<long> ideaIds = new List<long>();
				Command command = IdeaList.Select(new SqlColumn[]
				{
					IdeaEditor.IdeaId
				});
				command.WhereBuilder = IdeaList.GroupId == groupId;
				foreach (DataReaderItem dataReaderItem in command.ExecuteDataReader(index).Read())
				{
					if (progress != null && progress.IsCancel)
					{
						return;
					}
					ideaIds.Add((long)dataReaderItem[IdeaEditor.IdeaId]);
				}
				if (ideaIds == null || ideaIds.Count == 0)
				{
					return;
				}
				if (progress != null && progress.IsCancel)
				{
					return;
				}
				BIdea.DeleteIdea(index.ID, ideaIds, progress, true);
				IncrementValue(progress);
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("BBatchWorkData.GroupBatchAdd:InitGroupIDList<Profile>", ex);
				throw;
			}
		}

		
		/// <summary>
		/// Inserts each model with a non-empty title; an empty title still advances progress but
		/// writes nothing. The editor insert's row count decides whether the list row, which stores
		/// the title and both descriptions, and the Add tag row are written; a failed insert is
		/// counted and the loop continues.
		/// </summary>
		private static void InsertIdeas(Progress progress, DBIndex index, long planId, long groupId, List<IdeaBatchAddModel> models)
		{
			try
			{
				for (int i = 0; i < models.Count; i++)
				{
					if (progress != null)
					{
						if (progress.IsCancel)
						{
							return;
						}
						IncrementValue(progress);
					}
					if (!string.IsNullOrEmpty(models[i].Title))
					{
						long repeat = BTag.GetRepeatHash(models[i].Title + models[i].Description1 + models[i].Description2);
						long addID = AddMaterialID.GetAddID(index.ID, ELocalMateriayType.Idea);
						ValidResult validResult = IdeaValid.ValidModel(models[i], index.ID);
						string localStatus = "";
						if (validResult != null)
						{
							localStatus = ValidCommon.GetLocalStatus(validResult, null, validResult.ColumnName);
						}
						if (progress != null && progress.IsCancel)
						{
							return;
						}
						if (IdeaEditor.Insert(GetIdeaInsertParameters(models[i], addID, localStatus, repeat)).ExecuteNonQuery(index) <= 0)
						{
							FailValue(progress);
						}
						else
						{
							if (progress != null && progress.IsCancel)
							{
								return;
							}
							BIdeaList.Insert(index, addID, groupId, planId, models[i].Title, models[i].Description1, models[i].Description2, 0);
							BTag.InsertTag(index, BIdeaEditor.GetEditorTagParameter(addID, planId, groupId, ETagType.Add, localStatus, 0L));
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("BBatchWorkData.IdeaBatchAdd:InsertIdea<Profile>", ex);
			}
		}

		
		/// <summary>
		/// Revalidates each matched idea, passing the stored JSON status list to GetLocalStatus
		/// when validation yields a result and otherwise keeping the stored status. It then updates
		/// the row by the IdeaId found in the scan and adds an Update tag row when the stored tag
		/// was Normal. Failed updates are counted and the loop continues.
		/// </summary>
		private static void UpdateIdeas(Progress progress, DBIndex index, long planId, long groupId, List<IdeaBatchAddModel> models)
		{
			try
			{
				for (int i = 0; i < models.Count; i++)
				{
					if (progress != null)
					{
						if (progress.IsCancel)
						{
							return;
						}
						IncrementValue(progress);
					}
					BTag.GetRepeatHash(models[i].Title + models[i].Description1 + models[i].Description2);
					ValidResult validResult = IdeaValid.ValidModel(models[i], index.ID);
					if (validResult != null)
					{
						List<LocalStatusModel> statusModels = MyJson.Deserialize<List<LocalStatusModel>>(models[i].LocalStatus);
						models[i].LocalStatus = ValidCommon.GetLocalStatus(validResult, statusModels, validResult.ColumnName);
					}
					Command command = IdeaEditor.Update(GetIdeaUpdateParameters(models[i]));
					command.WhereBuilder = IdeaEditor.IdeaId == models[i].IdeaId;
					if (command.ExecuteNonQuery(index) <= 0)
					{
						FailValue(progress);
					}
					else
					{
						if (progress != null && progress.IsCancel)
						{
							return;
						}
						if (models[i].Tag == ETagType.Normal)
						{
							BTag.InsertTag(index, BIdeaEditor.GetEditorTagParameter(models[i].IdeaId, planId, groupId, ETagType.Update, models[i].LocalStatus, 0L));
						}
					}
				}
			}
			catch (Exception ex)
			{
				LogHelper.Log.Error("BBatchWorkData.IdeaBatchAdd:InsertIdea<Profile>", ex);
			}
		}

		
		/// <summary>
		/// Rewrites the text, URLs and pause. Because the title and descriptions can change, the
		/// update can produce text whose hash no longer equals the stored Repeat value.
		/// </summary>
		private static Parameter[] GetIdeaUpdateParameters(IdeaBatchAddModel model)
		{
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(IdeaEditor.Pause, ((short)model.Pause).ToInt(1), false);
			parameterArray.Add(IdeaEditor.Title, model.Title, false);
			parameterArray.Add(IdeaEditor.Description1, model.Description1, false);
			parameterArray.Add(IdeaEditor.Description2, model.Description2, false);
			parameterArray.Add(IdeaEditor.PcDestinationUrl, model.PcDestinationUrl, false);
			parameterArray.Add(IdeaEditor.PcDisplayUrl, model.PcDisplayUrl, false);
			parameterArray.Add(IdeaEditor.MobileDestinationUrl, model.MobileDestinationUrl, false);
			parameterArray.Add(IdeaEditor.MobileDisplayUrl, model.MobileDisplayUrl, false);
			parameterArray.Add(IdeaEditor.MiniProgramUrl, model.MiniProgramUrl, false);
			parameterArray.Add(IdeaEditor.LocalStatus, model.LocalStatus, false);
			if (model.Tag == ETagType.Normal)
			{
				parameterArray.Add(IdeaEditor.Tag, 2.ToInt(0), false);
			}
			return parameterArray.ToArray();
		}

		
		/// <summary>
		/// A new idea gets Tag 1 and the creative effect status from BTag.
		/// </summary>
		private static Parameter[] GetIdeaInsertParameters(IdeaBatchAddModel model, long ideaId, string localStatus, long repeat)
		{
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(IdeaEditor.IdeaId, ideaId, false);
			parameterArray.Add(IdeaEditor.Pause, ((short)model.Pause).ToInt(1), false);
			parameterArray.Add(IdeaEditor.Title, model.Title, false);
			parameterArray.Add(IdeaEditor.Description1, model.Description1, false);
			parameterArray.Add(IdeaEditor.Description2, model.Description2, false);
			parameterArray.Add(IdeaEditor.PcDestinationUrl, model.PcDestinationUrl, false);
			parameterArray.Add(IdeaEditor.MobileDestinationUrl, model.MobileDestinationUrl, false);
			parameterArray.Add(IdeaEditor.MiniProgramUrl, model.MiniProgramUrl, false);
			parameterArray.Add(IdeaEditor.Repeat, repeat, false);
			parameterArray.Add(IdeaEditor.Status, BTag.GetEffectStatus(EMaterialType.creative), false);
			parameterArray.Add(IdeaEditor.Tag, 1.ToInt(0), false);
			parameterArray.Add(IdeaEditor.LocalStatus, localStatus, false);
			return parameterArray.ToArray();
		}

		
		/// <summary>
		/// Reads progress.Value as an int, adds one and writes it back inside the shared lock, so
		/// two threads cannot read the same old value and lose a step. A null progress is ignored,
		/// which lets callers run a batch without reporting.
		/// </summary>
		public static void IncrementValue(Progress progress)
		{
			if (progress == null)
			{
				return;
			}
			lock (syncRoot)
			{
				int value = progress.Value.ToInt(0);
				Interlocked.Increment(ref value);
				progress.SetValue(value);
			}
		}

		
		/// <summary>
		/// The failure count lives in progress.Tag as an int and is raised by one under the same
		/// lock as IncrementValue.
		/// </summary>
		public static void FailValue(Progress progress)
		{
			if (progress == null)
			{
				return;
			}
			lock (syncRoot)
			{
				int failed = progress.Tag.ToInt(0);
				Interlocked.Increment(ref failed);
				progress.Tag = failed;
			}
		}

		/// <summary>
		/// Assigns the lock object; the static constructor runs before any static method of the
		/// class, so syncRoot is set before the first lock.
		/// </summary>
		static BBatchWorkData()
		{
			BBatchWorkData.syncRoot = "BBatchWorkData:PlanBatchAdd";
		}
	}
}
