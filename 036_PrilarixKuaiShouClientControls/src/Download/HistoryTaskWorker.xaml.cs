// HistoryTaskWorker: the background-task list of the KuaiShou client's history drawer (MainControl).
// Shows the tasks the Ellanix V4 HistoryTask cache holds and follows its add/delete events while shown.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using QuaveNor.Ellanix.V4;

namespace Prilarix.KuaiShou.Client.Controls.Download
{
    public partial class HistoryTaskWorker : UserControl
    {
        public HistoryTaskWorker()
        {
            InitializeComponent();
            Loaded += (s, e) =>
            {
                HistoryTask.AddTaskEvent += OnTasksChanged;
                HistoryTask.DeleteTaskEvent += OnTasksChanged;
                ShowTasks();
            };
            Unloaded += (s, e) =>
            {
                HistoryTask.AddTaskEvent -= OnTasksChanged;
                HistoryTask.DeleteTaskEvent -= OnTasksChanged;
            };
        }

        private void OnTasksChanged(HistoryTask.HistoryTaskItem task)
        {
            InvokeHelper.BeginInvoke(this, ShowTasks);
        }

        private void ShowTasks()
        {
            ListView_Tasks.ItemsSource = HistoryTask.HistoryTaskCache.OrderByDescending(t => t.CreateTime).ToList();
        }
    }
}
