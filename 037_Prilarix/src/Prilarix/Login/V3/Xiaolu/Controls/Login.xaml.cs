/*
 * WPF login control that lists locally stored accounts in a user-name combo box and fills the
 * password box and the two check boxes from the chosen account. initControl loads the list once
 * and pre-selects the first account. Selection changes, row deletion and SetUserPassword all work
 * on the same ObservableCollection set as the combo box ItemsSource, so removals and password
 * updates act on the bound list.
 */
using Prilarix.Login.V3.Xiaolu.Api;
using Prilarix.Login.V3.Xiaolu.Model;
using MLocalItem = Prilarix.Login.V4.MLocalItem;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Login.V3.Xiaolu.Controls
{
    /// <summary>
    /// Login.xaml 的交互逻辑
    /// </summary>
    public partial class Login : UserControl
    {
        public Login()
        {
            InitializeComponent();
            // Runs after InitializeComponent, because the named controls it uses only exist once
            // the XAML has loaded.
            initControl();
        }
        public void initControl()
        {
            // The handler is attached before SelectedItem is set below, so that assignment already
            // runs it; the lines after it then overwrite the password according to IsRemeberPwd.
            this.ComboBox_UserName.SelectionChanged += this.ComboBox_UserName_SelectionChanged;
            var localList = User.GetUserLocalList();
            if (localList != null && localList.Count > 0)
            {
                var lList = new ObservableCollection<MLocalItem>();
                // The first stored account becomes the default selection.
                MLocalItem Mitem = localList[0];
                foreach (MLocalItem item in localList)
                {
                    lList.Add(item);
                }
                this.ComboBox_UserName.ItemsSource = lList;
                if (Mitem != null)
                {
                    this.ComboBox_UserName.SelectedItem = Mitem;
                    this.PasswordBox_Password.Password = Mitem.IsRemeberPwd ? Mitem.UserPassword : string.Empty;
                    this.CheckBox_RememberPwd.IsChecked = Mitem.IsRemeberPwd;
                    this.CheckBox_AutoLogin.IsChecked = Mitem.IsAutoLogin;
                }
            }
        }

        private void ComboBox_UserName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Label_Error.Content = string.Empty;
            if (this.ComboBox_UserName.SelectedItem == null)
            {
                PasswordBox_Password.IsEnabled = true;
                return;
            }

            PasswordBox_Password.Password = string.Empty;
            MLocalItem Mitem = ComboBox_UserName.SelectedItem as MLocalItem;
            if (Mitem != null)
            {
                // UserType 0 gets its stored password in an editable box; any other type leaves
                // the box empty, since it was cleared above, and disabled.
                if (Mitem.UserType == 0)
                {
                    PasswordBox_Password.IsEnabled = true;
                    PasswordBox_Password.Password = Mitem.UserPassword;
                }
                else
                {
                    PasswordBox_Password.IsEnabled = false;
                }
                this.CheckBox_RememberPwd.IsChecked = Mitem.IsRemeberPwd;
                this.CheckBox_AutoLogin.IsChecked = Mitem.IsAutoLogin;

            }
        }
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's Tag carries the row's account; it is deleted from local storage
            // before being removed from the bound list.
            MLocalItem item = (sender as Button).Tag as MLocalItem;
            Prilarix.Login.V3.Xiaolu.Api.User.DeleteUserLocalItem(item.UserName);
            ObservableCollection<MLocalItem> complexList = this.ComboBox_UserName.ItemsSource as ObservableCollection<MLocalItem>;
            for (int i = 0; i < complexList.Count; i++)
            {
                if (complexList[i].UserName.Equals(item.UserName))
                {
                    // The password is cleared only when the deleted row is the selected one;
                    // removing that row also empties the selection, so the handler re-enables the
                    // box.
                    if (i == this.ComboBox_UserName.SelectedIndex)
                    {
                        this.PasswordBox_Password.Password = string.Empty;
                    }
                    complexList.RemoveAt(i);
                    // Only the first row with that user name is removed.
                    break;
                }
            }
        }

        /// <summary>
        /// 更新保存 select 中的数据（下拉）
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        internal void SetUserPassword(string username, string password)
        {
            var data = this.ComboBox_UserName.ItemsSource as ObservableCollection<MLocalItem>;
            if (data == null)
            {
                return;
            }
            foreach (MLocalItem item in data)
            {
                if (item.UserName.Equals(username))
                {
                    // Each matching account gets the new password, and the password box shows it
                    // even if that account is not selected.
                    this.PasswordBox_Password.Password = item.UserPassword = password;
                }
            }
        }
    }
}
