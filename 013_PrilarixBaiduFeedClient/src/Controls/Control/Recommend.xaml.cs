/*
 * A WPF user control that takes keywords typed into a rich text box, asks the feed search for
 * recommended word packages for each keyword, shows the results in a grid, and can export that
 * grid to CSV or hand back the keywords of the selected rows. A query starts from the Recommend
 * button: the lines are read and checked on the UI thread, then WordRecmBack runs on a pool thread
 * and fills GridRecmWordItemList. Its finally block refreshes the grid on the UI thread, and the
 * grid reads the rows back through the LoadDataRefrsh delegate. Export follows the same split: the
 * file dialog runs on the UI thread and SaveFileCallBack writes the file on a worker thread. AccId
 * should be set before a query, because every request uses it.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using CsvHelper;
using Prilarix.Control;
using Prilarix.ExControl;
using Microsoft.Win32;

namespace Prilarix.Baidu.Feed.Client.Controls.Control
{
    /// <summary>
    /// Recommend.xaml 的交互逻辑
    /// </summary>
    public partial class Recommend : UserControl
    {
        #region 参数
        /// <summary>
        /// 水印文本
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register(
            "Watermark", typeof(string), typeof(Recommend), new PropertyMetadata(String.Empty));
        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        private long m_AccId;
        /// <summary>
        /// Passed unchanged as the account argument of every GetRecmWordPackage call.
        /// </summary>
        public long AccId
        {
            get { return m_AccId; }
            set { m_AccId = value; }
        }

        /// <summary>
        /// Holds the line list from the latest Recommend click, and the worker lambda reads it from
        /// here.
        /// </summary>
        private List<string> m_KeyWordsList;

        /// <summary>
        /// Result buffer shared by the worker and the grid. WordRecmBack clears and refills it, and
        /// LoadDataRefrsh copies it out.
        /// </summary>
        private List<GridRecmWordItem> GridRecmWordItemList;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Recommend()
        {
            // The list is created before InitDataGrid installs LoadDataRefrsh, so the grid's
            // loader never sees a null list.
            GridRecmWordItemList = new List<GridRecmWordItem>();
            InitializeComponent();
            InitDataGrid();
        }

        /// <summary>
        /// 数据表格初始化
        /// </summary>
        private void InitDataGrid()
        {
            JwButton_Recommend.Click += Button_Recommend;
            JwButton_Export.Click += Button_Export;

            // The second argument of each column is a binding path that must match a
            // GridRecmWordItem property name. Only the keyword column passes the extra value 120.
            List<ExGridMemColumn> Columns = new List<ExGridMemColumn>();
            Columns.Add(new ExGridMemColumn("包名", "PackageName", ExTemplateType.tTextBlock, true,
                new ExGridMemSortText(null), null, null));
            Columns.Add(new ExGridMemColumn("关键词(前1000)", "KeyWords", ExTemplateType.sTextBlock, true,
                new ExGridMemSortText(null), null, null, 120));
            Columns.Add(new ExGridMemColumn("预估(UV)", "Estimate", ExTemplateType.sTextBlock, true,
                new ExGridMemSortText(null), null, null));

            ExGrid_Recommend.InitDataGrid(Columns);

            // The grid pulls its rows through this delegate, and ToRefreshData in WordRecmBack
            // triggers that pull.
            ExGrid_Recommend.LoadDataSource = LoadDataRefrsh;
        }

        /// <summary>
        /// 导出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Event"></param>
        private void Button_Export(object sender, RoutedEventArgs Event)
        {
            // With zero rows the user gets a message and no save dialog is opened.
            if (ExGrid_Recommend.TotalCount == 0)
            {
                JwMessageBox.Show("没有数据导出.", "提示");
                return;
            }
            //需要导出的文件名
            string _FileName = String.Format("{0}_{1}.csv", "推荐词工具", DateTime.Now.ToString("MMddHHmmss"));
            //桌面文件夹
            string _FileFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = _FileFolderPath;
            saveFileDialog.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(_FileFolderPath, _FileName, ".csv");
            saveFileDialog.DefaultExt = ".csv";
            saveFileDialog.Filter = "文档文件(*.csv)|*.csv";
            saveFileDialog.RestoreDirectory = true;
            // ShowDialog returns a nullable bool, and only an explicit false cancels the export.
            if (saveFileDialog.ShowDialog() == false)
            {
                return;
            }
            FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
            _FileName = saveFileDialog.FileName;

            // Disabled so a second export cannot start while one is writing. The finally block of
            // SaveFileCallBack enables it again.
            JwButton_Export.IsEnabled = false;

            ThreadPoolHelper.Work(() => {
                SaveFileCallBack(_FileName);
            }, "");
        }

        /// <summary>
        /// 导出方法
        /// </summary>
        /// <param name="aSaveFilePath"></param>
        private void SaveFileCallBack(string aSaveFilePath)
        {
            try
            {
                if (String.IsNullOrEmpty(aSaveFilePath))
                {
                    return;
                }

                List<string> aHeads = new List<string>() { "包名", "关键词(前1000)", "预估(UV)" };

                // FileMode.Create overwrites any existing file at the chosen path.
                using (FileStream fileStream = new FileStream(aSaveFilePath, FileMode.Create))
                {
                    // Uses the system's default encoding, not an explicit UTF-8.
                    using (StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default))
                    {
                        // With InvariantCulture, values are formatted and fields separated the
                        // same way regardless of the user's regional settings.
                        using (CsvWriter csvWriter = new CsvWriter(streamWriter, System.Globalization.CultureInfo.InvariantCulture))
                        {
                            //写Head
                            foreach (string obj in aHeads)
                            {
                                csvWriter.WriteField(obj);
                            }
                            // Ends the header row so the data starts on the second line.
                            csvWriter.NextRecord();

                            //写数据
                            foreach (GridRecmWordItem Item in ExGrid_Recommend.GetAllDataFlow<GridRecmWordItem>())
                            {
                                csvWriter.WriteField(Item.PackageName);
                                csvWriter.WriteField(Item.KeyWords);
                                csvWriter.WriteField(Item.Estimate);
                                csvWriter.NextRecord();
                            }
                        }
                    }
                }

                // The open prompt appears only if the file exists after writing.
                if (File.Exists(aSaveFilePath))
                {
                    //提示保存成功
                    InvokeHelper.BeginInvoke(() => {
                        if (JwMessageBox.Show(Window.GetWindow(this), "导出成功，是否要打开？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            System.Diagnostics.Process.Start(aSaveFilePath);
                        }
                    }, this);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger_Error("推荐词工具-导出-异常.", ex);
                // The error is logged first, then shown on the UI thread. An empty exception
                // message is replaced by the generic support text.
                InvokeHelper.BeginInvoke(() => {
                    string _Msg = ex.Message;
                    if (String.IsNullOrEmpty(_Msg)) { _Msg = "发生未知错误，请联系技术支持."; }
                    JwMessageBox.Show(_Msg, "提示");
                }, this);
            }
            finally
            {
                // Runs on every outcome, including the early return for an empty path, so the
                // export button is always re-enabled.
                InvokeHelper.Invoke(() => {
                    JwButton_Export.IsEnabled = true;
                }, this);
            }
        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="Event"></param>
        private void Button_Recommend(object sender, RoutedEventArgs Event)
        {
            //1.获取文本框关键词.
            m_KeyWordsList = TextBoxRichMethod();
            //2.预检查
            if (!CheckedMethod(m_KeyWordsList))
            {
                return;
            }
            //3.
            JwButton_Recommend.IsEnabled = false;
            // The loading overlay stays visible until the finally block of WordRecmBack collapses
            // it.
            MyJwLoading.Visibility = Visibility.Visible;

            //4.异度调用.
            ThreadPoolHelper.Work(() => {
                WordRecmBack(m_KeyWordsList);
            }, "");
        }

        /// <summary>
        /// 获取文本框关键词.
        /// </summary>
        /// <returns></returns>
        private List<string> TextBoxRichMethod()
        {
            // Distinct is applied to the text box before its lines are read.
            JwTextBoxRich_Word.Distinct();
            return JwTextBoxRich_Word.GetLinesText(true);
        }

        /// <summary>
        /// 预检查关键词.
        /// </summary>
        /// <returns></returns>
        private bool CheckedMethod(List<string> aData)
        {
            // Rejects a null list, an empty list or one with more than 2000 entries. For example,
            // 2000 lines pass and 2001 fail, and an empty box shows the same 2000-limit message.
            if (aData == null || aData.Count == 0 || aData.Count > 2000)
            {
                JwTextBlock_Error.Text = "最大支持2000个关键词，请修改！";
                return false;
            }

            return true;
        }

        /// <summary>
        /// 查询回调
        /// </summary>
        /// <param name="aList"></param>
        private void WordRecmBack(List<string> aList)
        {
            try
            {
                QuaveNor.ReturnArray<QuaveNor.Model.RecmWordPackage> ReturnData = null;

                // Clearing first makes each query replace the previous results instead of adding
                // to them.
                GridRecmWordItemList.Clear();

                foreach (string str in aList)
                {
                    // Sends one request per keyword in sequence, so 300 keywords mean 300 calls
                    // before the grid updates.
                    ReturnData = QuaveNor.Baidu.Feed.Search.GetRecmWordPackage(AccId, str, null, null);
                    // Only an Ok status with a non-empty Datas array adds rows. Any other response
                    // is skipped without a message.
                    if (ReturnData.Status == QuaveNor.EStatus.Ok && ReturnData.Datas != null && ReturnData.Datas.Length > 0)
                    {
                        foreach (QuaveNor.Model.RecmWordPackage Item in ReturnData.Datas)
                        {
                            GridRecmWordItem obj = new GridRecmWordItem(Item);

                            GridRecmWordItemList.Add(obj);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop early. Rows added before it stay in the list and are
                // still shown by the refresh below.
                LogHelper.Logger_Error("推荐词工具-0.1获取关键词-异常.", ex);
            }
            finally
            {
                // Invoke is synchronous, so the worker waits until the grid has refreshed and the
                // button and overlay are restored. This happens whether or not the query
                // succeeded.
                InvokeHelper.Invoke(() => {
                    //数据刷新
                    ExGrid_Recommend.ToRefreshData();

                    //启用按钮.
                    JwButton_Recommend.IsEnabled = true;
                    MyJwLoading.Visibility = Visibility.Collapsed;
                }, this);
            }
        }

        /// <summary>
        /// LoadData
        /// </summary>
        /// <returns></returns>
        private GridRecmWordItem[] LoadDataRefrsh()
        {
            // Returns a copy, so the grid's array does not change when the list is later cleared
            // or refilled.
            return GridRecmWordItemList.ToArray();
        }

        /// <summary>
        /// 获取推荐词
        /// </summary>
        /// <returns></returns>
        public List<string> GetRecommendList()
        {
            List<string> RecommendList = new List<string>();
            List<GridRecmWordItem> ObjList = ExGrid_Recommend.GetSelectedDataList<GridRecmWordItem>();
            foreach (GridRecmWordItem Item in ObjList)
            {
                // KeyWords holds comma-separated words. For example, "a,b" adds two entries.
                // Nothing is trimmed or deduplicated across rows.
                string[] aWords = Item.KeyWords.Split(',');
                RecommendList.AddRange(aWords);
            }
            return RecommendList;
        }
    }
}
