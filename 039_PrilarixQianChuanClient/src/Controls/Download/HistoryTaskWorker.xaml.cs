/*
 * The popup wires two callbacks on the ExHistoryTask_Default element. ResetTask puts a task's
 * progress back into the download pool that matches its task type. DeleteRecords asks the user to
 * confirm removing all records. ResultFilter gives back no result.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System;
using System.Linq;
using System.Windows.Media.Animation;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Helper;
using CsvHelper;
using Prilarix.QianChuan.Model;
using QuaveNor.Model;
using Prilarix.ExControl;
using static QuaveNor.Ellanix.V4.HistoryTask;

namespace Prilarix.QianChuan.Client.Controls.Download
{
    public partial class HistoryTaskWorker : UserControlPopup
    {
        public HistoryTaskWorker()
        {
            InitializeComponent();

            ExHistoryTask_Default.ResetTask = (task) =>
            {
                switch (task.TaskType.Value)
                {
                    case QuaveNor.ETaskType.Account: AppConfig.DownAccountPool.Add(task.Progress); break;

                    case QuaveNor.ETaskType.REPORT:

                        // A report task's progress is added item by item, while an account task's
                        // progress goes in as one entry. ToArray takes a snapshot first, so the
                        // loop does not enumerate task.Progress directly.
                        foreach (var item in task.Progress.ToArray())
                        {
                            AppConfig.DownReportPool.Add(item);
                        }

                        break;

                    // Material tasks, and any type not listed, reach no Add call, so nothing is
                    // put back into a pool.
                    case QuaveNor.ETaskType.ChangeMaterial:
                    case QuaveNor.ETaskType.CreateMaterial:
                        break;
                }
            };

            ExHistoryTask_Default.DeleteRecords = () =>
            {
                // Only the OK button counts as consent; Cancel or closing the box returns false.
                return Prilarix.Control.JwMessageBox.Show("确认删除全部记录?", "提示", JwMessageBoxButton.OKCancel) == MessageBoxResult.OK;
            };
        }

        public override Interface.IResult ResultFilter()
        {
            return null;
        }

        
    }
}
