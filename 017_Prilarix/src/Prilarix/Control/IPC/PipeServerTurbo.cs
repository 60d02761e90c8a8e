/*
 * Runs a named-pipe server that hands each client its own sub-pipe name and then talks to it over
 * two dedicated channels. A background listener thread accepts a connection on the shared pipe,
 * writes a unique sub-name, disconnects, and queues _CreateConnPipe on the thread pool. That
 * method builds a send channel and a receive channel for the sub-name and stores the pair in
 * _ServerPipeDict under that name. SendMsg, Broadcast and Close look pairs up there, while the
 * channel callbacks raise ReceiveMsgEvent and remove pairs on disconnect. Start must come before
 * sending, and Stop unblocks and ends the listener.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.IO.Pipes;
using System.Threading;

namespace Prilarix.Control.IPC
{
    public class PipeServerTurbo
        : IPipeServer
    {
        private string _ServerPipeName;
        private NamedPipeServerStream _ServerPipe;
        private bool _IsExit;
        private bool _IsConnect;
        /// <summary>
        /// Keyed by the sub-pipe name from MakeUniqueName; both channels of a pair carry that same
        /// name, so either one can locate or remove the pair.
        /// </summary>
        private ConcurrentDictionary<string, PipeChannels.PipeChannelPair> _ServerPipeDict;
        /// <summary>
        /// Set by the listener thread when its loop ends; Stop reads it to decide whether it must
        /// wake or abort that thread.
        /// </summary>
        private bool _IsConListenFinish;
        /// <summary>
        /// Reset when the listener starts and set in its finally block, so Stop can wait up to 2
        /// seconds for the thread to wind down.
        /// </summary>
        private ManualResetEventSlim _WaitEvent;
        private Thread _ConListenThread;
        public event Action<string, IpcMsgPackage> ReceiveMsgEvent;
        public event Action<string> DisconnectEvent;
        public event Action<string> ConnectedEvent;
        
        public PipeServerTurbo(string aServerPipeName)
        {
            _WaitEvent = new ManualResetEventSlim(false);
            _ServerPipeName = aServerPipeName;
            _ServerPipeDict = new ConcurrentDictionary<string, PipeChannels.PipeChannelPair>();
        }

        /// <summary>
        /// Reports whether Start succeeded and Stop has not since run, not whether any client is
        /// connected.
        /// </summary>
        public bool IsStarted()
        {
            return _IsConnect;
        }
        public bool Start()
        {
            try
            {
                if (string.IsNullOrEmpty(_ServerPipeName))
                {
                    Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262078)); return false;
                }
                // A server that is already running is stopped first, so a second Start replaces
                // the listener rather than running two at once.
                if (_IsConnect)
                {
                    if (!Stop()) { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262110)); return false; }
                }
                _ServerPipe = Native.PipeFactory.CreateServerStream(_ServerPipeName);
                if (_ServerPipe == null) { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262148)); return false; }

                // Both flags are set before the thread starts, so the listener loop sees _IsExit
                // as false on its first check.
                _IsExit = false; _IsConnect = true;
                _ConListenThread = new Thread(_WaitLinkThreadFun);
                _ConListenThread.IsBackground = true;
                _ConListenThread.Start();
                return true;
            }
            catch (Exception e)
            {
                Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259974), e);
                return false;
            }
        }

        /// <summary>
        /// Returns false only when the wake-up connection throws or an outer exception occurs;
        /// otherwise the server is marked not started.
        /// </summary>
        public bool Stop()
        {
            try
            {
                // Set first so the listener and any queued _CreateConnPipe calls see the exit
                // request before the pipes are torn down.
                _IsExit = true;
                if (_ServerPipeDict != null && _ServerPipeDict.Count > 0)
                {
                    // The values are copied with ToList before closing, because closing can fire
                    // _OnPipeDisconnected, which removes entries from the same dictionary.
                    foreach (var aPipe in _ServerPipeDict.Values.ToList())
                    { aPipe.Close(); }
                    _ServerPipeDict.Clear();
                }
                if (!_IsConListenFinish)
                {
                    NamedPipeClientStream aPipe = Native.PipeFactory.CreateClientStream(_ServerPipeName, Strings.StringTable.GetText(30510));
                    if (aPipe == null)
                    { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262180)); }
                    else
                    {
                        // The listener sits blocked in WaitForConnection, so a throwaway client
                        // connects to release it. The thread then sees _IsExit, breaks, closes
                        // _ServerPipe in finally and signals _WaitEvent, which ends this wait
                        // early.
                        try { aPipe.Connect(2000); _WaitEvent.Wait(2000); Native.PipeFactory.CloseStream(aPipe); }
                        catch (Exception e) { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262214), e); return false; }
                    }
                }
                // Checked again after the wake-up attempt; if the listener still has not finished,
                // it is aborted and its pipe is closed here instead.
                if (!_IsConListenFinish)
                {
                    if (_ConListenThread != null) { try { _ConListenThread.Abort(); } catch { } }
                    Native.PipeFactory.CloseStream(_ServerPipe);
                }
                _IsConnect = false;
                return true;
            }
            catch (Exception e)
            {
                Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259988), e);
                return false;
            }
        }

        public bool SendMsg(string aConnPipeName, IpcMsgPackage aMsg)
        {
            try
            {
                //step1: check arg
                PipeChannels.PipeChannelPair aPipe;
                // An unknown name fails instead of throwing, so callers get false for clients that
                // have already disconnected.
                if (!_ServerPipeDict.TryGetValue(aConnPipeName, out aPipe))
                { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262250)); return false; }
                if (aPipe.Primary == null || !aPipe.Primary.IsAlive())
                { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262280)); return false; }
                if (aMsg == null || aMsg.Head == null)
                { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(260810)); return false; }
                //step2: send msg
                return aPipe.Primary.Send(aMsg);
            }
            catch (Exception e)
            {
                Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259388), e);
                return false;
            }
        }

        public bool Broadcast(IpcMsgPackage aMsg)
        {
            try
            {
                // Returns false when nobody is connected. With at least one connection it returns
                // true even if a single Send fails or is skipped.
                if (_ServerPipeDict == null || _ServerPipeDict.Count == 0) return false;
                if (aMsg == null || aMsg.Head == null)
                { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262310)); return false; }
                foreach (var aPipe in _ServerPipeDict.Values.ToList())
                {
                    // Dead or missing send channels are skipped silently, so one broken client
                    // does not stop delivery to the rest.
                    if (aPipe.Primary == null || !aPipe.Primary.IsAlive()) continue;
                    aPipe.Primary.Send(aMsg);
                }
                return true;
            }
            catch (Exception e)
            {
                Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(259824), e);
                return false;
            }
        }
        /// <summary>
        /// An unknown name counts as success. The pair is closed here but left in the dictionary;
        /// entries are removed only by _OnPipeDisconnected or by Stop's Clear.
        /// </summary>
        public bool Close(string aConnPipeName)
        {
            try { PipeChannels.PipeChannelPair aPipe; if (!_ServerPipeDict.TryGetValue(aConnPipeName, out aPipe)) { return true; } aPipe.Close(); return true; }
            catch (Exception e) { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(8308), e); return false; }
        }

        private void _WaitLinkThreadFun()
        {
            try
            {
                // Reset at thread start, so Stop treats a running listener as unfinished.
                _IsConListenFinish = false;
                _WaitEvent.Reset();
                while (!_IsExit)
                {
                    if (_ServerPipe == null) { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262358)); break; }
                    // Wait for a client to connect
                    _ServerPipe.WaitForConnection();
                    // After Stop's wake-up client connects, this check exits the loop before a
                    // sub-pipe is handed out for that connection.
                    if (_IsExit) break;
                    string sSubPipeName = Native.PipeFactory.MakeUniqueName(_ServerPipeName);
                    // The shared pipe is disconnected right after the name is written, so it can
                    // accept the next client on the following loop pass.
                    lock (_ServerPipe) { PipeTransport.PipeHelper.WriteString(_ServerPipe, sSubPipeName); _ServerPipe.Disconnect(); }
                    // Channel setup is moved off this thread, so the listener returns to
                    // WaitForConnection without waiting on the new client.
                    System.Threading.ThreadPool.QueueUserWorkItem((o) => _CreateConnPipe(sSubPipeName));
                }
                _IsConListenFinish = true;
                return;
            }
            catch (Exception e)
            {
                Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262404), e);
                return;
            }
            finally
            {
                // This runs on normal exit and on exceptions alike, so Stop's wait on _WaitEvent
                // is always released.
                if (_ServerPipe != null) Native.PipeFactory.CloseStream(_ServerPipe);
                _IsConListenFinish = true;
                _WaitEvent.Set();
            }
        }
        /// <summary>
        /// If either channel fails to build or connect, the method returns early, so no pair is
        /// stored and ConnectedEvent is not raised.
        /// </summary>
        private void _CreateConnPipe(string _SubPipeName)
        {
            try
            {
                // Skips setup for clients that were accepted just before Stop set the exit flag.
                if (_IsExit) return;

                var aPipe = new PipeChannels.PipeChannelPair();
                //服务端=> 客户端
                NamedPipeServerStream SPip = Native.PipeFactory.CreateServerStream(string.Format(Strings.StringTable.GetText(260352), _SubPipeName));
                if (SPip == null) { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262444)); return; }
                Channels.PipeServerChannel SendPipe = new Channels.PipeServerChannel(SPip, _SubPipeName, false, true);
                SendPipe.Disconnected = _OnPipeDisconnected;
                if (!SendPipe.Connect()) { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262488)); return; }
                aPipe.Primary = SendPipe;

                //客户端 => 服务端
                NamedPipeServerStream RPip = Native.PipeFactory.CreateServerStream(string.Format(Strings.StringTable.GetText(260418), _SubPipeName));
                if (RPip == null) { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262542)); return; }
                Channels.PipeServerChannel RecvPipe = new Channels.PipeServerChannel(RPip, _SubPipeName, true, false);
                RecvPipe.Disconnected = _OnPipeDisconnected;
                RecvPipe.MessageReceived = _OnPipeMsgReceived;
                if (!RecvPipe.Connect()) { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262586)); return; }
                aPipe.Secondary = RecvPipe;

                // The pair is stored only after both channels are connected, so SendMsg never
                // finds a half-built pair.
                _ServerPipeDict[_SubPipeName] = aPipe;
                ConnectedEvent?.Invoke(_SubPipeName);
            }
            catch (Exception e) { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262640), e); }
        }
        /// <summary>
        /// Passes the channel's sub-pipe name to subscribers, which is the same key SendMsg takes
        /// for replies; subscriber exceptions are logged here and not passed back to the channel.
        /// </summary>
        private void _OnPipeMsgReceived(Channels.PipeServerChannel aChannel, IpcMsgPackage aMsg) { try { ReceiveMsgEvent?.Invoke(aChannel.PipeName, aMsg); } catch (Exception e) { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262684), e); } }
        /// <summary>
        /// Both channels share one name, so when both report a disconnect, TryRemove succeeds only
        /// for the first. The pair is therefore closed once and DisconnectEvent fires once per
        /// client.
        /// </summary>
        private void _OnPipeDisconnected(Channels.PipeServerChannel aChannel) { try { lock (_ServerPipeDict) { PipeChannels.PipeChannelPair aPipe; if (_ServerPipeDict.TryRemove(aChannel.PipeName, out aPipe)) { aPipe.Close(); DisconnectEvent?.Invoke(aChannel.PipeName); } } } catch (Exception e) { Logging.LogRegistry.SecondaryLog.Error(Strings.StringTable.GetText(262730), e); } }
    }
}
