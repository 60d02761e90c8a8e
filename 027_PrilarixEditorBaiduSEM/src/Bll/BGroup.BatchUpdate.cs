/*
 * Applies a batch edit to ad groups in the local editor store by queuing an update command and a
 * tag command for each group. Batch_Update rebuilds each row's parameters through RestoreStatus,
 * records the new local status and tag, and runs the queued commands. When the requested
 * parameters include the remove-keywords column, it then passes the same items to
 * Batch_Update_RemoveKeyWord. That method narrows the items' exact and plain negative-word lists
 * to the words all of them share and writes those lists back.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.BaiduSEM.Bll
{
	public partial class BGroup
	{
		/// <summary>
		/// Returns false when an item's status cannot be restored or its commands fail, because
		/// Exists stops at the first lambda that returns true. If BTag.Report returns false for an
		/// item, that item is skipped and the batch does not fail.
		/// </summary>
		public static bool Batch_Update(URLEditModel aModel, ParameterArray ar, List<DataReaderItem> items, long acc, DBIndex _Index, Progress aProgress)
		{
			List<Command> commands = new List<Command>();
			List<long> planID = new List<long>();
			int i = 0;
			bool failed = items.Exists(e=>
			{
				i++;
				if(!BTag.Report(aProgress, ReportStep, ref i, 10000))
				{
					return false;
				}
				ParameterArray ar1 = new ParameterArray();
				string status = (string)e[GroupEditor.LocalStatus];
				if (!RestoreStatus(acc, status, e, aModel, out ar1))
				{
					return true;
				}
				long plan_Id = (long)e[GroupList.PlanId];
				long group_Id = (long)e[GroupEditor.GroupId];
				planID.Add(plan_Id);
				ModifyGroupName((string)e[GroupEditor.GroupName], ar1);
				// The status string returned here goes into the tag parameter built below.
				string result = UpdateLocalStatus(status, ar1);
				int tag = (int)e[GroupEditor.Tag];
				// A tag of 0 means the row has no tag yet, so it is set to 修改 in both the update
				// parameters and the tag command.
				if ((int)e[GroupEditor.Tag] == 0)
				{
					ar1.Add(GroupEditor.Tag, (int)ETagType.修改, false);
					tag = (int)ETagType.修改;
				}
				commands.Add(BGroupEditor.UpdateCommand(GroupEditor.GroupId == (string)e[GroupEditor.GroupId], ar1));
				commands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(e, group_Id, plan_Id, (ETagType)tag, result)));
				if (BTag.ExequteCommand(commands, _Index))
				{
					planID = planID.Distinct().ToList();
					return false;
				}
				return true;
			});
			if (failed)
			{
				return false;
			}
			if(ar.Columns.Exists(e=>e.Name.Equals(GroupEditor.RemoveKeyWords.Name)))
			{
				return Batch_Update_RemoveKeyWord(acc, items, aModel, _Index);
			}			
			return true;
		}

		/// <summary>
		/// A null dictionary gives an empty string and an empty one gives null. Otherwise the last
		/// matching entry in dictionary value order wins, and an empty restore value there yields
		/// the literal text "null".
		/// </summary>
		public static string GetRestoreKeyWordValue(Dictionary<int, LocalStatusModel> restoreStatus, Column aColumn)
		{
            if (restoreStatus == null)
			{
				return string.Empty;
			}
			string ValidColumn = aColumn.Name;
			if (((IEnumerable<int>)restoreStatus.Keys).Count() == 0)
			{
				return null;
			}
			List<LocalStatusModel> ls = restoreStatus.Values.ToList();
			var e = ls.FindLast(m => ValidColumn == m.ColumnName);
			if (e != null)
			{
				if (string.IsNullOrEmpty(e.RestoreValue))
				{
					return "null";
				}
				return e.RestoreValue;
			}

			e = ls.FindLast(m => ValidColumn == m.ColumnName);
			if (e != null && !string.IsNullOrEmpty(e.RestoreValue))
			{
				return e.RestoreValue;
			}
			else
			{
			    // If no entry names the column, the column's default from DefaultDbNull is used.
			    return DefaultDbNull.GetDefault(aColumn);
			}
		}

		static bool Batch_Update_RemoveKeyWord(long acc, List<DataReaderItem> items, URLEditModel aModel, DBIndex _Index)
		{
			List<string> _SameExWords = null;
			List<string> _SameNeWords = null;
			List<Command> Commands = new List<Command>();
			// The lambda only narrows _SameExWords and returns false, so Exists visits every item.
			// The first non-null list seeds the set and each later list is intersected with it. An
			// item with no list, or an empty intersection, empties the set. For example, ["a","b"]
			// then ["b","c"] leaves ["b"], and a later null list leaves [].
			if(items.Exists(item=>
			{
				List<string> SameExWords = Prilarix.Common.MyJson.Deserialize<List<string>>((string)item[GroupEditor.ExactNegativeWords]);
				if (_SameExWords == null && SameExWords == null)
				{
					return false;
				}
				if (SameExWords == null && _SameExWords != null)
				{
					_SameExWords.Clear();
					return false;
				}
				if (_SameExWords == null)
				{
					_SameExWords = new List<string>(SameExWords);
					return false;
				}
				if (_SameExWords == null || SameExWords == null)
				{
					return false;
				}
				var sm = _SameExWords.Intersect(SameExWords).ToList();
				if (sm != null && sm.Count != 0)
				{
					_SameExWords.Clear();
					_SameExWords.AddRange(sm);
				}
				if (sm.Count == 0)
				{
					_SameExWords.Clear();
					return false;
				}
				return false;	
			}))
			{
				return false;
			}
			// The same narrowing is applied to the plain negative words in _SameNeWords.
			if (items.Exists(item =>
			{
				List<string> SameNeWords = Prilarix.Common.MyJson.Deserialize<List<string>>((string)item[GroupEditor.NegativeWords]);
				if (_SameNeWords == null && SameNeWords == null)
				{
					return false;
				}
				if (SameNeWords == null && _SameNeWords != null)
				{
					_SameNeWords.Clear();
					return false;
				}
				if (_SameNeWords == null)
				{
					_SameNeWords = new List<string>(SameNeWords);
					return false;
				}
				var sm = _SameNeWords.Intersect(SameNeWords).ToList();
				if (sm != null && sm.Count != 0)
				{
					_SameNeWords.Clear();
					_SameNeWords.AddRange(sm);
				}
				if (sm.Count == 0)
				{
					_SameNeWords.Clear();
					return false;
				}
				return false;
			}))
			{
				return false;
			}
			foreach (var e in items)
			{
				ParameterArray ar1 = new ParameterArray();
				long plan_Id = (long)e[GroupList.PlanId];
				long group_id = (long)e[GroupEditor.GroupId];
				string status = (string)e[GroupEditor.LocalStatus];
				if (!RestoreStatus(acc, status, e, Prilarix.Editor.BaiduSEM.Bll.BGroup.IURL, out ar1))
				{
					return false;
				}

				if (_SameExWords != null)
				{
					ar1.Add(GroupEditor.ExactNegativeWords, _SameExWords.Serialize<List<string>>(), false);
					_SameExWords = null;
				}
				else
				{
					ar1.Add(GroupEditor.ExactNegativeWords, "", false);
				}

				if (_SameNeWords != null)
				{
					ar1.Add(GroupEditor.NegativeWords, _SameNeWords.Serialize<List<string>>(), false);
					_SameNeWords = null;
				}
				else
				{
					ar1.Add(GroupEditor.NegativeWords, "", false);
				}
				string result = UpdateLocalStatus(status, ar1);
				int tag = (int)e[GroupEditor.Tag];
				if ((int)e[GroupEditor.Tag] == 0)
				{
					ar1.Add(GroupEditor.Tag, (int)ETagType.修改);
					tag = (int)ETagType.修改;
				}

				Commands.Add(BGroupEditor.UpdateCommand(GroupEditor.GroupId == (string)e[GroupEditor.GroupId], ar1));
				Commands.Add(BTag.TagCommand(BGroupEditor.GetEditorTagParameter(e, group_id, plan_Id, (ETagType)tag, result)));
				// Commands is cleared only after a successful submit. Otherwise the commands stay
				// queued and are sent again along with the next item's commands.
				if (_Index.SubmitAsDocument(Commands))
				{
					Commands.Clear();
				}
			}
			return true;
		}
	}
}
