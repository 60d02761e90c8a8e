/*
 * Popup that collects a plan name and a group name from two name inputs and hands them back as a
 * SmartCreateDynamicModel wrapped in a Result. ResultFilter and GetValue return the same result.
 * ClearValue resets the plan-name input's default text and tag. RefreshLeftTree is a public
 * callback slot taking an int and a long.
 */
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Models;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using System;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class SmartCreateDynamic : UserControlPopup, IResultFilter<SmartCreateDynamicModel>
    {
        private string _currentPlanName;
        private string _currentGroupName;

        private SmartCreateDynamicModel _currentModel;

        private bool _isLoaded = false;
        public Action<int, long> RefreshLeftTree;

        public SmartCreateDynamic()
        {
            InitializeComponent();

            AddName_PlanName.TextBox_Name.LostFocus += TextBox_PlanName_LostFocus;
            AddName_GroupName.TextBox_Name.LostFocus += TextBox_GroupName_LostFocus;
        }

        private void TextBox_GroupName_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void TextBox_PlanName_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void TextBox_GroupName_TextChanged(string text)
        {
        }

        public Result<SmartCreateDynamicModel> Result { get; private set; } = new Result<SmartCreateDynamicModel>();

        /// <summary>
        /// Builds a new model from the current text of both name inputs and returns it through the
        /// shared Result as a success, without validating either name.
        /// </summary>
        public Result<SmartCreateDynamicModel> GetValue()
        {
            SmartCreateDynamicModel model = new SmartCreateDynamicModel();
            model.PlanName = AddName_PlanName.GetText();
            model.GroupName = AddName_GroupName.GetText();
            return this.Result.Success(model);
        }

        /// <summary>
        /// Routes the popup's result request to GetValue, so both paths yield the same model.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(SmartCreateDynamicModel datas)
        {
        }

        public void ClearValue()
        {
            // _isLoaded is true only while these two assignments run and is false again when
            // ClearValue returns.
            _isLoaded = true;
            AddName_PlanName.DefaultText = "PlanNameDefault";
            AddName_PlanName.TagItems = "PlanNameTag";
            _isLoaded = false;
        }
    }
}
