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
        // A client sends ReqAccIsBusy over a named pipe in 034's framing; the server reads it, lets
        // IpcRecv dispatch it to the registered handler and writes the answer back on the same pipe.
        [Fact]
        public void AccIsBusy_RequestOverNamedPipe_IsAnsweredByTheRegisteredHandler()
        {
            var name = "prilarix-test-" + Guid.NewGuid().ToString("N");
            var recv = new IpcRecv();
            recv.AccountEvents.AccIsBusy = (head, req) => new IpcResult<ResAccIsBusy>
            {
                Status = EIpcStatus.Success,
                Body = new ResAccIsBusy { Busy = req.AccID == 42 && head.Pid == 7 }
            };

            using (var server = new NamedPipeServerStream(name, PipeDirection.InOut, 1))
            using (var client = new NamedPipeClientStream(".", name, PipeDirection.InOut))
            {
                var accept = Task.Run(() => server.WaitForConnection());
                client.Connect(5000);
                accept.Wait(5000);

                var serverSide = Task.Run(() =>
                {
                    var request = PipeMessenger.ReadPackage(server);
                    var response = recv.RecvEvent(request);
                    var answer = new IpcMsgPackage { Data = response.Body };
                    answer.Head.Rid = request.Head.Rid;
                    answer.Head.RT = request.Head.RT;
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
                ask.Head.RT = nameof(ReqAccIsBusy);
                PipeMessenger.WritePackage(client, ask);

                var reply = PipeMessenger.ReadPackage(client);
                Assert.True(serverSide.Wait(5000));
                Assert.NotNull(reply);
                Assert.Equal(5, reply.Head.Rid);
                Assert.Equal(EIpcMsgType.Response, reply.Head.T);
                Assert.True(JsonConvert.DeserializeObject<ResAccIsBusy>(Encoding.UTF8.GetString(reply.Data)).Busy);
            }
        }

        // A request whose body is not the message's JSON is refused before any handler runs.
        [Fact]
        public void RecvEvent_RefusesMissingOrUnreadableMessages()
        {
            var recv = new IpcRecv();
            var called = false;
            recv.AccountEvents.DeleteAcc = (h, r) => called = true;
            Assert.Equal(107, recv.RecvEvent(null).Code);
            var bad = new IpcMsgPackage { Data = Encoding.UTF8.GetBytes("not json") };
            bad.Head.RT = nameof(ReqDeleteAcc);
            Assert.Equal(106, recv.RecvEvent(bad).Code);
            Assert.False(called);
        }

        // The project's log helper (MyLogBase, as the logging parts call it) writes a line to the
        // rolling file under Logs/<name>/ beside the program.
        [Fact]
        public void MyLogBase_WritesALogLineToItsFile()
        {
            var name = "IpcTestLog" + Guid.NewGuid().ToString("N");
            var log = Prilarix.Common.MyLogBase.GetILog("INFO", name, "");
            log.Info("hello from the test");
            log.Logger.Repository.Shutdown();
            var dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", name);
            var text = string.Concat(Array.ConvertAll(Directory.GetFiles(dir), File.ReadAllText));
            Assert.Contains("hello from the test", text);
        }
    }
}
