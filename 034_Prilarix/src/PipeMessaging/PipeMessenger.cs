/*
 * Frames text and message packages on a PipeStream as length-prefixed records, with every length
 * written as a four-byte big-endian integer. Text goes out as a length followed by UTF-8 bytes. A
 * package goes out as the head length, the protobuf-serialized head, then a data length with
 * either the data itself or, for the Memory protocol, the UTF-8 name of a shared-memory buffer
 * holding it, and finally a -1 marker. Each sender builds the whole record in a list, then writes,
 * flushes and waits for drain, in that order. The readers mirror this layout and return null,
 * after logging, when the pipe is unusable or a field comes up short.
 */
using System;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using Prilarix.IPC;
using Prilarix.IPC.Enums;
using Prilarix.IPC.Model;

namespace PipeMessaging
{
	internal class PipeMessenger
	{
		/// <summary>
		/// Sends one text record made of a four-byte big-endian byte count and then the UTF-8
		/// bytes. For example, "héllo" gets the prefix 00 00 00 06 because é takes two bytes. Null
		/// or empty text sends nothing, so this method never produces a zero-length text record. A
		/// null or disconnected pipe is only logged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SendText(PipeStream pipe, string text)
		{
			try
			{
				bool connected = pipe != null && pipe.IsConnected;
				if (connected)
				{
					bool empty = string.IsNullOrEmpty(text);
					if (empty)
					{
						return;
					}
					byte[] payload = Encoding.UTF8.GetBytes(text);
					List<byte> buffer = new List<byte>();
					// The prefix counts encoded bytes, not characters, which is what ReadText
					// needs to size its body buffer.
					buffer.AddRange(PipeMessenger.ToNetworkBytes(payload.Length));
					buffer.AddRange(payload);
					PipeMessenger.WriteBytes(pipe, buffer.ToArray());
					// Flush pushes the buffered bytes into the pipe, and WaitForDrain then blocks
					// until the other end has read them; failures in either helper are swallowed
					// there.
					PipeMessenger.FlushPipe(pipe);
					PipeMessenger.WaitForDrain(pipe);
				}
				else
				{
					Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(1954));
				}
			}
			catch (Exception exception)
			{
				Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2000), exception);
			}
		}

		/// <summary>
		/// Reads one record written by SendText. The header comes from a single Read and must yield
		/// exactly four bytes. The body is then filled by ReadExact, which keeps reading across
		/// partial reads. Any short read, disconnected pipe or exception is logged and gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string ReadText(PipeStream pipe)
		{
			string result;
			try
			{
				bool connected = pipe != null && pipe.IsConnected;
				if (connected)
				{
					int read = 0;
					int headerSize = 4;
					int length = -1;
					byte[] payload = null;
					byte[] header = new byte[headerSize];
					read = pipe.Read(header, 0, headerSize);
					bool headerFailed = read == 0 || read != headerSize;
					if (headerFailed)
					{
						Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2064));
						result = null;
					}
					else
					{
						// Decoding reverses ToNetworkBytes, so header bytes 00 00 01 00 give 256,
						// the number of body bytes to collect.
						length = PipeMessenger.FromNetworkBytes(header);
						byte[] body = new byte[length];
						read = PipeMessenger.ReadExact(pipe, body, length);
						// ReadExact falls short only when Read returned 0, so this catches a
						// writer that went away mid-record. A decoded length of 0 also lands here,
						// because read is then 0.
						bool bodyFailed = read == 0 || read != length;
						if (bodyFailed)
						{
							Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2120));
							result = null;
						}
						else
						{
							payload = body;
							result = Encoding.UTF8.GetString(payload);
						}
					}
				}
				else
				{
					Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2172));
					result = null;
				}
			}
			catch (Exception exception)
			{
				Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2212), exception);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Sends a package whose head has protocol value 0 with the data inline. A null package, a
		/// null head or any other protocol value sends nothing and logs nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WritePackage(PipeStream pipe, IpcMsgPackage package)
		{
			try
			{
				bool connected = pipe != null && pipe.IsConnected;
				if (connected)
				{
					bool noPackage = package == null;
					if (!noPackage)
					{
						bool notPipeProtocol = package.Head == null || package.Head.P != 0;
						if (!notPipeProtocol)
						{
							List<byte> buffer = new List<byte>();
							// The head is prefixed with its serialized byte length so the reader
							// can allocate the exact buffer before deserializing.
							byte[] head = Serialization.ProtoSerializer.Serialize<IpcMsgHead>(package.Head);
							buffer.AddRange(PipeMessenger.ToNetworkBytes(head.Length));
							buffer.AddRange(head);
							// Null or empty data is sent as a zero length with no bytes, which
							// makes ReadPackage skip its data step.
							bool noData = package.Data == null || package.Data.Length == 0;
							if (noData)
							{
								buffer.AddRange(PipeMessenger.ToNetworkBytes(0));
							}
							else
							{
								buffer.AddRange(PipeMessenger.ToNetworkBytes(package.Data.Length));
								buffer.AddRange(package.Data);
							}
							// A head of 10 bytes with 3 data bytes yields 4+10+4+3+4 = 25 bytes in
							// total, ending with this -1 marker.
							buffer.AddRange(PipeMessenger.ToNetworkBytes(-1));
							PipeMessenger.WriteBytes(pipe, buffer.ToArray());
							PipeMessenger.FlushPipe(pipe);
							PipeMessenger.WaitForDrain(pipe);
						}
					}
				}
				else
				{
					Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2252));
				}
			}
			catch (Exception exception)
			{
				Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2290), exception);
			}
		}

		/// <summary>
		/// Uses the same record layout as WritePackage, but only for heads with the Memory
		/// protocol. The data bytes are placed in a named shared-memory buffer, and the pipe
		/// carries the name in the slot where the data would go. Empty data takes the plain path
		/// with a zero length and no shared buffer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteSharedMemoryPackage(PipeStream pipe, IpcMsgPackage package)
		{
			try
			{
				bool connected = pipe != null && pipe.IsConnected;
				if (connected)
				{
					bool noPackage = package == null;
					if (!noPackage)
					{
						bool notMemoryProtocol = package.Head == null || package.Head.P != EPipeProtocol.Memory;
						if (!notMemoryProtocol)
						{
							List<byte> buffer = new List<byte>();
							byte[] head = Serialization.ProtoSerializer.Serialize<IpcMsgHead>(package.Head);
							buffer.AddRange(PipeMessenger.ToNetworkBytes(head.Length));
							buffer.AddRange(head);
							bool noData = package.Data == null || package.Data.Length == 0;
							if (noData)
							{
								buffer.AddRange(PipeMessenger.ToNetworkBytes(0));
								buffer.AddRange(PipeMessenger.ToNetworkBytes(-1));
								PipeMessenger.WriteBytes(pipe, buffer.ToArray());
								PipeMessenger.FlushPipe(pipe);
								PipeMessenger.WaitForDrain(pipe);
							}
							else
							{
								// A new id from the generator names the buffer for this package,
								// and the reader opens it by that name.
								string memoryName = Identifiers.GuidGenerator.NewStringId();
								SharedMemoryHelper.WriteBuffer(memoryName, package.Data, -1);
								byte[] nameBytes = Encoding.UTF8.GetBytes(memoryName);
								// Here the length prefix is the name's byte count, not the data
								// size, and ReadPackage reads it that way under the Memory
								// protocol.
								buffer.AddRange(PipeMessenger.ToNetworkBytes(nameBytes.Length));
								buffer.AddRange(nameBytes);
								buffer.AddRange(PipeMessenger.ToNetworkBytes(-1));
								PipeMessenger.WriteBytes(pipe, buffer.ToArray());
								PipeMessenger.FlushPipe(pipe);
								PipeMessenger.WaitForDrain(pipe);
								// Closing comes only after the write, flush and drain wait, so the
								// buffer is still open while the reader receives the name.
								SharedMemoryHelper.CloseWriteBuffer(memoryName);
							}
						}
					}
				}
				else
				{
					Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2252));
				}
			}
			catch (Exception exception)
			{
				Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2290), exception);
			}
		}

		/// <summary>
		/// Parses one record in the layout the two writers produce: head length, head, data length,
		/// data or shared-memory name, and the trailing marker. A read that returns zero bytes at
		/// any step returns null without logging, which separates a closed peer from a malformed
		/// record. A nonzero short read is logged first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IpcMsgPackage ReadPackage(PipeStream pipe)
		{
			IpcMsgPackage result;
			try
			{
				// The package is filled in place and returned only once the trailer has been
				// consumed.
				IpcMsgPackage package = new IpcMsgPackage();
				bool connected = pipe != null && pipe.IsConnected;
				if (connected)
				{
					int headLength = -1;
					int headSizeLength = 4;
					byte[] headSizeBytes = new byte[headSizeLength];
					int headSizeRead = pipe.Read(headSizeBytes, 0, headSizeLength);
					bool headSizeEmpty = headSizeRead == 0;
					if (headSizeEmpty)
					{
						result = null;
					}
					else
					{
						bool headSizeIncomplete = headSizeRead != headSizeLength;
						if (headSizeIncomplete)
						{
							Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2324));
							result = null;
						}
						else
						{
							headLength = PipeMessenger.FromNetworkBytes(headSizeBytes);
							byte[] headBytes = null;
							byte[] headBuffer = new byte[headLength];
							// The head is taken with one Read call, unlike Pipe data, which goes
							// through ReadExact.
							int headRead = pipe.Read(headBuffer, 0, headLength);
							bool headEmpty = headRead == 0;
							if (headEmpty)
							{
								result = null;
							}
							else
							{
								bool headIncomplete = headRead != headLength;
								if (headIncomplete)
								{
									Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2376));
									result = null;
								}
								else
								{
									headBytes = headBuffer;
									package.Head = Serialization.ProtoSerializer.Deserialize<IpcMsgHead>(headBytes);
									// A head that deserializes to null ends the record with a log
									// entry, because the protocol switch below needs the head.
									bool noHead = package.Head == null;
									if (noHead)
									{
										Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2424));
										result = null;
									}
									else
									{
										int dataLength = -1;
										int dataSizeLength = 4;
										byte[] dataSizeBytes = new byte[dataSizeLength];
										int dataSizeRead = pipe.Read(dataSizeBytes, 0, dataSizeLength);
										bool dataSizeEmpty = dataSizeRead == 0;
										if (dataSizeEmpty)
										{
											result = null;
										}
										else
										{
											bool dataSizeIncomplete = dataSizeRead != dataSizeLength;
											if (dataSizeIncomplete)
											{
												Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2488));
												result = null;
											}
											else
											{
												dataLength = PipeMessenger.FromNetworkBytes(dataSizeBytes);
												byte[] data = null;
												// A zero or negative length skips the data step, so
												// Data is not assigned here for a package written
												// without data.
												bool hasData = dataLength > 0;
												if (hasData)
												{
													// The head's protocol decides what the length
													// counts: data bytes for Pipe, name bytes for
													// Memory. A protocol value matching neither case
													// leaves data null, and that null is assigned to
													// Data.
													switch (package.Head.P)
													{
														case EPipeProtocol.Pipe:
														{
															byte[] dataBuffer = new byte[dataLength];
															int dataRead = PipeMessenger.ReadExact(pipe, dataBuffer, dataLength);
															bool dataEmpty = dataRead == 0;
															if (dataEmpty)
															{
																return null;
															}
															bool dataIncomplete = dataRead != dataLength;
															if (dataIncomplete)
															{
																Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2540));
																return null;
															}
															data = dataBuffer;
															break;
														}
														case EPipeProtocol.Memory:
														{
															byte[] nameBuffer = new byte[dataLength];
															int nameRead = pipe.Read(nameBuffer, 0, dataLength);
															bool nameEmpty = nameRead == 0;
															if (nameEmpty)
															{
																return null;
															}
															bool nameIncomplete = nameRead != dataLength;
															if (nameIncomplete)
															{
																Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2540));
																return null;
															}
															byte[] nameBytes = nameBuffer;
															byte[] memoryData = null;
															// The name is decoded as UTF-8 to match
															// WriteSharedMemoryPackage, and the shared buffer's
															// contents become the package data.
															bool memoryRead = SharedMemoryHelper.ReadBuffer(Encoding.UTF8.GetString(nameBytes), out memoryData, 100);
															if (memoryRead)
															{
																data = memoryData;
															}
															else
															{
																Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2588));
																return null;
															}
															break;
														}
													}
													package.Data = data;
												}
												// The four-byte trailer is consumed so the next call
												// starts at a fresh head length.
												int trailerLength = 4;
												byte[] trailer = new byte[trailerLength];
												pipe.Read(trailer, 0, trailerLength);
												result = package;
											}
										}
									}
								}
							}
						}
					}
				}
				else
				{
					Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2630));
					result = null;
				}
			}
			catch (Exception exception)
			{
				Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2666), exception);
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Loops until count bytes are in buffer or Read returns 0, then returns how many arrived.
		/// Callers compare that total with count to detect a cut-off record. With count 0 the loop
		/// never runs and 0 is returned.
		/// </summary>
		private static int ReadExact(PipeStream pipe, byte[] buffer, int count)
		{
			int total = 0;
			while (total < count)
			{
				int n = pipe.Read(buffer, total, count - total);
				if (n == 0)
				{
					break;
				}
				total += n;
			}
			return total;
		}

		/// <summary>
		/// Writes the whole array in one call. Exceptions are swallowed without logging, so callers
		/// still go on to flush and drain after a failed write.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WriteBytes(PipeStream pipe, byte[] bytes)
		{
			try
			{
				bool connected = pipe != null && pipe.IsConnected;
				if (connected)
				{
					pipe.Write(bytes, 0, bytes.Length);
				}
				else
				{
					Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2698));
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Same guard-and-swallow pattern as WriteBytes, but around Flush.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void FlushPipe(PipeStream pipe)
		{
			try
			{
				bool connected = pipe != null && pipe.IsConnected;
				if (connected)
				{
					pipe.Flush();
				}
				else
				{
					Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2736));
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Blocks until the peer has read everything written to the pipe. Errors are swallowed
		/// silently, as in the other private helpers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void WaitForDrain(PipeStream pipe)
		{
			try
			{
				bool connected = pipe != null && pipe.IsConnected;
				if (connected)
				{
					pipe.WaitForPipeDrain();
				}
				else
				{
					Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2762));
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Converts to network byte order before taking the bytes, so 6 becomes 00 00 00 06 on any
		/// host and -1 becomes FF FF FF FF.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] ToNetworkBytes(int value)
		{
			try
			{
				return BitConverter.GetBytes(IPAddress.HostToNetworkOrder(value));
			}
			catch (Exception exception)
			{
				Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2810), exception);
				return null;
			}
		}

		/// <summary>
		/// Inverse of ToNetworkBytes over the first four bytes of the array. On an exception it
		/// logs and returns -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int FromNetworkBytes(byte[] bytes)
		{
			try
			{
				return IPAddress.NetworkToHostOrder(BitConverter.ToInt32(bytes, 0));
			}
			catch (Exception exception)
			{
				Logging.Log.GetLogger().GetLog().Error(Resources.Messages.GetString(2846), exception);
				return -1;
			}
		}
	}
}
