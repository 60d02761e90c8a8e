/*
 * Nested state holders each carry the settings for one bulk edit of plan rows, and each has a
 * per-row callback that takes a DataReaderItem, decides whether that row needs changing, and
 * queues database commands for it. A callback returns false only when the shared Progress reports
 * cancellation, and true otherwise, including for rows it skips. Queued commands are run through
 * BCommandHelper.ExCommand together with the count of rows queued since the last run, and then the
 * list and that count are reset. Commands below the threshold remain in the list after the last
 * row. The public fields must be filled in before the first row is passed.
 */
using System.Collections.Generic;
using System.Threading;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BPlan
	{
		private sealed partial class NegativeWordsEditState
		{
			/// <summary>
			/// Adds this.words to a plan row's broad and exact negative word lists and queues an
			/// update only when either list changes. Rows outside DeliveryMode 1, and rows with no
			/// change, are counted in _SuccessCount with Interlocked and queue nothing.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool ProcessNegativeWords(global::Prilarix.Data.V3.DataReaderItem item)
			{
				// Returning false here is the only way this callback reports cancellation; every
				// other path returns true.
				if (this.aProgress != null && this.aProgress.IsCancel)
				{
					return false;
				}
				// DeliveryMode is read as a string and converted with default 0, so a null or
				// unparseable value also lands here and counts as a success.
				if (Prilarix.Common.MyConvert.ToInt((string)item[global::Prilarix.Data.V3.HuiChuan.GroupEditor.DeliveryMode], 0) != 1)
				{
					Interlocked.Increment(ref this._SuccessCount);
					return true;
				}
				// Null or empty columns become "" so that the Equals checks against the built
				// payload below never run on null.
				string text = "";
				if (!string.IsNullOrEmpty((string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.NegativeWords]))
				{
					text = (string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.NegativeWords];
				}
				string text2 = "";
				if (!string.IsNullOrEmpty((string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.ExactNegativeWords]))
				{
					text2 = (string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.ExactNegativeWords];
				}
				// The payload holds the new broad list at index 0 and the new exact list at index
				// 1, and num and num2 receive the matching word counts that are written to the
				// count columns.
				string[] array = global::Prilarix.HuiChuan.Bll.BPlan.BuildNegativeWordsPayload(this.words, text, text2, out int num, out int num2);
				// A row whose two lists both come back unchanged is treated as already done, so
				// re-running the same words queues nothing.
				if (text.Equals(array[0]) && text2.Equals(array[1]))
				{
					Interlocked.Increment(ref this._SuccessCount);
					return true;
				}
				List<global::Prilarix.HuiChuan.Common.LocalStatusModel> list;
				// The parsed status list goes into UpdateLocalStatus for the broad column, and
				// that JSON result is parsed again so that the exact column's update on the
				// following line starts from it.
				list = global::Prilarix.Common.MyJson.Deserialize<List<global::Prilarix.HuiChuan.Common.LocalStatusModel>>((string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.LocalStatus]);
				list = global::Prilarix.Common.MyJson.Deserialize<List<global::Prilarix.HuiChuan.Common.LocalStatusModel>>(global::Prilarix.HuiChuan.Bll.BPlan.UpdateLocalStatus(Prilarix.HuiChuan.Valid.PlanValid.ValidColumn(global::Prilarix.Data.V3.HuiChuan.PlanEditor.NegativeWords, array[0]), list, global::Prilarix.Data.V3.HuiChuan.PlanEditor.NegativeWords.Name));
				// text3 is the final status JSON, holding the validation results for both word
				// columns, and it is written to LocalStatus and to the tag command.
				string text3 = global::Prilarix.HuiChuan.Bll.BPlan.UpdateLocalStatus(Prilarix.HuiChuan.Valid.PlanValid.ValidColumn(global::Prilarix.Data.V3.HuiChuan.PlanEditor.ExactNegativeWords, array[1]), list, global::Prilarix.Data.V3.HuiChuan.PlanEditor.ExactNegativeWords.Name);
				global::Prilarix.Data.V3.ParameterArray parameterArray = new global::Prilarix.Data.V3.ParameterArray();
				parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditor.NegativeWords, array[0], false);
				parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditor.ExactNegativeWords, array[1], false);
				parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditor.NegativeWordsCount, new int?(num), false);
				parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditor.ExactNegativeWordsCount, new int?(num2), false);
				// Only a tag of 0 is raised to 2; rows that already have a nonzero EditorTag keep
				// their value.
				if ((int)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.EditorTag] == 0)
				{
					parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditor.EditorTag, new int?(2), false);
				}
				parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditor.LocalStatus, text3, false);
				// The update applies to the PlanEditor row whose PlanId matches this item.
				this._UpdateCommands.Add(Prilarix.HuiChuan.Common.BCommandHelper.GetUpdataCommand(global::Prilarix.Data.V3.HuiChuan.PlanEditor, parameterArray, global::Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId == (string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId]));
				// When HasEditorTag finds no tag record, a new one is inserted with
				// ETagType.Update. Otherwise the existing record is updated with the row's current
				// EditorTag converted to ETagType.
				if (!Prilarix.HuiChuan.Bll.BPlan.HasEditorTag(this._Index, item))
				{
					this._UpdateCommands.Add(global::Prilarix.HuiChuan.Bll.BPlanEditor.InsertTagCommand((long)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId], (long)item[global::Prilarix.Data.V3.HuiChuan.PlanList.GroupId], ETagType.Update, text3, (string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.RepeatTag]));
				}
				else
				{
					this._UpdateCommands.Add(global::Prilarix.HuiChuan.Bll.BPlanEditor.UpdateTagCommand((long)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId], (ETagType)global::Prilarix.Common.MyConvert.ToInt((string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.EditorTag], 0), text3, (string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.RepeatTag]));
				}
				this.planids.Add((long)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId]);
				// This counts rows, not commands. Each row adds two commands, so the 10000-command
				// flush below runs after about 5000 rows.
				int progresscount = this._progresscount;
				this._progresscount = progresscount + 1;
				if (this._UpdateCommands.Count >= 10000)
				{
					Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(this._Index, this._UpdateCommands, this.aProgress, global::Prilarix.HuiChuan.Bll.BPlan.CommandTagPrimary, new int?(this._progresscount));
					this._progresscount = 0;
					this._UpdateCommands.Clear();
				}
				return true;
			}
		}

		/// <summary>
		/// Per-row state for setting one column, aColumn, to aValue on many plans. Each changed row
		/// gets a PlanEditor update, a tag command and, for one column, three extra updates on
		/// related tables.
		/// </summary>
		private sealed class EditorUpdateState
		{
			public global::Prilarix.Common.Progress aProgress;

			public global::Prilarix.Data.V3.Column aColumn;

			public object aValue;

			/// <summary>
			/// Collects GroupId values, but only when the edited column is PlanName.
			/// </summary>
			public global::System.Collections.Concurrent.ConcurrentBag<long> _ParentIds;

			public global::Prilarix.HuiChuan.Common.ValidResult _Valid;

			public global::System.Collections.Generic.List<global::Prilarix.Data.V3.Command> aCommands;

			public global::Prilarix.Data.V3.DBIndex _Index;

			/// <summary>
			/// Rows queued since the last flush; it is passed to ExCommand and then reset to 0.
			/// </summary>
			public int progressCount;

			public global::System.Collections.Concurrent.ConcurrentBag<long> _planIds;

			/// <summary>
			/// Compares the row's current value of aColumn with aValue using a rule chosen by the
			/// lower-cased column name, and returns early without queuing when the rule says the
			/// row needs no change. Otherwise it queues the updates for the row, its tag command
			/// and its plan id, and flushes once more than 1000 commands are queued.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool ProcessColumn(global::Prilarix.Data.V3.DataReaderItem item)
			{
				if (this.aProgress != null && this.aProgress.IsCancel)
				{
					return false;
				}
				// The command is created here, but it gets its parameters and filter only after
				// the checks below, so it is queued only for rows that pass them.
				global::Prilarix.Data.V3.Command cmd = ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.PlanEditor).Update(new global::Prilarix.Data.V3.Parameter[0]);
				object value = item[this.aColumn].Value;
				// This list is filled only in the branch for lookup 25900, and it feeds
				// MergeLocalStatus further down.
				List<global::Prilarix.HuiChuan.Common.ValidResult> list = new List<global::Prilarix.HuiChuan.Common.ValidResult>();
				// When either the current value or aValue is null, no comparison runs and the row
				// is always updated.
				if (value != null && this.aValue != null)
				{
					// Each branch below is chosen by the lower-cased column name and compares
					// values its own way: as strings, as shorts, or as strings with quote marks
					// stripped.
					string name = this.aColumn.Name.ToLower();
					if (name == global::StringResources.StringLookup.GetMessage(4434))
					{
						string text8 = value.ToString();
						string text9 = this.aValue.ToString();
						if (text8.Equals(text9))
						{
							return true;
						}
					}
					else if (name == global::StringResources.StringLookup.GetMessage(25900))
					{
						// Both sides are converted to short with default 0, so "3" and 3 compare
						// equal, and an unparseable value counts as 0.
						short num = Prilarix.Common.MyConvert.ToShort(value, 0);
						short num2 = Prilarix.Common.MyConvert.ToShort(this.aValue, 0);
						if (num.Equals(num2))
						{
							return true;
						}
						// With EditorTag 1, a changed value always adds a Delivery result, and a
						// new value of 3 also adds ConvertType and OptBid results first. With any
						// other tag, the row is skipped unless OptTarget is 1 and the new value is
						// 3.
						if ((int)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.EditorTag] == 1)
						{
							if (num2 == 3)
							{
								list.Add(new global::Prilarix.HuiChuan.Common.ValidResult
								{
									ColumnName = global::Prilarix.Data.V3.HuiChuan.PlanEditorObjective.ConvertType.Name,
									ErrorCode = 9020050L
								});
								list.Add(new global::Prilarix.HuiChuan.Common.ValidResult
								{
									ColumnName = global::Prilarix.Data.V3.HuiChuan.PlanEditorBidType.OptBid.Name,
									ErrorCode = 9014041L
								});
							}
							list.Add(new global::Prilarix.HuiChuan.Common.ValidResult
							{
								ColumnName = global::Prilarix.Data.V3.HuiChuan.PlanEditor.Delivery.Name,
								ErrorCode = 9021001L
							});
						}
						else
						{
							if ((int)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.OptTarget] != 1 || num2 != 3)
							{
								return true;
							}
							list.Add(new global::Prilarix.HuiChuan.Common.ValidResult
							{
								ColumnName = global::Prilarix.Data.V3.HuiChuan.PlanEditor.Delivery.Name,
								ErrorCode = 9021001L
							});
							list.Add(new global::Prilarix.HuiChuan.Common.ValidResult
							{
								ColumnName = global::Prilarix.Data.V3.HuiChuan.PlanEditorObjective.ConvertType.Name,
								ErrorCode = 9020050L
							});
							list.Add(new global::Prilarix.HuiChuan.Common.ValidResult
							{
								ColumnName = global::Prilarix.Data.V3.HuiChuan.PlanEditorBidType.OptBid.Name,
								ErrorCode = 9014041L
							});
						}
					}
					else if (name == global::StringResources.StringLookup.GetMessage(25744))
					{
						short num5 = Prilarix.Common.MyConvert.ToShort(value, 0);
						short num6 = Prilarix.Common.MyConvert.ToShort(this.aValue, 0);
						if (num5 == num6)
						{
							return true;
						}
					}
					else if (name == global::StringResources.StringLookup.GetMessage(180722))
					{
						short num5 = Prilarix.Common.MyConvert.ToShort(value, 0);
						short num6 = Prilarix.Common.MyConvert.ToShort(this.aValue, 0);
						if (num5 == num6)
						{
							return true;
						}
					}
					else if (name == global::StringResources.StringLookup.GetMessage(185744))
					{
						string text6 = value.ToString();
						string text7 = this.aValue.ToString();
						// When OptTarget is 3 and EditorTag is 1, the row is updated even if the
						// values match. Otherwise it is skipped when the looked-up column is 1,
						// when the values match, when aValue equals the lookup string and that
						// column is nonzero, or when OptTarget is not 3. For example, OptTarget 3,
						// EditorTag 0, column 0 and differing values leads to an update.
						if (Prilarix.Common.MyConvert.ToInt((string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.OptTarget], 0) != 3 || Prilarix.Common.MyConvert.ToInt((string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.EditorTag], 0) != 1)
						{
							if (Prilarix.Common.MyConvert.ToInt((string)item[global::StringResources.StringLookup.GetMessage(181290)], 0) == 1)
							{
								return true;
							}
							if (text6.Equals(text7) || (text7 == global::StringResources.StringLookup.GetMessage(25322) && Prilarix.Common.MyConvert.ToInt((string)item[global::StringResources.StringLookup.GetMessage(181290)], 0) != 0) || Prilarix.Common.MyConvert.ToInt((string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.OptTarget], 0) != 3)
							{
								return true;
							}
						}
					}
					else if (name == global::StringResources.StringLookup.GetMessage(185768))
					{
						short num5 = Prilarix.Common.MyConvert.ToShort(value, 0);
						short num6 = Prilarix.Common.MyConvert.ToShort(this.aValue, 0);
						if (num5 == num6)
						{
							return true;
						}
					}
					else if (name == global::StringResources.StringLookup.GetMessage(182214))
					{
						// Each double quote in the stored value becomes a space and the result is
						// trimmed before comparing. Even a real difference is skipped for
						// DeliveryMode 1 rows.
						string text4 = value.ToString().Replace('"', ' ').Trim();
						string text5 = this.aValue.ToString();
						if (text4 == text5)
						{
							return true;
						}
						if ((int)item[global::Prilarix.Data.V3.HuiChuan.GroupEditor.DeliveryMode] == 1)
						{
							return true;
						}
					}
					else if (name == global::StringResources.StringLookup.GetMessage(25880))
					{
						short num7 = Prilarix.Common.MyConvert.ToShort(value, 0);
						short num8 = Prilarix.Common.MyConvert.ToShort(this.aValue, 0);
						if (num7.Equals(num8))
						{
							return true;
						}
					}
					else if (name == global::StringResources.StringLookup.GetMessage(31916))
					{
						string text4 = value.ToString().Replace('"', ' ').Trim();
						string text5 = this.aValue.ToString();
						if (text4 == text5)
						{
							return true;
						}
						if ((int)item[global::Prilarix.Data.V3.HuiChuan.GroupEditor.DeliveryMode] == 1)
						{
							return true;
						}
					}
					else
					{
						// Columns without a special rule are compared by their ToString text.
						string text = value.ToString();
						string text2 = this.aValue.ToString();
						if (text.Equals(text2))
						{
							return true;
						}
					}
				}
				if (global::Prilarix.Data.V3.HuiChuan.PlanEditor.PlanName.Name.Equals(this.aColumn.Name))
				{
					this._ParentIds.Add((long)item[global::Prilarix.Data.V3.HuiChuan.PlanList.GroupId]);
				}
				// The row's LocalStatus JSON is updated with _Valid under the edited column's
				// name.
				List<global::Prilarix.HuiChuan.Common.LocalStatusModel> list2 = global::Prilarix.Common.MyJson.Deserialize<List<global::Prilarix.HuiChuan.Common.LocalStatusModel>>((string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.LocalStatus]);
				string text3 = global::Prilarix.HuiChuan.Bll.BPlan.UpdateLocalStatus(this._Valid, list2, this.aColumn.Name);
				// For this column, the status JSON is replaced by merging the extra results
				// gathered above into the parsed status, limited to the ConvertType, Delivery and
				// OptBid names.
				if (this.aColumn.Name.ToLower().Equals(global::StringResources.StringLookup.GetMessage(25900)))
				{
					text3 = global::Prilarix.HuiChuan.Bll.BPlan.MergeLocalStatus(list, list2, new List<string>
					{
						global::Prilarix.Data.V3.HuiChuan.PlanEditorObjective.ConvertType.Name,
						global::Prilarix.Data.V3.HuiChuan.PlanEditor.Delivery.Name,
						global::Prilarix.Data.V3.HuiChuan.PlanEditorBidType.OptBid.Name
					});
				}
				cmd.Parameters = new global::Prilarix.Data.V3.Parameters[]
				{
					global::Prilarix.HuiChuan.Bll.BPlan.BuildPlanParameters(this.aColumn, this.aValue, (int)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.EditorTag], text3)
				};
				// Three more updates are queued ahead of the main one, all filtered on
				// PlanEditorBidType.PlanId against the row's PlanList.PlanId. A new value of 3
				// clears OptBid and sets SkipFirstStage 1, Bid 1 and BidStage 2. A value of 1
				// clears OptBid and sets SkipFirstStage 0 and BidStage 1. Any other value gets an
				// empty parameter array.
				if (this.aColumn.Name.ToLower().Equals(global::StringResources.StringLookup.GetMessage(25900)))
				{
					global::Prilarix.Data.V3.ParameterArray parameterArray = new global::Prilarix.Data.V3.ParameterArray();
					global::Prilarix.Data.V3.Command command = ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.PlanEditorBidType).Update(new global::Prilarix.Data.V3.Parameter[0]);
					if (Prilarix.Common.MyConvert.ToInt(this.aValue, 0) == 3)
					{
						parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditorBidType.OptBid, (string)global::Prilarix.Data.V3.Value.Null, false);
						parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditorBidType.SkipFirstStage, new int?(1), false);
						parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditorBidType.Bid, new int?(1), false);
						parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditorBidType.BidStage, new int?(2), false);
					}
					if (Prilarix.Common.MyConvert.ToInt(this.aValue, 0) == 1)
					{
						parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditorBidType.OptBid, (string)global::Prilarix.Data.V3.Value.Null, false);
						parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditorBidType.SkipFirstStage, new int?(0), false);
						parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditorBidType.BidStage, new int?(1), false);
					}
					command.Parameters = new global::Prilarix.Data.V3.Parameters[]
					{
						parameterArray
					};
					command.WhereBuilder = global::Prilarix.Data.V3.HuiChuan.PlanEditorBidType.PlanId == (string)item[global::Prilarix.Data.V3.HuiChuan.PlanList.PlanId];
					this.aCommands.Add(command);
					// Delivery becomes 0 when the new value is 1, and 2 for any other value.
					command = ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.PlanEditor).Update(new global::Prilarix.Data.V3.Parameter[]
					{
						global::Prilarix.Data.V3.HuiChuan.PlanEditor.Delivery == ((Prilarix.Common.MyConvert.ToInt(this.aValue, 0) == 1) ? 0 : 2)
					});
					command.WhereBuilder = (global::Prilarix.Data.V3.HuiChuan.PlanEditorBidType.PlanId == (string)item[global::Prilarix.Data.V3.HuiChuan.PlanList.PlanId]);
					this.aCommands.Add(command);
					// The objective row is reset the same way for every value: ConvertType is set
					// to null, and AdConvertId and DeepConvertType to 0.
					command = ((global::Prilarix.Data.V3.Table)global::Prilarix.Data.V3.HuiChuan.PlanEditorObjective).Update(new global::Prilarix.Data.V3.Parameter[0]);
					parameterArray = new global::Prilarix.Data.V3.ParameterArray();
					parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditorObjective.ConvertType, (string)global::Prilarix.Data.V3.Value.Null, false);
					parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditorObjective.AdConvertId, new int?(0), false);
					parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditorObjective.DeepConvertType, new int?(0), false);
					command.Parameters = new global::Prilarix.Data.V3.Parameters[]
					{
						parameterArray
					};
					command.WhereBuilder = (global::Prilarix.Data.V3.HuiChuan.PlanEditorBidType.PlanId == (string)item[global::Prilarix.Data.V3.HuiChuan.PlanList.PlanId]);
					this.aCommands.Add(command);
				}
				// The main PlanEditor update is queued after the related-table updates above, so
				// within a batch those run before it.
				cmd.WhereBuilder = (global::Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId == (string)item[global::Prilarix.Data.V3.HuiChuan.PlanList.PlanId]);
				this.aCommands.Add(cmd);
				// A new tag record takes a repeat tag from MyMD5.GetRepeatTag over the plan name,
				// while an existing record keeps the row's stored RepeatTag.
				if (!global::Prilarix.HuiChuan.Bll.BPlan.HasEditorTag(this._Index, item))
				{
					this.aCommands.Add(Prilarix.HuiChuan.Bll.BTag.InsertTagCommand((long)item[global::Prilarix.Data.V3.HuiChuan.PlanList.PlanId], (long)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId], (long)item[global::Prilarix.Data.V3.HuiChuan.PlanList.GroupId], ETagType.Update, Prilarix.HuiChuan.Model.ELocalMateriayType.Plan, text3, Prilarix.Common.MyMD5.GetRepeatTag(new string[]
					{
						(string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.PlanName]
					}).ToString()));
				}
				else
				{
					this.aCommands.Add(Prilarix.HuiChuan.Bll.BTag.UpdateTagCommand((long)item[global::Prilarix.Data.V3.HuiChuan.PlanList.PlanId], Prilarix.HuiChuan.Model.ELocalMateriayType.Plan, (int)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.EditorTag], text3, (long)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.RepeatTag]));
				}
				int progressCount = this.progressCount;
				this.progressCount = progressCount + 1;
				this._planIds.Add((long)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId]);
				// This flush runs only after more than 1000 commands, a lower and strict threshold
				// compared with the 10000-or-more used by the other callbacks.
				if (this.aCommands.Count > 1000)
				{
					Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(this._Index, this.aCommands, this.aProgress, global::Prilarix.HuiChuan.Bll.BPlan.CommandTagPrimary, new int?(this.progressCount));
					this.aCommands.Clear();
					this.progressCount = 0;
				}
				return true;
			}
		}

		/// <summary>
		/// Per-row state for changing the start and end dates of many plans together. It also
		/// applies aColumn/aValue and records validation results for both date columns.
		/// </summary>
		private sealed class PlanDateRangeUpdater
		{
			public global::Prilarix.Common.Progress aProgress;

			public global::Prilarix.Data.V3.Column aColumn;

			public object aValue;

			public global::System.DateTime aEndTime;

			public global::System.DateTime aBeginTime;

			/// <summary>
			/// Compared against a lookup string to decide whether rows outside DeliveryMode 1 are
			/// skipped.
			/// </summary>
			public string starDate;

			public global::System.Collections.Concurrent.ConcurrentBag<long> _PlanIds;

			public global::Prilarix.HuiChuan.Common.ValidResult _ValidStart;

			public global::Prilarix.HuiChuan.Common.ValidResult _ValidEnd;

			public global::System.Collections.Generic.List<global::Prilarix.Data.V3.Command> _UpdateCommands;

			public global::Prilarix.Data.V3.DBIndex _Index;

			public int _progresscount;

			public global::System.Collections.Concurrent.ConcurrentBag<long> planids;

			/// <summary>
			/// Queues a PlanEditor update that sets both dates (date part only), the edited column,
			/// LocalStatus and possibly EditorTag. It also queues a tag command, records the plan
			/// id, and flushes at 10000 or more commands.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal bool ProcessDateRange(global::Prilarix.Data.V3.DataReaderItem item)
			{
				if (this.aProgress != null && this.aProgress.IsCancel)
				{
					return false;
				}
				// A skipped row still reports one unit of progress, but it adds no command, no
				// plan id and nothing to _progresscount.
				if (this.starDate.Equals(global::StringResources.StringLookup.GetMessage(4756)) && (int)item[global::Prilarix.Data.V3.HuiChuan.GroupEditor.DeliveryMode] != 1)
				{
					Prilarix.HuiChuan.Common.BCommandHelper.ReportProgress(this.aProgress, 1, global::Prilarix.HuiChuan.Bll.BPlan.CommandTagPrimary);
					return true;
				}
				// Unlike ProcessColumn, a PlanName edit here records the row's PlanId rather than
				// its GroupId.
				if (global::Prilarix.Data.V3.HuiChuan.PlanEditor.PlanName.Name.Equals(this.aColumn.Name))
				{
					this._PlanIds.Add((long)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId]);
				}
				// The status is threaded through two updates: the start-date result is applied and
				// parsed back, then the end-date result is applied to that list to give text.
				List<global::Prilarix.HuiChuan.Common.LocalStatusModel> list = global::Prilarix.Common.MyJson.Deserialize<List<global::Prilarix.HuiChuan.Common.LocalStatusModel>>((string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.LocalStatus]);
				List<global::Prilarix.HuiChuan.Common.LocalStatusModel> list2 = global::Prilarix.Common.MyJson.Deserialize<List<global::Prilarix.HuiChuan.Common.LocalStatusModel>>(global::Prilarix.HuiChuan.Bll.BPlan.UpdateLocalStatus(this._ValidStart, list, global::Prilarix.Data.V3.HuiChuan.PlanEditor.StartDate.Name));
				string text = global::Prilarix.HuiChuan.Bll.BPlan.UpdateLocalStatus(this._ValidEnd, list2, global::Prilarix.Data.V3.HuiChuan.PlanEditor.EndDate.Name);
				global::Prilarix.Data.V3.ParameterArray parameterArray = new global::Prilarix.Data.V3.ParameterArray();
				// BTag.GetParameter adds the aColumn/aValue parameter into parameterArray, which
				// is passed by ref.
				Prilarix.HuiChuan.Bll.BTag.GetParameter(this.aColumn, this.aValue, ref parameterArray, true);
				if ((int)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.EditorTag].Value == 0)
				{
					parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditor.EditorTag, new int?(2), false);
				}
				// Rebuilding each date from Year, Month and Day drops any time of day, so only the
				// calendar date is written.
				parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditor.StartDate, new global::System.DateTime?(new global::System.DateTime(this.aBeginTime.Year, this.aBeginTime.Month, this.aBeginTime.Day)), false);
				parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditor.EndDate, new global::System.DateTime?(new global::System.DateTime(this.aEndTime.Year, this.aEndTime.Month, this.aEndTime.Day)), false);
				parameterArray.Add(global::Prilarix.Data.V3.HuiChuan.PlanEditor.LocalStatus, text, false);
				this._UpdateCommands.Add(Prilarix.HuiChuan.Common.BCommandHelper.GetUpdataCommand(global::Prilarix.Data.V3.HuiChuan.PlanEditor, parameterArray, global::Prilarix.Data.V3.HuiChuan.PlanEditor.PlanId == (string)item[global::Prilarix.Data.V3.HuiChuan.PlanList.PlanId]));
				if (!Prilarix.HuiChuan.Bll.BPlan.HasEditorTag(this._Index, item))
				{
					this._UpdateCommands.Add(global::Prilarix.HuiChuan.Bll.BPlanEditor.InsertTagCommand((long)item[global::Prilarix.Data.V3.HuiChuan.PlanList.PlanId], (long)item[global::Prilarix.Data.V3.HuiChuan.PlanList.GroupId], ETagType.Update, text, (string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.RepeatTag]));
				}
				else
				{
					// On an existing tag, the queued UpdateTagCommand is followed by a
					// BTag.UpdateTag call that takes _Index directly instead of going into
					// _UpdateCommands.
					this._UpdateCommands.Add(global::Prilarix.HuiChuan.Bll.BPlanEditor.UpdateTagCommand((long)item[global::Prilarix.Data.V3.HuiChuan.PlanList.PlanId], (ETagType)global::Prilarix.Common.MyConvert.ToInt((string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.EditorTag], 0), text, (string)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.RepeatTag]));
					global::Prilarix.HuiChuan.Bll.BTag.UpdateTag(this._Index, (long)item[global::Prilarix.Data.V3.HuiChuan.PlanList.PlanId], Prilarix.HuiChuan.Model.ELocalMateriayType.Plan, (int)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.EditorTag], text, (long)item[global::Prilarix.Data.V3.HuiChuan.PlanEditor.RepeatTag]);
				}
				int progresscount = this._progresscount;
				this._progresscount = progresscount + 1;
				// The id added here comes from PlanList.PlanId, while _PlanIds above uses
				// PlanEditor.PlanId.
				this.planids.Add((long)item[global::Prilarix.Data.V3.HuiChuan.PlanList.PlanId]);
				if (this._UpdateCommands.Count >= 10000)
				{
					Prilarix.HuiChuan.Common.BCommandHelper.ExCommand(this._Index, this._UpdateCommands, this.aProgress, global::Prilarix.HuiChuan.Bll.BPlan.CommandTagPrimary, new int?(this._progresscount));
					this._progresscount = 0;
					this._UpdateCommands.Clear();
				}
				return true;
			}
		}

		private sealed partial class PlanBatchState
		{
			/// <summary>
			/// Fields for a batch edit of aColumn to aValue, with the same roles as in the classes
			/// above: progress and cancellation, validation result, queued commands, database
			/// index, per-flush row count and collected plan ids.
			/// </summary>
			public object aValue;

			public global::Prilarix.Data.V3.Column aColumn;

			public global::Prilarix.Common.Progress aProgress;

			public int _SuccessCount;

			public global::Prilarix.HuiChuan.Common.ValidResult _Valid;

			public global::System.Collections.Generic.List<global::Prilarix.Data.V3.Command> UpdateCommands;

			public global::Prilarix.Data.V3.DBIndex _Index;

			public int _progresscount;

			public global::System.Collections.Concurrent.ConcurrentBag<long> _PLanIds;
		}
	}
}
