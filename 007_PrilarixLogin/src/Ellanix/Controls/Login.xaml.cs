/*
 * Code-behind for a login form. It fills the user-name combo box from the locally saved login list
 * and copies the chosen entry's password and remember/auto-login flags into the other controls. It
 * also keeps that list in step when an entry is deleted or its password changes. The constructor
 * hooks SelectionChanged before it selects the first saved item, so the handler runs first and the
 * constructor's own assignments then override it. Deletion and password updates both work on the
 * ObservableCollection the constructor sets as ItemsSource, and UpdatePassword does nothing if
 * none was set.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using QuaveNor;
using System.Collections.ObjectModel;
using Prilarix.Data;

namespace Prilarix.Login.Ellanix.Controls
{
    /// <summary>
    /// 登录界面
    /// </summary>
    public partial class Login : UserControl
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public Login()
        {
            InitializeComponent();

            //初始化用户名显示框
            this.ComboBox_UserName.SelectionChanged += ComboBox_UserName_SelectionChanged;
            List<MLocalItem> list = User.GetUserLocalList();
            // With no saved entries, ItemsSource stays unset, and the controls keep their XAML
            // defaults.
            if (list != null && list.Count > 0)
            {
                ObservableCollection<MLocalItem> collection = new ObservableCollection<MLocalItem>();
                // The first saved entry becomes the initial selection.
                MLocalItem selectItem = list[0];

                foreach (MLocalItem item in list)
                {
                    collection.Add(item);
                }
                this.ComboBox_UserName.ItemsSource = collection;

                if (selectItem != null)
                {
                    this.ComboBox_UserName.SelectedItem =
                        selectItem;
                    // This runs after the selection handler has already filled the password. It
                    // shows the stored password only when remember-password is set, and clears it
                    // otherwise.
                    this.PasswordBox_Password.Password = selectItem.IsRemeberPwd ? selectItem.Pwd : string.Empty;
                    this.CheckBox_RememberPwd.IsChecked = selectItem.IsRemeberPwd;
                    this.CheckBox_AutoLogin.IsChecked = selectItem.IsAutoLogin;
                }
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 用户名、密码变更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ComboBox_UserName_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.Label_Error.Content = string.Empty;
            // A cleared selection re-enables the box for manual entry but keeps whatever password
            // text is already there.
            if (this.ComboBox_UserName.SelectedItem == null)
            {
                this.PasswordBox_Password.IsEnabled = true;
                return;
            }
            // The password is cleared first, so any entry whose UserType is not 0 ends up with an
            // empty, disabled box.
            this.PasswordBox_Password.Password = string.Empty;

            MLocalItem itemSelect = this.ComboBox_UserName.SelectedItem as MLocalItem;

            if (itemSelect != null)
            {
                if (itemSelect.UserType == 0)
                {
                    this.PasswordBox_Password.IsEnabled = true;
                    this.PasswordBox_Password.Password = itemSelect.Pwd;
                }
                else
                {
                    this.PasswordBox_Password.IsEnabled = false;
                }
                
                this.CheckBox_RememberPwd.IsChecked = itemSelect.IsRemeberPwd;
                this.CheckBox_AutoLogin.IsChecked = itemSelect.IsAutoLogin;
            }
        }

        /// <summary>
        /// 删除某个登录记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            //删除数据
            MLocalItem item = (sender as Button).Tag as MLocalItem;
            // The saved record is removed first. The combo box list is then updated to match.
            User.DeleteUserLocalItem(item.UserName, false);

            //删除本地缓存
            ObservableCollection<MLocalItem> collection = this.ComboBox_UserName.ItemsSource as ObservableCollection<MLocalItem>;
            for (int i = 0; i < collection.Count; i++)
            {
                if (collection[i].UserName.Equals(item.UserName))
                {
                    // When the deleted entry is the one selected, its password is cleared before
                    // removal so it does not stay on screen.
                    if (i == this.ComboBox_UserName.SelectedIndex)
                        this.PasswordBox_Password.Password = string.Empty;
                    collection.RemoveAt(i);
                    // Only the first entry with a matching UserName is removed.
                    break;
                }
            }
        }

        /// <summary>
        /// 更新指定用户的密码
        /// </summary>
        /// <param name="name"></param>
        /// <param name="newPassword"></param>
        internal void UpdatePassword(string name, string newPassword)
        {

            ObservableCollection<MLocalItem> collection = this.ComboBox_UserName.ItemsSource as ObservableCollection<MLocalItem>;
            // The cast gives null when the constructor found no saved entries, because ItemsSource
            // was never set.
            if (collection == null)
                return;
            foreach (MLocalItem itemlocal in collection)
            {
                if (itemlocal.UserName.Equals(name))
                {
                    // Each matching entry gets the new password. The password box shows it
                    // whenever a match exists, whichever entry is selected.
                    this.PasswordBox_Password.Password = itemlocal.Pwd = newPassword;
                }
            }
        }
        #endregion

    }
}
