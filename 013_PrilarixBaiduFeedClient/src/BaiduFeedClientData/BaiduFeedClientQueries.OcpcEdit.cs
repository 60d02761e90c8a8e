// GetSitePageByUrl and GetOcpcTransItems (013 Group/GroupOcpcEditControl through BaiduFeedDataService):
// moved word for word from BaiduFeedClientQueries.IdeaEdits.cs, which stays out (its GetGroupEdits repeats .PlanEdits's).
#pragma warning disable CS1591, CS0169, CS8600, CS8632, CS8601, CS8602, CS8604, CS8619, CS8620, CS0108, MSML_ParameterLocalVariableMissingUnitSuffix, MSML_DebugAssert
using System.Runtime.CompilerServices;
using System.Linq;
using System;

using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.Baidu.Feed;
using Prilarix.Baidu.Feed.Client.Controls;
using System.Collections.Generic;
using QuaveNor.Feed.Baidu.Model;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;

namespace BaiduFeedClientData{
	internal partial class BaiduFeedClientQueries
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Prilarix.Baidu.Feed.Client.Controls.ModuleSitePageItem GetSitePageByUrl(long userId
			, string onlineUrl
			)
		{
            // This method has no try/catch, so database or cast errors reach the caller. It reads
            // through the per-user database index, not the table index used by the ad and group
            // readers.
            var command = BaiduFeed.BribevikSite.Select(BaiduFeed.BribevikSite.PageId, BaiduFeed.BribevikSite.PageName,
                BaiduFeed.BribevikSite.SiteId, BaiduFeed.BribevikSite.SiteName,
                BaiduFeed.BribevikSite.OnlineUrl, BaiduFeed.BribevikSite.XcxAppKey,
                BaiduFeed.BribevikSite.XcxPagePath, BaiduFeed.BribevikSite.ShowType, BaiduFeed.BribevikSite.TransTypes);
            command.WhereBuilder = BaiduFeed.BribevikSite.OnlineUrl == onlineUrl;
            var dbIndex = DBKeyHelper.GetDBIndex(userId);
            var reader = command.ExecuteDataReader(dbIndex);
            if (null == reader)
				return null;
			var rows = reader.Read();
			// Only the first matching row is used, so if several pages share an online URL, the
			// rest are ignored.
			foreach (var row in rows)
			{
				return new ModuleSitePageItem()
				{
					PageId = (long?)row[BaiduFeed.BribevikSite.PageId],
					PageName = (string)row[BaiduFeed.BribevikSite.PageName],
					SiteId = (long?)row[BaiduFeed.BribevikSite.SiteId],
					SiteName = (string)row[BaiduFeed.BribevikSite.SiteName],
					OnlineUrl = (string)row[BaiduFeed.BribevikSite.OnlineUrl],
					XcxAppKey = (string)row[BaiduFeed.BribevikSite.XcxAppKey],
					XcxPagePath = (string)row[BaiduFeed.BribevikSite.XcxPagePath],
					ShowType = (int?)row[BaiduFeed.BribevikSite.ShowType],
					TransTypes = Prilarix.Common.MyJson.Deserialize<int[]>((string)row[BaiduFeed.BribevikSite.TransTypes]),
				};
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<Prilarix.Control.JwComboBoxItem> GetOcpcTransItems(long userId
		, int transType
		, int transFrom
		, int appKind)
		{
			try
			{
				SqlColumn[] columns = new SqlColumn[]
				{
					BaiduFeed.GroupOcpcPackage.AppTransId
					,BaiduFeed.GroupOcpcPackage.TransName
					,BaiduFeed.GroupOcpcPackage.DeepTransTypes
					,BaiduFeed.GroupOcpcPackage.TransTypes
				};
				WhereBuilder where = new WhereBuilder();
                // appKind selects the stored AppType filter: 3 matches AppType 2 and 2 matches
                // AppType 1. Any other appKind adds no app-type condition, so packages of every
                // app type are offered.
                if (appKind == 3)
                {
                    where.And(BaiduFeed.GroupOcpcPackage.AppType == 2);
                }
                else if (appKind == 2)
                {
                    where.And(BaiduFeed.GroupOcpcPackage.AppType == 1);
                }
                where.And(BaiduFeed.GroupOcpcPackage.TransStatus != 2);
                where.And(BaiduFeed.GroupOcpcPackage.TransFrom==transFrom);
				where.And(BaiduFeed.GroupOcpcPackage.TransTypes * new Prilarix.Data.V3.Value[]
				{
					new Prilarix.Data.V3.Value("(" + transType + "|,)"),
					new Prilarix.Data.V3.Value("(," + transType + "|,)"),
					new Prilarix.Data.V3.Value("(," + transType + ")"),
					new Prilarix.Data.V3.Value("(" + transType + ")")
				});
                var command = BaiduFeed.GroupOcpcPackage.Select(columns);
                command.WhereBuilder = where;
                var tableIndex = DBKeyHelper.GetTableIndex(9, userId);
                var rows = command.ExecuteDataReader(tableIndex)?.Read();
				// Unlike the other readers, an empty result here gives null rather than an empty
				// list, so callers must check for null.
				if (null == rows || rows.Count() == 0)
					return null;
				List<Prilarix.Control.JwComboBoxItem> items = new List<Prilarix.Control.JwComboBoxItem>();
				foreach (var row in rows)
				{
					items.Add(new Prilarix.Control.JwComboBoxItem()
					{
						Key = row[BaiduFeed.GroupOcpcPackage.AppTransId].ToString(),
						Value = row[BaiduFeed.GroupOcpcPackage.TransName].ToString(),
						Tag = new Prilarix.Common.KeyValueItem()
						{
							Key = row[BaiduFeed.GroupOcpcPackage.TransTypes].ToString(),
							Value = row[BaiduFeed.GroupOcpcPackage.DeepTransTypes].ToString()
						}
					});
				}
				return items;
			}
			catch (Exception ex)
			{
				LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150928), ex);
				return null;
			}
		}
	}
}
#pragma warning restore CS1591, CS0169, CS8600, CS8632, CS8601, CS8602, CS8604, CS8619, CS8620, CS0108, MSML_ParameterLocalVariableMissingUnitSuffix, MSML_DebugAssert
