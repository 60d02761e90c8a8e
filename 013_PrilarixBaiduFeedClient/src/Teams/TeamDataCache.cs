/*
 * Fetches organization details, the team tree, team members and team user accounts from the
 * organization service for the current group and keeps each result in static properties shared by
 * the whole process. Each Get method returns its cached value, loads it on first use, and reloads
 * first when asked to refresh. Each private Load method reports failure by logging and returning
 * false, so callers see a null or an older value rather than an exception. Loading the account
 * list also passes each account's token fields to the auth layer, and RefreshAll reloads all four
 * in a fixed order.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Teams
{
    partial class TeamDataCache
    {
        /// <summary>
        /// Stays null until LoadInfo succeeds with a non-null body, so GetInfo keeps retrying the
        /// request on later calls while it is null.
        /// </summary>
        private static QuaveNor.Ellanix.Organization.InfoResponse OrganizationInfo { get; set; }
        private static QuaveNor.Ellanix.Organization.TeamTreeItemResponse TeamTreeRoot { get; set; }
        private static List<QuaveNor.Ellanix.Organization.TeamUserItemResponse> TeamUsers { get; set; }
        private static List<QuaveNor.Ellanix.Organization.GroupTeamUserAccountItemResponse> TeamUserAccounts { get; set; }
        /// <summary>
        /// Returns the stored list itself, not a copy; it is null until LoadTeamUserAccounts runs,
        /// and after that call it is never null.
        /// </summary>
        public static List<QuaveNor.Ellanix.Organization.GroupTeamUserAccountItemResponse> TeamAccounts
        {
            get { return TeamUserAccounts; }
        }
        /// <summary>
        /// 团队树信息
        /// </summary>
        /// <returns></returns>
        private static bool LoadTeamTree()
        {
            try
            {
                // A group id of zero or below means no group is selected, so nothing is requested
                // and the cached tree is left unchanged.
                if (Prilarix.Data.V3.Ellanix.DataCache.GroupId <= 0)
                    return false;

                // Makes sure organization info is cached before the tree is loaded; the returned
                // value is not used here, and if info is already cached no request is made.
                GetInfo();
                var res = QuaveNor.Ellanix.Organization.TeamTree(new QuaveNor.Ellanix.Organization.TeamTreeRequest()
                {
                    GId = Prilarix.Data.V3.Ellanix.DataCache.GroupId
                });
                if (res.status != QuaveNor.Ellanix.ResutStatus.Success)
                {
                    LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(5366) + res.GetFirstErroMsg());
                    return false;
                }

                TeamTreeRoot = res.body;

                // Replacing a null body with an empty root makes GetTeamTree treat the tree as
                // loaded, so it does not request the tree again on every call.
                if (TeamTreeRoot == null)
                    TeamTreeRoot = new QuaveNor.Ellanix.Organization.TeamTreeItemResponse();

                return true;
            }
            catch (Exception ex)
            {
                LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(5410), ex);
                return false;
            }
        }
        /// <summary>
        /// 组织信息
        /// </summary>
        /// <returns></returns>
        private static bool LoadInfo()
        {
            try
            {
                if (Prilarix.Data.V3.Ellanix.DataCache.GroupId <= 0)
                    return false;
                var res = QuaveNor.Ellanix.Organization.Info(new QuaveNor.Ellanix.Organization.InfoRequest()
                {
                    GId = Prilarix.Data.V3.Ellanix.DataCache.GroupId
                });
                if (res.status != QuaveNor.Ellanix.ResutStatus.Success)
                {
                    LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(5442) + res.GetFirstErroMsg());
                    return false;
                }

                // A successful response with a null body leaves OrganizationInfo null, and GetInfo
                // then returns null even though this method returned true.
                OrganizationInfo = res.body;

                return true;
            }
            catch (Exception ex)
            {
                LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(5484), ex);
                return false;
            }
        }
        /// <summary>
        /// 团队成员列表
        /// </summary>
        /// <param name="tIds"></param>
        /// <returns></returns>
        private static bool LoadTeamUsers(List<long> tIds = null)
        {
            try
            {
                // The group id is only checked here and is not sent; the request carries only
                // tIds, which is null from every caller in this class.
                if (Prilarix.Data.V3.Ellanix.DataCache.GroupId <= 0)
                    return false;
                var res = QuaveNor.Ellanix.Organization.TeamUserList(new QuaveNor.Ellanix.Organization.TeamUserListRequest()
                {
                    TIds = tIds
                });
                if (res.status != QuaveNor.Ellanix.ResutStatus.Success)
                {
                    LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(5518) + res.GetFirstErroMsg());
                    return false;
                }

                TeamUsers = res.body;

                return true;
            }
            catch (Exception ex)
            {
                LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(5562), ex);
                return false;
            }
        }
        /// <summary>
        /// 团队账号列表
        /// </summary>
        /// <param name="uIds"></param>
        internal static void LoadTeamUserAccounts(List<long> uIds)
        {
            // This method has no try/catch and no group id check, so an exception from the request
            // goes to the caller.
            var res = QuaveNor.Ellanix.Organization.TeamUserAccountList(new QuaveNor.Ellanix.Organization.TeamUserAccountListRequest()
            {
                UIds = uIds
            });
            // On failure the previous list is kept, so TeamAccounts can still hold accounts from
            // an earlier successful load.
            if (res.status == QuaveNor.Ellanix.ResutStatus.Success)
            {
                TeamUserAccounts = res.body;
                if (TeamUserAccounts != null)
                {
                    foreach (var item in TeamUserAccounts)
                    {
                        // Each account's token fields are keyed by its Plat value; the numeric
                        // AccId is passed as a string UnionId, so 42 becomes "42".
                        QuaveNor.Ellanix.V4.Auth.SetTokenData(item.Plat, new QuaveNor.Ellanix.V4.OAuth.Token.TokenData
                        {
                            UnionId = item.AccId.ToString(),
                            Name = item.AccName,
                            OpenId = item.TokenOpenId
                        });
                    }
                }
            }
            else
                LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(5594) + res.GetFirstErroMsg());

            // This covers both a first failed load and a successful response with a null body, so
            // the result is an empty list.
            if (TeamUserAccounts == null)
                TeamUserAccounts = new List<QuaveNor.Ellanix.Organization.GroupTeamUserAccountItemResponse>();
        }

        internal static QuaveNor.Ellanix.Organization.InfoResponse GetInfo(bool refresh = false)
        {
            try
            {
                // A refresh that fails does not clear the cache, so the old value below is still
                // returned. If nothing was cached, the load is tried a second time.
                if (refresh)
                    LoadInfo();
                if (OrganizationInfo != null)
                    return OrganizationInfo;

                if (!LoadInfo()) return null;

                return OrganizationInfo;
            }
            catch (Exception ex)
            {
                LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(5646), ex);
                return null;
            }
        }

        internal static QuaveNor.Ellanix.Organization.TeamTreeItemResponse GetTeamTree(bool refresh = false)
        {
            try
            {
                if (refresh)
                    LoadTeamTree();
                if (TeamTreeRoot != null)
                    return TeamTreeRoot;

                if (!LoadTeamTree()) return null;

                return TeamTreeRoot;
            }
            catch (Exception ex)
            {
                LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(5674), ex);
                return null;
            }
        }
        internal static List<QuaveNor.Ellanix.Organization.TeamUserItemResponse> GetTeamUsers(bool refresh = false)
        {
            try
            {
                if (refresh)
                    LoadTeamUsers();
                if (TeamUsers != null)
                    return TeamUsers;

                if (!LoadTeamUsers()) return null;

                return TeamUsers;
            }
            catch (Exception ex)
            {
                LGefk00oePKIQpS1qI.srB1oQ7aPUEwbBhKCp.sd7UqScDbS.Error(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(5700), ex);
                return null;
            }
        }
        /// <summary>
        /// Reloads in the order info, tree, users, accounts, and ignores each result. Because
        /// LoadTeamTree calls GetInfo, a successful LoadInfo here means the tree load makes no
        /// extra info request.
        /// </summary>
        internal static void RefreshAll()
        {
            LoadInfo();
            LoadTeamTree();
            LoadTeamUsers();
            // A null id list is passed through to the request, and the method replaces every token
            // entry from the returned accounts.
            LoadTeamUserAccounts(null);
        }
    }
}
