using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;

namespace Prilarix.HuiChuan.Bll
{
	// Moved word for word from BSEMIdea.5.cs (which stays out): FindEditorItemByPlan is called by BBatchWorkData and the HuiChuan imports.
	public partial class BSEMIdea
	{
		internal static DataReaderItem? FindEditorItemByPlan(DBIndex aDBIndex, long aPlanId, long aRepeat, List<SqlColumn> aColumns)
		{
			List<SqlColumn> nColumns = new List<SqlColumn> { SEMIdeaEditor.IdeaId, SEMIdeaEditor.LocalStatus, SEMIdeaEditor.EditorTag };
			if (aColumns != null)
			{
				nColumns.AddRange(aColumns);
			}
			Command nCommand = ((Table)IdeaList).Select(nColumns.ToArray());
			nCommand.InnerJoin(SEMIdeaEditor, new ColumnPair(IdeaList.IdeaId, SEMIdeaEditor.IdeaId));
			nCommand.WhereBuilder = (SEMIdeaEditor.Repeat == aRepeat);
			nCommand.WhereBuilder.And(IdeaList.PlanId == aPlanId);
			DataReader gReader = nCommand.ExecuteDataReader(aDBIndex);
			DataReaderItem? gReaderItem = null;
			// Reads every row and keeps the last, so with several matches the last one read wins;
			// with none the result is null.
			foreach (DataReaderItem rd in gReader.Read())
			{
				gReaderItem = rd;
			}

			return gReaderItem;
		}
	}
}
