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

namespace Prilarix.HuiChuan.Bll
{
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BSEMSeniorSupreme.cs, which stays out (README).
    public partial class BSEMSeniorSupreme
    {
	/// <summary>
	/// Adds one new creative under every child id in the map for each parent key, all with the same
	/// column values, and queues them as new local rows.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
	{
		try
		{
			int num = 0;
			// Validation runs once for the whole request and its result is stamped as LocalStatus
			// on every inserted row.
			string aLocalStatus = SEMSeniorSupremeValid.ValidColumns(aColumnDic, AccId);
			DBIndex dBIndex = DBKeyHelper.GetDBIndex(AccId);
			int num2 = 0;
			// The parameter set is built once and copied per creative, because each insert appends
			// its own id and tag parameters to the copy.
			ParameterArray parameterArray = BuildParameters(aColumnDic);
			List<Command> list = new List<Command>();
			foreach (long key in aParent.Keys)
			{
				foreach (long item in aParent[key])
				{
					// Each creative gets its own fresh local id, taken before the insert is built,
					// so every row under every parent is distinct.
					long addID = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);
					List<Parameter> list2 = new List<Parameter>();
					Parameter[] array = parameterArray.ToArray();
					foreach (Parameter item2 in array)
					{
						list2.Add(item2);
					}
					// Creatives are only queued when the column dictionary produced at least one
					// parameter; otherwise the item is skipped and neither counter moves, so it
					// does not count as a failure.
					if (list2 != null && list2.Count != 0)
					{
						list2.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.IdeaId == addID);
						list2.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.EditorTag == (short)1);
						list2.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.State == 8);
						list2.Add(Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.LocalStatus == aLocalStatus);
						Command command = Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.Insert(list2.ToArray());
						string text = "";
						bool flag = false;
						bool flag2 = false;
						foreach (KeyValuePair<SqlColumn, object> item3 in aColumnDic)
						{
							// Scans for the title and description entries; stops early once both
							// are seen. Only the title text is kept and passed on, the description
							// value is read and dropped.
							if (item3.Key.Column.Name == Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.Title.Name)
							{
								text = item3.Value.ToString();
								flag = true;
							}
							if (item3.Key.Column.Name == Prilarix.Data.V3.HuiChuan.SEMSeniorSupremeEditor.Desctext.Name)
							{
								_ = item3.Value.ToString();
								flag2 = true;
							}
							if (flag && flag2)
							{
								break;
							}
						}
						// Appends this creative's commands to the shared batch and returns a count
						// that is summed into num; the method reports success only when that sum
						// equals the number of creatives attempted.
						int num3 = BCommandHelper.IdeaAdd(list, addID, key, item, ETemplateType.SEMSeniorSupreme, text, aLocalStatus, command, SemIdeaSync.SemIdeaQueries.BuildTagRecord);
						// Flushes the batch once it grows past LargeTaskCount so a large parent
						// map does not hold every command in memory; the list is cleared so
						// commands are never executed twice.
						if (list.Count > AppConfig.LargeTaskCount)
						{
							BCommandHelper.ExCommand(dBIndex, list, _Progress, CommandTitle, list.Count / 3);
							list.Clear();
						}
						num += num3;
						num2++;
					}
				}
			}
			// Runs whatever is left after the loops, including an empty list when the last flush
			// emptied it or nothing was queued.
			BCommandHelper.ExCommand(dBIndex, list, _Progress, CommandTitle, list.Count / 3);
			// With an empty parent map both counters stay 0, so this returns true even though
			// nothing was added.
			return num == num2;
		}
		catch (Exception ex)
		{
			AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120114), ex);
			return false;
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> aColumnDic)
	{
		ParameterArray parameterArray = new ParameterArray();
		foreach (KeyValuePair<SqlColumn, object> aColumnValue in aColumnDic)
		{
			BTag.GetParameter(aColumnValue.Key.Column, aColumnValue.Value, ref parameterArray, false);
		}
		return parameterArray;
	}
    }
}
