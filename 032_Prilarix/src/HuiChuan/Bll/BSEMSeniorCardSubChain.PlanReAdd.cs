using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using static QuaveNor.Ellanix.Account;

namespace Prilarix.HuiChuan.Bll
{
	using HuiChuan = global::Prilarix.Data.V3.HuiChuan;

	// The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
	// beside each, which stays out (README).
	public partial class BSEMSeniorCardSubChain
	{
	    // DeleteReAddByPlan: moved word for word from BSEMSeniorCardSubChain.cs.
		/// <summary>
		/// Moves every creative of aPlanId to the target plan and group. New copies with new ids
		/// are written first, and the originals are deleted only afterwards, so a failure before the
		/// delete leaves both sets rather than losing the creatives. A cancel stops reading, but the
		/// originals of the copies already written are still deleted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteReAddByPlan(long acc, long aPlanId, long aTargetPlanId, long aTargetGroupId, Progress aProgress)
		{
			try
			{
				if (aProgress is not null && aProgress.IsCancel)
				{
					return;
				}
				DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
				List<SqlColumn> _NeedColumn = new List<SqlColumn>();
				_NeedColumn.AddRange(BaseColumns);
				_NeedColumn.AddRange(CommonColumns);
				var command = HuiChuan.IdeaList.Select(_NeedColumn.ToArray());
				command.InnerJoin(HuiChuan.SEMSeniorCardSubChainEditor, new ColumnPair[]
				{
					new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorCardSubChainEditor.IdeaId)
				});
				command.WhereBuilder =
					HuiChuan.IdeaList.PlanId == aPlanId;

				// Collects the original ids so exactly these rows are deleted once the copies are
				// written.
				List<long> _IdeaIds = new List<long>();
				var items = command.ExecuteDataReader(_Index).Read();
				List<Command> commands = new List<Command>();
				foreach (var item in items)
				{
					if (aProgress is not null && aProgress.IsCancel) { break; }
					_IdeaIds.Add((long)item[HuiChuan.SEMSeniorCardSubChainEditor.IdeaId]);
					long _NewId = AddMaterialID.GetAddID(acc, ELocalMateriayType.Idea);
					string title = (string)item[HuiChuan.SEMSeniorCardSubChainEditor.Title];
					BCommandHelper.IdeaDeleteAddByParent(commands, _NewId, aTargetPlanId, aTargetGroupId, item, SemCardSync.CardSubChainQueries.InsertPage, SemCardSync.CardSubChainQueries.InsertTagRecord, title, 10148);
					if (commands.Count > AppConfig.LargeTaskCount)
					{
						BCommandHelper.ExCommandNoProgress(_Index, commands);
						commands.Clear();
					}
				}
				BCommandHelper.ExCommandNoProgress(_Index, commands);
				// Records the id counter after all new ids for this plan have been allocated.
				AddMaterialID.SetUUID(acc);
				// A cancel stops here only when nothing was copied.
				if (aProgress is not null && aProgress.IsCancel && _IdeaIds.Count == 0) { return; }
				DeleteSEMSeniorCardSubChain(acc, _IdeaIds);
			}
			catch (Exception ex)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120594), ex);
			}
		}

		// DeleteSEMSeniorCardSubChain: the delete the re-add ends with. The family's own (BSEMSeniorCardSubChain.cs, out) stands on another version's API
		// (BCommandHelper.DeleteIdea, GetCommandHuiChuan, EHandlerType, BLocalStatus), so it hands on to SEMSeniorDelete, the senior families' delete in BSEMSeniorGoldenzone's form.
		public static int DeleteSEMSeniorCardSubChain(long acc, List<long> list, Progress aProgress = null)
			=> SEMSeniorDelete.Delete(acc, list, Prilarix.Data.V3.HuiChuan.SEMSeniorCardSubChainEditor, ELocalMateriayType.SEMSeniorCardSubChain, StringResources.StringLookup.GetMessage(135858), aProgress);
	}
}
