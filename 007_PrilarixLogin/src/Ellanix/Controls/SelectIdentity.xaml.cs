/*
 * Lets a signed-in user pick which of their roles to enter. LoadUsers turns the role list into
 * UserProfile rows, keeps the stored local sign-in and preselects the first row; the submit button
 * or a double-click then runs the selection. On a thread-pool thread, the selection makes the
 * chosen role the default and records the auto-login choice. When auto-login is on it also updates
 * and saves the stored sign-in, then closes the hosting window with a successful result through
 * IWindow. Failures show in the error label, and exceptions are also logged.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using QuaveNor;
using Prilarix.Data;
using Accounts;
using App.Dispatch;
using App.Logging;
using MLocalItem = Prilarix.Data.MLocalItem; // the stored sign-in that QuaveNor.User saves
using User = QuaveNor.User;

namespace Prilarix.Login.Ellanix.Controls
{
    /// <summary>
    /// SelectIdentity.xaml 的交互逻辑
    /// </summary>
    public partial class SelectIdentity : UserControl
    {
        private MLocalItem _localLoginUser;
        public SelectIdentity()
        {
            InitializeComponent();
            this._EventBind();
        }


        private void _EventBind()
        {
            this.Button_Submit.Click += new RoutedEventHandler(Button_Submit_Click);
        }

        private void Button_Submit_Click(object sender, RoutedEventArgs e)
        {
            this._selectUserItem();
        }
        private void ListBox_Users_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this._selectUserItem();
        }
        /// <summary>
        /// 选择角色身份
        /// 
        /// * 关闭登录窗口
        /// </summary>
        private void _selectUserItem()
        {
            //选择
            object oSelItem = this.ListBox_Users.SelectedItem;
            // No selection, or an item of another type, ends here without any message.
            UserProfile selItem = oSelItem as UserProfile;
            if (selItem == null)
            {
                return;
            }

            //是否自动登录:进入
            bool isAuto = false;
            // Read on the UI thread before queuing the work, because WPF controls can only be
            // accessed from the thread that owns them.
            if (this.CheckBox_AutoLogin.IsChecked == true)
            {
                isAuto = true;
            }

            //登录工作线程完成
            System.Threading.ThreadPool.QueueUserWorkItem((aObj) =>
            {
                // SetRoleDefault receives ExpiresTicks, which LoadUsers filled from the role's
                // Uid; a false result shows the error and leaves the window open.
                try
                {
                    //非默认切换成 默认角色
                    if (User.SetRoleDefault(selItem.ExpiresTicks) == false)
                    {
                        DispatcherHelper.InvokeSync(() =>
                        {
                            this.Label_Error.Content = "选择默认角色,没有成功。";
                        }, null, true, DispatcherPriority.Normal);
                        return;
                    }

                    // The stored sign-in is updated only when SetShowUserLogin succeeds and
                    // auto-login was chosen; without a stored sign-in this step is skipped.
                    if (User.SetShowUserLogin(isAuto) == true && isAuto == true)
                    {
                        //当前账号自动登录的情况下
                        if (this._localLoginUser != null)
                        {
                            this._localLoginUser.DefaultUid = selItem.ExpiresTicks;
                            this._localLoginUser.LoginDate = DateTime.Now;
                            User.SetUserLocalItem(this._localLoginUser);
                        }
                    }

                    //销毁窗体
                    DispatcherHelper.InvokeSync(() =>
                    {
                        (System.Windows.Window.GetWindow(this) as Prilarix.Login.Interface.IWindow).ToClose(true);
                    }, null, true, DispatcherPriority.Normal);
                }
                catch (Exception ex)
                {
                    LogRegistry.PrimaryLog.Error("角色登录错误", ex);
                    DispatcherHelper.InvokeSync(() =>
                    {
                        this.Label_Error.Content = "选择默认角色,没有成功。";
                    }, null, true, DispatcherPriority.Normal);
                }
            }
            );
        }
        /// <summary>
        /// 初始角色身份选择列表
        /// </summary>
        internal void LoadUsers(List<User.MRoleItem> aRoles, MLocalItem aLocalUsers,bool isAuto)
        {
            this._localLoginUser = aLocalUsers;
            //用户身份转换
            List<UserProfile> users = new List<UserProfile>();
            foreach (User.MRoleItem item in aRoles)
            {
                // Example: a role value of 0 shows UName and any other value shows GName; Uid and
                // UMid are carried in ExpiresTicks and CreatedTicks.
                users.Add(new UserProfile()
                {
                    ExpiresTicks = item.Uid,
                    CreatedTicks = item.UMid,
                    UserName = (item.Role == 0) ? item.UName : item.GName,
                    UserRole = ((User.UserRole)item.Role)
                });
            }

            this.CheckBox_AutoLogin.IsChecked = isAuto;
            this.ListBox_Users.ItemsSource = users;
            // Preselecting the first row lets submit work without a click; with an empty role list
            // nothing is selected and submit does nothing.
            this.ListBox_Users.SelectedIndex = 0;
        }
    }
}
