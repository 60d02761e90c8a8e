/*
 * Builds and runs inserts and deletes for the IdeaList table, which links an idea id to its plan
 * and group with a title and, on one path, a description and a template id. The InsertCommand
 * methods return the command unexecuted for the caller to run, while Insert and Delete execute at
 * once and return what ExecuteNonQuery reports.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
	/// <summary>
	/// 搜索推广 创意图片集合表
	/// </summary>
	public class BSEMIdeaList
	{
		/// <param name="aIndex">分库索引</param>
		/// <param name="aGroupId">推广组ID</param>
		/// <param name="aId">创意ID</param>
		public static int Insert(DBIndex aIndex,long aId,long aGroupId,long aPlanId,string aTitle,string aDesc1, int aTemId)
		{
			// The column values come from GetParameter, which InsertCommand shares, so both write
			// the same six columns.
			return IdeaList.Insert(GetParameter(aId, aGroupId, aPlanId, aTitle, aDesc1, aTemId)).ExecuteNonQuery(aIndex);
		}

		/// <param name="aGroupId">推广组ID</param>
		/// <param name="aId">创意ID</param>
		public static Command InsertCommand(long aId, long aGroupId, long aPlanId, string aTitle, string aDesc1 , int aTemId)
		{
			return IdeaList.Insert(GetParameter(aId, aGroupId, aPlanId, aTitle, aDesc1, aTemId));
		}
		public static Command InsertCommand(long aId, DataReaderItem item, string aTitle)
		{
			// PlanId and GroupId are read from the reader row as strings under the PlanList column
			// keys; no description or template id is set.
			return IdeaList.Insert
				(
					IdeaList.PlanId == (string)item[PlanList.PlanId],
					IdeaList.GroupId == (string)item[PlanList.GroupId],
					IdeaList.IdeaId == aId,
					IdeaList.Title == aTitle
				);
		}

		/// <param name="aIndex">分库索引</param>
		/// <param name="aId">创意ID</param>
		public static int Insert(DBIndex aIndex,DataReaderItem item,long aId,string aTitle = null)
		{
			// When aTitle is null, the title falls back to the reader row's SEMIdeaEditor.Title
			// column.
			return IdeaList.Insert
				(
					IdeaList.PlanId == (string)item[PlanList.PlanId],
					IdeaList.GroupId == (string)item[PlanList.GroupId],
					IdeaList.IdeaId == aId,
					IdeaList.Title == (aTitle ?? (string)item[SEMIdeaEditor.Title])
				)
				.ExecuteNonQuery(aIndex);
		}

		/// <summary>
		/// The shard comes from the account id, and the title is read through item.Content, so a
		/// null Content throws here.
		/// </summary>
		public static int Insert(long aAccid,IdeaInfo item)
		{
			return IdeaList.Insert
				(
					IdeaList.PlanId == item.PlanId,
					IdeaList.GroupId == item.GroupId,
					IdeaList.IdeaId == item.IdeaId,
					IdeaList.Title == item.Content.Title
				)
				.ExecuteNonQuery(DBKeyHelper.GetDBIndex(aAccid));
		}
		/// <summary>
		/// 删除
		/// </summary>
		public static int Delete(DBIndex aIndex,List<long> aid)
		{
			// Deletes every id in aid in one statement, matching on idea id alone with no plan or
			// group filter.
			return IdeaList.Delete(IdeaList.IdeaId == aid.ToArray())
				.ExecuteNonQuery(aIndex);
		}

		public static Parameter[] GetParameter(long aId, long aGroupId, long aPlanId, string aTitle, string aDesc1, int aTemId)
		{
			return new Parameter[]
				{
					IdeaList.IdeaId == aId,
					IdeaList.GroupId == aGroupId,
					IdeaList.PlanId == aPlanId,
					IdeaList.Title == aTitle,
					IdeaList.Description == aDesc1,
					IdeaList.TemplateId==aTemId
				};
		}
	}
}
