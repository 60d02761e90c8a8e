/*
 * Processes one batch of component IDs against the component-phone editor table. One worker
 * rewrites each row's binding level and binding IDs and queues a tag command for it. Another
 * worker sorts rows by editor tag: it counts some, deletes some from the phone table and component
 * list, and restores the rest from the phone table. Both workers check the shared progress object
 * for cancellation before and during their row loop, and both add to the success count. Unless
 * cancelled, the delete worker then clears the tags for the whole batch.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.LanmeNia.Model;
using Prilarix.HuiChuan.Common;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
using ELocalMateriayType = Prilarix.HuiChuan.Model.ELocalMateriayType;


namespace Prilarix.HuiChuan.Bll
{
	using LanmeNia = Prilarix.Data.V3.HuiChuan;

	public partial class BComponentPhone
	{
		#region 批量更新 异步线程
		private sealed partial class BindContext
		{
			/// <summary>
			/// Every command is only collected while the reader is read, so a cancel inside the
			/// loop returns before anything is written for this batch.
			/// </summary>
			internal void UpdateBindings(List<long> ids)
			{
				#region 批量执行
				if (aProgress != null)
				{
					if (aProgress.IsCancel)
					{
						return;
					}
				}
				DataReader _DataReader = BuildEditorQuery(ids, new Column[] { LanmeNia.ComponentPhoneEditor.ComponentBindings, LanmeNia.ComponentPhoneEditor.ComponentLevel })
					.ExecuteDataReader(_Index);
				List<Command> _CmdList = new List<Command>();
				List<Command> _TagCmds = new List<Command>();
				foreach (DataReaderItem item in _DataReader.Read())
				{
					if (aProgress != null)
					{
						if (aProgress.IsCancel)
						{
							return;
						}
					}
					object t_oLevel = item[LanmeNia.ComponentPhoneEditor.ComponentLevel];
					// A row is skipped only when both its level equals aBindLevel and its bindings
					// equal aBindIDs; if either differs, both values are rewritten.
					if (BTag.CheckValue(LanmeNia.ComponentPhoneEditor.ComponentLevel, t_oLevel, (int)aBindLevel))
					{
						object t_oBindIDs = item[LanmeNia.ComponentPhoneEditor.ComponentBindings];
						if (BTag.CheckValue(LanmeNia.ComponentPhoneEditor.ComponentBindings, t_oBindIDs, aBindIDs))
						{
							continue;//过关，不需要修改
						}
					}
					ParameterArray _Prams = new ParameterArray();
					BTag.GetParameter(LanmeNia.ComponentPhoneEditor.ComponentLevel, (int)aBindLevel, ref _Prams, true);
					BTag.GetParameter(LanmeNia.ComponentPhoneEditor.ComponentBindings, aBindIDs, ref _Prams, true);
					// An editor tag of 0 becomes 2 in the same update, and any other tag keeps its
					// value.
					if ((int)item[LanmeNia.ComponentPhoneEditor.EditorTag] == 0)
					{
						_Prams.Add(LanmeNia.ComponentPhoneEditor.EditorTag, 2);
					}
					_CmdList.Add(LanmeNia.ComponentPhoneEditor.Update(_Prams, LanmeNia.ComponentPhoneEditor.ComponentID == (string)item[LanmeNia.ComponentPhoneEditor.ComponentID]));
					// IsEditorTagZero decides the tag command: true inserts a new Update tag with
					// the row's local status as its version, false updates the existing tag and
					// passes the row's current editor tag.
					bool IsEdit = IsEditorTagZero(_Index, item);

					string ver = (string)item[LanmeNia.ComponentPhoneEditor.LocalStatus];

					if (IsEdit)
					{
						_TagCmds.Add(BTag.InsertTagCommand((long)item[LanmeNia.ComponentPhoneEditor.ComponentID], 0, 0, ETagType.Update, ELocalMateriayType.ComponentPhone, ver));
					}
					else
					{
						_TagCmds.Add(BTag.UpdateTagCommand((long)item[LanmeNia.ComponentPhoneEditor.ComponentID], ELocalMateriayType.ComponentPhone,
						(int)item[LanmeNia.ComponentPhoneEditor.EditorTag], ver, 0));
					}
				}
				if (_CmdList.Count > 0)
				{
					// Only the rows reported by the update commands count as successes; the result
					// of the tag commands is not added.
					int t_iCount = Operation.ExecuteNonQuery(_Index, _CmdList.ToArray());
					lock (editKeyName)
					{
						_SuccessCount += t_iCount;
					}
				}
				if (_TagCmds.Count > 0)
				{
					Operation.ExecuteNonQuery(_Index, _TagCmds.ToArray());
				}
				lock (editKeyName)
				{
					// Progress advances by the whole batch, including skipped and unchanged rows;
					// aProgress is skipped when null, as above.
					if (aProgress != null)
					{
						int t_iValue = MyConvert.ToInt(aProgress.Value, 0);
						t_iValue += ids.Count;
						aProgress.SetValue(t_iValue);
					}
				}
				#endregion
			}
		}
		#endregion

		private sealed class ColumnFilter2
		{
			public string ValidColumn;

			/// <summary>
			/// Both methods compare ColumnName with ValidColumn by string equality, so a null
			/// ValidColumn matches only models whose name is also null.
			/// </summary>
			internal bool MatchesValidColumn(LocalStatusModel e)
			{
				return e.ColumnName == ValidColumn;
			}

			internal bool HasValidColumn(LocalStatusModel e)
			{
				return e.ColumnName == ValidColumn;
			}
		}

		#region 批量删除 异步线程
		private sealed class DeleteBatch2
		{
			public Progress aProgress;
			public int _SuccessCount;
			public DBIndex _Index;

			internal void DeleteComponents(List<long> ids)
			{
				#region 批量执行
				if (aProgress != null)
				{
					if (aProgress.IsCancel)
					{
						return;
					}
				}
				Command _Cmd = LanmeNia.ComponentPhoneEditor.Select(LanmeNia.ComponentPhoneEditor.ComponentID, LanmeNia.ComponentPhoneEditor.EditorTag);
				// With a null or empty list the select has no filter and reads every editor row,
				// while the tag clearing below still receives the list as given.
				if (ids != null && ids.Count > 0)
				{
					_Cmd.WhereBuilder = LanmeNia.ComponentPhoneEditor.ComponentID == ids.ToArray();
				}
				DataReader _DataReader = _Cmd.ExecuteDataReader(_Index);
				// The list-to-phone left join is built once here and runs only if some rows need
				// restoring, with its filter set then.
				Command t_Cmd = LanmeNia.ComponentList.Select(extraColumns.ToArray());
				t_Cmd.LeftJoin(LanmeNia.ComponentPhone, new ColumnPair[] { new ColumnPair(LanmeNia.ComponentList.ComponentId, LanmeNia.ComponentPhone.ComponentID) });
				List<long> t_MainDelIDs = new List<long>();
				List<long> t_EditorDelIDs = new List<long>();
				foreach (DataReaderItem item in _DataReader.Read())
				{
					if (aProgress != null)
					{
						if (aProgress.IsCancel)
						{
							return;
						}
					}
					// Tag 0 counts as a success with no change, tag 1 marks the row for deletion,
					// and any other value marks it to be restored from the phone table.
					if ((int)item[LanmeNia.ComponentPhoneEditor.EditorTag] == 0)
					{
						Interlocked.Increment(ref _SuccessCount);
					}
					else if ((int)item[LanmeNia.ComponentPhoneEditor.EditorTag] == 1)
					{
						t_MainDelIDs.Add((long)item[LanmeNia.ComponentPhoneEditor.ComponentID]);
					}
					else
					{
						t_EditorDelIDs.Add((long)item[LanmeNia.ComponentPhoneEditor.ComponentID]);
					}
				}
				if (t_MainDelIDs.Count > 0)
				{
					int t_iCount = ParameterBuilder.PhoneComponentQueries.DeleteByIds(_Index, t_MainDelIDs);
					// A delete that removes nothing is only logged; the component list delete
					// below still runs for the same IDs.
					if (t_iCount <= 0)
					{
						AppLogger.Logger.Error("BComponentPhone" + Lang.Info108368);
					}
					BComponentList.Delete(_Index, t_MainDelIDs);
					_SuccessCount += t_iCount;
				}
				int t_NowCount = 0;
				if (t_EditorDelIDs.Count > 0)
				{
					t_Cmd.WhereBuilder = LanmeNia.ComponentPhone.ComponentID == t_EditorDelIDs.ToArray();
					DataReader t_DataReader2 = t_Cmd.ExecuteDataReader(_Index);
					List<Command> t_Cmds = new List<Command>();
					foreach (DataReaderItem item in t_DataReader2.Read())
					{
						// Rows for which no update command is built are dropped and add nothing to
						// the count.
						Command t_Command = ParameterBuilder.PhoneComponentQueries.CreateUpdateFromPhone(item, (long)item[LanmeNia.ComponentPhone.ComponentID]);
						if (t_Command != null)
						{
							t_Cmds.Add(t_Command);
						}
					}
					if (t_Cmds.Count > 0)
					{
						t_NowCount = Operation.ExecuteNonQuery(_Index, t_Cmds.ToArray());
						_SuccessCount += t_NowCount;
					}
					// Progress moves only when some rows took the restore path, and it grows by
					// the running success count rather than by the batch size.
					lock (saveKeyName)
					{
						if (aProgress != null)
						{
							int t_iValue = MyConvert.ToInt(aProgress.Value, 0);
							t_iValue += _SuccessCount;
							aProgress.SetValue(t_iValue);
						}
					}
				}
				#endregion

				#region 清标签
				// Tags for every ID in the batch are cleared, whichever path each row took.
				BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentPhone, true, null);
				#endregion
			}
		}
		#endregion
	}
}
