/*
 * Hosts the step of smart creation where the user collects plans, accounts, targetings, platform
 * materials and user materials, and picks how they are matched. Every entry lives in the shared
 * PreviewItemData dictionaries. The list controls only show nodes that this class builds through
 * their mGetTreeViews callbacks. PageInit wires each list's add, import, clear, count and
 * tree-building callbacks. Add and edit handlers first make sure accounts are selected, then pass
 * an editor popup to the host through ListChangedEvent instead of showing it here. Copy and delete
 * handlers change PreviewItemData and then call ItemChanged or ItemDelete to update the trees.
 * GetValue, reached through ResultFilter, checks that every store is filled and consistent for
 * each selected account before reporting the two chosen match modes.
 */
using System.Collections.Generic;
using Prilarix.Common;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls.SmartCreate;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using System;
using System.Linq;
using static QuaveNor.Ellanix.Account;
using System.Text.RegularExpressions;
using QuaveNor;
using QuaveNor.Ellanix;
using System.Windows.Media.Imaging;
using Prilarix.Data.V3.Huichuan;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
	/// <summary>
	/// SmartCreateMaterialMatch.xaml 的交互逻辑
	/// </summary>
	public partial class SmartCreateMaterialMatch : UserControlPopup, IResultFilter<SmartCreateMainResult>
	{
        /// <summary>
        /// Raised by the account combo-box add handler with the item's key parsed to a long (0 when
        /// parsing fails) and its display text.
        /// </summary>
        public event Action<long, string> AccountItemAddEvent;
        /// <summary>
        /// Counterpart of AccountItemAddEvent for removal; it passes the same parsed id and display
        /// text.
        /// </summary>
        public event Action<long, string> AccountItemRemoveEvent;
        /// <summary>
        /// Raised only by EnsureSelectedAccount after the account picker has filled
        /// dicSelectedAccount; it passes that same dictionary instance.
        /// </summary>
        public event Action<Dictionary<long,string>> AccountChangeEvent;
        /// <summary>
        /// Every editor popup (plan, account, targeting, material, component) is handed to the host
        /// through this event, together with the ModelLevel it should work on; nothing here
        /// displays those editors itself.
        /// </summary>
        public event Action<ModelLevel, SmartCreateControlPopup> ListChangedEvent;

        /// <summary>
        /// Re-raised by OnOpenDrawer2 for the targeting and material editors; AddObjective
        /// subscribes its editor to this event's current delegate directly.
        /// </summary>
        public event Action<ModelLevel, SmartCreateControlPopup> OpenDrawer2Event;
        //新建模式判断当前是否被打开
        private bool IsCreateFirst { get; set; }
        /// <summary>
        /// Account id to account name. It stays null until SetAccounts runs, and SetAccounts hands
        /// the same instance to the targeting, idea and idea-common lists. EnsureSelectedAccount
        /// writes new picks into this instance, so every holder sees the same entries.
        /// </summary>
        Dictionary<long, string> dicSelectedAccount;
        /// <summary>
        /// Scratch ModelLevel for the edit handlers. It takes the owning list's _ModelLevel, gets
        /// its DistributionLevel and model set, and is then passed to the editor and to
        /// ListChangedEvent.
        /// </summary>
        ModelLevel modelLevel2;
        /// <summary>
        /// Running id for new tree nodes, starting at 1. Each tree builder reads it and then
        /// increments it, so nodes built in one lifetime of this control get distinct keys.
        /// GetIdeaData increments it too but keys its node by the material name instead.
        /// </summary>
        int MakeAID = 1;
        public SmartCreateMaterialMatch()
        {
            // The XAML must be loaded first, because PageInit attaches handlers to the named list
            // and selector elements it creates.
            InitializeComponent();
            // Any exception in PageInit is logged and not rethrown, so a failure part-way leaves
            // the later lists without their callbacks.
            PageInit();
        }
        void PageInit()
        {
            try
            {
                // Both mode selectors end in ChangedSmartCreateMatch, which sets panel visibility
                // and recomputes the count.
                JwGroupBox_Match.SelectionChanged += JwGroupBox_Match_SelectionChanged;
                JwGroupBox_IdeaMatch.Selected += JwGroupBox_IdeaMatch_Selected;
                //刷新计划按钮事件
                PlanList.Title = "计划列表";
                // The distribution level tells each list which PreviewItemData store and
                // ItemChanged level it belongs to.
                PlanList.SetDistributionLevel(EDistributionLevel.Plan);
                PlanList.AddChangedEvent += (aModelLevel) =>
                {
                    // The list supplies its own ModelLevel, which AddPlanClick passes to the plan
                    // editor.
                    AddPlanClick(aModelLevel);
                };
                // The list calls this builder for every entry it shows. The builder returns the
                // node row or rows, with their action buttons, for that entry.
                PlanList.mGetTreeViews += GetPlanTreeItems;
                //列表刷新统一方法
                PlanList.RefreshCount += UpdateCount;
                // Only the plan list and the user-material list get an import handler; the other
                // three lists hide their import button instead.
                PlanList.ImportEvent += ImportPlanBtn_Click;
                // Clearing the plan list empties both the tree and PreviewItemData.PlanData.
                PlanList.ClearContentEvent += SmartCreateMaterialMatch_ClearContentEvent1;

                ObjectiveList.JwUnionBoxSelectedTree.Title = "账户列表";
                ObjectiveList.JwButton_Add.Content = "添加账户";
                ObjectiveList.SetDistributionLevel(EDistributionLevel.Objective);
                ObjectiveList.AddChangedEvent += (alevel) =>
                {
                    AddObjective(alevel);
                };
                ObjectiveList.mGetTreeViews += GetObjectedData;
                ObjectiveList.RefreshCount += UpdateCount;
                // The account list has no import source, so its import button is collapsed.
                ObjectiveList.ShowImport = Visibility.Collapsed;
                // Clearing the account list empties both its tree and ObjectiveDetaileDate.
                ObjectiveList.ClearContentEvent += Idea_ClearObjectiveEvent;

                TargetingList.JwUnionBoxSelectedTree.Title = "定向列表";
                TargetingList.JwButton_Add.Content = "添加定向";
                TargetingList.SetDistributionLevel(EDistributionLevel.Targeting);
                TargetingList.AddChangedEvent += (alevel) =>
                {
                    AddTargeting(alevel);
                };
                TargetingList.mGetTreeViews += GetTargetingData;
                TargetingList.RefreshCount += UpdateCount;
                TargetingList.ShowImport = Visibility.Collapsed;
                // Despite its name, Idea_ClearContentEvent resets the targeting store, which is
                // what the targeting list's clear button needs.
                TargetingList.ClearContentEvent += Idea_ClearContentEvent;

                IdeaList.JwUnionBoxSelectedTree.Title = "通用素材列表";
                IdeaList.JwButton_Add.Content = "添加通用素材";
                IdeaList.ShowImport = Visibility.Collapsed;
                IdeaList.SetDistributionLevel(EDistributionLevel.Idea);
                IdeaList.AddChangedEvent += (alevel) =>
                {
                    AddIdea(alevel);
                };
                IdeaList.mGetTreeViews += GetIdeaData;
                IdeaList.RefreshCount += UpdateCount;
                // Clearing the platform-material list resets IdeaData and recomputes the count.
                IdeaList.ClearContentEvent += Idea_ClearContentEvent2;

                IdeaCommonList.JwUnionBoxSelectedTree.Title = "用户素材列表";
                IdeaCommonList.JwButton_Add.Content = "添加用户素材";
                IdeaCommonList.SetDistributionLevel(EDistributionLevel.IdeaCommon);
                IdeaCommonList.AddChangedEvent += (alevel) =>
                {
                    AddIdeaCommon(alevel);
                };
                IdeaCommonList.mGetTreeViews += GetIdeaCommonData;
                IdeaCommonList.RefreshCount += UpdateCount;
                IdeaCommonList.ImportEvent += ImportIdeaCommonBtn_Click;
                // Clearing the user-material list only replaces IdeaCommonData with a new empty
                // dictionary.
                IdeaCommonList.ClearContentEvent += Idea_ClearContentEvent3;

                // The help image opens an explanation of the match types.
                aImage.MouseLeftButtonDown += AImage_MouseLeftButtonDown;
            }
            catch (Exception ex)
            {
                Log.Error("智能创建素材匹配关系Page", ex);
            }
        }

        private void AImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The help view is built fresh on every click and shown modally, owned by this
                // control's window.
                SmartCreateMatchType smartCreateMatchType = new SmartCreateMatchType();
                ShellWindow.PopupShowDialog("素材匹配类型说明", smartCreateMatchType, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("点击素材匹配类型说明", ex);
            }
        }

        private void Idea_ClearContentEvent3()
        {
            // Replaces the dictionary instead of clearing it, so any other holder of the old
            // instance keeps the old entries.
            PreviewItemData.IdeaCommonData = new();
        }

        private void Idea_ClearContentEvent2()
        {
            // Replaces the dictionary with a new empty one, then recomputes the result count with
            // no platform materials left.
            PreviewItemData.IdeaData=new();
            UpdateCount();
        }

        private void SmartCreateMaterialMatch_ClearContentEvent1()
        {
            try
            {
                // The tree is cleared before the dictionary so that no node remains for a template
                // that no longer exists.
                PlanList.Clear();
                PreviewItemData.PlanData.Clear();
                UpdateCount();
            }
            catch (Exception ex)
            {
                Log.Error("计划列表--清空列表", ex);
            }
        }
        private void Idea_ClearObjectiveEvent()
        {
            try
            {
                ObjectiveList.Clear();
                // Removes every account's template list, so GetValue then fails with the "add
                // accounts first" message until accounts are added again.
                PreviewItemData.ObjectiveDetaileDate.Clear();
                UpdateCount();
            }
            catch (Exception ex)
            {
                Log.Error("计划列表--清空列表", ex);
            }
        }
        /// <summary>
        /// Offers saved plan templates for import. It keeps only the templates whose delivery type
        /// fits the plan list's optimisation type and shows them in a picker. On a confirmed,
        /// successful result it merges the picked templates into PlanData and rebuilds the whole
        /// plan tree.
        /// </summary>
        private void ImportPlanBtn_Click()
        {
            try
            {
                // 检查选中的账户数量
                if (!EnsureSelectedAccount()) return;



                SmartCreateImportControl smartCreateImportControl = new SmartCreateImportControl();
                smartCreateImportControl.Height = 500;
                List<PlanImportModel> models = new ();
                // Saved templates of every level come back together, so each one is filtered by
                // DistributionLevel and its JSON body is deserialized.
                var list = SmartCreateManager.LoadSmartCreateTemp();
                foreach (var item in list)
                {
                    if (item.DistributionLevel == EDistributionLevel.Plan)
                    {
                        // A template whose data does not deserialize to a plan model is skipped
                        // instead of aborting the import.
                        var aModel = MyJson.Deserialize<SmartCreatePlanModel>(item.Data);
                        if (aModel == null)
                        {
                            continue;
                        }

                        // 过滤准备上传的数据
                        if (this.PlanList._ModelLevel.OptType == EOptTarget.OptConvert)
                        {
                            if (aModel.EDelivery < EDelivery.微信小程序落地页)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (aModel.EDelivery >= EDelivery.微信小程序落地页)
                            {
                                continue;
                            }
                        }
                        models.Add(new PlanImportModel
                        {
                            TemplateName = aModel.TemplateName,
                            Bids = this.PlanList._ModelLevel.OptType == EOptTarget.OptConvert ? Convert.ToString(aModel.ConvertBid) : Convert.ToString(aModel.Bid),
                            Budget = aModel.Budget == 0 ? "不限" : MyConvert.ToString(aModel.Budget),
                            DeepBids = MyConvert.ToString(aModel.DeepConvertBid),
                            EDelivery = aModel.EDelivery.ToDesc(),
                            Models = aModel.Copy()
                        });
                    }
                }

                smartCreateImportControl.SetValue(new ImportModel()
                {
                    ImportType = EImportType.Plan,
                    PlanImportModel = models,
                });

                // PopupShowDialog returns true only when the dialog is confirmed; cancelling
                // leaves PlanData and the tree as they were.
                if (ShellWindow.PopupShowDialog("计划模板", smartCreateImportControl, Window.GetWindow(this)))
                {
                    // 确定操作
                    if (smartCreateImportControl.Result.State != EResultState.Success)
                    {
                        return;
                    }
                    // 批量模式模板集合
                    foreach (var model in smartCreateImportControl.Result.Data.PlanImportModel)
                    {
                        // The indexer overwrites an existing plan with the same template name
                        // instead of throwing on a duplicate.
                        PreviewItemData.PlanData[model.TemplateName] = model.Models;
                    }
                    // The tree is cleared and then rebuilt from every key, so earlier plans stay
                    // and each plan appears exactly once.
                    PlanList.Clear();
                    foreach (var key in PreviewItemData.PlanData.Keys)
                    {
                        PreviewItemData.ItemChanged(PreviewItemData.PlanData[key].TemplateName, EDistributionLevel.Plan);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("导入本地计划模板", ex);
            }
        }
        /// <summary>
        /// Mirrors ImportPlanBtn_Click for user-material (component) templates. It applies no
        /// delivery filter, and it shows industry and label lists joined with commas for each
        /// template.
        /// </summary>
        private void ImportIdeaCommonBtn_Click()
        {
            try
            {
                // 检查选中的账户数量
                if (!EnsureSelectedAccount()) return;


                SmartCreateImportControl smartCreateImportControl = new SmartCreateImportControl();
                smartCreateImportControl.Height = 500;
                List<LabelImportModel> models = new ();
                var list = SmartCreateManager.LoadSmartCreateTemp();
                foreach (var item in list)
                {
                    if (item.DistributionLevel == EDistributionLevel.IdeaCommon)
                    {
                        var aModel = MyJson.Deserialize<SmartCreateIdeaCommonModel>(item.Data);
                        if (aModel == null)
                        {
                            continue;
                        }

                        models.Add(new LabelImportModel
                        {
                            TemplateName = aModel.TemplateName,
                            Industry = String.Join(",", aModel.IdeaItemize.ToNames()),
                            Label = String.Join(",", aModel.IdeaLabel),
                            CommonSource = aModel.CommonSource,
                            Models = aModel.Copy()
                        });
                    }
                }

                smartCreateImportControl.SetValue(new ImportModel()
                {
                    ImportType = EImportType.Label,
                    LabelImportModel = models,
                });

                if (ShellWindow.PopupShowDialog("公共组件模板", smartCreateImportControl, Window.GetWindow(this)))
                {
                    // 确定操作
                    if (smartCreateImportControl.Result.State != EResultState.Success)
                    {
                        return;
                    }
                    // 批量模式模板集合
                    foreach (var model in smartCreateImportControl.Result.Data.LabelImportModel)
                    {
                        // As with plans, a picked template replaces any entry with the same name
                        // in IdeaCommonData.
                        PreviewItemData.IdeaCommonData[model.TemplateName] = model.Models;
                    }
                    // Rebuilding from every key keeps the existing components and adds the new
                    // ones, without duplicate nodes.
                    IdeaCommonList.Clear();
                    foreach (var key in PreviewItemData.IdeaCommonData.Keys)
                    {
                        PreviewItemData.ItemChanged(PreviewItemData.IdeaCommonData[key].TemplateName, EDistributionLevel.IdeaCommon);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("导入本地公共组件模板", ex);
            }
        }
        /// <summary>
        /// Builds the single tree row for one user-material template. The row is keyed by the next
        /// MakeAID and carries aKey as its value. It holds a horizontal tail of edit, copy and
        /// delete buttons. The aIdGridItem argument is not read here.
        /// </summary>
        private List<JwTreeViewItemV2> GetIdeaCommonData(string aKey, long? aSubKey = null, string aSubValue = null, ItemCollection<IdeaGridItem> aIdGridItem = null)
        {
            var list = new List<JwTreeViewItemV2>();
            JwTreeViewItemV2 tvParent = null;
            JwTreeViewItemV2 tvChild = null;

            // When aSubKey has a value, it is stored on the node as a string (for example 101
            // becomes "101"). Otherwise the node gets null there.
            tvChild = new JwTreeViewItemV2(new KeyValueUnionItem(MakeAID, aKey, aSubKey.HasValue ? aSubKey.ToString() : null, null));
            MakeAID++;

            // 创建 StackPanel 用于容纳编辑图片和删除按钮
            StackPanel stackPanel = new StackPanel { Orientation = Orientation.Horizontal};

            JwButton btnEdit = new JwButton
            {
                ToolTip = "编辑公共组件",
                Image = this.FindResource("Edit") as BitmapImage,
                Style = this.FindResource("ImageBtn_Positioning") as Style,
                Tag = tvChild
            };
            btnEdit.Click += IdeaCommonEdit;


            JwButton btnCopy = new JwButton
            {
                ToolTip = "复制公共组件",
                Image = this.FindResource("Copy") as BitmapImage,
                Style = this.FindResource("ImageBtn_Positioning") as Style,
                Tag = tvChild
            };
            btnCopy.Click += CopyIdeaCommonClick;

            JwButton btnDelete = new JwButton
            {
                ToolTip = "删除公共组件",
                Image = this.FindResource("Delete") as BitmapImage,
                Style = this.FindResource("ImageBtn_Positioning") as Style,
                Tag = tvChild
            };
            btnDelete.Click += DelIdeaCommonClick;

            // 将编辑和删除 Button 添加到 StackPanel
            stackPanel.Children.Add(btnEdit);
            stackPanel.Children.Add(btnCopy);
            stackPanel.Children.Add(btnDelete);

            // 将 StackPanel 设置给 NodeControl 的 TailControl
            tvChild.TailControl = stackPanel;

            // tvParent is never set in this builder, so the list holds only the child row.
            if (tvParent != null)
            {
                list.Add(tvParent);
            }
            list.Add(tvChild);
            return list;
        }
        /// <summary>
        /// Opens the component editor on an existing template. It looks the model up in
        /// IdeaCommonData by the node's Value and flags it with Edit. The model is attached to the
        /// list's ModelLevel, and LabelSetting is preloaded with it. A name that is not in the
        /// dictionary throws KeyNotFoundException, which is logged, and no editor opens.
        /// </summary>
        private void IdeaCommonEdit(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButton btnEdit = sender as JwButton;
                JwTreeViewItemV2 tvChild = btnEdit.DataContext as JwTreeViewItemV2;
                modelLevel2 = IdeaCommonList._ModelLevel;
                // The stored model itself is passed on, not a copy, so changes the editor makes to
                // it change the entry in IdeaCommonData.
                SmartCreateIdeaCommonModel aModel = PreviewItemData.IdeaCommonData[tvChild.Value];
                modelLevel2.DistributionLevel = EDistributionLevel.IdeaCommon;
                modelLevel2.IdeaCommonModel = aModel;
                modelLevel2.IdeaCommonModel.Edit = true;
                LabelSetting c = new(this.dicSelectedAccount)
                {
                    ModelLevel = modelLevel2
                };
                c.SetValue(modelLevel2.IdeaCommonModel);
                ListChangedEvent?.Invoke(modelLevel2, c);
            }
            catch (Exception ex)
            {
                Log.Error("编辑公共组件", ex);
            }
        }
        /// <summary>
        /// Deletes a component. The tracking click is sent first, then the template is removed from
        /// IdeaCommonData and its node is removed from the tree. Dictionary.Remove on a missing
        /// name just returns false.
        /// </summary>
        private void DelIdeaCommonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // 打点
                TrackingManager.ClickAsync(ETrackCode.智能创建, 4008000L, "删除组件", "组件");

                JwButton btnDel = sender as JwButton;
                JwTreeViewItemV2 tvChild = btnDel.DataContext as JwTreeViewItemV2;
                string tempName = tvChild.Value;
                PreviewItemData.IdeaCommonData.Remove(tempName);
                PreviewItemData.ItemDelete(tempName, EDistributionLevel.IdeaCommon);
            }
            catch (Exception ex)
            {
                Log.Error("公共组件列表删除节点", ex);
            }
        }
        /// <summary>
        /// Duplicates a component under a generated name. The copy is named "用户素材" followed by the
        /// current IdeaCommonCount, and the counter then increments. For example, a count of 3
        /// names it "用户素材3" and leaves the count at 4.
        /// </summary>
        private void CopyIdeaCommonClick(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButton btnDel = sender as JwButton;
                JwTreeViewItemV2 tvChild = btnDel.DataContext as JwTreeViewItemV2;
                SmartCreateIdeaCommonModel item = PreviewItemData.IdeaCommonData[tvChild.Value].Copy();

                string tempName = "用户素材" + PreviewItemData.IdeaCommonCount;
                PreviewItemData.IdeaCommonCount++;
                item.TemplateName = tempName;
                // Add throws if a template already has the generated name. The counter has already
                // moved on by then, and the exception is logged.
                PreviewItemData.IdeaCommonData.Add(tempName, item);
                PreviewItemData.ItemChanged(tempName, EDistributionLevel.IdeaCommon);
            }
            catch (Exception ex)
            {
                Log.Error("公共组件列表复制节点", ex);
            }
        }

        /// <summary>
        /// Opens the platform-material editor for an existing entry. The lookup uses the node's
        /// Key. The editor receives the whole IdeaData dictionary plus that key, so it can edit
        /// that entry in place.
        /// </summary>
        private void IdeaEdit(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButton btnEdit = sender as JwButton;
                JwTreeViewItemV2 tvChild = btnEdit.DataContext as JwTreeViewItemV2;
                modelLevel2 = IdeaList._ModelLevel;
                SmartCreateIdeaModel aModel2 = PreviewItemData.IdeaData[tvChild.Key];
                modelLevel2.DistributionLevel = EDistributionLevel.Idea;
                modelLevel2.IdeaModel = aModel2;
                modelLevel2.IdeaModel.Edit = true;
                AddIdea c = new(this.dicSelectedAccount)
                {
                    ModelLevel = modelLevel2
                };
                // Drawer requests from the material editor go through OnOpenDrawer2 to this
                // control's OpenDrawer2Event.
                c.OpenDrawer2Event += OnOpenDrawer2;
                c.SetValue(PreviewItemData.IdeaData, tvChild.Key);
                ListChangedEvent?.Invoke(modelLevel2, c);
            }
            catch (Exception ex)
            {
                Log.Error("编辑平台素材", ex);
            }
        }

        /// <summary>
        /// Deletes a platform material by the node's Key. It removes the entry from IdeaData and
        /// then asks the list to drop the matching node.
        /// </summary>
        private void DelIdeaClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // 打点
                TrackingManager.ClickAsync(ETrackCode.智能创建, 4008000L, "删除素材", "通用素材列表");

                JwButton btnDel = sender as JwButton;
                JwTreeViewItemV2 tvChild = btnDel.DataContext as JwTreeViewItemV2;
                string tempName = tvChild.Key;
                PreviewItemData.IdeaData.Remove(tempName);
                PreviewItemData.ItemDelete(tempName, EDistributionLevel.Idea);
            }
            catch (Exception ex)
            {
                Log.Error("平台素材列表删除节点", ex);
            }
        }
        /// <summary>
        /// Duplicates a platform material under a generated name made from "用户素材" and the IdeaCount
        /// counter, which increments on every call.
        /// </summary>
        private void CopyIdeaClick(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButton btnDel = sender as JwButton;
                JwTreeViewItemV2 tvChild = btnDel.DataContext as JwTreeViewItemV2;
                SmartCreateIdeaModel item = PreviewItemData.IdeaData[tvChild.Value];

                string tempName = "用户素材" + PreviewItemData.IdeaCount;
                PreviewItemData.IdeaCount++;
                PreviewItemData.ItemChanged(tempName, EDistributionLevel.Idea);
                item.TemplateName = tempName;
                PreviewItemData.IdeaData.Add(tempName, item);
            }
            catch (Exception ex)
            {
                Log.Error("平台素材列表复制节点", ex);
            }
        }

        /// <summary>
        /// 添加素材
        /// </summary>
        /// <param name="a"></param>
        private void AddIdeaCommon(ModelLevel a)
        {
            try
            {
                if (!EnsureSelectedAccount()) return;

                // 打点
                TrackingManager.ClickAsync(ETrackCode.智能创建, 4002000L, "添加组件", "用户素材");

                LabelSetting modSetLabel = new(this.dicSelectedAccount)
                {
                    ModelLevel = a
                };
                // SetValue with no arguments starts the editor on empty settings, unlike
                // IdeaCommonEdit, which passes an existing model.
                modSetLabel.SetValue();
                ListChangedEvent?.Invoke(a, modSetLabel);

                // 打点
                TrackingManager.ClickAsync(ETrackCode.智能创建, 4002001L, "添加组件", "用户素材");
            }
            catch (Exception ex)
            {
                Log.Error("组件", ex);
            }
        }

        /// <summary>
        /// Opens the plan editor for the plan list's ModelLevel. It preloads the plan only when the
        /// ModelLevel already carries a PlanModel flagged for editing; otherwise the editor starts
        /// blank.
        /// </summary>
        private void AddPlanClick(ModelLevel a)
        {
            try
            {
                // 检查选中的账户数量
                if (!EnsureSelectedAccount()) return;

                // 打点
                TrackingManager.ClickAsync(ETrackCode.智能创建, 4002000L, "添加计划", "计划");

                AddPlan add = new AddPlan(a);
                if (a.PlanModel != null)
                {
                    if (a.PlanModel.Edit == true)
                    {
                        // When an existing plan is being edited, the template-name row is hidden.
                        add.StackPanel_TempName.Visibility = Visibility.Collapsed;
                        add.SetValue(a.PlanModel);
                    }
                    else
                    {
                        add.SetValue();
                    }
                }
                else
                {
                    add.SetValue();
                }
                ListChangedEvent?.Invoke(a, add);

                // 打点
                TrackingManager.ClickAsync(ETrackCode.智能创建, 4002001L, "添加计划", "计划");
            }
            catch (Exception ex)
            {
                Log.Error("计划", ex);
            }
        }

        /// <summary>
        /// Opens the account editor with one entry per selected account. Each entry holds the saved
        /// Objective-level templates of that account whose EObjectiveType equals the list's
        /// ObjType. For example, an account with three saved Objective templates, two of the
        /// requested type, gets a ModelList of two.
        /// </summary>
        private void AddObjective(ModelLevel alevel)
        {
            try
            {
                // 检查选中的账户数量
                if (!EnsureSelectedAccount()) return;

                // 打点
                TrackingManager.ClickAsync(ETrackCode.智能创建, 4002000L, "添加账户", "账户");


                AddObjective add = new AddObjective(alevel);
                // 添加账户
                var models = SmartCreateManager.LoadSmartCreateTemp();
                List<SmartCreateObjectiveAccountModel> addAccSetModDic = new();
                // Iterates dicSelectedAccount, which EnsureSelectedAccount has just made sure is
                // not empty.
                foreach (var item in dicSelectedAccount.Keys)
                {
                    // 表示全部更新
                    var value = models == null ? null : models.FindAll(o => o.AccountId == item && o.DistributionLevel == EDistributionLevel.Objective);

                    List<SmartCreateObjectiveModel> TmepName = new List<SmartCreateObjectiveModel>();
                    if (value != null)
                    {
                        foreach (var m in value)
                        {
                            var dd = MyJson.Deserialize<SmartCreateObjectiveModel>(m.Data);
                            // Templates that fail to deserialize, or that have a different
                            // objective type, are skipped.
                            if (dd != null && dd.EObjectiveType == alevel.ObjType)
                            {
                                TmepName.Add(MyJson.Deserialize<SmartCreateObjectiveModel>(m.Data));
                            }
                        }
                    }
                    addAccSetModDic.Add(new SmartCreateObjectiveAccountModel
                    {
                        AccId = item,
                        AccountName = dicSelectedAccount[item],
                        ModelList = TmepName,
                        MouldNumber = 0
                    });
                }
                add.SetValue(addAccSetModDic);
                // This subscribes the delegate that OpenDrawer2Event holds at this moment, so
                // handlers added to this control later are not called from this editor.
                add.OpenDrawer2Event += OpenDrawer2Event;
                // After the editor changes the account templates, Add_RefreshTree redraws the
                // account tree from ObjectiveDetaileDate.
                add.RefreshTree += Add_RefreshTree;
                ListChangedEvent?.Invoke(alevel, add);

                // 打点
                TrackingManager.ClickAsync(ETrackCode.智能创建, 4002001L, "添加账户", "账户");

            }
            catch (Exception ex)
            {
                Log.Error("账户", ex);
            }
        }

        /// <summary>
        /// Redraws the account tree from scratch. It clears the list's values and then adds one
        /// node for each stored template, grouped under its AccountId and AccountName. Null entries
        /// in an account's list are skipped.
        /// </summary>
        private void Add_RefreshTree()
        {
            try
            {
                // 添加账户
                ObjectiveList.ClearValue();
                foreach (var key in PreviewItemData.ObjectiveDetaileDate.Keys)
                {
                    var value = PreviewItemData.ObjectiveDetaileDate[key];
                    foreach (var item in value)
                    {
                        if (item != null)
                        {
                            PreviewItemData.ItemChanged(item.TemplateName, EDistributionLevel.Objective, item.AccountId, item.AccountName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("账户", ex);
            }
        }

        /// <summary>
        /// Opens the targeting picker for the selected accounts. This handler has no try/catch, so
        /// an exception reaches whatever raised the list's AddChangedEvent.
        /// </summary>
        private void AddTargeting(ModelLevel alevel)
        {
            {
                // 检查选中的账户数量
                if (!EnsureSelectedAccount()) return;

                // 打点
                TrackingManager.ClickAsync(ETrackCode.智能创建, 4002000L, "添加定向", "定向");


                TargetingSelect targetingSelect = new TargetingSelect(this.dicSelectedAccount)
                {
                    mModelLevel = alevel
                };
                // Drawer requests from the targeting picker are forwarded through OnOpenDrawer2.
                targetingSelect.OpenDrawer2Event += OnOpenDrawer2;
                ListChangedEvent?.Invoke(alevel, targetingSelect);

                // 打点
                TrackingManager.ClickAsync(ETrackCode.智能创建, 4002001L, "添加定向", "定向");
            }
        }

        /// <summary>
        /// Relays a child editor's drawer request, if this control has a subscriber, to whoever
        /// handles OpenDrawer2Event.
        /// </summary>
        private void OnOpenDrawer2(ModelLevel aModelLevel, SmartCreateControlPopup aPopup)
        {
            OpenDrawer2Event?.Invoke(aModelLevel, aPopup);
        }

        /// <summary>
        /// Opens the platform-material editor in add mode. Passing null as the key, instead of an
        /// entry name as IdeaEdit does, makes it start a new entry in IdeaData. Like AddTargeting,
        /// it has no try/catch.
        /// </summary>
        private void AddIdea(ModelLevel aModelLevel)
        {
            {
                // 检查选中的账户数量
                if (!EnsureSelectedAccount()) return;

                // 打点
                TrackingManager.ClickAsync(ETrackCode.智能创建, 4002000L, "添加素材", "素材");


                AddIdea add = new AddIdea(this.dicSelectedAccount)
                {
                    ModelLevel = aModelLevel
                };
                // Gives the editor a way to empty the platform-material tree, through
                // IdeaList.Clear.
                add.ClearJwTreeData += IdeaList.Clear;
                add.OpenDrawer2Event += OnOpenDrawer2;
                add.SetValue(PreviewItemData.IdeaData, null);
                ListChangedEvent?.Invoke(aModelLevel, add);

                // 打点
                TrackingManager.ClickAsync(ETrackCode.智能创建, 4002001L, "添加素材", "素材");
            }
        }


        /// <summary>
        /// Builds an AppTarget popup for a fixed account id and hands it to the host through
        /// ListChangedEvent.
        /// </summary>
        private void AppTargrt(ModelLevel alevel)
        {
            long ACCID = 13830915;
            AppTarget targetingSelect = new AppTarget();
            targetingSelect.SetAccid(ACCID);
            ListChangedEvent?.Invoke(alevel, targetingSelect);
        }


        /// <summary>
        /// Builds the tree row for one plan template: a node keyed by the next MakeAID that carries
        /// aKey as its value, and a tail of edit, copy and delete buttons. Only the child row is
        /// returned.
        /// </summary>
        private List<JwTreeViewItemV2> GetPlanTreeItems(string aKey, long? aSubKey = null, string aSubValue = null, ItemCollection<IdeaGridItem> aIdGridItem = null)
        {
            List<JwTreeViewItemV2> list = new List<JwTreeViewItemV2>();
            JwTreeViewItemV2 tvParent = null;
            JwTreeViewItemV2 tvChild = null;

            tvChild = new JwTreeViewItemV2(new KeyValueUnionItem(MakeAID, aKey, aSubKey.HasValue ? aSubKey.ToString() : null,  null));
            MakeAID++;

            // 创建 StackPanel 用于容纳编辑图片和删除按钮
            StackPanel stackPanel = new StackPanel { Orientation = Orientation.Horizontal };

            JwButton btnEdit = new JwButton
            {
                ToolTip = "编辑计划",
                Image = this.FindResource("Edit") as BitmapImage,
                Style = this.FindResource("ImageBtn_Positioning") as Style,
                Tag = tvChild
            };
            // EditPlan reads the node from the button's Tag, which is set to tvChild above.
            btnEdit.Click += EditPlan;

            JwButton btnDel = new JwButton
            {
                ToolTip = "复制计划",
                Image = this.FindResource("Copy") as BitmapImage,
                Style = this.FindResource("ImageBtn_Positioning") as Style,
                Tag = tvChild
            };
            btnDel.Click += CopyPlanClick;

            JwButton btnDel2 = new JwButton
            {
                ToolTip = "删除计划",
                Image = this.FindResource("Delete") as BitmapImage,
                Style = this.FindResource("ImageBtn_Positioning") as Style,
                Tag = tvChild
            };
            btnDel2.Click += DelPlanClick;

            // 将编辑和删除 Button 添加到 StackPanel
            stackPanel.Children.Add(btnEdit);
            stackPanel.Children.Add(btnDel);
            stackPanel.Children.Add(btnDel2);

            // 将 StackPanel 设置给 NodeControl 的 TailControl
            tvChild.TailControl = stackPanel;
            if (tvParent != null)
            {
                list.Add(tvParent);
            }
            list.Add(tvChild);
            return list;
        }

        /// <summary>
        /// Opens the plan editor for the clicked plan. If the plan is still in PlanData, it is
        /// flagged with Edit and preloaded. If it is not, the editor opens blank. Saving in the
        /// editor comes back through EditorPlanEvent.
        /// </summary>
        private void EditPlan(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButton btnDel = (JwButton)sender;
                JwTreeViewItemV2 tvChild = btnDel.Tag as JwTreeViewItemV2;

                AddPlan add = new AddPlan(PlanList._ModelLevel);
                // The editor reports the saved model and the name it was opened with, so
                // EditorPlanEvent can find the entry even when the template was renamed.
                add.EditorEvent += EditorPlanEvent;
                SmartCreatePlanModel createPlanModel;
                if (PreviewItemData.PlanData.TryGetValue(tvChild.Value, out createPlanModel))
                {
                    SmartCreatePlanModel model = PreviewItemData.PlanData[tvChild.Value];
                    model.Edit = true;
                    add.SetValue(model);
                }
                ListChangedEvent?.Invoke(PlanList._ModelLevel, add);
            }
            catch (Exception ex)
            {
                Log.Error("计划列表编辑计划", ex);
            }
        }

        /// <summary>
        /// Puts an edited plan back into PlanData. It walks the plans in key order, replaces the
        /// one whose TemplateName equals editName, and rebuilds the dictionary keyed by each
        /// model's current TemplateName. For example, with plans "计划1" and "计划2", editing "计划2"
        /// into a model named "促销" leaves the keys "计划1" and "促销". It then redraws every plan node.
        /// </summary>
        private void EditorPlanEvent(SmartCreatePlanModel selectedPlanModel, string editName)
        {
            try
            {
                var list1 = new List<SmartCreatePlanModel>();
                foreach (var item2 in PreviewItemData.PlanData.Keys)
                {
                    if (PreviewItemData.PlanData[item2].TemplateName.Equals(editName))
                    {
                        list1.Add(selectedPlanModel);
                    }
                    else
                    {
                        list1.Add(PreviewItemData.PlanData[item2]);
                    }
                }
                // PlanData is cleared and then replaced with a new dictionary, so another holder
                // of the old instance ends up with an empty one.
                PreviewItemData.PlanData.Clear();
                PreviewItemData.PlanData = QuaveNor.Extensions.ToDictionary(list1, m => m.TemplateName);
                // ClearValue empties the tree before every plan is added back, so renamed plans
                // lose their old nodes.
                PlanList.ClearValue();
                foreach (var key in PreviewItemData.PlanData.Keys)
                {
                    PreviewItemData.ItemChanged(PreviewItemData.PlanData[key].TemplateName, EDistributionLevel.Plan);
                }
            }
            catch (Exception ex)
            {
                Log.Error("计划列表编辑计划事件返回", ex);
            }
        }

        /// <summary>
        /// Duplicates a plan with a Copy() of its model. The new name is "计划", the current
        /// PlanCount, the plan's PlanName in parentheses, and then "--副本". For example, PlanCount 2
        /// and PlanName "A" give "计划2(A)--副本" and leave PlanCount at 3. A name that already exists
        /// makes Add throw, and the exception is logged.
        /// </summary>
        private void CopyPlanClick(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButton btnDel = (JwButton)sender;
                JwTreeViewItemV2 tvChild = btnDel.DataContext as JwTreeViewItemV2;
                SmartCreatePlanModel item = PreviewItemData.PlanData[tvChild.Value].Copy();

                string tempName = "计划" + PreviewItemData.PlanCount + "(" + item.PlanName + ")" + "--副本";
                PreviewItemData.PlanCount++;
                item.TemplateName = tempName;
                PreviewItemData.PlanData.Add(tempName, item);
                PreviewItemData.ItemChanged(tempName, EDistributionLevel.Plan);
            }
            catch (Exception ex)
            {
                Log.Error("计划列表复制计划", ex);
            }
        }

        /// <summary>
        /// Deletes a plan. The tracking click is sent first, then the plan is removed from PlanData
        /// by the node's Value and its tree node is removed.
        /// </summary>
        private void DelPlanClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // 打点
                TrackingManager.ClickAsync(ETrackCode.智能创建, 4008000L, "删除计划", "计划");

                JwButton btnDel = (JwButton)sender;
                JwTreeViewItemV2 tvChild = btnDel.DataContext as JwTreeViewItemV2;
                string tempName = tvChild.Value;
                PreviewItemData.PlanData.Remove(tempName);
                PreviewItemData.ItemDelete(tempName, EDistributionLevel.Plan);
            }
            catch (Exception ex)
            {
                Log.Error("计划列表删除节点", ex);
            }
        }



        /// <summary>
        /// Deletes one account template. The node's Parent holds the account id as a string, and
        /// its Value holds the template name. Only the first matching template in that account's
        /// list is removed. If the account has no templates left, its key is dropped, so GetValue
        /// reports that account as missing.
        /// </summary>
        private void DelObjectiveClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // 打点
                TrackingManager.ClickAsync(ETrackCode.智能创建, 4008000L, "删除推广", "账户");

                JwButton btnDel = (JwButton)sender;
                JwTreeViewItemV2 jwTreeViewItemV = btnDel.Tag as JwTreeViewItemV2;
                List<SmartCreateObjectiveModel> list;
                if (PreviewItemData.ObjectiveDetaileDate.TryGetValue(jwTreeViewItemV.Parent, out list))
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Template names are compared with Equals, so the match is exact and
                        // case-sensitive.
                        if (PreviewItemData.ObjectiveDetaileDate[jwTreeViewItemV.Parent][i].TemplateName.Equals(jwTreeViewItemV.Value))
                        {
                            PreviewItemData.ObjectiveDetaileDate[jwTreeViewItemV.Parent].RemoveAt(i);
                            break;
                        }
                    }
                }

                if (PreviewItemData.ObjectiveDetaileDate.TryGetValue(jwTreeViewItemV.Parent, out list) && list == null | list.Count == 0)
                {
                    PreviewItemData.ObjectiveDetaileDate.Remove(jwTreeViewItemV.Parent);
                }
                // The parent id is passed so that the list removes the node under the right
                // account group.
                PreviewItemData.ItemDelete(jwTreeViewItemV.Value, EDistributionLevel.Objective, jwTreeViewItemV.Parent);
            }
            catch (Exception ex)
            {
                Log.Error("账户列表删除节点", ex);
            }
        }

        /// <summary>
        /// Builds the account-tree rows for one template. When aSubKey is given and the tree has no
        /// top-level item for that account yet, an account node is created first (key = account id,
        /// value = aSubValue) and returned before the child. For example, the first template of
        /// account 101 returns the account node and the template node, and later templates of 101
        /// return only the template node.
        /// </summary>
        private List<JwTreeViewItemV2> GetObjectedData(string aKey, long? aSubKey = null, string aSubValue = null, ItemCollection<IdeaGridItem> aIdGridItem = null)
        {
            List<JwTreeViewItemV2> list = new();
            JwTreeViewItemV2 tvParent = null;
            JwTreeViewItemV2 tvChild = null;

            var list1 = ObjectiveList.JwUnionBoxSelectedTree.ItemsSource;
            if (aSubKey != null)
            {
                // Compares against the account id as a string, because tree item keys are strings.
                if (list1.Find(a => a.Key == aSubKey.ToString()) == default)
                {
                    tvParent = new JwTreeViewItemV2(new KeyValueUnionItem(MyConvert.ToLong(aSubKey, 0), aSubValue, null, null));
                }
            }

            tvChild = new JwTreeViewItemV2(new KeyValueUnionItem(MakeAID, aKey, aSubKey.HasValue ? aSubKey.ToString() : null, null));
            MakeAID++;

            // 创建 StackPanel 用于容纳编辑图片和删除按钮
            StackPanel stackPanel = new StackPanel { Orientation = Orientation.Horizontal };

            JwButton btnDel = new JwButton
            {
                ToolTip = "搭配定向",
                Image = this.FindResource("Edit") as BitmapImage,
                Style = this.FindResource("ImageBtn_Positioning") as Style,
                Tag = tvChild
            };
            // The edit-icon button opens the template's details through AdvertClick.
            btnDel.Click += AdvertClick;

            JwButton btnDel3 = new JwButton
            {
                ToolTip = "编辑推广",
                Visibility = Visibility.Collapsed,
                Image = this.FindResource("Copy") as BitmapImage,
                Style = this.FindResource("ImageBtn_Positioning") as Style,
                Tag = tvChild
            };
            btnDel3.Click += NewObjectiveClick;

            JwButton btnDel2 = new JwButton
            {
                ToolTip = "删除推广",
                Image = this.FindResource("Delete") as BitmapImage,
                Style = this.FindResource("ImageBtn_Positioning") as Style,
                Tag = tvChild
            };
            // Delete removes the template from ObjectiveDetaileDate through DelObjectiveClick.
            btnDel2.Click += DelObjectiveClick;

            // 将编辑和删除 Button 添加到 StackPanel

            stackPanel.Children.Add(btnDel);
            stackPanel.Children.Add(btnDel3);
            stackPanel.Children.Add(btnDel2);

            // 将 StackPanel 设置给 NodeControl 的 TailControl
            tvChild.TailControl = stackPanel;

            if (tvParent != null)
            {
                list.Add(tvParent);
            }
            list.Add(tvChild);
            return list;
        }

        /// <summary>
        /// Resets all targetings of every account to a new empty store and recomputes the result
        /// count.
        /// </summary>
        private void Idea_ClearContentEvent()
        {
            PreviewItemData.TargetingData = new Dictionary<long, Dictionary<string, SmartCreateTargetingModel>>();
            UpdateCount();
        }

        /// <summary>
        /// Builds the targeting-tree rows for one targeting. It groups them under an account node
        /// in the same way GetObjectedData does. The edit and delete buttons carry the account id
        /// (aSubKey) in Tag, and their handlers use it to pick the account's targeting dictionary.
        /// </summary>
        private List<JwTreeViewItemV2> GetTargetingData(string aKey, long? aSubKey = null, string aSubValue = null, ItemCollection<IdeaGridItem> aIdGridItem = null)
        {

            var list = new List<JwTreeViewItemV2>();
            JwTreeViewItemV2 tvParent = null;
            JwTreeViewItemV2 tvChild = null;

            var list1 = this.TargetingList.JwUnionBoxSelectedTree.ItemsSource;
            if (aSubKey != null)
            {
                if (list1.Find(a => a.Key == aSubKey.ToString()) == default)
                {
                    tvParent = new JwTreeViewItemV2(new KeyValueUnionItem(MyConvert.ToLong(aSubKey, 0), aSubValue, null, null));
                }
            }

            tvChild = new JwTreeViewItemV2(new KeyValueUnionItem(MakeAID, aKey, aSubKey.HasValue ? aSubKey.ToString() : null, null));
            MakeAID++;

            // 创建 StackPanel 用于容纳编辑图片和删除按钮
            StackPanel stackPanel = new StackPanel { Orientation = Orientation.Horizontal };

            JwButton btnEditParam = new JwButton
            {
                ToolTip = "编辑定向",
                Image = this.FindResource("Edit") as BitmapImage,
                Style = this.FindResource("ImageBtn_Positioning") as Style,
                Tag = aSubKey
            };
            btnEditParam.Click += TargetedPackageCommonEdit;

            JwButton btnDel2 = new JwButton
            {
                ToolTip = "删除定向",
                Image = this.FindResource("Delete") as BitmapImage,
                Style = this.FindResource("ImageBtn_Positioning") as Style,
                Tag = aSubKey
            };
            btnDel2.Click += DelTargetingClick;

            // 将编辑和删除 Button 添加到 StackPanel
            if (!SmartCreateManager.GetTargetingPackageNames(MyConvert.ToLong(aSubKey, 0)).Contains(aKey))
            {
                stackPanel.Children.Add(btnEditParam);
            }
            stackPanel.Children.Add(btnDel2);

            // 将 StackPanel 设置给 NodeControl 的 TailControl
            tvChild.TailControl = stackPanel;
            if (tvParent != null)
            {
                list.Add(tvParent);
            }
            list.Add(tvChild);
            return list;
        }

        /// <summary>
        /// Builds the row for one platform material. The row has a vertical edit and delete pair
        /// followed by one 90 by 52 grey tile per grid item, laid out by the item's style. The
        /// controls go into CenterControl rather than TailControl. The node key is "素材" followed by
        /// aKey, and its value is empty.
        /// </summary>
        private List<JwTreeViewItemV2> GetIdeaData(string aKey, long? aSubKey = null, string aSubValue = null, ItemCollection<IdeaGridItem> aIdGridItem = null)
        {
            var list = new List<JwTreeViewItemV2>();
            JwTreeViewItemV2 tvParent = null;
            JwTreeViewItemV2 tvChild = null;

            tvChild = new JwTreeViewItemV2(new KeyValueUnionItem("素材" + aKey, "", aSubKey.HasValue ? aSubKey.ToString() : null, null));
            MakeAID++;

            // 创建 StackPanel 用于容纳素材图片
            StackPanel stackPanel = new StackPanel { Orientation = Orientation.Horizontal, CanHorizontallyScroll = true };

            JwButton btnEdit = new JwButton
            {
                ToolTip = "编辑素材",
                Background = Brushes.Red,
                Image = this.FindResource("Edit") as BitmapImage,
                Style = this.FindResource("ImageBtn_Positioning") as Style,
                Tag = tvChild,
                Margin = new Thickness(0)
            };
            btnEdit.Click += IdeaEdit;

            JwButton btnDel = new JwButton
            {
                ToolTip = "删除素材",
                Image = this.FindResource("Delete") as BitmapImage,
                Style = this.FindResource("ImageBtn_Positioning") as Style,
                Tag = tvChild,
                Margin = new Thickness(0, -5, 0, 0)
            };
            btnDel.Click += DelIdeaClick;

            Grid grid = new Grid();
            grid.Children.Add(stackPanel);
            // The negative left margin and the fixed height of 60 set where the tiles sit inside
            // the row.
            stackPanel.Margin = new Thickness(-20, 5, 0, 5);
            stackPanel.Height = 60;

            // 编辑和删除按钮纵向排列
            StackPanel btnPanel = new StackPanel
            {
                Orientation = Orientation.Vertical,
                Height = 52,
                Width = 30,
                HorizontalAlignment = HorizontalAlignment.Center,
                Margin = new Thickness(0, 0, 5, 0)
            };
            btnPanel.Children.Add(btnEdit);
            btnPanel.Children.Add(btnDel);
            stackPanel.Children.Add(btnPanel);

            // Items with a style not handled below add no tile. A tile with an empty or null image
            // path stays as a blank grey box.
            foreach (IdeaGridItem item in aIdGridItem)
            {
                if (item.Style == EIdeaStyle.大图 || item.Style == EIdeaStyle.小图 || item.Style == EIdeaStyle.竖图)
                {
                    StackPanel picPanel = new StackPanel
                    {
                        Orientation = Orientation.Horizontal,
                        Height = 52,
                        Width = 90,
                        Background = (Brush)new BrushConverter().ConvertFrom("#F2F3F5"),
                        Margin = new Thickness(0, 0, 5, 0)
                    };
                    if (item.Image1 != null && item.Image1 != "")
                    {
                        System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                        image.Source = SetImageSource(item.Image1);
                        // In a single-image tile, 大图 images are 100 wide. 小图 and 竖图 images are 50
                        // wide with a left margin of 20, which centres them in the 90-wide tile.
                        if (item.Style == EIdeaStyle.大图)
                        {
                            image.Width = 100;
                        }
                        else
                        {
                            image.Width = 50;
                            image.Margin = new Thickness(20, 0, 0, 0);
                        }
                        picPanel.Children.Add(image);
                    }
                    stackPanel.Children.Add(picPanel);
                }
                else if (item.Style == EIdeaStyle.三图)
                {
                    // A 三图 tile takes up to three 50-wide images in a row, one for each non-empty
                    // path among Image1 to Image3.
                    StackPanel picPanel = new StackPanel
                    {
                        Orientation = Orientation.Horizontal,
                        Height = 52,
                        Width = 90,
                        Background = (Brush)new BrushConverter().ConvertFrom("#F2F3F5"),
                        Margin = new Thickness(0, 0, 5, 0)
                    };
                    if (item.Image1 != null && item.Image1 != "")
                    {
                        System.Windows.Controls.Image image1 = new System.Windows.Controls.Image();
                        image1.Source = SetImageSource(item.Image1);
                        image1.Width = 50;
                        picPanel.Children.Add(image1);
                    }
                    if (item.Image2 != null && item.Image2 != "")
                    {
                        System.Windows.Controls.Image image2 = new System.Windows.Controls.Image();
                        image2.Source = SetImageSource(item.Image2);
                        image2.Width = 50;
                        picPanel.Children.Add(image2);
                    }
                    if (item.Image3 != null && item.Image3 != "")
                    {
                        System.Windows.Controls.Image image3 = new System.Windows.Controls.Image();
                        image3.Source = SetImageSource(item.Image3);
                        image3.Width = 50;
                        picPanel.Children.Add(image3);
                    }
                    stackPanel.Children.Add(picPanel);
                }
                else if (item.Style == EIdeaStyle.横版视频 || item.Style == EIdeaStyle.竖版视频 || (int)item.Style == 512)
                {
                    StackPanel picPanel = new StackPanel
                    {
                        Orientation = Orientation.Horizontal,
                        Height = 52,
                        Width = 90,
                        Background = (Brush)new BrushConverter().ConvertFrom("#F2F3F5"),
                        Margin = new Thickness(0, 0, 5, 0)
                    };
                    if (item.Image1 != null && item.Image1 != "")
                    {
                        System.Windows.Controls.Image image = new System.Windows.Controls.Image();
                        image.Source = SetImageSource(item.Image1);
                        // For video styles the cover image is taken from Image1. 横版视频 shows it at
                        // 100 by 50. The other video styles, including the style value 512, show
                        // it 50 wide with a left margin of 20.
                        if (item.Style == EIdeaStyle.横版视频)
                        {
                            image.Width = 100;
                            image.Height = 50;
                        }
                        else
                        {
                            image.Width = 50;
                            image.Margin = new Thickness(20, 0, 0, 0);
                        }
                        picPanel.Children.Add(image);
                    }
                    stackPanel.Children.Add(picPanel);
                }
            }

            // Only the grid is placed on the node; btnPanel and the tiles reach the tree through
            // its stackPanel child.
            tvChild.CenterControl = grid;
            if (tvParent != null)
            {
                list.Add(tvParent);
            }
            list.Add(tvChild);
            return list;
        }

        /// <summary>
        /// 更新生成数量
        /// </summary>
        private void UpdateCount()
        {
            try
            {
                // Both selector keys are read as ints and cast to their enums. GetResultCount
                // turns the two modes and the current stores into the number shown. Every list
                // refresh and every mode change ends here.
                var eSmartCreateMatch = (ESmartCreateMatch)JwGroupBox_Match.GetSelectedKey<int>();
                var eSmartCreateIdeaMatch = (ESmartCreateIdeaMatch)JwGroupBox_IdeaMatch.GetSelectedKey<int>();
                int count = PreviewItemData.GetResultCount(eSmartCreateMatch, eSmartCreateIdeaMatch);
                JwTextBlock_ResultCount.Text = count.ToString();
            }
            catch (Exception ex)
            {
                Log.Error("智能创建素材匹配关系Page更新数量", ex);
            }
        }

        private string NumberToString(int? aValue)
        {
            // Null and 0 both become "不限" (unlimited); any other value, such as 5, becomes its
            // digits ("5").
            if (!aValue.HasValue || aValue.Value == 0)
            {
                return "不限";
            }
            return aValue.Value.ToString();
        }

        /// <summary>
        /// 搭配模式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvertClick(object sender, RoutedEventArgs e)
        {
            // Opens the details of the clicked account template for pairing. The node's Parent
            // picks the account's list in ObjectiveDetaileDate, and the template is found there by
            // name. The account name is read from the tree's top-level item whose key equals
            // Parent; if there is none, the name is empty.
            try
            {
                JwButton btnDel = (JwButton)sender;
                JwTreeViewItemV2 jwTreeViewItemV = btnDel.Tag as JwTreeViewItemV2;
                List<SmartCreateObjectiveModel> ddd;
                if (PreviewItemData.ObjectiveDetaileDate.TryGetValue(jwTreeViewItemV.Parent, out ddd))
                {
                    SmartCreateObjectiveModel toj = ddd.Find(o => o.TemplateName.Equals(jwTreeViewItemV.Value));
                    var list1 = ObjectiveList.JwUnionBoxSelectedTree.ItemsSource;
                    string accountName = "";
                    foreach (var item in list1)
                    {
                        if (item.KeyValueItem.Key == jwTreeViewItemV.Parent)
                        {
                            accountName = item.KeyValueItem.Value;
                            break;
                        }
                    }
                    SmartCreateObjectiveDetails smartCreateObjectiveDetails = new SmartCreateObjectiveDetails(ObjectiveList._ModelLevel, MyConvert.ToLong(jwTreeViewItemV.Parent, 0), accountName);
                    // The popup reaches the host before SetValue fills it, and edits come back
                    // through addObjectActionBack.
                    ListChangedEvent?.Invoke(ObjectiveList._ModelLevel, smartCreateObjectiveDetails);
                    toj.Edit = true;
                    smartCreateObjectiveDetails.SetValue(toj);
                    //搭配定向回调的参数
                    smartCreateObjectiveDetails.EditorAction += addObjectActionBack;
                }
            }
            catch (Exception ex)
            {
                Log.Error("账户列表搭配定向", ex);
            }
        }
        /// <summary>
        /// 搭配定向模板修改之后回填回去
        /// </summary>
        /// <param name="smartCreateObjectiveModel"></param>
        /// <param name="suitName"></param>
        private void addObjectActionBack(SmartCreateObjectiveModel smartCreateObjectiveModel, string suitName)
        {
            try
            {
                // Writes the edited template back to saved storage first. It passes the old name
                // (suitName) along with the model's current TemplateName, so the saved entry can
                // be found even after a rename.
                SmartCreateManager.UpdateSmartCreateTemp(smartCreateObjectiveModel.AccountId, EDistributionLevel.Objective, MyJson.SerializeObject(smartCreateObjectiveModel), smartCreateObjectiveModel.TemplateName, suitName);
                List<SmartCreateObjectiveModel> temp1;
                if (PreviewItemData.ObjectiveDetaileDate.TryGetValue(smartCreateObjectiveModel.AccountId.ToString(), out temp1))
                {
                    for (int i = 0; i < temp1.Count; i++)
                    {
                        // The match is on the old name, because the edited model's TemplateName
                        // may already be the new one. Replacing at the same index keeps the
                        // template's position in the account's list.
                        if (PreviewItemData.ObjectiveDetaileDate[smartCreateObjectiveModel.AccountId.ToString()][i].TemplateName.Equals(suitName))
                        {
                            PreviewItemData.ObjectiveDetaileDate[smartCreateObjectiveModel.AccountId.ToString()].RemoveAt(i);
                            PreviewItemData.ObjectiveDetaileDate[smartCreateObjectiveModel.AccountId.ToString()].Insert(i, smartCreateObjectiveModel);
                            break;
                        }
                    }
                }

                // The whole account tree is redrawn, so a renamed template shows its new name.
                ObjectiveList.ClearValue();
                foreach (var key in PreviewItemData.ObjectiveDetaileDate.Keys)
                {
                    var value = PreviewItemData.ObjectiveDetaileDate[key];
                    foreach (var item in value)
                    {
                        PreviewItemData.ItemChanged(item.TemplateName, EDistributionLevel.Objective, item.AccountId, item.AccountName);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("搭配定向回填", ex);
            }
        }

        private void NewObjectiveClick(object sender, RoutedEventArgs e)
        {
            // Re-adds the plan found by the node's Value under a generated name "计划" followed by
            // PlanCount, and PlanCount then increments. This handler has no try/catch.
            JwButton btnEdit = (JwButton)sender;
            JwTreeViewItemV2 tvChild = btnEdit.DataContext as JwTreeViewItemV2;
            SmartCreatePlanModel item = PreviewItemData.PlanData[tvChild.Value];
            string tempName = "计划" + PreviewItemData.PlanCount;
            PreviewItemData.PlanCount++;
            item.TemplateName = tempName;
            PreviewItemData.PlanData.Add(tempName, item);
            PreviewItemData.ItemChanged(tempName, EDistributionLevel.Plan);
        }

        //定向套餐的编辑功能 -- 编辑此推广
        private void TargetedPackageCommonEdit(object sender, RoutedEventArgs e)
        {
            try
            {
                // Tag holds the account id set by GetTargetingData. The node's Value is the
                // targeting name within that account's dictionary.
                long accid = MyConvert.ToLong((sender as JwButton).Tag, 0);
                JwTreeViewItemV2 tvChild = (sender as JwButton).DataContext as JwTreeViewItemV2;
                // 定向详情书
                modelLevel2 = TargetingList._ModelLevel;
                // A missing account or targeting name throws KeyNotFoundException here; the
                // exception is logged and no editor opens.
                var list2 = PreviewItemData.TargetingData[accid][tvChild.Value];
                modelLevel2.DistributionLevel = EDistributionLevel.Targeting;
                modelLevel2.TargetingModel = list2;
                // The account name comes from dicSelectedAccount, so the account must still be
                // selected for the edit to open.
                AddTargeting c = new AddTargeting(accid, this.dicSelectedAccount[accid], modelLevel2);
                c.SetValue(list2);
                ListChangedEvent?.Invoke(modelLevel2, c);
            }
            catch (Exception ex)
            {
                Log.Error("定向列表编辑节点", ex);
            }
        }
        /// <summary>
        /// Deletes one targeting by name from the account in Tag. The account's dictionary stays in
        /// TargetingData even when it becomes empty, so GetValue then reports that account as
        /// missing targeting.
        /// </summary>
        private void DelTargetingClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // 打点
                TrackingManager.ClickAsync(ETrackCode.智能创建, 4008000L, "删除定向", "定向");


                JwButton btnDel = (JwButton)sender;
                long aid = MyConvert.ToLong(btnDel.Tag, 0);
                JwTreeViewItemV2 jwTreeViewItemV = btnDel.DataContext as JwTreeViewItemV2;
                var temp2 = PreviewItemData.TargetingData[aid];
                temp2.Remove(jwTreeViewItemV.Value);
                // The account id is passed as a string so that the list removes the node under the
                // right account group.
                PreviewItemData.ItemDelete(jwTreeViewItemV.Value, EDistributionLevel.Targeting, aid.ToString());
            }
            catch (Exception ex)
            {
                Log.Error("定向列表删除节点", ex);
            }
        }


        /// <summary>
        /// 切换智能创建模式，调整界面元素显示和隐藏
        /// </summary>
        private void JwGroupBox_Match_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Any failure in the refresh is logged by ChangedSmartCreateMatch itself; this
                // catch covers only the call.
                ChangedSmartCreateMatch();
            }
            catch (Exception ex)
            {
                Log.Error("智能创建素材匹配关系Page切换智能创建模式", ex);
            }
        }
        private void JwGroupBox_IdeaMatch_Selected(KeyValueItem a)
        {
            try
            {
                // The material-match selector uses the same refresh as the creation-mode selector.
                ChangedSmartCreateMatch();
            }
            catch (Exception ex)
            {
                Log.Error("智能创建素材匹配关系Page切换素材匹配模式", ex);
            }
        }

        private void ChangedSmartCreateMatch()
        {
            try
            {
                // Both labels go back to "推广设置" (promotion settings) first, so only the
                // DynamicIdea branch below shows "搭配模板".
                this.JwLabel_Objective.Content = "推广设置";
                this.JwLabel_Targeting.Content = "推广设置";

                ESmartCreateMatch eSmartCreateMatch = (ESmartCreateMatch)this.JwGroupBox_Match.GetSelectedKey<int>();
                var ea = (ESmartCreateIdeaMatch)this.JwGroupBox_IdeaMatch.GetSelectedKey<int>();
                // Decision table. Order shows the account and targeting panels. Any other mode
                // shows them only with DynamicIdea, relabelled "搭配模板", and hides them otherwise.
                // The platform-material panel is visible only with StaticIdea. For example, a mode
                // other than Order together with StaticIdea hides account and targeting and shows
                // materials.
                if (eSmartCreateMatch == ESmartCreateMatch.Order)
                {
                    StackPanel_Objective.Visibility = Visibility.Visible;
                    StackPanel_Targeting.Visibility = Visibility.Visible;
                }
                else
                {
                    if (ea == ESmartCreateIdeaMatch.DynamicIdea)
                    {
                        this.JwLabel_Objective.Content = "搭配模板";
                        this.JwLabel_Targeting.Content = "搭配模板";
                        StackPanel_Objective.Visibility = Visibility.Visible;
                        StackPanel_Targeting.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        StackPanel_Objective.Visibility = Visibility.Collapsed;
                        StackPanel_Targeting.Visibility = Visibility.Collapsed;
                    }
                }

                if (ea == ESmartCreateIdeaMatch.StaticIdea)
                {
                    StackPanel_Idea.Visibility = Visibility.Visible;
                }
                else
                {
                    StackPanel_Idea.Visibility = Visibility.Collapsed;
                }
                // The count is recomputed because the chosen modes change what GetResultCount
                // combines.
                UpdateCount();
            }
            catch (Exception ex)
            {
                Log.Error("智能创建素材匹配关系Page切换模式刷新界面", ex);
            }
        }

        /// <summary>
        /// 设置当前选中的账户
        /// PS: 首次打开用
        /// </summary>
        /// <param name="dicSelectedAccount"></param>
        public void SetAccounts(Dictionary<long, string> dicSelectedAccount)
        {
            try
            {
                // The reference itself is kept and shared with the targeting, user-material and
                // platform-material lists, so later additions made by EnsureSelectedAccount are
                // seen by all of them.
                this.dicSelectedAccount = dicSelectedAccount;
                TargetingList.SetDicAccount(dicSelectedAccount);
                IdeaCommonList.SetDicAccount(dicSelectedAccount);
                IdeaList.SetDicAccount(dicSelectedAccount);
            }
            catch (Exception ex)
            {
                Log.Error("设置当前选中的账户", ex);
            }
        }

        private void JwComboBox_Account_Item_Remove_Event(JwComboBoxItem aValue)
        {
            // A null item is ignored; an item whose key is not numeric is reported with id 0.
            if (aValue == null)
            {
                return;
            }
            var accid = MyConvert.ToLong(aValue.Key, 0);
            AccountItemRemoveEvent?.Invoke(accid, aValue.Value);
        }

        private void JwComboBox_Account_Item_Add_Event(JwComboBoxItem aValue)
        {
            if (aValue == null)
            {
                return;
            }
            // Same parsing as the remove handler, with 0 as the fallback for a key that does not
            // parse.
            var accid = MyConvert.ToLong(aValue.Key, 0);
            AccountItemAddEvent?.Invoke(accid, aValue.Value);
        }

        /// <summary>
        /// 保存结果
        /// </summary>
        public Result<SmartCreateMainResult> Result { get; private set; } = new Result<SmartCreateMainResult>();

        /// <summary>
        /// 获取数据
        /// </summary>
        public Result<SmartCreateMainResult> GetValue()
        {
            // Validation stops at the first failure, in this order: plans, accounts, targetings,
            // platform materials, user materials. Each empty or null store returns Fail with its
            // own message.
            if (PreviewItemData.PlanData == null || PreviewItemData.PlanData.Count == 0)
            {
                return this.Result.Fail("请先添加计划");
            }
            else
            {
                if (PreviewItemData.ObjectiveDetaileDate == null || PreviewItemData.ObjectiveDetaileDate.Values.Count == 0)
                {
                    return this.Result.Fail("请先添加账户");
                }
                else
                {
                    if (PreviewItemData.TargetingData == null || PreviewItemData.TargetingData.Values.Count == 0)
                    {
                        return this.Result.Fail("请先添加定向");
                    }
                    else
                    {
                        if (PreviewItemData.IdeaData == null || PreviewItemData.IdeaData.Values.Count == 0)
                        {
                            return this.Result.Fail("请先添加素材");
                        }
                        else
                        {
                            if (PreviewItemData.IdeaCommonData == null || PreviewItemData.IdeaCommonData.Count == 0)
                            {
                                return this.Result.Fail("请先添加组件");
                            }
                            else
                            {
                                var eSmartCreateMatch = (ESmartCreateMatch)this.JwGroupBox_Match.GetSelectedKey<int>();
                                // Each selected account must have at least one template and at
                                // least one targeting. Its name is prefixed to the failure
                                // message, so the user can see which account is incomplete.
                                foreach (long item in dicSelectedAccount.Keys)
                                {
                                    List<SmartCreateObjectiveModel> objs;
                                    Dictionary<string, SmartCreateTargetingModel> tag;
                                    // ObjectiveDetaileDate is keyed by the account id as a string,
                                    // while TargetingData below is keyed by the long id.
                                    var objValue = PreviewItemData.ObjectiveDetaileDate.TryGetValue(item.ToString(), out objs);
                                    if (!objValue || objs == null || objs.Count == 0)
                                    {
                                        return this.Result.Fail(dicSelectedAccount[item] + "请先添加账户");
                                    }
                                    else
                                    {
                                        if (eSmartCreateMatch == ESmartCreateMatch.Order)
                                        {
                                            // In Order mode the counts must match exactly. For
                                            // example, with 3 plans, an account holding 2
                                            // templates fails with "必须加入所有推广设置".
                                            if (objs.Count != PreviewItemData.PlanData.Count)
                                            {
                                                return this.Result.Fail(dicSelectedAccount[item] + "必须加入所有推广设置");
                                            }
                                        }
                                    }

                                    if (!PreviewItemData.TargetingData.TryGetValue(item, out tag) || tag == null || tag.Count == 0)
                                    {
                                        return this.Result.Fail(dicSelectedAccount[item] + "请先添加定向");
                                    }
                                    else
                                    {
                                        if (eSmartCreateMatch == ESmartCreateMatch.Order)
                                        {
                                            // Order mode also requires exactly one targeting per
                                            // plan for each account; 4 targetings against 3 plans
                                            // fails too.
                                            if (tag.Count != PreviewItemData.PlanData.Count)
                                            {
                                                return this.Result.Fail(dicSelectedAccount[item] + "必须加入所有定向设置");
                                            }
                                        }
                                    }
                                }

                                var ddd = (ESmartCreateIdeaMatch)JwGroupBox_IdeaMatch.GetSelectedKey<int>();

                                // On success only the two selected match modes are returned; the
                                // entries themselves stay in PreviewItemData.
                                return this.Result.Success(new SmartCreateMainResult()
                                {
                                    Match = eSmartCreateMatch,
                                    IdeaMatch = ddd,
                                });
                            }
                        }
                    }
                }
            }
        }

        public void SetValue(SmartCreateMainResult aData)
        {

        }

        /// <summary>
        /// The host's result filtering runs the same checks as GetValue.
        /// </summary>
        public override IResult ResultFilter() => GetValue();

        /// <summary>
        /// Creates a bitmap from a relative or absolute path. The color profile is ignored while
        /// decoding. The Uri constructor throws UriFormatException for a string it cannot parse.
        /// </summary>
        private BitmapImage SetImageSource(string imagePath)
        {
            BitmapImage bitmap = new BitmapImage();
            // 开始加载图像
            bitmap.BeginInit();
            // 忽略颜色配置信息
            bitmap.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
            bitmap.UriSource = new Uri(imagePath, UriKind.RelativeOrAbsolute);
            // 结束加载图像
            bitmap.EndInit();
            return bitmap;
        }

        private bool EnsureSelectedAccount()
        {
            // With accounts already present this returns true at once. Otherwise it opens the
            // account picker. A confirmed selection is copied into dicSelectedAccount as Aid to
            // AName, AccountChangeEvent is raised, and it returns true. A cancelled dialog, or a
            // null result or data, returns false, and the calling handler stops.
            if (dicSelectedAccount == null || dicSelectedAccount.Count == 0)
            {
                ModuleSelectAccount modSelCuidAccounts = new ModuleSelectAccount();
                // The picker's limit is set to 2 before it is shown.
                modSelCuidAccounts.SetDevlivModellimit(2);
                modSelCuidAccounts.JwLabel_Desc.Visibility = Visibility.Collapsed;
                modSelCuidAccounts.JwLabel_Title.Content = "请先添加账户";
                if (ShellWindow.PopupShowDialog("请先添加账户", modSelCuidAccounts, Window.GetWindow(this)))
                {
                    if (modSelCuidAccounts.Result == default || modSelCuidAccounts.Result.Data == default)
                    {
                        return false;
                    }
                    else
                    {
                        foreach (AccItem item in modSelCuidAccounts.Result.Data)
                        {
                            // The indexer overwrites an account already present with the same id,
                            // and an empty selection still returns true.
                            dicSelectedAccount[item.Aid] = item.AName;
                        }
                        AccountChangeEvent?.Invoke(dicSelectedAccount);
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Builds a horizontal 90 by 52 grey tile with up to three 30-wide images, one for each
        /// non-null path. new Uri(string) accepts only absolute paths; a relative one throws
        /// UriFormatException.
        /// </summary>
        public StackPanel GetThreePicContent(ImagesPath imagesPath)
        {
            StackPanel stackPanel = new StackPanel();
            stackPanel.Orientation = Orientation.Horizontal;
            stackPanel.Height = 52;
            stackPanel.Width = 90;
            stackPanel.Background = (Brush)new BrushConverter().ConvertFrom("#F2F3F5");
            stackPanel.Margin = new Thickness(0, 0, 5, 0);
            System.Windows.Controls.Image gridView = new System.Windows.Controls.Image();
            if (imagesPath.Image1Path != null)
            {
                // 创建 BitmapImage 对象
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.UriSource = new Uri(imagesPath.Image1Path);
                bitmapImage.EndInit();

                // 设置 Image 控件的 Source 属性
                gridView.Source = bitmapImage;
                gridView.Width = 30;
                stackPanel.Children.Add(gridView);
            }

            System.Windows.Controls.Image gridView2 = new System.Windows.Controls.Image();
            if (imagesPath.Image2Path != null)
            {
                // 创建 BitmapImage 对象
                BitmapImage bitmapImage2 = new BitmapImage();
                bitmapImage2.BeginInit();
                bitmapImage2.UriSource = new Uri(imagesPath.Image2Path);
                bitmapImage2.EndInit();

                // 设置 Image 控件的 Source 属性
                gridView2.Source = bitmapImage2;
                gridView2.Width = 30;
                stackPanel.Children.Add(gridView2);
            }

            System.Windows.Controls.Image gridView3 = new System.Windows.Controls.Image();
            if (imagesPath.Image3Path != null)
            {
                // 创建 BitmapImage 对象
                BitmapImage bitmapImage3 = new BitmapImage();
                bitmapImage3.BeginInit();
                bitmapImage3.UriSource = new Uri(imagesPath.Image3Path);
                bitmapImage3.EndInit();

                // 设置 Image 控件的 Source 属性
                gridView3.Source = bitmapImage3;
                gridView3.Width = 30;
                stackPanel.Children.Add(gridView3);
            }

            return stackPanel;
        }

        /// <summary>
        /// Builds a vertical 90 by 52 grey tile holding one centred image, 52 high with a margin of
        /// 1, when Image1Path is set; otherwise the tile stays empty.
        /// </summary>
        public StackPanel GetBigPicContent(ImagesPath imagesPath)
        {
            StackPanel stackPanel = new StackPanel();
            stackPanel.Orientation = Orientation.Vertical;
            stackPanel.Height = 52;
            stackPanel.Width = 90;
            stackPanel.Background = (Brush)new BrushConverter().ConvertFrom("#F2F3F5");
            stackPanel.Margin = new Thickness(0, 0, 5, 0);
            System.Windows.Controls.Image gridView = new System.Windows.Controls.Image();
            gridView.HorizontalAlignment = HorizontalAlignment.Center;
            if (imagesPath.Image1Path != null)
            {
                // 创建 BitmapImage 对象
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.UriSource = new Uri(imagesPath.Image1Path);
                bitmapImage.EndInit();

                // 设置 Image 控件的 Source 属性
                gridView.Source = bitmapImage;
                gridView.Margin = new Thickness(1, 1, 1, 1);
                gridView.Height = 52;
                stackPanel.Children.Add(gridView);
            }
            return stackPanel;
        }

        /// <summary>
        /// Lays out exactly like GetBigPicContent: one centred image, 52 high, from Image1Path, in
        /// a vertical 90 by 52 tile.
        /// </summary>
        public StackPanel GetSmallPicContent(ImagesPath imagesPath)
        {
            StackPanel stackPanel = new StackPanel();
            stackPanel.Orientation = Orientation.Vertical;
            stackPanel.Height = 52;
            stackPanel.Width = 90;
            stackPanel.Background = (Brush)new BrushConverter().ConvertFrom("#F2F3F5");
            stackPanel.Margin = new Thickness(0, 0, 5, 0);
            System.Windows.Controls.Image gridView = new System.Windows.Controls.Image();
            gridView.HorizontalAlignment = HorizontalAlignment.Center;
            if (imagesPath.Image1Path != null)
            {
                // 创建 BitmapImage 对象
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.UriSource = new Uri(imagesPath.Image1Path);
                bitmapImage.EndInit();

                // 设置 Image 控件的 Source 属性
                gridView.Source = bitmapImage;
                gridView.Margin = new Thickness(1, 1, 1, 1);
                gridView.Height = 52;
                stackPanel.Children.Add(gridView);
            }
            return stackPanel;
        }

        /// <summary>
        /// Same as GetBigPicContent, except that the tile itself is also centred horizontally when
        /// an image is added.
        /// </summary>
        public StackPanel GetVerticalPicContent(ImagesPath imagesPath)
        {
            StackPanel stackPanel = new StackPanel();
            stackPanel.Orientation = Orientation.Vertical;
            stackPanel.Height = 52;
            stackPanel.Width = 90;
            stackPanel.Background = (Brush)new BrushConverter().ConvertFrom("#F2F3F5");
            stackPanel.Margin = new Thickness(0, 0, 5, 0);
            System.Windows.Controls.Image gridView = new System.Windows.Controls.Image();
            gridView.HorizontalAlignment = HorizontalAlignment.Center;
            if (imagesPath.Image1Path != null)
            {
                // 创建 BitmapImage 对象
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.UriSource = new Uri(imagesPath.Image1Path);
                bitmapImage.EndInit();

                // 设置 Image 控件的 Source 属性
                gridView.Source = bitmapImage;
                gridView.Margin = new Thickness(1, 1, 1, 1);
                gridView.Height = 52;
                stackPanel.HorizontalAlignment = HorizontalAlignment.Center;
                stackPanel.Children.Add(gridView);
            }
            return stackPanel;
        }

        internal void ResetCreateFirst()
        {
            IsCreateFirst = true;
            IsCreateFirst = false;
        }
    }
}
