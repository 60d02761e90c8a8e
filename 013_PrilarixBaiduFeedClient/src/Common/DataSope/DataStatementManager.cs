/*
 * Holds one process-wide set of data-permission rules for the BaiduFeed product and answers
 * whether a platform, an account or a plan may be read, written or added to. InitStatement parses
 * JSON statements into allow items and deny items, which GetScopeItems scopes to a platform, an
 * account or single plans. InitStatementAddPlan loads plans that an allowed Add right opens, and
 * DenyAll replaces everything with a blanket deny. GetStatement starts from the default action,
 * ORs in matching allows and add plans, then lets matching denies override, and caches the result
 * by a string key; AccCanRead and AccCanWrite also work out which plan ids of an account are open
 * and cache that list per account. All state sits in static fields, so InitStatement must run
 * before InitStatementAddPlan, because its reset empties the add-plan list.
 */
using Prilarix.Common;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Prilarix.Baidu.Feed.Client.Common.DataSope
{
    /// <summary>
    /// 数据权限 声明管理
    /// </summary>
    public class DataStatementManager
    {
        /// <summary>
        /// 允许的声明
        /// </summary>
        private static List<MStatementItem> _allowItems = new List<MStatementItem>();
        /// <summary>
        /// 拒绝的声明
        /// </summary>
        private static List<MStatementItem> _denyItems = new List<MStatementItem>();
        /// <summary>
        /// 有限的声明缓存
        /// </summary>
        private static ConcurrentDictionary<string, MStatementItem> _itemCache = new ConcurrentDictionary<string, MStatementItem>();
        /// <summary>
        /// 功能
        /// </summary>
        private static MStatementAction _defaultAction = new MStatementAction(DataPermission_Effect.Allow);
        /// <summary>
        /// 要添加的推广计划
        /// </summary>
        private static List<MStatementAddPlan> _addPlans = new List<MStatementAddPlan>();
        /// <summary>
        /// 账户的计划
        /// </summary>
        private static ConcurrentDictionary<decimal, List<long>> _readPlanCache = new ConcurrentDictionary<decimal, List<long>>(); // 存储允许查看的推广计划 可读
        /// <summary>
        /// 账户的计划
        /// </summary>
        private static ConcurrentDictionary<decimal, List<long>> _writePlanCache = new ConcurrentDictionary<decimal, List<long>>(); // 存储允许查看的推广计划 可写
        /// <summary>
        /// 重置权限
        /// </summary>
        private static void Reset()
        {
            // Every store is emptied, the result caches included, and the default goes back to an
            // action built from Allow, so queries fall back to that default until statements are
            // loaded.
            try
            {
                _writePlanCache.Clear();
                _readPlanCache.Clear();
                _addPlans.Clear();
                _itemCache.Clear();
                _allowItems.Clear();
                _denyItems.Clear();
                _defaultAction = new MStatementAction(DataPermission_Effect.Allow);
            }
            catch (Exception ex)
            {
                // Errors are only logged; the caller gets no sign that the reset failed.
                LogHelper.Instance.Log.Error("", ex);
            }
        }
        /// <summary>
        /// 拒绝所有
        /// </summary>
        public static void DenyAll()
        {
            try
            {
                // Reset runs first, so add plans and all caches are dropped as well.
                Reset();
                // The default becomes an action built from Deny, so a field that no allow item
                // lifts stays denied.
                _defaultAction = new MStatementAction(DataPermission_Effect.Deny);
                // One item built from Deny is put in each list, so both lists are non-empty after
                // this call and the checks that look for "no allow items" or "no deny items" no
                // longer take their empty-list shortcuts.
                _allowItems.Add(new MStatementItem(DataPermission_Effect.Deny));
                _denyItems.Add(new MStatementItem(DataPermission_Effect.Deny));
            }
            catch (Exception ex)
            {
                // Only logged; a failure here can leave the state partly reset.
                LogHelper.Instance.Log.Error("", ex);
            }
        }
        /// <summary>
        /// 初始化声明
        /// </summary>
        public static void InitStatement(Permission_DataPermission aDataPermission)
        {
            try
            {
                // Reset also empties the add-plan list, so InitStatementAddPlan has to be called
                // again after every call to this method.
                Reset();
                // Statements holds JSON text that is deserialized into a statement list; a parse
                // error that throws ends in the catch below, which switches to DenyAll.
                List<DataPermission_Statement> list = MyJson.Deserialize<List<DataPermission_Statement>>(aDataPermission.Statements);
                // With no statements the reset state stays: no items and the Allow-built default.
                if (list == null || list.Count == 0)
                {
                    return;
                }
                foreach (DataPermission_Statement ds in list)
                {
                    // A null Products list means the statement applies to every product; a list
                    // that lacks BaiduFeed makes this client skip the statement.
                    if (ds.Products != null && !ds.Products.Contains(EProduct.BaiduFeed))
                    {
                        continue;
                    }
                    // A statement without actions adds nothing to either list.
                    if (ds.Actions == null || ds.Actions.Count == 0)
                    {
                        continue;
                    }
                    // Statements are applied in list order, each call appending to its own list.
                    // Only Deny and Allow are acted on; any other Effect value is ignored.
                    switch (ds.Effect)
                    {
                        case DataPermission_Effect.Deny:
                            { ApplyDeny(ds.Actions); break; }
                        case DataPermission_Effect.Allow:
                            { ApplyAllow(ds.Actions); break; }
                    }
                }
                // Once any allow item exists the rules act as a whitelist: the default turns to an
                // action built from Deny, so only what an allow item opens counts as open. Add is
                // switched back to Allow in the default if at least one allow item allows Add;
                // e.g. one statement allowing Read on account 12 and another allowing Add on
                // account 13 give a default whose Add is Allow for every scope.
                if (_allowItems != null && _allowItems.Count > 0)
                {
                    _defaultAction = new MStatementAction(DataPermission_Effect.Deny);
                    // The first item that allows Add is enough, hence the break.
                    foreach (MStatementItem item in _allowItems)
                    {
                        if (item.Action.Add == DataPermission_Effect.Allow)
                        {
                            _defaultAction.Add = DataPermission_Effect.Allow;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading ends in DenyAll, so a bad statement list leaves the
                // deny-all state rather than a partial rule set.
                LogHelper.Instance.Log.Error("", ex);
                DenyAll();
            }
        }
        /// <summary>
        /// 初始化 计划添加声明
        /// </summary>
        /// <param name="aPlanList"></param>
        public static void InitStatementAddPlan(List<PlanPerItemResponse> aPlanList)
        {
            try
            {
                // The add-plan list is rebuilt on every call, and an empty or null input leaves it
                // empty. The cached results are cleared too, since they were computed with the
                // previous list.
                _addPlans.Clear();
                _itemCache.Clear();
                _readPlanCache.Clear();
                _writePlanCache.Clear();
                if (aPlanList != null && aPlanList.Count > 0)
                {
                    // dic records which GetPlanKey values were already stored, so a plan listed
                    // twice, in one entry or across entries, is kept once and the first occurrence
                    // wins.
                    Dictionary<decimal, int> dic = new Dictionary<decimal, int>();
                    foreach (PlanPerItemResponse item in aPlanList)
                    {
                        // Entries without plan ids are skipped; an entry cannot grant add rights
                        // to a whole account, only to the plans it lists.
                        if (item.PlanIds == null || item.PlanIds.Count == 0)
                        {
                            continue;
                        }
                        foreach (long id in item.PlanIds)
                        {
                            decimal key = GetPlanKey(item.Platform, item.AccId, id);
                            if (!dic.ContainsKey(key))
                            {
                                dic[key] = 1;
                                _addPlans.Add(new MStatementAddPlan()
                                {
                                    Platform = item.Platform,
                                    AccId = item.AccId,
                                    PlanId = id,
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The lists were cleared first, so after an error _addPlans holds only the plans
                // added before the failure.
                LogHelper.Instance.Log.Error("", ex);
            }
        }
        /// <summary>
        /// 拒绝 权限处理
        /// </summary>
        /// <param name="aAction"></param>
        private static void ApplyDeny(List<DataPermission_Action> aAction)
        {
            try
            {
                // dic is local to this call, so de-duplication by Scope.Desc covers the actions of
                // one statement only; the same scope named in a later deny statement is appended
                // again.
                Dictionary<string, bool> dic = new Dictionary<string, bool>();
                foreach (DataPermission_Action action in aAction)
                {
                    // GetScopeItems builds fresh items on each call, so the flags set below belong
                    // to these items alone.
                    List<MStatementItem> items = GetScopeItems(action.Scope);
                    if (items == null || items.Count == 0)
                    {
                        continue;
                    }
                    foreach (MStatementItem item in items)
                    {
                        // In a deny statement a true flag means that right is denied and false
                        // means it is allowed.
                        if (action.Write)
                        {
                            item.Action.Write = DataPermission_Effect.Deny;
                        }
                        else
                        {
                            item.Action.Write = DataPermission_Effect.Allow;
                        }
                        // Denying Read also denies Write, overriding what the Write flag set
                        // above; e.g. Read=true, Write=false ends with Read Deny and Write Deny,
                        // while Read=false, Write=true gives Read Allow and Write Deny.
                        if (action.Read)
                        {
                            item.Action.Read = DataPermission_Effect.Deny;
                            item.Action.Write = DataPermission_Effect.Deny;
                        }
                        else
                        {
                            item.Action.Read = DataPermission_Effect.Allow;
                        }
                        if (action.Add)
                        {
                            item.Action.Add = DataPermission_Effect.Deny;
                        }
                        else
                        {
                            item.Action.Add = DataPermission_Effect.Allow;
                        }
                        // When two actions of one statement name the same scope, only the first
                        // item is kept; the later item, with the flags just set on it, is dropped.
                        if (!dic.ContainsKey(item.Scope.Desc))
                        {
                            dic[item.Scope.Desc] = true;
                            _denyItems.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure stops this statement only; items added before it remain, and
                // InitStatement goes on with the next statement.
                LogHelper.Instance.Log.Error("", ex);
            }
        }
        /// <summary>
        /// 允许 权限处理
        /// </summary>
        /// <param name="aAction"></param>
        private static void ApplyAllow(List<DataPermission_Action> aAction)
        {
            try
            {
                // Same per-call de-duplication by Scope.Desc as in ApplyDeny.
                Dictionary<string, bool> dic = new Dictionary<string, bool>();
                foreach (DataPermission_Action action in aAction)
                {
                    List<MStatementItem> items = GetScopeItems(action.Scope);
                    if (items == null || items.Count == 0)
                    {
                        continue;
                    }
                    foreach (MStatementItem item in items)
                    {
                        // In an allow statement a true flag grants the right and false denies it.
                        if (action.Read)
                        {
                            item.Action.Read = DataPermission_Effect.Allow;
                        }
                        else
                        {
                            item.Action.Read = DataPermission_Effect.Deny;
                        }
                        // Granting Write also grants Read, so Read=false, Write=true ends with
                        // both Allow; this mirrors ApplyDeny, where denying Read also denies
                        // Write.
                        if (action.Write)
                        {
                            item.Action.Read = DataPermission_Effect.Allow;
                            item.Action.Write = DataPermission_Effect.Allow;
                        }
                        else
                        {
                            item.Action.Write = DataPermission_Effect.Deny;
                        }
                        if (action.Add)
                        {
                            item.Action.Add = DataPermission_Effect.Allow;
                        }
                        else
                        {
                            item.Action.Add = DataPermission_Effect.Deny;
                        }
                        // First item per Scope.Desc wins, as in ApplyDeny.
                        if (!dic.ContainsKey(item.Scope.Desc))
                        {
                            dic[item.Scope.Desc] = true;
                            _allowItems.Add(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Log.Error("", ex);
            }
        }
        /// <summary>
        /// 获取匹配的允许
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        private static List<MStatementItem> MatchAllowItems(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                List<MStatementItem> items = new List<MStatementItem>();
                // Null, not an empty list, means there are no allow items; callers check for both.
                if (_allowItems == null || _allowItems.Count == 0)
                {
                    return null;
                }
                // With no platform the field itself is returned rather than a new list, so a
                // caller that adds to the result would change _allowItems.
                if (aPlatform == null)
                {
                    return _allowItems;
                }
                // Platform level: every item whose Platform is null (a null Platform matches any
                // platform) or equals aPlatform, whatever its account or plan, so an allow on a
                // single plan counts for the whole platform. EPlatform.All is not a wildcard here;
                // it only equals a query for All.
                if (aAccId == null)
                {
                    foreach (MStatementItem item in _allowItems)
                    {
                        if (item.Scope.Platform == null)
                        {
                            items.Add(item);
                        }
                        else if (item.Scope.Platform == aPlatform)
                        {
                            items.Add(item);
                        }
                    }
                    return items;
                }
                // Account level: null-Platform items, items of this platform with no account, and
                // items of this account at any plan level, single plans included. E.g. with A (no
                // platform), B (P, no account), C (P, 12, no plan), D (P, 12, plan 5), E (P, 12,
                // plan 7), the query (P, 12) returns A, B, C, D and E.
                if (aPlanId == null)
                {
                    foreach (MStatementItem item in _allowItems)
                    {
                        if (item.Scope.Platform == null)
                        {
                            items.Add(item);
                        }
                        else if (item.Scope.Platform == aPlatform)
                        {
                            if (item.Scope.AccId == null)
                            {
                                items.Add(item);
                                continue; // 不在判断计划拒绝
                            }
                        }
                        // An item added above never gets here a second time: the null-Platform
                        // item fails this comparison because aPlatform is not null, and the
                        // account-wide item took the continue.
                        if (item.Scope.Platform == aPlatform)
                        {
                            if (item.Scope.AccId == aAccId)
                            {
                                items.Add(item);
                            }
                        }
                    }
                    return items;
                }
                // Plan level: besides the broader scopes only the exact plan matches; with the
                // items A to E above, the query (P, 12, 5) returns A, B, C and D and leaves out E.
                foreach (MStatementItem item in _allowItems)
                {
                    if (item.Scope.Platform == null)
                    {
                        items.Add(item);
                    }
                    else if (item.Scope.Platform == aPlatform)
                    {
                        if (item.Scope.AccId == null)
                        {
                            items.Add(item);
                            continue; // 不在判断计划拒绝
                        }
                    }
                    if (item.Scope.Platform == aPlatform)
                    {
                        if (item.Scope.AccId == aAccId)
                        {
                            if (item.Scope.PlanId == null)
                            {
                                items.Add(item);
                                continue; // 不在判断计划拒绝
                            }
                        }
                    }
                    if (item.Scope.Platform == aPlatform)
                    {
                        if (item.Scope.AccId == aAccId)
                        {
                            if (item.Scope.PlanId == aPlanId)
                            {
                                items.Add(item);
                            }
                        }
                    }
                }
                return items;
            }
            catch (Exception ex)
            {
                // Any exception yields null, which callers treat as no allow items.
                LogHelper.Instance.Log.Error("", ex);
                return null;
            }
        }
        /// <summary>
        /// 获取匹配的拒绝
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        private static List<MStatementItem> MatchDenyItems(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                List<MStatementItem> items = new List<MStatementItem>();
                // As with allows, null stands for an empty deny list.
                if (_denyItems == null || _denyItems.Count == 0)
                {
                    return null;
                }

                // The field itself is returned when no platform is given, only reachable from
                // GetStatement, CanRead, CanWrite or CanAdd called without a platform.
                if (aPlatform == null)
                {
                    return _denyItems;
                }
                // Platform level for denies takes only scopes that cover the whole platform:
                // null-Platform items and items of this platform with no account. Account and plan
                // denies are left out, unlike MatchAllowItems.
                if (aAccId == null)
                {
                    foreach (MStatementItem item in _denyItems)
                    {
                        if (item.Scope.Platform == null)
                        {
                            items.Add(item);
                        }
                        else if (item.Scope.Platform == aPlatform)
                        {
                            if (item.Scope.AccId == null)
                            {
                                items.Add(item);
                            }
                        }
                    }
                    return items;
                }
                // Account level takes null-Platform, platform-wide and this account's account-wide
                // denies, but no plan-level deny. So a narrow allow opens the broader level, while
                // a narrow deny closes only its own plan: a deny on plan 7 of account 12 matches
                // (P, 12, 7) but not (P, 12) or (P).
                if (aPlanId == null)
                {
                    foreach (MStatementItem item in _denyItems)
                    {
                        if (item.Scope.Platform == null)
                        {
                            items.Add(item);
                        }
                        else if (item.Scope.Platform == aPlatform)
                        {
                            if (item.Scope.AccId == null)
                            {
                                items.Add(item);
                                continue; // 不在判断计划拒绝
                            }
                        }
                        // Items already added took the continue or fail the platform comparison,
                        // so no item is added twice.
                        if (item.Scope.Platform == aPlatform)
                        {
                            if (item.Scope.AccId == aAccId)
                            {
                                if (item.Scope.PlanId == null)
                                {
                                    items.Add(item);
                                }
                            }
                        }
                    }
                    return items;
                }
                // Plan level is the same as in MatchAllowItems: broader scopes plus the exact
                // plan.
                foreach (MStatementItem item in _denyItems)
                {
                    if (item.Scope.Platform == null)
                    {
                        items.Add(item);
                    }
                    else if (item.Scope.Platform == aPlatform)
                    {
                        if (item.Scope.AccId == null)
                        {
                            items.Add(item);
                            continue; // 不在判断计划拒绝
                        }
                    }
                    if (item.Scope.Platform == aPlatform)
                    {
                        if (item.Scope.AccId == aAccId)
                        {
                            if (item.Scope.PlanId == null)
                            {
                                items.Add(item);
                                continue; // 不在判断计划拒绝
                            }
                        }
                    }
                    if (item.Scope.Platform == aPlatform)
                    {
                        if (item.Scope.AccId == aAccId)
                        {
                            if (item.Scope.PlanId == aPlanId)
                            {
                                items.Add(item);
                            }
                        }
                    }
                }
                return items;
            }
            catch (Exception ex)
            {
                // On error null is returned and callers act as if nothing is denied at this scope.
                LogHelper.Instance.Log.Error("", ex);
                return null;
            }
        }
        /// <summary>
        /// 获取匹配的添加计划
        /// </summary>
        /// <param name="aList"></param>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        private static List<MStatementAddPlan> MatchAddPlans(List<MStatementAddPlan> aList, EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                List<MStatementAddPlan> items = new List<MStatementAddPlan>();
                // A null or empty input gives null, not an empty list.
                if (aList == null || aList.Count == 0)
                {
                    return null;
                }
                // Without a platform the input list itself is returned.
                if (aPlatform == null)
                {
                    return aList;
                }
                // Add plans always carry a concrete platform, account and plan, so filtering only
                // narrows step by step: platform, then account, then the exact plan id. There is
                // no null-platform wildcard as in the statement matching.
                if (aAccId == null)
                {
                    foreach (MStatementAddPlan item in aList)
                    {
                        if (item.Platform == aPlatform)
                        {
                            items.Add(item);
                        }
                    }
                    return items;
                }
                if (aPlanId == null)
                {
                    foreach (MStatementAddPlan item in aList)
                    {
                        if (item.Platform == aPlatform)
                        {
                            if (item.AccId == aAccId)
                            {
                                items.Add(item);
                            }
                        }
                    }
                    return items;
                }
                foreach (MStatementAddPlan item in aList)
                {
                    if (item.Platform == aPlatform)
                    {
                        if (item.AccId == aAccId)
                        {
                            if (item.PlanId == aPlanId)
                            {
                                items.Add(item);
                            }
                        }
                    }
                }
                return items;
            }
            catch (Exception ex)
            {
                // Errors give null, the same as an empty input.
                LogHelper.Instance.Log.Error("", ex);
                return null;
            }
        }
        /// <summary>
        /// 是否存在匹配的添加计划
        /// </summary>
        private static bool ExistsAddPlan(List<MStatementAddPlan> aList, EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                // An empty list means no plan opens anything.
                if (aList == null || aList.Count == 0)
                {
                    return false;
                }
                // No platform given: any stored plan counts as a match.
                if (aPlatform == null)
                {
                    return true;
                }
                // A platform-only or account-level query matches when any stored plan lies under
                // it, so one add plan makes its account and its platform count as open, not just
                // the plan.
                if (aAccId == null)
                {
                    return aList.Exists(c =>
                    {
                        return c.Platform == aPlatform;
                    });
                }
                if (aPlanId == null)
                {
                    return aList.Exists(c =>
                    {
                        if (c.Platform == aPlatform)
                        {
                            if (c.AccId == aAccId)
                            {
                                return true;
                            }
                        }
                        return false;
                    });
                }
                // Plan level needs the exact platform, account and plan id.
                return aList.Exists(c =>
                {
                    if (c.Platform == aPlatform)
                    {
                        if (c.AccId == aAccId)
                        {
                            if (c.PlanId == aPlanId)
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                });
            }
            catch (Exception ex)
            {
                // An error counts as no match, so add plans then grant nothing.
                LogHelper.Instance.Log.Error("", ex);
                return false;
            }
        }
        /// <summary>
        /// 传入带权限功能获取最终的功能集合
        /// 
        /// 第一步 根据条件订单匹配当前的声明集合
        /// 第二步 根据声明集合获取最终的权限声明
        /// 
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <returns></returns>
        internal static MStatementItem GetStatement(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                // Null and unlisted platforms share the key "100", and an account or plan of 0
                // counts as absent; e.g. (P, 12, null) and (P, 12, 0) both map to "P_12_0" and
                // share one entry.
                string key = GetCacheKey(aPlatform, aAccId, aPlanId);
                // If GetCacheKey fails it returns null; the lookup is then skipped and the store
                // below throws on the null key, so the catch returns a default item.
                if (!string.IsNullOrEmpty(key))
                {
                    // Cached items are returned as they are. The cache is cleared by Reset and
                    // by a reload through InitStatementAddPlan.
                    if (_itemCache.TryGetValue(key, out MStatementItem retItem))
                    {
                        return retItem;
                    }
                }
                // The result starts from the current default action and is then changed only field
                // by field in three passes: allows, add plans, denies.
                MStatementItem item = new MStatementItem(_defaultAction);
                // 根据条件获取允许的声明集合
                List<MStatementItem> itemsAllow = MatchAllowItems(aPlatform, aAccId, aPlanId);
                if (itemsAllow != null && itemsAllow.Count > 0)
                {
                    // Allows combine by OR: one matched item that allows a field is enough to
                    // allow it.
                    foreach (var allow in itemsAllow)
                    {
                        if (allow.Action.Read == DataPermission_Effect.Allow)
                        {
                            item.Action.Read = DataPermission_Effect.Allow;
                        }
                        if (allow.Action.Write == DataPermission_Effect.Allow)
                        {
                            item.Action.Write = DataPermission_Effect.Allow;
                        }
                        if (allow.Action.Add == DataPermission_Effect.Allow)
                        {
                            item.Action.Add = DataPermission_Effect.Allow;
                        }
                    }
                }

                // Add plans count only when Add is allowed at this point; a match from
                // ExistsAddPlan then opens Read and Write as well, so a plan loaded by
                // InitStatementAddPlan becomes readable and writable without any allow statement
                // naming it.
                if (item.Action.Add == DataPermission_Effect.Allow)
                {
                    //声明添加计划权限
                    if (_addPlans != null && _addPlans.Count > 0)
                    {
                        if (ExistsAddPlan(_addPlans, aPlatform, aAccId, aPlanId))
                        {
                            item.Action.Read = DataPermission_Effect.Allow;
                            item.Action.Write = DataPermission_Effect.Allow;
                        }
                    }
                }
                // 根据条件获取拒绝的声明集合
                List<MStatementItem> itemsDeny = MatchDenyItems(aPlatform, aAccId, aPlanId);
                // Denies run last and override: any matched deny that denies a field turns it off,
                // whatever the allows or add plans set.
                if (itemsDeny != null && itemsDeny.Count > 0)
                {
                    foreach (var deny in itemsDeny)
                    {
                        if (deny.Action.Read == DataPermission_Effect.Deny)
                        {
                            item.Action.Read = DataPermission_Effect.Deny;
                        }
                        if (deny.Action.Write == DataPermission_Effect.Deny)
                        {
                            item.Action.Write = DataPermission_Effect.Deny;
                        }
                        if (deny.Action.Add == DataPermission_Effect.Deny)
                        {
                            item.Action.Add = DataPermission_Effect.Deny;
                        }
                    }
                }
                // The result is stored even when built from an empty list, so later calls skip
                // matching until the cache is next cleared.
                _itemCache[key] = item;
                return item;
            }
            catch (Exception ex)
            {
                // 如果异常 返回默认权限
                LogHelper.Instance.Log.Error("", ex);
                // This fallback item is not cached, so the next call computes the statement again.
                return new MStatementItem(_defaultAction);
            }
        }
        /// <summary>
        /// 是否可读
        /// </summary>
        /// <returns></returns>
        public static bool CanRead(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                // GetStatement returns an item on every path shown here, so the default value
                // below is only a fallback for a null result.
                MStatementItem statement = GetStatement(aPlatform, aAccId, aPlanId);
                DataPermission_Effect effect = _defaultAction.Read;
                if (statement != null)
                {
                    effect = statement.Action.Read;
                }
                // Only an explicit Allow gives true.
                if (effect == DataPermission_Effect.Allow)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // An exception gives false, so a failed check denies.
                LogHelper.Instance.Log.Error("", ex);
                return false;
            }
        }
        /// <summary>
        /// 是否可修改
        /// </summary>
        /// <returns></returns>
        public static bool CanWrite(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                // Same pattern as CanRead, on the Write field.
                MStatementItem statement = GetStatement(aPlatform, aAccId, aPlanId);
                DataPermission_Effect effect = _defaultAction.Write;
                if (statement != null)
                {
                    effect = statement.Action.Write;
                }
                if (effect == DataPermission_Effect.Allow)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // A failed check denies writing.
                LogHelper.Instance.Log.Error("", ex);
                return false;
            }
        }
        /// <summary>
        /// 是否可添加
        /// </summary>
        /// <returns></returns>
        public static bool CanAdd(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                // Same pattern as CanRead, on the Add field.
                MStatementItem statement = GetStatement(aPlatform, aAccId, aPlanId);
                DataPermission_Effect effect = _defaultAction.Add;
                if (statement != null)
                {
                    effect = statement.Action.Add;
                }
                if (effect == DataPermission_Effect.Allow)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // A failed check denies adding.
                LogHelper.Instance.Log.Error("", ex);
                return false;
            }
        }
        /// <summary>
        /// 传入带权限功能获取最终的功能集合
        /// 
        /// 第一步 根据条件订单匹配当前的声明集合
        /// 第二步 根据声明集合
        /// 
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="oPlanIds"></param>
        /// <returns></returns>
        public static bool AccCanRead(EPlatform aPlatform, long aAccId, out List<long> oPlanIds)
        {
            // Every false return leaves oPlanIds null; a true return gives a list, empty or not.
            oPlanIds = null;
            try
            {
                // If the combined statement for the account denies Read, for example through a
                // platform-wide or account-wide deny, the account is closed and no plan list is
                // built.
                MStatementItem statement = GetStatement(aPlatform, aAccId, null);
                if (statement.Action.Read == DataPermission_Effect.Deny)
                {
                    return false;
                }
                // Plan lists are cached per account under GetAccKey, apart from _itemCache; Reset
                // and InitStatementAddPlan clear them.
                decimal key = GetAccKey(aPlatform, aAccId);

                // 是否存在缓存
                if (_readPlanCache.TryGetValue(key, out oPlanIds))
                {
                    return true;
                }

                // itemResult stays null until some rule decides. itemAcc ends true when the whole
                // account is open and false when only the plans collected in dicPlanIds are.
                DataPermission_Effect? itemResult = null;

                // 账号权限情况 是否全部权限
                bool? itemAcc = null;

                // 根据条件获取允许的声明集合
                ConcurrentDictionary<long, long> dicPlanIds = new ConcurrentDictionary<long, long>();
                // The account-level match includes this account's plan-level allows, which is how
                // single plan ids get collected; when it finds nothing, no rule restricts the
                // account, so it counts as fully open and itemResult is left to the default.
                List<MStatementItem> itemsAllow = MatchAllowItems(aPlatform, aAccId);
                if (itemsAllow != null && itemsAllow.Count > 0)
                {
                    // With allow items present the account starts as restricted; it turns fully
                    // open only if a Read-allowing item covers the whole platform or account.
                    itemAcc = false;
                    foreach (var allow in itemsAllow)
                    {
                        if (allow.Action.Read == DataPermission_Effect.Allow)
                        {
                            itemResult = DataPermission_Effect.Allow;
                            // A scope without platform, account or plan covers the whole account,
                            // so the loop stops; a plan-level item adds its id. Items that do not
                            // allow Read are skipped.
                            if (allow.Scope.Platform == null)
                            {
                                itemAcc = true;
                                break;
                            }
                            else if (allow.Scope.AccId == null)
                            {
                                itemAcc = true;
                                break;
                            }
                            else if (allow.Scope.PlanId == null)
                            {
                                itemAcc = true;
                                break;
                            }
                            else if (allow.Scope.PlanId != null)
                            {
                                long lid = allow.Scope.PlanId.Value;
                                dicPlanIds[lid] = lid;
                            }
                        }
                    }
                }
                else
                {
                    // 没有结果集
                    itemAcc = true;
                }
                // Add plans only extend a restricted account: with Add allowed for the account,
                // every loaded plan of this platform and account joins the list and makes the
                // result Allow.
                if (statement.Action.Add == DataPermission_Effect.Allow)
                {
                    //声明添加计划权限
                    if (_addPlans != null && _addPlans.Count > 0)
                    {
                        if (itemAcc == false)
                        {
                            List<MStatementAddPlan> list = _addPlans.FindAll(c => c.Platform == aPlatform && c.AccId == aAccId);
                            if (list != null && list.Count > 0)
                            {
                                itemResult = DataPermission_Effect.Allow;
                                foreach (MStatementAddPlan item in list)
                                {
                                    dicPlanIds[item.PlanId] = item.PlanId;
                                }
                            }
                        }
                    }
                }
                // 获取拒绝
                List<MStatementItem> itemsDeny = MatchDenyItems(aPlatform, aAccId);
                // MatchDenyItems at account level leaves out plan-level denies, so they are
                // appended here. aPlatform is never null in this method, so the matcher returns a
                // new list and AddRange does not grow _denyItems.
                itemsDeny?.AddRange(_denyItems.FindAll(c => c.Scope.Platform == aPlatform && c.Scope.AccId == aAccId && c.Scope.PlanId != null));
                if (itemsDeny != null && itemsDeny.Count > 0)
                {
                    foreach (var deny in itemsDeny)
                    {
                        // A broad deny closes the account and stops the loop; a plan-level deny
                        // removes its id from the collected plans.
                        if (deny.Action.Read == DataPermission_Effect.Deny)
                        {
                            if (deny.Scope.Platform == null)
                            {
                                itemResult = DataPermission_Effect.Deny;
                                break;
                            }
                            else if (deny.Scope.AccId == null)
                            {
                                itemResult = DataPermission_Effect.Deny;
                                break;
                            }
                            else if (deny.Scope.PlanId == null)
                            {
                                itemResult = DataPermission_Effect.Deny;
                                break;
                            }
                            else if (deny.Scope.PlanId != null)
                            {
                                long lid = deny.Scope.PlanId.Value;
                                // When itemAcc is true the list is not returned, so this removal
                                // does not change the answer. E.g. with Read allowed on plans 5
                                // and 7 of account 12 and Read denied on plan 7, dicPlanIds goes
                                // from {5, 7} to {5} and the result is Allow with [5]; if plan 5
                                // is denied too, the list empties and the result is Deny.
                                dicPlanIds.TryRemove(lid, out _);

                                // 什么也可读 说明计划 没有一个被允许可读
                                if (itemAcc == false && dicPlanIds.Count == 0)
                                {
                                    itemResult = DataPermission_Effect.Deny;
                                }
                            }
                        }
                    }
                }
                // 如果没有获取到结果 使用全局
                if (itemResult == null)
                {
                    // Reached when there are no allow items, or when allow items exist but none
                    // allows Read and no add plan applied; the default Read then decides.
                    itemResult = _defaultAction.Read;
                }
                // Only Deny and Allow are handled; any other value reaches the final false.
                switch (itemResult)
                {
                    case DataPermission_Effect.Deny:
                        {
                            return false;
                        }
                    case DataPermission_Effect.Allow:
                        {
                            // 更新缓存
                            if (!_readPlanCache.TryGetValue(key, out oPlanIds))
                            {
                                oPlanIds = new List<long>();
                            }
                            if (itemAcc == true)
                            {
                                oPlanIds = new List<long>();
                            }
                            else if (dicPlanIds.Count > 0)
                            {
                                oPlanIds = dicPlanIds.Values.ToList();
                            }
                            // Only Allow results are cached; Deny is worked out again on each
                            // call.
                            _readPlanCache[key] = oPlanIds;
                            return true;
                        }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Log.Error("", ex);
                // On error the answer follows the default Read, and oPlanIds may still be null.
                if (_defaultAction.Read == DataPermission_Effect.Allow)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 传入带权限功能获取最终的功能集合
        /// 
        /// 第一步 根据条件订单匹配当前的声明集合
        /// 第二步 根据声明集合 
        /// 
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <returns></returns>
        public static bool AccCanWrite(EPlatform aPlatform, long aAccId, out List<long> oPlanIds)
        {
            // As in AccCanRead, every false return leaves oPlanIds null.
            oPlanIds = null;
            try
            {
                // Mirror of AccCanRead that tests Write and caches in _writePlanCache; the read
                // and write lists are kept apart under the same account key.
                MStatementItem statement = GetStatement(aPlatform, aAccId, null);
                if (statement.Action.Write == DataPermission_Effect.Deny)
                {
                    return false;
                }
                decimal key = GetAccKey(aPlatform, aAccId);

                // 是否存在缓存
                if (_writePlanCache.TryGetValue(key, out oPlanIds))
                {
                    return true;
                }

                DataPermission_Effect? itemResult = null;

                // 账号权限情况 是否全部权限
                bool? itemAcc = null;

                // 根据条件获取允许的声明集合
                ConcurrentDictionary<long, long> dicPlanIds = new ConcurrentDictionary<long, long>();
                // Plan ids are collected from allow items that grant Write; ApplyAllow always sets
                // Read along with Write, so such plans also pass the Read test in AccCanRead's
                // allow loop.
                List<MStatementItem> itemsAllow = MatchAllowItems(aPlatform, aAccId);
                if (itemsAllow != null && itemsAllow.Count > 0)
                {
                    itemAcc = false;
                    foreach (var allow in itemsAllow)
                    {
                        if (allow.Action.Write == DataPermission_Effect.Allow)
                        {
                            itemResult = DataPermission_Effect.Allow;
                            if (allow.Scope.Platform == null)
                            {
                                itemAcc = true;
                                break;
                            }
                            else if (allow.Scope.AccId == null)
                            {
                                itemAcc = true;
                                break;
                            }
                            else if (allow.Scope.PlanId == null)
                            {
                                itemAcc = true;
                                break;
                            }
                            else if (allow.Scope.PlanId != null)
                            {
                                long lid = allow.Scope.PlanId.Value;
                                dicPlanIds[lid] = lid;
                            }
                        }
                    }
                }
                else
                {
                    // 没有结果集
                    itemAcc = true;
                }
                // Add plans are judged by the Add field here too, so they open a restricted
                // account for writing as well as for reading.
                if (statement.Action.Add == DataPermission_Effect.Allow)
                {
                    //声明添加计划权限
                    if (_addPlans != null && _addPlans.Count > 0)
                    {
                        if (itemAcc == false)
                        {
                            List<MStatementAddPlan> list = _addPlans.FindAll(c => c.Platform == aPlatform && c.AccId == aAccId);
                            if (list != null && list.Count > 0)
                            {
                                itemResult = DataPermission_Effect.Allow;
                                foreach (MStatementAddPlan item in list)
                                {
                                    dicPlanIds[item.PlanId] = item.PlanId;
                                }
                            }
                        }
                    }
                }
                // 获取拒绝
                List<MStatementItem> itemsDeny = MatchDenyItems(aPlatform, aAccId);
                // Plan-level denies are appended for the same reason as in AccCanRead; the
                // matcher's list is new, so _denyItems is not changed.
                itemsDeny?.AddRange(_denyItems.FindAll(c => c.Scope.Platform == aPlatform && c.Scope.AccId == aAccId && c.Scope.PlanId != null));
                if (itemsDeny != null && itemsDeny.Count > 0)
                {
                    foreach (var deny in itemsDeny)
                    {
                        // ApplyDeny denies Write whenever it denies Read, so a plan closed for
                        // reading is removed from the write list too.
                        if (deny.Action.Write == DataPermission_Effect.Deny)
                        {
                            if (deny.Scope.Platform == null)
                            {
                                itemResult = DataPermission_Effect.Deny;
                                break;
                            }
                            else if (deny.Scope.AccId == null)
                            {
                                itemResult = DataPermission_Effect.Deny;
                                break;
                            }
                            else if (deny.Scope.PlanId == null)
                            {
                                itemResult = DataPermission_Effect.Deny;
                                break;
                            }
                            else if (deny.Scope.PlanId != null)
                            {
                                long lid = deny.Scope.PlanId.Value;
                                // If the account was restricted and this removal empties the list,
                                // no plan is left writable and the result turns to Deny.
                                dicPlanIds.TryRemove(lid, out _);

                                // 什么也可写 说明计划 没有一个被允许可写
                                if (itemAcc == false && dicPlanIds.Count == 0)
                                {
                                    itemResult = DataPermission_Effect.Deny;
                                }
                            }
                        }
                    }
                }
                // 如果没有获取到结果 使用全局
                if (itemResult == null)
                {
                    // The default Write decides when no rule did.
                    itemResult = _defaultAction.Write;
                }
                switch (itemResult)
                {
                    case DataPermission_Effect.Deny:
                        {
                            return false;
                        }
                    case DataPermission_Effect.Allow:
                        {
                            // 更新缓存
                            if (!_writePlanCache.TryGetValue(key, out oPlanIds))
                            {
                                oPlanIds = new List<long>();
                            }
                            if (itemAcc == true)
                            {
                                oPlanIds = new List<long>();
                            }
                            else if (dicPlanIds.Count > 0)
                            {
                                oPlanIds = dicPlanIds.Values.ToList();
                            }
                            // As with reads, only Allow results are cached.
                            _writePlanCache[key] = oPlanIds;
                            return true;
                        }
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Log.Error("", ex);
                // On error the answer follows the default Write.
                if (_defaultAction.Write == DataPermission_Effect.Allow)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 返回Key
        /// </summary>
        /// <returns></returns>
        private static string GetCacheKey(EPlatform? aPlatform, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // Null and every platform outside the four listed below give "100", so they share
                // one cache entry.
                if (aPlatform == null)
                {
                    return "100";
                }
                // The key is the platform's int value, then the account, then the plan, joined by
                // underscores. E.g. platform value P, account 12, plan 5 gives "P_12_5"; P, 12,
                // null gives "P_12_0"; P, null, 5 gives "P_0", since without an account the plan
                // is not looked at.
                switch (aPlatform.Value)
                {
                    case EPlatform.All:
                    case EPlatform.Baidu:
                    case EPlatform.Tencent:
                    case EPlatform.ByteDance:
                        {
                            sb.Append((int)aPlatform.Value);
                            break;
                        }
                    default:
                        {
                            return "100";
                        }
                }
                sb.Append("_");
                if (aAccId == null || aAccId.Value == 0)
                {
                    sb.Append("0");
                    return sb.ToString();
                }
                sb.Append(aAccId.Value.ToString());
                sb.Append("_");
                if (aPlanId == null || aPlanId.Value == 0)
                {
                    sb.Append("0");
                    return sb.ToString();
                }
                sb.Append(aPlanId.Value.ToString());
                return sb.ToString();
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Log.Error("", ex);
                // null makes GetStatement skip the cache lookup.
                return null;
            }
        }
        /// <summary>
        /// 获取计划的权限
        /// </summary>
        /// <param name="aScope"></param>
        /// <returns></returns>
        private static List<MStatementItem> GetScopeItems(DataPermission_Scope aScope)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                // A null scope gives one item from the default action with no key or scope values
                // passed in. When called from InitStatement the default is still the Allow-built
                // action set by Reset; ApplyDeny and ApplyAllow then set all three fields of each
                // item.
                if (aScope == null)
                {
                    return new List<MStatementItem>()
                    {
                        new MStatementItem(_defaultAction)
                    };
                }
                // A platform outside the four listed is handled like a null scope.
                switch (aScope.Platform)
                {
                    case EPlatform.All:
                    case EPlatform.Baidu:
                    case EPlatform.Tencent:
                    case EPlatform.ByteDance:
                        {
                            sb.Append((int)aScope.Platform);
                            break;
                        }
                    default:
                        {
                            return new List<MStatementItem>()
                            {
                                new MStatementItem(_defaultAction)
                            };
                        }
                }
                sb.Append("_");
                // No account (null or 0): one platform-wide item keyed "P_0", with account and
                // plan left null, so it matches every account of the platform.
                if (aScope.AccId == null || aScope.AccId == 0)
                {
                    sb.Append("0");
                    // 账号类型权限
                    return new List<MStatementItem>()
                    {
                        new MStatementItem(_defaultAction,sb.ToString(),aScope.Platform,null,null)
                    };
                }
                sb.Append(aScope.AccId.Value.ToString());
                sb.Append("_");
                // Account without plans: one account-wide item keyed "P_12_0" for account 12, with
                // plan left null.
                if (aScope.PlanIds == null || aScope.PlanIds.Count == 0)
                {
                    sb.Append("0");
                    // 账号权限
                    return new List<MStatementItem>()
                    {
                        new MStatementItem(_defaultAction,sb.ToString(),aScope.Platform,aScope.AccId,null)
                    };
                }
                // 获取权限集合
                List<MStatementItem> retItems = new List<MStatementItem>();
                // With plans, one item per plan id, keyed like "P_12_5" in the same format as
                // GetCacheKey; repeated plan ids in the list give repeated items here.
                string baseKey = sb.ToString();
                foreach (long item in aScope.PlanIds)
                {
                    string key = baseKey + item.ToString();
                    MStatementItem nextItem = new MStatementItem(_defaultAction, key, aScope.Platform, aScope.AccId, item);
                    retItems.Add(nextItem);
                }
                return retItems;
            }
            catch (Exception ex)
            {
                LogHelper.Instance.Log.Error("", ex);
                // null makes ApplyDeny or ApplyAllow skip this action.
                return null;
            }
        }
        /// <summary>
        /// 获取账号下的计划key
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        static decimal GetPlanKey(EPlatform aPlatform, long aAccId, long aPlanId)
        {
            // Account id, platform (as int) and plan id are formatted behind a leading 1; the
            // ids are formatted in full. If parsing fails, MyConvert returns the fallback 0.
            return MyConvert.ToDecimal(string.Format("1{0}{1}{2}", aAccId, (int)aPlatform, aPlanId), 0m);
        }
        /// <summary>
        /// 获取账号下的计划key
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <returns></returns>
        static decimal GetAccKey(EPlatform aPlatform, long aAccId)
        {
            // Same form as GetPlanKey without the plan: "1", the account id, then the platform's
            // int value, read as a decimal; e.g. account 12 gives the digits 112 followed by the
            // platform value. A parse failure falls back to 0 the same way.
            return MyConvert.ToDecimal(string.Format("1{0}{1}", aAccId, (int)aPlatform), 0m);
        }



    }
}
