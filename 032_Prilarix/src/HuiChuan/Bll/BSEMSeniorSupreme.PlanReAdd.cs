using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using log4net;

namespace Prilarix.HuiChuan.Bll;

// The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs) and the delete they end with, moved word for
// word from the piece named beside each, which stays out (README).
public partial class BSEMSeniorSupreme
{
    // DeleteSEMSeniorSupreme: moved word for word from BSEMSeniorSupreme.cs.
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int DeleteSEMSeniorSupreme(long acc, List<long> list, Progress aProgress = null)
	{
		long a = acc;
		int SuccessCount = 0;
		try
		{
			if (aProgress != null && aProgress.IsCancel)
			{
				return SuccessCount;
			}
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(a);
			List<SqlColumn> needColumn = new List<SqlColumn>
			{
				Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.EditorTag,
				Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.IdeaId,
				Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.LocalStatus,
				Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.RepeatTag
			};
			needColumn.AddRange(EditorColumns);
			// Batches of TaskCount ids run in parallel and share SuccessCount and the progress by
			// reference, so the handler is what keeps the shared count consistent.
			Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), delegate(List<long> x)
			{
				DeleteSEMSeniorSupremeHandle(dBIndex, a, needColumn, x, ref aProgress, ref SuccessCount);
			});
			return SuccessCount;
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(142348), ex);
			return SuccessCount;
		}
	}

    // ReAddIdeasInPlan: moved word for word from BSEMSeniorSupreme.cs.
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ReAddIdeasInPlan(long acc, long planId, long addgroup, long parentID, Progress aProgress)
	{
		try
		{
			if (aProgress != null && aProgress.IsCancel)
			{
				return;
			}
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(acc);
			List<SqlColumn> list = new List<SqlColumn>();
			list.AddRange(ideaColumns);
			list.AddRange(EditorColumns);
			Command command = Prilarix.Data.V3.HuiChuan.IdeaList.Select(list.ToArray());
			// Only creatives that have an editor row are re-added; the inner join drops list rows
			// without one.
			command.InnerJoin(Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor, new ColumnPair(Prilarix.Data.V3.HuiChuan.IdeaList.IdeaId, Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.IdeaId));
			command.WhereBuilder = Prilarix.Data.V3.HuiChuan.IdeaList.PlanId == planId;
			List<long> list2 = new List<long>();
			DataReader dataReader = command.ExecuteDataReader(dBIndex);
			List<Command> list3 = new List<Command>();
			foreach (DataReaderItem item in dataReader.Read())
			{
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				// Original ids are collected so that the old creatives can be deleted only after
				// their copies under the new parent have been queued and written.
				list2.Add((long)item[Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.IdeaId]);
				long addID = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
				string aTitle = (string)item[Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.Title];
				BCommandHelper.IdeaDeleteAddByParent(list3, addID, addgroup, parentID, item, SemIdeaSync.SemIdeaQueries.BuildInsertCommandById, SemIdeaSync.SemIdeaQueries.BuildTagRecord, aTitle, 10150);
				if (list3.Count > AppConfig.LargeTaskCount)
				{
					BCommandHelper.ExCommandNoProgress(dBIndex, list3);
					list3.Clear();
				}
			}
			// Writes the final partial batch before the id counter is saved and before anything is
			// deleted, so a cancel after this point leaves the new copies and the old creatives
			// both in place.
			BCommandHelper.ExCommandNoProgress(dBIndex, list3);
			AddMaterialID.SetUUID(acc);
			if (aProgress != null && aProgress.IsCancel)
			{
				return;
			}
			// Deletion runs without a progress object, so it cannot be cancelled once started.
			DeleteSEMSeniorSupreme(acc, list2);
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), ex);
		}
	}

	// DeleteSEMSeniorSupremeHandle: the chunk worker DeleteSEMSeniorSupreme hands each batch to, which no piece holds;
	// written in the senior families' form, handing on to SEMSeniorDelete.DeleteIdeas on the family's editor table.
	private static void DeleteSEMSeniorSupremeHandle(DBIndex aIndex, long acc, List<SqlColumn> aNeedColumn, List<long> aIds, ref Progress aProgress, ref int aSuccessCount)
		=> SEMSeniorDelete.DeleteIdeas(aIndex, Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor, ELocalMateriayType.SEMSeniorSupreme, aIds, aProgress, ref aSuccessCount);
}
