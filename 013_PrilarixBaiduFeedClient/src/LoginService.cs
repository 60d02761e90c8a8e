/*
 * Builds the list of Baidu feed ad accounts available for the current scope, and the team and
 * member tree shown for data scope, from responses read through TeamDataCache. When
 * DataCache.GroupId is not positive, accounts come straight from Account.GetAccList and each has
 * token data registered. Otherwise AppConfig.ScopeLevel chooses between all group accounts, the
 * accounts bound to members of the joined teams, or that same direct list. InitAppConfig stores
 * the result in AppConfig.AccountList and writes each account through BAccount.InsertExists, while
 * GetScopeList shapes the cached team, tree and member responses into flat JwTreeViewItemV2 lists
 * linked by ParentKey.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Control.Shell;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
// The team, member and account responses are QuaveNor.Ellanix.Organization's, the scope levels
// PermissionService's, and the cached responses TeamDataCache's (under the name SdkManager).
using static QuaveNor.Ellanix.Organization;
using static QuaveNor.Ellanix.PermissionService;
using SdkManager = Prilarix.Baidu.Feed.Client.Teams.TeamDataCache;

namespace Prilarix.Baidu.Feed.Client
{
    internal class LoginService
    {
        internal static void InitAppConfig()
        {
            try
            {
                // The default update of false is passed to the cache; a null result throws at the
                // Count check and lands in the catch below.
                AppConfig.AccountList = GetAccList();
                if (AppConfig.AccountList.Count <= 0)
                {
                    return;
                }

                var action = new Action<AccItem>(item =>
                {
                    BAccount.InsertExists((int)item.Plat, item.Aid, item.AName, item.ANote);
                });
                // One insert runs per account on several threads at once, so InsertExists must
                // cope with concurrent calls and the order of inserts is not fixed.
                Parallel.ForEach(AppConfig.AccountList, action);
            }
            catch (Exception e)
            {
                // Any failure, including an AggregateException from the parallel inserts, is only
                // logged; AccountList keeps whatever GetAccList returned.
                LogHelper.Error("同步账户时，发生异常：", e);
            }
        }

        /// <summary>
        /// 获取授权的账户
        /// </summary>
        /// <param name="update"></param>
        /// <returns></returns>
        internal static List<AccItem> GetAccList(bool update = false)
        {
            // A non-positive group id takes the individual path: the list is fetched directly and
            // may be returned as null, after each account's Aid, name and TokenOpenId are set as
            // token data for its platform.
            if (DataCache.GroupId <= 0)
            {
                var accList = QuaveNor.Ellanix.Account.GetAccList(EProduct.SaasBaidu, EPlatform.BaiduFeed);
                if (accList != null)
                {
                    foreach (var item in accList)
                    {
                        QuaveNor.Ellanix.V4.Auth.SetTokenData(item.Plat, new QuaveNor.Ellanix.V4.OAuth.Token.TokenData()
                        {
                            UnionId = item.Aid.ToString(),
                            Name = item.AName,
                            OpenId = item.TokenOpenId
                        });
                    }
                }

                return accList;
            }

            var tempList = new List<AccItem>();
            // Self scope passes a null user list, which turns off user filtering in
            // GetAccList(List<long>), so every BaiduFeed group account is returned.
            if (AppConfig.ScopeLevel == EDataScopeLevel.Self)
            {
                return GetAccList(null);
            }

            if (AppConfig.ScopeLevel == EDataScopeLevel.Dept)
            {
                // Only this cache read forwards update; the other cache reads in this file pass
                // false or take no flag.
                var response = SdkManager.InfoResponse2(update);
                if (response == null)
                {
                    return tempList;
                }

                // With no joined teams, only accounts bound to DataCache.TempUserId are kept.
                if (response.Teams == null || response.Teams.Count <= 0)
                {
                    return GetAccList(new List<long> { DataCache.TempUserId });
                }

                var teamIdList = new List<long>();
                foreach (var team in response.Teams)
                {
                    teamIdList.Add(team.TId);
                }

                // Example: teams [3, 8] yield every member whose Tls holds 3 or 8; an empty result
                // returns an empty list rather than falling back to TempUserId.
                var userIdList = GetUserIdList(teamIdList);
                if (userIdList.Count <= 0)
                {
                    return tempList;
                }

                return GetAccList(userIdList);
            }

            {
                // Any other scope level repeats the group-less path: accounts come directly from
                // Account.GetAccList, not from the group account list, and token data is
                // registered for each.
                var accList = QuaveNor.Ellanix.Account.GetAccList(EProduct.SaasBaidu, EPlatform.BaiduFeed);
                if (accList != null)
                {
                    foreach (var item in accList)
                    {
                        QuaveNor.Ellanix.V4.Auth.SetTokenData(item.Plat, new QuaveNor.Ellanix.V4.OAuth.Token.TokenData()
                        {
                            UnionId = item.Aid.ToString(),
                            Name = item.AName,
                            OpenId = item.TokenOpenId
                        });
                    }
                }

                return accList;
            }
        }

        #region ====获取数据权限列表====

        internal static List<JwTreeViewItemV2> GetScopeList()
        {
            var isReq = false;

            var tempList = new List<JwTreeViewItemV2>();
            var response1 = SdkManager.InfoResponse2(isReq);
            var response2 = SdkManager.TeamTreeResponse(isReq);
            var response3 = SdkManager.TeamUserListResponse(isReq);
            // Only both being null returns early, so the Self branch must allow a null response2
            // when only response3 exists.
            if (response3 == null && response2 == null)
            {
                return tempList;
            }

            // Self scope shows the whole team tree with members under each team, then adds members
            // with no team at the root.
            if (AppConfig.ScopeLevel == EDataScopeLevel.Self)
            {
                if (response2?.Items != null)
                {
                    foreach (var team in response2.Items)
                    {
                        var list = CyclicLoadingTreeList(null, team, response3);
                        tempList.AddRange(list);
                    }
                }

                var tempList1 = GetRootUserList(response3);
                tempList.AddRange(tempList1);
            }
            else if (AppConfig.ScopeLevel == EDataScopeLevel.Dept)
            {
                // Dept scope lists only the teams from the info response, each followed by all of
                // its members from response3.
                var tempList1 = JoinedTeamList(response1?.Teams, response3);
                tempList.AddRange(tempList1);
            }
            else
            {
                // Other levels list the same teams but keep only the entry for
                // DataCache.TempUserId, so that member appears under each listed team they belong
                // to and no one else appears.
                var userTempList = new List<TeamUserItemResponse>();
                if (response3 != null)
                {
                    foreach (var item in response3)
                    {
                        if (item.UId != DataCache.TempUserId)
                        {
                            continue;
                        }

                        userTempList.Add(item);
                    }
                }
                var tempList1 = JoinedTeamList(response1?.Teams, userTempList);
                tempList.AddRange(tempList1);
            }

            return tempList;
        }

        /// <summary>
        /// Emits nodes depth-first: the team node, then every node of its sub-teams, then this
        /// team's members. Example: team 1 with child team 2 gives [1, 2, members of 2, members of
        /// 1]. A member in several teams appears once under each of them.
        /// </summary>
        internal static List<JwTreeViewItemV2> CyclicLoadingTreeList(JwTreeViewItemV2 parent, TeamTreeItemResponse data, List<TeamUserItemResponse> userList)
        {
            try
            {
                var resultList = new List<JwTreeViewItemV2>();
                // Level is 0 at a root, because a null parent makes parent?.Level + 1 null and ??
                // gives 0, and parent Level + 1 below it, for example 2 under a parent at 1;
                // member nodes get no Level.
                var model = new JwTreeViewItemV2(new KeyValueUnionItem()
                {
                    Key = data.Tid.ToString(),
                    Name = data.TName,
                    ParentKey = parent?.Key,
                }) { Level = parent?.Level + 1 ?? 0, Tag = "Team" };
                resultList.Add(model);

                if (data.Items != null && data.Items.Count > 0)
                {
                    foreach (var item in data.Items)
                    {
                        resultList.AddRange(CyclicLoadingTreeList(model, item, userList));
                    }
                }

                if (userList != null && userList.Count > 0)
                {
                    // A member belongs to this team when any entry in its Tls has the same team
                    // id; a null Tls never matches.
                    bool Pre(TeamUserItemResponse c) => c.Tls?.Find(t => t.TId == data.Tid) != null;

                    var tempList = userList.FindAll(Pre);
                    if (tempList != null && tempList.Count > 0)
                    {
                        foreach (var item in tempList)
                        {
                            resultList.Add(new JwTreeViewItemV2(new KeyValueUnionItem()
                            {
                                Key = item.UId.ToString(),
                                Name = item.UName,
                                ParentKey = model?.Key,
                            })
                            { Tag = "User" });
                        }
                    }
                }

                return resultList;
            }
            catch (Exception ex)
            {
                // On any exception the error is logged and null is returned instead of a partial
                // list.
                LogHelper.Error("加载部门树有异常", ex);
                return null;
            }
        }

        /// <summary>
        /// Builds a flat list with no Level set: each team node takes its ParTId as ParentKey, even
        /// when that parent is not in data1, and is followed by that team's members from data2.
        /// </summary>
        internal static List<JwTreeViewItemV2> JoinedTeamList(List<TeamInfo> data1, List<TeamUserItemResponse> data2)
        {
            try
            {
                var resultList = new List<JwTreeViewItemV2>();
                if (data1 == null)
                {
                    return resultList;
                }

                foreach (var item in data1)
                {
                    var model = new JwTreeViewItemV2(new KeyValueUnionItem()
                    {
                        Key = item.TId.ToString(),
                        Name = item.TName,
                        ParentKey = item.ParTId.ToString(),
                    })
                    { Tag = "Team" };
                    resultList.Add(model);

                    bool Pre(TeamUserItemResponse c) => c.Tls?.Find(t => t.TId == item.TId) != null;

                    if (data2 != null && data2.Count > 0)
                    {
                        var tempList = data2.FindAll(Pre);
                        if (tempList != null && tempList.Count > 0)
                        {
                            foreach (var item2 in tempList)
                            {
                                resultList.Add(new JwTreeViewItemV2(new KeyValueUnionItem()
                                {
                                    Key = item2.UId.ToString(),
                                    Name = item2.UName,
                                    ParentKey = model?.Key,
                                })
                                { Tag = "User" });
                            }
                        }
                    }
                }
                return resultList;
            }
            catch (Exception ex)
            {
                // As in the tree builder, an exception is logged and null is returned.
                LogHelper.Error("加载部门树有异常", ex);
                return null;
            }
        }

        /// <summary>
        /// Only members whose Tls is null or empty are emitted, with an empty ParentKey so they sit
        /// at the top; members with any team are placed under their teams by CyclicLoadingTreeList.
        /// </summary>
        internal static List<JwTreeViewItemV2> GetRootUserList(List<TeamUserItemResponse> data)
        {
            try
            {
                var resultList = new List<JwTreeViewItemV2>();
                if (data == null)
                {
                    return resultList;
                }

                foreach (var item in data)
                {
                    if (item.Tls == null || item.Tls.Count <= 0)
                    {
                        resultList.Add(new JwTreeViewItemV2(new KeyValueUnionItem()
                        {
                            Key = item.UId.ToString(),
                            Name = item.UName,
                            ParentKey = string.Empty,
                        })
                        { Tag = "User" });
                    }
                }
                return resultList;
            }
            catch (Exception ex)
            {
                LogHelper.Error("加载部门树有异常", ex);
                return null;
            }
        }

        #endregion

        #region ====根据部门获取登录成员以及账户====

        /// <summary>
        /// A user id is added once for each of the user's teams found in teamIdList, so duplicates
        /// occur: user 9 in listed teams 1 and 2 gives [9, 9]. The result is only used through
        /// Contains, so duplicates change its size but not its matches. A null cached member list
        /// gives an empty list.
        /// </summary>
        private static List<long> GetUserIdList(List<long> teamIdList)
        {
            var resultList = new List<long>();
            var userList = SdkManager.TeamUserListResponse(false);
            if (userList == null)
            {
                return resultList;
            }

            foreach (var user in userList)
            {
                if (user.Tls == null)
                {
                    continue;
                }

                foreach (var team in user.Tls)
                {
                    if (!teamIdList.Contains(team.TId))
                    {
                        continue;
                    }

                    resultList.Add(user.UId);
                }
            }

            return resultList;
        }

        /// <summary>
        /// A null userIdList keeps every BaiduFeed group account; a non-null list keeps an account
        /// only if at least one of its BUsers has a UId in the list, so an empty list or a null
        /// BUsers drops it. No token data is registered on this path.
        /// </summary>
        internal static List<AccItem> GetAccList(List<long> userIdList)
        {
            var resultList = new List<AccItem>();
            try
            {
                var groupAccList = SdkManager.GroupAccountListResponse();
                foreach (var groupAcc in groupAccList)
                {
                    if (groupAcc.Plat != EPlatform.BaiduFeed)
                    {
                        continue;
                    }

                    if (userIdList != null)
                    {
                        var exist = false;
                        if (groupAcc.BUsers != null)
                        {
                            foreach (var buser in groupAcc.BUsers)
                            {
                                // exist is overwritten on each pass, and the break stops at the
                                // first match so that a later non-matching user cannot reset it.
                                exist = userIdList.Contains(buser.UId);
                                if (exist)
                                {
                                    break;
                                }
                            }
                        }

                        if (!exist)
                        {
                            continue;
                        }
                    }

                    resultList.Add(new AccItem()
                    {
                        Aid = groupAcc.AccId,
                        AName = groupAcc.AccName,
                        ANote = groupAcc.AccNote,
                        Plat = groupAcc.Plat
                    });
                }
                return resultList;
            }
            catch (Exception ex)
            {
                // An exception returns the accounts collected before it; a null group account list
                // fails at the foreach and so yields an empty list.
                LogHelper.Error("根据账户权限列表获取，发生异常", ex);
                return resultList;
            }
        }

        #endregion
    }
}
