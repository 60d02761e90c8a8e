// The quick-action bar above the Sogou main screen (MainControl.Control_QuickAction), which no file of this
// part held: written in the plainest form its caller implies. MainControl hands it the left tree's account
// selection and tree map (GetSelectedAccount, GetTreeSelectDic) and reloads the left tree's accounts when
// it raises DownloadAccount.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class QuickAction : UserControl
    {
        /// <summary>
        /// Raised when the user asks for the account list again.
        /// </summary>
        public event Action DownloadAccount;
        /// <summary>
        /// Supplied by MainControl: the account ids checked in the left tree.
        /// </summary>
        public event Func<List<long>> GetSelectedAccount;
        /// <summary>
        /// Supplied by MainControl: account id -> plan id -> group ids checked in the left tree.
        /// </summary>
        public event Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> GetTreeSelectDic;

        public QuickAction()
        {
            InitializeComponent();
        }

        private void Button_DownloadAccount_Click(object sender, RoutedEventArgs e)
        {
            try { DownloadAccount?.Invoke(); }
            catch (Exception ex) { Log4NetHelper.Error("获取账户失败", ex); }
        }
    }
}
