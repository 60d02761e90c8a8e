/*
 * Provides the panel for the delete word edit, which has only a range selector, a backup checkbox
 * and an optional tip. InitControl binds and preselects the range, and GetDataModel reads the
 * range and backup choice into a WordDeleteEditModel.
 */
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ModuleWordDelete.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleWordDelete : UserControl
    {
        public ModuleWordDelete()
        {
            InitializeComponent();
        }

        #region Methods

        public void InitControl(List<JwComboBoxItem> aSource, Boolean aIsShowTip = false)
        {
            ComboBox_Range_Delete.SetDataSource(aSource);
            // There is no guard or try/catch here, so an empty aSource throws to the caller.
            ComboBox_Range_Delete.SetSelectedByKey(aSource[0].Key);

            LabelTip_Delete.Visibility = aIsShowTip
                ? Visibility.Visible
                : Visibility.Collapsed;
        }

        public WordDeleteEditModel GetDataModel()
        {
            var vm = new WordDeleteEditModel();

            vm.Columns = this.ComboBox_Range_Delete.GetSelectedTag<List<Prilarix.Data.V3.SqlColumn>>();
            vm.Key = this.ComboBox_Range_Delete.GetSelectedKey();
            // A null (indeterminate) IsChecked is treated as false.
            if (this.CheckBox_Backup_Delete.IsChecked == true)
            {
                vm.NeedBackup = true;
            }
            else
            {
                vm.NeedBackup = false;
            }

            return vm;
        }

        #endregion
    }
}
