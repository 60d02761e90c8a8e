/*
 * Builds a WordReplaceEditModel from a WPF find-and-replace panel. InitControl fills the range
 * combo box, preselects its first entry and shows the backup tip only on request. GetDataModel
 * then copies the find and replace text, the selected range's columns and key, the match options
 * and the backup choice into a new model on each call.
 */
using System.Collections.Generic;
using Prilarix.Control;
using System.Windows.Controls;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using System.Windows;

namespace Prilarix.ExControl
{
    /// <summary>
    /// Module.WordReplace.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleWordReplace : UserControl
    {
        public ModuleWordReplace()
        {
            InitializeComponent();
        }

        /// <summary>
        /// aSource must be non-empty, since the first item's key is selected.
        /// </summary>
        public void InitControl(List<JwComboBoxItem> aSource, bool aIsShow = false)
        {
            ComboBox_Range_Replace.SetDataSource(aSource);
            ComboBox_Range_Replace.SetSelectedByKey(aSource[0].Key);
            LabelTip_Backup.Visibility = aIsShow ? Visibility.Visible : Visibility.Collapsed;
        }
        
        public WordReplaceEditModel GetDataModel()
        {
            WordReplaceEditModel vModel = new Prilarix.ExControl.WordReplaceEditModel();

            vModel.FindString = this.TextBox_Find_Replace.Text;
            vModel.ReplaceString = this.TextBox_Replace.Text;
            vModel.Columns = this.ComboBox_Range_Replace.GetSelectedTag<List<SqlColumn>>();
            vModel.Key = this.ComboBox_Range_Replace.GetSelectedKey();

            // The two checkboxes fold into one ROpt: both checked gives Both, one gives Case or
            // MatchWord, and neither gives None. The Both test must come first, or a
            // case-plus-word choice would stop at Case.
            if (this.CheckBox_Case.IsChecked == true && this.CheckBox_MatchWord.IsChecked == true)
            {
                vModel.ROpt = EWordReplaceOpt.Both;
            }
            else if (this.CheckBox_Case.IsChecked == true)
            {
                vModel.ROpt = EWordReplaceOpt.Case;
            }
            else if (this.CheckBox_MatchWord.IsChecked == true)
            {
                vModel.ROpt = EWordReplaceOpt.MatchWord;
            }
            else
            {
                vModel.ROpt = EWordReplaceOpt.None;
            }

            // A null IsChecked counts as unchecked, so NeedBackup is false in that case.
            if (this.CheckBox_Backup.IsChecked == true)
            {
                vModel.NeedBackup = true;
            }
            else
            {
                vModel.NeedBackup = false;
            }

            return vModel;
        }
    }
}
