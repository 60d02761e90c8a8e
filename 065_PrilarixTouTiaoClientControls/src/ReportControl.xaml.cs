// Written because the part lacks the report screen that MainControl names: the plainest one its
// callers imply: the members MainControl hooks (the two static hooks, refresh the left tree and the
// current page type, and GetSelectAccount, the left tree's accounts); nothing in the part raises them.
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 广告报告
    /// </summary>
    public partial class ReportControl : UserControl
    {
        /// <summary>
        /// 广告报告-更新左侧树
        /// </summary>
        public static event Action RefreshTree;

        /// <summary>
        /// 当前推广管理页的类型
        /// </summary>
        public static event Func<ELocalMateriayType> GetCurrentType;

        /// <summary>
        /// 左侧树的账户
        /// </summary>
        public event Func<List<AccItem>> GetSelectAccount;

        public ReportControl()
        {
            InitializeComponent();
        }
    }
}
