/*
 * Reads editable snapshots of ideas, ad groups, crowd-package group names, conversion names and
 * site pages from the feed tables. Each method follows the same steps: it builds a column list and
 * a WhereBuilder filter, attaches them to a Select command, adds joins where needed, runs the
 * command against an index derived from the user id, and maps each row into a model. Every method
 * catches any exception, logs it with its own code and returns a fallback value instead of
 * throwing. Callers should therefore read an empty list, null or empty string as a possible
 * failure. GetGroupEdits also calls ReadGroupAudience and ReadGroupOcpc for every row it maps.
 */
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
		/// <summary>
		/// Looks up one idea by ideaId and maps the joined rows into IdeaEdit models. userid only
		/// picks the table index and is not part of the filter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<IdeaEdit> GetIdeaEdits(long userid, long ideaId)
		{
			try
			{
				List<IdeaEdit> ideas = new List<IdeaEdit>();
				SqlColumn[] columns = { BaiduFeed.IdeaList.IdeaId, BaiduFeed.IdeaList.Name, BaiduFeed.Idea.MaterialStyle, BaiduFeed.Idea.Pause, BaiduFeed.Idea.Material, BaiduFeed.Idea.IdeaType, BaiduFeed.Idea.ShowMt, BaiduFeed.IdeaList.GroupId, BaiduFeed.GroupList.PlanId };
				WhereBuilder where = new WhereBuilder();
				where.And(BaiduFeed.IdeaList.IdeaId == ideaId);
				var command = BaiduFeed.IdeaList.Select(columns);
				command.WhereBuilder = where;
				// The inner join drops any idea-list row that has no matching Idea row, so such an
				// idea yields an empty list. The left join keeps the idea when its GroupList row
				// is missing; PlanId then reads a null cell, for which 0 is passed as the
				// fallback.
				command.InnerJoin(BaiduFeed.Idea, new ColumnPair(BaiduFeed.Idea.IdeaId, BaiduFeed.IdeaList.IdeaId));
				command.LeftJoin(BaiduFeed.GroupList, new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.IdeaList.GroupId));
				var tableIndex = DBKeyHelper.GetTableIndex(9, userid);
				// Because of the null-conditional, a null reader leaves rows null, and the check
				// below turns that into an empty list, the same as zero rows.
				var rows = command.ExecuteDataReader(tableIndex)?.Read();
				if (null == rows || rows.Count() <= 0)
				{
                    return new List<IdeaEdit>();
				}
				foreach (var row in rows)
				{
                    var rowIdeaId = Prilarix.Common.MyConvert.ToLong(row[BaiduFeed.IdeaList.IdeaId],0);
                    // Numeric cells go through MyConvert with 0 as the fallback. The Material cell
                    // holds JSON and is deserialized into a Material object, while the style and
                    // ShowMt cells each go through their own converter.
                    var idea = new IdeaEdit()
                    {
                        PlanId = Prilarix.Common.MyConvert.ToLong(row[BaiduFeed.GroupList.PlanId], 0),
                        GroupId = Prilarix.Common.MyConvert.ToLong(row[BaiduFeed.IdeaList.GroupId], 0),
                        IdeaId = rowIdeaId,
						IdeaName = CellText(row[BaiduFeed.IdeaList.Name]),
						Materialstyle = n7tHSkJHjxJ(row[BaiduFeed.Idea.MaterialStyle]),
                        Material = Prilarix.Common.MyJson.Deserialize<Material>(row[BaiduFeed.Idea.Material]),
                        IdeaType = Prilarix.Common.MyConvert.ToInt(row[BaiduFeed.Idea.IdeaType], 0),
                        ShowMt = p27HSSQeXYu(row[BaiduFeed.Idea.ShowMt]),
                    };
                    ideas.Add(idea);
				}
				return ideas;
			}
			catch (Exception ex)
			{
				// Any failure is logged and mapped to an empty list, so a caller cannot tell a
				// failed query from an idea id that matched nothing.
				LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150836), ex);
                return new List<IdeaEdit>();
			}
		}

		/// <summary>
		/// Loads one ad group by groupId and assembles a GroupEdit from the group columns, its list
		/// row, its optional targeting row, and the audience and OCPC settings read per group.
		/// userId picks the table index and is passed on to those reads, but it does not filter the
		/// query.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<GroupEdit> GetGroupEdits(long userId, long groupId)
		{
			try
			{
				List<GroupEdit> groups = new List<GroupEdit>();
				SqlColumn[] columns = { BaiduFeed.GroupList.GroupId, BaiduFeed.GroupList.GroupName, BaiduFeed.Group.Ftypes, BaiduFeed.Group.Producttypes, BaiduFeed.Group.Pause, BaiduFeed.Group.Bidtype, BaiduFeed.Group.Bid, BaiduFeed.Group.AutoOpt, BaiduFeed.GroupTargeting.AtpFeedId, BaiduFeed.GroupList.PlanId, BaiduFeed.Group.AExcludeTrans, BaiduFeed.Group.AExcludeTransFilterTime, BaiduFeed.Group.ADeeplinkOnly };
				WhereBuilder where = new WhereBuilder();
				where.And(BaiduFeed.GroupList.GroupId == groupId);
                var command = BaiduFeed.Group.Select(columns);
                command.WhereBuilder = where;
                command.InnerJoin(BaiduFeed.GroupList, new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.Group.GroupId));
                // A left join, so a group with no targeting row is still returned. Its AtpFeedId
                // converts with the 0 fallback, which keeps the audience from ReadGroupAudience.
                command.LeftJoin(BaiduFeed.GroupTargeting, new ColumnPair(BaiduFeed.GroupTargeting.GroupId, BaiduFeed.Group.GroupId));
                var tableIndex = DBKeyHelper.GetTableIndex(9, userId);
                var rows = command.ExecuteDataReader(tableIndex)?.Read();
                if (null == rows || rows.Count() <= 0)
				{
                    return groups;
				}
				foreach (var row in rows)
                {
                    var rowGroupId = Prilarix.Common.MyConvert.ToLong(row[BaiduFeed.GroupList.GroupId], 0);
                    var atpFeedId = Prilarix.Common.MyConvert.ToLong(row[BaiduFeed.GroupTargeting.AtpFeedId], 0);
                    // The audience from ReadGroupAudience is the default. When the group has a non-zero
                    // AtpFeedId, it is replaced by one built from the group's own A* columns.
                    AudienceType audience = ReadGroupAudience(userId, rowGroupId);
                    if(atpFeedId!=0)
                    {
                        // These are direct casts rather than MyConvert calls, so the A* columns
                        // must hold boxed int values or null. Any other type throws, and the catch
                        // below then returns an empty list.
                        audience = new AudienceType()
                        {
                            ExcludeTrans = (int?)row[BaiduFeed.Group.AExcludeTrans],
                            DeeplinkOnly = (int?)row[BaiduFeed.Group.ADeeplinkOnly],
                            ExcludeTransFilterTime = (int?)row[BaiduFeed.Group.AExcludeTransFilterTime],
                        };
                    }
                    var planId = Prilarix.Common.MyConvert.ToLong(row[BaiduFeed.GroupList.PlanId], 0);
                    OCPCType ocpc = ReadGroupOcpc(userId, rowGroupId);
                    // Deserialize runs twice. When it yields null, the array becomes empty, so
                    // Ftypes and Producttypes are never null; a cell of [1,2] gives {1,2}.
                    int[] ftypes = null == Prilarix.Common.MyJson.Deserialize<int[]>(row[BaiduFeed.Group.Ftypes])? new int[0]: Prilarix.Common.MyJson.Deserialize<int[]>(row[BaiduFeed.Group.Ftypes]);
                    int[] producttypes = null == Prilarix.Common.MyJson.Deserialize<int[]>(row[BaiduFeed.Group.Producttypes]) ? new int[0] : Prilarix.Common.MyJson.Deserialize<int[]>(row[BaiduFeed.Group.Producttypes]);
                    // Only a stored value of 1 means paused. A value of 0, 2 or anything that
                    // converts to the 0 fallback gives false.
                    bool pause = Prilarix.Common.MyConvert.ToInt(row[BaiduFeed.Group.Pause], 0) == 1;
                    int bidtype = Prilarix.Common.MyConvert.ToInt(row[BaiduFeed.Group.Bidtype], 0);
                    double bid = Prilarix.Common.MyConvert.ToDouble(row[BaiduFeed.Group.Bid], 0);
                    AutoOptType autoOpt = p28Hk3rldi4(row[BaiduFeed.Group.AutoOpt]);
                    var group = new GroupEdit()
                    {
                        GroupId = rowGroupId,
                        PlanId = planId,
                        GroupName = CellText(row[BaiduFeed.GroupList.GroupName]),
                        Ftypes = ftypes,
						Producttypes = producttypes,
                        Pause = pause,
                        Audience = audience,
                        Ocpc = ocpc,
                        Bidtype = bidtype,
                        Bid = bid,
                        AutoOpt = autoOpt,
                        AtpFeedId = atpFeedId
                    };
                    groups.Add(group);
                }
                return groups;
			}
			catch (Exception ex)
			{
				// Failure returns a new empty list, which looks the same as the no-rows case
				// above, where the still-empty groups list is returned.
				LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150612), ex);
                return new List<GroupEdit>();
			}
		}

		/// <summary>
		/// Collects the GroupName of each crowd-package row whose GroupId matches the value built
		/// from groupIds. Duplicate names are kept, in reader order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<string> GetCrowdPackageGroupNames(long userId
			, List<long> groupIds)
		{
			try
			{
				List<string> names = new List<string>();
				SqlColumn[] columns = { BaiduFeed.MaterialBfCrowdPackage.GroupName };

				WhereBuilder where = new WhereBuilder();
				where.And(BaiduFeed.MaterialBfCrowdPackage.GroupId == YVDHSLdTgf0(groupIds));
				var command = BaiduFeed.MaterialBfCrowdPackage.Select(columns);
				command.WhereBuilder = where;
				var tableIndex = DBKeyHelper.GetTableIndex(9, userId);
				var rows = command.ExecuteDataReader(tableIndex)?.Read();
				if (null == rows || rows.Count() <= 0)
				{
                    return new List<string>();
				}
				foreach (var row in rows)
				{
                    names.Add(row[BaiduFeed.MaterialBfCrowdPackage.GroupName].ToString());
				}

				return names;
			}
			catch (Exception ex)
			{
				LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150882), ex);
                // Unlike the empty list returned when nothing matches, a failure returns null, so
                // callers need to handle both.
                return null;
			}
		}

		/// <summary>
		/// Reads the TransName of the OCPC package row whose AppTransId equals appTransId.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetTransName(long userId
			, long? appTransId)
		{
			try
			{
				WhereBuilder where = new WhereBuilder();
				where.And(BaiduFeed.GroupOcpcPackage.AppTransId == appTransId);
				var command = BaiduFeed.GroupOcpcPackage.Select(BaiduFeed.GroupOcpcPackage.TransName);
                command.WhereBuilder = where;
                var tableIndex = DBKeyHelper.GetTableIndex(9, userId);
                var transName = command.ExecuteScalar(tableIndex);
                // There are three outcomes: the text when a value came back, null when none did,
                // and an empty string when the query throws.
                if (null != transName)
					return transName.ToString();
				else
					return null;
			}
			catch (Exception ex)
			{
				LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(150902), ex);
				return "";
			}
		}


		/// <summary>
		/// The type of the first param element alone decides the filter. A long filters PageId and
		/// a string filters SiteId, each against every element of param. For example, (u, 5L, 7L)
		/// matches page ids 5 and 7. No params, or a first element of any other type such as an
		/// int, adds no condition and returns every page.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<ModuleSitePageItem> GetSitePages(long userId
			, params object[] param)
		{
			try
			{
				SqlColumn[] columns = new SqlColumn[] {
				BaiduFeed.BribevikSite.PageId, BaiduFeed.BribevikSite.PageName,
				BaiduFeed.BribevikSite.SiteId, BaiduFeed.BribevikSite.SiteName,
				BaiduFeed.BribevikSite.OnlineUrl, BaiduFeed.BribevikSite.XcxAppKey,
				BaiduFeed.BribevikSite.XcxPagePath, BaiduFeed.BribevikSite.ShowType, BaiduFeed.BribevikSite.TransTypes,
				};
				WhereBuilder where = new WhereBuilder();
                if (param.Length > 0)
                {
                    if (param[0].GetType() == typeof(long))
                    {
                        where.And(BaiduFeed.BribevikSite.PageId == param.Select(p => new Prilarix.Data.V3.Value(p)).ToArray());
                    }
                    else if (param[0].GetType() == typeof(string))
                    {
                        where.And(BaiduFeed.BribevikSite.SiteId == param.Select(p => new Prilarix.Data.V3.Value(p)).ToArray());
                    }
                }
                var command = BaiduFeed.BribevikSite.Select(columns);
                command.WhereBuilder = where;
                // Uses GetDBIndex on the user id, where the other queries here use the
                // GetTableIndex form.
                var dbIndex = DBKeyHelper.GetDBIndex(userId);
                var rows = command.ExecuteDataReader(dbIndex)?.Read();
				List<ModuleSitePageItem> pages = new List<ModuleSitePageItem>();
				foreach (var row in rows)
				{
					ModuleSitePageItem page = new ModuleSitePageItem();
                    page.PageId = Prilarix.Common.MyConvert.ToLong(row[BaiduFeed.BribevikSite.PageId], 0);
                    page.PageName = row[BaiduFeed.BribevikSite.PageName].ToString();
                    page.SiteId = Prilarix.Common.MyConvert.ToLong(row[BaiduFeed.BribevikSite.SiteId], 0);
                    page.SiteName = row[BaiduFeed.BribevikSite.SiteName].ToString();
                    page.OnlineUrl = row[BaiduFeed.BribevikSite.OnlineUrl].ToString();
                    page.XcxAppKey = row[BaiduFeed.BribevikSite.XcxAppKey].ToString();
                    page.XcxPagePath = row[BaiduFeed.BribevikSite.XcxPagePath].ToString();
                    page.ShowType = Prilarix.Common.MyConvert.ToInt(row[BaiduFeed.BribevikSite.ShowType], 0);
                    // Unlike the group arrays, TransTypes is stored exactly as Deserialize returns
                    // it, with no empty-array fallback.
                    page.TransTypes = Prilarix.Common.MyJson.Deserialize<int[]>(row[BaiduFeed.BribevikSite.TransTypes]);
                    pages.Add(page);
                }
				return pages;
			}
			catch (Exception ex)
			{
				// The catch only logs, then falls through to the empty list returned after it.
				LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(130792), ex);
			}
			return new List<ModuleSitePageItem>();
		}
		


	}
}
#pragma warning restore CS1591, CS0169, CS8600, CS8632, CS8601, CS8602, CS8604, CS8619, CS8620, CS0108, MSML_ParameterLocalVariableMissingUnitSuffix, MSML_DebugAssert
