/*
 * Streams records from a tab-delimited text file with a header row through caller callbacks, and
 * downloads a URL into a local file. CsvFileReader.ReadRecords passes each header to mapHeader so
 * the caller can fill a shared TIndex, then hands each non-empty row, with that same index, to
 * createRecord. FileDownloader.Download sends the request and picks SaveGZip or SaveRaw by mode.
 * Both stream the body to disk in chunks and report the running byte count to the Progress object.
 * Download turns any exception into a Failed state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using QuaveNor.Internal;
using LumenWorks.Framework.IO.Csv;

using VbM9ev8koboCFmboeM4;
namespace QuaveNor.Csv
{
	internal class CsvFileReader
	{
		/// <summary>
		/// Runs lazily as an iterator, so the file is opened only when enumeration starts and
		/// closed when it ends or the enumerator is disposed. One TIndex is built per enumeration
		/// and shared by all header and record callbacks.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IEnumerable<TResult> ReadRecords<TResult, TIndex>(string file, Action<string, int, TIndex> mapHeader, Func<int, string[], TIndex, TResult> createRecord) where TIndex : new()
		{
			int rowNumber = 0;
			string[] headers = null;
			TIndex index = new TIndex();
			// The true argument makes the first line the header row, and fields are split on tab
			// characters.
			using (CsvReader reader = new CsvReader(new StreamReader(file, Encoding.GetEncoding(yy7sH88UA4e2fNAXGY0.aQ9SWLSj0Zr(279596))), true, '\t'))
			{
				headers = reader.GetFieldHeaders();
				if (headers != null)
				{
					for (int i = 0; i < headers.Length; i++)
					{
						mapHeader(headers[i], i, index);
					}
				}
				while (reader.ReadNextRecord())
				{
					// Records with no fields are skipped before rowNumber is incremented, so they
					// take no row number.
					if (reader.FieldCount == 0)
					{
						continue;
					}
					string[] values = new string[reader.FieldCount];
					reader.CopyCurrentRecordTo(values);
					// Pre-increment makes the first row number 1; a null result is dropped but
					// still uses its number, so if row 2 returns null, rows 1 and 3 are yielded.
					TResult record = createRecord(++rowNumber, values, index);
					if (record != null)
					{
						yield return record;
					}
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CsvFileReader()
			: base()
		{
			ModuleInitializer.Initialize();
		}
	}
}
namespace QuaveNor.Net
{
	internal class FileDownloader
	{
		/// <summary>
		/// Returns Completed whenever no exception escapes; in None mode the body is not read,
		/// nothing is written and the progress value is set to 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Prilarix.Common.ProgressState Download(Prilarix.Common.Progress progress, string url, string path, ekK2XqLB4SjgimOhGl.UDv9WXboiQX1MZD9qV mode)
		{
			System.Net.WebRequest webRequest = null;
			try
			{
				System.IO.FileInfo fileInfo = new System.IO.FileInfo(path);
				// The folder is created only when both the target file and its directory are
				// missing; an existing file is later overwritten through FileMode.Create.
				if (!fileInfo.Exists && !System.IO.Directory.Exists(fileInfo.DirectoryName))
				{
					System.IO.Directory.CreateDirectory(fileInfo.DirectoryName);
				}
				webRequest = System.Net.WebRequest.Create(url);
				webRequest.Method = VbM9ev8koboCFmboeM4.yy7sH88UA4e2fNAXGY0.aQ9SWLSj0Zr(130278);
				webRequest.Headers.Set(VbM9ev8koboCFmboeM4.yy7sH88UA4e2fNAXGY0.aQ9SWLSj0Zr(130288), VbM9ev8koboCFmboeM4.yy7sH88UA4e2fNAXGY0.aQ9SWLSj0Zr(130322));
				// When the system proxy is not selected, the configured proxy replaces the
				// request's default one.
				if (!QuaveNor.Config.IsSysProxy)
				{
					webRequest.Proxy = QuaveNor.Config.Proxy;
				}
				int num = 0;
				using (System.Net.HttpWebResponse httpWebResponse = (System.Net.HttpWebResponse)webRequest.GetResponse())
				{
					switch (mode)
					{
					case ekK2XqLB4SjgimOhGl.UDv9WXboiQX1MZD9qV.Auto:
						// Auto decompresses only when the content type contains a fixed marker
						// string; a null content type or no match falls through to the raw copy.
						if (httpWebResponse.ContentType?.Contains(VbM9ev8koboCFmboeM4.yy7sH88UA4e2fNAXGY0.aQ9SWLSj0Zr(130334)) ?? false)
						{
							num = SaveGZip(progress, httpWebResponse, path);
						}
						else
						{
							num = SaveRaw(progress, httpWebResponse, path);
						}
						break;
					case ekK2XqLB4SjgimOhGl.UDv9WXboiQX1MZD9qV.Raw:
						num = SaveRaw(progress, httpWebResponse, path);
						break;
					case ekK2XqLB4SjgimOhGl.UDv9WXboiQX1MZD9qV.GZip:
						num = SaveGZip(progress, httpWebResponse, path);
						break;
					case ekK2XqLB4SjgimOhGl.UDv9WXboiQX1MZD9qV.None:
						break;
					}
				}
				// Reports the final byte total, which on the gzip path counts decompressed bytes.
				progress.SetValue((double)num);
			}
			catch (System.Net.WebException ex)
			{
				// The WebException status goes into the progress text and the log entry carries
				// the URL; the finally block still aborts the request before Failed is returned.
				progress.SetText(VbM9ev8koboCFmboeM4.yy7sH88UA4e2fNAXGY0.aQ9SWLSj0Zr(130374) + ex.Status.ToString() + VbM9ev8koboCFmboeM4.yy7sH88UA4e2fNAXGY0.aQ9SWLSj0Zr(130388));
				opoJL17sSRsurHLbsh.Fhysp51S3fNJKp3OU4.hZhHiqrLGZ.Error((object)(VbM9ev8koboCFmboeM4.yy7sH88UA4e2fNAXGY0.aQ9SWLSj0Zr(130394) + url), (System.Exception)ex);
				return Prilarix.Common.ProgressState.Failed;
			}
			catch (System.Exception exception)
			{
				progress.SetText(VbM9ev8koboCFmboeM4.yy7sH88UA4e2fNAXGY0.aQ9SWLSj0Zr(130474));
				opoJL17sSRsurHLbsh.Fhysp51S3fNJKp3OU4.hZhHiqrLGZ.Error((object)(VbM9ev8koboCFmboeM4.yy7sH88UA4e2fNAXGY0.aQ9SWLSj0Zr(130486) + url), exception);
				return Prilarix.Common.ProgressState.Failed;
			}
			finally
			{
				try
				{
					// Errors from Abort are only logged, so cleanup cannot replace the result or
					// the exception already being handled.
					if (webRequest != null)
					{
						webRequest.Abort();
						webRequest = null;
					}
				}
				catch (System.Exception ex3)
				{
					opoJL17sSRsurHLbsh.Fhysp51S3fNJKp3OU4.hZhHiqrLGZ.Error((object)VbM9ev8koboCFmboeM4.yy7sH88UA4e2fNAXGY0.aQ9SWLSj0Zr(130560), ex3);
				}
			}
			return Prilarix.Common.ProgressState.Completed;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int SaveGZip(Prilarix.Common.Progress progress, System.Net.WebResponse response, string path)
		{
			int num = 0;
			long contentLength = response.ContentLength;
			using (System.IO.Stream stream = response.GetResponseStream())
			{
				using (System.IO.Stream stream2 = new System.IO.Compression.GZipStream(stream, System.IO.Compression.CompressionMode.Decompress))
				{
					using (System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write))
					{
						// Buffer size is the content length when it is known and under 4096, else
						// 4096: a length of 1000 gives 1000 bytes, while -1 (unknown) or 50000
						// gives 4096. Here that length is the compressed body's.
						byte[] array = new byte[contentLength > 0 && contentLength < 4096 ? contentLength : 4096];
						int count;
						while (true)
						{
							// While the stream reports it cannot read, the loop waits 10 ms and
							// checks again.
							if (!stream2.CanRead)
							{
								System.Threading.Thread.Sleep(10);
								continue;
							}
							count = stream2.Read(array, 0, array.Length);
							// A read that returns zero or less marks the end of the stream.
							if (count <= 0)
							{
								break;
							}
							// The total grows by each chunk and is reported after every write,
							// e.g. chunks of 4096, 4096 and 812 report 4096, 8192 and 9004.
							num += count;
							fileStream.Write(array, 0, count);
							progress.SetValue((double)num);
						}
					}
				}
			}
			return num;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int SaveRaw(Prilarix.Common.Progress progress, System.Net.WebResponse response, string path)
		{
			int num = 0;
			long contentLength = response.ContentLength;
			using (System.IO.Stream stream = response.GetResponseStream())
			{
				using (System.IO.FileStream fileStream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write))
				{
					// Same buffer sizing and copy loop as SaveGZip, but bytes are written as
					// received, so the total equals the body size.
					byte[] array = new byte[contentLength > 0 && contentLength < 4096 ? contentLength : 4096];
					int count;
					while (true)
					{
						if (!stream.CanRead)
						{
							System.Threading.Thread.Sleep(10);
							continue;
						}
						count = stream.Read(array, 0, array.Length);
						if (count <= 0)
						{
							break;
						}
						num += count;
						fileStream.Write(array, 0, count);
						progress.SetValue((double)num);
					}
				}
			}
			return num;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FileDownloader()
			: base()
		{
			ModuleInitializer.Initialize();
		}
	}
}
