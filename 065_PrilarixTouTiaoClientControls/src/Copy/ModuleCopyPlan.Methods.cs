/*
 * Fills the target-plan column of a copy row from the source values and from lookups against the
 * chosen target account and group, marking each field with a state icon. ComparePlanName runs on a
 * pool thread (started by SetTargetGroup). It looks up a same-name plan in the target group and
 * stores its id in TarPlanId. It then bundles the audience and package ids into a
 * ModuleCopyPlanObject, queues AddPlanResult on the dispatcher, and passes the plan id to every
 * creative row through SetIdeaPlan. SwitchState writes the chosen ECopyLocalStatus into each
 * icon's Tag, and GetValue later reads those Tags back, so AddPlanResult must have run before the
 * plan is collected. ClearTarget resets the column before a new source plan is shown.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls.Copy
{
    public partial class ModuleCopyPlan 
    {
        #region 设置目标计划

        /// <summary>
        /// 设置目标计划
        /// </summary>
        /// <param name="targetItem"></param>
        private void AddPlanResult(ModuleCopyPlanObject targetItem)
        {
            // state and des are reused for every field, and each block resets them first so that a
            // failure on one field does not carry over to the next icon.
            ECopyLocalStatus state = ECopyLocalStatus.None;
            string des = string.Empty;
            //目标广告组存在同名计划
            if (targetItem.ExistPlanId > 0)
            {
                // A same-name plan only gives Warn, and GetValue accepts Warn as passing, so
                // copying can still go ahead.
                state = ECopyLocalStatus.Warn;
                des = "目标广告组已存在同名计划";
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
            }
            // The target name is SourcePlanName, which JwButton_Edit_Plan_Click may already have
            // replaced with an edited name.
            JwTextBlock_Target_PlanName.Text = SourcePlanName;
            SwitchState(Image_State_PlanName, state, des);

            //设置推广目的
            state = ECopyLocalStatus.Sucessed;
            des = string.Empty;
            // A non-empty link is copied. Failure happens only when the link text is null, or when
            // it is empty and the download-link text is null. For example, link "" with download
            // link "x" keeps Sucessed without copying anything.
            if (!string.IsNullOrEmpty(JwTextBlock_Source_PlanLink.Text))
            {
                JwTextBlock_Target_PlanLink.Text = JwTextBlock_Source_PlanLink.Text;
            }
            else if(JwTextBlock_Source_PlanLink.Text == null ||
                (JwTextBlock_Source_PlanLink.Text == "" && JwTextBlock_Source_PlanDownloadLink.Text == null))
            {
                // 原计划推广目的为空  目标落地页为空
                state = ECopyLocalStatus.Falied;
                des = "原计划推广目的为空";
            }
            SwitchState(Image_State_PlanLink, state, des);

            //设置落地页-应用下载
            state = ECopyLocalStatus.Sucessed;
            des = string.Empty;
            // An empty source download link fails this field. The target text is left untouched.
            if (!string.IsNullOrEmpty(JwTextBlock_Source_PlanDownloadLink.Text))
            {
                JwTextBlock_Target_PlanDownloadLink.Text = JwTextBlock_Source_PlanDownloadLink.Text;
            }
            else
            {
                state = ECopyLocalStatus.Falied;
                des = "原计划落地页应用下载为空";
            }
            SwitchState(Image_State_PlanDownloadLink, state, des);

            //设置转化目标
            state = ECopyLocalStatus.Sucessed;
            des = string.Empty;
            // A non-empty source conversion name is looked up by name in the target account, and
            // the name found in the first matching row is shown.
            if (!string.IsNullOrEmpty(JwTextBlock_Source_AdConvert.Text))
            {
                //查询目标账户的转化目标
                DataReader dataReader = CopyPlanHelper.GetConvertByName(TarAccountId, JwTextBlock_Source_AdConvert.Text);
                //如果转化目标存在
                if (dataReader != null && dataReader.Read().Count() > 0)
                {
                    JwTextBlock_Target_AdConvert.Text = dataReader.Read().First()[MaterialToolsAdConvert.Name].ToString();
                }
                else if (_planEdit.ConvertId.HasValue)
                {//不存在但有转化分类id
                    // With no match, a plan that carries a ConvertId fails. Without a ConvertId,
                    // the source name is copied as is.
                    state = ECopyLocalStatus.Falied;
                    des = "拟创建的转化目标不存在";
                }
                else
                {
                    //直接赋值原计划
                    JwTextBlock_Target_AdConvert.Text = JwTextBlock_Source_AdConvert.Text;
                }
            }
            else
            {
                // An empty source conversion name fails this field.
                state = ECopyLocalStatus.Falied;
                des = "拟创建的转化目标不存在";
            }
            SwitchState(Image_State_PlanAdConvert, state, des);

            //设置定向人群包
            state = ECopyLocalStatus.Sucessed;
            des = string.Empty;
            // SetValue sets PlanAppName only when the source plan uses an audience package, so
            // exactly one of the two branches (package, or custom include/exclude audiences) is
            // evaluated.
            if (!string.IsNullOrEmpty(PlanAppName))
            {
                //检查定向包是否存在
                state = ECopyLocalStatus.Sucessed;
                des = string.Empty;
                // A positive TargetPackageId counts as found. The id goes into the Tag, which is
                // what GetValue reads as the package id.
                if (targetItem.TargetPackageId > 0)
                {
                    JwTextBlock_Target_PlanTargetPackage.Text = PlanAppName;
                    JwTextBlock_Target_PlanTargetPackage.Tag = targetItem.TargetPackageId;
                }
                else
                {
                    JwTextBlock_Target_PlanTargetPackage.Text = "";
                    state = ECopyLocalStatus.Falied;
                    des = "定向包名称不存在,[" + PlanAppName;
                }

                SwitchState(Image_State_PlanTargetPackage, state, des);
            }
            else
            {
                //设置自定义人群定向包
                state = ECopyLocalStatus.Sucessed;
                des = string.Empty;
                // With no source include ids, the state stays Sucessed and the icon still shows.
                // Otherwise the ids pass when the target list has the same count, and that list is
                // kept in the Tag for GetValue.
                if (CustomIncludeAudienceIds.Count > 0)
                {
                    if (targetItem.IncludeAudienceIds.Count == CustomIncludeAudienceIds.Count)
                    {
                        JwTextBlock_Target_Audiences.Text = string.Join(",", customaudienceInname);
                        JwTextBlock_Target_Audiences.Tag = targetItem.IncludeAudienceIds;
                    }
                    else
                    {
                        JwTextBlock_Target_Audiences.Text = "";
                        state = ECopyLocalStatus.Falied;
                        des = "定向人群包不存在" + string.Join(",", customaudienceInname);
                    }
                }
                SwitchState(Image_State_Audiences, state, des);

                //设置自定义人群排除包
                state = ECopyLocalStatus.Sucessed;
                des = string.Empty;
                // The exclude audiences follow the same rule as the include audiences, using their
                // own names and Tag.
                if (CustomExcludeAudienceIds.Count > 0)
                {
                   
                    if (targetItem.ExcludeAudienceIds.Count == CustomExcludeAudienceIds.Count)
                    {
                        JwTextBlock_Target_AudiencesExcept.Text = string.Join(",", customaudienceExname);
                        JwTextBlock_Target_AudiencesExcept.Tag = targetItem.ExcludeAudienceIds;
                    }
                    else
                    {
        
                        JwTextBlock_Target_AudiencesExcept.Text = "";
                        state = ECopyLocalStatus.Falied;
                        des = "排除包不存在" + string.Join(",", customaudienceExname);
                    }
                }
                SwitchState(Image_State_AudiencesExcept, state, des);
            }
            //设置创意标签
            //创意标签直接复制
            JwTextBlock_Target_IdeaLabel.Text = JwTextBlock_Source_IdeaLabel.Text;
            // The Tag carries the ModelIdeaCopy label object, and GetValue copies it into
            // TarIdeaLable.
            JwTextBlock_Target_IdeaLabel.Tag = JwTextBlock_Source_IdeaLabel.Tag;
            SwitchState(Image_State_IdeaLabel, ECopyLocalStatus.Sucessed, "");

            //设置落地页-链接
            JwTextBlock_Target_IdeaDownloadLink.Text = JwTextBlock_Source_IdeaDownloadLink.Text;
            // The creative link text is copied unchanged and always marked Sucessed.
            SwitchState(Image_State_IdeaDownloadLink, ECopyLocalStatus.Sucessed, "");
        }

        #endregion

        #region 对比计划名称
        /// <summary>
        /// 查询目标广告组中的同名计划
        /// </summary>
        private void ComparePlanName()
        {
            // 0 means no same-name plan. GetValue treats any TarPlanId above 0 as already created.
            long planId = 0;
            DataReader dataReader = CopyPlanHelper.GetPlanByName(TarAccountId, TarGroupId, SourcePlanName);
            if (dataReader != null && dataReader.Count > 0)
            {
                // The PlanId column is read from the first row as a string and converted, falling
                // back to 0 if it cannot be parsed.
                planId = MyConvert.ToLong((string)dataReader.Read().First()[Prilarix.Data.V3.TouTiao.Plan.PlanId], 0);
            }
            TarPlanId = planId;
            // The lookup results are bundled here on the worker thread so the queued UI call
            // captures them in one object.
            ModuleCopyPlanObject targetItem = new ModuleCopyPlanObject
            {
                IncludeAudienceIds = CustomIncludeAudienceIds,
                ExcludeAudienceIds = CustomExcludeAudienceIds,
                ExistPlanId = TarPlanId,
                CheckId = TarCheckId,
                TargetPackageId = TarTargetPackageId
            };
            // AddPlanResult writes to UI elements, so it is queued on the control's dispatcher
            // rather than run on this pool thread.
            InvokeHelper.BeginInvoke(() =>
            {
                AddPlanResult(targetItem);
            }, this, true);
            SetIdeaPlan(planId);
        }

        /// <summary>
        /// 设置创意的目标计划
        /// </summary>
        /// <param name="planId"></param>
        private void SetIdeaPlan(long planId)
        {
            InvokeHelper.Invoke(() =>
            {
                // SetValue adds only ModuleCopyIdea or ModuleCopyProIdea children. Any child that
                // is not a ModuleCopyIdea is handled as a ModuleCopyProIdea.
                foreach (object child in StackPanel_Child.Children)
                {
                    ModuleCopyIdea moduleCopyIdea = child as ModuleCopyIdea;
                    if (moduleCopyIdea == null)
                    {
                        ModuleCopyProIdea moduleCopyProIdea = child as ModuleCopyProIdea;
                        moduleCopyProIdea.TarAccountId = TarAccountId;
                        moduleCopyProIdea.TarPlanId = planId;
                        moduleCopyProIdea.TarGroupId = TarGroupId;
                        moduleCopyProIdea.SetTargetPlan(planId);
                    }
                    else
                    {
                        moduleCopyIdea.TarAccountId = TarAccountId;
                        moduleCopyIdea.TarPlanId = planId;
                        moduleCopyIdea.TarGroupId = TarGroupId;
                        moduleCopyIdea.SetTargetPlan(planId);
                    }
                }
            }, StackPanel_Child, true);
        }
        #endregion

        #region 创意选中
        /// <summary>
        /// 选中创意时同步选中计划
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwCheckBox_Idea_Checked(object sender, RoutedEventArgs e)
        {
            // isIdeaChecking is raised around the change so JwCheckBox_Plan_Checked skips pushing
            // the plan's state down onto every creative row. The plan is ticked only when it is
            // not ticked already.
            if (!JwCheckBox_Plan.IsChecked.GetValueOrDefault())
            {
                isIdeaChecking = true;
                JwCheckBox_Plan.IsChecked = true;
                isIdeaChecking = false;
            }
        }
        #endregion

        #region 清空目标数据
        /// <summary>
        /// 清空目标数据
        /// </summary>
        private void ClearTarget()
        {
            // Texts are emptied and state icons collapsed. The icon Tags that GetValue reads are
            // left as they are.
            JwTextBlock_Target_PlanName.Text = "";
            Image_State_PlanName.Visibility = Visibility.Collapsed;
            JwTextBlock_Publish_PlanName.Text = "";
            JwTextBlock_Target_PlanLink.Text = "";
            Image_State_PlanLink.Visibility = Visibility.Collapsed;
            JwTextBlock_Target_PlanDownloadLink.Text = "";
            Image_State_PlanDownloadLink.Visibility = Visibility.Collapsed;
            JwTextBlock_Target_AdConvert.Text = "";
            Image_State_PlanAdConvert.Visibility = Visibility.Collapsed;
            JwTextBlock_Target_PlanTargetPackage.Text = "";
            Image_State_PlanTargetPackage.Visibility = Visibility.Collapsed;
            JwTextBlock_Target_Audiences.Text = "";
            Image_State_Audiences.Visibility = Visibility.Collapsed;
            Image_State_AudiencesExcept.Visibility = Visibility.Collapsed;
            JwTextBlock_Target_AudiencesExcept.Text = "";
            Image_State_IdeaDownloadLink.Visibility = Visibility.Collapsed;
            JwTextBlock_Target_IdeaDownloadLink.Text = "";
            JwTextBlock_Target_IdeaLabel.Text = "";
            Image_State_IdeaLabel.Visibility = Visibility.Collapsed;
            JwTextBlock_Target_AssetId.Text = "";
            Image_State_Asset.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region 隐藏创意
        /// <summary>
        /// The work is marshalled through StackPanel_Child, so this can be called from any thread.
        /// </summary>
        internal void HideIdea()
        {
            InvokeHelper.Invoke(HideIdeaRun, StackPanel_Child);
        }

        private void HideIdeaRun()
        {
            JwButton_Edit_IdeaLabel.Visibility = Visibility.Collapsed;
        }
        #endregion


        #region 表情设置
        /// <summary>
        /// 设置表情
        /// </summary>
        /// <param name="image"></param>
        /// <param name="state"></param>
        /// <param name="des"></param>
        private void SwitchState(Image image, ECopyLocalStatus state, string des= "")
        {
            // Sucessed replaces any passed description with a fixed success text. Warn and Falied
            // collapse Expander_Plan, which through Expander_Plan_Expanded shows
            // StackPanel_PlanChild.
            switch (state)
            {
                case ECopyLocalStatus.Sucessed:
                    des = "复制成功";
                    image.Source = ModuleCopy.ImageFinishBrush;
                    break;
                case ECopyLocalStatus.Warn:
                    image.Source = ModuleCopy.ImageWarnBrush;
                    IsExpanded(false);
                    break;
                case ECopyLocalStatus.Falied:
                    image.Source = ModuleCopy.ImageErroBrush;
                    IsExpanded(false);
                    break;
                default:
                    break;
            }
            // The icon is always shown. With None, its image source is left unchanged.
            image.Visibility = Visibility.Visible;
        
            // GetValue reads this Tag back as an int, and an unset Tag becomes 0.
            image.Tag = state;
            image.ToolTip = des;
        }
        #endregion
    }
}
