/*
 * Pushes locally edited crown lists to Sogou's SEM service and records each outcome on a shared
 * Progress, whose Value holds the running success count and whose Tag holds the running failure
 * count. UploadProc sets the job total from every id list and calls the add, update and delete
 * procedures in that order. The IdeaAdd, IdeaUpdate and IdeaDelete procedures each split their ids
 * into chunks sized by OperManager's per-operation limit and call QuaveNor.SEM.Sogou.CrownList.
 * They write failures to the progress log and save successes through UploadSaveManager and
 * BCommandHelper against _uploadDb. SerializeIdeaItem builds the request objects from the
 * CrownListEditor and AdvancedStylesList tables, and GetUploadPlanInfo supplies display names for
 * delete failures.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using EPlatform = QuaveNor.EPlatform;
using CrownListType = QuaveNor.SEM.Model.CrownListType;
using CrownListRowType = QuaveNor.SEM.Model.CrownListRowType;

namespace Prilarix.Editor.SogouSEM.Client.Manager
{
	public partial class UploadManager
	{
		/// <summary>
		/// Sends edits for the given crown list ids to Sogou chunk by chunk, continuing the counts
		/// already on pro and writing them back after each chunk. Each chunk is rebuilt from the
		/// local tables before the Edit call, so ids with no joined row are absent from the
		/// request. Any exception is logged and swallowed, and the counts keep whatever the last
		/// finished chunk wrote.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void IdeaUpdateSogouProc(Progress pro, List<long> items)
		{
			try
			{
				if (pro == null || items == null)
				{
					return;
				}
				if (pro.IsCancel)
				{
					return;
				}
				// Chunk size comes from the platform limit for crown list updates; for example, a
				// limit of 100 over 230 ids gives chunks of 100, 100 and 30.
				List<List<long>> list = ListSplitHelper<long>.SplitByCount(items, OperManager.GetQuantityLimit(EPlatform.Sogou, EMaterialType.CrownList, EOperationType.Update));
				Auth auth = AuthHelper.GetAuth(this._authAccountId);
				// A Value of -1 is read as zero successes; otherwise the cast drops any fractional
				// part.
				int num = (int)((pro.Value == -1.0) ? 0.0 : pro.Value);
				// Tag is parsed as the failure count so far, defaulting to 0 when it is missing or
				// not a number.
				int num2 = MyConvert.ToInt(pro.Tag, 0);
				foreach (List<long> num3 in list)
				{
					// Cancellation is checked only between chunks, so a chunk already in flight
					// runs to the end.
					if (pro.IsCancel)
					{
						break;
					}
					// No list is passed, so the failed plan and group filter in SerializeIdeaItem
					// does not apply to updates, and every row found gets its full six-row
					// content.
					CrownListType[] array = this.SerializeIdeaItem(num3, null);
					if (array == null)
					{
						// Every id of the chunk counts as one failure and gets a "not found" log
						// line; the method then returns, so later chunks are never sent.
						foreach (long handle in num3)
						{
							Interlocked.Increment(ref num2);
							pro.Tag = num2;
							this._logProgress.WriteLog(new string[]
							{
								ELocalMateriayType.CrownList.GetAttachBinderData(),
								handle.ToString(),
								ELocalMateriayType.CrownList.GetAttachBinderData(),
								"不存在",
								"该数据可能被删除,请刷新同步后重新操作"
							});
						}
						pro.SetText(string.Format("成功变更{0}条,失败{1}条", num, num2));
						return;
					}
					else
					{
						ReturnArray<CrownListType> returnArray = QuaveNor.SEM.Sogou.CrownList.Edit(auth, array);
						List<CrownListType> list2 = new List<CrownListType>();
						if (returnArray.Fails != null)
						{
							foreach (Fail fail in returnArray.Fails)
							{
								// Failures with code 1015016 whose position points into the
								// request are not written to the log; only a minimal copy carrying
								// the id is kept.
								if (fail.Code == 1015016L && fail.Postion >= 0 && array.Length > fail.Postion)
								{
									list2.Add(this.IdeaUpdateSerialize(array[fail.Postion]));
								}
								else
								{
									string text = "0";
									// Position is an index into this chunk's request array. When
									// it is valid, the logged id and name come from that request,
									// the name being the first row's first column text; otherwise
									// the name stays "0".
									if (fail.Postion >= 0 && array.Length > fail.Postion)
									{
										fail.Id = array[fail.Postion].crownListId.GetValueOrDefault();
										text = array[fail.Postion].crownListRowList[0].col1Name;
									}
									this._logProgress.WriteLog(new string[]
									{
										ELocalMateriayType.CrownList.GetAttachBinderData(),
										fail.Id.ToString(),
										text,
										fail.Code.ToString(),
										fail.Message
									});
								}
							}
						}
						CrownListType[] datas = returnArray.Datas;
						List<Command> list3 = new List<Command>();
						List<long> list4 = new List<long>();
						int num4 = 0;
						if (datas != null && datas.Length != 0)
						{
							// ModifyUploadCrownList returns how many returned items it handled and
							// fills the command and id lists that IdeaUpdateUpload then applies to
							// _uploadDb.
							num4 = UploadSaveManager.ModifyUploadCrownList(datas, list3, list4);
						}
						// Runs even when nothing succeeded, with empty lists.
						BCommandHelper.IdeaUpdateUpload(list3, list4, ELocalMateriayType.CrownList, this._uploadDb);
						num += num4;
						// Failures are derived rather than counted. For example, a chunk of 50
						// with 47 modified adds 3, which also covers ids dropped before the
						// request and failures that were not logged.
						num2 += num3.Count - num4;
						pro.Tag = num2;
						pro.SetValue(num);
						pro.SetText(string.Format("成功变更{0}条,失败{1}条", num, num2));
					}
				}
			}
			catch (Exception ex)
			{
				// Errors are only logged; the caller sees no exception.
				puTnbee9a9KWkFtmbF.rfeWg67BMn8jntMLi3.EditorLog.Error("搜狗修改皇冠推广计划异常", ex);
			}
		}

		/// <summary>
		/// Keeps only the id, dropping plan, group, pause state and row content.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private CrownListType IdeaUpdateSerialize(CrownListType a)
		{
			return new CrownListType
			{
				crownListId = a.crownListId
			};
		}

		/// <summary>
		/// Adds the given crown lists to Sogou chunk by chunk, using the same Value and Tag
		/// counters as the update path. Here successes are counted one per returned item with a
		/// nonzero id. Failures are counted one per held-back item and one per reported failure,
		/// not by subtraction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void IdeaAddSogouProc(Progress pro, List<long> items)
		{
			try
			{
				if (pro == null || items == null)
				{
					return;
				}
				if (pro.IsCancel)
				{
					return;
				}
				List<List<long>> list = ListSplitHelper<long>.SplitByCount(items, OperManager.GetQuantityLimit(EPlatform.Sogou, EMaterialType.CrownList, EOperationType.Add));
				Auth auth = AuthHelper.GetAuth(this._authAccountId);
				int num = (int)((pro.Value == -1.0) ? 0.0 : pro.Value);
				int num2 = MyConvert.ToInt(pro.Tag, 0);
				foreach (List<long> num3 in list)
				{
					if (pro.IsCancel)
					{
						break;
					}
					List<CrownListType> list2 = new List<CrownListType>();
					// list2 collects items whose plan or group is in the failed sets;
					// SerializeIdeaItem leaves them out of the array that is sent.
					CrownListType[] array = this.SerializeIdeaItem(num3, list2);
					if (array == null)
					{
						foreach (long handle in num3)
						{
							Interlocked.Increment(ref num2);
							pro.Tag = num2;
							this._logProgress.WriteLog(new string[]
							{
								ELocalMateriayType.CrownList.GetAttachBinderData(),
								handle.ToString(),
								ELocalMateriayType.CrownList.GetAttachBinderData(),
								"不存在",
								"该数据可能已被删除"
							});
						}
						pro.SetText(string.Format("成功变更{0}条,失败{1}条", num, num2));
						return;
					}
					else
					{
						// Each held-back item is logged with its id and counted as one failure
						// without being sent.
						if (list2 != null && list2.Count > 0)
						{
							foreach (CrownListType crownListType in list2)
							{
								this._logProgress.WriteLog(new string[]
								{
									ELocalMateriayType.CrownList.GetAttachBinderData(),
									crownListType.crownListId.ToString(),
									"108",
									"昨日计划,昨日单元，皇冠编辑器不同步"
								});
								Interlocked.Increment(ref num2);
							}
						}
						// If every item was held back, the array is empty and the Add call still
						// goes out with no items.
						ReturnArray<CrownListType> returnArray = QuaveNor.SEM.Sogou.CrownList.Add(auth, array);
						if (returnArray.Fails != null)
						{
							foreach (Fail fail in returnArray.Fails)
							{
								string text = "0";
								// Unlike the update path, the logged id is the one carried by the
								// failure itself. The position is used only to fetch the first
								// row's first column text as the name.
								if (fail.Postion >= 0 && array.Length > fail.Postion)
								{
									text = array[fail.Postion].crownListRowList[0].col1Name;
								}
								this._logProgress.WriteLog(new string[]
								{
									ELocalMateriayType.CrownList.GetAttachBinderData(),
									fail.Id.ToString(),
									text,
									fail.Code.ToString(),
									fail.Message
								});
								Interlocked.Increment(ref num2);
							}
						}
						CrownListType[] datas = returnArray.Datas;
						List<Command> list3 = new List<Command>();
						List<long> list4 = new List<long>();
						if (datas != null && datas.Length != 0)
						{
							// Response items are matched to request items by index, so datas[i]
							// must correspond to array[i]. The local id comes from the request and
							// the new Sogou id from the response.
							for (int i = 0; i < datas.Length; i++)
							{
								CrownListType crownListType2 = datas[i];
								if (crownListType2 != null)
								{
									long? crownListId = crownListType2.crownListId;
									// Returned items whose id equals zero are skipped and counted
									// neither as success nor as failure.
									if (crownListId != 0L)
									{
										list4.Add(array[i].crownListId.Value);
										long crownListId2 = array[i].crownListId.Value;
										crownListId = crownListType2.crownListId;
										// AddUploadCrownList receives the local id, the new Sogou
										// id, the returned item and its status, and queues
										// commands into list3, which IdeaAddUpload applies
										// together with list4.
										UploadSaveManager.AddUploadCrownList(crownListId2, crownListId.Value, crownListType2, new int?(crownListType2.status.Value), list3);
										num++;
									}
								}
							}
						}
						BCommandHelper.IdeaAddUpload(list3, list4, ELocalMateriayType.CrownList, this._uploadDb);
						// Tag is written once per chunk here, after all of that chunk's failure
						// increments.
						pro.Tag = num2;
						pro.SetValue(num);
						pro.SetText(string.Format("成功变更{0}条,失败{1}条", num, num2));
					}
				}
			}
			catch (Exception ex)
			{
				puTnbee9a9KWkFtmbF.rfeWg67BMn8jntMLi3.EditorLog.Error("搜狗添加皇冠推广异常", ex);
			}
		}

		/// <summary>
		/// Deletes crown lists on Sogou chunk by chunk, removes the succeeded ones from the local
		/// upload table and keeps the same Value and Tag counters. Unlike add and update, it checks
		/// cancellation only once, before the first chunk.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void IdeaDeleteSogouProc(Progress pro, List<long> items)
		{
			// Counts ids not yet processed so that an exception can charge them all as failures;
			// it is reduced only after a chunk's counts are written.
			int remaining = (items != null) ? items.Count : 0;
			try
			{
				if (pro == null || items == null)
				{
					return;
				}
				if (pro.IsCancel)
				{
					return;
				}
				List<List<long>> list = ListSplitHelper<long>.SplitByCount(items, OperManager.GetQuantityLimit(EPlatform.Sogou, EMaterialType.CrownList, EOperationType.Delete));
				Auth auth = AuthHelper.GetAuth(this._authAccountId);
				int num = (int)((pro.Value == -1.0) ? 0.0 : pro.Value);
				int num2 = MyConvert.ToInt(pro.Tag, 0);
				List<long> failIds = new List<long>();
				foreach (List<long> num3 in list)
				{
					ReturnArray<QuaveNor.Model.DeleteReturnItem> returnArray = QuaveNor.SEM.Sogou.CrownList.Delete(auth, num3.ToArray());
					// Names are read before DeleteUploadCrownList removes this chunk's rows, so
					// failure lines can still show them.
					Dictionary<long, string> names = this.GetUploadPlanInfo(num3);
					if (returnArray.Fails != null)
					{
						foreach (Fail fail in returnArray.Fails)
						{
							// Failures with code 1000014 or 1000018 are neither logged nor added
							// to failIds, so those ids count as deleted below.
							if (fail.Code != 1000014L && fail.Code != 1000018L)
							{
								// Position indexes this chunk's id list; an out-of-range position
								// keeps the id from the response, and an id with no local row logs "0".
								long id = (fail.Postion >= 0 && num3.Count > fail.Postion) ? num3[fail.Postion] : Convert.ToInt64(fail.Id);
								this._logProgress.WriteLog(new string[]
								{
									ELocalMateriayType.CrownList.GetAttachBinderData(),
									id.ToString(),
									names.ContainsKey(id) ? names[id] : "0",
									fail.Code.ToString(),
									fail.Message
								});
								// failIds grows across all chunks and is never cleared.
								failIds.Add(id);
							}
						}
					}
					QuaveNor.Model.DeleteReturnItem[] datas = returnArray.Datas;
					int num4 = 0;
					// Except also drops duplicate ids within the chunk, so a duplicated id counts
					// once as a success and its extra copy as a failure. For example, chunk {5, 5,
					// 7} with 7 failing gives list2 {5}: one success and two failures.
					List<long> list2 = num3.Except(failIds).ToList();
					// If the response carries no data list, nothing is deleted locally and the
					// whole chunk counts as failures, including ids that were not reported as
					// failed.
					if (datas != null && list2.Count > 0)
					{
						num4 = list2.Count;
						UploadSaveManager.DeleteUploadCrownList(this._uploadDb, list2);
					}
					num += num4;
					num2 += num3.Count - num4;
					pro.Tag = num2;
					pro.SetValue(num);
					pro.SetText(string.Format("成功变更{0}条,失败{1}条", num, num2));
					remaining -= num3.Count;
				}
			}
			catch (Exception ex)
			{
				puTnbee9a9KWkFtmbF.rfeWg67BMn8jntMLi3.EditorLog.Error("搜狗删除皇冠推广异常", ex);
				if (pro != null && remaining > 0)
				{
					// For example, 250 ids in chunks of 100 with the second chunk throwing before
					// its counts are written leaves remaining at 150. All 150 are then added to
					// Tag as failures.
					pro.Tag = MyConvert.ToInt(pro.Tag, 0) + remaining;
				}
			}
		}

		/// <summary>
		/// Maps each local crown list id to its first row's first column text. Ids with no row are
		/// absent, and the caller falls back to "0"; a repeated id keeps the last value read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Dictionary<long, string> GetUploadPlanInfo(List<long> uploadPlanIds)
		{
			Command command = Prilarix.Data.V3.Sem.CrownListEditor.Select(new SqlColumn[]
			{
				Prilarix.Data.V3.Sem.CrownListEditor.Id,
				Prilarix.Data.V3.Sem.CrownListEditor.Row1_1Text
			});
			command.WhereBuilder = (Prilarix.Data.V3.Sem.CrownListEditor.Id == uploadPlanIds.ToArray<long>());
			DataReader dataReader = command.ExecuteDataReader(this._uploadDb);
			Dictionary<long, string> dictionary = new Dictionary<long, string>();
			foreach (DataReaderItem dataReaderItem in dataReader.Read())
			{
				dictionary[(long)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Id]] = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row1_1Text];
			}
			return dictionary;
		}

		/// <summary>
		/// Loads the crown lists for the given ids joined to AdvancedStylesList on Id, which
		/// supplies the plan and group ids. Ids without a joined row yield nothing, so the result
		/// can be shorter than ideaIds or empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private CrownListType[] SerializeIdeaItem(List<long> ideaIds, List<CrownListType> yestadeyData = null)
		{
			Command command = Prilarix.Data.V3.Sem.CrownListEditor.Select(UploadManager._crownListEditColumns);
			command.InnerJoin(Prilarix.Data.V3.Sem.AdvancedStylesList, new ColumnPair[]
			{
				new ColumnPair(Prilarix.Data.V3.Sem.CrownListEditor.Id, Prilarix.Data.V3.Sem.AdvancedStylesList.Id)
			});
			command.WhereBuilder = (Prilarix.Data.V3.Sem.CrownListEditor.Id == ideaIds.ToArray<long>());
			DataReader dataReader = command.ExecuteDataReader(this._uploadDb);
			List<CrownListType> list = new List<CrownListType>();
			foreach (DataReaderItem dataReaderItem in dataReader.Read())
			{
				CrownListType crownListType = new CrownListType();
				crownListType.cpcPlanId = (long?)dataReaderItem[Prilarix.Data.V3.Sem.AdvancedStylesList.PlanId];
				crownListType.cpcGrpId = (long?)dataReaderItem[Prilarix.Data.V3.Sem.AdvancedStylesList.GroupId];
				crownListType.crownListId = (long?)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Id];
				crownListType.isPause = (int?)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Pause];
				// Device type is fixed at 1 for every item.
				crownListType.deviceType = 1;
				// Only when a list is passed, rows whose plan is in _failedPlanIds or whose group
				// is in _failedGroupIds go into that list without row content and are left out of
				// the result.
				if (yestadeyData != null && (this._failedPlanIds.Contains((long)dataReaderItem[Prilarix.Data.V3.Sem.AdvancedStylesList.PlanId]) || this._failedGroupIds.Contains((long)dataReaderItem[Prilarix.Data.V3.Sem.AdvancedStylesList.GroupId])))
				{
					yestadeyData.Add(crownListType);
				}
				else
				{
					// Six rows of six text and URL pairs each, filled from the matching RowN_MText
					// and RowN_MUrl columns. Both the update and add paths read row 0's col1Name
					// as the item's name in failure logs.
					crownListType.crownListRowList = new CrownListRowType[6];
					CrownListRowType crownListRowType = new CrownListRowType();
					crownListRowType.col1Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row1_1Text];
					crownListRowType.col1Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row1_1Url];
					crownListRowType.col2Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row1_2Text];
					crownListRowType.col2Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row1_2Url];
					crownListRowType.col3Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row1_3Text];
					crownListRowType.col3Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row1_3Url];
					crownListRowType.col4Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row1_4Text];
					crownListRowType.col4Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row1_4Url];
					crownListRowType.col5Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row1_5Text];
					crownListRowType.col5Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row1_5Url];
					crownListRowType.col6Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row1_6Text];
					crownListRowType.col6Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row1_6Url];
					crownListType.crownListRowList[0] = crownListRowType;
					CrownListRowType crownListRowType2 = new CrownListRowType();
					crownListRowType2.col1Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row2_1Text];
					crownListRowType2.col1Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row2_1Url];
					crownListRowType2.col2Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row2_2Text];
					crownListRowType2.col2Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row2_2Url];
					crownListRowType2.col3Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row2_3Text];
					crownListRowType2.col3Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row2_3Url];
					crownListRowType2.col4Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row2_4Text];
					crownListRowType2.col4Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row2_4Url];
					crownListRowType2.col5Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row2_5Text];
					crownListRowType2.col5Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row2_5Url];
					crownListRowType2.col6Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row2_6Text];
					crownListRowType2.col6Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row2_6Url];
					crownListType.crownListRowList[1] = crownListRowType2;
					CrownListRowType crownListRowType3 = new CrownListRowType();
					crownListRowType3.col1Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row3_1Text];
					crownListRowType3.col1Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row3_1Url];
					crownListRowType3.col2Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row3_2Text];
					crownListRowType3.col2Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row3_2Url];
					crownListRowType3.col3Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row3_3Text];
					crownListRowType3.col3Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row3_3Url];
					crownListRowType3.col4Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row3_4Text];
					crownListRowType3.col4Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row3_4Url];
					crownListRowType3.col5Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row3_5Text];
					crownListRowType3.col5Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row3_5Url];
					crownListRowType3.col6Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row3_6Text];
					crownListRowType3.col6Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row3_6Url];
					crownListType.crownListRowList[2] = crownListRowType3;
					CrownListRowType crownListRowType4 = new CrownListRowType();
					crownListRowType4.col1Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row4_1Text];
					crownListRowType4.col1Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row4_1Url];
					crownListRowType4.col2Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row4_2Text];
					crownListRowType4.col2Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row4_2Url];
					crownListRowType4.col3Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row4_3Text];
					crownListRowType4.col3Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row4_3Url];
					crownListRowType4.col4Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row4_4Text];
					crownListRowType4.col4Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row4_4Url];
					crownListRowType4.col5Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row4_5Text];
					crownListRowType4.col5Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row4_5Url];
					crownListRowType4.col6Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row4_6Text];
					crownListRowType4.col6Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row4_6Url];
					crownListType.crownListRowList[3] = crownListRowType4;
					CrownListRowType crownListRowType5 = new CrownListRowType();
					crownListRowType5.col1Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row5_1Text];
					crownListRowType5.col1Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row5_1Url];
					crownListRowType5.col2Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row5_2Text];
					crownListRowType5.col2Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row5_2Url];
					crownListRowType5.col3Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row5_3Text];
					crownListRowType5.col3Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row5_3Url];
					crownListRowType5.col4Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row5_4Text];
					crownListRowType5.col4Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row5_4Url];
					crownListRowType5.col5Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row5_5Text];
					crownListRowType5.col5Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row5_5Url];
					crownListRowType5.col6Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row5_6Text];
					crownListRowType5.col6Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row5_6Url];
					crownListType.crownListRowList[4] = crownListRowType5;
					CrownListRowType crownListRowType6 = new CrownListRowType();
					crownListRowType6.col1Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row6_1Text];
					crownListRowType6.col1Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row6_1Url];
					crownListRowType6.col2Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row6_2Text];
					crownListRowType6.col2Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row6_2Url];
					crownListRowType6.col3Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row6_3Text];
					crownListRowType6.col3Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row6_3Url];
					crownListRowType6.col4Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row6_4Text];
					crownListRowType6.col4Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row6_4Url];
					crownListRowType6.col5Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row6_5Text];
					crownListRowType6.col5Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row6_5Url];
					crownListRowType6.col6Name = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row6_6Text];
					crownListRowType6.col6Url = (string)dataReaderItem[Prilarix.Data.V3.Sem.CrownListEditor.Row6_6Url];
					crownListType.crownListRowList[5] = crownListRowType6;
					list.Add(crownListType);
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Runs the three crown list operations for one job on the shared Progress and turns the
		/// counters into a state. It returns Cancel if the job is cancelled before or after the
		/// work, Warning if Tag holds any failures or an exception escapes, and otherwise
		/// Successed. A null or empty inventory is Successed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ProgressState UploadProc(Progress job, IProgress process, Dictionary<ETagType, List<long>> ideaIdIventory)
		{
			ProgressState result;
			try
			{
				if (job.IsCancel)
				{
					result = ProgressState.Cancel;
				}
				else
				{
					if (ideaIdIventory != null && ideaIdIventory.Count != 0)
					{
						// The total sums every list in the inventory, including tags other than
						// Add, Update and Delete, and treats null lists as zero.
						int num = 0;
						foreach (KeyValuePair<ETagType, List<long>> keyValuePair in ideaIdIventory)
						{
							num += ((keyValuePair.Value != null) ? keyValuePair.Value.Count : 0);
						}
						job.SetTotalValue(num);
						List<long> items;
						// Order is add, then update, then delete, each call continuing the same
						// job's counters.
						if (ideaIdIventory.TryGetValue(ETagType.Add, out items))
						{
							this.CrownListAddProc(job, items);
						}
						List<long> items2;
						if (ideaIdIventory.TryGetValue(ETagType.Update, out items2))
						{
							this.CrownListUpdateProc(job, items2);
						}
						List<long> items3;
						if (ideaIdIventory.TryGetValue(ETagType.Delete, out items3))
						{
							this.CrownListDeleteProc(job, items3);
						}
						if (job.IsCancel)
						{
							result = ProgressState.Cancel;
						}
						else if (MyConvert.ToInt(job.Tag, 0) > 0)
						{
							result = ProgressState.Warning;
						}
						else
						{
							result = ProgressState.Successed;
						}
					}
					else
					{
						result = ProgressState.Successed;
					}
				}
			}
			catch (Exception ex)
			{
				puTnbee9a9KWkFtmbF.rfeWg67BMn8jntMLi3.EditorLog.Error("处理搜狗皇冠推广计划异常", ex);
				result = ProgressState.Warning;
			}
			return result;
		}
	}
}
