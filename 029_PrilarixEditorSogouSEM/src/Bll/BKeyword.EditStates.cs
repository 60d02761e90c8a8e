/*
 * Applies one bulk edit to keyword rows, one row per call, through a set of small state classes
 * whose fields are filled before a row loop starts and whose single method is called for each row.
 * Each method first bumps its counter and reports progress. It then decides whether the row really
 * changes, and if so appends an editor update command and a tag command to the shared commands
 * list before calling BTag.ExequteCommand. Plan and group ids of rows that change are gathered in
 * the state's lists. The caller reads those lists once the loop ends, and the two matcher classes
 * serve as name-equality predicates.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.ExControl;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
namespace Prilarix.Editor.SogouSEM.Bll;
public partial class BKeyword {
	private sealed partial class ColumnEditState {
		/// <summary>
		/// Returns false only when BTag.Report returns false. Rows that are skipped as unchanged
		/// still return true, so a skipped row and an updated row look alike to the caller. Update
		/// and tag commands are produced only when none of the early checks below return.
		/// </summary>
		internal bool UpdateColumn(Prilarix.Data.V3.DataReaderItem item) {
			i++;
			// i is passed by ref, so Report may change the counter as well as read it. The same
			// 10000 is also passed to BTag.ExequteCommand below.
			if (!BTag.Report(aProgress, BKeyword.EditProgressText, ref i, 10000)) {
				return false;
			}
			object current = item[aColumn];
			object value = aValue;
			// When either the stored value or the new value is null, every skip check is bypassed
			// and the row is always written.
			if (current != null && aValue != null) {
				string columnName = aColumn.Name;
				// This branch is for one specific column name. Only rows whose Tag is ETagType.New
				// are edited here, and the row's group id is collected in _ParentIds once the
				// value really differs.
				if (columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3282)) {
					if ((int)ETagType.New != (int)item[Prilarix.Data.V3.Sem.KeywordEditor.Tag]) {
						return true;
					}
					if (BTag.CheckPara(aColumn, current, aValue)) {
						return true;
					}
					_ParentIds.Add((long)item[Prilarix.Data.V3.Sem.KeywordList.GroupId]);
				} else if (columnName == BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3300)) {
					double currentPrice = Prilarix.Common.MyConvert.ToDouble(current, 0d);
					double newPrice = Prilarix.Common.MyConvert.ToDouble(aValue, 0d);
					// A new price of 0 maps to price type 1 and anything else to 0. The row is
					// skipped only when the type check passes and the new type is 1.
					int priceType = newPrice == 0d ? 1 : 0;
					if (BTag.CheckPara(Prilarix.Data.V3.Sem.KeywordEditor.PriceType, priceType, item[Prilarix.Data.V3.Sem.KeywordEditor.PriceType]) && priceType == 1) {
						return true;
					}
					// The values -1 and -2 stand for using the row's LeftPriceGuide or
					// MPriceGuide, so a row with an empty guide of the requested kind is skipped.
					if (string.IsNullOrEmpty((string)item[Prilarix.Data.V3.Sem.KeywordEditor.LeftPriceGuide]) && newPrice == -1d) {
						return true;
					}
					if (string.IsNullOrEmpty((string)item[Prilarix.Data.V3.Sem.KeywordEditor.MPriceGuide]) && newPrice == -2d) {
						return true;
					}
					// This comparison runs before the -1/-2 substitution, so it compares the raw
					// marker. For example, current 1.5 and new -1 with LeftPriceGuide "2.3" passes
					// here and then writes "2.3".
					if (currentPrice == newPrice) {
						return true;
					}
					if (newPrice == -1d) {
						value = item[Prilarix.Data.V3.Sem.KeywordEditor.LeftPriceGuide];
					}
					if (newPrice == -2d) {
						value = item[Prilarix.Data.V3.Sem.KeywordEditor.MPriceGuide];
					}
				} else if (BTag.CheckPara(aColumn, current, aValue)) {
					return true;
				}
			}
			// LocalStatus is read as a JSON list and merged with _Valid for this column name. The
			// resulting string goes into both the tag command and the update.
			System.Collections.Generic.List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel> statusList = Prilarix.Common.MyJson.Deserialize<System.Collections.Generic.List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel>>((string)item[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus]);
			string localStatus = BKeyword.BuildValidStatus(_Valid, statusList, aColumn.Name);
			// Only when MarkEdited returns true are the plan and group ids recorded and the tag
			// written as Modify. Otherwise the row keeps its existing tag.
			bool marked = BKeyword.MarkEdited(_Index, item);
			ETagType tag = (ETagType)(int)item[Prilarix.Data.V3.Sem.KeywordEditor.Tag];
			if (marked) {
				_planIds.Add((long)item[Prilarix.Data.V3.Sem.KeywordList.PlanId]);
				_groupIds.Add((long)item[Prilarix.Data.V3.Sem.KeywordList.GroupId]);
				tag = ETagType.Modify;
			}
			commands.Add(BTag.TagCommand(BKeywordEditor.GetEditorTagParameter((long)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId], (long)item[Prilarix.Data.V3.Sem.KeywordList.PlanId], (long)item[Prilarix.Data.V3.Sem.KeywordList.GroupId], tag, localStatus, 0L)));
			// The update receives the row's original Tag value read from item, not the local tag
			// that may have been switched to Modify above.
			commands.Add(Prilarix.Data.V3.Sem.KeywordEditor.Update(BKeyword.BuildUpdateParameters(aColumn, value, (int)item[Prilarix.Data.V3.Sem.KeywordEditor.Tag], localStatus, _Status), (Prilarix.Data.V3.WhereBuilder)(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == (string)item[Prilarix.Data.V3.Sem.KeywordList.KeywordId])));
			// The id lists are deduplicated only when ExequteCommand returns true. Between those
			// points they may hold repeats.
			if (BTag.ExequteCommand(commands, _Index, 10000)) {
				_groupIds = _groupIds.Distinct().ToList();
				_planIds = _planIds.Distinct().ToList();
			}
			return true;
		}
	}

	/// <summary>
	/// Holds the inputs and accumulators for editing a tab-list column. aValue may be a single
	/// TabEditModel or a dictionary of models keyed by account id.
	/// </summary>
	private sealed class TabEditState {
		public Prilarix.Common.Progress aProgress;
		public Prilarix.Data.V3.Column aColumn;
		public object aValue;
		public long accId;
		/// <summary>
		/// Running row counter shared across all calls. It is incremented before each progress
		/// report.
		/// </summary>
		public int i;
		public Prilarix.Editor.SogouSEM.Common.ValidResult _Valid;
		public Prilarix.Data.V3.DBIndex _Index;
		public System.Collections.Generic.List<long> _plan;
		public System.Collections.Generic.List<long> _group;
		public System.Collections.Generic.List<Prilarix.Data.V3.Command> commands;

		/// <summary>
		/// Returns false when Report returns false, or when aValue is a per-account dictionary with
		/// no entry for accId. Every other path returns true.
		/// </summary>
		internal bool UpdateTabs(Prilarix.Data.V3.DataReaderItem item) {
			i++;
			if (!BTag.Report(aProgress, BKeyword.EditProgressText, ref i, 10000)) {
				return false;
			}
			object current = item[aColumn];
			object value = aValue;
			// A dictionary keyed by account lets one edit carry different tab settings per
			// account. The entry for accId is chosen here.
			System.Collections.Generic.Dictionary<long, Prilarix.Editor.SogouSEM.Model.TabEditModel> accountModels = aValue as System.Collections.Generic.Dictionary<long, Prilarix.Editor.SogouSEM.Model.TabEditModel>;
			if (accountModels != null) {
				if (!accountModels.ContainsKey(accId)) {
					return false;
				}
				value = accountModels[accId];
			}
			if (current != null && aValue != null) {
				// The model is copied before use, and the stored tabs are parsed from JSON with an
				// empty list as the fallback.
				Prilarix.Editor.SogouSEM.Model.TabEditModel model = (value as Prilarix.Editor.SogouSEM.Model.TabEditModel).Copy();
				System.Collections.Generic.List<int> currentTabs = Prilarix.Common.MyJson.Deserialize<System.Collections.Generic.List<int>>(current, new System.Collections.Generic.List<int>());
				System.Collections.Generic.List<int> tabs = model.Tabs;
				switch (model.EditMode) {
				// Mode 0 merges the stored and new tabs without duplicates and then drops 0. For
				// example, stored [1,2] with new [2,0,3] gives [1,2,3]. ToArray().ToList() builds
				// a new list, so currentTabs itself is not changed.
				case 0:
					System.Collections.Generic.List<int> merged = currentTabs.ToArray().ToList();
					merged.AddRange(tabs);
					merged = merged.Distinct().ToList();
					if (merged.Contains(0)) {
						merged.Remove(0);
					}
					value = merged;
					break;
				// Mode 1 removes each listed tab from the stored list. List.Remove drops only the
				// first match, so stored [1,2,3] minus [2] gives [1,3].
				case 1:
					foreach (int tab in tabs) {
						currentTabs.Remove(tab);
					}
					value = currentTabs;
					break;
				// Mode 2 replaces the list outright. Mode 3 leaves value as it was, and any other
				// mode writes the single-element list [0].
				case 2:
					value = tabs;
					break;
				case 3:
					break;
				default:
					value = new System.Collections.Generic.List<int>(){0};
					break;
				}
				if (current.Equals(value)) {
					return true;
				}
			}
			System.Collections.Generic.List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel> statusList = Prilarix.Common.MyJson.Deserialize<System.Collections.Generic.List<Prilarix.Editor.SogouSEM.Common.LocalStatusModel>>((string)item[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus]);
			string localStatus = BKeyword.BuildValidStatus(_Valid, statusList, aColumn.Name);
			bool marked = BKeyword.MarkEdited(_Index, item);
			ETagType tag = (ETagType)(int)item[Prilarix.Data.V3.Sem.KeywordEditor.Tag];
			// Tag and id collection work as in UpdateColumn. The one difference is that the update
			// below passes null where UpdateColumn passes _Status.
			if (marked) {
				tag = ETagType.Modify;
				_plan.Add((long)item[Prilarix.Data.V3.Sem.KeywordList.PlanId]);
				_group.Add((long)item[Prilarix.Data.V3.Sem.KeywordList.GroupId]);
			}
			commands.Add(BTag.TagCommand(BKeywordEditor.GetEditorTagParameter((long)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId], (long)item[Prilarix.Data.V3.Sem.KeywordList.PlanId], (long)item[Prilarix.Data.V3.Sem.KeywordList.GroupId], tag, localStatus, 0L)));
			commands.Add(Prilarix.Data.V3.Sem.KeywordEditor.Update(BKeyword.BuildUpdateParameters(aColumn, value, (int)item[Prilarix.Data.V3.Sem.KeywordEditor.Tag], localStatus, null), (Prilarix.Data.V3.WhereBuilder)(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == (string)item[Prilarix.Data.V3.Sem.KeywordList.KeywordId])));
			if (BTag.ExequteCommand(commands, _Index, 10000)) {
				_group = _group.Distinct().ToList();
				_plan = _plan.Distinct().ToList();
			}
			return true;
		}
	}

	/// <summary>
	/// Holds the inputs and accumulators for a common keyword edit described by a
	/// WordCommonEditModel for account acc. _ParentIds is a ConcurrentBag, while the plan and group
	/// lists are plain lists.
	/// </summary>
	private sealed class CommonEditState {
		public Prilarix.Common.Progress aProgress;
		public long acc;
		public Prilarix.ExControl.WordCommonEditModel wordCommonEditModel;
		public int i;
		public System.Collections.Concurrent.ConcurrentBag<long> _ParentIds;
		public Prilarix.Data.V3.DBIndex _Index;
		public System.Collections.Generic.List<long> PlanIds;
		public System.Collections.Generic.List<long> GroupIds;
		public System.Collections.Generic.List<Prilarix.Data.V3.Command> commands;

		/// <summary>
		/// ApplyCommonEdit fills parameters by ref. A false result means the row needs no change,
		/// so the method returns true without recording ids or adding commands.
		/// </summary>
		internal bool EditCommon(Prilarix.Data.V3.DataReaderItem item) {
			i++;
			if (!BTag.Report(aProgress, BKeyword.EditProgressText, ref i, 10000)) {
				return false;
			}
			Prilarix.Data.V3.ParameterArray parameters = new Prilarix.Data.V3.ParameterArray();
			string localStatus = (string)item[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus];
			if (!BKeyword.ApplyCommonEdit(acc, localStatus, item, wordCommonEditModel, ref parameters)) {
				return true;
			}
			long planId = (long)item[Prilarix.Data.V3.Sem.KeywordList.PlanId];
			long groupId = (long)item[Prilarix.Data.V3.Sem.KeywordList.GroupId];
			// The group id is collected for every changed row, whether it is backed up or written
			// directly.
			_ParentIds.Add(groupId);
			string keyword = BKeyword.GetEditedKeyword((string)item[Prilarix.Data.V3.Sem.KeywordEditor.Keyword], parameters);
			string newStatus = BKeyword.BuildLocalStatus((string)item[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus], parameters);
			// With NeedBackup, SaveBackup takes the parameters, the edited keyword and the new
			// status. No commands are appended, though ExequteCommand still runs afterwards with
			// whatever the list already holds.
			if (wordCommonEditModel.NeedBackup) {
				BKeyword.SaveBackup(_Index, parameters, (long)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId], keyword, newStatus, planId, groupId);
			} else {
				ETagType tag = (ETagType)(int)item[Prilarix.Data.V3.Sem.KeywordEditor.Tag];
				// Only a row still tagged None is switched to Modify and has its plan and group
				// recorded. Rows already tagged keep their tag, so they are not counted twice.
				if (tag == ETagType.None) {
					parameters.Add(Prilarix.Data.V3.Sem.KeywordEditor.Tag, new int?((int)ETagType.Modify), false);
					tag = ETagType.Modify;
					PlanIds.Add(planId);
					GroupIds.Add(groupId);
				}
				commands.Add(BKeywordEditor.UpdateCommand((Prilarix.Data.V3.WhereBuilder)(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == (string)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId]), new Prilarix.Data.V3.Parameters[]{parameters}));
				commands.Add(BTag.TagCommand(BKeywordEditor.GetEditorTagParameter((long)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId], planId, groupId, tag, newStatus, 0L)));
			}
			BTag.ExequteCommand(commands, _Index, 10000);
			return true;
		}
	}

	/// <summary>
	/// Same flow as CommonEditState, driven by a WordDeleteEditModel. ApplyDeleteEdit takes no
	/// account id.
	/// </summary>
	private sealed class DeleteEditState {
		public Prilarix.Common.Progress aProgress;
		public Prilarix.ExControl.WordDeleteEditModel wordDeleteEditModel;
		public int i;
		public System.Collections.Concurrent.ConcurrentBag<long> _ParentIds;
		public Prilarix.Data.V3.DBIndex _Index;
		public System.Collections.Generic.List<long> PlanIds;
		public System.Collections.Generic.List<long> GroupIds;
		public System.Collections.Generic.List<Prilarix.Data.V3.Command> commands;

		internal bool EditDelete(Prilarix.Data.V3.DataReaderItem item) {
			i++;
			if (!BTag.Report(aProgress, BKeyword.EditProgressText, ref i, 10000)) {
				return false;
			}
			Prilarix.Data.V3.ParameterArray parameters = new Prilarix.Data.V3.ParameterArray();
			// A false result from ApplyDeleteEdit leaves the row untouched and returns true.
			if (!BKeyword.ApplyDeleteEdit((string)item[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus], item, wordDeleteEditModel, ref parameters)) {
				return true;
			}
			long planId = (long)item[Prilarix.Data.V3.Sem.KeywordList.PlanId];
			long groupId = (long)item[Prilarix.Data.V3.Sem.KeywordList.GroupId];
			_ParentIds.Add(groupId);
			string keyword = BKeyword.GetEditedKeyword((string)item[Prilarix.Data.V3.Sem.KeywordEditor.Keyword], parameters);
			string newStatus = BKeyword.BuildLocalStatus((string)item[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus], parameters);
			// The backup path replaces both the editor update and the tag command for this row.
			if (wordDeleteEditModel.NeedBackup) {
				BKeyword.SaveBackup(_Index, parameters, (long)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId], keyword, newStatus, planId, groupId);
			} else {
				ETagType tag = (ETagType)(int)item[Prilarix.Data.V3.Sem.KeywordEditor.Tag];
				if (tag == ETagType.None) {
					parameters.Add(Prilarix.Data.V3.Sem.KeywordEditor.Tag, new int?((int)ETagType.Modify), false);
					tag = ETagType.Modify;
					PlanIds.Add(planId);
					GroupIds.Add(groupId);
				}
				commands.Add(BKeywordEditor.UpdateCommand((Prilarix.Data.V3.WhereBuilder)(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == (string)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId]), new Prilarix.Data.V3.Parameters[]{parameters}));
				commands.Add(BTag.TagCommand(BKeywordEditor.GetEditorTagParameter((long)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId], planId, groupId, tag, newStatus, 0L)));
			}
			BTag.ExequteCommand(commands, _Index, 10000);
			return true;
		}
	}

	/// <summary>
	/// Same flow as CommonEditState for a find-and-replace edit. _Regex is built once for the whole
	/// run and handed to ApplyReplaceEdit for each row.
	/// </summary>
	private sealed class ReplaceEditState {
		public Prilarix.Common.Progress aProgress;
		public long acc;
		public Prilarix.ExControl.WordReplaceEditModel wordReplaceEditModel;
		public int i;
		public System.Text.RegularExpressions.Regex _Regex;
		public System.Collections.Generic.List<long> _ParentIds;
		public Prilarix.Data.V3.DBIndex _Index;
		public System.Collections.Generic.List<long> PlanIds;
		public System.Collections.Generic.List<long> GroupIds;
		public System.Collections.Generic.List<Prilarix.Data.V3.Command> commands;

		internal bool EditReplace(Prilarix.Data.V3.DataReaderItem item) {
			i++;
			if (!BTag.Report(aProgress, BKeyword.EditProgressText, ref i, 10000)) {
				return false;
			}
			Prilarix.Data.V3.ParameterArray parameters = new Prilarix.Data.V3.ParameterArray();
			string localStatus = (string)item[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus];
			// When ApplyReplaceEdit finds nothing to change, it returns false and the row is
			// skipped with true.
			if (!BKeyword.ApplyReplaceEdit(acc, localStatus, item, wordReplaceEditModel, _Regex, ref parameters)) {
				return true;
			}
			long planId = (long)item[Prilarix.Data.V3.Sem.KeywordList.PlanId];
			long groupId = (long)item[Prilarix.Data.V3.Sem.KeywordList.GroupId];
			_ParentIds.Add(groupId);
			string keyword = BKeyword.GetEditedKeyword((string)item[Prilarix.Data.V3.Sem.KeywordEditor.Keyword], parameters);
			string newStatus = BKeyword.BuildLocalStatus((string)item[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus], parameters);
			if (wordReplaceEditModel.NeedBackup) {
				BKeyword.SaveBackup(_Index, parameters, (long)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId], keyword, newStatus, planId, groupId);
			} else {
				ETagType tag = (ETagType)(int)item[Prilarix.Data.V3.Sem.KeywordEditor.Tag];
				// Rows tagged None become Modify here, and their plan and group ids are recorded
				// only in this case.
				if (tag == ETagType.None) {
					parameters.Add(Prilarix.Data.V3.Sem.KeywordEditor.Tag, new int?((int)ETagType.Modify), false);
					tag = ETagType.Modify;
					PlanIds.Add(planId);
					GroupIds.Add(groupId);
				}
				commands.Add(BKeywordEditor.UpdateCommand((Prilarix.Data.V3.WhereBuilder)(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == (string)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId]), new Prilarix.Data.V3.Parameters[]{parameters}));
				commands.Add(BTag.TagCommand(BKeywordEditor.GetEditorTagParameter((long)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId], planId, groupId, tag, newStatus, 0L)));
			}
			BTag.ExequteCommand(commands, _Index, 10000);
			return true;
		}
	}

	/// <summary>
	/// Same flow as CommonEditState for an insert-text edit described by a WordInsertEditModel.
	/// </summary>
	private sealed class InsertEditState {
		public Prilarix.Common.Progress aProgress;
		public long acc;
		public Prilarix.ExControl.WordInsertEditModel wordInsertEditModel;
		public int i;
		public System.Collections.Generic.List<long> _ParentIds;
		public Prilarix.Data.V3.DBIndex _Index;
		public System.Collections.Generic.List<long> PlanIds;
		public System.Collections.Generic.List<long> GroupIds;
		public System.Collections.Generic.List<Prilarix.Data.V3.Command> commands;

		internal bool EditInsert(Prilarix.Data.V3.DataReaderItem item) {
			i++;
			if (!BTag.Report(aProgress, BKeyword.EditProgressText, ref i, 10000)) {
				return false;
			}
			Prilarix.Data.V3.ParameterArray parameters = new Prilarix.Data.V3.ParameterArray();
			string localStatus = (string)item[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus];
			// When ApplyInsertEdit returns false, the row has nothing to insert and is skipped.
			if (!BKeyword.ApplyInsertEdit(acc, localStatus, item, wordInsertEditModel, ref parameters)) {
				return true;
			}
			long planId = (long)item[Prilarix.Data.V3.Sem.KeywordList.PlanId];
			long groupId = (long)item[Prilarix.Data.V3.Sem.KeywordList.GroupId];
			_ParentIds.Add(groupId);
			string keyword = BKeyword.GetEditedKeyword((string)item[Prilarix.Data.V3.Sem.KeywordEditor.Keyword], parameters);
			string newStatus = BKeyword.BuildLocalStatus((string)item[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus], parameters);
			if (wordInsertEditModel.NeedBackup) {
				BKeyword.SaveBackup(_Index, parameters, (long)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId], keyword, newStatus, planId, groupId);
			} else {
				// The tag is promoted from None to Modify both in the update parameters and in the
				// tag command.
				ETagType tag = (ETagType)(int)item[Prilarix.Data.V3.Sem.KeywordEditor.Tag];
				if (tag == ETagType.None) {
					parameters.Add(Prilarix.Data.V3.Sem.KeywordEditor.Tag, new int?((int)ETagType.Modify), false);
					tag = ETagType.Modify;
					PlanIds.Add(planId);
					GroupIds.Add(groupId);
				}
				commands.Add(BKeywordEditor.UpdateCommand((Prilarix.Data.V3.WhereBuilder)(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == (string)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId]), new Prilarix.Data.V3.Parameters[]{parameters}));
				commands.Add(BTag.TagCommand(BKeywordEditor.GetEditorTagParameter((long)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId], planId, groupId, tag, newStatus, 0L)));
			}
			BTag.ExequteCommand(commands, _Index, 10000);
			return true;
		}
	}

	/// <summary>
	/// Holds the inputs for a price edit described by an MEditPriceItem. Only plan ids are
	/// collected here, and progress uses PriceProgressText.
	/// </summary>
	private sealed class PriceEditState {
		public Prilarix.Common.Progress aProgress;
		public Prilarix.ExControl.MEditPriceItem itemPrice;
		public int i;
		public System.Collections.Generic.List<long> planID;
		public System.Collections.Generic.List<Prilarix.Data.V3.Command> commands;
		public Prilarix.Data.V3.DBIndex _Index;

		internal bool EditPrice(Prilarix.Data.V3.DataReaderItem item) {
			i++;
			if (!BTag.Report(aProgress, BKeyword.PriceProgressText, ref i, 10000)) {
				return false;
			}
			Prilarix.Data.V3.ParameterArray parameters = new Prilarix.Data.V3.ParameterArray();
			string localStatus = (string)item[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus];
			string newStatus = string.Empty;
			// ApplyPriceEdit fills both parameters and newStatus by ref. newStatus starts as
			// string.Empty, which is what the tag insert receives if the call leaves it unchanged.
			if (!BKeyword.ApplyPriceEdit(item, itemPrice, localStatus, ref parameters, ref newStatus)) {
				return true;
			}
			long planId = (long)item[Prilarix.Data.V3.Sem.KeywordList.PlanId];
			long groupId = (long)item[Prilarix.Data.V3.Sem.KeywordList.GroupId];
			// Every changed row's plan id is recorded, not only rows whose tag was None as in the
			// word edits.
			planID.Add(planId);
			ETagType tag = (ETagType)(int)item[Prilarix.Data.V3.Sem.KeywordEditor.Tag];
			if (tag == ETagType.None) {
				parameters.Add(Prilarix.Data.V3.Sem.KeywordEditor.Tag, new int?((int)ETagType.Modify), false);
				tag = ETagType.Modify;
			}
			commands.Add(BKeywordEditor.UpdateCommand((Prilarix.Data.V3.WhereBuilder)(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == (string)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId]), new Prilarix.Data.V3.Parameters[]{parameters}));
			// Unlike the other edits, this builds the tag row with Sem.Tag.Insert and passes the
			// row's RepeatTag instead of 0.
			commands.Add(Prilarix.Data.V3.Sem.Tag.Insert(BKeywordEditor.GetEditorTagParameter((long)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId], planId, groupId, tag, newStatus, (long)item[Prilarix.Data.V3.Sem.KeywordEditor.RepeatTag])));
			if (BTag.ExequteCommand(commands, _Index, 10000)) {
				planID = planID.Distinct().ToList();
			}
			return true;
		}
	}

	/// <summary>
	/// Holds the inputs for a URL edit described by a URLEditModel. There is no backup branch, so
	/// every changed row is written directly.
	/// </summary>
	private sealed class UrlEditState {
		public Prilarix.Common.Progress aProgress;
		public long acc;
		public Prilarix.ExControl.URLEditModel aModel;
		public int i;
		public System.Collections.Generic.List<long> _ParentIds;
		public System.Collections.Generic.List<long> PlanIds;
		public System.Collections.Generic.List<long> GroupIds;
		public System.Collections.Generic.List<Prilarix.Data.V3.Command> commands;
		public Prilarix.Data.V3.DBIndex _Index;

		internal bool EditUrl(Prilarix.Data.V3.DataReaderItem item) {
			i++;
			if (!BTag.Report(aProgress, BKeyword.EditProgressText, ref i, 10000)) {
				return false;
			}
			Prilarix.Data.V3.ParameterArray parameters = new Prilarix.Data.V3.ParameterArray();
			string localStatus = (string)item[Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus];
			if (!BKeyword.ApplyUrlEdit(acc, localStatus, item, aModel, ref parameters)) {
				return true;
			}
			long planId = (long)item[Prilarix.Data.V3.Sem.KeywordList.PlanId];
			long groupId = (long)item[Prilarix.Data.V3.Sem.KeywordList.GroupId];
			_ParentIds.Add(groupId);
			BKeyword.GetEditedKeyword((string)item[Prilarix.Data.V3.Sem.KeywordEditor.Keyword], parameters);
			// The status is built from the LocalStatus read at the start and the parameters that
			// ApplyUrlEdit produced.
			string newStatus = BKeyword.BuildLocalStatus(localStatus, parameters);
			ETagType tag = (ETagType)(int)item[Prilarix.Data.V3.Sem.KeywordEditor.Tag];
			// As in the word edits, only rows tagged None are promoted to Modify and counted in
			// PlanIds and GroupIds.
			if (tag == ETagType.None) {
				parameters.Add(Prilarix.Data.V3.Sem.KeywordEditor.Tag, new int?((int)ETagType.Modify), false);
				tag = ETagType.Modify;
				PlanIds.Add(planId);
				GroupIds.Add(groupId);
			}
			commands.Add(BKeywordEditor.UpdateCommand((Prilarix.Data.V3.WhereBuilder)(Prilarix.Data.V3.Sem.KeywordEditor.KeywordId == (string)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId]), new Prilarix.Data.V3.Parameters[]{parameters}));
			commands.Add(BTag.TagCommand(BKeywordEditor.GetEditorTagParameter((long)item[Prilarix.Data.V3.Sem.KeywordEditor.KeywordId], planId, groupId, tag, newStatus, 0L)));
			BTag.ExequteCommand(commands, _Index, 10000);
			return true;
		}
	}

	private sealed class SqlColumnMatcher {
		public Prilarix.Data.V3.SqlColumn item;

		/// <summary>
		/// Predicate that matches a column by exact, case-sensitive name equality with item.
		/// </summary>
		internal bool MatchesColumn(Prilarix.Data.V3.SqlColumn column) {
			return column.Name.Equals(item.Name);
		}
	}

	private sealed class ParameterMatcher {
		public Prilarix.Data.V3.Parameter para;

		/// <summary>
		/// Predicate that matches a parameter when its column name equals para's column name,
		/// compared with string.Equals.
		/// </summary>
		internal bool MatchesParameter(Prilarix.Data.V3.Parameter parameter) {
			return parameter.Column.Name.Equals(para.Column.Name);
		}
	}

	private sealed partial class TemplateApplyState {
		/// <summary>
		/// Progress sink for applying _NewTemplate. It is used together with the counter i and the
		/// shared commands list and index below.
		/// </summary>
		public Prilarix.Common.Progress _progress;
		public int i;
		public Prilarix.Editor.SogouSEM.Model.MConditionTemplate _NewTemplate;
		public System.Collections.Generic.List<Prilarix.Data.V3.Command> commands;
		public Prilarix.Data.V3.DBIndex _Index;
	}
}
