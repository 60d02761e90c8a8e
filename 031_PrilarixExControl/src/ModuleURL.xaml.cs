/*
 * Edits one URL operation on a chosen range. It has four modes: set a URL, append text, add a
 * parameter, or delete. InitControl fills the range list and, from an optional URLEditModel,
 * selects the key, checks the mode's radio button and puts Str into that mode's text box. The
 * TextBox* and RadioButtonDelete methods restore a single mode from separate stored values instead
 * of a model. GetDataModel turns the current selections back into a URLEditModel.
 */
using Prilarix.Control;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ModuleURL.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleURL : UserControl
    {
        public ModuleURL()
        {
            InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// With a model, the range is taken from its Key. Without one, the first source item is
        /// selected, so the list must not be empty.
        /// </summary>
        public void InitControl(List<JwComboBoxItem> aSource, URLEditModel aURLEditModel = null)
        {
            this.ComboBox_Range.SetDataSource(aSource);

            if (aURLEditModel != null)
            {
                this.ComboBox_Range.SetSelectedByKey(aURLEditModel.Key);

                if (aURLEditModel.URLOpt == EURLEditOpt.URL)
                {
                    this.RadioButton_URL.IsChecked = true;
                    this.TextBox_URL.Text = aURLEditModel.Str;
                }
                else if (aURLEditModel.URLOpt == EURLEditOpt.Append)
                {
                    this.RadioButton_Append.IsChecked = true;
                    this.TextBox_Append.Text = aURLEditModel.Str;
                }
                else if (aURLEditModel.URLOpt == EURLEditOpt.Parameter)
                {
                    this.RadioButton_Parameter.IsChecked = true;
                    this.TextBox_Parameter.Text = aURLEditModel.Str;
                }
                else if (aURLEditModel.URLOpt == EURLEditOpt.Delete)
                {
                    this.RadioButton_Delete.IsChecked = true;
                }

                // The checkbox is only ever set here, never cleared, so an unchecked state relies
                // on the control's initial value.
                if (aURLEditModel.IsSkipNull)
                {
                    this.CheckBox_IsSkipNull.IsChecked = true;
                }
            }
            else
            {
                this.ComboBox_Range.SetSelectedByKey(aSource[0].Key);
            }
        }
        //编辑的时候db有数据，就显示
        public void TextBoxURL(string url, bool Radio, string key)
        {
            // An empty url leaves the range, text and mode untouched, yet Radio can still tick
            // skip-null. For example, ("", true, k) only checks the box.
            if (!string.IsNullOrEmpty(url))
            {
                this.ComboBox_Range.SetSelectedByKey(key);
                this.TextBox_URL.Text = url;
                this.RadioButton_URL.IsChecked = true;
            }
            if (Radio)
            {
                this.CheckBox_IsSkipNull.IsChecked = true;
            }
        }
        public void TextBoxAppend(string url, bool Radio, string key)
        {
            if (!string.IsNullOrEmpty(url))
            {
                this.ComboBox_Range.SetSelectedByKey(key);
                this.TextBox_Append.Text = url;
                this.RadioButton_Append.IsChecked = true;
            }
            if (Radio)
            {
                this.CheckBox_IsSkipNull.IsChecked = true;
            }
        }
        public void TextBoxParameter(string url, bool Radio, string key)
        {
            if (!string.IsNullOrEmpty(url))
            {
                this.ComboBox_Range.SetSelectedByKey(key);
                this.TextBox_Parameter.Text = url;
                this.RadioButton_Parameter.IsChecked = true;
            }
            if (Radio)
            {
                this.CheckBox_IsSkipNull.IsChecked = true;
            }
        }
        /// <summary>
        /// Unlike the text modes, delete has no string to test, so the key and radio button are
        /// always applied.
        /// </summary>
        public void RadioButtonDelete(bool Radio, string key)
        {
            this.ComboBox_Range.SetSelectedByKey(key);
            this.RadioButton_Delete.IsChecked = true;
            if (Radio)
            {
                this.CheckBox_IsSkipNull.IsChecked = true;
            }
        }

        public URLEditModel GetDataModel()
        {
            var vm = new URLEditModel();

            // Columns comes from the Tag of the selected range item, and Key from that item's key.
            vm.Columns = this.ComboBox_Range.GetSelectedTag<List<Prilarix.Data.V3.SqlColumn>>();
            vm.Key = this.ComboBox_Range.GetSelectedKey();

            // IsChecked is a nullable bool, so a null (indeterminate) state is treated as
            // unchecked, leaving IsSkipNull at its default.
            if (this.CheckBox_IsSkipNull.IsChecked == true)
            {
                vm.IsSkipNull = true;
            }

            if (this.RadioButton_URL.IsChecked == true)
            {
                vm.URLOpt = EURLEditOpt.URL;
                vm.Str = this.TextBox_URL.Text;
            }
            else if (this.RadioButton_Append.IsChecked == true)
            {
                vm.URLOpt = EURLEditOpt.Append;
                vm.Str = this.TextBox_Append.Text;
            }
            else if (this.RadioButton_Parameter.IsChecked == true)
            {
                vm.URLOpt = EURLEditOpt.Parameter;
                vm.Str = this.TextBox_Parameter.Text;
            }
            else
            {
                vm.URLOpt = EURLEditOpt.Delete;
                vm.Str = "";
            }
            return vm;
        }

        #endregion
    }
}
