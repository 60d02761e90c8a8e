using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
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

        // The IPC library's log helper (Logging.Log, as BaseRequest and the pipes call it) writes an
        // error line to its rolling file under the program's folder.
        [Fact]
        public void IpcLog_WritesAnErrorLineToItsFile()
        {
            var marker = "ipc-log-test " + Guid.NewGuid().ToString("N");
            var log = Logging.Log.GetLogger().GetLog();
            log.Error(marker);
            log.Logger.Repository.Shutdown();
            var files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*", SearchOption.AllDirectories);
            Assert.Contains(files, f => f.Contains("logs") && File.ReadAllText(f).Contains(marker));
        }
    }
}
