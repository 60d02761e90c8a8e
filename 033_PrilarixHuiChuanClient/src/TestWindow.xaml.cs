/*
 * Imports keyword rows from a CSV file in batches, sending each batch to a keyword API and then
 * inserting the same rows into a database while logging how long each step takes. The constructor
 * sets up the data managers and the client configuration before wiring the test button. The button
 * runs the import on a thread-pool worker. Rows accumulate until their summed Length passes
 * 1,500,000; the batch is then flushed and reset, and any leftover rows are flushed after the read
 * loop. A message box reports completion.
 */
using Prilarix.LanmeNia;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Login.V3;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.SDKV3.Huichuan;
using Prilarix.SDKV3.Ellanix;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using log4net;
using EPlatform = Prilarix.Common.EPlatform;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using Config = Prilarix.Data.V3.Config;
using Keyword = QuaveNor.Feed.Lanmenia.Keyword;

namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// TestWindow.xaml 的交互逻辑
    /// </summary>
    public partial class TestWindow : JwWindowMain, IComponentConnector
    {
        /// <summary>
        /// The data managers and login are initialised before Config.ClientStart, and both run
        /// before the button can start an import.
        /// </summary>
        public TestWindow()
        {
            this.InitializeComponent();
            InitDataManagers();
            InitData();

            JwButton_Test.Click += JwButton_Test_Click;
        }

        /// <summary>
        /// The import is handed to ThreadPoolHelper.Work so the long CSV read and the batch calls
        /// do not run inside the click handler.
        /// </summary>
        private void JwButton_Test_Click(object sender, RoutedEventArgs e)
        {
            ThreadPoolHelper.Work(() => { ImportKeywordsFromCsv(); }, "");
        }

        /// <summary>
        /// Times one InsertSelectKeywordEdit call made with an empty id array, logs the elapsed
        /// milliseconds and then shows the completion message through InvokeHelper.Invoke.
        /// </summary>
        private static void ImportSelectedKeywords()
        {
            Stopwatch downloadWatch = new Stopwatch();

            Auth auth = Auth.GetAuth(EPlatform.HuichuanWeb, 88888888, DataOperation.GetFromServer);
            downloadWatch.Start();
            Download.InsertSelectKeywordEdit(auth, new long[0]);
            downloadWatch.Stop();
            LogHelper.Error(String.Format("获取关键词推广时间diff:{0}ms", downloadWatch.ElapsedMilliseconds));
            InvokeHelper.Invoke(() =>
            {
                MessageBox.Show("huichuan批量导入713成功");
            });
        }

        private static void ImportKeywordsFromCsv()
        {
            // stepWatch is restarted for every single API or DB call. apiWatch and dbWatch are
            // only started and stopped, so they add up across all batches. totalWatch spans the
            // whole run, parsing included.
            Stopwatch stepWatch = new Stopwatch();
            Stopwatch apiWatch = new Stopwatch();
            Stopwatch dbWatch = new Stopwatch();
            Stopwatch totalWatch = new Stopwatch();


            // The same auth object is sent with every API batch and also selects the database
            // index for every insert.
            Auth auth = Auth.GetAuth(EPlatform.HuichuanWeb, 88888888, DataOperation.GetFromServer);
            int result;
            // p counts API batches and s counts DB batches. Both are pre-incremented inside the
            // log call, so the first batch logs as 1.
            int p = 0;
            int s = 0;
            int len = 0;

            List<KeywordInfo> infos = new List<KeywordInfo>();
            totalWatch.Start();

            LogHelper.Error("开始解析数据");
            // The mapping lambda turns each raw row into a KeywordInfo by casting its named
            // columns, and adds the row's Length to len before the row is yielded.
            foreach (KeywordInfo header in CsvManager.Read<KeywordInfo>(@"D:\Downloads\738.csv", (header) =>
            {
                len += header.Length;
                KeywordInfo info = new KeywordInfo();
                info.GroupId = (long)header["推广单元ID"];
                info.PlanId = (long)header["推广计划ID"];
                info.KeywordId = (long)header["关键词ID"];
                info.Keyword = (String)header["关键词"];
                info.Price = (double)header["出价"];
                info.DestinationUrl = (String)header["访问URL"];
                info.MatchType = (int)header["匹配模式"];
                info.Pause = (Boolean)header["暂停推广"];
                info.Status = (int)header["状态"];
                info.NegativeReason = (String)header["拒绝原因"];
                return info;

            }))
            {

                infos.Add(header);

                // A batch is flushed as soon as the summed length exceeds 1,500,000. For example,
                // rows of length 600 flush after 2,501 rows, because 2,501 × 600 = 1,500,600.
                if (len > 1500000)
                {

                    apiWatch.Start();
                    stepWatch.Restart();
                    // A result of -1 is logged as failure; any other value is logged as success.
                    result = Keyword.List(auth, infos.ToArray());
                    stepWatch.Stop();
                    apiWatch.Stop();
                    LogHelper.Error(String.Format("第{0}次接口批量导入|addtimediff:{1}ms|size:{2}|条数:{3}|{4}", ++p, stepWatch.ElapsedMilliseconds, len, infos.Count, result == -1 ? "失败" : "成功"));


                    dbWatch.Start();
                    stepWatch.Restart();
                    // Each row becomes a parameter set through ToParameters, and the batch runs as
                    // one insert against the database index derived from the user, group and
                    // account ids.
                    result = Prilarix.Data.V3.HuiChuan.KeywordEditor.Insert(
                        infos.Select(ToParameters).ToArray()).ExecuteNonQuery(Prilarix.Data.V3.HuiChuan.GetDBIndex(auth.UserId, auth.GroupId, auth.AccountId));
                    stepWatch.Stop();
                    dbWatch.Stop();
                    LogHelper.Error(String.Format("第{0}次DB批量导入|addtimediff:{1}ms|size:{2}|条数:{3}|{4}", ++s, stepWatch.ElapsedMilliseconds, len, infos.Count, result == -1 ? "失败" : "成功"));
                    // Clearing the list and resetting len starts the next batch empty. Without
                    // this, rows already sent would be sent again.
                    infos.Clear();
                    len = 0;
                }

            }
            // This flushes the rows read after the last threshold flush. It is skipped when len is
            // zero.
            if (len > 0)
            {
                apiWatch.Start();
                stepWatch.Restart();
                result = Keyword.List(auth, infos.ToArray());
                stepWatch.Stop();
                apiWatch.Stop();
                LogHelper.Error(String.Format("第{0}次接口批量导入|addtimediff:{1}ms|size:{2}|条数:{3}|{4}", ++p, stepWatch.ElapsedMilliseconds, len, infos.Count, result == -1 ? "失败" : "成功"));


                dbWatch.Start();
                stepWatch.Restart();
                result = Prilarix.Data.V3.HuiChuan.KeywordEditor.Insert(
                    infos.Select(ToParameters).ToArray()).ExecuteNonQuery(Prilarix.Data.V3.HuiChuan.GetDBIndex(auth.UserId, auth.GroupId, auth.AccountId));
                stepWatch.Stop();
                dbWatch.Stop();
                LogHelper.Error(String.Format("第{0}次DB批量导入|addtimediff:{1}ms|size:{2}|条数:{3}|{4}", ++s, stepWatch.ElapsedMilliseconds, len, infos.Count, result == -1 ? "失败" : "成功"));
                infos.Clear();
            }

            totalWatch.Stop();
            // These lines report the accumulated API time, the accumulated DB time and the total
            // elapsed time.
            LogHelper.Error(String.Format("全部导入完成 addtimediff:{0}ms", apiWatch.ElapsedMilliseconds));
            LogHelper.Error(String.Format("全部导入DB批量 addtimediff:{0}ms", dbWatch.ElapsedMilliseconds));
            LogHelper.Error(String.Format("全部导入DB批量 addtimediff:{0}ms", totalWatch.ElapsedMilliseconds));

            InvokeHelper.Invoke(() =>
            {
                MessageBox.Show("huichuan批量导入713成功");
            });
        }

        /// <summary>
        /// Maps one KeywordInfo to KeywordEditor columns. The Repeat value comes from
        /// MyMD5.GetRepeatTag on the keyword text, while LocalStatus, EditorTag and RepeatTag are
        /// fixed values rather than row data.
        /// </summary>
        private static Parameters ToParameters(KeywordInfo r)
        {
            return new ParameterArray
                    {
                            {Prilarix.Data.V3.HuiChuan.KeywordEditor.KeywordId, r.KeywordId},
                            {Prilarix.Data.V3.HuiChuan.KeywordEditor.Price, r.Price},
                            {Prilarix.Data.V3.HuiChuan.KeywordEditor.DestinationUrl, r.DestinationUrl},
                            {Prilarix.Data.V3.HuiChuan.KeywordEditor.MatchType, r.MatchType},
                            {Prilarix.Data.V3.HuiChuan.KeywordEditor.Pause, r.Pause},
                            {Prilarix.Data.V3.HuiChuan.KeywordEditor.State, r.Status},
                            {Prilarix.Data.V3.HuiChuan.KeywordEditor.Repeat, MyMD5.GetRepeatTag(r.Keyword)},
                            {Prilarix.Data.V3.HuiChuan.KeywordEditor.RefuseReason, r.NegativeReason},
                            {Prilarix.Data.V3.HuiChuan.KeywordEditor.LocalStatus, "" },
                            {Prilarix.Data.V3.HuiChuan.KeywordEditor.EditorTag,0},
                            {Prilarix.Data.V3.HuiChuan.KeywordEditor.RepeatTag,0},
                    };
        }

        private static void InitDataManagers()
        {
            Prilarix.Data.V3.Huichuan.DataManager.Init();
            Prilarix.Data.V3.Ellanix.DataManager.Init();
            Prilarix.Login.V3.Login.Init();
        }

        /// <summary>
        /// Any exception from Config.ClientStart is logged and turned into a false result instead
        /// of propagating.
        /// </summary>
        private static bool InitData()
        {
            try
            {
                Config.ClientStart();
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error("--TestWindow.InitData--", ex);
                return false;
            }
        }

        /// <summary>
        /// The name argument is not used. The setting always points at a SQLite file, Checker.db,
        /// inside a relative Data folder.
        /// </summary>
        private static DBSetting GetDBSetting(string name)
        {
            String path = System.IO.Path.Combine("Data", @"Checker.db");

            return new DBSetting(SqlType.SQLite, path);
        }
    }
}
