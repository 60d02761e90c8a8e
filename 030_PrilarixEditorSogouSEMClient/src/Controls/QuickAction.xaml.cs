// The quick-action bar above the Sogou main screen (MainControl.Control_QuickAction), which no file of this
// part held: written from its caller and in the form of the Baidu SEM editor's QuickAction (part 028). MainControl
// hands it the left tree's account selection and tree map (GetSelectedAccount, GetTreeSelectDic) and reloads the
// left tree's accounts when it raises DownloadAccount. Its four buttons: upload (UploadWindow with the selected
// accounts' local plans), download (DownloadMulti for the selected accounts), import (ImportSelect into the
// selected accounts) and export (ExportWindow on the tree map).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Client.Controls.Download;
using Prilarix.Editor.SogouSEM.Model;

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
            Button_Upload.Click += Button_Upload_Click;
            Button_Download.Click += Button_Download_Click;
            Button_Import.Click += Button_Import_Click;
            Button_Export.Click += Button_Export_Click;
        }

        private void Button_Upload_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var list = GetSelectedAccount?.Invoke();
                if (list == null || list.Count == 0)
                {
                    global::Dialogs.MessageHelper.ShowMessage("请先选择账户。", "系统提示:", false);
                    return;
                }
                var select = new UploadWindow(GetLocalSolutionData, ELocalMateriayType.Plan, true);
                ShellWindow.PopupShowDialog("上传方案", select, Window.GetWindow(this));
            }
            catch (Exception ex) { Log4NetHelper.Error("“上传计划”菜单单击事件处理程序报错。", ex); }
        }

        private void Button_Download_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DownloadAccount?.Invoke();
                var list = GetSelectedAccount?.Invoke();
                if (list == null || list.Count == 0)
                {
                    global::Dialogs.MessageHelper.ShowMessage("未选中账户", "操作提示", false);
                    return;
                }
                ShellWindow.PopupShowDialog("批量下载", new DownloadMulti(list), Window.GetWindow(this));
            }
            catch (Exception ex) { Log4NetHelper.Error("“下载账户结构”菜单单击事件处理程序报错。", ex); }
        }

        private void Button_Import_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var select = new ImportSelect() { Height = 500 };
                select.SetTree(GetSelectedAccount?.Invoke());
                ShellWindow.PopupShowDialog("导入", select, Window.GetWindow(this));
            }
            catch (Exception ex) { Log4NetHelper.Error("设置导入树错误.", ex); }
        }

        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var select = new ExportWindow();
                // The dialog reads the tree's selection itself when it is submitted.
                select.GetSelectId = () => GetTreeSelectDic?.Invoke();
                ShellWindow.PopupShowDialog("导出", select, Window.GetWindow(this));
            }
            catch (Exception ex) { Log4NetHelper.Error("获取导出数据错误.", ex); }
        }

        /// <summary>
        /// The selected accounts' local plans (account id -> plan ids); accounts with none get no entry.
        /// </summary>
        private Dictionary<long, List<long>> GetLocalSolutionData()
        {
            try
            {
                var dic = new Dictionary<long, List<long>>();
                foreach (var accountId in GetSelectedAccount?.Invoke() ?? new List<long>())
                {
                    var ids = new List<long>();
                    foreach (var item in BPlan.Select(accountId, new SqlColumn[] { Sem.PlanEditor.PlanId }).Read())
                        ids.Add((long)item[Sem.PlanEditor.PlanId]);
                    if (ids.Count != 0) dic[accountId] = ids;
                }
                return dic;
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("获取本地方案数据报错。", ex);
                return null;
            }
        }
    }
}
