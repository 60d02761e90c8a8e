/*
 * Copies the sub-chain ideas of one plan into a target group and then retires them in the source,
 * and also holds helpers that build commands, parameters and validation-status JSON for the same
 * editor table. PasteDBToSameGroup reads the source rows, validates each one against the target
 * account and gets it a new ID. It then writes editor, idea and tag rows to the target first, and
 * only after that changes the source. The helpers select joined idea and editor rows and assemble
 * update parameters. SelectedColumn exposes the static CachedColumns that the class shares.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using SemSeniorEditorQueries;
using static Prilarix.Data.V3.HuiChuan;
using SEMSeniorEditorTable = Prilarix.Data.V3.Huichuan.SEMSeniorEditorTable;
using SEMSeniorTable = Prilarix.Data.V3.Huichuan.SEMSeniorTable;

namespace Prilarix.HuiChuan.Bll
{
	public partial class BSEMSubChain
	{
		/// <summary>
		/// Reads and writes the static CachedColumns, so a value set here is seen by every caller
		/// in the process.
		/// </summary>
		public static SqlColumn[] SelectedColumn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return BSEMSubChain.CachedColumns;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				BSEMSubChain.CachedColumns = value;
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PasteDBToSameGroup(long sourceAccountId, long sourcePlanId, long sourceGroupId, long targetAccountId, long targetPlanId, long targetGroupId)
		{
			try
			{
				// The source and target accounts each resolve to their own DBIndex, so the reads
				// and source edits may use a different database from the target inserts.
				DBIndex dbindex = DBKeyHelper.GetDBIndex(sourceAccountId);
				DBIndex dbindex2 = DBKeyHelper.GetDBIndex(targetAccountId);
				List<SqlColumn> list = new List<SqlColumn>();
				list.AddRange(BSEMSubChain.ideaColumns);
				list.AddRange(BSEMSubChain.ColumnsCounts);
				Command command = IdeaList.Select(list.ToArray());
				command.InnerJoin(SEMSeniorSubChainEditor, new ColumnPair[]
				{
					new ColumnPair(IdeaList.IdeaId, SEMSeniorSubChainEditor.IdeaId)
				});
				// The filter is on plan only, so every sub-chain idea in the source plan is
				// copied, whatever group it sits in.
				command.WhereBuilder = IdeaList.PlanId == sourcePlanId;
				DataReader dataReader = command.ExecuteDataReader(dbindex);
				List<Parameters> list2 = new List<Parameters>();
				List<Parameters> list3 = new List<Parameters>();
				List<Parameters> list4 = new List<Parameters>();
				List<Parameters> list5 = new List<Parameters>();
				List<long> list6 = new List<long>();
				List<long> list7 = new List<long>();
				List<long> list8 = new List<long>();
				foreach (DataReaderItem dataReaderItem in dataReader.Read())
				{
					string val = (string)dataReaderItem[SEMSeniorSubChainEditor.Title];
					string text = (string)dataReaderItem[SEMSeniorSubChainEditor.DescText];
					// Validation runs against the target account, so the stored localStatus
					// reflects the target's rules rather than the source's status.
					string localStatus = SEMSubChainValid.ValidColumns(new Dictionary<SqlColumn, object>
					{
						{
							SEMSeniorSubChainEditor.Title,
							dataReaderItem[SEMSeniorSubChainEditor.Title]
						},
						{
							SEMSeniorSubChainEditor.DescText,
							dataReaderItem[SEMSeniorSubChainEditor.DescText]
						},
						{
							SEMSeniorSubChainEditor.TargetUrl,
							dataReaderItem[SEMSeniorSubChainEditor.TargetUrl]
						},
						{
							SEMSeniorSubChainEditor.ShowUrl,
							dataReaderItem[SEMSeniorSubChainEditor.ShowUrl]
						},
						{
							SEMSeniorSubChainEditor.H11,
							dataReaderItem[SEMSeniorSubChainEditor.H11]
						},
						{
							SEMSeniorSubChainEditor.Text1,
							dataReaderItem[SEMSeniorSubChainEditor.Text1]
						},
						{
							SEMSeniorSubChainEditor.Target1,
							dataReaderItem[SEMSeniorSubChainEditor.Target1]
						},
						{
							SEMSeniorSubChainEditor.H21,
							dataReaderItem[SEMSeniorSubChainEditor.H21]
						},
						{
							SEMSeniorSubChainEditor.Text2,
							dataReaderItem[SEMSeniorSubChainEditor.Text2]
						},
						{
							SEMSeniorSubChainEditor.Target2,
							dataReaderItem[SEMSeniorSubChainEditor.Target2]
						},
						{
							SEMSeniorSubChainEditor.H31,
							dataReaderItem[SEMSeniorSubChainEditor.H31]
						},
						{
							SEMSeniorSubChainEditor.Text3,
							dataReaderItem[SEMSeniorSubChainEditor.Text3]
						},
						{
							SEMSeniorSubChainEditor.Target3,
							dataReaderItem[SEMSeniorSubChainEditor.Target3]
						}
					}, targetAccountId);
					// Each row gets a new idea ID from the target account. list8 keeps these IDs
					// so a failed insert can remove exactly the rows written for this call.
					long addID = AddMaterialID.GetAddID(targetAccountId, ELocalMateriayType.Idea);
					list8.Add(addID);
					// Rows with EditorTag 1 are removed from the source outright once copied. All
					// other values keep the source row, mark it and queue a Delete tag carrying
					// its old status and repeat tag.
					if ((int)dataReaderItem[SEMSeniorSubChainEditor.EditorTag] == 1)
					{
						list7.Add((long)dataReaderItem[SEMSeniorSubChainEditor.IdeaId]);
					}
					else
					{
						list6.Add((long)dataReaderItem[SEMSeniorSubChainEditor.IdeaId]);
						list3.Add(BTag.GetParameter((long)dataReaderItem[SEMSeniorSubChainEditor.IdeaId], sourceGroupId, sourcePlanId, ETagType.Delete, ELocalMateriayType.SEMSubChain, (string)dataReaderItem[SEMSeniorSubChainEditor.LocalStatus], (string)dataReaderItem[SEMSeniorSubChainEditor.RepeatTag]));
					}
					// The editor copy reuses the read row with the new ID and the target-side
					// status. The idea row and Add tag point at the target group and plan.
					list2.Add(SemSeniorEditorCommands.BuildInsertParameters(dataReaderItem, addID, localStatus, null));
					list4.Add(BSEMIdeaList.GetParameter(addID, targetGroupId, targetPlanId, val, text, 10144));
					list5.Add(BTag.GetParameter(addID, targetGroupId, targetPlanId, ETagType.Add, ELocalMateriayType.SEMSubChain, localStatus, (string)dataReaderItem[SEMSeniorSubChainEditor.RepeatTag]));
				}
				// The target inserts run before any change to the source. A failed insert gives -1
				// (the data layer logs it, it does not throw): the rows already written to the
				// target are removed, the error goes to the caller, and the source stays as it was.
				if (list8.Count > 0)
				{
					try
					{
						if (SEMSeniorSubChainEditor.Insert(list2.ToArray()).ExecuteNonQuery(dbindex2) < 0
							|| IdeaList.Insert(list4.ToArray()).ExecuteNonQuery(dbindex2) < 0
							|| Tag.Insert(list5.ToArray()).ExecuteNonQuery(dbindex2) < 0)
						{
							throw new InvalidOperationException("Sub-chain insert into the target account failed.");
						}
					}
					catch
					{
						SemSeniorEditorCommands.DeleteByIds(dbindex2, list8);
						BIdeaList.Delete(dbindex2, list8);
						throw;
					}
				}
				// These source changes run only after the target inserts succeeded. Nothing here
				// undoes the target rows if they fail.
				if (list6.Count > 0)
				{
					SemSeniorEditorCommands.MarkEditorTagByIds(dbindex, list6);
					Tag.Insert(list3.ToArray()).ExecuteNonQuery(dbindex);
				}
				if (list7.Count > 0)
				{
					// The editor rows, their sub-chain tags and the idea rows are all dropped for
					// the EditorTag 1 IDs.
					SemSeniorEditorCommands.DeleteByIds(dbindex, list7);
					BTag.DeleteTag(dbindex, list7, ELocalMateriayType.SEMSubChain, true, null);
					BIdeaList.Delete(dbindex, list7);
				}
			}
			catch (Exception ex)
			{
				// The error is logged and rethrown, so callers still see the failure.
				Diagnostics.AppLogger.Logger.Error("60E2EA4C-3BF8-4D1B-B7CC-8219C2D88C80", ex);
				throw;
			}
		}

		/// <summary>
		/// Returns true only when EditorTag is 0. The dbIndex argument is not read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsEditorTagUnset(DBIndex dbIndex, DataReaderItem dr)
		{
			return (int)dr[SEMSeniorSubChainEditor.EditorTag] == 0;
		}

		/// <summary>
		/// Keeps at most one status entry per column and returns the list as JSON, or "" when it
		/// ends up empty. For example, given [{Title,E1},{Url,E2}] with ValidColumn Title and a
		/// null result, Title is removed and only [{Url,E2}] is serialized. The list passed in is
		/// changed in place. It is created only when a result exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string UpdateValidStatusJson(ValidResult result, List<LocalStatusModel> models, string ValidColumn)
		{
			if (result != null)
			{
				if (models == null)
				{
					models = new List<LocalStatusModel>();
				}
				else
				{
					models.RemoveAll((LocalStatusModel p) => p.ColumnName == ValidColumn);
				}
				models.Add(new LocalStatusModel
				{
					ColumnName = ValidColumn,
					ErrorCode = result.ErrorCode
				});
			}
			else if (models != null)
			{
				models.RemoveAll((LocalStatusModel p) => p.ColumnName == ValidColumn);
			}
			if (models != null && models.Count != 0)
			{
				return MyJson.SerializeObject(models, "");
			}
			return "";
		}

		/// <summary>
		/// Selects the given column together with the idea's group, ID and plan and the editor
		/// status fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Command SelectIdeaStatusByIds(Column column, List<long> selectedIdeaIds)
		{
			Command command = IdeaList.Select(new SqlColumn[]
			{
				column,
				IdeaList.GroupId,
				IdeaList.IdeaId,
				IdeaList.PlanId,
				((SEMSeniorEditorTable)SEMSeniorSubChainEditor).LocalStatus,
				((SEMSeniorEditorTable)SEMSeniorSubChainEditor).EditorTag
			});
			command.InnerJoin(SEMSeniorSubChainEditor, new ColumnPair[]
			{
				new ColumnPair(IdeaList.IdeaId, SEMSeniorSubChainEditor.IdeaId)
			});
			// When the ID list is null or empty, no filter is set and the command covers every
			// joined row.
			if (selectedIdeaIds != null && selectedIdeaIds.Count > 0)
			{
				command.WhereBuilder = IdeaList.IdeaId == selectedIdeaIds.ToArray();
			}
			return command;
		}

		/// <summary>
		/// The column and value go in through BTag.GetParameter. A mark of 0 also sets EditorTag to
		/// 2, and otherParam, when given, is written to ImageLibRelations.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Parameters BuildEditorParameters(Column column, object value, int mark, string localStatus = null, string otherParam = null)
		{
			ParameterArray parameterArray = new ParameterArray();
			BTag.GetParameter(column, value, ref parameterArray, false);
			if (mark == 0)
			{
				parameterArray.Add(SEMSeniorSubChainEditor.EditorTag, new int?(2), false);
			}
			if (otherParam != null)
			{
				parameterArray.Add(SEMSeniorSubChainEditor.ImageLibRelations, otherParam, false);
			}
			// LocalStatus is always added, even when it is null.
			parameterArray.Add(SEMSeniorSubChainEditor.LocalStatus, localStatus, false);
			return parameterArray;
		}

		/// <summary>
		/// Selects the editor fields and target links together with the idea's title, group and
		/// plan, starting from the editor table and joining IdeaList.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Command SelectEditorIdeaColumns(List<long> ideaIds)
		{
			List<SqlColumn> list = new List<SqlColumn>();
			list.Add(SEMSeniorSubChainEditor.IdeaId);
			list.Add(SEMSeniorSubChainEditor.EditorTag);
			list.Add(SEMSeniorSubChainEditor.LocalStatus);
			list.Add(SEMSeniorSubChainEditor.RepeatTag);
			list.Add(SEMSeniorSubChainEditor.TargetUrl);
			list.Add(SEMSeniorSubChainEditor.Target1);
			list.Add(SEMSeniorSubChainEditor.Target2);
			list.Add(SEMSeniorSubChainEditor.Target3);
			list.Add(IdeaList.Title);
			list.Add(IdeaList.GroupId);
			list.Add(IdeaList.PlanId);
			Command command = SEMSeniorSubChainEditor.Select(list.ToArray());
			command.InnerJoin(IdeaList, new ColumnPair[]
			{
				new ColumnPair(IdeaList.IdeaId, SEMSeniorSubChainEditor.IdeaId)
			});
			// As in SelectIdeaStatusByIds, a null or empty list leaves the command unfiltered.
			if (ideaIds != null && ideaIds.Count > 0)
			{
				command.WhereBuilder = (SEMSeniorSubChainEditor.IdeaId == ideaIds.ToArray());
			}
			return command;
		}
	}
}
