/*
 * Decides whether the current user may read, write or add data at three nested scopes (platform,
 * account and plan) from permission statements supplied as JSON. InitStatement rebuilds the shared
 * static deny list, allow list and default action _allItem, falling back to DenyAll on failure.
 * InitStatementAddPlan then records plans the user is creating, and it has to run after
 * InitStatement because InitStatement clears those entries. The public Can* and AccCan* methods
 * resolve a request through GetItem, which starts from the default, lets matching allow rules
 * raise permissions, grants read and write to listed add-plans, and applies matching deny rules
 * last. Answers are stored in a string-keyed cache and two decimal-keyed plan-id caches, and every
 * initialisation call empties them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Common;
using MStatementItem = QuaveNor.Ellanix.MStatementItem;
using MStatementAddPlan = QuaveNor.Ellanix.MStatementAddPlan;
using MStatementAction = QuaveNor.Ellanix.MStatementAction;

namespace Prilarix.Editor.BaiduSEM.Client.Common.DataSope
{
    /// <summary>
    /// 数据权限设置管理
    /// </summary>
    public class DataStatementManager
    {
        #region 变量

        // 限制项
        private static List<MStatementItem> _denyItems = new List<MStatementItem>();
        // 允许项
        private static List<MStatementItem> _allowItems = new List<MStatementItem>();

        // 缓存解析缓存
        private static ConcurrentDictionary<string, MStatementItem> _itemByPlatform = new ConcurrentDictionary<string, MStatementItem>();
        // 所有账户默认权限
        private static MStatementAction _allItem = new MStatementAction(DataPermission_Effect.Allow);
        // 新增计划缓存
        private static List<MStatementAddPlan> _addPlans = new List<MStatementAddPlan>();

        // 账户修改计划Id列表缓存
        private static ConcurrentDictionary<decimal, List<long>> _writeById = new ConcurrentDictionary<decimal, List<long>>();
        // 账户读取计划Id列表缓存
        private static ConcurrentDictionary<decimal, List<long>> _readById = new ConcurrentDictionary<decimal, List<long>>();

        #endregion

        /// <summary>
        /// 清除数据权限设置
        /// </summary>
        private static void Clear()
        {
            // Restores the fully permissive starting state. Every cache and rule list is emptied
            // and the default goes back to Allow, so a later InitStatement that finds no usable
            // statements leaves every check answering Allow.
            try
            {
                _readById.Clear();
                _writeById.Clear();
                _addPlans.Clear();
                _itemByPlatform.Clear();
                _denyItems.Clear();
                _allowItems.Clear();
                // The default is replaced with a new object instead of having its fields edited,
                // so nothing set on the previous default, such as the Add flag raised in
                // InitStatement, carries over.
                _allItem = new MStatementAction(DataPermission_Effect.Allow);
            }
            catch (Exception ex)
            {
                $"数据资料管理,Clear发生异常,{ex.Message}".LogError(ex);
            }
        }

        /// <summary>
        /// 所有权限都拒绝
        /// </summary>
        public static void DenyAll()
        {
            // Fail-closed state, reached directly or from InitStatement's catch. After wiping
            // everything, the default becomes Deny, so any check that no rule decides falls back
            // to Deny rather than the permissive state Clear leaves behind.
            try
            {
                Clear();
                // 设置缓存初始值
                _allItem = new MStatementAction(DataPermission_Effect.Deny);
                // One Deny item goes into each list, so neither list is empty and the Find methods
                // return entries instead of null. Which scopes these items match depends on the
                // scope the single-argument constructor gives them.
                _denyItems.Add(new MStatementItem(DataPermission_Effect.Deny));
                _allowItems.Add(new MStatementItem(DataPermission_Effect.Deny));
            }
            catch (Exception ex)
            {
                $"数据资料管理,初始化发生异常,{ex.Message}".LogError(ex);
            }
        }

        /// <summary>
        /// 初始化数据权限管理
        /// </summary>
        /// <param name="aDataPermission"></param>
        public static void InitStatement(Permission_DataPermission aDataPermission)
        {
            try
            {
                // Clear runs first, so rules from an earlier call and any add-plan entries are
                // dropped. InitStatementAddPlan must be called again after this to restore plans
                // being created.
                Clear();

                // 初始化设置规则
                var aStatements = Prilarix.Common.MyJson.Deserialize<List<DataPermission_Statement>>(aDataPermission.Statements);
                // Missing statements, or JSON that deserialises to null or an empty list, keep the
                // permissive state from Clear: every check answers Allow.
                if (aStatements == null || aStatements.Count == 0)
                {
                    return;
                }
                // Statements are applied in order, each adding items to the deny or allow list. A
                // statement with a null Products list applies to every product, while one with a
                // list is skipped unless it names Sem. A statement with no actions contributes
                // nothing.
                foreach (var r in aStatements)
                {
                    // 只对当前产品配置积极初始化
                    if (r.Products != null && !r.Products.Contains(EProduct.Sem))
                    {
                        continue;
                    }
                    if (r.Actions == null || r.Actions.Count == 0)
                    {
                        continue;
                    }
                    // Only Deny and Allow effects produce rules. Any other effect reaches the
                    // default branch, whose continue moves on to the next statement.
                    switch (r.Effect)
                    {
                        case DataPermission_Effect.Deny:
                            {
                                SetDenyStatement(r.Actions);
                            }
                            break;
                        case DataPermission_Effect.Allow:
                            {
                                SetAllowStatement(r.Actions);
                            }
                            break;
                        default:
                            continue;
                    }
                }

                // 设置默认权限值
                if (_allowItems != null && _allowItems.Count > 0)
                {
                    // Once any allow rule exists, the default flips to Deny and the rules act as a
                    // whitelist: anything no allow rule reaches is refused. Example: a single
                    // allow rule for account 123 on one platform means account 456 on the same
                    // platform starts from this Deny default in GetItem.
                    _allItem = new MStatementAction(DataPermission_Effect.Deny);
                    // Add is the exception. If at least one allow rule permits adding, the
                    // default's Add returns to Allow, so adding stays possible at scopes no allow
                    // rule covers while Read and Write stay Deny there. The loop stops at the
                    // first such rule.
                    foreach (var r in _allowItems)
                    {
                        if (r.Action.Add == DataPermission_Effect.Allow)
                        {
                            _allItem.Add = DataPermission_Effect.Allow;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                $"数据资料管理,初始化发生异常,{ex.Message}".LogError(ex);
                // Any failure while reading or applying the statements ends in DenyAll, so a
                // half-built rule set is never left in place.
                DenyAll();
            }
        }

        /// <summary>
        /// 初始化新增平台计划操作权限
        /// </summary>
        /// <param name="aPlanList"></param>
        public static void InitStatementAddPlan(List<PlanPerItemResponse> aPlanList)
        {
            try
            {
                // 清除原本数据
                _addPlans.Clear();
                // Only the add-plan list and the three result caches are reset here; the deny
                // list, allow list and default keep what InitStatement built. The caches must be
                // emptied with the list because GetItem, AccCanRead and AccCanWrite fold add-plan
                // entries into the results they store. A null or empty input therefore leaves no
                // add-plan entries at all.
                _itemByPlatform.Clear();
                _readById.Clear();
                _writeById.Clear();

                // 重置正在操作的创建计划数据
                if (aPlanList != null && aPlanList.Count > 0)
                {
                    // wD is a seen-set keyed by GetPerItemCode, so each platform, account and plan
                    // triple is stored once even when several responses, or a repeated entry in
                    // PlanIds, list it. Example: two responses that both carry plan 5 of account
                    // 123 on the same platform produce one entry.
                    Dictionary<string, int> wD = new Dictionary<string, int>();
                    foreach (PlanPerItemResponse ai in aPlanList)
                    {
                        // A response without plan ids adds nothing. There is no account-wide
                        // add-plan entry, so every stored entry names a specific plan.
                        if (ai.PlanIds == null || ai.PlanIds.Count == 0)
                        {
                            continue;
                        }
                        foreach (long b in ai.PlanIds)
                        {
                            string b1 = GetPerItemCode(ai.Platform, ai.AccId, b);
                            if (wD.ContainsKey(b1))
                            {
                                continue;
                            }

                            // 设置约束
                            wD[b1] = 1;
                            _addPlans.Add(new MStatementAddPlan
                            {
                                Platform = ai.Platform,
                                AccId = ai.AccId,
                                PlanId = b
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                $"数据资料管理,InitStatementAddPlan,发生异常,{ex.Message}".LogError(ex);
            }
        }

        /// <summary>
        /// 设置拒绝权限
        /// </summary>
        /// <param name="aActions"></param>
        private static void SetDenyStatement(List<DataPermission_Action> aActions)
        {
            try
            {
                // wD is local to this call, so duplicates are filtered by Scope.Desc only among
                // the actions of one statement. The first item for a scope is kept and later ones
                // are discarded, not merged. The same scope appearing in two deny statements
                // therefore gives two list entries.
                Dictionary<string, bool> wD = new Dictionary<string, bool>();
                foreach (DataPermission_Action d in aActions)
                {
                    // Each action's scope becomes one item, or one item per plan id when the scope
                    // lists plans. A null result from a failed conversion, or an empty list, skips
                    // the action.
                    var aPerItems = GetPerItemFromScope(d.Scope);
                    if (aPerItems == null || aPerItems.Count == 0)
                    {
                        continue;
                    }
                    foreach (var aItem in aPerItems)
                    {
                        // The flags name what to deny. A false flag writes Allow, but GetItem
                        // copies only Deny values from deny items and the AccCan* methods skip
                        // deny items whose checked action is Allow, so an Allow written here never
                        // changes an answer.
                        if (d.Write)
                        {
                            // 设置拒绝写
                            aItem.Action.Write = DataPermission_Effect.Deny;
                        }
                        else
                        {
                            // 设置允许写
                            aItem.Action.Write = DataPermission_Effect.Allow;
                        }
                        // Read is handled after Write, so denying read also denies write and
                        // overrides whatever the Write flag set. Example: Read true with Write
                        // false ends as Read Deny and Write Deny, while Read false with Write true
                        // ends as Read Allow and Write Deny.
                        if (d.Read)
                        {
                            // 设置拒绝读写
                            aItem.Action.Read = DataPermission_Effect.Deny;
                            aItem.Action.Write = DataPermission_Effect.Deny;
                        }
                        else
                        {
                            // 设置允许读
                            aItem.Action.Read = DataPermission_Effect.Allow;
                        }
                        // Add is set independently of Read and Write, so an action can deny adding
                        // while reading stays allowed, or the other way round.
                        if (d.Add)
                        {
                            // 设置拒绝新增
                            aItem.Action.Add = DataPermission_Effect.Deny;
                        }
                        else
                        {
                            // 设置允许新增
                            aItem.Action.Add = DataPermission_Effect.Allow;
                        }
                        if (!wD.ContainsKey(aItem.Scope.Desc))
                        {
                            wD[aItem.Scope.Desc] = true;
                            // The list keeps every item from every deny statement; FindDenyItem
                            // chooses among them by the item's Scope fields at query time.
                            _denyItems.Add(aItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                $"数据资料管理,SetDenyStatement,发生异常,{ex.Message}".LogError(ex);
            }
        }

        /// <summary>
        /// 设置允许权限
        /// </summary>
        /// <param name="aActions"></param>
        private static void SetAllowStatement(List<DataPermission_Action> aActions)
        {
            try
            {
                // Same structure as SetDenyStatement with the implication reversed: here allowing
                // write pulls read along. Duplicates are again filtered by Scope.Desc only within
                // this one statement.
                Dictionary<string, bool> wD = new Dictionary<string, bool>();
                foreach (DataPermission_Action d in aActions)
                {
                    var aPerItems = GetPerItemFromScope(d.Scope);
                    if (aPerItems == null || aPerItems.Count == 0)
                    {
                        continue;
                    }
                    foreach (var aItem in aPerItems)
                    {
                        if (d.Read)
                        {
                            // 设置允许读
                            aItem.Action.Read = DataPermission_Effect.Allow;
                        }
                        else
                        {
                            // 设置拒绝读
                            aItem.Action.Read = DataPermission_Effect.Deny;
                        }
                        // Write is applied after Read, so allowing write also allows read and
                        // overrides a false Read flag. Example: Read false with Write true ends as
                        // Read Allow and Write Allow, while Read true with Write false ends as
                        // Read Allow and Write Deny.
                        if (d.Write)
                        {
                            // 设置允许读写
                            aItem.Action.Read = DataPermission_Effect.Allow;
                            aItem.Action.Write = DataPermission_Effect.Allow;
                        }
                        else
                        {
                            // 设置拒绝写
                            aItem.Action.Write = DataPermission_Effect.Deny;
                        }
                        // Unlike in deny items, the Deny values written for false flags matter
                        // here: the AccCan* methods skip allow items whose checked action is Deny,
                        // and InitStatement looks at each item's Add to decide the default Add.
                        if (d.Add)
                        {
                            // 设置允许新增
                            aItem.Action.Add = DataPermission_Effect.Allow;
                        }
                        else
                        {
                            // 设置拒绝新增
                            aItem.Action.Add = DataPermission_Effect.Deny;
                        }
                        if (!wD.ContainsKey(aItem.Scope.Desc))
                        {
                            wD[aItem.Scope.Desc] = true;
                            // Added to the shared allow list. A non-empty allow list is what makes
                            // InitStatement switch the default to Deny.
                            _allowItems.Add(aItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                $"数据资料管理,SetAllowStatement,发生异常,{ex.Message}".LogError(ex);
            }
        }

        /// <summary>
        /// 根据平台帐户计划找到限制规则
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        private static List<MStatementItem> FindDenyItem(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                List<MStatementItem> aItems = new List<MStatementItem>();
                // Returns null rather than an empty list when no deny rules exist, so callers
                // check for both.
                if (_denyItems == null || _denyItems.Count == 0)
                {
                    return null;
                }

                // 找到所有
                if (!aPlatform.HasValue)
                {
                    // With no platform, the shared _denyItems list object itself is returned, not
                    // a new list.
                    return _denyItems;
                }

                // 找到所有平台
                if (!aAccId.HasValue)
                {
                    // Platform level: a rule applies if its scope has no platform, meaning it
                    // covers everything, or if it names this platform without an account. Denies
                    // aimed at a single account or plan on this platform do not deny the platform
                    // as a whole.
                    foreach (var r in _denyItems)
                    {
                        if (!r.Scope.Platform.HasValue)
                        {
                            aItems.Add(r);
                        }
                        else if (r.Scope.Platform == aPlatform)
                        {
                            if (!r.Scope.AccId.HasValue)
                            {
                                aItems.Add(r);
                            }
                        }
                    }
                    return aItems;
                }
                // 账户
                if (!aPlanId.HasValue)
                {
                    // Account level: the platform-level matches plus rules for this exact account
                    // that name no plan. Plan-specific denies under the account are left out. Each
                    // match continues, so the repeated platform checks act as an else-if chain.
                    foreach (var r in _denyItems)
                    {
                        if (!r.Scope.Platform.HasValue)
                        {
                            aItems.Add(r);
                            continue;
                        }
                        if (r.Scope.Platform == aPlatform)
                        {
                            if (!r.Scope.AccId.HasValue)
                            {
                                aItems.Add(r);
                                continue;
                            }
                        }
                        if (r.Scope.Platform == aPlatform)
                        {
                            if (r.Scope.AccId == aAccId)
                            {
                                if (!r.Scope.PlanId.HasValue)
                                {
                                    aItems.Add(r);
                                    continue;
                                }
                            }
                        }
                    }
                    return aItems;
                }
                // Plan level: the three broader matches plus a rule for exactly this plan.
                // Example: for a request on Baidu, account 123, plan 5, rules scoped to
                // everything, to Baidu, to Baidu/123 and to Baidu/123/5 all apply, but a rule for
                // Baidu/123/6 does not.
                foreach (var r in _denyItems)
                {
                    if (!r.Scope.Platform.HasValue)
                    {
                        aItems.Add(r);
                        continue;
                    }
                    if (r.Scope.Platform == aPlatform)
                    {
                        if (!r.Scope.AccId.HasValue)
                        {
                            aItems.Add(r);
                            continue;
                        }
                    }
                    if (r.Scope.Platform == aPlatform)
                    {
                        if (r.Scope.AccId == aAccId)
                        {
                            if (!r.Scope.PlanId.HasValue)
                            {
                                aItems.Add(r);
                                continue;
                            }
                        }
                    }
                    if (r.Scope.Platform == aPlatform)
                    {
                        if (r.Scope.AccId == aAccId)
                        {
                            if (r.Scope.PlanId == aPlanId)
                            {
                                aItems.Add(r);
                                continue;
                            }
                        }
                    }
                }
                return aItems;
            }
            catch (Exception ex)
            {
                $"数据资料管理,FindDenyItem,发生异常,{ex.Message}".LogError(ex);
                return null;
            }
        }

        /// <summary>
        /// 根据平台帐户计划找到允许规则
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        private static List<MStatementItem> FindAllowItem(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                List<MStatementItem> aItems = new List<MStatementItem>();
                // Returns null when there are no allow rules. GetItem and the AccCan* methods
                // treat null like an empty list.
                if (_allowItems == null || _allowItems.Count == 0)
                {
                    return null;
                }

                // 找到所有
                if (!aPlatform.HasValue)
                {
                    return _allowItems;
                }

                // 找到所有平台
                if (!aAccId.HasValue)
                {
                    // Unlike FindDenyItem, any allow rule on this platform counts, whatever
                    // account or plan it names, so permission on a single plan is enough to open
                    // the platform level. Example: an allow on Baidu/123/5 makes
                    // FindAllowItem(Baidu) non-empty, so GetItem(Baidu) can grant read.
                    foreach (var r in _allowItems)
                    {
                        if (!r.Scope.Platform.HasValue)
                        {
                            aItems.Add(r);
                        }
                        else if (r.Scope.Platform == aPlatform)
                        {
                            aItems.Add(r);
                        }
                    }
                    return aItems;
                }
                // 账户
                if (!aPlanId.HasValue)
                {
                    // Account level: rules with no platform, platform-wide rules, and every rule
                    // on this account, including plan-scoped ones. An allow on a single plan
                    // therefore opens its account, which AccCanRead and AccCanWrite rely on to
                    // collect plan ids.
                    foreach (var r in _allowItems)
                    {
                        if (!r.Scope.Platform.HasValue)
                        {
                            aItems.Add(r);
                            continue;
                        }
                        if (r.Scope.Platform == aPlatform)
                        {
                            if (!r.Scope.AccId.HasValue)
                            {
                                aItems.Add(r);
                                continue;
                            }
                        }
                        if (r.Scope.Platform == aPlatform)
                        {
                            if (r.Scope.AccId == aAccId)
                            {
                                aItems.Add(r);
                                continue;
                            }
                        }
                    }
                    return aItems;
                }
                // Plan level narrows the way FindDenyItem does: a rule for another plan of the
                // same account is not included, so an allow on plan 6 cannot open plan 5.
                foreach (var r in _allowItems)
                {
                    if (!r.Scope.Platform.HasValue)
                    {
                        aItems.Add(r);
                        continue;
                    }
                    if (r.Scope.Platform == aPlatform)
                    {
                        if (!r.Scope.AccId.HasValue)
                        {
                            aItems.Add(r);
                            continue;
                        }
                    }
                    if (r.Scope.Platform == aPlatform)
                    {
                        if (r.Scope.AccId == aAccId)
                        {
                            if (!r.Scope.PlanId.HasValue)
                            {
                                aItems.Add(r);
                                continue;
                            }
                        }
                    }
                    if (r.Scope.Platform == aPlatform)
                    {
                        if (r.Scope.AccId == aAccId)
                        {
                            if (r.Scope.PlanId == aPlanId)
                            {
                                aItems.Add(r);
                                continue;
                            }
                        }
                    }
                }
                return aItems;
            }
            catch (Exception ex)
            {
                $"数据资料管理,FindAllowItem,发生异常,{ex.Message}".LogError(ex);
                return null;
            }
        }

        /// <summary>
        /// 找到新增平台计划允许规则
        /// </summary>
        /// <param name="aStatemnts"></param>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        private static List<MStatementAddPlan> FindAddPlanAllowItem(List<MStatementAddPlan> aStatemnts, EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                List<MStatementAddPlan> aItems = new List<MStatementAddPlan>();
                // Filters add-plan entries by exact equality at the level the arguments reach. No
                // platform returns the input list itself, a platform alone matches Platform, then
                // AccId is added, then PlanId. A null or empty input gives null.
                if (aStatemnts == null || aStatemnts.Count == 0)
                {
                    return null;
                }

                // 找到所有
                if (!aPlatform.HasValue)
                {
                    return aStatemnts;
                }

                // 找到所有平台
                if (!aAccId.HasValue)
                {
                    foreach (var r in aStatemnts)
                    {
                        if (r.Platform == aPlatform)
                        {
                            aItems.Add(r);
                        }
                    }
                    return aItems;
                }
                // 账户
                if (!aPlanId.HasValue)
                {
                    foreach (var r in aStatemnts)
                    {
                        if (r.Platform == aPlatform)
                        {
                            if (r.AccId == aAccId)
                            {
                                aItems.Add(r);
                            }
                        }
                    }
                    return aItems;
                }
                foreach (var r in aStatemnts)
                {
                    if (r.Platform == aPlatform)
                    {
                        if (r.AccId == aAccId)
                        {
                            if (r.PlanId == aPlanId)
                            {
                                aItems.Add(r);
                            }
                        }
                    }
                }
                return aItems;
            }
            catch (Exception ex)
            {
                $"数据资料管理,FindAddPlanAllowItem,发生异常,{ex.Message}".LogError(ex);
                return null;
            }
        }

        /// <summary>
        /// 查验新增该项是否允许
        /// </summary>
        /// <param name="aStatemnts"></param>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        private static bool InFindAddPlanAllowItem(List<MStatementAddPlan> aStatemnts, EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                // Same levels as FindAddPlanAllowItem, but answers yes or no through Exists. A
                // null or empty list is false, while a null platform is true for any non-empty
                // list.
                if (aStatemnts == null || aStatemnts.Count == 0)
                {
                    return false;
                }

                // 找到所有
                if (!aPlatform.HasValue)
                {
                    return true;
                }

                // 找到所有平台
                if (!aAccId.HasValue)
                {
                    return aStatemnts.Exists((MStatementAddPlan c) => { return c.Platform == aPlatform; });
                }
                // 账户
                if (!aPlanId.HasValue)
                {
                    return aStatemnts.Exists((MStatementAddPlan c) =>
                    {
                        return c.Platform == aPlatform
                           && c.AccId == aAccId;
                    });
                }

                return aStatemnts.Exists((MStatementAddPlan c) =>
                {
                    return c.Platform == aPlatform
                       && c.AccId == aAccId
                       && c.PlanId == aPlanId;
                });
            }
            catch (Exception ex)
            {
                $"数据资料管理,InFindAddPlanAllowItem,发生异常,{ex.Message}".LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// 获得改项目的具体配置
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        internal static MStatementItem GetItem(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                // The cache key has one, two or three parts depending on which arguments are
                // given. A missing or unrecognised platform maps to "0|0|0", so such calls share
                // one cache entry.
                string aKey = GetKeyByPlatform(aPlatform, aAccId, aPlanId);
                if (!string.IsNullOrEmpty(aKey))
                {
                    // A hit returns the stored instance, so every caller asking about the same key
                    // gets the same object until the cache is emptied.
                    if (_itemByPlatform.TryGetValue(aKey, out MStatementItem aVal))
                    {
                        return aVal;
                    }
                }

                // Resolution starts from the default: all Allow when no rules were loaded, Deny
                // for Read and Write (and Add unless an allow rule permits it) once allow rules
                // exist, and the Deny default after DenyAll.
                MStatementItem aAction = new MStatementItem(_allItem);

                // 找到允许
                var aAllows = FindAllowItem(aPlatform, aAccId, aPlanId);
                if (aAllows != null && aAllows.Count > 0)
                {
                    // Allow rules can only raise permissions. One matching rule with Allow for an
                    // action is enough, whatever the other matching rules say.
                    foreach (var aItem in aAllows)
                    {
                        // 读权限判断
                        if (aItem.Action.Read == DataPermission_Effect.Allow)
                        {
                            aAction.Action.Read = DataPermission_Effect.Allow;
                        }
                        // 写权限判断
                        if (aItem.Action.Write == DataPermission_Effect.Allow)
                        {
                            aAction.Action.Write = DataPermission_Effect.Allow;
                        }
                        // 新增权限判断
                        if (aItem.Action.Add == DataPermission_Effect.Allow)
                        {
                            aAction.Action.Add = DataPermission_Effect.Allow;
                        }
                    }
                }


                // 新增权限判断
                if (aAction.Action.Add == DataPermission_Effect.Allow
                    && _addPlans != null
                    && _addPlans.Count > 0)
                {
                    // A plan the user is creating gets read and write, but only while Add is still
                    // allowed at this point, before deny rules run. With no plan given, any add
                    // entry on the platform or account qualifies. Example: an add entry for
                    // Baidu/123/9 lets both GetItem(Baidu, 123) and GetItem(Baidu, 123, 9) grant
                    // read and write.
                    if (InFindAddPlanAllowItem(_addPlans, aPlatform, aAccId, aPlanId))
                    {
                        aAction.Action.Read = DataPermission_Effect.Allow;
                        aAction.Action.Write = DataPermission_Effect.Allow;
                    }
                }

                // 找到拒绝
                var aDenies = FindDenyItem(aPlatform, aAccId, aPlanId);
                // Denies run last, so in GetItem a matching deny always overrides allow rules and
                // add-plan grants. Only the Deny values of each deny item are copied.
                if (aDenies != null && aDenies.Count > 0)
                {
                    foreach (var aItem in aDenies)
                    {
                        // 读权限判断
                        if (aItem.Action.Read == DataPermission_Effect.Deny)
                        {
                            aAction.Action.Read = DataPermission_Effect.Deny;
                        }
                        // 写权限判断
                        if (aItem.Action.Write == DataPermission_Effect.Deny)
                        {
                            aAction.Action.Write = DataPermission_Effect.Deny;
                        }
                        // 新增权限判断
                        if (aItem.Action.Add == DataPermission_Effect.Deny)
                        {
                            aAction.Action.Add = DataPermission_Effect.Deny;
                        }
                    }
                }

                // 缓存检查过的
                _itemByPlatform[aKey] = aAction;
                // The stored result stays until Clear or InitStatementAddPlan empties the cache,
                // so repeated checks skip the rule scans.
                return aAction;
            }
            catch (Exception ex)
            {

                $"数据资料管理,GetItem,发生异常,{ex.Message}".LogError(ex);
                // On failure a fresh item built from the default is returned, and it is not
                // cached.
                return new MStatementItem(_allItem);
            }
        }

        #region 永露给平台公共方法元素

        /// <summary>
        /// 资料可以读取, 不设置参数索取全局权限
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        public static bool CanRead(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                // With no arguments GetItem gives the global answer; each further argument narrows
                // it to a platform, an account or a plan.
                var aItem = GetItem(aPlatform, aAccId, aPlanId);
                // The default's Read is the fallback if no item comes back; otherwise the resolved
                // item decides.
                DataPermission_Effect aShow = _allItem.Read;
                if (aItem != null)
                {
                    aShow = aItem.Action.Read;
                }
                if (aShow == DataPermission_Effect.Allow)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                $"数据资料管理,CanRead,发生异常,{ex.Message}".LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// 资料可以修改,不设置参数索取全局权限
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        public static bool CanWrite(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                // Same pattern as CanRead using Write. Because SetDenyStatement turns a read deny
                // into a write deny, a scope that cannot be read cannot be written either.
                var aItem = GetItem(aPlatform, aAccId, aPlanId);
                DataPermission_Effect aShow = _allItem.Write;
                if (aItem != null)
                {
                    aShow = aItem.Action.Write;
                }
                if (aShow == DataPermission_Effect.Allow)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                $"数据资料管理,CanWrite,发生异常,{ex.Message}".LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// 可以新增
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="aPlanId"></param>
        /// <returns></returns>
        public static bool CanAdd(EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            try
            {
                // Same pattern using Add. Add-plan entries do not raise Add here; they only raise
                // Read and Write inside GetItem.
                var aItem = GetItem(aPlatform, aAccId, aPlanId);
                DataPermission_Effect aShow = _allItem.Add;
                if (aItem != null)
                {
                    aShow = aItem.Action.Add;
                }
                if (aShow == DataPermission_Effect.Allow)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                $"数据资料管理,CanAdd,发生异常,{ex.Message}".LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// 账户计划是否可以读取
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="oPlanIds"></param>
        /// <returns></returns>
        public static bool AccCanRead(EPlatform aPlatform, long aAccId, out List<long> oPlanIds)
        {
            // oPlanIds stays null on the false returns inside the try. On true it holds the
            // readable plan ids, or an empty list when the account is readable with no per-plan
            // limit.
            oPlanIds = null;

            try
            {
                // 获得值 
                var aItem = GetItem(aPlatform, aAccId);

                // 判断权限
                if (aItem.Action.Read == DataPermission_Effect.Deny)
                {
                    // A Deny from GetItem at account level ends the check before the plan-id cache
                    // is consulted.
                    return false;
                }

                // 获取缓存
                decimal aKey = GetKeyByPlanPlatform(aPlatform, aAccId);
                // Key example: account 123 on a platform whose enum value is n gives the text
                // "123.n", converted to a decimal. A hit returns the stored list instance.
                if (_readById.TryGetValue(aKey, out oPlanIds))
                {
                    return true;
                }

                // 临时变量
                DataPermission_Effect? aAll = null;
                // aAll holds the account decision, where null means no rule decided. aIsSearchPlan
                // true means no plan list is needed; false means reading is limited to the plan
                // ids gathered in ids.
                bool? aIsSearchPlan = null;
                var ids = new ConcurrentDictionary<long, long>();

                // 已有模式
                var aAllows = FindAllowItem(aPlatform, aAccId);
                // Account-level allow rules include plan-scoped ones. A rule without a plan id
                // grants the whole account and stops the scan, and each plan-scoped rule adds its
                // plan id. Example: allows on Baidu/123/5 and Baidu/123/6 give ids {5, 6} with
                // aIsSearchPlan false.
                if (aAllows != null && aAllows.Count > 0)
                {
                    aIsSearchPlan = false;
                    foreach (var aItem1 in aAllows)
                    {
                        // An allow item that denies reading is skipped, so it neither decides aAll
                        // nor adds a plan.
                        if (aItem1.Action.Read == DataPermission_Effect.Deny)
                        {
                            continue;
                        }
                        aAll = DataPermission_Effect.Allow;
                        // 账户读权限判断
                        if (!aItem1.Scope.Platform.HasValue || !aItem1.Scope.AccId.HasValue || !aItem1.Scope.PlanId.HasValue)
                        {
                            aIsSearchPlan = true;
                            break;
                        }
                        // 部分账户模式
                        if (aItem1.Scope.PlanId.HasValue)
                        {
                            long aVal = aItem1.Scope.PlanId.Value;
                            ids[aVal] = aVal;
                        }
                    }
                }
                else
                {
                    // With no allow rules at all, nothing limits the account to particular plans;
                    // the outcome is left to the deny rules and the default.
                    aIsSearchPlan = true;
                }

                // 新增模式
                if (aItem.Action.Add == DataPermission_Effect.Allow
                    && aIsSearchPlan == false)
                {
                    // When adding is allowed and the result is plan-limited, plans the user is
                    // creating under this account join the readable set. Example: ids {5} plus an
                    // add entry for plan 9 gives {5, 9}.
                    var aNewAllows = _addPlans.FindAll((c) =>
                     {
                         return c.Platform == aPlatform
                         && c.AccId == aAccId;
                     });
                    if (aNewAllows != null && aNewAllows.Count > 0)
                    {
                        aAll = DataPermission_Effect.Allow;
                        foreach (var aItem1 in aNewAllows)
                        {
                            ids[aItem1.PlanId] = aItem1.PlanId;
                        }
                    }
                }

                // 找到拒绝
                var aDenies = FindDenyItem(aPlatform, aAccId);
                // FindDenyItem at account level leaves out plan-scoped denies, so those for this
                // account are appended. Because a platform is given, FindDenyItem returns a new
                // list here and appending does not touch _denyItems. Null means no deny rules
                // exist.
                if (aDenies != null)
                {
                    aDenies.AddRange(_denyItems.FindAll((c) => c.Scope.Platform == aPlatform && c.Scope.AccId == aAccId && c.Scope.PlanId.HasValue));
                }
                if (aDenies != null && aDenies.Count > 0)
                {
                    foreach (var aItem1 in aDenies)
                    {
                        // A deny item whose Read is Allow does not deny reading and is skipped.
                        if (aItem1.Action.Read == DataPermission_Effect.Allow)
                        {
                            continue;
                        }
                        // 账户读权限判断
                        if (!aItem1.Scope.Platform.HasValue || !aItem1.Scope.AccId.HasValue || !aItem1.Scope.PlanId.HasValue)
                        {
                            // A deny broader than a plan refuses the whole account and stops the
                            // scan.
                            aAll = DataPermission_Effect.Deny;
                            break;
                        }
                        // 部分账户模式
                        if (aItem1.Scope.PlanId.HasValue)
                        {
                            // A plan deny removes that plan. If a plan-limited set becomes empty,
                            // the account is refused. Example: ids {5} and a read deny on plan 5
                            // leave nothing, so the result is false. In search mode the removal
                            // does not change the outcome, since the returned list is empty
                            // anyway.
                            long aVal = aItem1.Scope.PlanId.Value;
                            ids.TryRemove(aVal, out var aRemove);
                            if (aIsSearchPlan == false && ids.Count == 0)
                            {
                                aAll = DataPermission_Effect.Deny;
                            }
                        }
                    }
                }

                // 继承系统值
                if (!aAll.HasValue)
                {
                    // No rule decided, so the default's Read applies: Allow when no rules were
                    // loaded, Deny once allow rules exist.
                    aAll = _allItem.Read;
                }
                if (aAll == DataPermission_Effect.Deny)
                {
                    return false;
                }
                // The output is rebuilt: search mode gives an empty list meaning no per-plan
                // limit, otherwise the gathered ids. A plan-limited result whose ids ended empty
                // also yields an empty list.
                if (!_readById.TryGetValue(aKey, out oPlanIds))
                {
                    oPlanIds = new List<long>();
                }
                if (aIsSearchPlan == true)
                {
                    oPlanIds = new List<long>();
                }
                else if (ids.Count > 0)
                {
                    oPlanIds = ids.Values.ToList();
                }

                // Stored so the next call for this account returns at the cache check. The entry
                // lasts until Clear or InitStatementAddPlan.
                _readById[aKey] = oPlanIds;
                return true;
            }
            catch (Exception ex)
            {
                $"数据资料管理,AccCanRead,发生异常,{ex.Message}".LogError(ex);
                // On failure the default's Read decides, and oPlanIds keeps whatever had been
                // assigned, which may be null.
                if (_allItem.Read == DataPermission_Effect.Allow)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 账户计划是否可以修改
        /// </summary>
        /// <param name="aPlatform"></param>
        /// <param name="aAccId"></param>
        /// <param name="oPlanIds"></param>
        /// <returns></returns>
        public static bool AccCanWrite(EPlatform aPlatform, long aAccId, out List<long> oPlanIds)
        {
            // Mirrors AccCanRead step for step, using Write values and the _writeById cache. The
            // add-plan step still depends on Add being allowed, not on Write.
            oPlanIds = null;

            try
            {
                // 获得值 
                var aItem = GetItem(aPlatform, aAccId);

                // 判断权限
                if (aItem.Action.Write == DataPermission_Effect.Deny)
                {
                    return false;
                }

                // 获取缓存
                decimal aKey = GetKeyByPlanPlatform(aPlatform, aAccId);
                if (_writeById.TryGetValue(aKey, out oPlanIds))
                {
                    return true;
                }

                // 临时变量
                DataPermission_Effect? aAll = null;
                bool? aIsSearchPlan = null;
                var ids = new ConcurrentDictionary<long, long>();

                // 已有模式
                var aAllows = FindAllowItem(aPlatform, aAccId);
                if (aAllows != null && aAllows.Count > 0)
                {
                    aIsSearchPlan = false;
                    foreach (var aItem1 in aAllows)
                    {
                        // An allow item that denies writing is skipped. Because SetAllowStatement
                        // links write to read, a rule that allows writing here also allows
                        // reading.
                        if (aItem1.Action.Write == DataPermission_Effect.Deny)
                        {
                            continue;
                        }
                        aAll = DataPermission_Effect.Allow;
                        // 账户修改权限判断
                        if (!aItem1.Scope.Platform.HasValue || !aItem1.Scope.AccId.HasValue || !aItem1.Scope.PlanId.HasValue)
                        {
                            // An account-wide or broader write allow removes the need for a plan
                            // list.
                            aIsSearchPlan = true;
                            break;
                        }
                        // 部分账户模式
                        if (aItem1.Scope.PlanId.HasValue)
                        {
                            long aVal = aItem1.Scope.PlanId.Value;
                            ids[aVal] = aVal;
                        }
                    }
                }
                else
                {
                    aIsSearchPlan = true;
                }

                // 新增模式
                if (aItem.Action.Add == DataPermission_Effect.Allow
                    && aIsSearchPlan == false)
                {
                    var aNewAllows = _addPlans.FindAll((c) =>
                    {
                        return c.Platform == aPlatform
                        && c.AccId == aAccId;
                    });
                    if (aNewAllows != null && aNewAllows.Count > 0)
                    {
                        aAll = DataPermission_Effect.Allow;
                        foreach (var aItem1 in aNewAllows)
                        {
                            ids[aItem1.PlanId] = aItem1.PlanId;
                        }
                    }
                }

                // 找到拒绝
                var aDenies = FindDenyItem(aPlatform, aAccId);
                if (aDenies != null)
                {
                    // Plan-scoped write denies for this account are appended, since the
                    // account-level lookup leaves them out.
                    aDenies.AddRange(_denyItems.FindAll((c) => c.Scope.Platform == aPlatform && c.Scope.AccId == aAccId && c.Scope.PlanId.HasValue));
                }
                if (aDenies != null && aDenies.Count > 0)
                {
                    foreach (var aItem1 in aDenies)
                    {
                        if (aItem1.Action.Write == DataPermission_Effect.Allow)
                        {
                            continue;
                        }
                        // 账户修改权限判断
                        if (!aItem1.Scope.Platform.HasValue || !aItem1.Scope.AccId.HasValue || !aItem1.Scope.PlanId.HasValue)
                        {
                            aAll = DataPermission_Effect.Deny;
                            break;
                        }
                        // 部分账户模式
                        if (aItem1.Scope.PlanId.HasValue)
                        {
                            // Each plan write deny removes its plan. If a plan-limited set
                            // empties, writing to the account is refused. Example: ids {5, 9} with
                            // write denies on 5 and 9 ends false.
                            long aVal = aItem1.Scope.PlanId.Value;
                            ids.TryRemove(aVal, out var aRemove);
                            if (aIsSearchPlan == false && ids.Count == 0)
                            {
                                aAll = DataPermission_Effect.Deny;
                            }
                        }
                    }
                }

                // 继承系统值
                if (!aAll.HasValue)
                {
                    // No rule decided, so the default's Write applies.
                    aAll = _allItem.Write;
                }
                if (aAll == DataPermission_Effect.Deny)
                {
                    return false;
                }
                if (!_writeById.TryGetValue(aKey, out oPlanIds))
                {
                    oPlanIds = new List<long>();
                }
                if (aIsSearchPlan == true)
                {
                    oPlanIds = new List<long>();
                }
                else if (ids.Count > 0)
                {
                    oPlanIds = ids.Values.ToList();
                }
                // An empty stored list means no per-plan limit for writing; a non-empty one lists
                // the only writable plans.
                _writeById[aKey] = oPlanIds;
                return true;
            }
            catch (Exception ex)
            {
                $"数据资料管理,AccCanWrite,发生异常,{ex.Message}".LogError(ex);
                if (_allItem.Write == DataPermission_Effect.Allow)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion

        #region 公共方法系列

        /// <summary>
        /// 获得材料字典Key
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        private static string GetKeyByPlatform(EPlatform? a, long? b = null, long? c = null)
        {
            try
            {
                // Builds "platform|account|plan" from the platform's integer enum value, stopping
                // at the first missing or zero part. Example, with n as Baidu's enum value: Baidu,
                // 123, 5 gives "n|123|5"; Baidu, 123 gives "n|123|0"; Baidu alone gives "n|0".
                StringBuilder aBuilder = new StringBuilder();
                // 平台
                if (!a.HasValue)
                {
                    return "0|0|0";
                }
                switch (a.Value)
                {
                    // Only these four platforms get their own key. Any other value, like a null
                    // platform, becomes "0|0|0".
                    case EPlatform.EllaNix:
                    case EPlatform.Baidu:
                    case EPlatform.Sogou:
                    case EPlatform.Velsalix:
                        {
                            aBuilder.Append((int)a.Value);
                        }
                        break;
                    default:
                        return "0|0|0";
                }
                aBuilder.Append("|");

                // 授权
                if (!b.HasValue || b.Value == 0)
                {
                    // Zero counts as no account, so account 0 and a null account share the key
                    // "n|0".
                    aBuilder.Append("0");
                    return aBuilder.ToString();
                }
                else
                {
                    aBuilder.Append(b.Value.ToString());
                }
                aBuilder.Append("|");
                // 计划
                if (!c.HasValue || c.Value == 0)
                {
                    // Zero counts as no plan, so plan 0 and a null plan share the account's key.
                    aBuilder.Append("0");
                    return aBuilder.ToString();
                }
                else
                {
                    aBuilder.Append(c.Value.ToString());
                }
                return aBuilder.ToString();
            }
            catch (Exception ex)
            {
                $"数据资料管理,GetKeyByPlatform,发生异常,{ex.Message}".LogError(ex);
                // Null makes GetItem skip the cache lookup.
                return null;
            }
        }

        /// <summary>
        /// 设置权限,根据决策得到改动项的数量
        /// </summary>
        /// <param name="aScope"></param>
        /// <returns></returns>
        private static List<MStatementItem> GetPerItemFromScope(DataPermission_Scope aScope)
        {
            try
            {
                // Turns one statement scope into rule items, each built from the current _allItem.
                // Their keys use the same "platform|account|plan" shape as GetKeyByPlatform.
                StringBuilder aBuilder = new StringBuilder();
                if (aScope == null)
                {
                    // A null scope yields a single item built from the default alone.
                    return new List<MStatementItem>() { new MStatementItem(_allItem) };
                }
                // 平台
                switch (aScope.Platform)
                {
                    case EPlatform.EllaNix:
                    case EPlatform.Baidu:
                    case EPlatform.Sogou:
                    case EPlatform.Velsalix:
                        {
                            aBuilder.Append((int)aScope.Platform);
                        }
                        break;
                    default:
                        // An unrecognised platform is handled like a null scope.
                        return new List<MStatementItem>() { new MStatementItem(_allItem) };
                }
                aBuilder.Append("|");

                // 账户
                if (!aScope.AccId.HasValue || aScope.AccId.Value == 0)
                {
                    aBuilder.Append("0");
                    // No account, or account 0, gives one platform-wide item keyed "n|0".
                    return new List<MStatementItem>() { new MStatementItem(_allItem, aBuilder.ToString(), aScope.Platform) };
                }
                else
                {
                    aBuilder.Append(aScope.AccId.Value);
                }
                aBuilder.Append("|");

                // 计划Id为空或者为长度0,设置账户允许
                if (aScope.PlanIds == null || aScope.PlanIds.Count == 0)
                {
                    // No plan ids gives one account-wide item. Example: account 123 on a platform
                    // with value n is keyed "n|123|0".
                    aBuilder.Append("0");
                    return new List<MStatementItem>() {
                        new MStatementItem(_allItem, aBuilder.ToString(), aScope.Platform, aScope.AccId.Value)
                    };
                }
                else
                {
                    // One item per plan id. Example: plans [5, 6] on account 123 give keys
                    // "n|123|5" and "n|123|6". A repeated plan id produces a repeated item.
                    List<MStatementItem> aResult = new List<MStatementItem>();
                    string aKey = aBuilder.ToString();
                    foreach (long a in aScope.PlanIds)
                    {
                        string str = $"{aKey}{a}";
                        var aResult1 = new MStatementItem(_allItem, str, aScope.Platform, aScope.AccId.Value, a);
                        aResult.Add(aResult1);
                    }
                    return aResult;
                }
            }
            catch (Exception ex)
            {
                $"数据资料管理,GetPerItemFromScope,发生异常,{ex.Message}".LogError(ex);
                // Null tells SetDenyStatement and SetAllowStatement to skip this action.
                return null;
            }
        }

        /// <summary>
        /// 获得指定账户下指定计划的编号
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        /// <returns></returns>
        private static string GetPerItemCode(EPlatform a, long b, long c)
        {
            // Fixed three-part code with no zero substitution, used only as the duplicate check in
            // InitStatementAddPlan.
            return $"{(int)a}|{b}|{c}";
        }

        /// <summary>
        /// 获得指定账户的编号
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private static decimal GetKeyByPlanPlatform(EPlatform a, long b)
        {
            // The account id goes before the dot and the platform's enum value after it. Example:
            // account 123 on a platform with value n becomes the decimal parsed from "123.n".
            var aResult = Prilarix.Common.MyConvert.ToDecimal(string.Format("{0}.{1}", b, (int)a), 0);
            return aResult;
        }
        #endregion
    }
}
