using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using static QuaveNor.Ellanix.Account;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.BelnoDex;
using QuaveNor.v3;
using QuaveNor.Ellanix;
using Diagnostics;
using SemImgLinkEditor;

namespace Prilarix.HuiChuan.Bll;

using HuiChuan = Prilarix.Data.V3.HuiChuan;

// The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
// beside each, which stays out (README).
public partial class BSEMSeniorImgLink
{
    // DeleteIdeasByPlan: moved word for word from BSEMSeniorImgLink.cs.
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void DeleteIdeasByPlan(long AccId, long PlanId, long AddPlanId, long AddAdGroupId, Progress aProgress)
	{
		try
		{
			if (aProgress != null && aProgress.IsCancel)
			{
				return;
			}
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(AccId);
			List<SqlColumn> list = new List<SqlColumn>();
			list.AddRange(KeyColumns);
			list.AddRange(LinkColumns);
			Command command = HuiChuan.IdeaList.Select(list.ToArray());
			// Joining IdeaList restricts the plan filter to ads that also have an editor row.
			command.InnerJoin(HuiChuan.SEMSeniorImgLinkEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorImgLinkEditor.IdeaId));
			command.WhereBuilder = HuiChuan.IdeaList.PlanId == PlanId;
			List<long> list2 = new List<long>();
			DataReader dataReader = command.ExecuteDataReader(dBIndex);
			List<Command> list3 = new List<Command>();
			foreach (DataReaderItem item in dataReader.Read())
			{
				// A cancel stops reading further ads; the copies queued so far are still written
				// and their originals deleted below.
				if (aProgress != null && aProgress.IsCancel)
				{
					break;
				}
				list2.Add((long)item[HuiChuan.SEMSeniorImgLinkEditor.IdeaId]);
				long addID = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
				string name = (string)item[HuiChuan.SEMSeniorImgLinkEditor.Title];
				BCommandHelper.IdeaDeleteAddByParent(list3, addID, AddPlanId, AddAdGroupId, item, ImageLinkQueries.InsertImgLinkFromReader, ImageLinkQueries.InsertTag, name, 10012);
				if (list3.Count > AppConfig.LargeTaskCount)
				{
					BCommandHelper.ExCommandNoProgress(dBIndex, list3);
					list3.Clear();
				}
			}
			BCommandHelper.ExCommandNoProgress(dBIndex, list3);
			// SetUUID runs after all adds are executed and before the originals are deleted.
			AddMaterialID.SetUUID(AccId);
			if (aProgress == null || !aProgress.IsCancel || list2.Count > 0)
			{
				// The delete runs without progress, so its per-row progress is not reported.
				DeleteSeniorImgLink(AccId, list2);
			}
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), ex);
		}
	}

	// DeleteSeniorImgLink: the delete the re-add ends with. The family's own (BSEMSeniorImgLink.cs, out) stands on another version's API
	// (BCommandHelper.IdeaDelete/IdeaAddDeleteShield), so it hands on to SEMSeniorDelete, the senior families' delete in BSEMSeniorGoldenzone's form.
	public static int DeleteSeniorImgLink(long acc, List<long> list, Progress aProgress = null)
		=> SEMSeniorDelete.Delete(acc, list, Prilarix.Data.V3.HuiChuan.SEMSeniorImgLinkEditor, ELocalMateriayType.SEMSeniorImgLink, StringResources.StringLookup.GetMessage(137322), aProgress);
}
