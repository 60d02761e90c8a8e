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

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BSEMSeniorImgLink.cs, which stays out (README).
    public partial class BSEMSeniorImgLink
    {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
	{
		try
		{
			int num = 0;
			// The column values are validated once, and the resulting status string is stamped on
			// every ad created by this call.
			string aStatus = SEMImgLinkValid.ValidColumns(aColumnDic, AccId);
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(AccId);
			int num2 = 0;
			// The parameters are built once and shared as a template. Each ad copies them into its
			// own list below, so the id and tags added per ad never pile up across iterations.
			ParameterArray parameters = BuildParameters(aColumnDic);
			List<Command> list = new List<Command>();
			foreach (long i in aParent.Keys)
			{
				foreach (long item in aParent[i])
				{
					// A new local id is drawn per ad, never per parent, so two children of one key
					// still get distinct ids.
					long addID = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
					List<Parameter> list2 = new List<Parameter>();
					Parameter[] array = parameters.ToArray();
					foreach (Parameter item2 in array)
					{
						list2.Add(item2);
					}
					// If no column produced a parameter, the ad is skipped. It then adds nothing
					// to num or num2, so it does not affect the returned result.
					if (list2 != null && list2.Count != 0)
					{
						list2.Add(HuiChuan.SEMSeniorImgLinkEditor.IdeaId == addID);
						list2.Add(HuiChuan.SEMSeniorImgLinkEditor.EditorTag == (short)1);
						list2.Add(HuiChuan.SEMSeniorImgLinkEditor.State == 8);
						list2.Add(HuiChuan.SEMSeniorImgLinkEditor.LocalStatus == aStatus);
						Command ch = HuiChuan.SEMSeniorImgLinkEditor.Insert(list2.ToArray());
						string text = "";
						bool flag = false;
						bool flag2 = false;
						// The loop only picks out the title, which is passed on to IdeaAdd. If no
						// Title column was supplied, the title stays an empty string. The scan
						// stops early once both Title and Desc have been seen.
						foreach (KeyValuePair<SqlColumn, object> item3 in aColumnDic)
						{
							if (item3.Key.Column.Name == HuiChuan.SEMSeniorImgLinkEditor.Title.Name)
							{
								text = item3.Value.ToString();
								flag = true;
							}
							if (item3.Key.Column.Name == HuiChuan.SEMSeniorImgLinkEditor.Desc.Name)
							{
								item3.Value.ToString();
								flag2 = true;
							}
							if (flag && flag2)
							{
								break;
							}
						}
						// The outer key is passed as the first parent id and the inner value as
						// the second. Swapping them would attach the ad to the wrong parent.
						int num3 = BCommandHelper.IdeaAdd(list, addID, i, item, ETemplateType.SEMSeniorImgLink, text, aStatus, ch, ImageLinkQueries.InsertTag);
						// Commands are flushed in batches so the list never grows without bound on
						// large selections. The progress step is a third of the queued count, for
						// example 300 queued commands report 100.
						if (list.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommand(dBIndex, list, _Progress, AddProgressTitle, list.Count / 3);
							list.Clear();
						}
						num += num3;
						num2++;
					}
				}
			}
			// This flushes whatever is left after the last full batch. It runs even when the list
			// is empty.
			BCommandHelper.ExCommand(dBIndex, list, _Progress, AddProgressTitle, list.Count / 3);
			return num == num2;
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120114), ex);
			return false;
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
	{
		ParameterArray para = new ParameterArray();
		foreach (KeyValuePair<SqlColumn, object> item in a)
		{
			BTag.GetParameter(item.Key.Column, item.Value, ref para, false);
		}
		return para;
	}
    }
}
