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
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BSEMSeniorCardSubChain.cs, which stays out (README).
    public partial class BSEMSeniorCardSubChain
    {
		/// <summary>
		/// Adds one new creative under every group listed for every plan in aParent, each with a
		/// freshly allocated local id. Returns true only when the added counts add up to the number
		/// of groups handled; an empty aParent gives true, and any exception is logged and gives
		/// false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
		{
			try
			{
				int _SuccessCount = 0;

				// The local status is worked out once from the column values and shared by every
				// row inserted in this call.
				string _LocalStatus = SEMSeniorCardSubChainValid.ValidColumns(aColumnDic, AccId);

				var aDBIndex = DBKeyHelper.GetDBIndex(AccId);
				int ids = 0;
				// Built once from the column values and copied into a fresh list for each group,
				// so the per-row fields added below never leak into the next row.
				ParameterArray array = BuildParameters(aColumnDic);
				List<Command> commands = new List<Command>();
				foreach (long PlanId in aParent.Keys)
				{
					foreach (long GroupId in aParent[PlanId])
					{
						long _IdeaId = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
						List<Parameter> parameters = new List<Parameter>();
						foreach (var item in array.ToArray())
						{
							parameters.Add(item);
						}
						// When the column values produce no parameters, the group is skipped and
						// is not counted in ids.
						if (parameters is not null && parameters.Count != 0)
						{
							// Every inserted row is tagged Type1 with state New, which is what the
							// delete path later uses to recognise purely local creatives.
							parameters.Add(HuiChuan.SEMSeniorCardSubChainEditor.IdeaId == _IdeaId);
							parameters.Add(HuiChuan.SEMSeniorCardSubChainEditor.EditorTag == (short)ETagType.Type1);
							parameters.Add(HuiChuan.SEMSeniorCardSubChainEditor.State == (int)EState.New);
							parameters.Add(HuiChuan.SEMSeniorCardSubChainEditor.LocalStatus == _LocalStatus);
							var insertCommand = HuiChuan.SEMSeniorCardSubChainEditor
								.Insert(parameters.ToArray());
							var title = "";
							bool flag = false;
							bool flag2 = false;
							// Takes the title from the column values so it can be passed to the
							// command helper alongside the insert.
							foreach (var item in aColumnDic)
							{
								if (item.Key.Column.Name == HuiChuan.SEMSeniorCardSubChainEditor.Title.Name)
								{
									title = item.Value.ToString();
									flag = true;
								}
								flag2 = false;
								if (flag & flag2) break;
							}
							int added = BCommandHelper.IdeaAdd(commands, _IdeaId, PlanId, GroupId, ETemplateType.SEMSeniorCardSubChain, title, _LocalStatus, insertCommand, SemCardSync.CardSubChainQueries.InsertTagRecord);
							// Flushes once the pending list passes LargeTaskCount, which keeps the
							// batch size bounded; the progress step passed is a third of the
							// command count.
							if (commands.Count > AppConfig.LargeTaskCount)
							{
								BCommandHelper.ExCommand(aDBIndex, commands, _Progress, ExecuteMessage, commands.Count / 3);
								commands.Clear();
							}
							_SuccessCount += added;
							ids++;
						}
					}

				}
				// Writes whatever is left after the loops, including when the last flush left the
				// list empty.
				BCommandHelper.ExCommand(aDBIndex, commands, _Progress, ExecuteMessage, commands.Count / 3);
				return _SuccessCount == ids;
			}
			catch (Exception e)
			{
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120114), e);
				return false;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
		{
			ParameterArray array = new ParameterArray();
			foreach (var item in a)
			{
				BTag.GetParameter(item.Key.Column, item.Value, ref array, false);
			}
			return array;
		}
    }
}
