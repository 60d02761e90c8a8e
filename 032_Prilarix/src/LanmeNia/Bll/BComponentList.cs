/*
 * Static helpers build ComponentList insert and delete commands. Both insert paths share
 * GetParameter; Insert runs its command on the given DBIndex at once, while InsertCommand returns
 * it unexecuted.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.LanmeNia.Bll
{
	/// <summary>
	/// 组件列表
	/// </summary>
	public class BComponentList
	{
		#region  插入数据
		/// <summary>
		/// 插入数据
		/// </summary>
		public static int Insert(DBIndex aIndex, long aId, int aTemId)
		{
			// The account id is taken from aIndex.ID, so the row is tied to the same DBIndex that
			// runs the insert.
			return ComponentList.Instance.Insert(GetParameter(aId, aTemId, aIndex.ID)).ExecuteNonQuery(aIndex);
		}

		/// <summary>
		/// 插入数据
		/// </summary>
		public static Command InsertCommand(long aId, int aTemId, long aAccID)
		{
			// The caller supplies the account id and must execute the returned command itself.
			return ComponentList.Instance.Insert(GetParameter(aId, aTemId, aAccID));
		}

		/// <summary>
		/// 获取插入参数
		/// </summary>
		public static Parameter[] GetParameter(long aId, int aTemId, long aAccID)
		{
			// aTemId is stored as ComponentStyle; aId and aAccID fill ComponentId and AccountId.
			var list = new Parameter[]
			{
				ComponentList.ComponentId == aId,
				ComponentList.ComponentStyle == aTemId,
				ComponentList.AccountId == aAccID

			};

			return list;
		}

		#endregion

		#region  删除数据
		/// <summary>
		/// 删除数据
		/// </summary>
		public static int Delete(DBIndex aIndex, List<long> aid)
		{
			// The ids are passed as an array in the ComponentId condition, and the result is what
			// ExecuteNonQuery returns.
			return ComponentList.Instance.Delete(ComponentList.ComponentId == aid.ToArray()).ExecuteNonQuery(aIndex);
		}

		// One id, the form BComponentGoodsHologram.Delete calls it in.
		public static int Delete(DBIndex aIndex, long aid) => Delete(aIndex, new List<long> { aid });
		#endregion

	}
}
