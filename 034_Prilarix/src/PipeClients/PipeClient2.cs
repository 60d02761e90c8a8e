/*
 * Wraps a named-pipe client stream with a background sender and an optional background receiver
 * for IpcMsgPackage messages. The constructor starts the send thread when sending is enabled, and
 * Enqueue places packages on a blocking queue. That thread drains the queue and writes each
 * package in the protocol its head names. Connect2 opens the pipe and, when receiving is enabled,
 * starts a receive thread that reads packages and hands each to MessageReceived on the thread
 * pool. When the pipe drops, the receive thread either retries the connection or raises
 * ReconnectFailed, and Close marks the client closed and stops the sender with a null package.
 */
using Logging;
using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Threading;
using PipeUtilities;
using Prilarix.IPC.Model;
using PipeMessaging;
using Resources;
using Prilarix.IPC.Enums;

namespace PipeClients
{
    internal class PipeClient2
    {
        internal string PipeName;


        private bool AutoReconnect { get; set; }
        private NamedPipeClientStream Pipe { get; set; }
        private bool IsClosed { get; set; }
        private int ConnectTimeout { get; set; }
        private BlockingCollection<IpcMsgPackage> SendQueue { get; set; }
        private bool CanReceive { get; set; }
        private bool CanSend { get; set; }


        /// <summary>
        /// Called on a thread-pool thread for each received package, so handlers may run
        /// concurrently and not in arrival order.
        /// </summary>
        internal Action<PipeClient2, IpcMsgPackage> MessageReceived;
        /// <summary>
        /// Raised by the receive thread whenever its loop ends without a restored connection, which
        /// also happens after Close.
        /// </summary>
        internal Action<PipeClient2> ReconnectFailed;



        /// <summary>
        /// The flags map in order to receiving, sending and automatic reconnection. The send thread
        /// starts here, before any connection exists, and only when sending is enabled.
        /// </summary>
        internal PipeClient2(NamedPipeClientStream o, string s, bool @as = true, bool by = true, bool @do = false)
        {
            Pipe = o;
            PipeName = s;
            CanReceive = @as;
            CanSend = by;
            AutoReconnect = @do;

            if (CanSend)
            {
                SendQueue = new BlockingCollection<IpcMsgPackage>();
                Thread _thread = new Thread(SendLoop) { IsBackground = true };
                _thread.Start();
            }
        }


        /// <summary>
        /// The timeout in milliseconds is kept for later reconnects, and the default -1 waits
        /// without limit. An already connected pipe returns true without starting a second receive
        /// thread.
        /// </summary>
        internal bool Connect2(int o = -1)
        {
            try
            {
                if (Pipe == null)
                {
                    Log.GetLogger().GetLog().Error(Messages.GetString(1466));
                    return false;
                }
                if (Pipe.IsConnected)
                {
                    return true;
                }
                try
                {
                    ConnectTimeout = o;
                    Pipe.Connect(o);
                }
                catch (Exception _e)
                {
                    Log.GetLogger().GetLog().Error(Messages.GetString(1518), _e);
                    return false;
                }
                if (Pipe.IsConnected)
                {
                    if (CanReceive)
                    {
                        Thread _thread = new Thread(ReceiveLoop) { IsBackground = true };
                        _thread.Start();
                    }
                }
                return true;
            }
            catch (Exception _ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(1556), _ex);
                return false;
            }
        }

        /// <summary>
        /// Accepts a package only while sending is enabled, the pipe is connected and the package
        /// has a head, since the send loop reads the head's protocol without a null check.
        /// Otherwise it returns false.
        /// </summary>
        internal bool Enqueue(IpcMsgPackage o)
        {
            try
            {
                if (CanSend == false)
                {
                    Log.GetLogger().GetLog().Error(Messages.GetString(1568));
                    return false;
                }
                if (Pipe == null || Pipe.IsConnected == false)
                {
                    Log.GetLogger().GetLog().Error(Messages.GetString(1270));
                    return false;
                }
                if (o == null || o.Head == null)
                {
                    Log.GetLogger().GetLog().Error(Messages.GetString(1608));
                    return false;
                }
                if (SendQueue != null)
                {
                    SendQueue.Add(o);
                }

                return true;
            }
            catch (Exception _e)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(168), _e);
                return false;
            }
        }

        /// <summary>
        /// Setting IsClosed first makes the receive loop and reconnect attempts stop, and the null
        /// item wakes the send thread blocked in Take so it can exit.
        /// </summary>
        internal void Close()
        {
            try
            {
                IsClosed = true;
                if (SendQueue != null)
                {
                    SendQueue.Add(null);
                }
                PipeFactory.ClosePipe(Pipe);
            }
            catch (Exception _e)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(76), _e);
            }
        }

        /// <summary>
        /// A closed client counts as unusable even if the stream still reports a connection.
        /// </summary>
        internal bool IsUsable()
        {
            try
            {
                if (IsClosed)
                {
                    return false;
                }
                if (Pipe == null || Pipe.IsConnected == false)
                {
                    return false;
                }
                return true;
            }
            catch (Exception _e)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(90), _e);
                return false;
            }
        }



        private void SendLoop()
        {
            while (IsClosed == false)
            {
                try
                {
                    // Take blocks until an item arrives, and the null item queued by Close ends
                    // the loop.
                    IpcMsgPackage _SendMsg = SendQueue.Take();
                    if (_SendMsg == null)
                    {
                        break;
                    }
                    // A package taken while the pipe is disconnected is dropped, not requeued.
                    if (Pipe == null || Pipe.IsConnected == false)
                    {
                        continue;
                    }

                    // Heads naming neither protocol are not written.
                    switch (_SendMsg.Head.P)
                    {
                        case EPipeProtocol.Pipe:
                            PipeMessenger.WritePackage(Pipe, _SendMsg);
                            break;
                        case EPipeProtocol.Memory:
                            PipeMessenger.WriteSharedMemoryPackage(Pipe, _SendMsg);
                            break;
                    }
                }
                catch (Exception _e)
                {
                    Log.GetLogger().GetLog().Error(Messages.GetString(1652), _e);
                }
            }
        }

        private void ReceiveLoop()
        {
            try
            {
                if (CanReceive == false)
                {
                    return;
                }
                // The loop ends when the stream reports disconnection or after Close. An exception
                // from one read is logged and the loop tries again.
                while (Pipe != null && Pipe.IsConnected)
                {
                    try
                    {
                        if (IsClosed)
                        {
                            break;
                        }
                        IpcMsgPackage _RecvMsg = PipeMessenger.ReadPackage(Pipe);
                        // A null read is retried after a 1 ms pause.
                        if (_RecvMsg == null)
                        {
                            Thread.Sleep(1);
                            continue;
                        }

                        if (MessageReceived != null)
                        {
                            ThreadPool.QueueUserWorkItem(x =>
                            {
                                MessageReceived(this, _RecvMsg);
                            });
                        }
                    }
                    catch (Exception _e)
                    {
                        Log.GetLogger().GetLog().Error(Messages.GetString(1684), _e);
                    }
                }

                // Makes up to three reconnect attempts, 2000 ms apart. Three failures mean three
                // pauses, about 6 seconds plus connect time, before ReconnectFailed fires.
                if (AutoReconnect && Pipe != null && IsClosed == false)
                {
                    bool _flag = false;
                    for (int _i = 0; _i < 3; _i++)
                    {
                        if (IsClosed)
                        {
                            break;
                        }
                        // On success, Reconnect starts a fresh receive thread and this thread then
                        // finishes.
                        _flag = Reconnect();
                        if (_flag)
                        {
                            break;
                        }
                        Thread.Sleep(2000);
                    }
                    if (_flag == false)
                    {
                        ReconnectFailed?.Invoke(this);
                    }
                }
                else
                {
                    ReconnectFailed?.Invoke(this);
                }
            }
            catch (Exception _e)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(1684), _e);
            }
        }

        /// <summary>
        /// Reuses the timeout given to Connect2 and, once connected, starts a new ReceiveLoop
        /// thread if receiving is enabled. A failed connect or a closed client returns false.
        /// </summary>
        private bool Reconnect()
        {
            try
            {
                try
                {
                    if (IsClosed)
                    {
                        return false;
                    }
                    Pipe.Connect(ConnectTimeout);
                }
                catch(Exception _e)
                {
                    Log.GetLogger().GetLog().Error(Messages.GetString(1714), _e);
                    return false;
                }
                if (Pipe.IsConnected)
                {
                    if (CanReceive)
                    {
                        Thread _thread = new Thread(ReceiveLoop) { IsBackground = true };
                        _thread.Start();
                    }
                }
                return true;
            }
            catch (Exception _ex)
            {
                Log.GetLogger().GetLog().Error(Messages.GetString(1754), _ex);
                return false;
            }
        }
    }
}
