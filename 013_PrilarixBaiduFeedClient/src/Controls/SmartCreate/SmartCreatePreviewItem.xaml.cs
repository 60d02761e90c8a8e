/*
 * Popup that previews generated items grouped by account, one tab per account, and reports whether
 * every tab passes its required-field check. SetData builds the tabs and the AccList of account
 * ids from a dictionary keyed by account id; GetValue, also reached through ResultFilter, then
 * asks each tab whether it succeeded. The same Result object is returned by both the success and
 * the failure paths. GetDialogResult asks the user to confirm leaving before the file is sent.
 */
using Prilarix.Baidu.Client.Controls;
using Prilarix.Control;
using Prilarix.Login.V3;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate
{
    /// <summary>
    /// SmartCreatePreviewItem.xaml 的交互逻辑
    /// </summary>
    public partial class SmartCreatePreviewItem : UserControlPopup, IResultFilter<bool>
    {
        List<SmartCreateTabItem> tabItemList;
        /// <summary>
        /// 当前组合账户列表
        /// </summary>
        public List<long> AccList;
        Result<bool> _Result;
        public SmartCreatePreviewItem()
        {
            _Result = new Result<bool>();
            InitializeComponent();
        }
        public Result<bool> Result { get => _Result; private set => _Result = value; }
        /// <summary>
        /// 选择账户组成功后返回预览必填组件 isSucceed=true，表示必填预览组件都已校验成功，可以点击发送
        /// </summary>
        public Result<bool> GetValue()
        {
            try
            {
                var _SuccessCount = 0;
                // Tabs are checked on up to four threads at once, so the count is raised with
                // Interlocked rather than ++, which could lose increments when two checks finish
                // together.
                Parallel.ForEach(tabItemList, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, item =>
                {
                    if (item.IsSucceed())
                    {
                        Interlocked.Increment(ref _SuccessCount);
                    }
                });

                // Success only when every tab passed: with 3 tabs and 2 passing, 2 != 3 gives
                // Fail; an empty tab list counts as all passed.
                if (_SuccessCount == tabItemList.Count)
                {
                    return this.Result.Success(true);
                }
                return this.Result.Fail();
            }
            catch (Exception ex)
            {
                Runtime.Log.Error(nameof(GetValue), ex);
                return this.Result.Fail(ex.Message);
            }
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public void SetValue(bool data)
        {
        }
        public void SetData(Dictionary<long, List<SmartCreatePreviewItemModel>> aSource, ModelLevel modelLevel)
        {
            try
            {
                // A null or empty source leaves the existing tabs and AccList untouched.
                if (aSource == null || aSource.Count == 0)
                {
                    return;
                }
                tabItemList = new List<SmartCreateTabItem>();
                this.JwTabControl_Preview.Items.Clear();
                AccList = new List<long>();
                foreach (var item in aSource)
                {
                    SmartCreateTabItem tabItem = new SmartCreateTabItem(item.Value, modelLevel);
                    // Accounts not found in AppConfig.AccountList get no tab and no AccList entry,
                    // so AccList and tabItemList keep the same order and length.
                    var acc = AppConfig.AccountList.Find(a => a.Aid == item.Key);
                    if (acc != null)
                    {
                        tabItem.Header = acc.AName;
                        AccList.Add(acc.Aid);
                        tabItemList.Add(tabItem);
                        this.JwTabControl_Preview.Items.Add(tabItem);
                    }
                }
                if (tabItemList.Count > 0)
                {
                    this.JwTabControl_Preview.SelectedItem = tabItemList[0];
                }
            }
            catch (Exception ex)
            {
                Runtime.Log.Error("请按格式选择账户组合", ex);
            }
        }
        internal bool GetDialogResult()
        {
            // Only a Yes answer allows closing; No and Cancel both return false.
            if (JwMessageBox.Show("文件尚未发送，确定退出吗？", "确定", JwMessageBoxButton.YesNoCancel) != MessageBoxResult.Yes)
            {
                return false;
            }
            return true;
        }
    }
}
