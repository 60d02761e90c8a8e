/*
 * Covers three actions of the plan editing control: refreshing the delete manager's plan entries,
 * previewing edits for the selected grid rows, and loading advanced-search templates into a combo
 * box. The preview first checks permission and marks the page as loading. It then runs an
 * MSynSearchKey loop whose callbacks capture the selection, hand it to the edit manager and
 * finally set the page status back to Ok.
 */
using Prilarix.ExControl;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        private void EditManager_Refresh()
        {
            // Refresh is null-conditional, so nothing runs without a handler; source keys are
            // refreshed only when the intersection size differs from the source count.
            CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.Plan, _TargetDic.Keys.ToList());
            if (_ExIntersect.Count != _SourceDic.Count)
            {
                CommandManager.DeleteManager.Refresh?.Invoke(ELocalMateriayType.Plan, _SourceDic.Keys.ToList());
            }
        }

        private void MenuItem_Preview_Clicked(object sender, RoutedEventArgs e)
        {
            // Returns before PStatus changes, so a denied check never leaves the page loading.
            if (DonetService.Current.HasSearchKeys("修改推广计划") == false) return;
            List<SearchKey> _Keys = null;
            PStatus = EPageStatus.Loading;
            MSynSearchKey rk = new MSynSearchKey()
            {
                SearchKeySource = BrilaViaKeySource.Plan,
                DoException = (exc) =>
                {
                    MessageDeliver.Instance.ShowInfo(exc.Message);
                    PStatus = EPageStatus.Ok;
                },
                DoMid = () => { _Keys = JwDataGrid_Plan.GetSelectedKeys(); },
                DoEnd = () =>
                {
                    // _Keys is null until DoMid assigns it, so DoEnd depends on DoMid having run
                    // first.
                    if (_Keys.Count > 0)
                        CommandManager.EditManager.Preview(this, _TargetPackage, _Keys, EEditManagerExectueMode.NoNetOrError, next: () =>
                        {
                            RequestCount = -1;
                            SetAccountStatus();
                            JwDataGrid_Plan.Refresh();
                            PStatus = EPageStatus.Ok;
                        });
                    else
                    {
                        MessageDeliver.Instance.ByTextTip(ETextTips.FailedOptimization, Name);
                        PStatus = EPageStatus.Ok;
                    }
                },
            };
            // Later iterations are scheduled through TaskTool.DoLoop; the first runs directly.
            rk.Next = () => TaskTool.DoLoop(rk.DoLoop);
            rk.DoLoop();
        }

        public override void ShowAdvSearch()
        {
            if (_AllRTier_Template_Old == null) return;
            if (_AllRTier_Template_Old.ContainsKey(ETemplateType_Tier.AdvSearchs.ToString()))
            {
                // The as cast gives null for an entry of another type, and ItemsSource is then set
                // to null.
                var templates = _AllRTier_Template_Old[ETemplateType_Tier.AdvSearchs.ToString()] as MSearchTemplates;
                
                JwComboBoxSearch_AdvSearch.Dispatcher.Invoke(() => {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                });
            }
        }
    }
}
