/*
 * Copies ad objects inside one account by reading source edits (through Bll.CopyMove, Idea.List or
 * the local database), creating new objects with the Group, Plan, Idea and Keyword Add calls, and
 * recording the results in local tables through the editor classes. GroupCopy copies a group along
 * with its plans, plan ideas, SEM ideas and keywords. PlanCopy copies a plan and its children into
 * one or more groups. IdeaCopy and SEMIdeaCopy copy one idea into one or more plans. In each
 * method, a failed Add is written to the Progress log and sets a flag, so no new copy round starts
 * after it. Any exception ends the whole method and is only logged.
 */
using EIdType = QuaveNor.Feed.Lanmenia.EIdType;
using Group = QuaveNor.Feed.Lanmenia.Group;
using Idea = QuaveNor.Feed.Lanmenia.Idea;
using Keyword = QuaveNor.Feed.Lanmenia.Keyword;
using Plan = QuaveNor.Feed.Lanmenia.Plan;
using EPlatform = QuaveNor.EPlatform;
using HcDb = Prilarix.Data.V3.HuiChuan;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Common;

public class EasyCopyHelper
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void GroupCopy(long accId, long groupId, int copyNum, Progress sp)
	{
		try
		{
			// Set by any failed Add at any level; it is checked only at the top of each round, so
			// the rest of the current round still runs.
			bool flag = false;
			long accId2 = accId;
			List<long> ids = new List<long> { groupId };
			foreach (GroupEdit item2 in Bll.CopyMove.GetGroupEdits(accId2, ids))
			{
				// The original name is kept so that each round adds the suffix to it, rather than
				// to the previous copy's name.
				string groupName = item2.GroupName;
				for (int i = 1; i <= copyNum; i++)
				{
					if (flag)
					{
						break;
					}
					// For example, "Spring" copied on 5 March becomes "Spring-#0305". Every round
					// on the same day gets the same name.
					item2.GroupName = groupName + "-#" + DateTime.Now.ToString("MMdd");
					ReturnArray<GroupInfo> returnArray = Group.Add(accId, item2);
					if (returnArray.Status != EStatus.Success)
					{
						flag = true;
						sp.WriteLog(EPlatform.慧川.ToString(), accId.ToString(), item2.GroupId.ToString(), item2.GroupName, item2.GroupId.ToString(), "", returnArray.Code.ToString(), returnArray.Message);
						continue;
					}
					// The new group's id becomes the parent of every plan, idea and keyword copied
					// in this round.
					long value = returnArray.Datas[0].GroupId.Value;
					bool? paused = item2.Pause;
					bool flag2 = false;
					// The test is true when Pause is null or true, so the copy is paused unless
					// the source is explicitly unpaused.
					if (!(paused.GetValueOrDefault() == flag2 && paused.HasValue))
					{
						long accountId = accId;
						HcPauseEdit ps = new HcPauseEdit
						{
							Ids = new long[1] { value },
							Pause = true
						};
						Group.EditPaused(accountId, ps);
					}
					BGroupEditor.Insert(accId, returnArray.Datas[0]);
					// Plans are fetched again in every round by the source group id. planId keeps
					// the source plan id, which is used below to read the source ideas, SEM ideas
					// and keywords.
					foreach (PlanEdit item3 in Bll.CopyMove.GetPlans(accId, groupId))
					{
						long? planId = item3.PlanId;
						item3.GroupId = value;
						ReturnArray<PlanInfo> returnArray2 = Plan.Add(accId, item3);
						if (returnArray2.Status != EStatus.Success)
						{
							flag = true;
							sp.WriteLog(EPlatform.慧川.ToString(), accId.ToString(), item3.PlanId.ToString(), item3.PlanName, item3.GroupId.ToString(), item3.PlanId.ToString(), returnArray2.Code.ToString(), returnArray2.Message);
							continue;
						}
						BPlanEditor.Insert(accId, returnArray2.Datas[0]);
						long id = returnArray2.Datas[0].PlanId.Value;
						paused = item3.Paused;
						flag2 = false;
						if (!(paused.GetValueOrDefault() == flag2 && paused.HasValue))
						{
							long accountId2 = accId;
							HcPauseEdit ps = new HcPauseEdit
							{
								Ids = new long[1] { id },
								Pause = true
							};
							Plan.EditPaused(accountId2, ps);
						}
						// Ideas are listed by the source plan id. Any failure or empty result
						// skips idea copying, but the SEM ideas and keywords are still copied.
						ReturnArray<IdeaInfo> ideas = Idea.List(accId, new long[1] { planId.GetValueOrDefault() }, EIdType.计划);
						if (ideas.Status == EStatus.Success && ideas.Datas != null && ideas.Datas.Length != 0)
						{
							IdeaInfo[] datas = ideas.Datas;
							foreach (IdeaInfo ideaInfo in datas)
							{
								int? style = ideaInfo.Style;
								int num = 64;
								// Skips ideas whose Style is above 64. An idea with a null Style
								// is still copied.
								if (!(style.GetValueOrDefault() > num & style.HasValue))
								{
									ideaInfo.PlanId = id;
									ideaInfo.GroupId = value;
									ReturnArray<IdeaInfo> returnArray3 = Idea.Add(accId, ideaInfo.ToEdit());
									if (returnArray3.Status != EStatus.Success)
									{
										flag = true;
										sp.WriteLog(EPlatform.慧川.ToString(), accId.ToString(), ideaInfo.IdeaId.ToString(), ideaInfo.Content.Title, ideaInfo.GroupId.ToString(), ideaInfo.PlanId.ToString(), returnArray3.Code.ToString(), returnArray3.Message);
										continue;
									}
									paused = ideaInfo.Paused;
									flag2 = true;
									// For ideas the check is reversed: Pause = false is sent
									// unless the source idea is explicitly paused (true). A null
									// Paused value also leads to an unpause.
									if (!(paused.GetValueOrDefault() == flag2 && paused.HasValue))
									{
										long accountId3 = accId;
										HcPauseEdit ps = new HcPauseEdit
										{
											Ids = new long[1] { returnArray3.Datas[0].IdeaId.Value },
											Pause = false
										};
										Idea.EditPaused(accountId3, ps);
									}
								}
							}
						}
						// If DeliveryMode is null, .Value throws. The outer catch then ends the
						// whole copy.
						if (item3.DeliveryMode.Value == EDeliveryMode.SEM)
						{
							List<IdeaEdit> sEMIdeaEdits = Bll.CopyMove.GetSEMIdeaEdits(accId, planId.Value);
							if (sEMIdeaEdits != null && sEMIdeaEdits.Count > 0)
							{
								foreach (IdeaEdit item4 in sEMIdeaEdits)
								{
									int? style = item4.Style;
									int num = 10000;
									// Only SEM ideas whose Style is exactly 10000 are copied.
									// Other styles, and null, are skipped without a log entry.
									if (style.GetValueOrDefault() == num && style.HasValue)
									{
										item4.PlanId = id;
										item4.GroupId = value;
										ReturnArray<IdeaInfo> returnArray4 = Idea.Add(accId, item4);
										if (returnArray4.Status != EStatus.Success)
										{
											flag = true;
											sp.WriteLog(EPlatform.慧川.ToString(), accId.ToString(), item4.IdeaId.ToString(), item4.Content.Title, item4.GroupId.ToString(), item4.PlanId.ToString(), returnArray4.Code.ToString(), returnArray4.Message);
										}
										else
										{
											paused = item4.Paused;
											flag2 = true;
											if (!(paused.GetValueOrDefault() == flag2 && paused.HasValue))
											{
												long accountId4 = accId;
												HcPauseEdit ps = new HcPauseEdit
												{
													Ids = new long[1] { returnArray4.Datas[0].IdeaId.Value },
													Pause = false
												};
												Idea.EditPaused(accountId4, ps);
											}
											BSEMIdeaEditor.Insert(accId, returnArray4.Datas[0]);
										}
									}
								}
							}
						}
						// When the plan has no keywords, continue moves on to the next plan.
						List<KeywordEdit> keywordEdits = Bll.CopyMove.GetKeywordEdits(accId, planId.Value);
						if (keywordEdits == null || keywordEdits.Count <= 0)
						{
							continue;
						}
						foreach (KeywordEdit item5 in keywordEdits)
						{
							item5.PlanId = id;
							item5.GroupId = value;
							ReturnArray<KeywordInfo> returnArray5 = Keyword.Add(accId, item5);
							if (returnArray5.Status != EStatus.Success)
							{
								flag = true;
								sp.WriteLog(EPlatform.慧川.ToString(), accId.ToString(), item5.KeywordId.ToString(), item5.Keyword, item5.GroupId.ToString(), item5.PlanId.ToString(), returnArray5.Code.ToString(), returnArray5.Message);
							}
							else
							{
								BKeywordEditor.Insert(accId, returnArray5.Datas[0]);
							}
						}
					}
				}
			}
		}
		catch (Exception arg)
		{
			// Exceptions are only logged, so the caller cannot tell a partial copy from a complete
			// one.
			LogHelper.Logger.Error("[复制失败] " + arg);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void PlanCopy(long accId, long planId, List<long> destGroupIds, int copyNum, Progress sp)
	{
		try
		{
			bool flag = false;
			foreach (PlanEdit item2 in Bll.CopyMove.GetPlanEdits(accId, planId))
			{
				// When destGroupIds is null, the parameter is replaced by the first plan's own
				// group. Later plans returned by GetPlanEdits then reuse that same list.
				if (destGroupIds == null)
				{
					destGroupIds = new List<long> { item2.GroupId.ToLong(0L) };
				}
				string planName = item2.PlanName;
				// num is the source plan id. It is used for the delivery-mode lookup and for
				// reading the source ideas, SEM ideas and keywords.
				long num = item2.PlanId.ToLong(0L);
				for (int i = 1; i <= copyNum; i++)
				{
					if (flag)
					{
						break;
					}
					// Each round creates one copy per destination group. For example, copyNum 2
					// with three groups gives up to six plans.
					foreach (long destGroupId in destGroupIds)
					{
						item2.PlanName = planName + "-#" + DateTime.Now.ToString("MMdd");
						item2.GroupId = destGroupId;
						ReturnArray<PlanInfo> returnArray = Plan.Add(accId, item2);
						if (returnArray.Status != EStatus.Success)
						{
							flag = true;
							// This overload is given nine arguments, not the eight used by
							// GroupCopy, and it logs the group id followed by the unsuffixed plan
							// name.
							sp.WriteLog(accId.ToString(), null, null, item2.GroupId.ToString(), planName, null, null, returnArray.Code.ToString(), returnArray.Message);
							continue;
						}
						long value = returnArray.Datas[0].PlanId.Value;
						bool? paused = item2.Paused;
						bool flag2 = false;
						// The plan copy is paused unless the source plan is explicitly unpaused
						// (Paused == false).
						if (!(paused.GetValueOrDefault() == flag2 && paused.HasValue))
						{
							long accountId = accId;
							HcPauseEdit ps = new HcPauseEdit
							{
								Ids = new long[1] { value },
								Pause = true
							};
							Plan.EditPaused(accountId, ps);
						}
						BPlanEditor.Insert(accId, returnArray.Datas[0]);
						// Reads the delivery mode column of the source plan from the account's
						// local database. First() throws when no row matches, which ends the
						// method through the catch.
						Command command = PlanEditor.Select(GroupEditor.DeliveryMode);
						command.WhereBuilder = PlanEditor.PlanId == num;
						DataReaderItem first = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Read().ToList().First();
						int num2 = (int)first[GroupEditor.DeliveryMode];
						int num3;
						// Mode 2 copies ideas listed for the source plan, with no Style filter
						// here, unlike GroupCopy.
						if (num2 == 2)
						{
							ReturnArray<IdeaInfo> returnArray2 = Idea.List(accId, new long[1] { num }, EIdType.计划);
							if (returnArray2.Status == EStatus.Success && returnArray2.Datas != null && returnArray2.Datas.Length != 0)
							{
								IdeaInfo[] datas = returnArray2.Datas;
								foreach (IdeaInfo ideaInfo in datas)
								{
									ideaInfo.PlanId = value;
									ideaInfo.GroupId = destGroupId;
									ReturnArray<IdeaInfo> returnArray3 = Idea.Add(accId, ideaInfo.ToEdit());
									if (returnArray3.Status != EStatus.Success)
									{
										flag = true;
										sp.WriteLog(accId.ToString(), null, null, null, null, ideaInfo.IdeaId.ToString(), planName, returnArray3.Code.ToString(), returnArray3.Message);
										continue;
									}
									paused = ideaInfo.Paused;
									flag2 = true;
									// Pause = false is sent unless the source idea is explicitly
									// paused.
									if (!(paused.GetValueOrDefault() == flag2 && paused.HasValue))
									{
										long accountId2 = accId;
										HcPauseEdit ps = new HcPauseEdit
										{
											Ids = new long[1] { returnArray3.Datas[0].IdeaId.Value },
											Pause = false
										};
										Idea.EditPaused(accountId2, ps);
									}
								}
							}
						}
						// Mode 1 copies the plan's SEM ideas that have Style 10000. These are
						// inserted into both the editor table and the list table.
						if (num2 == 1)
						{
							List<IdeaEdit> sEMIdeaEdits = Bll.CopyMove.GetSEMIdeaEdits(accId, num);
							if (sEMIdeaEdits != null && sEMIdeaEdits.Count > 0)
							{
								foreach (IdeaEdit item3 in sEMIdeaEdits)
								{
									int? style = item3.Style;
									// num3 is declared outside the loop and only holds the style
									// constant 10000.
									num3 = 10000;
									if (style.GetValueOrDefault() == num3 && style.HasValue)
									{
										item3.PlanId = value;
										item3.GroupId = destGroupId;
										ReturnArray<IdeaInfo> returnArray4 = Idea.Add(accId, item3);
										if (returnArray4.Status != EStatus.Success)
										{
											flag = true;
											sp.WriteLog(accId.ToString(), null, null, null, null, item3.IdeaId.ToString(), planName, returnArray4.Code.ToString(), returnArray4.Message);
											continue;
										}
										paused = item3.Paused;
										flag2 = true;
										if (!(paused.GetValueOrDefault() == flag2 && paused.HasValue))
										{
											long accountId3 = accId;
											HcPauseEdit ps = new HcPauseEdit
											{
												Ids = new long[1] { returnArray4.Datas[0].IdeaId.Value },
												Pause = false
											};
											Idea.EditPaused(accountId3, ps);
										}
										BSEMIdeaEditor.Insert(accId, returnArray4.Datas[0]);
										BSEMIdeaList.Insert(accId, returnArray4.Datas[0]);
									}
								}
							}
						}
						// Keywords are copied for every delivery mode. A plan with no keywords
						// ends this destination's work here.
						List<KeywordEdit> keywordEdits = Bll.CopyMove.GetKeywordEdits(accId, num);
						if (keywordEdits == null || keywordEdits.Count <= 0)
						{
							continue;
						}
						foreach (KeywordEdit item4 in keywordEdits)
						{
							item4.PlanId = value;
							item4.GroupId = destGroupId;
							ReturnArray<KeywordInfo> returnArray5 = Keyword.Add(accId, item4);
							if (returnArray5.Status != EStatus.Success)
							{
								flag = true;
								sp.WriteLog(accId.ToString(), null, null, null, null, item4.KeywordId.ToString(), planName, returnArray5.Code.ToString(), returnArray5.Message);
							}
							else
							{
								BKeywordEditor.Insert(accId, returnArray5.Datas[0]);
								// Unlike GroupCopy, keywords are also written to the list table as
								// well as the editor table.
								BKeywordList.Insert(accId, returnArray5.Datas[0]);
							}
						}
					}
				}
			}
		}
		catch (Exception arg)
		{
			LogHelper.Logger.Error("[复制失败] " + arg);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void IdeaCopy(long accId, long ideaId, List<long> destPlanIds, int copyNum, Progress sp)
	{
		try
		{
			List<long> list = new List<long> { ideaId };
			bool flag = false;
			// The idea is looked up by its own id. Any failure or empty result returns at once,
			// without writing to the log.
			ReturnArray<IdeaInfo> returnArray = Idea.List(accId, list.ToArray(), EIdType.创意ID);
			if (returnArray.Status != EStatus.Success || returnArray.Datas == null || returnArray.Datas.Length == 0)
			{
				return;
			}
			IdeaInfo[] datas = returnArray.Datas;
			foreach (IdeaInfo ideaInfo in datas)
			{
				List<long> list2 = new List<long>();
				// With no destination plans, the idea is copied back into its own plan and list2
				// stays empty, so GroupId keeps its source value.
				if (destPlanIds == null || destPlanIds.Count == 0)
				{
					destPlanIds = new List<long>
					{
						ideaInfo.PlanId.GetValueOrDefault()
					};
				}
				else
				{
					foreach (long destPlanId in destPlanIds)
					{
						// Looks up each destination plan's group in the local plan table. Plans
						// without a row add nothing to list2.
						DataReaderItem? dataReaderItem = BPlan.SelectGroupId(accId, destPlanId);
						if (dataReaderItem.HasValue)
						{
							list2.Add(dataReaderItem.Value[HcDb.PlanList.GroupId].ToLong(0L));
						}
					}
				}
				for (int j = 1; j <= copyNum; j++)
				{
					if (flag)
					{
						break;
					}
					// num indexes list2 in step with destPlanIds, pairing each plan with its group
					// by position. It restarts at 0 every round.
					int num = 0;
					foreach (long item in destPlanIds)
					{
						if (list2 != null && list2.Count > 0)
						{
							ideaInfo.GroupId = list2[num];
						}
						ideaInfo.PlanId = item;
						ReturnArray<IdeaInfo> returnArray2 = Idea.Add(accId, ideaInfo.ToEdit());
						if (returnArray2.Status != EStatus.Success)
						{
							flag = true;
							// The failure entry uses the shorter five-argument WriteLog form:
							// platform, account, idea id, code and message.
							sp.WriteLog(EPlatform.慧川.ToString(), accId.ToString(), ideaInfo.IdeaId.ToString(), returnArray2.Code.ToString(), returnArray2.Message);
						}
						else
						{
							bool? paused = ideaInfo.Paused;
							bool flag2 = false;
							// The copy is paused unless the source idea is explicitly unpaused.
							// This is the opposite of how GroupCopy and PlanCopy treat child
							// ideas.
							if (!(paused.GetValueOrDefault() == flag2 && paused.HasValue))
							{
								long accountId = accId;
								HcPauseEdit ps = new HcPauseEdit
								{
									Ids = new long[1] { returnArray2.Datas[0].IdeaId.GetValueOrDefault() },
									Pause = true
								};
								Idea.EditPaused(accountId, ps);
							}
						}
						num++;
					}
				}
			}
		}
		catch (Exception arg)
		{
			LogHelper.Logger.Error("[复制失败] " + arg);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static void SEMIdeaCopy(long accId, long ideaId, List<long> destPlanIds, int copyNum, Progress sp)
	{
		try
		{
			bool flag = false;
			// SEM idea edits are read by idea id through Bll.CopyMove, not listed through the Idea
			// API.
			foreach (IdeaEdit item2 in Bll.CopyMove.GetSemIdeaEdits(accId, ideaId))
			{
				List<long> list = new List<long>();
				if (destPlanIds == null || destPlanIds.Count == 0)
				{
					// Falls back to the idea's own plan, and list stays empty, so GroupId is left
					// unchanged.
					destPlanIds = new List<long> { item2.PlanId };
				}
				else
				{
					foreach (long destPlanId in destPlanIds)
					{
						DataReaderItem? dataReaderItem = BPlan.SelectGroupId(accId, destPlanId);
						if (dataReaderItem.HasValue)
						{
							list.Add(dataReaderItem.Value[HcDb.PlanList.GroupId].ToLong(0L));
						}
					}
				}
				for (int i = 1; i <= copyNum; i++)
				{
					if (flag)
					{
						break;
					}
					int num = 0;
					// Each round adds one copy per destination plan. The group ids are taken from
					// list by the same position as the plans.
					foreach (long item3 in destPlanIds)
					{
						if (list != null && list.Count > 0)
						{
							item2.GroupId = list[num];
						}
						item2.PlanId = item3;
						ReturnArray<IdeaInfo> returnArray = Idea.Add(accId, item2);
						if (returnArray.Status != EStatus.Success)
						{
							flag = true;
							// A failure logs the idea id and the API code and message. Other
							// copies in the round still run, but no further rounds start.
							sp.WriteLog(accId.ToString(), null, null, null, null, item2.IdeaId.ToString(), null, returnArray.Code.ToString(), returnArray.Message);
						}
						else
						{
							bool? paused = item2.Paused;
							bool flag2 = false;
							// The new SEM idea is paused unless the source is explicitly unpaused.
							// Unlike PlanCopy, nothing is inserted into local tables here.
							if (!(paused.GetValueOrDefault() == flag2 && paused.HasValue))
							{
								long accountId = accId;
								HcPauseEdit ps = new HcPauseEdit
								{
									Ids = new long[1] { returnArray.Datas[0].IdeaId.GetValueOrDefault() },
									Pause = true
								};
								Idea.EditPaused(accountId, ps);
							}
						}
						num++;
					}
				}
			}
		}
		catch (Exception arg)
		{
			// Same catch-all as the other copy methods: the error is logged and the method returns
			// normally.
			LogHelper.Logger.Error("[复制失败] " + arg);
		}
	}
}
