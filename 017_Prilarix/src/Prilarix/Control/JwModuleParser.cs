/*
 * Flattens a tree of IJwModule objects into lists, and rebuilds such a tree from a flat list of
 * JwModuleConfig entries. GetConfigList and GetModuleList walk the tree depth first through
 * GetChild. The root itself is left out, and each module comes before its descendants; one
 * collects a config per node, the other the modules themselves. GenerateModule goes the other way:
 * it detaches the root's current children, indexes the configs by ModuleKey in a BuildContext, and
 * builds each one through generateModuleRecursive. That method creates a parent before its child,
 * so each module is attached under its parent, or under the root when there is no parent module.
 * Exceptions are logged and end the current step instead of propagating.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.Control
{
    /// <summary>
    /// 模块解析器
    /// </summary>
    public class JwModuleParser
    {
        /// <summary>
        /// 获取模块配置列表
        /// </summary>
        /// <param name="aRoot"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<JwModuleConfig> GetConfigList(IJwModule aRoot)
        {
            try
            {
                // A null root and, below, a root with no children both return null rather than an
                // empty list, so callers must handle null.
                if (aRoot == null) return null;

                var xChildren = aRoot.GetChild();
                if (xChildren == null || xChildren.Count == 0) return null;

                var xConfigList = new List<JwModuleConfig>();
                // Each top-level child is flattened in pre-order: a root with children A (which
                // has child A1) and B yields configs for A, A1 and B in that order.
                foreach (var xChild in xChildren)
                {
                    var xResult = parse(xChild);
                    // parse returns null when it catches an exception, so a failing subtree is
                    // dropped while its siblings are still collected.
                    if (xResult != null && xResult.Count > 0)
                    {
                        xConfigList.AddRange(xResult);
                    }
                }

                return xConfigList;
            }
            catch (Exception ex)
            {
                // An exception outside parse ends the whole walk; it is logged and null is
                // returned.
                Logging.LogRegistry.Control.Error("获取模块配置列表失败", ex);
                return null;
            }
        }
        /// <summary>
        /// 解析器
        /// </summary>
        /// <param name="aModule"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<JwModuleConfig> parse(IJwModule aModule)
        {
            try
            {
                //添加自己
                var xConfigList = new List<JwModuleConfig>();
                // The node's own config goes in before its descendants', which gives the pre-order
                // result.
                xConfigList.Add(new JwModuleConfig(aModule));

                //检查子模块
                var xChildren = aModule.GetChild();
                if (xChildren != null && xChildren.Count > 0)
                {
                    foreach (var xChild in xChildren)
                    {
                        // Recursion goes as deep as the tree; a child that fails returns null and
                        // is left out without discarding the configs already gathered at this
                        // level.
                        var xResult = parse(xChild);
                        if (xResult != null && xResult.Count > 0)
                        {
                            xConfigList.AddRange(xResult);
                        }
                    }
                }

                return xConfigList;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("[GetModuleConfigList] 集成模块配置处理失败", ex);
                // Returning null lets the caller skip just this subtree.
                return null;
            }
        }

        /// <summary>
        /// 获取模块列表
        /// </summary>
        /// <param name="aRoot"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<IJwModule> GetModuleList(IJwModule aRoot)
        {
            try
            {
                // Same null contract as GetConfigList: a null or childless root yields null.
                if (aRoot == null) return null;

                var xChildren = aRoot.GetChild();
                if (xChildren == null || xChildren.Count == 0) return null;

                var xConfigList = new List<IJwModule>();
                foreach (var xChild in xChildren)
                {
                    // Same pre-order walk as GetConfigList, but it collects the module instances
                    // instead of configs.
                    var xResult = parse2Module(xChild);
                    if (xResult != null && xResult.Count > 0)
                    {
                        xConfigList.AddRange(xResult);
                    }
                }

                return xConfigList;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("获取模块配置列表失败", ex);
                return null;
            }
        }
        /// <summary>
        /// 解析器
        /// </summary>
        /// <param name="aModule"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<IJwModule> parse2Module(IJwModule aModule)
        {
            try
            {
                //添加自己
                var xConfigList = new List<IJwModule>();
                // No config is built here; the node is simply placed ahead of its descendants.
                xConfigList.Add(aModule);

                //检查子模块
                var xChildren = aModule.GetChild();
                if (xChildren != null && xChildren.Count > 0)
                {
                    foreach (var xChild in xChildren)
                    {
                        var xResult = parse2Module(xChild);
                        if (xResult != null && xResult.Count > 0)
                        {
                            xConfigList.AddRange(xResult);
                        }
                    }
                }

                return xConfigList;
            }
            catch (Exception ex)
            {
                Logging.LogRegistry.Control.Error("[GetModuleConfigList] 集成模块配置处理失败", ex);
                return null;
            }
        }

        /// <summary>
        /// 根据模块配置列表生成模块
        /// </summary>
        /// <param name="aRoot"></param>
        /// <param name="aConfigList"></param>
        /// <param name="aGeneratedCallbackFun">模块生成时的回调函数</param>
        /// <param name="aCustomGenerateFun">自定义的模块生成逻辑</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GenerateModule(IJwModule aRoot, List<JwModuleConfig> aConfigList
            , Action<JwModuleConfig, IJwModule> aGeneratedCallbackFun = null, Func<JwModuleConfig, IJwModule> aCustomGenerateFun = null)
        {
            try
            {
                // With a null root nothing is cleared or built.
                if (aRoot == null) return;
                //清空当前模块的子模块
                var xOldModuleList = aRoot.GetChild();
                if (xOldModuleList != null && xOldModuleList.Count > 0)
                {
                    // Every existing child is detached first, so the root ends up holding only
                    // modules built from aConfigList.
                    foreach (var xChild in xOldModuleList)
                    {
                        aRoot.RemoveChild(xChild);
                    }
                }
                // A null list leaves the root with no children; an empty list does the same,
                // because the loops below then do nothing.
                if (aConfigList == null) return;

                //字典库
                var xContext = new BuildContext();

                // Configs are indexed before any module is built, so a child can find its parent's
                // config wherever the parent appears in the list. For duplicate keys the last
                // entry wins. A null ModuleKey makes the indexer throw, which ends generation in
                // the catch below with the root already emptied.
                foreach (var xItem in aConfigList)
                {
                    xContext.ConfigsByKey[xItem.ModuleKey] = xItem;
                }
                foreach (var xConfig in aConfigList)
                {
                    var xKey = xConfig.ModuleKey;
                    var xPMKey = xConfig.ParentKey;
                    // A parent-to-children record is made only when the parent key names a config
                    // in this list.
                    if (!string.IsNullOrEmpty(xPMKey) && xContext.ConfigsByKey.ContainsKey(xPMKey))
                    {
                        //缓存父子关系
                        if (!string.IsNullOrEmpty(xPMKey))
                        {
                            if (!xContext.ChildKeysByParent.ContainsKey(xPMKey))
                            {
                                xContext.ChildKeysByParent[xPMKey] = new List<string>();
                            }
                            xContext.ChildKeysByParent[xPMKey].Add(xKey);
                        }
                    }
                }

                //递归生成模块
                foreach (var xConfig in aConfigList)
                {
                    // Keys already built earlier, for example as the parent of a previous config,
                    // are skipped; generateModuleRecursive checks the same thing itself.
                    if (!xContext.ModulesByKey.ContainsKey(xConfig.ModuleKey))
                    {
                        // aRoot is passed as the fallback container. If config Y (parent X) comes
                        // before X, this call for Y builds X first, adds X to the root and then
                        // adds Y under X. The later loop pass for X is skipped.
                        generateModuleRecursive(xContext, aRoot, xConfig.ModuleKey, aGeneratedCallbackFun, aCustomGenerateFun);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed; modules attached before the failure stay in
                // place.
                Logging.LogRegistry.Control.Error("[GenerateModule] 模块生成失败", ex);
            }
        }
        /// <summary>
        /// 递归生成
        /// </summary>
        /// <param name="aContext"></param>
        /// <param name="aCurrent"></param>
        /// <param name="aModuleKey"></param>
        /// <param name="aGeneratedCallbackFun"></param>
        /// <param name="aCustomGenerateFun"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void generateModuleRecursive(BuildContext aContext, IJwModule aCurrent, string aModuleKey
            , Action<JwModuleConfig, IJwModule> aGeneratedCallbackFun = null, Func<JwModuleConfig, IJwModule> aCustomGenerateFun = null)
        {
            try
            {
                // A config whose ModuleKey is empty is never built.
                if (string.IsNullOrEmpty(aModuleKey))
                {
                    return;
                }

                //已经生成过，跳过
                if (aContext.ModulesByKey.ContainsKey(aModuleKey))
                {
                    // ModulesByKey means each key is built at most once, even when it is reached
                    // both directly and as another config's parent.
                    return;
                }

                JwModuleConfig xConfig;
                if (!aContext.ConfigsByKey.TryGetValue(aModuleKey, out xConfig))
                {
                    // A key with no config, such as a ParentKey that names nothing in the list,
                    // builds nothing; the child then finds no parent module and goes under
                    // aCurrent.
                    return;
                }

                IJwModule xPModule = null;
                if (!string.IsNullOrEmpty(xConfig.ParentKey))
                {
                    //补全父级
                    generateModuleRecursive(aContext, aCurrent, xConfig.ParentKey, aGeneratedCallbackFun, aCustomGenerateFun);
                    // The parent is built first so it exists to receive this module. If it yields
                    // no module, xPModule stays null and this module is added to aCurrent. Such a
                    // parent is not recorded, so it is tried again for each child that names it.
                    aContext.ModulesByKey.TryGetValue(xConfig.ParentKey, out xPModule);
                }

                //生成模块
                IJwModule xModule = null;
                if (aCustomGenerateFun != null)
                {
                    // A custom factory replaces the built-in types entirely. This method assigns
                    // no ModuleKey or properties to its result, and a null result skips the
                    // config.
                    xModule = aCustomGenerateFun(xConfig);
                }
                else
                {
                    switch (xConfig.ModuleType)
                    {
                        case JwModuleType.Grid:
                            // The parent is passed to the constructor here and is also set as
                            // ParentModule and given this child through AddChild below.
                            xModule = new JwModuleGrid(xPModule);
                            xModule.ModuleKey = xConfig.ModuleKey;
                            xModule.SetProperty(xConfig.ModuleProps);
                            break;
                        case JwModuleType.Dock:
                            xModule = new JwModuleDock(xPModule);
                            xModule.ModuleKey = xConfig.ModuleKey;
                            xModule.SetProperty(xConfig.ModuleProps); 
                            break;
                        case JwModuleType.Content:
                            xModule = new JwModuleContent(xPModule);
                            xModule.ModuleKey = xConfig.ModuleKey;
                            xModule.SetProperty(xConfig.ModuleProps); 
                            break;
                        default:
                            // Any other ModuleType produces no module, so the config is skipped.
                            xModule = null;
                            break;
                    }
                }

                //模块生成失败
                if (xModule == null)
                {
                    return;
                }
                // The callback runs before the module is recorded, given its ParentModule or
                // attached, so it sees a module that is not yet in the tree.
                aGeneratedCallbackFun?.Invoke(xConfig, xModule);

                //布局平铺
                if (xPModule == null)
                {
                    // A config without a parent, or whose parent module is missing, hangs directly
                    // under aCurrent, which is always the root passed to GenerateModule.
                    xModule.ParentModule = aCurrent;
                    aContext.ModulesByKey[aModuleKey] = xModule;
                    aCurrent.AddChild(xModule);
                }
                else
                {
                    xModule.ParentModule = xPModule;
                    // Recording the module marks the key as done and makes it available as the
                    // parent for later configs.
                    aContext.ModulesByKey[aModuleKey] = xModule;
                    xPModule.AddChild(xModule);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged per module, so later configs are still attempted by
                // GenerateModule.
                Logging.LogRegistry.Control.Error("[GenerateModule] 模块生成失败", ex);
            }
        }

        /// <summary>
        /// 模块生成过程中的缓存
        /// </summary>
        internal class BuildContext
        {
            /// <summary>
            /// 配置缓存
            /// </summary>
            internal Dictionary<string, JwModuleConfig> ConfigsByKey = new Dictionary<string, JwModuleConfig>();
            /// <summary>
            /// 父模块缓存 Key父模块键，Value子模块列表
            /// </summary>
            internal Dictionary<string, List<string>> ChildKeysByParent = new Dictionary<string, List<string>>();
            /// <summary>
            /// 模块缓存
            /// </summary>
            internal Dictionary<string, IJwModule> ModulesByKey = new Dictionary<string, IJwModule>();
        }
    }
}
