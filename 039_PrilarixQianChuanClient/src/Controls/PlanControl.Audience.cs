/*
 * Lets the user edit the audience targeting of the plans selected in the unit grid: device
 * platform, network type, auto-extend, behaviour/interest, and creator-fan targeting. Each open
 * handler checks the selection, sends a tracking click and builds a popup module. When exactly one
 * row is selected, it first loads that plan's detail, stores it in openedPlanEdit, sets
 * singlePlanEditOpen and fills the popup with the plan's current values. For the first four
 * popups, the ClickSubmit callback passes the module's result data to OperTask, which applies
 * Update to the items from GetFirstSelecteds. A dialog that returns true triggers ReFreshTable.
 */
namespace Prilarix.QianChuan.Client.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.ExControl;
    using Prilarix.QainChuan.Client.Controls.Target.Models.Data;
    using Prilarix.QianChuan.Client.Controls.Interface;
    using Prilarix.QianChuan.Client.Controls.Modules;
    using Prilarix.QianChuan.Client.Controls.Target.Models.Data;
    using QuaveNor.Feed.Qianchuan;
    using QuaveNor.Ellanix.V4;
    using IResult = Prilarix.QianChuan.Client.Controls.Interface.IResult;

    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// Opens the platform popup for the selected plans and pre-fills it from the plan's detail
        /// when only one plan is selected.
        /// </summary>
        private void OnClickChangeAudienceDimension(object sender, RoutedEventArgs e)
        {
            try
            {
                // If OperAuth returns false, the handler stops here and shows nothing itself.
                if (!OperAuth())
                    return;
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show(Utils.GetLanguage(55));
                    return;
                }

                // Every open handler in this class sends code 1011000, and every submit handler
                // sends 1011001; the last text argument names the edited dimension.
                TrackingManager.ClickAsync(ETrackCode.DspViewListPage,
                    1011000,
                    Utils.GetLanguage(914),
                    Utils.GetLanguage(863));

                string title = Utils.GetLanguage(940);
                Window mainWindow = Window.GetWindow(this);
                PlanEdit planEdit = null;
                PlanItem row = GetSelectFirstRow();
                // Starts as an empty list, so with several plans selected the popup opens with
                // nothing chosen.
                List<EPlatformType> platform = new List<EPlatformType>();
                // Pre-filling happens only for a single selection, because one popup value is
                // applied to every selected plan.
                if (row != null && JwDataGrid_Unit.SelectedCount == 1)
                {
                    singlePlanEditOpen = true;
                    // If the detail cannot be loaded, a message is shown and no popup opens.
                    if (!GetPlanDetail(row.accountid, row.planid, out planEdit))
                    { 
                        JwMessageBox.Show(Utils.GetLanguage(59));
                        return; 
                    }
                    this.openedPlanEdit = planEdit;
                    // The null-conditional ToList yields null when the plan has no platform list,
                    // so SetValue can receive null here rather than an empty list.
                    platform = planEdit.Audience.Platform?.ToList();
                }
                ModulePlatform ctrl = new ModulePlatform
                {
                    MaxWidth = 260,
                    MaxHeight = 300,
                };
                // The submit handler is attached before the dialog is shown, because it runs while
                // the dialog is still open.
                ctrl.ClickSubmit += OnClickChangeAudienceDimensionPopupClickSubmit;
                ctrl.SetShow(JwDataGrid_Unit.SelectedCount);
                ctrl.SetValue(platform);
                // PopupShowDialog blocks until the popup closes; the table is reloaded only when
                // it returns true.
                if (ShellWindow.PopupShowDialog(title, ctrl, mainWindow))
                {
                    ReFreshTable();
                }
            }
            catch (Exception exception)
            {
                // Any exception from the steps above is logged with a localized message and is not
                // rethrown, so a failed edit leaves the grid unchanged.
                m_logger.Error(Utils.GetLanguage(33), exception);
            }
        }

        /// <summary>
        /// Runs when the platform popup submits; arg is the popup's module, and a cast to
        /// ModulePlatform throws if it is anything else.
        /// </summary>
        private Prilarix.QianChuan.Client.Controls.Interface.IResult OnClickChangeAudienceDimensionPopupClickSubmit(UserControlPopup.ButtonType obj, object arg)
        {
            TrackingManager.ClickAsync(ETrackCode.DspViewListPage,
                1011001, Utils.GetLanguage(1279),
                Utils.GetLanguage(863));

            ModulePlatform control = (ModulePlatform)arg;
            var param = control.Result.Data;
            // OperTask is given the item selector, a per-item Update with the chosen platforms,
            // and a localized operation label.
            IResult result = OperTask(
                GetFirstSelecteds,
                item => Update(item, param),
                Utils.GetLanguage(231));
            // A State of 0 counts as success, and the module's own Result goes back to the popup;
            // otherwise OperTask's result is returned so its state reaches the popup.
            if (result.State == 0)
            {
                return control.Result;
            }

            return result;
        }

        /// <summary>
        /// Same flow as the platform handler, but for network types, using ModuleNet and the plan's
        /// Audience.Ac values.
        /// </summary>
        private void OnClickChangeAudienceArea(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!OperAuth())
                    return;
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show(Utils.GetLanguage(55));
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.DspViewListPage,
                    1011000,
                    Utils.GetLanguage(914),
                    Utils.GetLanguage(864));

                string title = Utils.GetLanguage(931);
                Window mainWindow = Window.GetWindow(this);
                PlanEdit planEdit = null;
                PlanItem row = GetSelectFirstRow();
                List<ENetType> actvie = new List<ENetType>();
                if (row != null && JwDataGrid_Unit.SelectedCount == 1)
                {
                    singlePlanEditOpen = true;
                    // A failed detail load shows a message and returns before the popup is built.
                    if(!GetPlanDetail(row.accountid, row.planid, out planEdit))
                    {
                        JwMessageBox.Show(Utils.GetLanguage(59));
                        return;
                    }
                    this.openedPlanEdit = planEdit;
                    actvie = planEdit.Audience.Ac?.ToList();
                }
                ModuleNet ctrl = new ModuleNet()
                {
                    Width = 320,
                    Height = 70
                };

                ctrl.ClickSubmit += OnClickChangeAudienceAreaPopupClickSubmit;
                // The selection count is passed to the module before SetValue, as in the other
                // handlers.
                ctrl.SetNetSelect(JwDataGrid_Unit.SelectedCount);
                ctrl.SetValue(actvie);
                if (ShellWindow.PopupShowDialog(title, ctrl, mainWindow))
                {
                    ReFreshTable();
                }
            }
            catch (Exception exception)
            {
                m_logger.Error(Utils.GetLanguage(33), exception);
            }
        }

        /// <summary>
        /// Applies the network types chosen in ModuleNet to the selected plans; the result rules
        /// match the platform submit handler.
        /// </summary>
        private Prilarix.QianChuan.Client.Controls.Interface.IResult OnClickChangeAudienceAreaPopupClickSubmit(UserControlPopup.ButtonType obj, object arg)
        {
            TrackingManager.ClickAsync(ETrackCode.DspViewListPage,
                1011001,
                Utils.GetLanguage(1278),
                Utils.GetLanguage(864));

            ModuleNet control = (ModuleNet)arg;
            var param = control.Result.Data;
            IResult result = OperTask(
                GetFirstSelecteds,
                item => Update(item, param),
                Utils.GetLanguage(231));
            if (result.State == 0)
            {
                return control.Result;
            }

            return result;
        }
        /// <summary>
        /// Same flow for auto-extend targeting; CanOpenAudience holds both the on/off flag and the
        /// list of extend targets.
        /// </summary>
        private void OnClickChangeAudienceAutoExtend(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!OperAuth())
                    return;
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show(Utils.GetLanguage(55));
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.DspViewListPage,
                    1011000,
                    Utils.GetLanguage(914),
                    Utils.GetLanguage(867));

                string title = Utils.GetLanguage(932);
                Window mainWindow = Window.GetWindow(this);
                PlanEdit planEdit = null;
                PlanItem row = GetSelectFirstRow();
                var val = new CanOpenAudience();
                if (row != null && JwDataGrid_Unit.SelectedCount == 1)
                {
                    singlePlanEditOpen = true;
                    if(!GetPlanDetail(row.accountid, row.planid, out planEdit))
                    {
                        JwMessageBox.Show(Utils.GetLanguage(59));
                        return;
                    }
                    this.openedPlanEdit = planEdit;
                    // GetValueOrDefault turns a missing flag into false, so a plan without the
                    // setting opens with auto-extend off.
                    val.AutoExtendEnabled = planEdit.Audience.AutoExtendEnabled.GetValueOrDefault();
                    // Left null when the plan has no targets, while multi-selection keeps whatever
                    // CanOpenAudience sets by default.
                    val.AutoExtendTarget = planEdit.Audience.AutoExtendTargets?.ToList();
                }
                var ctrl = new ModuleAutoExtend
                {
                    Height = 65,
                };
                
                ctrl.ClickSubmit += OnClickChangeAudienceAutoExtendPopupClickSubmit;
                ctrl.SetShow(JwDataGrid_Unit.SelectedCount);
                ctrl.SetValue(val);
                if (ShellWindow.PopupShowDialog(title, ctrl, mainWindow))
                {
                    ReFreshTable();
                }
            }
            catch (Exception exception)
            {
                m_logger.Error(Utils.GetLanguage(33), exception);
            }
        }

        /// <summary>
        /// Applies the ModuleAutoExtend result data to the selected plans; State 0 returns the
        /// module's Result, any other state returns OperTask's result.
        /// </summary>
        private Prilarix.QianChuan.Client.Controls.Interface.IResult OnClickChangeAudienceAutoExtendPopupClickSubmit(UserControlPopup.ButtonType obj, object arg)
        {
            TrackingManager.ClickAsync(ETrackCode.DspViewListPage,
                1011001,
                Utils.GetLanguage(1281),
                Utils.GetLanguage(867));
            ModuleAutoExtend control = (ModuleAutoExtend)arg;
            var param = control.Result.Data;
            IResult result = OperTask(
                GetFirstSelecteds,
                item => Update(item, param),
                Utils.GetLanguage(231));
            if (result.State == 0)
            {
                return control.Result;
            }

            return result;
        }

        /// <summary>
        /// Opens the behaviour and interest popup. Unlike the first three handlers, this one calls
        /// no OperAuth before checking the selection.
        /// </summary>
        private void OnClickChangeActionInterest(object sender, RoutedEventArgs e)
        {
            try
            {
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show(Utils.GetLanguage(55));
                    return;
                }

                // The selected items are read once. Their count gates pre-filling, and the first
                // item's account id is handed to the popup.
                var select = this.GetFirstSelecteds();
                TrackingManager.ClickAsync(ETrackCode.DspViewListPage,
                    1011000,
                    Utils.GetLanguage(914),
                    Utils.GetLanguage(985));
                string title = Utils.GetLanguage(934);
                Window mainWindow = Window.GetWindow(this);
                PlanEdit planEdit = null;
                PlanItem row = GetSelectFirstRow();
                // Action is the default interest type; it is replaced only when the loaded plan
                // has a SmartInterestAction value.
                EActionInterestType? time = EActionInterestType.ActionInterestTypeAction;
                var action = new ActionInterestReturnItem();
                var interest = new ActionInterestReturnItem();
                // Pre-filling needs a first row, exactly one selected item, and exactly one grid
                // selection.
                if (row != null && select.Count == 1 && JwDataGrid_Unit.SelectedCount == 1 )
                {
                    singlePlanEditOpen = true;
                    if(!GetPlanDetail(row.accountid, row.planid, out planEdit))
                    {
                        JwMessageBox.Show(Utils.GetLanguage(59));
                        return;
                    }
                    this.openedPlanEdit = planEdit;
                    if (planEdit.Audience.SmartInterestAction.HasValue)
                    {
                        time = planEdit.Audience.SmartInterestAction;
                    }
                    // Action days, scenes and categories go into the action part, and only
                    // interest categories go into the interest part.
                    action.ActionDays = planEdit.Audience.ActionDays;
                    action.ActionScenes = planEdit.Audience.ActionScene?.ToList();
                    action.CategoryItems = planEdit.Audience.ActionCategories?.ToList();
                    interest.CategoryItems = planEdit.Audience.InterestCategories?.ToList();
                }

                ModuleInterestAction ctrl = new ModuleInterestAction
                {
                    Width = 600,
                    Height = 460
                };

                ctrl.ClickSubmit += OnClickChangeActionInterestPopupClickSubmit;
                ctrl.SetTargetSelect(JwDataGrid_Unit.SelectedCount);
                // The account id always comes from the first selected item, even when several are
                // selected; if the list were empty, the indexer would throw and the catch below
                // would log it.
                ctrl.SetAccountId(select[0].accId);

                // The type, action and interest parts are bundled into one
                // ActionInterestReturnData so the module gets a single value.
                ctrl.SetValue(new ActionInterestReturnData()
                {
                    ActionInterestType = time,
                    Action = action,
                    Interest = interest
                });
                if (ShellWindow.PopupShowDialog(title, ctrl,mainWindow))
                {
                    ReFreshTable();
                }
            }
            catch (Exception exception)
            {
                m_logger.Error(Utils.GetLanguage(33), exception);
            }
        }

        /// <summary>
        /// Sends the popup's ActionInterestReturnData through OperTask to the selected plans and
        /// returns the module's Result when State is 0.
        /// </summary>
        private Prilarix.QianChuan.Client.Controls.Interface.IResult OnClickChangeActionInterestPopupClickSubmit(UserControlPopup.ButtonType obj, object arg)
        {
            TrackingManager.ClickAsync(ETrackCode.DspViewListPage,
                1011001,
                Utils.GetLanguage(1296),
                Utils.GetLanguage(985));

            ModuleInterestAction control = (ModuleInterestAction)arg;
            ActionInterestReturnData param = control.Result.Data;
            IResult result = OperTask(
                GetFirstSelecteds,
                item => Update(item, param),
                Utils.GetLanguage(231));
            if (result.State == 0)
            {
                return control.Result;
            }

            return result;
        }
        /// <summary>
        /// Opens the creator-fan popup. It has the same selection check and single-row pre-fill as
        /// the interest handler, with no OperAuth call.
        /// </summary>
        private void OnClickChangeAwemeFans(object sender, RoutedEventArgs e)
        {
            try
            {
                if (JwDataGrid_Unit.SelectedCount <= 0)
                {
                    JwMessageBox.Show(Utils.GetLanguage(55));
                    return;
                }

                var select = GetFirstSelecteds();
                TrackingManager.ClickAsync(ETrackCode.DspViewListPage,
                    1011000,
                    Utils.GetLanguage(914),
                    Utils.GetLanguage(995));

                string title = Utils.GetLanguage(937);
                Window mainWindow = Window.GetWindow(this);
                PlanEdit planEdit = null;
                PlanItem row = GetSelectFirstRow();
                // An empty AwemeFanReturnData is the starting value when more than one plan is
                // selected.
                var Aweme = new AwemeFanReturnData();
                if (row != null && select.Count == 1 && JwDataGrid_Unit.SelectedCount == 1)
                {
                    singlePlanEditOpen = true;
                    if(!GetPlanDetail(row.accountid, row.planid, out planEdit))
                    {
                        JwMessageBox.Show(Utils.GetLanguage(59));
                        return;
                    }
                    this.openedPlanEdit = planEdit;
                    // Days, behaviours and categories are read from openedPlanEdit right after it is
                    // assigned, so they match the planEdit that was just fetched.
                    Aweme.AwemeFanDays = openedPlanEdit.Audience.AwemeFanBehaviorsDays;
                    Aweme.AwemeFanBehaviors = openedPlanEdit.Audience.AwemeFanBehaviors?.ToList();
                    Aweme.CategoryItems = openedPlanEdit.Audience.AwemeFanCategories?.ToList();
                }

                var ctrl = new ModuleAwemeFanSelect
                {
                    Width = 600,
                    Height = 460
                };
                // As with the interest popup, the module gets the account id of the first selected
                // item before its value is set.
                ctrl.SetAccountId(select[0].accId);
                ctrl.SetValue(Aweme);
                // The table is refreshed only when the dialog returns true.
                if (ShellWindow.PopupShowDialog(title, ctrl, mainWindow))
                {
                    ReFreshTable();
                }
            }
            catch (Exception exception)
            {
                m_logger.Error(Utils.GetLanguage(33), exception);
            }
        }
    }
}
