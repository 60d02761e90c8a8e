using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;

    // The plan screen's delete-and-re-add and word edits (033 PlanControl), in BPlan.Entries' form: the selected plans
    // read once and handed row by row to a worker, its commands run in batches. DeleteReAddPlan runs .ReAddStates's
    // DeleteReAddPlanState (nothing created it; .BidDelete's version only copies bids into temp tables no part holds) on the
    // select BPlan.Paste's cut reads, then deletes the originals through DeletePlan. The word edits run PlanWordEditContext,
    // written in .Updaters SeniorReplaceContext's form (EditorTag 2 and an Update tag on untouched plans), with the row edits
    // moved word for word from .WordEdits (whose entry points write ModifyTime/EditorDone/GetUpdateCommand, which PlanEditor lacks).
    public partial class BPlan
    {
        /// <summary>Deletes the selected plans and adds them again as new local plans with their creatives.</summary>
        public static int DeleteReAddPlan(long acc, GetExSelectedModel list, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DeleteReAddPlanState _Worker = new DeleteReAddPlanState { aProgress = aProgress, AccountId = acc, aCommands = new List<Command>(), _Index = DBKeyHelper.GetDBIndex(acc) };
                List<SqlColumn> lSource = new List<SqlColumn>();
                lSource.AddRange(BaseSourceColumns);
                lSource.AddRange(mAllSource);
                // As BPlan.Paste's CutPlans: the plan with its group and its bid and objective rows.
                Command command = BPlanEditor.GetJoinCommand(lSource);
                command.InnerJoin(GroupList, new ColumnPair(PlanList.GroupId, GroupList.GroupId));
                command.InnerJoin(GroupEditor, new ColumnPair(GroupList.GroupId, GroupEditor.GroupId));
                command.InnerJoin(PlanEditorBidType, new ColumnPair(PlanEditor.PlanId, PlanEditorBidType.PlanId));
                command.InnerJoin(PlanEditorObjective, new ColumnPair(PlanEditor.PlanId, PlanEditorObjective.PlanId));
                command.LeftJoin(MaterialAdConvert, new ColumnPair(PlanEditorObjective.AdConvertId, MaterialAdConvert.Id));
                command.LeftJoin(MaterialConvertMonitor, new ColumnPair(PlanEditorObjective.ConvertType, MaterialConvertMonitor.Id));
                command.WhereBuilder = GetSelectKeyHelper.GetExWhere(acc, PlanEditor.PlanId, list);
                int count = 0;
                command.ExecuteDataReader(_Worker._Index, item => { count++; return _Worker.ImportPlanRow(item); }, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker.aCommands, aProgress, CommandLockKey, _Worker.proGressCount);
                AddMaterialID.SetUUID(acc);
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                DeletePlan(acc, list, null);
                return count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("BPlan.DeleteReAddPlan", ex);
                return 0;
            }
        }

        /// <summary>Writes the common text into the plan names (.WordEdits ApplyCommonEdit per plan).</summary>
        public static void WordEditCommon(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            WordCommonEditModel model = aEditMode as WordCommonEditModel;
            RunWordEdit(aProgress, acc, Ids, model.Columns, (string s, DataReaderItem x, ref ParameterArray p) => ApplyCommonEdit(s, x, model, ref p));
        }

        /// <summary>Empties the plan names (.WordEdits ApplyDeleteEdit per plan).</summary>
        public static void WordEditDelete(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            WordDeleteEditModel model = aEditMode as WordDeleteEditModel;
            RunWordEdit(aProgress, acc, Ids, model.Columns, (string s, DataReaderItem x, ref ParameterArray p) => ApplyDeleteEdit(s, x, model, ref p));
        }

        /// <summary>Finds and replaces in the plan names (.WordEdits ApplyReplaceEdit per plan, one regex for all).</summary>
        public static void WordEditReplace(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            WordReplaceEditModel model = aEditMode as WordReplaceEditModel;
            Regex regex = WordEditHelper.GetWordEditRegex(model.FindString, model.ROpt);
            RunWordEdit(aProgress, acc, Ids, model.Columns, (string s, DataReaderItem x, ref ParameterArray p) => ApplyReplaceEdit(s, x, model, regex, ref p));
        }

        /// <summary>Inserts text into the plan names (.WordEdits ApplyInsertEdit per plan).</summary>
        public static void WordEditInsert(Progress aProgress, long acc, GetExSelectedModel Ids, object aEditMode)
        {
            WordInsertEditModel model = aEditMode as WordInsertEditModel;
            RunWordEdit(aProgress, acc, Ids, model.Columns, (string s, DataReaderItem x, ref ParameterArray p) => ApplyInsertEdit(s, x, model, ref p));
        }

        /// <summary>Reads the selected plans and runs one row edit on each (PlanWordEditContext); a renamed plan's group gets its repeat flags again.</summary>
        private static void RunWordEdit(Progress aProgress, long acc, GetExSelectedModel Ids, List<SqlColumn> aColumns, PlanRowEdit aRowEdit)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return;
                }
                PlanWordEditContext _Worker = new PlanWordEditContext { aProgress = aProgress, RowEdit = aRowEdit, _UpdateCommands = new List<Command>(), _ParentIds = new ConcurrentBag<long>(), _Index = DBKeyHelper.GetDBIndex(acc) };
                List<SqlColumn> columns = DistinctColumns(aColumns);
                columns.AddRange(new SqlColumn[] { PlanList.GroupId, PlanEditor.PlanId, PlanEditor.EditorTag, PlanEditor.LocalStatus });
                SelectPlansForEdit(acc, Ids, false, columns.ToArray()).ExecuteDataReader(_Worker._Index, _Worker.ProcessWordEditItem, 10000, true);
                BCommandHelper.ExCommand(_Worker._Index, _Worker._UpdateCommands, aProgress, CommandTagPrimary, _Worker.progressCount);
                if (aColumns.Find(x => x.Name == PlanEditor.PlanName.Name) != null)
                {
                    BPlanEditor.UpdateTagRepeat(_Worker._Index, _Worker._ParentIds.Distinct().ToList());
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125558), ex);
            }
        }

        /// <summary>One word edit of one plan row: the changed columns and the new local status into the parameters.</summary>
        private delegate bool PlanRowEdit(string aLocalStatus, DataReaderItem aItem, ref ParameterArray aParameters);

        private sealed class PlanWordEditContext
        {
            public Progress aProgress;
            public PlanRowEdit RowEdit;
            public List<Command> _UpdateCommands;
            public ConcurrentBag<long> _ParentIds;
            public int progressCount;
            public DBIndex _Index;

            internal bool ProcessWordEditItem(DataReaderItem item)
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }
                ParameterArray para = new ParameterArray();
                string localStatus = (string)item[PlanEditor.LocalStatus];
                if (!RowEdit(localStatus, item, ref para))
                {
                    return true;
                }
                lock (_UpdateCommands)
                {
                    // An untagged plan (EditorTag 0) is marked 2 and gets a new Update tag record, as .Updaters's edits do.
                    if ((int)item[PlanEditor.EditorTag] == 0)
                    {
                        para.Add(PlanEditor.EditorTag, 2, false);
                        _UpdateCommands.Add(Tag.Insert(BPlanEditor.GetEditorTagParameter((long)item[PlanEditor.PlanId], (long)item[PlanList.GroupId], ETagType.Update, GetParameterText(localStatus, para), 0)));
                    }
                    Command update = PlanEditor.Update(para.ToArray());
                    update.WhereBuilder = PlanEditor.PlanId == (long)item[PlanEditor.PlanId];
                    _UpdateCommands.Add(update);
                    _ParentIds.Add((long)item[PlanList.GroupId]);
                    progressCount++;
                }
                return true;
            }
        }

        // Moved word for word from BPlan.WordEdits.cs (out).
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ApplyCommonEdit(string text, DataReaderItem dataReader, WordCommonEditModel wordCommon, ref ParameterArray param)
		{
			bool result;
			try
			{
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(text);
				bool flag2 = false;
				// Only the planname column is handled; other chosen columns are selected from the
				// database but never changed.
				for (int i = 0; i < wordCommon.Columns.Count; i++)
				{
					bool flag3 = wordCommon.Columns[i].Name.ToLower() == "planname";
					if (flag3)
					{
						// With IsSkipNull set, plans that have no name are left alone, not given
						// the common string.
						bool flag4 = wordCommon.IsSkipNull && string.IsNullOrEmpty(dataReader[PlanEditor.PlanName]);
						if (!flag4)
						{
							WordEditResult wordEditResult = global::Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEditCommon(dataReader[PlanEditor.PlanName], wordCommon.CommonString);
							bool result2 = wordEditResult.Result;
							if (result2)
							{
								// The name is set to the whole of CommonString; WordEditCommon
								// only decides whether the row takes part, and its NewValue is not
								// used.
								param.Add(PlanEditor.PlanName, wordCommon.CommonString, false);
								param.Add(PlanEditor.Repeat, BTag.ComputeRepeatTag(wordCommon.CommonString), false);
								// The name is validated again and that result is merged into the
								// row's local status. A name that fails validation is still saved,
								// and the failure is kept in the status.
								list = ValidCommon.GetLocalStatusModel(global::Prilarix.HuiChuan.Valid.PlanValid.ValidColumn(PlanEditor.PlanName, wordCommon.CommonString, null, null), list, PlanEditor.PlanName.Name);
								flag2 = true;
							}
						}
					}
				}
				bool flag5 = !flag2;
				if (flag5)
				{
					result = flag2;
				}
				else
				{
					// The local status is written only when some column changed. A status that
					// does not parse makes the whole row fail through the catch and stay
					// unchanged.
					text = MyJson.SerializeObject(list, "");
					param.Add(PlanEditor.LocalStatus, text, false);
					result = flag2;
				}
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), ex);
				result = false;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ApplyDeleteEdit(string text, DataReaderItem dataReader, WordDeleteEditModel wordDelete, ref ParameterArray param)
		{
			bool result;
			try
			{
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(text);
				bool flag2 = false;
				for (int i = 0; i < wordDelete.Columns.Count; i++)
				{
					// Only names that are not empty are cleared, so a plan whose name is already
					// empty gets no update and its modify time stays as it is.
					bool flag3 = wordDelete.Columns[i].Name.ToLower() == "planname" && !string.IsNullOrEmpty(dataReader[PlanEditor.PlanName]);
					if (flag3)
					{
						param.Add(PlanEditor.PlanName, "", false);
						param.Add(PlanEditor.Repeat, BTag.ComputeRepeatTag(""), false);
						list = ValidCommon.GetLocalStatusModel(global::Prilarix.HuiChuan.Valid.PlanValid.ValidColumn(PlanEditor.PlanName, "", null, null), list, PlanEditor.PlanName.Name);
						flag2 = true;
					}
				}
				bool flag4 = !flag2;
				if (flag4)
				{
					result = flag2;
				}
				else
				{
					text = MyJson.SerializeObject(list, "");
					param.Add(PlanEditor.LocalStatus, text, false);
					result = flag2;
				}
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125590), ex);
				result = false;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ApplyReplaceEdit(string text, DataReaderItem dataReader, WordReplaceEditModel wordReplace, Regex regex, ref ParameterArray param)
		{
			bool result;
			try
			{
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(text);
				bool flag2 = false;
				for (int i = 0; i < wordReplace.Columns.Count; i++)
				{
					bool flag3 = wordReplace.Columns[i].Name.ToLower() == "planname";
					if (flag3)
					{
						// No empty-name skip is made here, so whether an empty name changes
						// depends only on whether the regex matches.
						WordEditResult wordEditResult = global::Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEditReplace(dataReader[PlanEditor.PlanName], wordReplace.ReplaceString, regex);
						bool result2 = wordEditResult.Result;
						if (result2)
						{
							param.Add(PlanEditor.PlanName, wordEditResult.NewValue, false);
							param.Add(PlanEditor.Repeat, BTag.ComputeRepeatTag(wordEditResult.NewValue), false);
							list = ValidCommon.GetLocalStatusModel(global::Prilarix.HuiChuan.Valid.PlanValid.ValidColumn(PlanEditor.PlanName, wordEditResult.NewValue, null, null), list, PlanEditor.PlanName.Name);
							flag2 = true;
						}
					}
				}
				bool flag4 = !flag2;
				if (flag4)
				{
					result = flag2;
				}
				else
				{
					text = MyJson.SerializeObject(list, "");
					param.Add(PlanEditor.LocalStatus, text, false);
					result = flag2;
				}
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), ex);
				result = false;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool ApplyInsertEdit(string text, DataReaderItem dataReader, WordInsertEditModel wordInsert, ref ParameterArray param)
		{
			bool result;
			try
			{
				List<LocalStatusModel> list = MyJson.Deserialize<List<LocalStatusModel>>(text);
				bool flag2 = false;
				for (int i = 0; i < wordInsert.Columns.Count; i++)
				{
					string name = wordInsert.Columns[i].Name;
					bool flag3 = name.ToLower() == "planname";
					if (flag3)
					{
						// Unlike the other edits, this looks up the name through the column model
						// of the list entry; the edit itself still reads PlanName.
						bool flag4 = wordInsert.IsSkipNull && string.IsNullOrEmpty(dataReader[wordInsert.Columns[i]]);
						if (flag4)
						{
							continue;
						}
						WordEditResult wordEditResult = global::Prilarix.ExControl.Controls.ExWordEdit.WordEditHelper.WordEditInsert(dataReader[PlanEditor.PlanName], wordInsert.InsertString, wordInsert.Post);
						bool result2 = wordEditResult.Result;
						if (result2)
						{
							param.Add(PlanEditor.PlanName, wordEditResult.NewValue, false);
							param.Add(PlanEditor.Repeat, BTag.ComputeRepeatTag(wordEditResult.NewValue), false);
							// Validation here uses the chosen column and its name, not PlanName
							// directly; that only matches while the check above limits it to the
							// planname column.
							list = ValidCommon.GetLocalStatusModel(global::Prilarix.HuiChuan.Valid.PlanValid.ValidColumn(wordInsert.Columns[i].Column, wordEditResult.NewValue, null, null), list, name);
							flag2 = true;
						}
					}
				}
				bool flag5 = !flag2;
				if (flag5)
				{
					result = flag2;
				}
				else
				{
					text = MyJson.SerializeObject(list, "");
					param.Add(PlanEditor.LocalStatus, text, false);
					result = flag2;
				}
			}
			catch (Exception ex)
			{
				AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125768), ex);
				result = false;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetParameterText(string defaultValue, ParameterArray param)
		{
			string result = defaultValue;
			Parameter parameter = param.ToArray().FirstOrDefault((Parameter x) => x.Column.Name == PlanEditor.LocalStatus.Name);
			bool flag = parameter != null;
			if (flag)
			{
				result = parameter.Values[0].ToString();
			}
			// An empty JSON array or object is turned into an empty string, so a status with no
			// entries is stored as empty.
			bool flag2 = result.Equals("[]") || result.Equals("{}");
			if (flag2)
			{
				result = string.Empty;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<SqlColumn> DistinctColumns(List<SqlColumn> Columns)
		{
			List<SqlColumn> list = new List<SqlColumn>();
			list.AddRange(BPlan.defaultColumns);
			foreach (SqlColumn item in Columns)
			{
				bool flag2 = list.Find((SqlColumn x) => x == item) == null;
				if (flag2)
				{
					list.Add(item);
				}
			}
			// Distinct is a second guard on top of the Find check; the default columns always stay
			// at the front of the list.
			return list.Distinct<SqlColumn>().ToList<SqlColumn>();
		}
    }
}
