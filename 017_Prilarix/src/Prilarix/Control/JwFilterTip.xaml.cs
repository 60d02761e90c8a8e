/*
 * A filter-popup panel with the same interface as the text filter, but its only wired behaviour is
 * a cancel button that closes the hosting popup. The constructor stores the popup and then calls
 * Init to attach that handler.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;
using Prilarix.Common;

namespace Prilarix.Control
{
    /// <summary>
    /// JwFilterTip.xaml 的交互逻辑
    /// </summary>
    public partial class JwFilterTip : UserControl, IFilterControl
    {
        #region 私有变量
        /// <summary>
        /// The hosting popup; it is checked for null and closed only when it is open.
        /// </summary>
        System.Windows.Controls.Primitives.Popup _MainPopup = null;
        #endregion

        #region 事件
        /// <summary>
        /// 提交过滤
        /// </summary>
        public event Action<MSearchFilter> SubmitFilter;

        /// <summary>
        /// 关闭过滤
        /// </summary>
        public event Action<string> CloseFilter;
        #endregion

        #region 初始化

        /// <summary>
        /// 初始化
        /// </summary>
        public JwFilterTip(System.Windows.Controls.Primitives.Popup aPopup)
        {
            // The popup is stored before Init so the cancel handler can reach it.
            _MainPopup = aPopup;
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            try
            {
                // This handler is the only one Init attaches; a failure is logged and swallowed.
                Button_Cancel.Click += new RoutedEventHandler(Button_Cancel_Click);
            }
            catch (Exception aE)
            {
                Logging.LogRegistry.Control.Error("JwFilterText中Init ", aE);
            }
        }
        /// <summary>
        /// 关闭
        /// </summary>
        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_MainPopup != null && _MainPopup.IsOpen == true)
                {
                    _MainPopup.IsOpen = false;
                }
            }
            catch (Exception aE)
            {
                Logging.LogRegistry.Control.Error("JwFilterText中Button_Cancel_Click ", aE);
            }
        }
        #endregion
        #region 方法

        /// <summary>
        /// 设置过滤条件
        /// </summary>
        /// <param name="aFilterItems"></param>
        public void SetSearchFilter(MSearchFilter aFilterItems)
        {
            // The body is empty, so the given filter is neither stored nor shown.
            try
            {

            }
            catch (Exception aE)
            {
                Logging.LogRegistry.Control.Error("JwFilterText中SetFilterItemList  ", aE);
            }

        }

        #endregion
    }
}
