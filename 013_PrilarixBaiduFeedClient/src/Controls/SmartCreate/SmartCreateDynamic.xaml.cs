/*
 * A popup control that collects a plan name and a group name from two name-input child controls
 * and returns them as a SmartCreateDynamicModel result. The constructor hooks focus loss on each
 * child's text box. The handlers cache the last text seen and pass changed text to AddPlanInfo,
 * logging exceptions instead of rethrowing them. ResultFilter delegates to GetValue, which reads
 * both inputs at call time.
 */
using Prilarix.Baidu.Client.Controls.SmartCreate.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate
{ 
    /// <summary>
    /// SmartCreateDynamic.xaml 的交互逻辑
    /// </summary>
    public partial class SmartCreateDynamic : UserControlPopup, IResultFilter<SmartCreateDynamicModel>
    {
        private List<long> accIds = new List<long>();
        public SmartCreateDynamic()
        {
            InitializeComponent();
            // Subscribed after InitializeComponent because the child controls exist only once the
            // XAML is loaded.
            AddName_PlanName.TextBox_Name.LostFocus += AddName_PlanName_LostFocus;
            AddName_GroupName.TextBox_Name.LostFocus += AddName_GroupName_LostFocus;
        }

        /// <summary>
        /// Last text seen on focus loss for each field; both start null, so the first focus loss
        /// counts as a change unless GetText returns null.
        /// </summary>
        private string _planName;
        private string _groupName;
        private SmartCreateDynamicModel _currModel;
        private bool isSkip;
        public Action<int,long> RefreshLeftTreeEvent;
        

        private void AddName_GroupName_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Leaving the box without editing returns early, so AddPlanInfo runs only when the
                // text differs from the cached value.
                if (_groupName == AddName_GroupName.GetText())
                {
                    return;
                }
                _groupName = AddName_GroupName.GetText();
                AddPlanInfo(_groupName);
            }catch(Exception er)
            {
                Prilarix.SDKV3.JwLogHelper.Instance.Error("AddName_GroupName_LostFocus Exception", er);
            }
        }

        public void SetValueAccids(List<long> accIDs)
        {
            // Stores the caller's list reference, not a copy, so later changes the caller makes to
            // that list are visible here.
            accIds = accIDs;
        }
        private void AddName_PlanName_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_planName == AddName_PlanName.GetText())
                {
                    return;
                }
                _planName = AddName_PlanName.GetText();
                AddPlanInfo(_planName);
            }
            catch (Exception er)
            {
                Prilarix.SDKV3.JwLogHelper.Instance.Error("AddName_PlanName_LostFocus Exception", er);
            }
        }
        private void AddPlanInfo(string AddName)
        {

        }

        public Result<SmartCreateDynamicModel> Result { get; private set; } = new Result<SmartCreateDynamicModel>();

        public Result<SmartCreateDynamicModel> GetValue()
        {
            var data = new SmartCreateDynamicModel();
            // Read straight from the inputs rather than the cached fields, so text typed without a
            // following focus loss is still returned.
            data.PlanName = AddName_PlanName.GetText();
            data.GroupName = AddName_GroupName.GetText();
            return Result.Success(data);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(SmartCreateDynamicModel datas)
        {
        }
        public void ClearValue()
        {
            isSkip = true;
            // Only the plan-name input is reset; the group-name input keeps its content.
            AddName_PlanName.DefaultText = "请输入计划名称，限30个字";
            AddName_PlanName.TagItems = "";
            isSkip = false;
        }
    }
}
