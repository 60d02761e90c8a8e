/*
 * Provides the panel for the "common" word edit: a text box, a range selector and backup and
 * skip-null checkboxes. InitControl binds the range list, selects its first entry and shows or
 * hides the tip label and skip-null box. GetDataModel copies the current inputs into a
 * WordCommonEditModel.
 */
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ModuleWordCommon.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleWordCommon : UserControl
    {
        public ModuleWordCommon()
        {
            InitializeComponent();
        }

        #region Methods

        public void InitControl(List<JwComboBoxItem> aSource, Boolean aIsKeyword = false, Boolean aIsSkipNull = false)
        {
            // Failures are written to the log and not rethrown. An empty aSource therefore leaves
            // the panel partly set up instead of stopping the caller.
            try
            {
                ComboBox_Range_Common.SetDataSource(aSource);
                ComboBox_Range_Common.SetSelectedByKey(aSource[0].Key);
                Label_Tip_Common.Visibility = aIsKeyword
                    ? Visibility.Visible
                    : Visibility.Collapsed;
                CheckBox_SkipNull_Common.Visibility = aIsSkipNull ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception aEx)
            {
                LogF.Error("ModuleWordCommon", aEx);
            }
        }

        public WordCommonEditModel GetDataModel()
        {
            var vm = new WordCommonEditModel();

            vm.CommonString = this.TextBox_Common.Text;

            vm.Columns = this.ComboBox_Range_Common.GetSelectedTag<List<Prilarix.Data.V3.SqlColumn>>();

            // IsChecked is nullable, so only an explicit true counts; null and false both give
            // false.
            if (this.CheckBox_Backup_Common.IsChecked == true)
            {
                vm.NeedBackup = true;
            }
            else
            {
                vm.NeedBackup = false;
            }

            if (CheckBox_SkipNull_Common.IsChecked == true)
            {
                vm.IsSkipNull = true;
            }
            else
            {
                vm.IsSkipNull = false;
            }
            vm.Key = ComboBox_Range_Common.GetSelectedKey();
            return vm;
        }

        #endregion
    }
}
