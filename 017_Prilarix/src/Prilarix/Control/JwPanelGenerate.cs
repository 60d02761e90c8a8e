/*
 * Saves and rebuilds a tree of IJwPanel objects under a fixed root panel. GetConfigList walks the
 * root's descendants depth first and turns each into a JwPanelConfig, always listing a parent
 * before its children. GeneratePanel takes such a list and removes the root's current children. It
 * then indexes the configs by Key and creates each panel through the supplied delegate, parents
 * first, attaching it to its parent's panel or to the root. Errors are logged and swallowed, so
 * callers get null or a partial tree instead of an exception.
 */
using Prilarix.Control.Logging;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.Control
{
    public class  JwPanelGenerate
    {
        #region 变量  

        
        /// <summary>
        /// 根对象
        /// </summary>
        IJwPanel mRootPanel = null; 

        /// <summary>
        /// 具体构造方法实现
        /// </summary>
        GenerateDelegate  mGenerateFun=null;

        /// <summary>
        /// Maps each key to its config and is rebuilt on every GeneratePanel call. With duplicate
        /// keys the later config wins, and ProcessByPid looks configs up here.
        /// </summary>
        private  Dictionary<string,JwPanelConfig> mConfigDic = new Dictionary<string, JwPanelConfig>();

        /// <summary>
        /// Maps a parent key to its children's keys, recorded only for parents that have a config
        /// in the current list.
        /// </summary>
        private  Dictionary<string, List<string>> mPidToKeyList= new Dictionary<string, List<string>>();

        /// <summary>
        /// Maps each key to the panel created in this run. It stops a panel being built twice and
        /// supplies the parent panel a child attaches to.
        /// </summary>
        private  Dictionary<string, IJwPanel> mGenPanelList= new Dictionary<string, IJwPanel>();

        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="aRootPanel">根面板</param>
        /// <param name="aGenerateFun">代理方法</param>
        public JwPanelGenerate(IJwPanel aRootPanel, GenerateDelegate aGenerateFun)
        {
            mRootPanel = aRootPanel;
            mGenerateFun = aGenerateFun;
        }
        #endregion




        #region  对外公开方法

        

        /// <summary>
        /// 根据根节点获取所有的JwPanelConfig
        /// </summary>
        public List<JwPanelConfig> GetConfigList()
        {
            // The root itself is not exported, only its descendants. Null comes back when there is
            // no root, when it has no children, or on an exception.
            try
            {
                if (mRootPanel == null)
                {
                    return null;
                }
                //当前面板的子集合
                var childPanelList = mRootPanel.GetChildrenPanel();
                if (childPanelList == null || childPanelList.Count == 0)
                {
                    return null;
                }

                List<JwPanelConfig> configList = new List<JwPanelConfig>();
                foreach (var childPanel in childPanelList)
                {
                    var childConfigList = GetConfigList(childPanel);
                    if (childConfigList != null && childConfigList.Count > 0)
                    {
                        configList.AddRange(childConfigList);
                    }
                }
                return configList;
            }
            catch (Exception ex)
            {
                LogHolder.Control.Error("获取面板配置列表异常", ex);
                return null;
            }

        }


        /// <summary>
        /// 根据panel对象导出所有的配置文件对象
        /// </summary>
        /// <param name="aPanel">面板对象</param>
        /// <returns></returns>
        private List<JwPanelConfig> GetConfigList(IJwPanel aPanel)
        {
            try
            {
                List<JwPanelConfig> configList = new List<JwPanelConfig>();
                // The panel's own config goes first, so each parent comes before all its
                // descendants. With root children A and B, where A has child A1, the order is A,
                // A1, B.
                configList.Add(new JwPanelConfig(aPanel));

                //当前面板的子集合
                var childPanelList = aPanel.GetChildrenPanel();
                if (childPanelList != null && childPanelList.Count > 0)
                {
                    foreach (var childPanel in childPanelList)
                    {
                        //获取子面板的所有面板
                        var childConfigList = GetConfigList(childPanel);
                        if (childConfigList != null && childConfigList.Count > 0)
                        {
                            configList.AddRange(childConfigList);
                        }
                    }
                }
                return configList;
            }
            catch (Exception ex)
            {
                LogHolder.Control.Error("获取面板配置列表异常", ex);

                // A null result drops only this subtree from the caller's list.
                return null;
            }

        }

        /// <summary>
        /// 生成面板
        /// </summary>
        /// <param name="aConfigList">配置文件对象</param>
        public void GeneratePanel(List<JwPanelConfig> aConfigList)
        {
            try
            {
                if (mRootPanel == null)
                {
                    return;
                }
                //清除现在已经存在的配置
                var oldAChildern = mRootPanel.GetChildrenPanel();
                // Children are detached even when aConfigList is null, so passing null just
                // empties the root.
                if (oldAChildern != null && oldAChildern.Count > 0)
                {
                    foreach (var item in oldAChildern)
                    {
                        mRootPanel.RemoveChild(item);
                    }
                }

                if (aConfigList == null)
                {
                    return;
                }

                mConfigDic.Clear();
                //更新键值对
                foreach (var config in aConfigList)
                {
                    mConfigDic[config.Key] = config;
                }

                mPidToKeyList.Clear();
                //组装Pid
                foreach (var config in aConfigList)
                {
                    var key = config.Key;
                    var parantKey = config.Parnet;
                    // A parent key with no matching config is not recorded.
                    if (!string.IsNullOrEmpty(parantKey) && mConfigDic.ContainsKey(parantKey))
                    {
                        if (!mPidToKeyList.ContainsKey(parantKey))
                        {
                            mPidToKeyList[parantKey] = new List<string>();
                        }
                        mPidToKeyList[parantKey].Add(key);
                    }
                }

                mGenPanelList.Clear();

                //创建面板
                foreach (var config in aConfigList)
                {
                    // The panel may already exist because ProcessByPid built it as the parent of
                    // an earlier entry.
                    if (!mGenPanelList.ContainsKey(config.Key))
                    {
                        ProcessByPid(config.Key);
                    }

                }



            }
            catch (Exception ex)
            {
                LogHolder.Control.Error("生成面板异常", ex);
            }

        }
        #endregion
        #region 共有方法

        /// <summary>
        /// 根据ID处理
        /// </summary>
        private void ProcessByPid(string aKey)
        {
            // Builds the ancestors first, so parentPanel exists before the child is added. Take
            // configs listed as C, B, A, where C's parent is B and B's parent is A. The call for C
            // recurses to B and then to A. A goes under the root, B under A and C under B, and the
            // later entries for B and A return at the already-generated check.
            try
            {
                //键为空则直接返回
                if (string.IsNullOrEmpty(aKey))
                {
                    return;
                }
                if (mGenPanelList.ContainsKey(aKey))//已经生成
                {
                    return;
                }

                //找不到配置信息直接返回
                JwPanelConfig config;
                if (!mConfigDic.TryGetValue(aKey, out config))
                {
                    return;
                }

                if (mGenerateFun == null)
                {
                    return;
                }

                IJwPanel parentPanel = null;
                //递归生成父面板
                if (!string.IsNullOrEmpty(config.Parnet))
                {
                    //递归生成父面板
                    ProcessByPid(config.Parnet);
                    // parentPanel stays null when the parent has no config or its delegate
                    // returned null, and the child then goes to the root.
                    mGenPanelList.TryGetValue(config.Parnet, out parentPanel);
                }
               

                //获取新创建的控件
                IJwPanel newPanel = mGenerateFun(config);
                // A null result leaves the key unrecorded, so any later request for it, including
                // one from a child, calls the delegate again.
                if (newPanel == null)
                {
                    return;
                }

                //设置父面板
                if(parentPanel == null)
                {
                    newPanel.ParentPanel = mRootPanel;
                    mGenPanelList[aKey] = newPanel;
                    mRootPanel.AddChild(newPanel);
                }
                else
                {
                    newPanel.ParentPanel = parentPanel;
                    mGenPanelList[aKey] = newPanel;
                    parentPanel.AddChild(newPanel);
                }
           

            }
            catch (Exception ex)
            {
                LogHolder.Control.Error("生成面板异常", ex);
            }

        }

        #endregion

        #region 代理定义


        /// <summary>
        /// 生成具体对象的代理定义
        /// </summary>
        /// <param name="aConfig"></param>
        /// <returns></returns>
        public delegate IJwPanel GenerateDelegate(JwPanelConfig aConfig);



        #endregion

    }
}
