/*
 * Resolves data permissions (read, write and add) for a platform, account and plan scope from a
 * JSON list of allow and deny statements plus a separate list of per-plan add grants, all held in
 * static state. InitStatement or DenyAll rebuilds the allow list, the deny list and the default
 * action, and InitStatementAddPlan replaces the add grants. ResolveItem starts from the default
 * action, applies matching allows, then the add grants, then matching denies, so a deny always
 * wins, and it caches each answer per scope key. CanRead, CanWrite and CanAdd read one flag from
 * that result. AccCanRead and AccCanWrite also return the plan IDs an account may use, where an
 * empty list means every plan.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Secure.Logging;
using static QuaveNor.Ellanix.PermissionService;

namespace QuaveNor.Ellanix
{
    using LogHost = Secure.Logging.LogHost; // the namespace LogHost (046) would hide the class here
    /// <summary>
    /// 数据权限声明管理
    /// </summary>
    public class DataStatementManager
    {
        /// <summary>
        /// 标记了允许的列表
        /// </summary>
        private static List<MStatementItem> _allowList = new List<MStatementItem>();
        /// <summary>
        /// 标记了拒绝的列表
        /// </summary>
        private static List<MStatementItem> _denyList = new List<MStatementItem>();
        /// <summary>
        /// 缓存
        /// </summary>
        private static ConcurrentDictionary<string, MStatementItem> _cache = new ConcurrentDictionary<string, MStatementItem>();
        /// <summary>
        /// 默认的授权
        /// </summary>
        private static MStatementAction _defaultAction = new MStatementAction(DataPermission_Effect.Allow);
        /// <summary>
        /// 已明确允许拥有的计划
        /// </summary>
        private static List<MStatementAddPlan> _allowAddStatement = new List<MStatementAddPlan>();
        /// <summary>
        /// 账号可读的计划ID列表
        /// </summary>
        private static ConcurrentDictionary<decimal, List<long>> _cacheAccCanReadPlanIds = new ConcurrentDictionary<decimal, List<long>>();
        /// <summary>
        /// 账号可写的计划ID列表
        /// </summary>
        private static ConcurrentDictionary<decimal, List<long>> _cacheAccCanWritePlanIds = new ConcurrentDictionary<decimal, List<long>>();

        /// <summary>
        /// Resets every static collection and puts the default back to Allow, so with no statements
        /// loaded every check passes. Because the add-plan grants are cleared here too,
        /// InitStatement and DenyAll drop any grants loaded earlier by InitStatementAddPlan, which
        /// must therefore run after them.
        /// </summary>
        private static void Clear()
        {
            try
            {
                _cacheAccCanWritePlanIds.Clear();
                _cacheAccCanReadPlanIds.Clear();
                _allowAddStatement.Clear();

                _cache.Clear();
                _allowList.Clear();
                _denyList.Clear();

                // Replaced with a new object rather than changed in place, so no item built
                // earlier from the default is affected.
                _defaultAction = new MStatementAction(DataPermission_Effect.Allow);
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.Clear()", ex);
            }
        }

        /// <summary>
        /// 全部拒绝
        /// </summary>
        public static void DenyAll()
        {
            try
            {
                // Clear runs first so that nothing from an earlier load survives and the two Deny
                // items below are the only entries.
                Clear();

                // Adding a Deny-built item to the allow list as well makes GetAllow return a
                // non-empty list, so the account checks do not take the branch that treats an
                // empty allow list as allowing every plan.
                _defaultAction = new MStatementAction(DataPermission_Effect.Deny);
                _allowList.Add(new MStatementItem(DataPermission_Effect.Deny));
                _denyList.Add(new MStatementItem(DataPermission_Effect.Deny));
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.DenyAll()", ex);
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="aProduct"></param>
        /// <param name="aDataPermission"></param>
        // 013 PermissionLoader names its product with Prilarix.Common.EProduct: the same number.
        public static void InitStatement(Prilarix.Common.EProduct aProduct, Permission_DataPermission aDataPermission) => InitStatement((EProduct)(int)aProduct, aDataPermission);

        /// <summary>
        /// Rebuilds all statement state for one product. On null, empty or unparsable input the
        /// state stays as Clear left it, which allows everything, except that any exception sends
        /// the whole manager to DenyAll.
        /// </summary>
        public static void InitStatement(EProduct aProduct, Permission_DataPermission aDataPermission)
        {
            try
            {
                Clear();

                // An empty or null result returns at once, so no allow items exist and the Allow
                // default from Clear answers every check.
                var statements = MyJson.Deserialize<List<DataPermission_Statement>>(aDataPermission.Statements);
                if (statements == null || statements.Count == 0)
                {
                    return;
                }

                foreach (var statement in statements)
                {
                    // A statement with a null product list applies to every product; otherwise it
                    // is used only when it names this product.
                    if (statement.Products != null && !statement.Products.Contains((Prilarix.Common.EProduct)aProduct))
                    {
                        continue;
                    }
                    if (statement.Actions == null || statement.Actions.Count == 0)
                    {
                        continue;
                    }
                    // Effects other than Deny and Allow are skipped. Statements are handled in
                    // order and each adds its items to the shared lists.
                    switch (statement.Effect)
                    {
                        case DataPermission_Effect.Deny:
                            InitStatement_Deny(statement.Actions);
                            break;
                        case DataPermission_Effect.Allow:
                            InitStatement_Allow(statement.Actions);
                            break;
                    }
                }

                // Once any allow statement exists, anything it does not cover is denied. Add is
                // the exception: it stays allowed by default when any allow item allows Add, so
                // the add-plan grants in ResolveItem can still take effect outside the listed
                // scopes.
                if (_allowList != null && _allowList.Count > 0)
                {
                    _defaultAction = new MStatementAction(DataPermission_Effect.Deny);
                    foreach (var itemStat in _allowList)
                    {
                        if (itemStat.Action.Add == DataPermission_Effect.Allow)
                        {
                            _defaultAction.Add = DataPermission_Effect.Allow;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.InitStatement()", ex);
                // A statement list that fails to load denies everything instead of leaving a
                // half-built state.
                DenyAll();
            }
        }

        /// <summary>
        /// 初始化允许添加计划的声明
        /// </summary>
        /// <param name="aPlanList"></param>
        public static void InitStatementAddPlan(List<PlanPerItemResponse> aPlanList)
        {
            try
            {
                // Replaces the previous plan grants entirely; grants are not merged across calls.
                // Null or empty input leaves no grants at all. Cached answers built on the old
                // grants are cleared too.
                _allowAddStatement.Clear();
                _cache.Clear();
                _cacheAccCanReadPlanIds.Clear();
                _cacheAccCanWritePlanIds.Clear();
                // Grants are flattened to one entry per platform, account and plan. The decimal
                // key only removes duplicates while this list is built.
                if (aPlanList != null && aPlanList.Count > 0)
                {
                    var saveDic = new Dictionary<decimal, int>();
                    foreach (var planItem in aPlanList)
                    {
                        if (planItem.PlanIds == null || planItem.PlanIds.Count == 0)
                        {
                            continue;
                        }

                        foreach (var planId in planItem.PlanIds)
                        {
                            // Example: platform 2, account 1001 and plan 5 give the key 100125.
                            var key = MakeNumar4AccPlanId((QuaveNor.EPlatform)planItem.Platform, planItem.AccId, planId);
                            if (!saveDic.ContainsKey(key))
                            {
                                saveDic[key] = 1;
                                _allowAddStatement.Add(new MStatementAddPlan()
                                {
                                    Platform = (QuaveNor.EPlatform)planItem.Platform,
                                    AccId = planItem.AccId,
                                    PlanId = planId
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.InitStatementAddPlan()", ex);
            }
        }

        /// <summary>
        /// 初始化拒绝的声明
        /// </summary>
        /// <param name="aAction"></param>
        private static void InitStatement_Deny(List<DataPermission_Action> aAction)
        {
            try
            {
                // Duplicate scopes are detected only within this one statement's actions. The
                // first item for a scope key is kept and later ones are dropped.
                var saveDic = new Dictionary<string, bool>();
                foreach (var actionItem in aAction)
                {
                    var itemList = CreateStatementItem(actionItem.Scope);
                    if (itemList == null || itemList.Count == 0)
                    {
                        continue;
                    }

                    foreach (var itemStat in itemList)
                    {
                        #region 权限同级覆盖规则，越后面的权限优先级越高

                        // Only the Deny values in a deny item matter later: ResolveItem and the
                        // account checks look only for Deny here, so the Allow set for an
                        // unflagged action has no effect.
                        if (actionItem.Write)
                        {
                            itemStat.Action.Write = DataPermission_Effect.Deny;
                        }
                        else
                        {
                            itemStat.Action.Write = DataPermission_Effect.Allow;
                        }

                        // A Read deny also denies Write, even when the Write flag was false, so
                        // anything that cannot be read cannot be written.
                        if (actionItem.Read)
                        {
                            itemStat.Action.Read = DataPermission_Effect.Deny;
                            itemStat.Action.Write = DataPermission_Effect.Deny;
                        }
                        else
                        {
                            itemStat.Action.Read = DataPermission_Effect.Allow;
                        }

                        if (actionItem.Add)
                        {
                            itemStat.Action.Add = DataPermission_Effect.Deny;
                        }
                        else
                        {
                            itemStat.Action.Add = DataPermission_Effect.Allow;
                        }
                        #endregion

                        // Scope.Desc is the key built by CreateStatementItem, such as "2-1001-5".
                        if (!saveDic.ContainsKey(itemStat.Scope.Desc))
                        {
                            saveDic[itemStat.Scope.Desc] = true;
                            _denyList.Add(itemStat);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.InitStatement_Deny()", ex);
            }
        }

        /// <summary>
        /// 初始化允许的声明
        /// </summary>
        /// <param name="aAction"></param>
        private static void InitStatement_Allow(List<DataPermission_Action> aAction)
        {
            try
            {
                // Same duplicate rule as the deny side: first item per scope key within this
                // statement wins.
                var saveDic = new Dictionary<string, bool>();
                foreach (var actionItem in aAction)
                {
                    var itemList = CreateStatementItem(actionItem.Scope);
                    if (itemList == null || itemList.Count == 0)
                    {
                        continue;
                    }

                    foreach (var itemStat in itemList)
                    {
                        #region 权限同级覆盖规则，越后面的权限优先级越高

                        // Only the Allow values in an allow item are used by ResolveItem and the
                        // account checks; the Deny set for an unflagged action does not take
                        // anything away.
                        if (actionItem.Read)
                        {
                            itemStat.Action.Read = DataPermission_Effect.Allow;
                        }
                        else
                        {
                            itemStat.Action.Read = DataPermission_Effect.Deny;
                        }

                        if (actionItem.Write)//写权限包含读权限，实锤
                        {
                            itemStat.Action.Read = DataPermission_Effect.Allow;
                            itemStat.Action.Write = DataPermission_Effect.Allow;
                        }
                        else
                        {
                            itemStat.Action.Write = DataPermission_Effect.Deny;
                        }

                        if (actionItem.Add)
                        {
                            itemStat.Action.Add = DataPermission_Effect.Allow;
                        }
                        else
                        {
                            itemStat.Action.Add = DataPermission_Effect.Deny;
                        }
                        #endregion

                        // Items with the same scope from different statements are all kept,
                        // because the key dictionary is rebuilt on every call.
                        if (!saveDic.ContainsKey(itemStat.Scope.Desc))
                        {
                            saveDic[itemStat.Scope.Desc] = true;
                            _allowList.Add(itemStat);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.InitStatement_Allow()", ex);
            }
        }

        /// <summary>
        /// 获取针对指定条件匹配的允许规则
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        private static List<MStatementItem> GetAllow(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                var fitStatements = new List<MStatementItem>();
                // Null, not an empty list, comes back when no allow items exist; callers check
                // both.
                if (_allowList == null || _allowList.Count == 0)
                {
                    return null;
                }
                else if (!aPlatform.HasValue)
                {
                    // With no platform the live _allowList itself is returned, not a copy, so
                    // callers must not add to it.
                    return _allowList;
                }
                else if (!aAccId.HasValue)
                {
                    // A platform-only query matches global items and every item on that platform,
                    // whatever account or plan it names.
                    foreach (var itemStat in _allowList)
                    {
                        if (!itemStat.Scope.Platform.HasValue)
                        {
                            fitStatements.Add(itemStat);
                        }
                        else if (itemStat.Scope.Platform == aPlatform)
                        {
                            fitStatements.Add(itemStat);
                        }
                    }
                    return fitStatements;
                }
                else if (!aPlanId.HasValue)
                {
                    // An account query matches global items, platform-wide items and every item
                    // for that account, plan-level ones included. So a Read allow on one plan
                    // makes the account itself count as readable.
                    foreach (var itemStat in _allowList)
                    {
                        if (!itemStat.Scope.Platform.HasValue)
                        {
                            fitStatements.Add(itemStat);
                        }
                        else if (itemStat.Scope.Platform == aPlatform)
                        {
                            if (!itemStat.Scope.AccId.HasValue)
                            {
                                fitStatements.Add(itemStat);
                                continue;
                            }
                            else if (itemStat.Scope.Platform == aPlatform && itemStat.Scope.AccId == aAccId)
                            {
                                fitStatements.Add(itemStat);
                            }
                        }
                    }
                    return fitStatements;
                }
                else
                {
                    // A plan query matches global, platform-wide, account-wide and exactly
                    // matching plan items. Example: an item for "1-42-7" matches (1, 42, 7) but
                    // not (1, 42, 8), while an item for "1-42-0" matches both.
                    foreach (var itemStat in _allowList)
                    {
                        if (!itemStat.Scope.Platform.HasValue)
                        {
                            fitStatements.Add(itemStat);
                        }
                        else if (itemStat.Scope.Platform == aPlatform)
                        {
                            if (!itemStat.Scope.AccId.HasValue)
                            {
                                fitStatements.Add(itemStat);
                                continue;
                            }
                            else if (itemStat.Scope.Platform == aPlatform && itemStat.Scope.AccId == aAccId)
                            {
                                if (!itemStat.Scope.PlanId.HasValue)
                                {
                                    fitStatements.Add(itemStat);
                                    continue;
                                }
                            }

                            // This second check repeats the account-wide case and adds the exact
                            // plan match; every path ends in continue after adding, so an item is
                            // listed at most once.
                            if (itemStat.Scope.Platform == aPlatform && itemStat.Scope.AccId == aAccId)
                            {
                                if (!itemStat.Scope.PlanId.HasValue)
                                {
                                    fitStatements.Add(itemStat);
                                    continue;
                                }
                                else if (itemStat.Scope.PlanId == aPlanId)
                                {
                                    fitStatements.Add(itemStat);
                                    continue;
                                }
                            }
                        }
                    }
                    return fitStatements;
                }
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.FitStatement()", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取针对指定条件匹配的拒绝规则
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        private static List<MStatementItem> GetDeny(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                var fitStatements = new List<MStatementItem>();
                // Null is returned when there are no deny items, as in GetAllow.
                if (_denyList == null || _denyList.Count == 0)
                {
                    return null;
                }
                else if (!aPlatform.HasValue)
                {
                    // As in GetAllow, the live _denyList is returned when no platform is given.
                    return _denyList;
                }
                else if (!aAccId.HasValue)
                {
                    // Deny matching is narrower than allow matching: a platform query takes only
                    // global and platform-wide denies, not those for single accounts.
                    foreach (var itemStat in _denyList)
                    {
                        if (!itemStat.Scope.Platform.HasValue)
                        {
                            fitStatements.Add(itemStat);
                        }
                        else if (itemStat.Scope.Platform == aPlatform)
                        {
                            if (!itemStat.Scope.AccId.HasValue)
                            {
                                fitStatements.Add(itemStat);
                            }
                        }
                    }
                    return fitStatements;
                }
                else if (!aPlanId.HasValue)
                {
                    // An account query takes global, platform-wide and account-wide denies. Unlike
                    // GetAllow it leaves out plan-level items, so denying one plan does not deny
                    // the whole account.
                    foreach (var itemStat in _denyList)
                    {
                        if (!itemStat.Scope.Platform.HasValue)
                        {
                            fitStatements.Add(itemStat);
                        }
                        else if (itemStat.Scope.Platform == aPlatform)
                        {
                            if (!itemStat.Scope.AccId.HasValue)
                            {
                                fitStatements.Add(itemStat);
                                continue;
                            }

                            if (itemStat.Scope.Platform == aPlatform && itemStat.Scope.AccId == aAccId)
                            {
                                if (!itemStat.Scope.PlanId.HasValue)
                                {
                                    fitStatements.Add(itemStat);
                                    continue;
                                }
                            }
                        }
                    }
                    return fitStatements;
                }
                else
                {
                    // A plan query adds denies whose plan matches exactly. Example: a deny for
                    // "1-42-7" affects (1, 42, 7) but not (1, 42) or (1, 42, 8).
                    foreach (var itemStat in _denyList)
                    {
                        if (!itemStat.Scope.Platform.HasValue)
                        {
                            fitStatements.Add(itemStat);
                        }
                        else if (itemStat.Scope.Platform == aPlatform)
                        {
                            if (!itemStat.Scope.AccId.HasValue)
                            {
                                fitStatements.Add(itemStat);
                                continue;
                            }

                            if (itemStat.Scope.Platform == aPlatform && itemStat.Scope.AccId == aAccId)
                            {
                                if (!itemStat.Scope.PlanId.HasValue)
                                {
                                    fitStatements.Add(itemStat);
                                    continue;
                                }
                            }

                            if (itemStat.Scope.Platform == aPlatform && itemStat.Scope.AccId == aAccId)
                            {
                                if (itemStat.Scope.PlanId == aPlanId)
                                {
                                    fitStatements.Add(itemStat);
                                    continue;
                                }
                            }
                        }
                    }
                    return fitStatements;
                }
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.FitDenyStatement()", ex);
                return null;
            }
        }

        /// <summary>
        /// Reports whether any add grant covers the scope, at the depth the caller gave. With no
        /// platform, any grant at all counts; with a platform and account but no plan, any grant
        /// for that account counts.
        /// </summary>
        private static bool HaveAllowAdd(List<MStatementAddPlan> aAddItemList,
            EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                if (aAddItemList == null || aAddItemList.Count == 0)
                {
                    return false;
                }
                else if (!aPlatform.HasValue)
                {
                    return true;
                }
                else if (!aAccId.HasValue)
                {
                    return aAddItemList.Exists(c => c.Platform == aPlatform);
                }
                else if (!aPlanId.HasValue)
                {
                    return aAddItemList.Exists(c => c.Platform == aPlatform && c.AccId == aAccId);
                }
                else
                {
                    return aAddItemList.Exists(c => c.Platform == aPlatform && c.AccId == aAccId && c.PlanId == aPlanId);
                }
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.ExistAllowAdd()", ex);
                return false;
            }
        }

        /// <summary>
        /// 筛选出匹配的声明
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        internal static MStatementItem ResolveItem(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                // Answers are cached per scope key. They stay valid until Clear runs inside the
                // next Init, InitStatementAddPlan or DenyAll.
                var cacheKey = MakeKey4StatementCache(aPlatform, aAccId, aPlanId);
                // A null key, from a failed key build, skips the cache read.
                if (!string.IsNullOrEmpty(cacheKey) && _cache.TryGetValue(cacheKey, out MStatementItem statementItem))
                {
                    return statementItem;
                }

                // The default action is the base; allows can only raise flags to Allow and denies
                // can only lower them to Deny.
                var fitStatement = new MStatementItem(_defaultAction);//基础的，先用默认授权，然后用下面的进行覆盖

                //首先是附和广泛权限的范围会先匹配进来
                var fitAllowStatements = GetAllow(aPlatform, aAccId, aPlanId);
                // Allow flags are OR-ed across all matching items, so one matching item that
                // allows Read makes Read allowed, whatever the other items say.
                if (fitAllowStatements != null && fitAllowStatements.Count > 0)
                {
                    //这里用覆盖，后续会再覆盖一次，以体现优先级
                    foreach (var matchedStatement in fitAllowStatements)
                    {
                        if (matchedStatement.Action.Read == DataPermission_Effect.Allow)
                        {
                            fitStatement.Action.Read = DataPermission_Effect.Allow;
                        }
                        if (matchedStatement.Action.Write == DataPermission_Effect.Allow)
                        {
                            fitStatement.Action.Write = DataPermission_Effect.Allow;
                        }
                        if (matchedStatement.Action.Add == DataPermission_Effect.Allow)
                        {
                            fitStatement.Action.Add = DataPermission_Effect.Allow;
                        }
                    }
                }

                //特殊处理：Add是隐式的，它是可以再细化到ADD计划里面
                if (fitStatement.Action.Add == DataPermission_Effect.Allow)
                {
                    // An add grant for a matching plan raises Read and Write to Allow, but only
                    // when Add is already allowed from the default or a matching allow. It comes
                    // before the deny step, so an explicit deny still removes it.
                    if (_allowAddStatement != null && _allowAddStatement.Count > 0)
                    {
                        if (HaveAllowAdd(_allowAddStatement, aPlatform, aAccId, aPlanId))
                        {
                            //被精细授权了，可以读和写，而且操作计划是相应计划ID
                            fitStatement.Action.Read = DataPermission_Effect.Allow;
                            fitStatement.Action.Write = DataPermission_Effect.Allow;
                        }
                    }
                }

                //然后再处理拒绝的情况
                var fitDenyStatements = GetDeny(aPlatform, aAccId, aPlanId);
                // Denies are applied last, so a Deny at any matching level overrides every allow
                // and add grant. Example: an allow on platform 1 with a Read deny on "1-42-0"
                // gives Read Deny for (1, 42) and (1, 42, 7).
                if (fitDenyStatements != null && fitDenyStatements.Count > 0)
                {
                    foreach (var matchedStatement in fitDenyStatements)
                    {
                        if (matchedStatement.Action.Read == DataPermission_Effect.Deny)
                        {
                            fitStatement.Action.Read = DataPermission_Effect.Deny;
                        }
                        if (matchedStatement.Action.Write == DataPermission_Effect.Deny)
                        {
                            fitStatement.Action.Write = DataPermission_Effect.Deny;
                        }
                        if (matchedStatement.Action.Add == DataPermission_Effect.Deny)
                        {
                            fitStatement.Action.Add = DataPermission_Effect.Deny;
                        }
                    }
                }

                // Out-of-range platforms map to the same key as no platform, "0", so they share
                // one cached answer.
                _cache[cacheKey] = fitStatement;
                return fitStatement;
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.FitStatement()", ex);
                // On failure the default action answers, without caching.
                return new MStatementItem(_defaultAction);
            }
        }

        /// <summary>
        /// 验证当前数据是否拥有权限
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        public static bool CanRead(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                // ResolveItem returns an item in each shown path, so the default Read is used only
                // when no item comes back.
                var fitStatement = ResolveItem(aPlatform, aAccId, aPlanId);
                var action = _defaultAction.Read;
                if (fitStatement != null)
                {
                    action = fitStatement.Action.Read;
                }

                if (action == DataPermission_Effect.Allow)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.CanRead()", ex);
                return false;
            }
        }

        /// <summary>
        /// 验证当前数据是否拥有权限
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        public static bool CanWrite(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                // Works like CanRead but on the Write flag. A Read deny also denies Write, and a
                // Write allow also allows Read, because of how items are built.
                var fitStatement = ResolveItem(aPlatform, aAccId, aPlanId);
                var action = _defaultAction.Write;
                if (fitStatement != null)
                {
                    action = fitStatement.Action.Write;
                }

                if (action == DataPermission_Effect.Allow)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.CanWrite()", ex);
                return false;
            }
        }

        /// <summary>
        /// 验证当前数据是否能添加计划
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        public static bool CanAdd(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                // Add comes from the default, raised by a matching Add allow and lowered by a
                // matching Add deny. The add grants never change Add itself.
                var fitStatement = ResolveItem(aPlatform, aAccId, aPlanId);
                var action = _defaultAction.Add;
                if (fitStatement != null)
                {
                    action = fitStatement.Action.Add;
                }

                if (action == DataPermission_Effect.Allow)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.CanAdd()", ex);
                return false;
            }
        }

        /// <summary>
        /// 判断当前账号是否可读
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="oPlanIds"></param>
        /// <returns></returns>
        public static bool AccCanRead(EPlatform aPlatform, long aAccId, out List<long> oPlanIds)
        {
            // oPlanIds stays null whenever the method returns false.
            oPlanIds = null;
            try
            {
                // Account-level resolution counts plan-level allows for the account, so this first
                // check passes when any single plan is readable and fails when a broad Read deny
                // applies.
                var statement = ResolveItem(aPlatform, aAccId);
                if (statement.Action.Read == DataPermission_Effect.Deny)
                {
                    return false;
                }

                // Example: account 1001 on platform 2 gives 10012 as the cache key.
                var accNumar = MakeNumar4Acc(aPlatform, aAccId);
                // Only successful answers are cached. A false result is computed again on the next
                // call, and the cache lasts until the next InitStatement, InitStatementAddPlan or
                // DenyAll.
                if (_cacheAccCanReadPlanIds.TryGetValue(accNumar, out oPlanIds))
                {
                    return true;
                }

                // effect stays null until some statement decides it; at the end the default Read
                // fills it in.
                DataPermission_Effect? effect = null;
                // havePlanAllow is true when every plan of the account is readable, false when
                // only listed plans are, and null until an allow is seen.
                bool? havePlanAllow = null;
                var resultPlanIds = new ConcurrentDictionary<long, long>();

                // Without a plan ID this returns global, platform-wide, account-wide and
                // plan-level allows for this account.
                var fitAllowStatements = GetAllow(aPlatform, aAccId);
                if (fitAllowStatements != null && fitAllowStatements.Count > 0)
                {
                    // With allow items present, access starts as plan-limited, and it widens only
                    // if a broad Read allow is found.
                    havePlanAllow = false;
                    foreach (var statItem in fitAllowStatements)
                    {
                        // The loop stops at the first broad Read allow, since all plans are open
                        // then. Plan IDs gathered before it no longer matter.
                        if (statItem.Action.Read == DataPermission_Effect.Allow)
                        {
                            effect = DataPermission_Effect.Allow;

                            //平台-账户-计划，全不符合，所以直接跳过，因为已经标记了全局Read可用的情况
                            if (!statItem.Scope.Platform.HasValue)
                            {
                                havePlanAllow = true;
                                break;
                            }
                            else if (!statItem.Scope.AccId.HasValue)
                            {
                                havePlanAllow = true;
                                break;
                            }
                            else if (!statItem.Scope.PlanId.HasValue)
                            {
                                havePlanAllow = true;
                                break;
                            }
                            else if (statItem.Scope.PlanId.HasValue)
                            {
                                // A Read allow for a single plan of this account adds that plan to
                                // the result set.
                                var planKey = statItem.Scope.PlanId.Value;
                                resultPlanIds[planKey] = planKey;
                            }
                        }
                    }
                }
                else
                {
                    // With no allow items at all there is nothing to limit, so every plan is open
                    // and the default decides.
                    havePlanAllow = true;
                }

                // Add grants only matter when access is plan-limited. Example: a Read allow on
                // plan 5 and add grants for plans 8 and 9 give the set {5, 8, 9}.
                if (statement.Action.Add == DataPermission_Effect.Allow && havePlanAllow == false)
                {
                    var addPlanList = _allowAddStatement.FindAll(c => c.Platform == aPlatform && c.AccId == aAccId);
                    if (addPlanList != null && addPlanList.Count > 0)
                    {
                        effect = DataPermission_Effect.Allow;
                        foreach (var item in addPlanList)
                        {
                            resultPlanIds[item.PlanId] = item.PlanId;
                        }
                    }
                }

                // With a platform given, GetDeny returns a new list, so adding to it below does
                // not change _denyList.
                var fitDenyStatements = GetDeny(aPlatform, aAccId);
                // GetDeny leaves out plan-level denies at account depth, so those for this account
                // are added here to remove single plans from the set.
                fitDenyStatements?.AddRange(_denyList.FindAll(c => c.Scope.Platform == aPlatform && c.Scope.AccId == aAccId && c.Scope.PlanId.HasValue));
                if (fitDenyStatements != null && fitDenyStatements.Count > 0)
                {
                    foreach (var statItem in fitDenyStatements)
                    {
                        // A broad Read deny (global, platform or account) denies the whole account
                        // and ends the loop.
                        if (statItem.Action.Read == DataPermission_Effect.Deny)
                        {
                            if (!statItem.Scope.Platform.HasValue)
                            {
                                effect = DataPermission_Effect.Deny;
                                break;
                            }
                            else if (!statItem.Scope.AccId.HasValue)
                            {
                                effect = DataPermission_Effect.Deny;
                                break;
                            }
                            else if (!statItem.Scope.PlanId.HasValue)
                            {
                                effect = DataPermission_Effect.Deny;
                                break;
                            }
                            else if (statItem.Scope.PlanId.HasValue)
                            {
                                // A plan-level deny removes just that plan. Example: allowed {5,
                                // 7} with a deny on 7 leaves {5}, and a further deny on 5 empties
                                // the set.
                                var planKey = statItem.Scope.PlanId.Value;
                                resultPlanIds.TryRemove(planKey, out long _);
                                // An emptied set under plan-limited access means no plan is
                                // readable, so the account is denied. Under full access a plan
                                // deny only affects the per-plan checks.
                                if (havePlanAllow == false && resultPlanIds.Count == 0)
                                {
                                    effect = DataPermission_Effect.Deny;
                                }
                            }
                        }
                    }
                }

                if (!effect.HasValue)
                {
                    effect = _defaultAction.Read;
                }

                // A Deny decided here is not cached, and oPlanIds stays null.
                if (effect == DataPermission_Effect.Deny)
                {
                    return false;
                }

                if (!_cacheAccCanReadPlanIds.TryGetValue(accNumar, out oPlanIds))
                {
                    oPlanIds = new List<long>();
                }

                // An empty list means every plan is open, which is also the fallback when no plan
                // IDs were collected.
                if (havePlanAllow == true)
                {
                    oPlanIds= new List<long>(); //列表为空则代表全部可用
                }
                else if(resultPlanIds.Count>0)
                {
                    oPlanIds = resultPlanIds.Values.ToList();
                }

                // The list handed out is the same instance kept in the cache.
                _cacheAccCanReadPlanIds[accNumar] = oPlanIds;
                return true;
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.AccCanRead()", ex);
                // On failure the answer follows the default Read. oPlanIds may be left null or set
                // to whatever the cache lookup produced.
                if (_defaultAction.Read == DataPermission_Effect.Allow)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// 判断当前账号是否可写
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="oPlanIds"></param>
        /// <returns></returns>
        public static bool AccCanWrite(EPlatform aPlatform, long aAccId, out List<long> oPlanIds)
        {
            // oPlanIds stays null whenever the method returns false.
            oPlanIds = null;
            try
            {
                // The account passes this check when any plan of it is writable and no broad Write
                // deny applies, including a Read deny, which also sets Write to Deny.
                var statement = ResolveItem(aPlatform, aAccId);
                if (statement.Action.Write == DataPermission_Effect.Deny)
                {
                    return false;
                }

                // Shares the numeric key with the read cache but uses its own dictionary, so read
                // and write plan lists never mix.
                var accNumar = MakeNumar4Acc(aPlatform, aAccId);
                if (_cacheAccCanWritePlanIds.TryGetValue(accNumar, out oPlanIds))
                {
                    return true;
                }
                
                DataPermission_Effect? effect = null;
                bool? havePlanAllow = null;
                var resultPlanIds = new ConcurrentDictionary<long, long>();

                // The plan set is built the same way as in AccCanRead, but from the Write flag.
                // Allow items that allow Write always allow Read too.
                var fitAllowStatements = GetAllow(aPlatform, aAccId);
                if (fitAllowStatements != null && fitAllowStatements.Count > 0)
                {
                    havePlanAllow = false;
                    foreach (var statItem in fitAllowStatements)
                    {
                        // The loop stops at the first broad Write allow, so the set only counts
                        // when all Write allows are plan-level.
                        if (statItem.Action.Write == DataPermission_Effect.Allow)
                        {
                            effect = DataPermission_Effect.Allow;

                            //平台-账户-计划，全不符合，所以直接跳过，因为已经标记了全局Write可用的情况
                            if (!statItem.Scope.Platform.HasValue)
                            {
                                havePlanAllow = true;
                                break;
                            }
                            else if (!statItem.Scope.AccId.HasValue)
                            {
                                havePlanAllow = true;
                                break;
                            }
                            else if (!statItem.Scope.PlanId.HasValue)
                            {
                                havePlanAllow = true;
                                break;
                            }
                            else if (statItem.Scope.PlanId.HasValue)
                            {
                                var planKey = statItem.Scope.PlanId.Value;
                                resultPlanIds[planKey] = planKey;
                            }
                        }
                    }
                }
                else
                {
                    havePlanAllow = true;
                }

                // Add grants widen plan-limited write access in the same way as for reads:
                // account-level Add must be allowed and the grants must belong to this account.
                if (statement.Action.Add == DataPermission_Effect.Allow && havePlanAllow == false)
                {
                    var addPlanList = _allowAddStatement.FindAll(c => c.Platform == aPlatform && c.AccId == aAccId);
                    if (addPlanList != null && addPlanList.Count > 0)
                    {
                        effect = DataPermission_Effect.Allow;
                        foreach (var item in addPlanList)
                        {
                            resultPlanIds[item.PlanId] = item.PlanId;
                        }
                    }
                }

                var fitDenyStatements = GetDeny(aPlatform, aAccId);
                // Plan-level denies for this account are appended so they can remove single plans.
                // The list is a new one because a platform is given.
                fitDenyStatements?.AddRange(_denyList.FindAll(c => c.Scope.Platform == aPlatform && c.Scope.AccId == aAccId && c.Scope.PlanId.HasValue));
                if (fitDenyStatements != null && fitDenyStatements.Count > 0)
                {
                    foreach (var statItem in fitDenyStatements)
                    {
                        if (statItem.Action.Write == DataPermission_Effect.Deny)
                        {
                            if (!statItem.Scope.Platform.HasValue)
                            {
                                effect = DataPermission_Effect.Deny;
                                break;
                            }
                            else if (!statItem.Scope.AccId.HasValue)
                            {
                                effect = DataPermission_Effect.Deny;
                                break;
                            }
                            else if (!statItem.Scope.PlanId.HasValue)
                            {
                                effect = DataPermission_Effect.Deny;
                                break;
                            }
                            else if (statItem.Scope.PlanId.HasValue)
                            {
                                var planKey = statItem.Scope.PlanId.Value;
                                resultPlanIds.TryRemove(planKey, out long _);
                                // Removing the last allowed plan denies write access when access
                                // was plan-limited.
                                if (havePlanAllow == false && resultPlanIds.Count == 0)
                                {
                                    effect = DataPermission_Effect.Deny;
                                }
                            }
                        }
                    }
                }
                // The default Write decides only when no statement set effect.
                if (!effect.HasValue)
                {
                    effect = _defaultAction.Write;
                }

                if (effect == DataPermission_Effect.Deny)
                {
                    return false;
                }

                if (!_cacheAccCanWritePlanIds.TryGetValue(accNumar, out oPlanIds))
                {
                    oPlanIds = new List<long>();
                }

                // An empty list means every plan of the account is writable.
                if (havePlanAllow == true)
                {
                    oPlanIds = new List<long>(); //列表为空则代表全部可用
                }
                else if (resultPlanIds.Count > 0)
                {
                    oPlanIds = resultPlanIds.Values.ToList();
                }

                // Only a true result is cached. A later InitStatement, InitStatementAddPlan or
                // DenyAll clears it.
                _cacheAccCanWritePlanIds[accNumar] = oPlanIds;
                return true;
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.AccCanWrite()", ex);
                // On failure the answer follows the default Write; oPlanIds may be null.
                if (_defaultAction.Write == DataPermission_Effect.Allow)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 构建声明缓存的KEY
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        private static string MakeKey4StatementCache(EPlatform? aPlatform, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                var p1 = new System.Text.StringBuilder();
                // No platform and a platform outside 0 to 3 both give "0", so they share one cache
                // entry.
                if (!aPlatform.HasValue)
                {
                    return "0";
                }
                else if ((int)aPlatform.Value >= 0 && (int)aPlatform.Value <= 3)
                {
                    p1.Append((int)aPlatform.Value);
                }
                else
                {
                    return "0";
                }
                p1.Append('-');//分隔符，防止10、40 组合和 1040 这样的数冲突了
                // An AccId of 0 counts as missing. Example: platform 1 with no account gives
                // "1-0".
                if (!aAccId.HasValue || aAccId.Value == 0)
                {
                    p1.Append("0");
                    return p1.ToString();
                }

                p1.Append(aAccId.Value.ToString());
                p1.Append('-');
                // A PlanId of 0 counts as missing. Example: (1, 42) gives "1-42-0", and (1, 42, 9)
                // gives "1-42-9".
                if (!aPlanId.HasValue || aPlanId.Value == 0)
                {
                    p1.Append("0");
                    return p1.ToString();
                }

                p1.Append(aPlanId.Value.ToString());
                return p1.ToString();
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.MakeKey4StatementCache()", ex);
                return null;
            }
        }

        /// <summary>
        /// 匹配创建声明
        /// </summary>
        /// <param name="aScope"></param>
        /// <returns></returns>
        private static List<MStatementItem> CreateStatementItem(DataPermission_Scope aScope)
        {
            try
            {
                var p1 = new System.Text.StringBuilder();
                // A null scope gives one item built from the default action with no scope values,
                // which the matchers treat as global.
                if (aScope == null)
                {
                    return new List<MStatementItem>() { new MStatementItem(_defaultAction) };
                }

                // A platform outside 0 to 3 is treated like a null scope and gives a global item.
                if ((int)aScope.Platform >= 0 && (int)aScope.Platform <= 3)
                {
                    p1.Append((int)aScope.Platform);
                }
                else
                {
                    return new List<MStatementItem>() { new MStatementItem(_defaultAction) };
                }

                p1.Append('-');//分隔符，防止10、40 组合和 1040 这样的数冲突了

                // A missing or zero AccId gives one platform-wide item keyed like "2-0", with no
                // account or plan set.
                if (!aScope.AccId.HasValue || aScope.AccId.Value == 0)
                {
                    p1.Append("0");
                    return new List<MStatementItem>() {
                        new MStatementItem(_defaultAction, p1.ToString(), (QuaveNor.EPlatform)aScope.Platform, null,null)
                    };
                }

                p1.Append(aScope.AccId.Value);
                p1.Append('-');
                // No plan IDs gives one account-wide item keyed like "2-1001-0".
                if (aScope.PlanIds == null || aScope.PlanIds.Count == 0)
                {
                    p1.Append("0");
                    return new List<MStatementItem>(){
                        new MStatementItem(_defaultAction, p1.ToString(), (QuaveNor.EPlatform)aScope.Platform, aScope.AccId.Value,null)
                    };
                }

                var resultItems = new List<MStatementItem>();
                var oldKey = p1.ToString();
                // One item per plan ID. Example: platform 2, account 1001 and plans [5, 7] give
                // "2-1001-5" and "2-1001-7". Repeated plan IDs give repeated items, which the
                // callers drop by key.
                foreach (var planId in aScope.PlanIds)
                {
                    var newKey = oldKey + planId.ToString();
                    var sItem = new MStatementItem(_defaultAction,
                     newKey, (QuaveNor.EPlatform)aScope.Platform, aScope.AccId.Value, planId);
                    resultItems.Add(sItem);
                }
                return resultItems;
            }
            catch (Exception ex)
            {
                LogHost.Logger.Error("DataStatementManager.MakeKey4StatementItem()", ex);
                return null;
            }
        }

        /// <summary>
        /// 平台账户ID生成数字标记
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        private static decimal MakeNumar4AccPlanId(EPlatform aPlatform, long aAccId, long aPlanId)
        {
            // Concatenates the decimal digits of account, platform and plan, then parses them as a
            // number, falling back to zero. Example: 1001, 2 and 5 give 100125.
            return MyConvert.ToDecimal($"{aAccId}{(int)aPlatform}{aPlanId}", decimal.Zero);
        }

        /// <summary>
        /// 平台账户ID生成数字标记
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <returns></returns>
        private static decimal MakeNumar4Acc(EPlatform aPlatform, long aAccId)
        {
            // Account digits followed by the platform number, parsed as a decimal, with zero if
            // parsing fails. Example: account 1001 on platform 2 gives 10012.
            return MyConvert.ToDecimal($"{aAccId}{(int)aPlatform}", decimal.Zero);
        }
    }

}
