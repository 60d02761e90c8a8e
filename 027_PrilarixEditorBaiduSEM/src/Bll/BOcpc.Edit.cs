/*
 * Edits the locally stored OCPC target packages of one account at a time: reading rows, adding a
 * package, deleting and restoring packages, setting one column on many rows, and editing bids.
 * Each write also keeps the row's Tag (1 for a locally added row, 2 when an untouched row is
 * edited) and a tag record in step, so the later save step knows what changed. The batch methods
 * split their id lists with ListSplitHelper by AppConfig.TaskCount and handle the groups with
 * Parallel.ForEach. Workers share their counters through Interlocked or a lock and check
 * Progress.IsCancel before and during work. Most paths end with SaveChangeFactory.SaveChange on
 * the account's index, and the static constructor must fill the column lists and lock objects
 * before any query runs.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Windows;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.SEM.Model;
using QuaveNor.Model;

namespace Prilarix.Editor.BaiduSEM.Bll
{
	public partial class BOcpc
	{
		/// <summary>
		/// Columns read from OcpcList left-joined with Ocpc; RestoreOcpc uses them to load a
		/// package's stored values for SaveChangeFactory.Revert.
		/// </summary>
		private static List<SqlColumn> projects;
		/// <summary>
		/// Editor-table counterpart of projects, filled in the static constructor.
		/// </summary>
		private static List<SqlColumn> HeaderProjects;
		/// <summary>
		/// The two FcTransTrace columns that GetTranTrace selects.
		/// </summary>
		private static List<SqlColumn> PrpjectsTrans;
		/// <summary>
		/// Lock object for DeleteOcpc's progress updates; the lock keeps the read, increment and
		/// write of the shared progress value from losing counts between parallel workers.
		/// </summary>
		private static string LockDelete;
		/// <summary>
		/// Lock object for RestoreOcpc's progress updates, used in the same way as LockDelete.
		/// </summary>
		private static string Lock;
		/// <summary>
		/// Lock object shared by EditPrice and EditDeepPrice for their progress updates.
		/// </summary>
		private static string LockField;
		/// <summary>
		/// Maps each decoded display key to the column it shows, across the editor, account and
		/// report-statistics tables.
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> DisplayColumn;
		/// <summary>
		/// Reads TransMode and TransType from FcTransTrace for the account; when dataids is given,
		/// only rows whose TransMode is in that list are read, and a null list reads every row. The
		/// reader is returned without being read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReader GetTranTrace(long accId, List<int> dataids = null)
		{
			DBIndex bBaiduDBIndex = DBKeyHelper.GetTableIndex(0, accId);
			Prilarix.Data.V3.Command command = Sem.FcTransTrace.Select(PrpjectsTrans.ToArray());
			if (dataids != null)
			{
				command.WhereBuilder = Sem.FcTransTrace.TransMode == dataids.ToArray();
			}
			return command.ExecuteDataReader(bBaiduDBIndex);
		}
		/// <summary>
		/// Returns the name of one plan as a string, looked up by plan id through GetBaiduDBIndex
		/// rather than the GetTableIndex lookup that most methods here use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetplanName(long accId, long planid)
		{
			DBIndex bBaiduDBIndex = DBKeyHelper.GetBaiduDBIndex(accId);
			Prilarix.Data.V3.Command command = Sem.PlanEditor.Select(Sem.PlanEditor.PlanName);
			command.WhereBuilder = Sem.PlanEditor.PlanId == planid;
			return MyConvert.ToString(command.ExecuteScalar(bBaiduDBIndex));
		}
		/// <summary>
		/// Returns the first editor row whose TargetPackageId equals aOcpcId. When the reader
		/// yields nothing, or Read returns null, the result is null, so callers must check
		/// HasValue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReaderItem? GetSelectedItem(long aAccId, long aOcpcId)
		{
			DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, aAccId);
			Prilarix.Data.V3.Command command = Sem.OcpcEditor.Select(new SqlColumn[0]);
			command.WhereBuilder = Sem.OcpcEditor.TargetPackageId == aOcpcId;
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(tableIndex).Read();
			List<DataReaderItem> items = enumerable?.ToList();
			if (items != null && items.Count > 0)
			{
				DataReaderItem value = items[0];
				return value;
			}
			return null;
		}
		/// <summary>
		/// Adds one new package. It checks for cancellation first, then writes the editor row, its
		/// list entry and an Add tag record together. It returns false on cancellation or on any
		/// exception, which is logged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Add(long acc, MOcpc aValue, Progress _aProgress)
		{
			try
			{
				if (_aProgress != null && _aProgress.IsCancel)
				{
					return false;
				}
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, acc);
				// A fresh local id for the package, drawn from the Plan id sequence.
				long addID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Plan);
				// Repeat holds the hash of the package name, so another row with the same name has
				// the same Repeat value.
				long repeat = BTag.GetMD5(aValue.TargetPackageName);
				Prilarix.Data.V3.Command command = Sem.OcpcEditor.Select(Sem.OcpcEditor.Repeat);
				command.WhereBuilder = Sem.OcpcEditor.Repeat == repeat;
				object obj = command.ExecuteScalar(tableIndex);
				// RepeatTag stays 0 for a unique name and becomes the marker 99911 when a row with
				// the same Repeat already exists; the same value is passed as text to the tag
				// record.
				int num = 0;
				if (obj != null)
				{
					num = 99911;
				}
				List<Prilarix.Data.V3.Command> list = new List<Prilarix.Data.V3.Command>();
				// The new row starts with Tag 1 and OcpcStage 1, and DataFlowData, Scope and
				// AssistTransTypes are stored as JSON.
				list.Add(Sem.OcpcEditor.Insert(Sem.OcpcEditor.TargetPackageId == addID, Sem.OcpcEditor.Tag == 1, Sem.OcpcEditor.TargetPackageName == aValue.TargetPackageName, Sem.OcpcEditor.DataFlowData == MyJson.SerializeObject(aValue.DataFlowData), Sem.OcpcEditor.EquipmentType == aValue.EquipmentType, Sem.OcpcEditor.Scope == MyJson.SerializeObject(aValue.Scope), Sem.OcpcEditor.OcpcBidType == aValue.OcpcBidType, Sem.OcpcEditor.OcpcBid == aValue.OcpcBid, Sem.OcpcEditor.AssistTransTypes == MyJson.SerializeObject(aValue.AssistTransTypes), Sem.OcpcEditor.OcpcStage == 1, Sem.OcpcEditor.DeepTransTypeMode == aValue.DeepTransTypeMode, Sem.OcpcEditor.Repeat == repeat, Sem.OcpcEditor.RepeatTag == (long)num));
				list.Add(BOcpcList.InsertCommand(addID, acc, aValue.TargetPackageName));
				list.Add(Sem.Tag.Insert(BTag.GetParameter(addID, 0L, 0L, ETagType.Add, ELocalMateriayType.oCPC, "", num.ToString())));
				// All three commands go to the database in a single ExecuteNonQuery call.
				Operation.ExecuteNonQuery(tableIndex, list.ToArray());
				return true;
			}
			catch (Exception ex)
			{
				LogHelper.LogManager.Error(ValidCommon.DecodeMsg(56190), ex);
				return false;
			}
		}
		/// <summary>
		/// Deletes packages and returns how many were handled. A row already tagged Delete counts
		/// at once. A locally added row (Add tag) is reverted and removed from the list and tag
		/// tables. Any other row is marked for deletion and gets a Delete tag record. Example: five
		/// ids with one Delete row, two Add rows and two others give 1 plus the two results from
		/// Tag_Revert and Tag_Updata, which is 5 when every call succeeds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int DeleteOcpc(long acc, List<long> list, Progress aProgress = null)
		{
			Progress _aProgress = aProgress;
			List<long> _list = list;
			int _Count = 0;
			try
			{
				if (_aProgress != null && _aProgress.IsCancel)
				{
					return 0;
				}
				DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);
				List<List<long>> _items = ListSplitHelper<long>.SplitByCount(_list, AppConfig.TaskCount);
				// A lock object for this call only, guarding the additions of batch results to
				// _Count.
				string _Lock = ValidCommon.DecodeMsg(59730);
				// Each worker reads the Tag of its own group of ids. An exception in one group is
				// logged and does not stop the other groups.
				Parallel.ForEach(_items, delegate(List<long> ids)
				{
					try
					{
						if (_aProgress != null && _aProgress.IsCancel)
						{
							return;
						}
						Prilarix.Data.V3.Command command = Sem.OcpcEditor.Select(Sem.OcpcEditor.Tag, Sem.OcpcEditor.TargetPackageId, Sem.OcpcEditor.LocalStatus, Sem.OcpcEditor.RepeatTag);
						command.WhereBuilder = Sem.OcpcEditor.TargetPackageId == ids.ToArray();
						DataReader dataReader2 = command.ExecuteDataReader(_Index);
						List<long> list8 = new List<long>();
						List<long> list9 = new List<long>();
						List<Parameters> list10 = new List<Parameters>();
						foreach (DataReaderItem e3 in dataReader2.Read())
						{
							if (_aProgress != null)
							{
								if (_aProgress.IsCancel)
								{
									return;
								}
								lock (BOcpc.LockDelete)
								{
									int condition = MyConvert.ToInt(_aProgress.Value, 0);
									Interlocked.Increment(ref condition);
									_aProgress.SetValue(condition);
								}
							}
							// The stored Tag decides which of the three cases the row falls into.
							ETagType eTagType = (ETagType)MyConvert.ToInt(e3[Sem.OcpcEditor.Tag], 0);
							if (eTagType == ETagType.Delete)
							{
								Interlocked.Increment(ref _Count);
							}
							else if (eTagType == ETagType.Add)
							{
								list8.Add((long)e3[Sem.OcpcEditor.TargetPackageId]);
							}
							else
							{
								list9.Add((long)e3[Sem.OcpcEditor.TargetPackageId]);
								list10.Add(SaveChangeFactory.GetParameter(e3, ETagType.Delete, (long)e3[Sem.OcpcEditor.TargetPackageId]));
							}
						}
						// Add rows were created locally, so they are reverted and their list
						// entries and oCPC tag records are deleted instead of being marked.
						if (list8 != null && list8.Count > 0)
						{
							int num6 = SaveChangeFactory.Tag_Revert(_Index, list8);
							lock (_Lock)
							{
								_Count += num6;
							}
							BOcpcList.Delete(_Index, list8);
							BTag.DeleteTag(_Index, list8, ELocalMateriayType.oCPC);
						}
						// Rows that are neither Add nor Delete are marked through Tag_Updata, and
						// their Delete tag records are inserted afterwards.
						if (list9 != null && list9.Count > 0)
						{
							int num7 = SaveChangeFactory.Tag_Updata(_Index, list9);
							lock (_Lock)
							{
								_Count += num7;
							}
							// Logs when Tag_Updata reports fewer rows than it was given; the tag
							// records are still inserted for the whole group.
							if (list9 != null && num7 < list9.Count)
							{
								LogHelper.LogManager.Error(ValidCommon.DecodeMsg(61060));
							}
							BTag.InsertTag(_Index, list10);
						}
					}
					catch (Exception ex)
					{
						LogHelper.LogManager.Error(ValidCommon.DecodeMsg(59742), ex);
					}
				});
				// After cancellation the method returns 0 and skips SaveChange, although writes
				// made by finished groups remain.
				if (_aProgress != null && _aProgress.IsCancel)
				{
					return 0;
				}
				SaveChangeFactory.SaveChange(_Index);
				return _Count;
			}
			catch (Exception ex)
			{
				LogHelper.LogManager.Error(ValidCommon.DecodeMsg(59742), ex);
				return _Count;
			}
		}
		/// <summary>
		/// Restores packages to their stored state and returns how many succeeded. A row with Tag 0
		/// has no local change and simply counts. A locally added row (Tag 1) is reverted and its
		/// list entry deleted. Any other tagged row is reverted from the joined OcpcList and Ocpc
		/// values. Every tagged row that is handled has its oCPC tag record deleted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int RestoreOcpc(long acc, List<long> list, Progress aProgress)
		{
			Progress _aProgress = aProgress;
			List<long> _list = list;
			if (_aProgress != null && _aProgress.IsCancel)
			{
				return 0;
			}
			int _SuccessCount = 0;
			DBIndex _Index = DBKeyHelper.GetTableIndex(0, acc);
			List<List<long>> _items = ListSplitHelper<long>.SplitByCount(_list, AppConfig.TaskCount);
			ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
			Parallel.ForEach(_items, delegate(List<long> ids)
			{
				if (_aProgress == null || !_aProgress.IsCancel)
				{
					Prilarix.Data.V3.Command command = Sem.OcpcEditor.Select(Sem.OcpcEditor.TargetPackageId, Sem.OcpcEditor.OcpcBid, Sem.OcpcEditor.OcpcDeepCpa, Sem.OcpcEditor.Tag);
					// The id filter is applied only when the input list has entries.
					if (_list != null && _list.Count > 0)
					{
						command.WhereBuilder = Sem.OcpcEditor.TargetPackageId == ids.ToArray();
					}
					command.GetSqlText(_Index);
					DataReader dataReader = command.ExecuteDataReader(_Index);
					// One join command is built for each group and reused for each row, with its
					// filter replaced before every read.
					Prilarix.Data.V3.Command command2 = Sem.OcpcList.Select(projects.ToArray());
					command2.LeftJoin(Sem.Ocpc, new ColumnPair(Sem.OcpcList.TargetPackageId, Sem.Ocpc.TargetPackageId));
					foreach (DataReaderItem item in dataReader.Read())
					{
						if (_aProgress != null)
						{
							if (_aProgress.IsCancel)
							{
								break;
							}
							lock (BOcpc.Lock)
							{
								int condition = MyConvert.ToInt(_aProgress.Value, 0);
								Interlocked.Increment(ref condition);
								_aProgress.SetValue(condition);
							}
						}
						if ((int)item[Sem.OcpcEditor.Tag] != 0)
						{
							// The parent id is the account id of this package. The collected ids
							// are not read again inside this method.
							_ParentIds.Add(acc);
							if ((int)item[Sem.OcpcEditor.Tag] == 1)
							{
								SaveChangeFactory.Tag_Revert(_Index, new List<long>
								{
									(long)item[Sem.OcpcEditor.TargetPackageId]
								});
								BOcpcList.Delete(_Index, new List<long>
								{
									(long)item[Sem.OcpcEditor.TargetPackageId]
								});
								Interlocked.Increment(ref _SuccessCount);
							}
							else
							{
								command2.WhereBuilder = Sem.Ocpc.TargetPackageId == (string)item[Sem.OcpcEditor.TargetPackageId];
								DataReader dataReader2 = command2.ExecuteDataReader(_Index);
								// With no reader for the stored values the row is skipped, so it
								// is not counted and its tag record is kept.
								if (dataReader2 == null)
								{
									continue;
								}
								// The row counts only when Revert reports at least one affected
								// row.
								if (SaveChangeFactory.Revert(_Index, dataReader2, (long)item[Sem.OcpcEditor.TargetPackageId]) > 0)
								{
									Interlocked.Increment(ref _SuccessCount);
								}
							}
							BTag.DeleteTag(_Index, new List<long>
							{
								(long)item[Sem.OcpcEditor.TargetPackageId]
							}, ELocalMateriayType.oCPC);
						}
						else
						{
							Interlocked.Increment(ref _SuccessCount);
						}
					}
				}
			});
			// SaveChange runs before the cancellation check here, so changes made before a cancel
			// are still saved, and the method then returns 0.
			SaveChangeFactory.SaveChange(_Index);
			if (_aProgress != null && _aProgress.IsCancel)
			{
				return 0;
			}
			return _SuccessCount;
		}
		/// <summary>
		/// Sets one column to one value on many rows and returns the number of rows handled. Rows
		/// whose current value already matches count without a write. Every other row gets a
		/// rebuilt LocalStatus, its tag record and an update, and each group's commands run as one
		/// batch. Any exception is logged and returns 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int UpdataEditor(long accId, List<long> aIds, Column aColumn, object aValue, Progress aProgress, ConcurrentDictionary<long, List<long>> aEditDic = null)
		{
			Progress _aProgress = aProgress;
			Column _aColumn = aColumn;
			object _aValue = aValue;
			try
			{
				if (_aProgress != null && _aProgress.IsCancel)
				{
					return 0;
				}
				// The same value goes to every row, so it is validated once and the result is
				// reused when building each row's LocalStatus.
				ValidResult _Valid = Prilarix.Editor.BaiduSEM.Valid.OCPCValid.ValidColumn(_aColumn, _aValue);
				DBIndex _Index = DBKeyHelper.GetBaiduDBIndex(accId);
				List<List<long>> _items = ListSplitHelper<long>.SplitByCount(aIds, AppConfig.TaskCount);
				int _SuccessCount = 0;
				Parallel.ForEach(_items, delegate(List<long> ids)
				{
					if (_aProgress == null || !_aProgress.IsCancel)
					{
						// Reads only the edited column plus id, LocalStatus and Tag, through
						// GetColumnCommand.
						DataReader dataReader = GetColumnCommand(_aColumn, ids).ExecuteDataReader(_Index);
						List<Prilarix.Data.V3.Command> list16 = new List<Prilarix.Data.V3.Command>();
						foreach (DataReaderItem item in dataReader.Read())
						{
							if (_aProgress != null && _aProgress.IsCancel)
							{
								return;
							}
							object value = item[_aColumn];
							// When the current or the new value is null the match check is skipped
							// and the row is always written.
							if (value != null && _aValue != null && BTag.CheckPara(_aColumn, value, _aValue))
							{
								Interlocked.Increment(ref _SuccessCount);
								continue;
							}
							List<LocalStatusModel> list17 = MyJson.Deserialize<List<LocalStatusModel>>((string)item[Sem.OcpcEditor.LocalStatus]);
							string localStatus = BOcpc.SetLocalStatus(_Valid, list17, _aColumn.Name);
							// A row that is still untouched (Tag 0) becomes 2, and a row that
							// already has a tag keeps it, so an added row stays an Add.
							bool flag = BOcpc.CheckTag(_Index, item);
							int num4 = (int)item[Sem.OcpcEditor.Tag];
							if (!flag)
							{
								num4 = 2;
							}
							list16.Add(BTag.TagCommand(SaveChangeFactory.GetTag((long)item[Sem.OcpcEditor.TargetPackageId], (ETagType)num4, localStatus, 0L)));
							list16.Add(Sem.OcpcEditor.Update(BOcpc.GetParameter(_aColumn, _aValue, num4, localStatus), Sem.OcpcEditor.TargetPackageId == (string)item[Sem.OcpcEditor.TargetPackageId]));
						}
						if (list16.Count > 0)
						{
							Operation.ExecuteNonQuery(_Index, list16.ToArray());
							// Each updated row adds two commands: its tag and its update.
							Interlocked.Add(ref _SuccessCount, list16.Count / 2);
						}
					}
				});
				// Only a change to TargetPackageName ends with SaveChange.
				if (_aColumn.Name.Equals(Sem.OcpcEditor.TargetPackageName.Name))
				{
					SaveChangeFactory.SaveChange(_Index);
				}
				return _SuccessCount;
			}
			catch (Exception ex)
			{
				LogHelper.LogManager.Error(ValidCommon.DecodeMsg(56230), ex);
				return 0;
			}
		}
		/// <summary>
		/// Edits the bid column of one package given by the id in list. For GradientDecline the row
		/// always gets the step value for position n out of length. For other types the new price
		/// comes from the item's conversion and is written only if it differs from the current
		/// value. A written row is saved at once with its tag record, and the method then calls
		/// SaveChange. Exceptions are logged and not rethrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EditPrice(Progress aProgress, long acc, long list, MEditPriceItem itemPrice, Column aColumn, int n, int length)
		{
			Progress _aProgress = aProgress;
			MEditPriceItem _itemPrice = itemPrice;
			Column _aColumn = aColumn;
			try
			{
				if (_aProgress != null && _aProgress.IsCancel)
				{
					return;
				}
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, acc);
				Prilarix.Data.V3.Command command = Sem.OcpcEditor.Select(Sem.OcpcEditor.Tag, Sem.OcpcEditor.OcpcBid, Sem.OcpcEditor.OcpcDeepCpa, Sem.OcpcEditor.TargetPackageId, Sem.OcpcEditor.OcpcBidType);
				List<long> ocpcTarrgIds = new List<long>();
				if (_aProgress != null && _aProgress.IsCancel)
				{
					return;
				}
				command.WhereBuilder = Sem.OcpcEditor.TargetPackageId == list;
				foreach (DataReaderItem item in command.ExecuteDataReader(tableIndex).Read())
				{
					if (_aProgress != null)
					{
						if (_aProgress.IsCancel)
						{
							return;
						}
						lock (BOcpc.LockField)
						{
							int condition = MyConvert.ToInt(_aProgress.Value, 0);
							Interlocked.Increment(ref condition);
							_aProgress.SetValue(condition);
						}
					}
					ParameterArray parameterArray = new ParameterArray();
					string text = (string)item[Sem.OcpcEditor.LocalStatus];
					bool flag = false;
					// GradientDecline uses the overload that takes a position, and that overload
					// never reports "unchanged".
					if (_itemPrice.Type == EEditPriceType.GradientDecline)
					{
						EditPriceValue(item, _itemPrice, text, ref parameterArray, length, _aColumn, n);
						flag = true;
					}
					else
					{
						flag = EditPriceValue(item, _itemPrice, text, ref parameterArray, ocpcTarrgIds.Count, _aColumn);
					}
					if (flag)
					{
						// An untouched row is marked as updated (2) in the same write as the new
						// price.
						if ((int)item[Sem.OcpcEditor.Tag] == 0)
						{
							parameterArray.Add(Sem.OcpcEditor.Tag, 2, false);
						}
						SaveChangeFactory.SaveChange(tableIndex, Sem.OcpcEditor.TargetPackageId == (string)item[Sem.OcpcEditor.TargetPackageId], parameterArray);
						// CheckTag looks at the Tag read before this write, so a row that was at 0
						// gets an Update tag record and any other row keeps its existing tag type.
						bool num = CheckTag(tableIndex, item);
						string localStatus = GetLocalStatus(text, parameterArray);
						if (!num)
						{
							BTag.InsertTag(tableIndex, SaveChangeFactory.GetTag((long)item[Sem.OcpcEditor.TargetPackageId], ETagType.Update, localStatus, (long)item[Sem.OcpcEditor.RepeatTag]));
						}
						else
						{
							BTag.InsertTag(tableIndex, SaveChangeFactory.GetTag((long)item[Sem.OcpcEditor.TargetPackageId], (ETagType)(int)item[Sem.OcpcEditor.Tag], localStatus, (long)item[Sem.OcpcEditor.RepeatTag]));
						}
					}
				}
				SaveChangeFactory.SaveChange(tableIndex);
			}
			catch (Exception ex)
			{
				LogHelper.LogManager.Error(ValidCommon.DecodeMsg(56502), ex);
			}
		}
		/// <summary>
		/// Same bid edit as EditPrice, for a list of packages. A first pass over the rows counts
		/// those with OcpcBidType 1, and that count is the gradient length. The second pass applies
		/// the price to each row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EditDeepPrice(Progress aProgress, long acc, List<long> list, MEditPriceItem itemPrice, Column aColumn)
		{
			Progress _aProgress = aProgress;
			MEditPriceItem _itemPrice = itemPrice;
			Column _aColumn = aColumn;
			try
			{
				if (_aProgress != null && _aProgress.IsCancel)
				{
					return;
				}
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, acc);
				List<long> _items = list;
				ListSplitHelper<long>.SplitByCount(_items, AppConfig.TaskCount);
				Prilarix.Data.V3.Command command = Sem.OcpcEditor.Select(Sem.OcpcEditor.Tag, Sem.OcpcEditor.OcpcBid, Sem.OcpcEditor.OcpcDeepCpa, Sem.OcpcEditor.TargetPackageId, Sem.OcpcEditor.OcpcBidType);
				List<long> ocpcTarrgIds = new List<long>();
				List<long> _item = _items;
				if (_aProgress != null && _aProgress.IsCancel)
				{
					return;
				}
				command.WhereBuilder = Sem.OcpcEditor.TargetPackageId == _item.ToArray();
				DataReader dataReader = command.ExecuteDataReader(tableIndex);
				// Collects the ids whose OcpcBidType is 1; only their count is used below.
				foreach (DataReaderItem item2 in dataReader.Read())
				{
					if ((int)item2[Sem.OcpcEditor.OcpcBidType] == 1)
					{
						ocpcTarrgIds.Add((long)item2[Sem.OcpcEditor.TargetPackageId]);
					}
				}
				_ = dataReader[Sem.OcpcEditor.OcpcBidType];
				foreach (DataReaderItem item3 in dataReader.Read())
				{
					if (_aProgress != null)
					{
						if (_aProgress.IsCancel)
						{
							return;
						}
						lock (BOcpc.LockField)
						{
							int condition = MyConvert.ToInt(_aProgress.Value, 0);
							Interlocked.Increment(ref condition);
							_aProgress.SetValue(condition);
						}
					}
                    ParameterArray value = new ParameterArray();
                    string value2 = (string)item3[Sem.OcpcEditor.LocalStatus];
					bool flag = false;
					if (_itemPrice.Type == EEditPriceType.GradientDecline)
					{
						// The row's gradient position is the current progress value, read just
						// after this row's increment.
						EditPriceValue(item3, _itemPrice, value2, ref value, ocpcTarrgIds.Count, _aColumn, MyConvert.ToInt(_aProgress.Value, 0));
						flag = true;
					}
					else
					{
						flag = EditPriceValue(item3, _itemPrice, value2, ref value, ocpcTarrgIds.Count, _aColumn);
					}
					if (flag)
					{
						if ((int)item3[Sem.OcpcEditor.Tag] == 0)
						{
							value.Add(Sem.OcpcEditor.Tag, 2, false);
						}
						SaveChangeFactory.SaveChange(tableIndex, Sem.OcpcEditor.TargetPackageId == (string)item3[Sem.OcpcEditor.TargetPackageId], value);
						string localStatus = GetLocalStatus(value2, value);
						if (!CheckTag(tableIndex, item3))
						{
							BTag.InsertTag(tableIndex, SaveChangeFactory.GetTag((long)item3[Sem.OcpcEditor.TargetPackageId], ETagType.Update, localStatus, (long)item3[Sem.OcpcEditor.RepeatTag]));
						}
						else
						{
							BTag.InsertTag(tableIndex, SaveChangeFactory.GetTag((long)item3[Sem.OcpcEditor.TargetPackageId], (ETagType)(int)item3[Sem.OcpcEditor.Tag], localStatus, (long)item3[Sem.OcpcEditor.RepeatTag]));
						}
					}
				}
				SaveChangeFactory.SaveChange(tableIndex);
			}
			catch (Exception ex)
			{
				LogHelper.LogManager.Error(ValidCommon.DecodeMsg(56502), ex);
			}
		}
		/// <summary>
		/// Computes a converted price for the row. It returns false, with nothing added to array,
		/// when the result equals the current value or an exception occurs. Otherwise it adds the
		/// new value and a LocalStatus rebuilt from validating it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool EditPriceValue(DataReaderItem aItem, MEditPriceItem itemPrice, string aLocalStatus, ref ParameterArray array, int length, Column aColumn)
		{
			try
			{
				double aValue = (double)aItem[aColumn];
				double aResult = 0.0;
				if (itemPrice.Type == EEditPriceType.GradientDecline)
				{
					aResult = (itemPrice.MaxValue - itemPrice.Value) / (length - 1);
				}
				// GetConvertPrice gives the result written below.
				aResult = itemPrice.GetConvertPrice(aValue);
				// A negative price is clamped to 0; for example a conversion of -0.5 is stored as
				// 0.0.
				if (aResult < 0.0)
				{
					aResult = 0.0;
				}
				if (aValue == aResult)
				{
					return false;
				}
				List<LocalStatusModel> listLocaStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
				aLocalStatus = ValidCommon.GetLocalStatus(Prilarix.Editor.BaiduSEM.Valid.OCPCValid.ValidColumn(aColumn, aResult), listLocaStatus, aColumn.Name);
				array.Add(aColumn, aResult, false);
				array.Add(Sem.OcpcEditor.LocalStatus, aLocalStatus, false);
				return true;
			}
			catch (Exception ex)
			{
				LogHelper.LogManager.Error(ValidCommon.DecodeMsg(56534), ex);
				return false;
			}
		}
		/// <summary>
		/// Gradient price: step = (MaxValue - Value) / (length - 1), or Value itself when length is
		/// 1, and the result is Value + number * step. Example: Value 1.0, MaxValue 2.0 and length
		/// 5 give step 0.25, so positions 0, 2 and 4 give 1.0, 1.5 and 2.0. With length 1, position
		/// 1 gives twice Value. The result is neither clamped nor compared with the current value,
		/// and a failure is only logged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void EditPriceValue(DataReaderItem aItem, MEditPriceItem itemPrice, string aLocalStatus, ref ParameterArray array, int length, Column aColumn, int number)
		{
			try
			{
				double num = (double)aItem[aColumn];
				double num2 = itemPrice.Value;
				double num3 = 0.0;
				num3 = ((length != 1) ? ((itemPrice.MaxValue - itemPrice.Value) / (length - 1)) : itemPrice.Value);
				num2 += number * num3;
				List<LocalStatusModel> listLocaStatus = MyJson.Deserialize<List<LocalStatusModel>>(aLocalStatus);
				aLocalStatus = ValidCommon.GetLocalStatus(Prilarix.Editor.BaiduSEM.Valid.OCPCValid.ValidColumn(aColumn, num2), listLocaStatus, aColumn.Name);
				array.Add(aColumn, num2, false);
				array.Add(Sem.OcpcEditor.LocalStatus, aLocalStatus, false);
			}
			catch (Exception ex)
			{
				LogHelper.LogManager.Error(ValidCommon.DecodeMsg(56534), ex);
			}
		}
		/// <summary>
		/// Rebuilds the LocalStatus JSON for one column. A validation result replaces that column's
		/// entry with its error code, and a null result removes the entry. Example: entries for A
		/// and B with column A and no error leave only B. An empty or null list returns an empty
		/// string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string SetLocalStatus(ValidResult result, List<LocalStatusModel> localStatus, string fieldStatus)
		{
            string ValidColumn = fieldStatus;
			if (result != null)
			{
				if (localStatus == null)
				{
					localStatus = new List<LocalStatusModel>();
				}
				else
				{
					localStatus.RemoveAll((LocalStatusModel l) => l.ColumnName == ValidColumn);
				}
				localStatus.Add(new LocalStatusModel
				{
					ColumnName = ValidColumn,
					ErrorCode = result.ErrorCode
				});
			}
			else if (localStatus != null)
			{
				localStatus.RemoveAll((LocalStatusModel l) => l.ColumnName == ValidColumn);
			}
			if (localStatus != null && localStatus.Count != 0)
			{
				return MyJson.SerializeObject(localStatus);
			}
			return "";
		}
		/// <summary>
		/// Takes LocalStatus from the pending parameters if one is there, otherwise from the row's
		/// text. Either of two decoded marker strings, or null, becomes an empty string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetLocalStatus(string item, ParameterArray array)
		{
			string result = item;
			Prilarix.Data.V3.Parameter parameter = array.ToArray().Find(e => e.Column.Name.Equals(Sem.OcpcEditor.LocalStatus.Name));
			if (parameter != null)
			{
				// The parameter value is held in quoted form, so the surrounding single quotes are
				// trimmed off.
				result = parameter.Values[0].ToString().Trim('\'');
			}
			if (result == null || result.Equals(ValidCommon.DecodeMsg(56562)) || result.Equals(ValidCommon.DecodeMsg(56574)))
			{
				result = string.Empty;
			}
			return result;
		}
		/// <summary>
		/// True when the row has any non-zero Tag, meaning it already carries a local change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool CheckTag(DBIndex aIndex, DataReaderItem aItem)
		{
			if ((int)aItem[Sem.OcpcEditor.Tag] != 0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Groups package ids by account. For each account key it reads the editor rows with those
		/// ids and adds every returned id under that key, whatever its bid type. An account whose
		/// ids match no rows does not appear in the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Dictionary<long, List<long>> getOcpcEditorId(Dictionary<long, List<long>> _Dic)
		{
			Dictionary<long, List<long>> dictionary = new Dictionary<long, List<long>>();
			foreach (KeyValuePair<long, List<long>> item in _Dic)
			{
				List<long> list = new List<long>();
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, item.Key);
				foreach (long item2 in item.Value)
				{
					list.Add(item2);
				}
				Prilarix.Data.V3.Command command = Sem.OcpcEditor.Select();
				command.WhereBuilder = Sem.OcpcEditor.TargetPackageId == list.ToArray();
				foreach (DataReaderItem item3 in command.ExecuteDataReader(tableIndex).Read())
				{
					if ((int)item3[Sem.OcpcEditor.OcpcBidType] == 1)
					{
						if (!dictionary.ContainsKey(item.Key))
						{
							dictionary[item.Key] = new List<long>();
						}
						dictionary[item.Key].Add((long)item3[Sem.OcpcEditor.TargetPackageId]);
					}
					else
					{
						if (!dictionary.ContainsKey(item.Key))
						{
							dictionary[item.Key] = new List<long>();
						}
						dictionary[item.Key].Add((long)item3[Sem.OcpcEditor.TargetPackageId]);
					}
				}
			}
			return dictionary;
		}
		/// <summary>
		/// Builds the update for one edited column: the column's own values from SetParameter, then
		/// Tag and LocalStatus.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Prilarix.Data.V3.Parameters GetParameter(Column name, object values, int Tag, string LocalStatus = null)
		{
			ParameterArray parameterArray = new ParameterArray();
			SetParameter(name, values, parameterArray);
			parameterArray.Add(Sem.OcpcEditor.Tag, Tag, false);
			parameterArray.Add(Sem.OcpcEditor.LocalStatus, LocalStatus, false);
			return parameterArray;
		}
		/// <summary>
		/// Adds the values for one edited column, chosen by comparing its lower-cased name with
		/// decoded keys. A name that matches no branch adds nothing, so the update only sets Tag
		/// and LocalStatus.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SetParameter(Column e, object i, ParameterArray n)
		{
			string text = e.Name.ToLower();
			// The key that DisplayColumn maps to TargetPackageName: the new name also refreshes
			// Repeat with its hash, matching the duplicate check in Add.
			if (text == ValidCommon.DecodeMsg(3012))
			{
				string value3 = i.ToString();
				n.Add(e, value3, true);
				n.Add(Sem.OcpcEditor.Repeat, BTag.GetMD5(value3), false);
			}
			else if (text == ValidCommon.DecodeMsg(59766))
			{
				int num = MyConvert.ToInt(i);
				n.Add(e, num, true);
				n.Add(Sem.OcpcEditor.Scope, "", true);
			}
			else if (text == ValidCommon.DecodeMsg(59796))
			{
				if (i == null)
				{
					return;
				}
				List<TargetPackageBindInfo> list = new List<TargetPackageBindInfo>();
				foreach (Prilarix.Common.KeyValueItem item in i as List<Prilarix.Common.KeyValueItem>)
				{
					TargetPackageBindInfo targetPackageBindInfo = new TargetPackageBindInfo();
					targetPackageBindInfo.Level = 2;
					targetPackageBindInfo.LevelId = MyConvert.ToLong(item.Key);
					list.Add(targetPackageBindInfo);
				}
				string value = MyJson.SerializeObject(list);
				n.Add(e, value, true);
			}
			else if (text == ValidCommon.DecodeMsg(2994))
			{
				double num2 = MyConvert.ToDouble(i, 0.0);
				n.Add(e, num2, true);
			}
			else if (text == ValidCommon.DecodeMsg(59810))
			{
				int num3 = MyConvert.ToInt(i);
				n.Add(e, num3, true);
				if (num3 == 2)
				{
					n.Add(Sem.OcpcEditor.OcpcBid, (string)new Prilarix.Data.V3.Value(null), false);
					n.Add(Sem.OcpcEditor.DeepTransTypeMode, (string)new Prilarix.Data.V3.Value(null), false);
					n.Add(Sem.OcpcEditor.AssistTransTypes, new List<int>(), true);
				}
				else
				{
					n.Add(Sem.OcpcEditor.DeepTransTypeMode, 0, true);
				}
			}
			else if (text == ValidCommon.DecodeMsg(59836))
			{
				int num4 = MyConvert.ToInt(i);
				n.Add(e, num4, true);
			}
			else if (text == ValidCommon.DecodeMsg(59874) || text == ValidCommon.DecodeMsg(59910))
			{
				string value2 = MyJson.SerializeObject(i);
				n.Add(e, value2, true);
			}
		}
		/// <summary>
		/// Selects the edited column plus the id, LocalStatus and Tag that UpdataEditor needs. A
		/// null or empty id list adds no filter, so every row is read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Prilarix.Data.V3.Command GetColumnCommand(Column aColumn, List<long> list)
		{
			List<SqlColumn> list2 = new List<SqlColumn>();
			list2.Add(aColumn);
			list2.Add(Sem.OcpcEditor.TargetPackageId);
			list2.Add(Sem.OcpcEditor.LocalStatus);
			list2.Add(Sem.OcpcEditor.Tag);
			Prilarix.Data.V3.Command command = Sem.OcpcEditor.Select(list2.ToArray());
			if (list != null && list.Count > 0)
			{
				command.WhereBuilder = Sem.OcpcEditor.TargetPackageId == list.ToArray();
			}
			return command;
		}
		/// <summary>
		/// Fills the column lists, lock objects and display map before any member of the class is
		/// used.
		/// </summary>
		static BOcpc()
		{
			projects = new List<SqlColumn>
			{
				Sem.Ocpc.TargetPackageId,
				Sem.Ocpc.OcpcBid,
				Sem.Ocpc.OcpcDeepCpa,
				Sem.OcpcList.TargetPackageName,
                Sem.Ocpc.TransType,
				Sem.Ocpc.Scope,
				Sem.Ocpc.Repeat,
				Sem.Ocpc.OcpcStage,
				Sem.Ocpc.OcpcDeepCpa,
				Sem.Ocpc.OcpcBidType,
				Sem.Ocpc.EquipmentType,
				Sem.Ocpc.EcpcMinBidRatio,
				Sem.Ocpc.EcpcMaxBidRatio,
				Sem.Ocpc.DeepTypeStat,
				Sem.Ocpc.DataFlowData,
				Sem.Ocpc.DataFlow,
				Sem.Ocpc.Astat,
				Sem.Ocpc.AssistTransTypes,
				Sem.Ocpc.AdoptNoThreshold,
				Sem.Ocpc.DeepTransTypeMode
			};
			HeaderProjects = new List<SqlColumn>
			{
				Sem.OcpcEditor.TargetPackageId,
				Sem.OcpcEditor.OcpcBid,
				Sem.OcpcEditor.OcpcDeepCpa,
				Sem.OcpcEditor.TargetPackageName,
                Sem.OcpcEditor.TransType,
				Sem.OcpcEditor.Tag,
				Sem.OcpcEditor.Scope,
				Sem.OcpcEditor.Repeat,
				Sem.OcpcEditor.OcpcStage,
				Sem.OcpcEditor.OcpcDeepCpa,
				Sem.OcpcEditor.OcpcBidType,
				Sem.OcpcEditor.LocalStatus,
				Sem.OcpcEditor.EquipmentType,
				Sem.OcpcEditor.EcpcMinBidRatio,
				Sem.OcpcEditor.EcpcMaxBidRatio,
				Sem.OcpcEditor.DeepTypeStat,
				Sem.OcpcEditor.DataFlowData,
				Sem.OcpcEditor.DataFlow,
				Sem.OcpcEditor.Astat,
				Sem.OcpcEditor.AssistTransTypes,
				Sem.OcpcEditor.AdoptNoThreshold,
				Sem.OcpcEditor.DeepTransTypeMode
			};
			PrpjectsTrans = new List<SqlColumn>
			{
				Sem.FcTransTrace.TransMode,
				Sem.FcTransTrace.TransType
			};
			// The three lock objects are strings built from decoded messages.
			LockDelete = ValidCommon.DecodeMsg(59742);
			Lock = ValidCommon.DecodeMsg(59938);
			LockField = ValidCommon.DecodeMsg(59074);
			// Keys must be distinct: the collection initializer calls Add, which throws on a
			// duplicate key and makes type initialization fail.
			DisplayColumn = new Dictionary<string, SqlColumn>
			{
				{
					ValidCommon.DecodeMsg(57068),
					Sem.OcpcEditor.RepeatTag
				},
				{
					ValidCommon.DecodeMsg(8670),
					Sem.OcpcEditor.LocalStatus
				},
				{
					ValidCommon.DecodeMsg(57090),
					Sem.OcpcEditor.Tag
				},
				{
					ValidCommon.DecodeMsg(43778),
					Sem.Account.AccountId
				},
				{
					ValidCommon.DecodeMsg(43800),
					Sem.Account.AccountName
				},
				{
					ValidCommon.DecodeMsg(59964),
					Sem.OcpcEditor.PackageStatus
				},
				{
					ValidCommon.DecodeMsg(3012),
					Sem.OcpcEditor.TargetPackageName
				},
				{
					ValidCommon.DecodeMsg(59994),
					Sem.OcpcEditor.OcpcStage
				},
				{
					ValidCommon.DecodeMsg(60016),
					Sem.OcpcEditor.Astat
				},
				{
					ValidCommon.DecodeMsg(59810),
					Sem.OcpcEditor.OcpcBidType
				},
				{
					ValidCommon.DecodeMsg(2994),
					Sem.OcpcEditor.OcpcBid
				},
				{
					ValidCommon.DecodeMsg(60030),
					Sem.OcpcEditor.DeepTypeStat
				},
				{
					ValidCommon.DecodeMsg(60058),
					Sem.OcpcEditor.OcpcDeepCpa
				},
				{
					ValidCommon.DecodeMsg(60084),
					Sem.OcpcEditor.EcpcMaxBidRatio
				},
				{
					ValidCommon.DecodeMsg(60118),
					Sem.OcpcEditor.EcpcMinBidRatio
				},
				{
					ValidCommon.DecodeMsg(59910),
					Sem.OcpcEditor.DataFlowData
				},
				{
					ValidCommon.DecodeMsg(60152),
                    Sem.OcpcEditor.TransType
				},
				{
					ValidCommon.DecodeMsg(59796),
					Sem.OcpcEditor.Scope
				},
				{
					ValidCommon.DecodeMsg(59766),
					Sem.OcpcEditor.EquipmentType
				},
				{
					ValidCommon.DecodeMsg(60174),
					Sem.OcpcEditor.TargetPackageId
				},
				{
					ValidCommon.DecodeMsg(43870),
					Sem.OcpcReportStatis.Display
				},
				{
					ValidCommon.DecodeMsg(43888),
					Sem.OcpcReportStatis.Click
				},
				{
					ValidCommon.DecodeMsg(43902),
					Sem.OcpcReportStatis.Cost
				},
				{
					ValidCommon.DecodeMsg(43924),
					Sem.OcpcReportStatis.CPC
				}
			};
		}
	}
}
