/*
 * Popup control that fills its text boxes and switch from a ModuleObjectEditor, using the one
 * passed to SetValue or else its own DataContext. Its result is always an empty Result<object>,
 * whatever is typed.
 */
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common.Extensions;
using static Prilarix.Data.V3.Huichuan.PlanList;
using Prilarix.HuiChuan.Client.Controls.Models;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModulePlanAndroid.xaml 的交互逻辑
    /// </summary>
    public partial class ModulePlanAndroid : UserControlPopup, IResultFilter<object>
    {

        /// <summary>
        /// Captured once, right after InitializeComponent; it is null if the DataContext is not a
        /// ModuleObjectEditor at that moment.
        /// </summary>
        private ModuleObjectEditor mm;

        public ModulePlanAndroid()
        {
            Result = new Result<object>();
            this.InitializeComponent();
            mm = this.DataContext as ModuleObjectEditor;
        }
        public Result<object> Result { get; private set; }
        /// <summary>
        /// A new empty Result is built on every call, ignoring the boxes and the Result property,
        /// so ResultFilter reports nothing entered.
        /// </summary>
        public Result<object> GetValue()
        {
            return new Result<object>();
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(object data)
        {
            // These three resets run before the null check, so they happen even when no editor is
            // found.
            this.JwGroupBox_Type.SetSelectedByKey(new string[] { });
            JwComboBox_App.ItemsSource = GetAppType();
            JwComboBox_AppPackage.ItemsSource = GetAppPackageType();

            // Fields are copied once from the passed data (or mm); later edits do not refresh these boxes.
            var m = data as ModuleObjectEditor ?? mm;
            // When nothing usable is found, the text boxes keep their previous values.
            if (m == null)
                return;
            this.JwTextBox_AppName.Text = m.AppName;
            this.JwTextBox_AppVersion.Text = m.VersionName;
            this.JwTextBox_AppDeveloper.Text = m.Developer;
            this.JwTextBox_AppPermission.Text = m.Permission;
            this.JwTextBox_Appprivacy.Text = m.Privacy;
            this.JwTextBox_AppUpdateTime.Text = m.UpdateTime;
            this.JwButtonSwitch_IsTargetUrl.IsChecked = m.IsTargetUrl;
        }
    }
}
