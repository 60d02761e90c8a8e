using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;

namespace Prilarix.HuiChuan.Bll
{
	// Moved word for word from BSEMIdea.Validation.cs (which stays out): FindEditorItemByPlan is called by BBatchWorkData and the HuiChuan imports.
	// Moved from BSEMIdea.InsertHelpers.cs (which stays out): GetSEMIdea, called by 033 UploadCheckManager, on the built table (HuiChuan.SEMIdea for Table<SEMIdea>).
	public partial class BSEMIdea
	{
		/// <summary>
		/// 获取SEMIDEA
		/// </summary>
		/// <param name="plat"></param>
		/// <param name="accId"></param>
		/// <param name="ideaId"></param>
		/// <param name="column"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object? GetSEMIdea(int plat, long accId, long ideaId, SqlColumn column)
		{
			// Account id 0 gives null without touching the database.
			if (accId==0)
			{
				return null;
			}
			DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
			Command cmd = SEMIdea.Select(column);
			cmd.WhereBuilder = SEMIdea.IdeaId == ideaId;
			var val= cmd.ExecuteScalar(_Index);
			// A database null is returned as a C# null, so callers see one value for both no row
			// and null field.
			if (val == DBNull.Value)
			{
				return null;
			}
			return val;
		}

		internal static DataReaderItem? FindEditorItemByPlan(DBIndex aDBIndex, long aPlanId, long aRepeat, List<SqlColumn> aColumns)
		{
			List<SqlColumn> nColumns = new List<SqlColumn> { SEMIdeaEditor.IdeaId, SEMIdeaEditor.LocalStatus, SEMIdeaEditor.EditorTag };
			if (aColumns != null)
			{
				nColumns.AddRange(aColumns);
			}
			Command nCommand = IdeaList.Select(nColumns.ToArray());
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
