/*
 * A user control that reads input lines from an editor, requests recommendations of one ERecType
 * for an account through Material.ListRecommend on a worker thread, and lists the results in
 * ExGrid_Recommend. Init sets the grid columns from RecommendType and wires LoadDataSource, which
 * copies the GridRecommends list that Search refills before it asks the grid to refresh on the UI
 * thread. Export writes the grid's rows to a CSV file in the background and then offers to open
 * it. GetRecommendList hands the names of the selected rows to the caller. Buttons are disabled
 * while their background work runs and re-enabled from that work's finally block.
 */
using Prilarix.LanmeNia;
using CsvHelper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using InvokeHelper = Prilarix.LanmeNia.InvokeHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Recommend 的交互逻辑
    /// </summary>
    public partial class Recommend : UserControl
    {
        /// <summary>
        /// Registered in the static constructor with an empty-string default and read and written
        /// only through the Watermark wrapper below.
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty;

        /// <summary>
        /// 提示
        /// </summary>
        public string Watermark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)GetValue(WatermarkProperty);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetValue(WatermarkProperty, value);
            }
        }

        /// <summary>
        /// 推荐类型
        /// </summary>
        public ERecType RecommendType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }


        /// <summary>
        /// 账号ID
        /// </summary>
        public long AccId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Set on the UI thread by the recommend click; the queued delegate reads this property
        /// when it runs, not when it is queued, which holds because the button stays disabled until
        /// Search finishes.
        /// </summary>
        private List<string> Words { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Rows behind the grid. Search clears and refills it on a worker thread, and the grid only
        /// sees it through the copy LoadDataSource returns.
        /// </summary>
        private List<GridRecommendItem> GridRecommends { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 构造
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Recommend(ERecType aRecommendType)
        {
            // Created before Init wires LoadDataSource, so the grid always has a list to copy
            // from.
            GridRecommends = new List<GridRecommendItem>();
            // Must be assigned before Init, because Init picks the grid columns and the default
            // sort from it.
            RecommendType = aRecommendType;
            InitializeComponent();
            Init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Init()
        {
            JwButton_Recommend.Click += JwButton_Recommend_Click;
            JwButton_Export.Click += JwButton_Export_Click;
            List<ExGridMemColumn> list = new List<ExGridMemColumn>();
            // ERecType.种子词 gets a single name column sorted by Name; every other type gets name,
            // Uv and Pv columns sorted by Uv, both descending.
            if (RecommendType == ERecType.种子词)
            {
                list.Add(new ExGridMemColumn("种子词", "Name", ExTemplateType.Text, true, new ExGridMemSortText()));
                ExGrid_Recommend.InitDataGrid(list, new JwDataGridColumnSort("Name", ListSortDirection.Descending));
            }
            else
            {
                list.Add(new ExGridMemColumn("名称", "Name", ExTemplateType.Text, true, new ExGridMemSortText()));
                list.Add(new ExGridMemColumn("Uv", "Uv", ExTemplateType.NumberNull, true, new ExGridMemSortText()));
                list.Add(new ExGridMemColumn("Pv", "Pv", ExTemplateType.NumberNull, true, new ExGridMemSortText()));
                ExGrid_Recommend.InitDataGrid(list, new JwDataGridColumnSort("Uv", ListSortDirection.Descending));
            }
            // The grid pulls its rows through this callback; Search fills GridRecommends and
            // ToRefreshData makes the grid call it again.
            ExGrid_Recommend.LoadDataSource = LoadDataSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_Export_Click(object sender, RoutedEventArgs e)
        {
            // An empty grid stops the export before any dialog opens, so no empty file is created.
            if (ExGrid_Recommend.TotalCount == 0)
            {
                JwMessageBox.Show("没有可以导出的列表数据！", "操作提醒");
                return;
            }
            // The default name joins the type's description with the local time to the second; an
            // export at 14:05:09 ends in "14时05分09秒".
            string _FileName = $"推荐列表-{RecommendType.ToDesc()}{DateTime.Now.ToString("yyyy年MM月dd日 HH时mm分ss秒")}";
            string desktopDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = desktopDirectory;
            // The suggested name comes from FileHelper.FileAttachNum_FileName, given the desktop
            // folder, the base name and the .csv extension.
            sfd.FileName = FileHelper.FileAttachNum_FileName(desktopDirectory, _FileName, ".csv");
            sfd.DefaultExt = ".csv";
            sfd.Filter = "CSV Files(*.csv)|*.csv";
            sfd.RestoreDirectory = true;
            // Cancelling the dialog returns with the button still enabled and nothing written.
            if (sfd.ShowDialog() == false)
            {
                return;
            }
            new FileInfo(sfd.FileName);
            _FileName = sfd.FileName;
            // Disabled here and re-enabled only in WriteRecommendFile's finally block, so a second
            // export cannot start while one is writing.
            JwButton_Export.IsEnabled = false;
            // The file is written on a pool thread, so every later UI update goes through
            // InvokeHelper.
            ThreadPoolHelper.Work(delegate
            {
                WriteRecommendFile(_FileName);
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WriteRecommendFile(string aSaveFilePath)
        {
            try
            {
                // An empty path returns early, but the finally block still re-enables the export
                // button.
                if (string.IsNullOrEmpty(aSaveFilePath))
                {
                    return;
                }
                List<string> headers = new List<string>();
                if (RecommendType == ERecType.种子词)
                {
                    headers.Add("种子词");
                }
                else
                {
                    headers.Add("名称");
                    headers.Add("Uv");
                    headers.Add("Pv");
                }
                // FileMode.Create replaces an existing file of the same name. Encoding.Default
                // writes with the platform's default encoding.
                using (FileStream fs = new FileStream(aSaveFilePath, FileMode.Create))
                {
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                    {
                        // With leaveOpen false, disposing the CsvWriter also closes the
                        // StreamWriter beneath it.
                        using (CsvWriter csv = new CsvWriter(sw, CultureInfo.InvariantCulture, leaveOpen: false))
                        {
                            foreach (string item in headers)
                            {
                                csv.WriteField(item);
                            }
                            csv.NextRecord();
                            // Rows come from GetAllDataFlow, unlike GetRecommendList, which reads
                            // GetSelectedDataFlow.
                            foreach (GridRecommendItem item2 in ExGrid_Recommend.GetAllDataFlow<GridRecommendItem>())
                            {
                                // The per-row branch mirrors the header branch, so each record has
                                // as many fields as the header: one for ERecType.种子词, three
                                // otherwise.
                                if (RecommendType == ERecType.种子词)
                                {
                                    csv.WriteField(item2.Name);
                                }
                                else
                                {
                                    csv.WriteField(item2.Name);
                                    csv.WriteField(item2.Uv);
                                    csv.WriteField(item2.Pv);
                                }
                                csv.NextRecord();
                            }
                        }
                    }
                }
                // The prompt is posted to the UI thread because this method runs on a pool thread,
                // and it appears only if the file exists after writing.
                if (File.Exists(aSaveFilePath))
                {
                    InvokeHelper.BeginInvoke(delegate
                    {
                        if (JwMessageBox.Show(Window.GetWindow(this), "导出推荐列表已完成，是否立即查看？", "操作提醒", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            // Process.Start is given the file path, so the file opens in whatever
                            // program the system associates with .csv.
                            Process.Start(aSaveFilePath);
                        }
                    }, this, true, DispatcherPriority.Normal);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and then shown on the UI thread, with fixed text used when
                // the exception message is empty.
                AdxLoader.WebLog.Error("操作错误", ex);
                InvokeHelper.BeginInvoke(delegate
                {
                    string text = ex.Message;
                    if (string.IsNullOrEmpty(text))
                    {
                        text = "写入错误，请重新尝试";
                    }
                    JwMessageBox.Show(text, "提示");
                }, this, true, DispatcherPriority.Normal);
            }
            finally
            {
                // The synchronous Invoke in finally runs on every path: success, early return and
                // exception.
                InvokeHelper.Invoke(delegate
                {
                    JwButton_Export.IsEnabled = true;
                }, this, true, DispatcherPriority.Normal);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwButton_Recommend_Click(object sender, RoutedEventArgs e)
        {
            // The stored list is what the worker reads, so it must be assigned before the check
            // and before the work is queued.
            Words = GetEditorWords();
            if (!CheckCondition(Words, RecommendType))
            {
                return;
            }
            // Re-enabled, and the loading indicator ended, only in Search's finally block.
            JwButton_Recommend.IsEnabled = false;
            MyJwLoading.DelayShow();
            ThreadPoolHelper.Work(delegate
            {
                Search(Words, RecommendType);
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string> GetEditorWords()
        {
            // Distinct is applied to the editor before its lines are read, so whatever it changes
            // in the editor shows in the returned list.
            JwTextBoxRich_Word.Distinct();
            return JwTextBoxRich_Word.GetLinesText(adjustWhiteSpaceCharacter: true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CheckCondition(List<string> aWords, ERecType aRecommendType)
        {
            // All three handled types enforce the same range of one to twenty lines and differ
            // only in the message. Any other ERecType value passes unchecked. For example, 21
            // lines of ERecType.关键词 set the error text and return false, so no request is sent.
            switch (aRecommendType)
            {
                case ERecType.种子词:
                    if (aWords == null || aWords.Count == 0 || aWords.Count > 20)
                    {
                        JwTextBlock_Error.Text = "搜索推荐 -> 请输入1到20个种子词查询推荐";
                        return false;
                    }
                    break;
                case ERecType.行业类目:
                    if (aWords == null || aWords.Count == 0 || aWords.Count > 20)
                    {
                        JwTextBlock_Error.Text = "行业类目推荐 -> 请输入1到20个行业类目查询推荐";
                        return false;
                    }
                    break;
                case ERecType.关键词:
                    if (aWords == null || aWords.Count == 0 || aWords.Count > 20)
                    {
                        JwTextBlock_Error.Text = "相关搜索推荐 -> 请输入1到20个关键词查询推荐";
                        return false;
                    }
                    break;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private GridRecommendItem[] LoadDataSource()
        {
            // ToArray gives the grid a copy, detached from later Clear and Add calls that Search
            // makes on GridRecommends.
            return GridRecommends.ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Search(List<string> aWords, ERecType aRecommendType)
        {
            try
            {
                // AccId is sent as it stands, so the host must set it before a search; an unset
                // property sends 0.
                ReturnArray<QuaveNor.Feed.Lanmenia.Model.RecommendType> data = Material.ListRecommend(AccId, new RecommendFilter
                {
                    Seeds = aWords.ToArray(),
                    Type = aRecommendType
                });
                // A non-zero status shows the service message and leaves GridRecommends untouched,
                // so the previous rows stay. The finally block still refreshes the grid and
                // restores the button.
                if (data.Status != 0)
                {
                    InvokeHelper.Invoke(delegate
                    {
                        JwTextBlock_Error.Text = data.Message;
                    }, this, true, DispatcherPriority.Normal);
                    return;
                }
                // Cleared only after a zero status. A null or empty Datas array then leaves the
                // grid empty.
                GridRecommends.Clear();
                if (data.Datas != null && data.Datas.Length != 0)
                {
                    QuaveNor.Feed.Lanmenia.Model.RecommendType[] datas = data.Datas;
                    foreach (QuaveNor.Feed.Lanmenia.Model.RecommendType item in datas)
                    {
                        GridRecommendItem gridRecommendItem = new GridRecommendItem(item);
                        GridRecommends.Add(gridRecommendItem);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged and no message reaches the user. The finally block
                // still ends the loading state.
                AdxLoader.WebLog.Error("推荐，线程操作错误", ex);
            }
            finally
            {
                // Invoke runs on the UI thread on every path, so the grid refresh, the button and
                // the loading indicator are never left half-done.
                InvokeHelper.Invoke(delegate
                {
                    ExGrid_Recommend.ToRefreshData();
                    JwButton_Recommend.IsEnabled = true;
                    MyJwLoading.EndShow();
                }, this, true, DispatcherPriority.Normal);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<string> GetRecommendList()
        {
            List<string> list = new List<string>();
            // Returns the names in the order the grid yields its selected rows, and an empty list
            // when nothing is selected.
            foreach (GridRecommendItem item in ExGrid_Recommend.GetSelectedDataFlow<GridRecommendItem>())
            {
                list.Add(item.Name);
            }
            return list;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Recommend()
        {
            // The metadata default makes Watermark read as an empty string until it is set.
            WatermarkProperty = DependencyProperty.Register("Watermark", typeof(string), typeof(Recommend), new PropertyMetadata(string.Empty));
        }
    }
}
