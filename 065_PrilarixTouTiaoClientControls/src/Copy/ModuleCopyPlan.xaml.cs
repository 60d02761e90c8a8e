/*
 * Wires and drives the copy-plan control: the constructor hooks up every edit button and checkbox,
 * then hides the edit controls until a target group is set. Each edit handler opens a popup
 * through ShellWindow.PopupShowDialog and, on confirm, writes the choice into a target text
 * block's Text and Tag or straight into the source PlanEdit, usually marking the field's status
 * icon with SwitchState. GetValue later reads those Tags and icons. The plan checkbox copies its
 * state to the creative rows, SetPublishStatus shows the publish outcome, and SetTargetGroup
 * enables editing and compares plan names on a worker thread.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Client.Controls.Target.Control;
using Prilarix.TouTiao.Client.Controls.Target.Models.Data;
using Prilarix.TouTiao.Client.Controls.Target.Models.GridItem;
using Prilarix.TouTiao.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.TouTiao.Client.Controls.Models;
using PlanEdit = global::QuaveNor.Model.PlanTtEdit;

namespace Prilarix.TouTiao.Client.Controls.Copy
{
    /// <summary>
    /// 复制计划组件
    /// </summary>
    public partial class ModuleCopyPlan : UserControlPopup, IResultFilter<PlanEdit>
    {
        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        public ModuleCopyPlan()
        {
            //人群包列表
            CustomIncludeAudienceIds = new List<long>();
            // Both audience lists exist before anything else runs, so GetValue's Count checks
            // never meet null.
            CustomExcludeAudienceIds = new List<long>();

            _result = new Result<PlanEdit>();

            // Controls exist only after InitializeComponent, so every event hookup and visibility
            // change below must come after it.
            InitializeComponent();


            #region 展开收缩事件
            // Expanding and collapsing share one handler, which reads IsExpanded to tell them
            // apart.
            this.Expander_Plan.Expanded += Expander_Plan_Expanded;
            this.Expander_Plan.Collapsed += Expander_Plan_Expanded;
            #endregion

            #region 编辑计划
            //广告计划
            JwButton_Edit_Plan.Click += JwButton_Edit_Plan_Click;
            //落地页
            JwButton_Edit_PlanLink.Click += JwButton_Edit_PlanLink_Click;
            //应用下载
            JwButton_Edit_PlanDownloadLink.Click += JwButton_Edit_PlanDownloadLink_Click;
            //转化目标
            JwButton_Edit_AdConvert.Click += JwButton_Edit_AdConvert_Click;
            //定向包
            JwButton_Edit_PlanTargetPackage.Click += JwButton_Edit_PlanTargetPackage_Click;

            //投放人群-包含
            JwButton_Edit_Audiences.Click += JwButton_Edit_Audiences_Click;
            //投放人群-排除
            JwButton_Edit_AudiencesExcept.Click += JwButton_Edit_AudiencesExcept_Click;
            //创意标签
            JwButton_Edit_IdeaLabel.Click += JwButton_Edit_IdeaLabel_Click;
            //发布广告计划
            JwCheckBox_Plan.Unchecked += JwCheckBox_Plan_Checked;
            // Checked and Unchecked share one handler, which reads IsChecked.
            JwCheckBox_Plan.Checked += JwCheckBox_Plan_Checked;
            //创意链接
            JwButton_Edit_IdeaDownloadLink.Click += JwButton_Edit_IdeaDownloadLink_Click;

            #endregion

            #region 隐藏原计划按钮
            //隐藏原计划的编辑按钮
            JwButton_Edit_Plan.Visibility = Visibility.Collapsed;
            // All edit buttons start hidden; SetTargetGroup shows them again through SetEnable.
            JwButton_Edit_PlanLink.Visibility = Visibility.Collapsed;
            JwButton_Edit_AdConvert.Visibility = Visibility.Collapsed;
            JwButton_Edit_PlanDownloadLink.Visibility = Visibility.Collapsed;
            JwButton_Edit_PlanTargetPackage.Visibility = Visibility.Collapsed;
            JwButton_Edit_Audiences.Visibility = Visibility.Collapsed;
            JwButton_Edit_AudiencesExcept.Visibility = Visibility.Collapsed;
            JwButton_Edit_IdeaLabel.Visibility = Visibility.Collapsed;
            JwButton_Edit_IdeaDownloadLink.Visibility = Visibility.Collapsed;
            //原计划图标隐藏
            Image_State_Audiences.Visibility = Visibility.Collapsed;
            Image_State_AudiencesExcept.Visibility = Visibility.Collapsed;

            Image_State_IdeaLabel.Visibility = Visibility.Collapsed;

            Image_State_IdeaDownloadLink.Visibility = Visibility.Collapsed;
            // SetEnable does not cover the PlanLink, PlanName and PlanTargetPackage icons; only
            // the plan checkbox handler shows them again.
            Image_State_PlanLink.Visibility = Visibility.Collapsed;
            Image_State_PlanName.Visibility = Visibility.Collapsed;
            Image_State_PlanTargetPackage.Visibility = Visibility.Collapsed;
            #endregion


            // A new row counts as selected for publishing.
            IsPublishChecked = true;

            // An Expander starts collapsed, so this raises Expanded after the handler is attached,
            // which hides StackPanel_PlanChild.
            Expander_Plan.IsExpanded = true;
        }
        #endregion /

        /// <summary>
        /// Keeps the creative rows and the edit controls in step with the plan checkbox.
        /// </summary>
        private void JwCheckBox_Plan_Checked(object sender, RoutedEventArgs e)
        {
            // Without a target account, the change is ignored and IsPublishChecked keeps its old
            // value.
            if (TarAccountId <= 0)
            {
                return;
            }
            // A null IsChecked counts as unchecked.
            var isEnable = JwCheckBox_Plan.IsChecked.GetValueOrDefault();
            IsPublishChecked = isEnable;
            
            //由创意选中触发时不同步创意组
            if (isIdeaChecking)
            {
                // When a creative check caused this plan check, the other creatives keep their own
                // states instead of being overwritten.
                return;
            }
            //创意组-创意组选中设置为一致
            foreach (object item in StackPanel_Child.Children)
            {
                // Both row kinds are updated; any other child is skipped.
                if (item is ModuleCopyIdea moduleCopyIdea)
                {
                    moduleCopyIdea.JwCheckBox_Idea.IsChecked = isEnable;
                }
                else if (item is ModuleCopyProIdea moduleCopyProIdea)
                {
                    moduleCopyProIdea.JwCheckBox_Idea.IsChecked = isEnable;
                }
            }
            // The status icons follow the checkbox, visible when publishing and collapsed
            // otherwise; SetEnable then applies the same to the edit buttons.
            Visibility v = Visibility.Visible;
            if (isEnable == false)
            {
                v = Visibility.Collapsed;
            }           
            Image_State_Audiences.Visibility = v;
            Image_State_AudiencesExcept.Visibility = v;
            Image_State_IdeaLabel.Visibility = v;
            Image_State_IdeaDownloadLink.Visibility = v;
            Image_State_PlanLink.Visibility = v;
            Image_State_PlanName.Visibility = v;
            Image_State_PlanTargetPackage.Visibility = v;
            SetEnable(isEnable);
        }

        /// <summary>
        /// 设置编辑按钮是否可见
        /// </summary>
        /// <param name="state"></param>
        private void SetEnable(bool state)
        {
            // One flag drives the plan's edit buttons and four status icons together.
            var isEnable = state ? Visibility.Visible : Visibility.Collapsed;
            //内容-计划部分
            JwButton_Edit_Plan.Visibility = isEnable;
            JwButton_Edit_PlanLink.Visibility = isEnable;
            JwButton_Edit_AdConvert.Visibility = isEnable;
            JwButton_Edit_PlanDownloadLink.Visibility = isEnable;
            JwButton_Edit_PlanTargetPackage.Visibility = isEnable;
            //自定义人群包-包含
            JwButton_Edit_Audiences.Visibility = isEnable;
            Image_State_Audiences.Visibility = isEnable;
            //自定义人群包-排除
            JwButton_Edit_AudiencesExcept.Visibility = isEnable;
            Image_State_AudiencesExcept.Visibility = isEnable;
            //创意标签
            JwButton_Edit_IdeaLabel.Visibility = isEnable;
            Image_State_IdeaLabel.Visibility = isEnable;

            //创意链接
            JwButton_Edit_IdeaDownloadLink.Visibility = isEnable;
            Image_State_IdeaDownloadLink.Visibility = isEnable;
        }

        /// <summary>
        /// 更改状态展开或收缩
        /// </summary>
        /// <param name="isExpanded"></param>
        private void IsExpanded(bool isExpanded)
        {
            // BeginInvoke queues the change on the expander's thread, so this may be called from
            // any thread and returns before the change applies.
            InvokeHelper.BeginInvoke(() =>
            {
                Expander_Plan.IsExpanded = isExpanded;
            }, Expander_Plan);
        }


        /// <summary>
        /// 设置计划状态
        /// </summary>
        /// <param name="state"></param>
        /// <param name="des"></param>
        // ModuleCopy's spelling, as the group and creative rows have it.
        public void SetPublisState(ECopyLocalStatus state, string des = "") => SetPublishStatus(state, des);

        // ModuleCopy calls this once every creative of the plan is published: the plan's edit buttons close,
        // as a published creative row closes its own.
        internal void EditField() => InvokeHelper.BeginInvoke(() => SetEnable(false), this);

        /// <summary>
        /// Shows a publish result on the plan title. Any state other than Sucessed collapses the
        /// expander. Sucessed and Warn also mark the plan published, lock its checkbox, hide the
        /// edit controls and replace des with a fixed tooltip.
        /// </summary>
        internal void SetPublishStatus(ECopyLocalStatus state, string des = "")
        {
            if (state != ECopyLocalStatus.Sucessed)
            {
                IsExpanded(false);
            }
            // Runs on the title's thread, so pool threads can report results here.
            InvokeHelper.Invoke(() =>
            {
                string message = string.Empty;
                //设置计划标题 
                System.Windows.Media.Brush foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        message = "已发布";
                        foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Green);
                        IsPublish = true;
                        des = "已发送新增广告计划请求";
                        JwCheckBox_Plan.IsEnabled = false;
                        //关闭编辑等按钮
                        SetEnable(false);
                        break;
                    case ECopyLocalStatus.Warn:
                        IsPublish = true;
                        
                        message = "存在部分创意";
                        foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Black);
                        des = "部分创意存在错误,已推送合规创意至平台";
                        JwCheckBox_Plan.IsEnabled = false;
                        //关闭编辑等按钮
                        SetEnable(false);
                        break;
                    case ECopyLocalStatus.Falied:
                        message = "未发布";
                        foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Colors.Red);
                        break;
                    // Any other state leaves the title empty and black.
                    default:
                        message = "";
                        break;
                }
                JwTextBlock_Publish_PlanName.Foreground = foreground;
                JwTextBlock_Publish_PlanName.Text = message;
                // The state is kept in Tag and the description in ToolTip.
                JwTextBlock_Publish_PlanName.Tag = state;
                JwTextBlock_Publish_PlanName.ToolTip = des;
            }, JwTextBlock_Publish_PlanName, true);
        }

        /// <summary>
        /// Edits the app download settings directly on the source PlanEdit rather than through a
        /// Tag, so the changes reach the edit that GetValue returns.
        /// </summary>
        private void JwButton_Edit_PlanDownloadLink_Click(object sender, RoutedEventArgs e)
        {
            //应用下载
            ModuleDownloadType moduleDownloadType = new ModuleDownloadType();
            // The dialog works against the source account.
            moduleDownloadType.SetAccount(SourceAccountId);
            //获取页面item信息
            DownloadTypeData downloadTypeData = new DownloadTypeData
            {
                AppPackageName = _planEdit.Package,
                AppType = (EGroupAppDownloadType?)_planEdit.AppType,
                DownloadUrl = _planEdit.DownloadUrl,
                DownloadMode = _planEdit.DownloadMode
            };
            moduleDownloadType.SetValue(downloadTypeData);
            // Nothing changes unless the dialog returns true.
            if (ShellWindow.PopupShowDialog("编辑应用下载", moduleDownloadType, Window.GetWindow(this)))
            {

                Result<DownloadTypeData> result = moduleDownloadType.GetValue();
                // A confirmed dialog with no data leaves the plan and the status icon unchanged.
                if (result.Data == null) return;
                _planEdit.DownloadUrl = result.Data.DownloadUrl;
                _planEdit.DownloadMode = result.Data.DownloadMode;
                // AppType is not touched, so the Android check below uses the plan's existing
                // type.
                _planEdit.Package = result.Data.AppPackageName;
                // Only an Android plan with an app name updates the target text; the icon is
                // marked passed in every case.
                if ((EGroupAppDownloadType?)_planEdit.AppType == EGroupAppDownloadType.ANDROID && !string.IsNullOrEmpty(result.Data.AppName))
                {
                    JwTextBlock_Target_PlanDownloadLink.Text = result.Data.AppName;
                }
                SwitchState(Image_State_PlanDownloadLink, ECopyLocalStatus.Sucessed);
            }
        }

        /// <summary>
        /// 创意标签或修改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_IdeaLabel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //获取创意标签
                ModelIdeaCopy ideaTagItem = JwTextBlock_Target_IdeaLabel.Tag as ModelIdeaCopy;
                // A missing Tag, or one that is not a ModelIdeaCopy, starts the dialog from an
                // empty tag, so ideaTagItem is never null below.
                if (ideaTagItem == null)
                {
                    ideaTagItem = new ModelIdeaCopy();
                }
                ModuleIdeaTagInterest updateControl = new ModuleIdeaTagInterest();
                // Tags are chosen on the target account.
                updateControl.SetAccount(TarAccountId);

                updateControl.Height = 440;
                updateControl.Width = 500;

                // On submit, no data, or data with neither an industry id nor keywords, becomes a
                // tag holding only the general description.
                updateControl.ClickSubmit += (a, b) =>
                {
                    Prilarix.TouTiao.Client.Controls.Models.Result<ModelIdeaCopy> idea = updateControl.GetValue();
                    //无标签时使用通用标签
                    if (idea.Data == null || (!idea.Data.thirdIndustryId.HasValue && idea.Data.adKeywords == null))
                    {
                        ideaTagItem = new ModelIdeaCopy
                        {
                            Descript = "通用标签"
                        };
                    }
                    else
                        ideaTagItem = idea.Data;
                    //设置值
                    JwTextBlock_Target_IdeaLabel.Text = ideaTagItem.Descript;
                    JwTextBlock_Target_IdeaLabel.Tag = ideaTagItem;
                    // TarIdeaLable is updated at once, although GetValue reads the Tag again
                    // anyway.
                    TarIdeaLable = ideaTagItem;
                    // The control's own Result goes back to the dialog.
                    return updateControl.Result;
                };
                if (ideaTagItem != null)
                {
                    updateControl.SetValue(ideaTagItem);
                }
                ShellWindow.PopupShowDialog("创意标签", updateControl, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown.
                Client.Log.Error(ex);
            }
        }

        /// <summary>
        /// Picks excluded audiences on the target account and stores them in the exclude text
        /// block, with names in Text and ids in Tag for GetValue.
        /// </summary>
        private void JwButton_Edit_AudiencesExcept_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Target.Control.Audiences audiences = new Target.Control.Audiences(TarAccountId);
                var isConfirm = ShellWindow.PopupShowDialog("排除人群包", audiences, Window.GetWindow(this));
                if (isConfirm)
                {
                    // No data keeps the previous choice.
                    if (audiences.Result.Data == null)
                    {
                        return;
                    }
                    ECopyLocalStatus state = ECopyLocalStatus.Sucessed;
                    //设置描述
                    string message = string.Empty;

                    List<long> customExcludeAudiences = new List<long>();
                    List<string> customExcludeAudienceNames = new List<string>();

                    // Ids and names are collected in the same order: for items (11, A) and (12, B)
                    // the text is "A,B" and the Tag is [11, 12]. An empty selection stores an
                    // empty list, so GetValue excludes nothing.
                    foreach (GridAudienceItem item in audiences.Result.Data)
                    {
                        customExcludeAudiences.Add(item.AudienceId);
                        customExcludeAudienceNames.Add(item.AudienceName);
                    }
                    JwTextBlock_Target_AudiencesExcept.Text = string.Join(",", customExcludeAudienceNames);
                    JwTextBlock_Target_AudiencesExcept.Tag = customExcludeAudiences;
                    // The icon always becomes Sucessed, with an empty message.
                    SwitchState(Image_State_AudiencesExcept, state, message);
                }
            }
            catch (Exception ex)
            {
                Client.Log.Error(ex);
            }
        }
        /// <summary>
        /// Works the same as the exclude handler, for the include text block and icon.
        /// </summary>
        private void JwButton_Edit_Audiences_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Target.Control.Audiences audiences = new Target.Control.Audiences(TarAccountId);
                var isConfirm = ShellWindow.PopupShowDialog("包含人群包", audiences, Window.GetWindow(this));
                if (isConfirm)
                {
                    if (audiences.Result.Data == null)
                    {
                        return;
                    }
                    ECopyLocalStatus state = ECopyLocalStatus.Sucessed;
                    //设置描述
                    string message = string.Empty;

                    List<long> customIncludeAudiences = new List<long>();
                    List<string> customIncludeAudienceNames = new List<string>();

                    foreach (GridAudienceItem item in audiences.Result.Data)
                    {
                        customIncludeAudiences.Add(item.AudienceId);
                        customIncludeAudienceNames.Add(item.AudienceName);
                    }
                    JwTextBlock_Target_Audiences.Text = string.Join(",", customIncludeAudienceNames);
                    JwTextBlock_Target_Audiences.Tag = customIncludeAudiences;
                    SwitchState(Image_State_Audiences, state, message);
                }
            }
            catch (Exception ex)
            {
                Client.Log.Error(ex);
            }
        }
        /// <summary>
        /// 转化目标
        /// 应用分类：推广应用的类型 iOS 应用 / 安卓应用 / 链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_AdConvert_Click(object sender, RoutedEventArgs e)
        {
            // The batch type starts as IOS, but every branch reassigns it. APP_DOWNLOAD with
            // Android gives Android, APP_DOWNLOAD with IOS gives IOS, and anything else, such as
            // APP_DOWNLOAD with no AppType, gives LINK.
            EBatchAddLanding batchEventType = EBatchAddLanding.IOS;
            if (LandingType == ELandingType.APP_DOWNLOAD && (EGroupAppDownloadType?)_planEdit.AppType == EGroupAppDownloadType.ANDROID)
            {
                batchEventType = EBatchAddLanding.Android;
            }
            else if (LandingType == ELandingType.APP_DOWNLOAD && (EGroupAppDownloadType?)_planEdit.AppType == EGroupAppDownloadType.IOS)
            {
                batchEventType = EBatchAddLanding.IOS;
            }
            else
            {
                batchEventType = EBatchAddLanding.LINK;
            }
            //获取原计划营销目的
            DataReader dataReader = BPlan.Select(SourceAccountId, _planEdit.PlanId.Value, Prilarix.Data.V3.TouTiao.Group.GroupId, GroupList.GroupName, Prilarix.Data.V3.TouTiao.Group.LandingType, Prilarix.Data.V3.TouTiao.Group.MarketingPurpose, Prilarix.Data.V3.TouTiao.Group.CampaignType);
            //如果没有获取到数据，说明获取有问题
            if (dataReader == null || dataReader.Read().Count() == 0)
            {
                // With no group row for the source plan, the dialog is not opened.
                return;
            }
            // Missing or non-numeric values become 0.
            int marketingPurpose = MyConvert.ToInt((string)dataReader.Read().First()[Prilarix.Data.V3.TouTiao.Group.MarketingPurpose], 0);
            int groupType = MyConvert.ToInt((string)dataReader.Read().First()[Prilarix.Data.V3.TouTiao.Group.CampaignType], 0);
            // The current conversion given to the dialog is the first ExternalActions entry when
            // that list has items, and ExternalAction as text otherwise.
            ModuleCopyConvert moduleCopyConvert = new ModuleCopyConvert(TarAccountId, batchEventType, _planEdit.Package, (EMarketingPurpose)marketingPurpose,
                (_planEdit.ExternalActions == null || _planEdit.ExternalActions.Count == 0) ? _planEdit.ExternalAction?.ToString() : _planEdit.ExternalActions.First(),
                _planEdit.DeepExternalAction?.ToString(), _planEdit.AssetIds)
            {
                Height = 150,
                Width = 500,
                GroupType = (ECampaignType)groupType
            };

            if (ShellWindow.PopupShowDialog("转化目标", moduleCopyConvert, Window.GetWindow(this)))
            {
                // The choice is written back to the source PlanEdit according to landing kind and
                // marketing purpose; the label and icon update afterwards in every case.
                GetConvData result = moduleCopyConvert.Result.Data;
                //如果是链接要判断营销目的
                if (batchEventType == EBatchAddLanding.LINK)
                {
                    //营销目的是商品推广时
                    if (marketingPurpose == (int)EMarketingPurpose.PRODUCTS_PROMOTION)
                    {
                        // For link product promotion, the plan changes only when an asset id came
                        // back: assets become that single id, and the deep action is set only when
                        // one is given.
                        if (result.AssetId != null)
                        {
                            _planEdit.AssetIds = new List<long> { (long)result.AssetId };
                            _planEdit.ExternalAction = QuaveNor.EnumHelper.Parse<EConvType>(result.ExternalAction);
                            if (!string.IsNullOrEmpty(result.DeepExternalAction))
                            {
                                _planEdit.DeepExternalAction = QuaveNor.EnumHelper.Parse<EConvType>(result.DeepExternalAction);
                            }
                        }
                    }
                    else
                    {//其他营销目的时
                        // Otherwise the result goes into whichever field the plan already uses:
                        // ExternalAction when ExternalActions is empty, or a one-entry
                        // ExternalActions list.
                        if (_planEdit.ExternalActions == null || _planEdit.ExternalActions.Count == 0)
                        {
                            _planEdit.ExternalAction = QuaveNor.EnumHelper.Parse<EConvType>(result.ExternalAction);
                        }
                        else
                        {
                            _planEdit.ExternalActions = new List<string> { result.ExternalAction };
                        }
                    }
                }
                else
                {
                    //营销目的是商品推广时
                    if (marketingPurpose == (int)EMarketingPurpose.PRODUCTS_PROMOTION)
                    {
                        // For app product promotion, the result text is a conversion id, and
                        // non-numeric text gives 0.
                        _planEdit.ConvertId = MyConvert.ToLong(result.ExternalAction, 0);
                    }
                    else
                    {
                        // For other app purposes, the plan changes only when the chosen name is
                        // the custom entry; any other choice updates just the label.
                        if (result.ExternalActionName == "自定义")
                        {
                            _planEdit.ExternalAction = QuaveNor.EnumHelper.Parse<EConvType>(result.ExternalAction);
                        }
                    }
                }
                //显示UI
                JwTextBlock_Target_AdConvert.Text = result.ExternalActionName;
                // The icon is marked passed whichever branch ran.
                SwitchState(Image_State_PlanAdConvert, ECopyLocalStatus.Sucessed, string.Empty);
            }
        }

        private void JwButton_Edit_PlanTargetPackage_Click(object sender, RoutedEventArgs e)
        {
            //定向包
            try
            {
                // CUSTOMER and EXPLODED map to themselves; any other delivery range, null
                // included, becomes ALL.
                ELaunchRange deliveryRange = ELaunchRange.CUSTOMER;
                //投放方式
                if ((ELaunchRange?)_planEdit.DeliveryRange == ELaunchRange.CUSTOMER)//自定义人群
                {
                    deliveryRange = ELaunchRange.CUSTOMER;
                }
                else if ((ELaunchRange?)_planEdit.DeliveryRange == ELaunchRange.EXPLODED)//原始定向
                {
                    deliveryRange = ELaunchRange.EXPLODED;
                }
                else//通投
                {
                    deliveryRange = ELaunchRange.ALL;
                }
                // Packages are picked on the target account.
                Target.Control.TargetPackage targetPackage = new TargetPackage(TarAccountId, deliveryRange, 0);
                var isConfirm = ShellWindow.PopupShowDialog("定向包", targetPackage, Window.GetWindow(this));
                if (isConfirm)
                {
                    if (targetPackage.Result.Data == null)
                    {
                        return;
                    }
                    JwTextBlock_Target_PlanTargetPackage.Text = targetPackage.Result.Data.Name;
                    // The package id goes into Tag, where GetValue reads it, and a positive id
                    // there makes GetValue drop the custom audiences. No status icon is set here.
                    JwTextBlock_Target_PlanTargetPackage.Tag = targetPackage.Result.Data.Id;
                }
            }
            catch (Exception ex)
            {
                Client.Log.Error(ex);
            }
        }

        /// <summary>
        /// Edits the promotion link, up to the counter's total of 1024. With the URL box checked,
        /// the new link is raised through LinkChangedEvent and the icon is left as it is; otherwise
        /// only this plan's text changes and its icon passes.
        /// </summary>
        private void JwButton_Edit_PlanLink_Click(object sender, RoutedEventArgs e)
        {
            ModuleName moduleName = new ModuleName();
            moduleName.JwLabelCount_NameCount.Total = 1024;
            moduleName.SetValue(JwTextBlock_Target_PlanLink.Text);
            if (ShellWindow.PopupShowDialog("编辑推广目的", moduleName, Window.GetWindow(this)))
            {
                if (moduleName.JwCheckBox_Url.IsChecked == true)
                {
                    JwTextBlock_Target_PlanLink.Text = moduleName.GetValue().Data;
                    LinkChangedEvent?.Invoke(moduleName.JwCheckBox_Url.IsChecked == true, moduleName.GetValue().Data);
                }
                else
                {
                    JwTextBlock_Target_PlanLink.Text = moduleName.GetValue().Data;
                    SwitchState(Image_State_PlanLink, ECopyLocalStatus.Sucessed);
                }
            }
        }

        /// <summary>
        /// 编辑创意中的链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_IdeaDownloadLink_Click(object sender, RoutedEventArgs e)
        {
            ModuleName moduleName = new ModuleName();
            moduleName.JwLabelCount_NameCount.Total = 1024;
            // The URL box is hidden here, so the else branch runs and marks the creative link icon
            // passed, unless the dialog itself checks the box.
            moduleName.JwCheckBox_Url.Visibility = Visibility.Collapsed;
            moduleName.SetValue(JwTextBlock_Target_PlanLink.Text);
            if (ShellWindow.PopupShowDialog("编辑创意链接", moduleName, Window.GetWindow(this)))
            {
                if (moduleName.JwCheckBox_Url.IsChecked == true)
                {
                    JwTextBlock_Target_PlanLink.Text = moduleName.GetValue().Data;
                }
                else
                {
                    JwTextBlock_Target_PlanLink.Text = moduleName.GetValue().Data;
                    SwitchState(Image_State_IdeaDownloadLink, ECopyLocalStatus.Sucessed);
                }
            }
        }

        /// <summary>
        /// 设置推广目的链接
        /// </summary>
        /// <param name="link"></param>
        public void SetLink(string link)
        {
            // The link is applied only while this plan is checked for publishing; null counts as
            // unchecked.
            if (JwCheckBox_Plan.IsChecked == true)
            {
                JwTextBlock_Target_PlanLink.Text = link;
            }
        }

        /// <summary>
        /// 设置下载链接
        /// </summary>
        /// <param name="link"></param>
        public void SetDownloadLink(string link)
        {
            // The download link text follows the same rule.
            if (JwCheckBox_Plan.IsChecked == true)
            {
                JwTextBlock_Target_PlanDownloadLink.Text = link;
            }
        }

        /// <summary>
        /// 编辑计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_Plan_Click(object sender, RoutedEventArgs e)
        {
            //是否存在账户
            if (TarAccountId <= 0)
            {
                // Editing needs a target account; without one, a message is shown and no dialog
                // opens.
                Window_Tooltip.Instance.ShowMessageBox("提示", "账户不存在，请新建账户或稍后重试！");
                return;
            }
            ModuleName moduleNames = new ModuleName();
            moduleNames.JwCheckBox_Url.Visibility = Visibility.Collapsed;
            // The dialog starts from SourcePlanName and writes the new name back to it.
            moduleNames.SetValue(SourcePlanName);
            if (ShellWindow.PopupShowDialog("编辑广告计划", moduleNames, Window.GetWindow(this)))
            {
                SourcePlanName = moduleNames.GetValue().Data;
                // Re-running SetTargetGroup with the current group enables the edit controls again
                // and starts a new name comparison.
                SetTargetGroup(TarGroupId);
            }
        }

        #region 检查状态与事件
        /// <summary>
        /// The child panel is the inverse of the expander: hidden while it is open and shown while
        /// it is closed.
        /// </summary>
        private void Expander_Plan_Expanded(object sender, RoutedEventArgs e)
        {
            //是否展开子级
            if (Expander_Plan.IsExpanded)
            {
                StackPanel_PlanChild.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_PlanChild.Visibility = Visibility.Visible;
            }
        }




        #region 设置目标广告组
        /// <summary>
        /// 设置目标广告组并对比计划名称
        /// </summary>
        /// <param name="groupId"></param>
        // ModuleCopyGroup.UpdateGroupId's name for the same step.
        internal void Update(long groupId) => SetTargetGroup(groupId);

        /// <summary>
        /// Enables editing on the calling thread, which must therefore be the UI thread, then
        /// stores the group id and compares plan names on a pool thread.
        /// </summary>
        internal void SetTargetGroup(long groupId)
        {
            //启用编辑
            SetEnable(true);
            // The id is stored before the work is queued, so the comparison sees the new group.
            TarGroupId = groupId;
            ThreadPoolHelper.Work(() =>
            {
                //查询计划相关数据
                ComparePlanName();
            }, "对比计划名称");
        }
        #endregion


        #endregion

    }
}
