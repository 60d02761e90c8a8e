/*
 * Lets the user choose where a placement runs: a type group picks local (key "1") or a custom set
 * of scenes (key "2"), and the scene group is shown only for the custom type. The scope from each
 * TargetEvent condition change goes into UpdateScope, which locks the panel to the alliance scene
 * under Stat and restores the slide default otherwise. SetValue loads saved scene ids into both
 * groups, GetValue and ResultFilter read them back as an int array, and ClearValue returns the
 * panel to local.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 投放场景模块
    /// </summary>
    public partial class ModuleScene : UserControlPopup, IResultFilter<int[]>
    {
        /// <summary>
        /// The field starts at the enum's default value, so a first event carrying that same value
        /// leaves the panel untouched.
        /// </summary>
        private SDK.Feed.Kuaishou.EScope scope;
        private SDK.Feed.Kuaishou.EScope Scope { get => scope; set => scope = value; }

        public ModuleScene()
        {
            InitializeComponent();

            // 监听活动选项变化
            TargetEvent.ConditionChangedEvent += (long accId, SDK.Feed.Kuaishou.EPlanType planType, SDK.Feed.Kuaishou.EScope scope, SDK.Feed.Kuaishou.EPlatType platTypes, SDK.Feed.Kuaishou.ESpeed speed, SDK.Feed.Kuaishou.EOcpxActionType ocpxType) =>
            {
                // Only the scope is used; the account, plan type, platform, speed and ocpx action
                // arguments are ignored.
                this.UpdateScope(scope);
            };

            // 隐藏 投放场景
            JwGroupBox_Scene.Visibility = Visibility.Hidden;

            // 监听场景类型 切换
            JwGroupBox_Type.Selected += (KeyValueItem item) =>
            {
                // Hidden rather than Collapsed keeps the scene group's layout space reserved while
                // it is out of sight.
                if (item.EqualsKey("2"))
                {
                    // 显示
                    JwGroupBox_Scene.Visibility = Visibility.Visible;
                }
                else
                {
                    // 隐藏
                    JwGroupBox_Scene.Visibility = Visibility.Hidden;
                }
            };
        }

        // 更新营销场景
        public void UpdateScope(SDK.Feed.Kuaishou.EScope aScope)
        {
            // 有变化
            if (Scope != aScope)
            {
                // Nothing below runs when the scope repeats, so choices the user makes after a
                // switch survive later events with the same scope.
                Scope = aScope;

                // 代理后的任务 只能是本地
                if (Scope == SDK.Feed.Kuaishou.EScope.Stat)
                {
                    // 重置场景类型
                    JwGroupBox_Type.SetSelectedByKey("2");

                    // 强制更换为本地
                    JwGroupBoxItem_Select.Visibility = Visibility.Hidden;

                    // 重置营销场景
                    JwGroupBox_Scene.UnselectAll();

                    // 隐藏闪屏 + 信息流
                    JwGroupBoxItem_Flow.Visibility = Visibility.Hidden;
                    JwGroupBoxItem_Slide.Visibility = Visibility.Hidden;

                    // 自动跳转 到 内容联盟
                    JwGroupBoxItem_Alliance.IsSelected = true;
                    JwGroupBoxItem_Alliance.Visibility = Visibility.Visible;
                    // Disabling the item keeps the alliance scene selected and stops the user from
                    // changing it while the scope is Stat.
                    JwGroupBoxItem_Alliance.IsEnabled = false;
                }
                else
                {
                    // 解除强制
                    JwGroupBoxItem_Select.Visibility = Visibility.Visible;

                    // 取消 内容联盟
                    JwGroupBoxItem_Alliance.IsSelected = false;
                    // Deselecting clears the alliance choice forced under Stat before the item is
                    // hidden.
                    JwGroupBoxItem_Alliance.Visibility = Visibility.Hidden;

                    // 显示 闪屏
                    JwGroupBoxItem_Slide.Visibility = Visibility.Visible;
                    // 跳转至闪屏
                    JwGroupBoxItem_Slide.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// One Result instance is kept and handed back by every GetValue call.
        /// </summary>
        public Result<int[]> Result { get; private set; } = new Result<int[]>();

        /// <summary>
        /// Callers that filter results get the same validated outcome as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<int[]> GetValue()
        {
            // The local type yields [1]; otherwise the chosen scene keys are returned, e.g. scenes
            // 2 and 7 selected gives [2, 7].
            List<int> scenes = new List<int>();

            // 是选择的 选择本地类型
            if ("1".Equals(JwGroupBox_Type.GetSelectedKey()))
            {
                scenes.Add(1);
            }
            else
            {
                // 提交的信息
                scenes = JwGroupBox_Scene.GetSelectedKeys<int>();
                if (scenes.Count == 0)
                {
                    // An empty selection under the custom type fails with a message instead of
                    // returning an empty array.
                    return this.Result.Fail("请选择营销场景!");
                }
            }


            return this.Result.Success(scenes.ToArray());
        }

        /// <summary>
        /// BatchAddIdea's reset: back to the local scene (key "1"), the state SetValue leaves for no data.
        /// </summary>
        public void ClearValue()
        {
            JwGroupBox_Type.SetSelectedByKey("1");
        }

        public void SetValue(int[] data)
        {
            // 1 本地
            if (data != null && data.Length > 0 && data[0] != 1)
            {
                // Data that is null or empty leaves the panel as it is; data that starts with 1
                // selects local.
                JwGroupBox_Type.SetSelectedByKey("2");

                // Only the exact array [5] takes the alliance layout; [5, 7] falls through to the
                // branch below and shows flow and slide instead.
                if (data.Length == 1 && data[0] == 5)
                {
                    // 联盟
                    JwGroupBoxItem_Flow.Visibility = Visibility.Hidden;
                    JwGroupBoxItem_Slide.Visibility = Visibility.Hidden;
                    JwGroupBoxItem_Alliance.Visibility = Visibility.Visible;
                }
                else
                {
                    // 本地
                    if (data.Contains(7))
                    {
                        // For example, [2, 7] shows flow and slide and hides alliance, while [2]
                        // hides flow as well.
                        JwGroupBoxItem_Flow.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        JwGroupBoxItem_Flow.Visibility = Visibility.Hidden;
                    }
                    JwGroupBoxItem_Slide.Visibility = Visibility.Visible;
                    JwGroupBoxItem_Alliance.Visibility = Visibility.Hidden;
                }

                // Selection runs after visibility is set and marks every id in data, so [2, 7]
                // selects both items.
                JwGroupBox_Scene.SetSelectedByKey(data);
            }
            else if (data != null && data.Length > 0)
            {
                JwGroupBox_Type.SetSelectedByKey("1");
            }
        }

        /// <summary>
        /// 切换 普通类型 OR 联盟
        /// </summary>
        internal void ChangeScene()
        {
            if (Scope == SDK.Feed.Kuaishou.EScope.Default)
            {
                // The Default scope picks key 1 (local); any other scope passes -1 to the type
                // group.
                JwGroupBox_Type.SetSelectedByKey(1);
            }
            else
            {
                JwGroupBox_Type.SetSelectedByKey(-1);
            }
        }
    }
}
