/*
 * Builds a WordInsertEditModel from a WPF panel's inputs. The caller runs InitControl first to
 * fill and preselect the range combo box and to show or hide the tip label and the skip-empty
 * checkbox. GetDataModel later reads the text box, checkboxes, radio buttons and selected range
 * into a new model on each call.
 */
using System.Collections.Generic;
using Prilarix.Control;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    /// <summary>
    /// Module.WordInsert.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleWordInsert : UserControl
    {
        public ModuleWordInsert()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// aSource must hold at least one item, because its first key is preselected; an empty list
        /// throws on aSource[0].
        /// </summary>
        public void InitControl(List<JwComboBoxItem> aSource, bool aIsShow = false, bool aIsSkip = false)
        {
            ComboBox_Range_Insert.SetDataSource(aSource);
            ComboBox_Range_Insert.SetSelectedByKey(aSource[0].Key);

            // The tip label and the skip-empty checkbox stay collapsed unless the caller asks for
            // them.
            LabelTip_Insert.Visibility = aIsShow ? Visibility.Visible : Visibility.Collapsed;
            CheckBoxSkipNull.Visibility = aIsSkip ? Visibility.Visible : Visibility.Collapsed;
        }

        public WordInsertEditModel GetDataModel()
        {
            WordInsertEditModel vModel = new Prilarix.ExControl.WordInsertEditModel();

            vModel.InsertString = this.TextBox_Insert.Text;
            // IsChecked is a nullable bool, so an indeterminate (null) state counts as unchecked
            // here and in the checks below.
            if (this.CheckBoxBackup.IsChecked == true)
            {
                vModel.NeedBackup = true;
            }
            else
            {
                vModel.NeedBackup = false;
            }

            // If no radio button is checked, Post keeps the enum's default value.
            if (this.RadioButton_Start.IsChecked == true)
            {
                vModel.Post = EWordInsertPost.Start;
            }
            else if (this.RadioButton_End.IsChecked == true)
            {
                vModel.Post = EWordInsertPost.End;
            }
            else if (this.RadioButton_Both.IsChecked == true)
            {
                vModel.Post = EWordInsertPost.Both;
            }

            if (this.CheckBoxSkipNull.IsChecked == true)
            {
                vModel.IsSkipNull = true;
            }
            else
            {
                vModel.IsSkipNull = false;
            }

            // Columns is whatever List<SqlColumn> the selected combo item carries as its tag, and
            // Key is that same item's key.
            vModel.Columns = this.ComboBox_Range_Insert.GetSelectedTag<List<SqlColumn>>();
            vModel.Key = this.ComboBox_Range_Insert.GetSelectedKey();

            return vModel;
        }
    }
}
