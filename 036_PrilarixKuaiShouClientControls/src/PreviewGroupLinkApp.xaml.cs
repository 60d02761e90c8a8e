/*
 * Shows either a PreviewGroupLink for link plans or an app picker for Android and iOS plans, plus
 * an ocpx action-type control, and combines their values into one GroupLinkAppData. The
 * parameterised constructor stores the account, plan type, bid and budget, then sets up the child
 * controls. GetValue stops at the first child failure. SetValue restores saved data or, given
 * null, may preset a default bid.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Controls.BatchAdd;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using QuaveNor.Feed.Kuaishou;
using StringHelper = Prilarix.KuaiShou.Client.StringHelper;
using EResult = Prilarix.KuaiShou.Client.Controls.ResultState;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// PreviewGroupLinkApp.xaml 的交互逻辑
    /// </summary>
    public partial class PreviewGroupLinkApp : UserControlPopup, IResultFilter<GroupLinkAppData>
    {
        /// <summary>
        /// These are set only by the parameterised constructor; with the parameterless one they
        /// keep their defaults and _Init does not run.
        /// </summary>
        long AccId { get; set; }
        EBatchAddPlanType PlanType { get; set; }
        double? CpaBid { get; set; }
        double? DayBudget { get; set; }
        GroupLinkAppData LinkAppData { get; set; }

        public PreviewGroupLinkApp()
        {
            InitializeComponent();
        }
        
        public PreviewGroupLinkApp(long aAccId, EBatchAddPlanType aPlanType, double? aCpaBid, double? aDayBudget) : this()
        {
            AccId = aAccId;
            PlanType = aPlanType;

            CpaBid = aCpaBid;
            DayBudget = aDayBudget;

            _Init();
        }

        private void _Init()
        {
            // AccId goes to both child controls before either panel is set up.
            GroupLink.SetAccId(AccId);
            OcpxActionType.SetAccId(AccId);

            if (PlanType == EBatchAddPlanType.Link)
            {
                StackPanel_Link.Visibility = Visibility.Visible;
                StackPanel_App.Visibility = Visibility.Hidden;
            }
            else
            {
                StackPanel_Link.Visibility = Visibility.Hidden;
                StackPanel_App.Visibility = Visibility.Visible;

                // Inside this branch, any plan type other than Android loads the iOS app list.
                List<KeyValueItem> aList = BatchAddManager.GetAppList(AccId, PlanType == EBatchAddPlanType.Android ? EPlatType.Android : EPlatType.IOS);

                JwComboBox_App.SetDataSource(aList);
                // Attached before the first item is selected, so if that selection raises
                // Selected, the ocpx control gets the first app's key.
                JwComboBox_App.Selected += OnSelected;

                if (aList.Count > 0)
                {
                    JwComboBox_App.SelectedIndex = 0;
                }
            }

            // DayBudget reaches the ocpx control only when action types are enabled and a budget
            // was given.
            if (BatchAddManager.OcpxActionType == EOcpxActionType.None)
            {
                OcpxActionType.Visibility = Visibility.Hidden;
            }
            else
            {
                if (DayBudget != null)
                {
                    OcpxActionType.DayBudget = DayBudget.Value;
                }
            }
        }

        private void OnSelected(JwComboBoxItem item)
        {
            // A negative index means no selection, and the call is skipped.
            int index = JwComboBox_App.SelectedIndex;
            if (index >= 0)
            {
                OcpxActionType.SetOcpxActionType(MyConvert.ToLong(item.Key));
            }
        }

        public Result<GroupLinkAppData> Result { get; private set; } = new Result<GroupLinkAppData>();

        /// <summary>
        /// Link plans pass the inner link control's failures through. App plans need a selected
        /// app, and an id of 0 counts as none. In both cases the ocpx control must also succeed.
        /// </summary>
        public Result<GroupLinkAppData> GetValue()
        {
            GroupLinkAppData aData = new GroupLinkAppData();

            if (PlanType == EBatchAddPlanType.Link)
            {
                var aGroupLinkResult = GroupLink.GetValue();
                if (aGroupLinkResult.State != EResult.OK)
                {
                    return this.Result.Fail(aGroupLinkResult.Fails);
                }

                aData.Link = aGroupLinkResult.Data;
            }
            else
            {
                aData.AppId = JwComboBox_App.GetSelectedKey<long>();
                aData.AppName= JwComboBox_App.GetSelectedValue();

                if (aData.AppId == 0)
                {
                    return this.Result.Fail("未选择应用");
                }
            }

            var aOcpxActionTypeDataResult = OcpxActionType.GetValue();
            if (aOcpxActionTypeDataResult.State != EResult.OK)
            {
                return this.Result.Fail(aOcpxActionTypeDataResult.Fails);
            }

            aData.OcpxActionTypeData = aOcpxActionTypeDataResult.Data;
            
            return this.Result.Success(aData);
        }

        public override IResult ResultFilter() => GetValue();

        /// <summary>
        /// 设置数据
        /// </summary>
        public void SetValue(GroupLinkAppData data)
        {
            if (data == null)
            {
                // With no saved data, a default is preset only when action types are enabled and
                // CpaBid is above 0.1. A null CpaBid compares false, 0.1 is skipped, and 0.2
                // presets a Convert2 model with that bid.
                if (BatchAddManager.OcpxActionType != EOcpxActionType.None)
                {
                    if (CpaBid > 0.1)
                    {
                        MOcpxActionType aModel = new MOcpxActionType();
                        aModel.CpaBid = CpaBid;
                        aModel.OcpxActionType = EOcpxActionType.Convert2;

                        OcpxActionType.SetValue(aModel);
                    }
                }

                return;
            }

            if (PlanType == EBatchAddPlanType.Link)
            {
                GroupLink.SetValue(data.Link);
            }
            else
            {
                // The app is selected by its id converted to text.
                JwComboBox_App.SetSelectedByKey(data.AppId.ToString());
            }

            // A null ocpx value leaves that control's current setting in place.
            if (data.OcpxActionTypeData != null)
            {
                OcpxActionType.SetValue(data.OcpxActionTypeData);
            }
        }
    }
}
