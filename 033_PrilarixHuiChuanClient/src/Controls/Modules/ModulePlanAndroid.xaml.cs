/*
 * Fills an Android app plan popup from the ModuleObjectEditor held in its DataContext. SetValue
 * resets the type selection, fills both app combo boxes, and copies the editor's app details into
 * the text boxes and the switch. ResultFilter passes back whatever GetValue builds.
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

        private ModuleObjectEditor mm;

        public ModulePlanAndroid()
        {
            Result = new Result<object>();
            this.InitializeComponent();
            // This runs after InitializeComponent so that a DataContext set in the XAML is already
            // there. The as cast leaves mm null for any other type, and SetValue reads mm.
            mm = this.DataContext as ModuleObjectEditor;
        }
        public Result<object> Result { get; private set; }
        public Result<object> GetValue()
        {
            // Each call builds a fresh Result that is separate from the Result property.
            return new Result<object>();
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(object data)
        {
            this.JwGroupBox_Type.SetSelectedByKey(new string[] { });
            JwComboBox_App.ItemsSource = GetAppType();
            JwComboBox_AppPackage.ItemsSource = GetAppPackageType();

            this.JwTextBox_AppName.Text = mm.AppName;
            this.JwTextBox_AppVersion.Text = mm.VersionName;
            this.JwTextBox_AppDeveloper.Text = mm.Developer;
            this.JwTextBox_AppPermission.Text = mm.Permission;
            this.JwTextBox_Appprivacy.Text = mm.Privacy;
            this.JwTextBox_AppUpdateTime.Text = mm.UpdateTime;
            this.JwButtonSwitch_IsTargetUrl.IsChecked = mm.IsTargetUrl;
        }
    }
}
