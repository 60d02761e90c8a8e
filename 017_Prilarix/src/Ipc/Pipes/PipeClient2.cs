/*
 * Wraps a NamedPipeClientStream with a writer thread and a reader thread. Send only queues a
 * message, and the writer thread started in the constructor writes each one using the pipe or
 * memory framing named in its header. Connect2 connects and, with auto-reconnect on, starts a
 * reader that passes each package to OnMessage; when reading stops it retries up to three times or
 * raises OnDisconnected. Close sets the shared Closed flag and wakes the writer with a null item.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Threading;
using Prilarix.Control.IPC;

/// <summary>
/// 命名管道类, 简化命名管道创建客户端与服务端通信
/// </summary>
namespace Ipc.Pipes
{
	class PipeClient2
	{
		string _pipeName;
		internal string PipeName
		{
			get
			{
				return _pipeName;
			}
			set
			{
				_pipeName = value;
			}
		}

		NamedPipeClientStream _clientStream;
		NamedPipeClientStream ClientStream
		{
			get
			{
				return _clientStream;
			}
			set
			{
				_clientStream = value;
			}
		}
		
		bool _closed = false;
		
		bool Closed
		{
			get
			{
				return _closed;
			}
			set
			{
				_closed = value;
			}
		}
		
		
		int _timeOut = -1;
		int TimeOut
		{
			get
			{
				return _timeOut;
			}
			set
			{
				_timeOut  = value;
			}
		}

		/// <summary>
		/// Created only when ThreadRead is set; a null entry is the stop signal for the writer
		/// thread.
		/// </summary>
		BlockingCollection<IpcMsgPackage> _sendQueue = null;
		BlockingCollection<IpcMsgPackage> SendQueue
		{
			get
			{
				return _sendQueue;
			}
			set
			{
				_sendQueue = value;
			}

		}

		bool _autoReConn = false;
		bool AutoReConn
		{
			get
			{
				return _autoReConn;
			}
			set
			{
				_autoReConn = value;
			}
		}
		
		/// <summary>
		/// When false, no queue or writer thread is created and Send refuses every message.
		/// </summary>
		bool _threadRead = false;
		bool ThreadRead
		{
			get
			{
				return _threadRead;
			}
			set
			{
				_threadRead = value;
			}
		}
		

		bool _retryConn = false;
		bool RetryConn
		{
			get
			{
				return _retryConn;
			}
			set
			{
				_retryConn = value;
			}
		}

		internal Action<PipeClient2, IpcMsgPackage> OnMessage = null;
		internal Action<PipeClient2> OnDisconnected = null;

		/// <summary>
		/// 建立命名管道
		/// </summary>
		/// <param Name="pPipeClientStream"></param>
		/// <param Name="pipeName"></param>
		/// <param _Name="bAutoReConn"></param>
		/// <param _Name="bThreadRead"></param>
		/// <param _Name="bRetryConn"></param>
		internal PipeClient2(NamedPipeClientStream pPipeClientStream, string pipeName, bool bAutoReConn = true, bool bThreadRead = true, bool bRetryConn = false)
		{
			ClientStream = pPipeClientStream;
			PipeName = pipeName;
			AutoReConn = bAutoReConn;
			ThreadRead = bThreadRead;
			RetryConn = bRetryConn;
			if (ThreadRead)
			{
				SendQueue = new BlockingCollection<IpcMsgPackage>();
				Thread _thread = new Thread(DealtReadMsgWork);
				// Background thread, so it does not keep the process alive.
				_thread.IsBackground = true;
				_thread.Start();
			}
		}

		/// <summary>
		/// 连接命名管道服务端
		/// </summary>
		/// <param Name="timeOut"></param>
		/// <returns></returns>
		internal bool Connect2(int timeOut= -1)
		{
			try
			{
				if (ClientStream == null)
				{
					Logging.LogRegistry.SecondaryLog.Error("Pipe is null");

					return false;
				}

				// An already connected stream returns true without starting another reader thread.
				if (ClientStream.IsConnected) return true;

				try
				{
					TimeOut = timeOut;
					ClientStream.Connect(timeOut);
				}
				catch(Exception ex)
				{
					Logging.LogRegistry.SecondaryLog.Error("Connect fail ", ex);

					return false;
				}

				// The reader thread is started only here and in LinkPipeWork, after a successful
				// connect; with AutoReConn off nothing reads from the pipe.
				if (ClientStream.IsConnected && AutoReConn)
				{
					Thread _thread = new Thread(ReconnectPipeWork);
					_thread.IsBackground = true;
					_thread.Start();
				}

				return true;
			}
			catch (Exception ex)
			{
				Logging.LogRegistry.SecondaryLog.Error("", ex);

				return false;
			}
		}

		/// <summary>
		/// 写命令到管道
		/// </summary>
		/// <param Name="msg"></param>
		/// <returns></returns>
		internal bool Send(IpcMsgPackage msg)
		{
			try
			{
				if (!ThreadRead)
				{
					Logging.LogRegistry.SecondaryLog.Error("是写");
					return false;
				}
				if (ClientStream == null || !ClientStream.IsConnected)
				{
					Logging.LogRegistry.SecondaryLog.Error("连接消息写入流程无连接数据");
					return false;
				}

				if (msg == null || msg.Head == null)
				{
					Logging.LogRegistry.SecondaryLog.Error("待发送的消息为空");
					return false;
				}

				// Success means the message was queued, not written; write errors are logged later
				// by the writer thread.
				if (SendQueue != null)
				{
					SendQueue.Add(msg);
				}
				return true;

			}
			catch(Exception ex)
			{
				Logging.LogRegistry.SecondaryLog.Error("写命令", ex);
				return false;
			}
		}

		#region 消息收发处理

		/// <summary>
		///  关闭管道写
		/// </summary>
		internal void Close()
		{
			try
			{
				Closed = true;
				if (SendQueue != null)
				{
					// Adding null unblocks Take in the writer so it exits even when the queue is
					// empty.
					SendQueue.Add(null);
				}

				Native.PipeFactory.CloseStream(ClientStream);
			}
			catch (Exception ex)
			{
				Logging.LogRegistry.SecondaryLog.Error("关闭管道", ex);
			}
		}

		/// <summary>
		/// 管道是否连接
		/// </summary>
		/// <returns></returns>
		internal bool IsConnected()
		{
			try
			{
				if (Closed) return false;
				if (ClientStream == null || !ClientStream.IsConnected) return false;

				return true;
			}
			catch(Exception ex)
			{
				Logging.LogRegistry.SecondaryLog.Error("", ex);
				return false;
			}
		}

		private void DealtReadMsgWork()
		{
			while (!Closed)
			{
				try
				{
					IpcMsgPackage _WMsg = SendQueue.Take();
					if (_WMsg == null) break;

					// Messages taken while disconnected are dropped rather than requeued.
					if (ClientStream == null || !ClientStream.IsConnected) continue;

					// Head.P selects the framing; a message with a protocol other than Pipe or
					// Memory is taken from the queue and not written.
					switch (_WMsg.Head.P)
					{
						case EPipeProtocol.Pipe:
							PipeTransport.PipeHelper.WritePackage(ClientStream, _WMsg);
							break;
						case EPipeProtocol.Memory:
							PipeTransport.PipeHelper.WriteMemoryPackage(ClientStream, _WMsg);
							break;
					}
				}
				catch(Exception ex)
				{
					Logging.LogRegistry.SecondaryLog.Error("", ex);
				}
			}
		}

		/// <summary>
		/// 断线重连线程
		/// </summary>
		private void ReconnectPipeWork()
		{
			try
			{
				if (!AutoReConn) return;

				// Reads until the stream disconnects or Close is called; a null package is skipped
				// after a 1 ms sleep and reading polls again.
				while (ClientStream != null && ClientStream.IsConnected)
				{
					IpcMsgPackage _RecvMsg = null;
					try
					{
						if (Closed) break;

						_RecvMsg = PipeTransport.PipeHelper.ReadPackage(ClientStream);
						if (_RecvMsg == null)
						{
							Thread.Sleep(1);
							continue;
						}
						// Each handler call runs on the thread pool, so handlers for successive
						// messages may run concurrently and out of order.
						if(OnMessage != null) ThreadPool.QueueUserWorkItem((o) =>
						{
							OnMessage(this, _RecvMsg);
						});

					}
					catch (Exception ex)
					{
						Logging.LogRegistry.SecondaryLog.Error("管道连接", ex);
					}	
				}

				// Retries only if RetryConn is set and Close was not called; the pause follows
				// every failed attempt, so three failures spend at least 6 s sleeping, plus
				// connect timeouts, before OnDisconnected fires.
				if (RetryConn && ClientStream != null && !Closed)
				{
					bool _LinkFlag = false;
					for (int i = 0; i < 3; i++)
					{
						if (Closed) break;
						
						_LinkFlag = LinkPipeWork();

						if (_LinkFlag) break;

						Thread.Sleep(2000);
					}

					if (!_LinkFlag) OnDisconnected?.Invoke(this);
				}
				else
				{
					OnDisconnected?.Invoke(this);
				}

			}
			catch(Exception ex)
			{
				Logging.LogRegistry.SecondaryLog.Error("管道连接", ex);
			}
		}

		private bool LinkPipeWork()
		{
			try
			{
				try
				{
					if (Closed) return false;
					// Reuses the same stream and the timeout Connect2 saved, -1 meaning wait
					// indefinitely.
					ClientStream.Connect(TimeOut);
				}
				catch (Exception ex)
				{
					Logging.LogRegistry.SecondaryLog.Error("Connect fail ", ex);
					return false;
				}

				// A successful reconnect starts a fresh reader thread, which takes over from the
				// one that called this method once that one returns.
				if (ClientStream.IsConnected && AutoReConn)
				{
					Thread _thread = new Thread(ReconnectPipeWork);
					_thread.IsBackground = true;
					_thread.Start();
				}

				return true;

			}
			catch(Exception ex)
			{
				Logging.LogRegistry.SecondaryLog.Error("管道连接", ex);
				return false;
			}
		}

		#endregion
	}
}
