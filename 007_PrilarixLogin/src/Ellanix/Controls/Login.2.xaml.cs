/*
 * Loads locally stored accounts into the user-name combo box, preselects the first one and
 * restores its password and check boxes. Changing the selection reloads those fields. The box's
 * ObservableCollection is the shared state: the delete handler removes rows from it, and
 * SetUserPassword edits its items in place.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Prilarix.Login.Ellanix;
using QuaveNor;
using Prilarix.Data;
using User = QuaveNor.User; // the sign-in list with its passwords decoded (Prilarix.Data.User stores it)

namespace Prilarix.Login.Ellanix.Controls
{
    /// <summary>
    /// Login.xaml 的交互逻辑
    /// </summary>
    public partial class Login : UserControl
    {
        public Login()
        {
            this.InitializeComponent();
            Init();
        }

        private void Init()
        {
            // Subscribed before the selection is set below, so assigning SelectedItem here already
            // runs the handler once.
            ComboBox_UserName.SelectionChanged += ComboBox_UserName_SelectionChanged;
            List<MLocalItem> list = User.GetUserLocalList();
            if (list != null && list.Count > 0)
            {
                ObservableCollection<MLocalItem> comboBoxItems = new ObservableCollection<MLocalItem>();
                // An empty or null list leaves the box unfilled and its ItemsSource null.
                MLocalItem selectItem = list[0];
                foreach (MLocalItem item in list)
                {
                    comboBoxItems.Add(item);
                }
                ComboBox_UserName.ItemsSource = comboBoxItems;

                if (selectItem != null)
                {
                    ComboBox_UserName.SelectedItem = selectItem;
                    // Runs after the handler fired by the line above, so it overrides the
                    // handler's password: a type-0 account without remember-password ends up with
                    // an empty box.
                    PasswordBox_Password.Password = (selectItem.IsRemeberPwd)? selectItem.Pwd : string.Empty;
                    CheckBox_RememberPwd.IsChecked = selectItem.IsRemeberPwd;
                    CheckBox_AutoLogin.IsChecked = selectItem.IsAutoLogin;  
                }             
            }
        }

        /// <summary>
        /// Type-0 accounts get an editable box prefilled with the stored password; other types get
        /// a disabled, empty box. A null selection only re-enables the box.
        /// </summary>
        private void ComboBox_UserName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Label_Error.Content = string.Empty;
            if (this.ComboBox_UserName.SelectedItem == null)
            {
                this.PasswordBox_Password.IsEnabled = true;
                return;
            }
            this.PasswordBox_Password.Password = string.Empty;
            MLocalItem item = ComboBox_UserName.SelectedItem as MLocalItem;
            if (item != null)
            {
                if (item.UserType == 0)
                {
                    this.PasswordBox_Password.IsEnabled = true;
                    this.PasswordBox_Password.Password = item.Pwd;
                }
                else
                {
                    this.PasswordBox_Password.IsEnabled = false;
                }
                CheckBox_RememberPwd.IsChecked = item.IsRemeberPwd;
                CheckBox_AutoLogin.IsChecked = item.IsAutoLogin;  
            }                        
        }

        private void Button_Delete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The button's Tag carries the row's account; the stored entry is deleted before the
            // on-screen row.
            MLocalItem item = ((Button)sender).Tag as MLocalItem;
            User.DeleteUserLocalItem(item.UserName, false);
            ObservableCollection<MLocalItem> comboBoxItems = ComboBox_UserName.ItemsSource as ObservableCollection<MLocalItem>;
            for (int i = 0; i < comboBoxItems.Count; i++)
            {
                // The password is cleared only if the matched row is the selected one, and the
                // loop stops at the first match.
                if (comboBoxItems[i].UserName.Equals(item.UserName))
                {
                    if (i == ComboBox_UserName.SelectedIndex)
                    {
                        this.PasswordBox_Password.Password = string.Empty;
                    }
                    comboBoxItems.RemoveAt(i);
                    return;
                }
            }            
        }


        /// <summary>
        /// 修改密码后，更新列表中该用户的密码
        /// </summary>
        /// <param name="userId">用户名</param>
        /// <param name="pwd">新密码</param>
        internal void SetUserPassword(string userId, string pwd)
        {
            ObservableCollection<MLocalItem> comboBoxItems = ComboBox_UserName.ItemsSource as ObservableCollection<MLocalItem>;
            // Null when Init found no stored accounts.
            if (comboBoxItems == null)
            {
                return;
            }
            foreach (MLocalItem item in comboBoxItems)
            {
                if (item.UserName.Equals(userId))
                {
                    // Every row with this name gets the new password, and the box shows it even if
                    // that row isn't selected.
                    this.PasswordBox_Password.Password = item.Pwd = pwd;
                }
            }
        }

        
    }
}
