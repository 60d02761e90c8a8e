// DataHelper.GetSitePages (033 ModuleAndroidIOSApp): moved word for word from Common/DataHelper.cs, which stays out
// of the build.
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Helper;

namespace Prilarix.HuiChuan.Client.Common
{
    public partial class DataHelper
    {
		/// <summary>
		/// 获取页面
		/// </summary>
		/// <param name="accountId"></param>
		/// <param name="param"></param>
		/// <returns></returns>
		public static List<ModuleSitePageItem> GetSitePages(long accountId, params object[] param)
		{
			try
			{
				var where = new WhereBuilder();
				if (param.Length > 0)
				{
					if (param[0].GetType() == typeof(long))
					{
						where.And(MaterialSitePage.Id == param.Select(m => new Value(m)).ToArray());
					}
					else if (param[0].GetType() == typeof(string))
					{
						where.And(MaterialSitePage.Name == param.Select(m => new Value(m)).ToArray());
					}
				}
				var dr = MaterialSitePage.Select(MaterialSitePage.Id, MaterialSitePage.Name, MaterialSitePage.IndustryDesc, MaterialSitePage.PublicLink)
					.Where(where).ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
				var list = new List<ModuleSitePageItem>();
				foreach (var item in dr.Read())
				{
					var typeSitePage = new ModuleSitePageItem();
					typeSitePage.Id = MyConvert.ToLong((string)item[MaterialSitePage.Id]);
					typeSitePage.Name = item[MaterialSitePage.Name].ToString();
					typeSitePage.IndustryDesc = item[MaterialSitePage.IndustryDesc].ToString();
					typeSitePage.PublicUrl = item[MaterialSitePage.PublicLink].ToString();
					list.Add(typeSitePage);
				}
				return list;
			}
			catch (Exception e)
			{
				LogHelper.Error("GetSitePages", e);
			}
			return new List<ModuleSitePageItem>();
		}
    }
}
