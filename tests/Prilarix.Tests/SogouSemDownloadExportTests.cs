using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.ImportExport.Export;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Model.Export;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Sogou SEM editor jobs as 030 starts them: the account-structure download (DownloadMulti →
    /// DownloadManager.DownloadAccount → 008 Sogou.Download) against a stand-in API on 127.0.0.1, up to
    /// the fetch of the listed file (its unpacking needs the hidden file extension, a placeholder here), and
    /// the export (ImportExportManager.Export → 029 AccountExport.Export) into a file made here.
    /// </summary>
    public class SogouSemDownloadExportTests
    {
        [Fact]
        public void DownloadAccount_AsksTheSplitFileForThePlans_PollsIt_AndFetchesTheListedGroupFile()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string prefix = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            var seen = new ConcurrentQueue<string>();
            var fileFetched = new System.Threading.ManualResetEventSlim();
            string paths = "{\"done\":1,\"materialList\":[{\"status\":1,\"type\":2,\"fid\":[\"" + prefix + "files/group.zip\"]}]}";
            var server = Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch (Exception) { return; }
                    string body;
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();
                    seen.Enqueue(ctx.Request.RawUrl + " " + body);
                    string answer = body.Contains("includeQuality") ? "{\"status\":0,\"data\":{\"accountFileId\":\"f-1\"}}"
                        : body.Contains("accountFileId") ? "{\"status\":0,\"data\":{\"isGenerated\":1,\"accountFilePath\":" + Newtonsoft.Json.JsonConvert.ToString(paths) + "}}"
                        : "{\"status\":1}";
                    var bytes = new UTF8Encoding(false).GetBytes(answer);
                    try
                    {
                        ctx.Response.ContentLength64 = bytes.Length;
                        ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        ctx.Response.Close();
                    }
                    catch (Exception) { }
                    if (ctx.Request.RawUrl == "/files/group.zip") fileFetched.Set();
                }
            });
            string sogouHost = QuaveNor.Sogou.Config.apiBaseUrl, temp = QuaveNor.Config.TempFilePath, token = QuaveNor.Sogou.TokenLibrary.SgClientToken;
            var start = V4Start.Run();
            try
            {
                QuaveNor.Sogou.Config.apiBaseUrl = prefix;
                QuaveNor.Config.TempFilePath = Path.Combine(Path.GetTempPath(), "sogou-acc-" + Guid.NewGuid().ToString("N"));
                QuaveNor.Sogou.TokenLibrary.SgClientToken = "sg-token";
                V4Start.SignIn(QuaveNor.EPlatform.Sogou, 7, "tok7", "user-7", "pw-7");
                var group = new Prilarix.Common.ProgressGroup("account download");

                QuaveNor.DownloadManager.DownloadAccount(new QuaveNor.Auth { Plat = QuaveNor.EPlatform.Sogou, AccountId = 7 }, new QuaveNor.AccountDown { Ids = new long[] { 401 } }, group);
                group.Run();

                Assert.True(fileFetched.Wait(30000));
                var calls = seen.ToArray();
                Assert.Contains("/account-split/get-split-account-file-id", calls[0]);
                Assert.Contains("\"username\":\"user-7\"", calls[0]);
                Assert.Contains("\"cpcPlanIds\":[401]", calls[0]);
                Assert.Contains(calls, c => c.Contains("/account-split/get-account-split-file-status") && c.Contains("\"accountFileId\":\"f-1\""));
                Assert.Equal(QuaveNor.ETaskType.Account, ((QuaveNor.TaskTag)group.TaskTag).TaskType);
            }
            finally
            {
                QuaveNor.Sogou.Config.apiBaseUrl = sogouHost;
                QuaveNor.Config.TempFilePath = temp;
                QuaveNor.Sogou.TokenLibrary.SgClientToken = token;
                start.Dispose();
                listener.Stop();
                server.Wait(5000);
            }
        }

        [Fact]
        public void AccountExport_WritesTitleRow_AndTheChosenAccountsRow()
        {
            var path = Path.Combine(Path.GetTempPath(), "sogousem_export_" + Guid.NewGuid().ToString("N") + ".csv");
            var accounts = new List<QuaveNor.Ellanix.V4.Account.AccItem>(Prilarix.Editor.SogouSEM.AppConfig.AccountList);
            try
            {
                Prilarix.Editor.SogouSEM.AppConfig.AccountList.Add(new QuaveNor.Ellanix.V4.Account.AccItem { Aid = "9088", AName = "acc-9088" });
                var model = new ExportSelectModel
                {
                    FilePath = path,
                    ExportType = EExportSelectType.Small,
                    FileType = EExportFileType.CSV,
                    DataTypes = new List<ELocalMateriayType> { ELocalMateriayType.Plan },
                    SelectGroupIds = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>(),
                };
                model.SelectGroupIds[9088] = new ConcurrentDictionary<long, List<long>>();
                Assert.True(new AccountExport(new Prilarix.Common.Progress("export"), model).Export());
                // Export returns once the writer has taken the last row; the file is closed just after.
                string[] lines = new string[0];
                for (int i = 0; i < 100 && lines.Length < 2; i++)
                {
                    System.Threading.Thread.Sleep(20);
                    try { lines = File.ReadAllLines(path); } catch (IOException) { }
                }
                Assert.Equal(2, lines.Length);
                Assert.StartsWith("类型,", lines[0]);
                Assert.EndsWith(",acc-9088", lines[1]);
            }
            finally
            {
                Prilarix.Editor.SogouSEM.AppConfig.AccountList.Clear();
                Prilarix.Editor.SogouSEM.AppConfig.AccountList.AddRange(accounts);
                File.Delete(path);
            }
        }

        /// <summary> With a report range chosen in the export popup, the title row carries the report headings. </summary>
        [Fact]
        public void AccountExport_WithAReportRange_WritesTheReportHeadings()
        {
            var path = Path.Combine(Path.GetTempPath(), "sogousem_export_" + Guid.NewGuid().ToString("N") + ".csv");
            var model = new ExportSelectModel
            {
                FilePath = path,
                ExportType = EExportSelectType.Small,
                FileType = EExportFileType.CSV,
                DataTypes = new List<ELocalMateriayType> { ELocalMateriayType.Plan },
                SelectGroupIds = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>(),
                ReportConfig = new QuaveNor.Ellanix.V4.Report.MReportConfig { startDate = new DateTime(2024, 3, 1), endDate = new DateTime(2024, 3, 7) },
            };
            try
            {
                Assert.True(new AccountExport(new Prilarix.Common.Progress("export"), model).Export());
                Assert.Contains("报告数据", File.ReadAllLines(path)[0]);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
