/*
 * A WPF user control with download, upload, import and export buttons, each of which opens a
 * dialog or calls a delegate that the host assigns to one of three public fields: DownloadAccount,
 * GetSelectedAccount and GetTreeSelectDic. Each click handler catches exceptions and logs them, so
 * a failure never leaves the control. Upload first checks the loading cover and that an account is
 * selected. It then gives the upload window GetLocalSolutionData, which reads plan ids from local
 * storage for every selected account.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Login.V4;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// QuickAction.xaml 的交互逻辑
    /// </summary>
    public partial class QuickAction : UserControl
    {
        public QuickAction()
        {
            // The named buttons exist only after InitializeComponent runs, so the click handlers
            // are attached after it.
            InitializeComponent();
            JwButton_Download.Click += JwButton_Download_Click;
            JwButton_Upload.Click += JwButton_Upload_Click;
            JwButton_Import.Click += JwButton_Import_Click;
            JwButton_Export.Click += JwButton_Export_Click;
        }
        private void JwButton_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportWindow select = new ExportWindow();
                // The delegate itself is passed, not its result, so the export window reads the
                // tree selection whenever it needs it. If the host never set the field, the window
                // receives null.
                select.GetSelectId = GetTreeSelectDic;
                ShellWindow.PopupShowDialog("批量复制", select, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("获取导出数据错误.", ex);
            }
        }

        private void JwButton_Import_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ImportSelect select = new ImportSelect() { Height = 500 };
                // If GetSelectedAccount is unset, SetTree receives null.
                select.SetTree(GetSelectedAccount?.Invoke());
                // The progress window is shown before the modal dialog opens and blocks this
                // handler.
                ProgressWindow.Instance.Show();
                ShellWindow.PopupShowDialog("贴入", select, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("设置导入树错误.", ex);
            }
        }
        private void JwButton_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If ShowLoading returns false, the handler stops before any account check or
                // dialog.
                if (MessageCover.Instance.ShowLoading() == false)
                {
                    return;
                }
                var list = GetSelectedAccount?.Invoke();
                if (list == null || list.Count == 0)
                {
                    MessageCover.Instance.ShouMessage("请先选择账户。", "系统提示:", false);
                    return;
                }
                // GetLocalSolutionData is passed as a method, so the plan map is built only when
                // the upload window calls it.
                Controls.Upload.UploadWindow select = new Controls.Upload.UploadWindow(GetLocalSolutionData, Prilarix.Editor.BaiduSEM.Model.ELocalMateriayType.制作, true);
                ShellWindow.PopupShowDialog("上传方案", select, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("“上传计划”菜单单击事件处理程序报错。", ex);
            }
        }
        private void JwButton_Download_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // If no handler is assigned, the click does nothing.
                DownloadAccount?.Invoke();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("“下载账户结构”菜单单击事件处理程序报错。", ex);
            }
        }
        /// <summary>
        /// 获取本地方案数据
        /// </summary>
        /// <returns></returns>
        Dictionary<long, List<long>> GetLocalSolutionData()
        {
            try
            {
                // A null list from an unset callback makes the foreach throw, and the catch below
                // then returns null.
                var list = GetSelectedAccount?.Invoke();
                Dictionary<long, List<long>> _dicsolution = new Dictionary<long, List<long>>();
                foreach (var accountId in list)
                {
                    var planItems = BPlan.Select(accountId, new SqlColumn[] { PlanEditor.PlanId });
                    // Accounts with no local plans get no key at all. For example, account 1 with
                    // plans "5" and "7" and account 2 with none produce {1: [5, 7]}.
                    if (planItems != null && planItems.Count() != 0)
                    {
                        _dicsolution[accountId] = new List<long>();
                        foreach (var item in planItems)
                        {
                            // The stored plan id is read as a string, and a value that cannot be
                            // parsed becomes 0.
                            _dicsolution[accountId].Add(MyConvert.ToLong((string)item[PlanEditor.PlanId], 0L));
                        }
                    }
                }
                return _dicsolution;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"获取本地方案数据报错。", ex);
                return null;
            }
        }
        /// <summary>
        /// 下载账户处理程序
        /// </summary>
        public Action DownloadAccount;
        /// <summary>
        /// 获取选中账户回调
        /// </summary>
        public Func<List<long>> GetSelectedAccount;
        /// <summary>
        /// 获取树控件选中数据回调
        /// </summary>
        public Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> GetTreeSelectDic;
    }
}
