using System;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PipeMessaging;
using Prilarix.IPC;
using Prilarix.IPC.Enums;
using Prilarix.IPC.Model;
using Xunit;

namespace Prilarix.Tests
{
    public class IpcTests
    {
        // The server side of a request and its answer as 034 joins them: a ReqAccIsBusy package, its
        // body JSON as BaseRequest writes it and its route as AccRequest names it, goes through
        // IpcRecv to the handler registered on AccountEvents; the answer is the IpcResponse the pipe
        // sends back.
        [Fact]
        public void AccIsBusy_RequestPackage_IsAnsweredByTheRegisteredHandler()
        {
            var recv = new IpcRecv();
            recv.AccountEvents.AccIsBusy = (head, req) => new IpcResult<ResAccIsBusy>
            {
                Status = EIpcStatus.Success,
                Body = new ResAccIsBusy { Busy = req.AccID == 42 && req.Platform == 1 && head.Pid == 7 }
            };
            var ask = new IpcMsgPackage
            {
                Data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new ReqAccIsBusy { Platform = 1, AccID = 42 }))
            };
            ask.Head.Pid = 7;
            ask.Head.T = EIpcMsgType.Request;
            ask.Head.RT = Prilarix.IPC.Client.Model.MapQuery.PluginAccIsBusy();

            var answer = recv.RecvEvent(ask);

            Assert.Equal(EIpcStatus.Success, answer.Status);
            Assert.True(JsonConvert.DeserializeObject<ResAccIsBusy>(Encoding.UTF8.GetString(answer.Body)).Busy);
        }

        // 034's framing over a named pipe (System.IO.Pipes; under Mono a Unix domain socket): the
        // client writes the request package, the server reads it, lets IpcRecv answer it and writes
        // the answer back with the request's id, as PipeServer and PipeClient pair them.
        [Fact]
        public void AccIsBusy_RequestAndAnswer_CrossANamedPipeInPackageFraming()
        {
            var name = "prilarix-ipc-test-" + Guid.NewGuid().ToString("N");
            var recv = new IpcRecv();
            recv.AccountEvents.AccIsBusy = (head, req) => new IpcResult<ResAccIsBusy>
            {
                Status = EIpcStatus.Success,
                Body = new ResAccIsBusy { Busy = req.AccID == 42 }
            };
            using (var server = new NamedPipeServerStream(name, PipeDirection.InOut, 1))
            using (var client = new NamedPipeClientStream(".", name, PipeDirection.InOut))
            {
                var accept = Task.Run(() => server.WaitForConnection());
                client.Connect(5000);
                Assert.True(accept.Wait(5000));
                var serverSide = Task.Run(() =>
                {
                    var request = PipeMessenger.ReadPackage(server);
                    var answer = new IpcMsgPackage { Data = recv.RecvEvent(request).Body };
                    answer.Head.Rid = request.Head.Rid;
                    answer.Head.T = EIpcMsgType.Response;
                    PipeMessenger.WritePackage(server, answer);
                });

                var ask = new IpcMsgPackage
                {
                    Data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new ReqAccIsBusy { Platform = 1, AccID = 42 }))
                };
                ask.Head.Pid = 7;
                ask.Head.Rid = 5;
                ask.Head.T = EIpcMsgType.Request;
                ask.Head.RT = Prilarix.IPC.Client.Model.MapQuery.PluginAccIsBusy();
                PipeMessenger.WritePackage(client, ask);
                var reply = PipeMessenger.ReadPackage(client);

                Assert.True(serverSide.Wait(5000));
                Assert.Equal(5, reply.Head.Rid);
                Assert.Equal(EIpcMsgType.Response, reply.Head.T);
                Assert.True(JsonConvert.DeserializeObject<ResAccIsBusy>(Encoding.UTF8.GetString(reply.Data)).Busy);
            }
        }

        // A package larger than one read of the pipe returns (here 1 MB) arrives whole.
        [Fact]
        public void LargePackage_CrossesANamedPipeWhole()
        {
            var name = "prilarix-ipc-test-" + Guid.NewGuid().ToString("N");
            using (var server = new NamedPipeServerStream(name, PipeDirection.InOut, 1))
            using (var client = new NamedPipeClientStream(".", name, PipeDirection.InOut))
            {
                var accept = Task.Run(() => server.WaitForConnection());
                client.Connect(5000);
                Assert.True(accept.Wait(5000));
                var data = new byte[1 << 20];
                for (int i = 0; i < data.Length; i++) data[i] = (byte)(i % 251);
                var ask = new IpcMsgPackage { Data = data };
                ask.Head.Rid = 9;
                ask.Head.T = EIpcMsgType.Request;
                var writer = Task.Run(() => PipeMessenger.WritePackage(client, ask));

                var got = PipeMessenger.ReadPackage(server);

                Assert.NotNull(got);
                Assert.Equal(9, got.Head.Rid);
                Assert.Equal(data, got.Data);
                Assert.True(writer.Wait(5000));
            }
        }

        // A missing package, or a body that is not the message's JSON, is refused before any
        // handler runs.
        [Fact]
        public void RecvEvent_RefusesMissingOrUnreadableMessages()
        {
            var recv = new IpcRecv();
            var called = false;
            recv.AccountEvents.DeleteAcc = (h, r) => called = true;
            Assert.Equal(107, recv.RecvEvent(null).Code);
            var bad = new IpcMsgPackage { Data = Encoding.UTF8.GetBytes("not json") };
            bad.Head.RT = Prilarix.IPC.Client.Model.MapQuery.PluginAccDeleteAcc();
            Assert.Equal(106, recv.RecvEvent(bad).Code);
            Assert.False(called);
        }

        // The logging set-up as the logging parts use it: MyLogBase.GetILog takes its level from the
        // program's settings (UserSetting.Level), else MyLogSetting.Level (INFO), and writes to
        // Logs/<name>/ beside the program; an error line is written, a debug line is not.
        [Fact]
        public void MyLogBase_WritesErrorLinesAtTheDefaultLevel()
        {
            var name = "IpcTestLog" + Guid.NewGuid().ToString("N");
            var log = Prilarix.Common.MyLogBase.GetILog(name, "");
            log.Error("error line");
            log.Debug("debug line");
            log.Logger.Repository.Shutdown();
            var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", name);
            var text = string.Concat(Array.ConvertAll(Directory.GetFiles(dir), File.ReadAllText));
            Assert.Contains("error line", text);
            Assert.DoesNotContain("debug line", text);
        }
    }
}
