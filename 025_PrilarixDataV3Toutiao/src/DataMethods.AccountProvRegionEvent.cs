/*
 * Converts each region report into a parameter set and inserts all of them in one batch, returning
 * ExecuteNonQuery's result under the auth that GetAuth derives from the caller's.
 */
using QuaveNor.Toutiao.Model;
using Prilarix.Data.V3;
using QuaveNor;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
	public partial class DataMethods
	{
		/// <summary>
		/// 账户维度省市报告
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int AccountProvRegionEvent(Auth auth, RegionReport[] infoArray)
		{
			var lst = new List<Parameters>();
			foreach (var item in infoArray)
			{
				lst.Add(ToRegionReportParameters(item));
			}
			// An empty infoArray still reaches Insert, as an empty array.
			return TouTiao.AccountRegionProvReport.Insert(lst.ToArray())
			.ExecuteNonQuery(GetAuth(auth));
		}
	}
}
