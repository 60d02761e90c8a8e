/*
 * Static lookup helpers that translate between material names and database ids for one account,
 * covering word packages, targeting packages, audiences, site pages, conversion monitors, ad
 * conversions, app categories, ideas and logos. Each query follows the same pattern. Select builds
 * a command on a table definition, WhereBuilder sets the filter, and ExecuteScalar or
 * ExecuteDataReader runs it against the database index that DBKeyHelper.GetDBIndex derives from
 * the account id, so the account decides which database is read. Only the two word-package methods
 * and the plan-name parser catch exceptions; every other method lets query errors reach the
 * caller. GetLogoByMd5 reads logos through Material.LogoList instead of a table query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Control;
using static Prilarix.Data.V3.HuiChuan;

internal partial class UCAddPlan
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static List<KeyValueItem> GetWordPackages(long accountId)
	{
		// The list is created before the try block so it is returned even when a query or cast
		// fails; in that case the caller gets the rows added before the failure.
		List<KeyValueItem> list = new List<KeyValueItem>();
		try
		{
			// A non-positive account id returns an empty list without running a query.
			if (accountId <= 0)
			{
				return list;
			}
			var sqlCommand = MaterialWordPackage.Select(MaterialWordPackage.Id, MaterialWordPackage.PackageName, MaterialWordPackage.PackageTypeDesc);
			sqlCommand.Sort = new Prilarix.Data.V3.Sort(MaterialWordPackage.Id, false);
			foreach (Prilarix.Data.V3.DataReaderItem item in sqlCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
			{
				// These direct casts throw if a column holds an unexpected type or null. The catch
				// below then ends the loop, so the result can be partial.
				long key = (long)item[MaterialWordPackage.Id];
				string text = (string)item[MaterialWordPackage.PackageName];
				string text2 = (string)item[MaterialWordPackage.PackageTypeDesc];
				// The display text uses full-width parentheses. For example, name "A" and type
				// description "B" give "A （B）". Tag keeps the bare name so callers can match on
				// it.
				string text3 = (text ?? string.Empty) + " （" + (text2 ?? string.Empty) + "）";
				list.Add(new KeyValueItem
				{
					Key = key.ToString(),
					Value = text3,
					Tag = text
				});
			}
		}
		catch (Exception error)
		{
			LogHelper.Log.Error("GetWordPackages", error);
		}
		return list;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static List<KeyValueItem> GetCustomWordPackages(List<long> accountIds)
	{
		List<KeyValueItem> list = new List<KeyValueItem>();
		try
		{
			// A null list returns empty. An empty list still runs the query, because
			// FirstOrDefault yields 0 as the account id for the database index.
			if (accountIds == null)
			{
				return list;
			}
			var sqlCommand = MaterialWordPackage.Select(MaterialWordPackage.Id, MaterialWordPackage.PackageName, MaterialWordPackage.PackageTypeDesc);
			sqlCommand.Sort = new Prilarix.Data.V3.Sort(MaterialWordPackage.Id, false);
			// Only the first account id selects the database. The other ids in the list do not
			// change which rows are read.
			foreach (Prilarix.Data.V3.DataReaderItem item in sqlCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountIds.FirstOrDefault())).Read())
			{
				long key = (long)item[MaterialWordPackage.Id];
				string text = (string)item[MaterialWordPackage.PackageName];
				string text2 = (string)item[MaterialWordPackage.PackageTypeDesc];
				string value = (text ?? string.Empty) + " （" + (text2 ?? string.Empty) + "）";
				// Rows whose type description equals this literal are dropped. A null description
				// is kept, because Equals on the literal returns false for null.
				if (!"系统词包".Equals(text2))
				{
					list.Add(new KeyValueItem
					{
						Key = key.ToString(),
						Value = value,
						Tag = text
					});
				}
			}
		}
		catch (Exception error)
		{
			// This method logs under the same tag as GetWordPackages.
			LogHelper.Log.Error("GetWordPackages", error);
		}
		return list;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetTargetingNameFromPlanName(string planName)
	{
		// A null planName throws inside the try, so it is logged and turned into an empty string.
		try
		{
			// For example, "X【定向abc】Y" finds the marker at index 1. The substring becomes
			// "【定向abc】Y" and is then trimmed to "【定向abc】". Stripping its first and last characters
			// leaves "定向abc", so the result still begins with the marker text that follows the
			// opening bracket.
			int num = planName.IndexOf("【定向");
			if (num < 0)
			{
				return string.Empty;
			}
			string text = planName.Substring(num);
			// A closing bracket must follow the marker somewhere; otherwise no name is returned.
			if (text.IndexOf("】") <= 0)
			{
				return string.Empty;
			}
			text = text.Substring(0, text.LastIndexOf("】") + 1);
			if (string.IsNullOrWhiteSpace(text))
			{
				return string.Empty;
			}
			text = text.Substring(1, text.Length - 2);
			// LastIndexOf spans to the last closing bracket. If a second bracket pair or marker
			// follows, the inner text still contains one, and the name is rejected as ambiguous.
			if (text.IndexOf("】") >= 0 || text.IndexOf("【定向") >= 0)
			{
				return string.Empty;
			}
			return text;
		}
		catch (Exception error)
		{
			LogHelper.Log.Error("GetVigettingNameFromPlanName", error);
			return string.Empty;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetTargetingPackageName(long accountId, long packageId)
	{
		var sqlCommand = MaterialTargetingPackage.Select(MaterialTargetingPackage.Name);
		sqlCommand.WhereBuilder = (MaterialTargetingPackage.PackageId == packageId);
		// A missing row gives a null scalar, which is turned into an empty string.
		object obj = sqlCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
		if (obj != null)
		{
			return obj.ToString();
		}
		return string.Empty;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static long GetTargetingPackageId(long accountId, string name)
	{
		var sqlCommand = MaterialTargetingPackage.Select(MaterialTargetingPackage.PackageId);
		sqlCommand.WhereBuilder = (MaterialTargetingPackage.Name == name);
		// The scalar is passed straight to MyConvert.ToLong, including when no row matches.
		return MyConvert.ToLong(sqlCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId)));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static List<string> GetAudienceNames(long accountId, List<long> audienceIds)
	{
		if (audienceIds == null)
		{
			return new List<string>();
		}
		// The ids are wrapped as Value items so that one query can compare Id against the whole
		// array. This avoids querying once per id.
		List<Prilarix.Data.V3.Value> list = new List<Prilarix.Data.V3.Value>();
		foreach (long item in audienceIds)
		{
			list.Add(item);
		}
		List<string> list2 = new List<string>();
		var sqlCommand = MaterialAudience.Select(MaterialAudience.Name);
		sqlCommand.WhereBuilder = (MaterialAudience.Id == list.ToArray());
		Prilarix.Data.V3.DataReader dataReader = sqlCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
		// The result follows database order, not input order. Ids with no matching row are
		// dropped, so the list can be shorter than the input.
		if (dataReader != null)
		{
			foreach (Prilarix.Data.V3.DataReaderItem item2 in dataReader.Read())
			{
				list2.Add(item2[MaterialAudience.Name].ToString());
			}
		}
		return list2;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static List<long> GetAudienceIds(long accountId, List<string> audienceNames)
	{
		List<long> list = new List<long>();
		if (audienceNames == null)
		{
			return list;
		}
		List<Prilarix.Data.V3.Value> list2 = new List<Prilarix.Data.V3.Value>();
		foreach (string item in audienceNames)
		{
			list2.Add(item);
		}
		var sqlCommand = MaterialAudience.Select(MaterialAudience.Id);
		sqlCommand.WhereBuilder = (MaterialAudience.Name == list2.ToArray());
		Prilarix.Data.V3.DataReader dataReader = sqlCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
		if (dataReader != null)
		{
			foreach (Prilarix.Data.V3.DataReaderItem item2 in dataReader.Read())
			{
				// The id column is read as a string. Values that do not convert to a positive
				// number are skipped.
				long num = MyConvert.ToLong((string)item2[MaterialAudience.Id]);
				if (num > 0)
				{
					list.Add(num);
				}
			}
		}
		return list;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetSitePageName(long accountId, long sitePageId)
	{
		var sqlCommand = MaterialSitePage.Select(MaterialSitePage.Name);
		sqlCommand.WhereBuilder = (MaterialSitePage.Id == sitePageId);
		object obj = sqlCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
		if (obj != null)
		{
			return obj.ToString();
		}
		return string.Empty;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static KeyValueItem GetSitePage(long accountId, long sitePageId)
	{
		var sqlCommand = MaterialSitePage.Select(MaterialSitePage.Name, MaterialSitePage.PublicLink);
		sqlCommand.WhereBuilder = (MaterialSitePage.Id == sitePageId);
		Prilarix.Data.V3.DataReader dataReader = sqlCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
		// Returns null when no page matches; if several match, the first row is used. Key holds
		// the page name and Value holds the public link.
		if (dataReader == null || dataReader.Count == 0)
		{
			return null;
		}
		Prilarix.Data.V3.DataReaderItem dataReaderItem = dataReader.Read().First();
		string text = (string)dataReaderItem[MaterialSitePage.Name];
		string text2 = (string)dataReaderItem[MaterialSitePage.PublicLink];
		return new KeyValueItem
		{
			Key = text,
			Value = text2
		};
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static long GetSitePageId(long accountId, string name)
	{
		// An empty or null name returns 0 without touching the database.
		if (string.IsNullOrEmpty(name))
		{
			return 0L;
		}
		var sqlCommand = MaterialSitePage.Select(MaterialSitePage.Id);
		sqlCommand.WhereBuilder = (MaterialSitePage.Name == name);
		return MyConvert.ToLong(sqlCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId)));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static KeyValueItem GetSitePageByName(long accountId, string name)
	{
		if (string.IsNullOrEmpty(name))
		{
			return null;
		}
		var sqlCommand = MaterialSitePage.Select(MaterialSitePage.Id, MaterialSitePage.PublicLink);
		sqlCommand.WhereBuilder = (MaterialSitePage.Name == name);
		Prilarix.Data.V3.DataReader dataReader = sqlCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
		if (dataReader == null || dataReader.Count == 0)
		{
			return null;
		}
		Prilarix.Data.V3.DataReaderItem dataReaderItem = dataReader.Read().First();
		// Unlike GetSitePage, Key here is the page id as text, and it is null when the id column
		// is null. Value is the public link.
		long? num = (long?)dataReaderItem[MaterialSitePage.Id];
		string text = (string)dataReaderItem[MaterialSitePage.PublicLink];
		return new KeyValueItem
		{
			Key = num?.ToString(),
			Value = text
		};
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetConvertMonitorName(long accountId, int monitorId)
	{
		var sqlCommand = MaterialConvertMonitor.Select(MaterialConvertMonitor.Name);
		sqlCommand.WhereBuilder = (MaterialConvertMonitor.Id == monitorId);
		object obj = sqlCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
		if (obj != null)
		{
			return obj.ToString();
		}
		return string.Empty;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int GetConvertMonitorId(long accountId, string name)
	{
		var sqlCommand = MaterialConvertMonitor.Select(MaterialConvertMonitor.Id);
		sqlCommand.WhereBuilder = (MaterialConvertMonitor.Name == name);
		// The id is converted with MyConvert.ToInt because monitor ids are handled as int here,
		// unlike the long ids elsewhere.
		return MyConvert.ToInt(sqlCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId)));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetAdConvertName(long accountId, long convertId)
	{
		var sqlCommand = MaterialAdConvert.Select(MaterialAdConvert.Name);
		sqlCommand.WhereBuilder = (MaterialAdConvert.Id == convertId);
		object obj = sqlCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
		if (obj != null)
		{
			return obj.ToString();
		}
		return string.Empty;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static long GetAdConvertId(long accountId, string name)
	{
		var sqlCommand = MaterialAdConvert.Select(MaterialAdConvert.Id);
		sqlCommand.WhereBuilder = (MaterialAdConvert.Name == name);
		return MyConvert.ToLong(sqlCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId)));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static long? GetAppCategoryId(long accountId, string name)
	{
		var sqlCommand = MaterialAppCategory.Select(MaterialAppCategory.Id);
		sqlCommand.WhereBuilder = (MaterialAppCategory.Name == name);
		object obj = sqlCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
		// Returning null lets callers tell a missing category apart from a converted value.
		if (obj == null)
		{
			return null;
		}
		return MyConvert.ToLong(obj);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static MyPlanConvert GetPlanConvert(long accountId, string name)
	{
		var sqlCommand = MaterialAdConvert.Select(MaterialAdConvert.Id, MaterialAdConvert.ConvertChainId, MaterialAdConvert.TrackMode, MaterialAdConvert.PassedAndOptimalConvertTypes, MaterialRecommendConvert.RecommendList);
		// The inner join on ConvertChainId means a conversion with no recommend row yields no
		// rows, and so a null result.
		sqlCommand.InnerJoin(MaterialRecommendConvert, new Prilarix.Data.V3.ColumnPair(MaterialAdConvert.ConvertChainId, MaterialRecommendConvert.ConvertChainId));
		sqlCommand.WhereBuilder = (MaterialAdConvert.Name == name);
		Prilarix.Data.V3.DataReader dataReader = sqlCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
		if (dataReader == null || dataReader.Count == 0)
		{
			return null;
		}
		Prilarix.Data.V3.DataReaderItem dataReaderItem = dataReader.Read().First();
		return new MyPlanConvert
		{
			ConvertId = (long)dataReaderItem[MaterialAdConvert.Id],
			ConvertChainId = (long)dataReaderItem[MaterialAdConvert.ConvertChainId],
			TrackMethod = (int)dataReaderItem[MaterialAdConvert.TrackMode],
			RecommendList = MyJson.Deserialize<PlanRecommendType[]>((string)dataReaderItem[MaterialRecommendConvert.RecommendList], new PlanRecommendType[0]),
			ConvertTypes = MyJson.Deserialize<PlanConvertTypeInfo[]>((string)dataReaderItem[MaterialAdConvert.PassedAndOptimalConvertTypes])
		};
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Prilarix.Data.V3.DataReaderItem? GetAdConvertItem(long accountId, string name)
	{
		// Returns the raw row, so callers read the Id, ConvertType, TrackMode and DeepConvertType
		// columns from it themselves.
		var sqlCommand = MaterialAdConvert.Select(MaterialAdConvert.Id, MaterialAdConvert.ConvertType, MaterialAdConvert.TrackMode, MaterialAdConvert.DeepConvertType);
		sqlCommand.WhereBuilder = (MaterialAdConvert.Name == name);
		Prilarix.Data.V3.DataReader dataReader = sqlCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
		if (dataReader == null || dataReader.Count == 0)
		{
			return null;
		}
		return dataReader.Read().First();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static long GetIdeaId(long accountId, long planId, string title)
	{
		// A non-positive plan id returns 0 without a query.
		if (planId <= 0)
		{
			return 0L;
		}
		var sqlCommand = IdeaList.Select(Idea.IdeaId);
		// The filter combines a title match on IdeaList with a plan id match. Only the first
		// scalar is returned, so an idea title repeated within the plan resolves to one id.
		sqlCommand.WhereBuilder = ((IdeaList.Title == title) & (Plan.PlanId == planId));
		return MyConvert.ToLong(sqlCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId)));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetLogoName(long accountId, long logoId)
	{
		var sqlCommand = MaterialMcLogo.Select(MaterialMcLogo.LogoName);
		sqlCommand.WhereBuilder = (MaterialMcLogo.LogoId == logoId);
		object obj = sqlCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
		if (obj != null)
		{
			return obj.ToString();
		}
		return string.Empty;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetUsableLogoName(long accountId)
	{
		var sqlCommand = MaterialMcLogo.Select(MaterialMcLogo.LogoName);
		// Takes the first logo whose AuditState is not 2. An empty string means no such logo
		// exists.
		sqlCommand.WhereBuilder = (MaterialMcLogo.AuditState != 2);
		object obj = sqlCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
		if (obj == null)
		{
			return "";
		}
		return MyConvert.ToString(obj);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static KeyValueItem GetApprovedLogo(long accountId)
	{
		var sqlCommand = MaterialMcLogo.Select(MaterialMcLogo.LogoId, MaterialMcLogo.LogoName);
		// Only logos with AuditState 0 are considered, and the first one found is returned. Key
		// holds the logo id and Value holds the name, both read as strings.
		sqlCommand.WhereBuilder = (MaterialMcLogo.AuditState == 0);
		Prilarix.Data.V3.DataReader dataReader = sqlCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
		if (dataReader == null || dataReader.Count == 0)
		{
			return null;
		}
		Prilarix.Data.V3.DataReaderItem dataReaderItem = dataReader.Read().First();
		return new KeyValueItem
		{
			Key = (string)dataReaderItem[MaterialMcLogo.LogoId],
			Value = (string)dataReaderItem[MaterialMcLogo.LogoName]
		};
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static long GetLogoId(long accountId, string logoName)
	{
		var sqlCommand = MaterialMcLogo.Select(MaterialMcLogo.LogoId);
		sqlCommand.WhereBuilder = (MaterialMcLogo.LogoName == logoName);
		return MyConvert.ToLong(sqlCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId)));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public static ImageFileInfo GetLogoByMd5(long accountId, string md5)
	{
		if (string.IsNullOrEmpty(md5))
		{
			return null;
		}
		// Passing a null id list to Material.LogoList requests the logo list for the account.
		ReturnArray<ImageFileInfo> imageFileInfo = Material.LogoList(accountId, (List<long>)null);
		// Returns null when the call's status is not EStatus.成功 or when no logos come back.
		if (imageFileInfo.Status != EStatus.成功 || imageFileInfo.Datas == null || imageFileInfo.Datas.Length == 0)
		{
			return null;
		}
		ImageFileInfo[] datas = imageFileInfo.Datas;
		foreach (ImageFileInfo imageFileInfo2 in datas)
		{
			if (imageFileInfo2.Md5 == md5)
			{
				return imageFileInfo2;
			}
		}
		// When no logo has a matching Md5, the first logo in the list is returned instead of null.
		// Callers therefore get null only for an empty md5, a failed call or an empty list.
		return imageFileInfo.Datas[0];
	}
}
