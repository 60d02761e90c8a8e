/*
 * Uploads a batch of material items in parallel through a caller-supplied delegate and shows each
 * item's outcome and running totals in a grid. ToUpload fills the grid and runs one background
 * task per item. Each task calls ToUpload11, which writes Status 1 (success) or 2 (failure, with
 * Error) on the UI thread, and then calls Panduan to refresh the counters. The per-row retry
 * button and the retry-all button reset failed items to Status 0 and send them back through
 * ToUpload11, calling Panduan before and after.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Models;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using CsvHelper.TypeConversion;

namespace Prilarix.QianChuan.Client.Controls.Material.Upload
{
    // Inner using: the client's own Result<T> (ambiguous with Prilarix.ExControl's at file level).
    using Prilarix.QianChuan.Client.Controls.Models;
    public partial class UploadMaterialToAcc : UserControl
    {
        public UploadMaterialToAcc()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 重新上传
        /// </summary>
        private void JwButton_Click(object a, RoutedEventArgs b)
        {
            try
            {
                JwButton btn = a as JwButton;
                if (btn == null) return;
                // The row's button carries its grid item in Tag, so a button without one does
                // nothing.
                MUploadMaterialToAccItem _MaterialItem = btn.Tag as MUploadMaterialToAccItem;
                if (_MaterialItem == null) return;
                // The button stays disabled until the background upload finishes and re-enables it
                // on the UI thread, which blocks repeated clicks on the same row.
                btn.IsEnabled = false;
                // Resetting to 0 makes the first Panduan call count this row as uploading rather
                // than failed.
                _MaterialItem.Status = 0;
                Task.Run(() =>
                {
                    Panduan();
                    ToUpload11(_MaterialItem);
                    Panduan();
                    InvokeHelper.Invoke(() =>
                    {
                        btn.IsEnabled = true;
                    }, this);
                }).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                App._Log.Error("重新上传 JwButton_Click 错误", ex);
            }
        }

        /// <summary>
        /// 一键上传
        /// </summary>
        private void Whole_Button_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // Refreshes the counters once before the retries start.
                Panduan();
                foreach (MUploadMaterialToAccItem item in ExGridMem_Material.ItemsSource)
                {
                    
                    // Only failed rows are retried; rows with Status 0 or 1 are skipped.
                    if (item.Status == 2)
                    {
                        Task.Run((() =>
                        {
                            // Status is reset inside the task, so the Panduan call just after it
                            // already counts this row as uploading.
                            item.Status = 0;
                            Panduan();
                            ToUpload11(item);
                            Panduan();
                        })).ConfigureAwait(false);
                    }
                }
            }
            catch (Exception ex)
            {
                App._Log.Error("重新上传（全部） Whole_Button_Click 错误", ex);
            }
        }

        /// <summary>
        /// Does the actual upload for one item; when it is not set, every item fails with the fixed
        /// unsupported-source message.
        /// </summary>
        public Func<MUploadMaterialToAccItem, Result<object>> ToUploadMaterial { get; set; }

        /// <summary>
        /// 只上传单个
        /// </summary>
        
        private void ToUpload11(MUploadMaterialToAccItem a)
        {
            try
            {
                
                //1:成功；2：失败
                
                Result<object> _Result = new Result<object>() { State = ResultState.Fail };
                if (ToUploadMaterial != null)
                {
                    _Result = ToUploadMaterial(a);
                }
                else
                {
                    _Result.Fail("不支持的素材来源");
                }
                
                // The result is written to the grid's row with the same key; if GetData returns
                // null, the result is dropped and nothing changes.
                MUploadMaterialToAccItem _DataItem = ExGridMem_Material.GetData<MUploadMaterialToAccItem>(a.GetKey());
                if (_DataItem == null) return;
                InvokeHelper.Invoke(() =>
                {
                    if (_Result.State == ResultState.Success)
                    {
                        _DataItem.Status = 1;
                    }
                    else
                    {
                        _DataItem.Status = 2;
                        // The first failure message becomes the row's error text; when no delegate
                        // is set, this is the message added by Fail above.
                        _DataItem.Error = _Result.Fails[0].Message;
                    }
                }, this);
            }
            catch (Exception ex)
            {
                App._Log.Error("ToUpload11 错误", ex);
                // When the upload throws, the item passed in is marked failed directly, without
                // the key lookup.
                InvokeHelper.Invoke(() =>
                {
                    a.Status = 2;
                    a.Error = ex.Message;
                }, this);
            }
        }
        /// <summary>
        /// 上传
        /// </summary>
        public void ToUpload(List<MUploadMaterialToAccItem> aUploadList)
        {
            try
            {
                // Clearing first means rows from an earlier call are replaced, not kept.
                ExGridMem_Material.ClearDataSource();
                if (aUploadList != null && aUploadList.Count > 0)
                {
                    ExGridMem_Material.SetDataSource(aUploadList);
                    List<Task> _TaskList = new List<Task>();
                    foreach (MUploadMaterialToAccItem item in aUploadList)
                    {
                        // Every item gets its own task, so all uploads run at once, and each task
                        // refreshes the counters as soon as its own result is written.
                        _TaskList.Add(Task.Run(() =>
                        {
                            ToUpload11(item);
                            Panduan();
                        }));
                    }
                    
                    // Blocks the calling thread until every upload task has finished; exceptions
                    // inside the tasks are already caught and logged by ToUpload11 and Panduan.
                    Task.WaitAll(_TaskList.ToArray());
                }
            }
            catch (Exception ex)
            {
                App._Log.Error("上传 ToUpload 错误", ex);
            }
        }

        public void Panduan()
        {
            try
            {
                int scount = 0;
                int ecount = 0;
                var dataSource = ExGridMem_Material.ItemsSource;
                // The counts are taken on the calling thread, often a background task, and only
                // the label updates are sent to the UI thread.
                int sumcount = dataSource.Count();
                
                foreach (MUploadMaterialToAccItem item in dataSource)
                {
                    if (item.Status == 1)
                    {
                        scount++;
                    }
                    else if (item.Status == 2)
                    {
                        ecount++;
                    }
                }
                InvokeHelper.Invoke(() =>
                {
                    
                    StackPanel_Left.Visibility = Visibility.Visible;
                    JwLabel_Sum.Content = sumcount;
                    JwLabel_Yes.Content = scount;
                    JwLabel_Lose.Content = ecount;
                    // Rows that are neither successful nor failed count as uploading, e.g. 5 items
                    // with 2 successes and 1 failure show 2 uploading.
                    JwLabel_Uploading.Content = sumcount - scount - ecount;
                    // The right panel, which holds the retry-all option, is shown only while at
                    // least one item has failed.
                    if (ecount == 0)
                    {
                        StackPanel_Right.Visibility = Visibility.Hidden;
                    }
                    else
                    {
                        StackPanel_Right.Visibility = Visibility.Visible;
                    }
                });
                
            }
            catch (Exception ex)
            {
                App._Log.Error("上传 ToUpload 错误", ex);
            }
        }

        private void StackPanel_Right_MouseLeftButtonDown(object a, MouseEventArgs b)
        {
        }
    }
}
