/*
 * Sends HTTP requests through WebRequest and returns the body as text or streams it to a file,
 * with optional gzip decompression, reporting the outcome as one of the shared Fail objects
 * instead of throwing. The public Get, GetGzip, Post, PostGzip and PostDown wrappers all call the
 * private Execute. Execute first builds and sends the request, then reads the response in the way
 * its ResponseMode selects, logging any exception and turning it into a Fail value. MySemaphore
 * limits how many callbacks run at once and spaces out their starts by a minimum interval, and
 * MySemaphores keeps one such limiter per long id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using Logging;
using ResponseMode = Prilarix.Common.ResponseMode;

namespace Prilarix.Login.V3.Common
{
    public partial class MyRequest
    {
        /// <summary>
        /// Works in two phases, each with its own catch blocks: building and sending the request,
        /// then reading the response. Fail.Success is returned only when both finish. content is
        /// filled only in the two text modes and stays null in the file modes.
        /// </summary>
        private static Fail Execute(string requestMethod, ResponseMode responseMode, string url, byte[] postData, Encoding encoding, Action<WebRequest> actionRequest, string saveFile, out string content, Action<WebResponse> actionResponse = null, Prilarix.Common.Progress task = null)
        {
            // An out parameter must be assigned before any return, so failure paths and file
            // downloads leave it null.
            content = null;
            WebRequest request = null;
            WebResponse response;
            try
            {
                request = WebRequest.Create(url);
                request.Method = requestMethod;
                // A timeout of zero or less leaves the WebRequest default in place.
                if (Config.TimeOut > 0)
                {
                    request.Timeout = Config.TimeOut;
                }
                if (!Config.IsSysProxy)
                {
                    request.Proxy = Config.Proxy;
                }
                // Runs after method, timeout and proxy are set and before the body stream is
                // opened, so the callback can override them and add headers while they can still
                // be changed.
                if (actionRequest != null)
                {
                    actionRequest(request);
                }
                if (postData != null)
                {
                    // ContentLength must be set before GetRequestStream. An empty array sends a
                    // zero-length body, while null sends no body.
                    request.ContentLength = postData.Length;
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(postData, 0, postData.Length);
                    }
                }
            }
            catch (WebException ex)
            {
                // request is still null if WebRequest.Create threw, hence the null check before
                // aborting.
                request?.Abort();
                Loggers.PrimaryLog.Error($"执行请求出错:{url}", ex);
                return Fail.WebException;
            }
            catch (Exception ex)
            {
                // Any setup failure, not only a WebException, is reported as Fail.WebException.
                request?.Abort();
                Loggers.PrimaryLog.Error($"执行请求出现异常:{url}", ex);
                return Fail.WebException;
            }
            response = null;
            try
            {
                // For HTTP requests GetResponse throws WebException on error statuses, so those
                // land in the catch below. The using block disposes the response on every path
                // out, including the early returns.
                using (response = request.GetResponse())
                {
                    // PostDown's callback reads the response headers (e.g. Content-Type) before the body.
                    actionResponse?.Invoke(response);
                    using (Stream stream = response.GetResponseStream())
                    {
                        switch (responseMode)
                        {
                            case ResponseMode.Text:
                                {
                                    using (StreamReader sr = new StreamReader(stream, encoding))
                                    {
                                        content = sr.ReadToEnd();
                                    }
                                    break;
                                }
                            case ResponseMode.GzipText:
                                {
                                    // The body is decompressed first and then decoded with the
                                    // given encoding.
                                    using (GZipStream gzipStream = new GZipStream(stream, CompressionMode.Decompress))
                                    {
                                        using (StreamReader sr = new StreamReader(gzipStream, encoding))
                                        {
                                            content = sr.ReadToEnd();
                                        }
                                    }
                                    break;
                                }
                            case ResponseMode.File:
                                {
                                    // This check happens only after the response has arrived. The
                                    // early return still disposes the response through the using
                                    // blocks.
                                    if (string.IsNullOrEmpty(saveFile))
                                    {
                                        Loggers.PrimaryLog.Error($"执行请求的服务器返回文件数据时saveFile参数文件名为空:{url}");
                                        return Fail.DataIsEmpty;
                                    }
                                    FileInfo file = new FileInfo(saveFile);
                                    // The parent directory is created only when it is missing, so
                                    // the FileStream below can open the path.
                                    if (!file.Exists && !Directory.Exists(file.DirectoryName))
                                    {
                                        Directory.CreateDirectory(file.DirectoryName);
                                    }
                                    // FileMode.Create overwrites any existing file at saveFile.
                                    using (FileStream fileStream = new FileStream(saveFile, FileMode.Create, FileAccess.Write))
                                    {
                                        // Reads and writes in chunks of 102400 bytes.
                                        byte[] data = new byte[1024 * 100];
                                        long total = 0;
                                        // The progress total is set only when the server sends a
                                        // positive Content-Length, since the value is -1 when the
                                        // length is unknown.
                                        if (task != null && response.ContentLength > 0)
                                        {
                                            task.SetTotalValue(response.ContentLength);
                                        }
                                        while (true)
                                        {
                                            int size = stream.Read(data, 0, data.Length);
                                            if (size <= 0) break;
                                            fileStream.Write(data, 0, size);
                                            total += size;
                                            // Reports the running byte count after each chunk. For
                                            // a 250000-byte body and full reads, the values are
                                            // 102400, 204800, then 250000.
                                            task?.SetValue(total);
                                        }
                                    }
                                    break;
                                }
                            case ResponseMode.GzipFile:
                                {
                                    if (string.IsNullOrEmpty(saveFile))
                                    {
                                        Loggers.PrimaryLog.Error($"执行请求的服务器返回文件数据时saveFile参数文件名为空:{url}");
                                        return Fail.DataIsEmpty;
                                    }
                                    FileInfo file = new FileInfo(saveFile);
                                    if (!file.Exists && !Directory.Exists(file.DirectoryName))
                                    {
                                        Directory.CreateDirectory(file.DirectoryName);
                                    }
                                    // No progress is reported in this mode, and task is not used.
                                    using (GZipStream gzipStream = new GZipStream(stream, CompressionMode.Decompress))
                                    {
                                        using (FileStream fileStream = new FileStream(saveFile, FileMode.Create, FileAccess.Write))
                                        {
                                            byte[] data = new byte[1024 * 100];
                                            while (true)
                                            {
                                                int size = gzipStream.Read(data, 0, data.Length);
                                                if (size <= 0) break;
                                                fileStream.Write(data, 0, size);
                                            }
                                        }
                                    }
                                    break;
                                }
                        }
                    }
                }
            }
            catch (WebException ex)
            {
                // request cannot be null here, because the first phase returns before this point
                // if creation failed.
                response?.Close();
                response?.Dispose();
                response = null;
                request.Abort();
                Loggers.PrimaryLog.Error($"执行请求的服务器返回数据时出错:{url}", ex);
                return Fail.WebException;
            }
            catch (Exception ex)
            {
                // Errors that are not WebExceptions while reading, such as file IO errors or
                // invalid gzip data, return SystemFail rather than WebException.
                response?.Close();
                response?.Dispose();
                response = null;
                request.Abort();
                Loggers.PrimaryLog.Error($"执行请求的服务器返回数据时出现异常:{url}", ex);
                return Fail.SystemFail;
            }
            return Fail.Success;
        }

        /// <summary>
        /// Sends a GET with no body and decodes the reply as plain text.
        /// </summary>
        public static Fail Get(string url, Encoding encoding, Action<WebRequest> action, out string content)
        {
            return Execute("GET", ResponseMode.Text, url, null, encoding, action, null, out content);
        }

        public static Fail GetGzip(string url, Encoding encoding, Action<WebRequest> action, out string content)
        {
            return Execute("GET", ResponseMode.GzipText, url, null, encoding, action, null, out content);
        }

        /// <summary>
        /// The method stays POST even when postData is null, in which case no body is written.
        /// </summary>
        public static Fail Post(string url, Encoding encoding, byte[] postData, Action<WebRequest> action, out string content)
        {
            return Execute("POST", ResponseMode.Text, url, postData, encoding, action, null, out content);
        }

        /// <summary>
        /// Sends postData (a GET when it is null) and writes the response body to saveFile,
        /// reporting the bytes written on task. actionResponse sees the response before the body is read.
        /// </summary>
        public static Prilarix.Common.ProgressState PostDown(Prilarix.Common.Progress task, string url, Encoding encoding, byte[] postData, Action<WebRequest> action, string saveFile, Action<WebResponse> actionResponse = null)
        {
            string content;
            // The method follows postData, and the text output is not needed in file mode, so
            // content is discarded.
            var fail = Execute(postData == null ? "GET" : "POST", ResponseMode.File, url, postData, encoding, action, saveFile, out content, actionResponse, task);
            // Collapses every Fail code into a single Fail state, so the specific reason is
            // available only in the log.
            return fail == Fail.Success ? Prilarix.Common.ProgressState.Success : Prilarix.Common.ProgressState.Fail;
        }

        /// <summary>
        /// Sends a POST and decodes a gzip-compressed reply as text.
        /// </summary>
        public static Fail PostGzip(string url, Encoding encoding, byte[] postData, Action<WebRequest> action, out string content)
        {
            return Execute("POST", ResponseMode.GzipText, url, postData, encoding, action, null, out content);
        }
    }

    /// <summary>
    /// Holds a result code and message. Code 0 means success and the predefined failures use
    /// negative codes. Fail does not override equality, so == compares references, and callers must
    /// compare against these static instances. A new Fail with Code 0 does not equal Success.
    /// </summary>
    [Serializable]
    public class Fail
    {
        /// <summary>
        /// The static instances are shared by every caller. Because the properties have public
        /// setters, assigning to one changes it for all of them.
        /// </summary>
        public static readonly Fail Success = new Fail
        {
            Code = 0,
            Message = ""
        };
        public static readonly Fail SystemFail = new Fail
        {
            Code = -1,
            Message = "系统错误"
        };
        public static readonly Fail AuthTokenFail = new Fail
        {
            Code = -2,
            Message = "授权失败重试"
        };
        public static readonly Fail DataIsEmpty = new Fail
        {
            Code = -3,
            Message = "用户输入或数据对象为空"
        };
        public static readonly Fail DataIsIllegal = new Fail
        {
            Code = -4,
            Message = "用户输入或依赖数据不合法"
        };
        public static readonly Fail WebException = new Fail
        {
            Code = -5,
            Message = "网络异常(本地网络不稳定或KLTN接口不可用)"
        };

        /// <summary>
        /// id and postion are not set by any of the static instances, so there they stay null and
        /// 0.
        /// </summary>
        private long? id;
        private long code;
        private string message;
        private int postion;

        public long? Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public long Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
            }
        }

        public int Postion
        {
            get
            {
                return postion;
            }
            set
            {
                postion = value;
            }
        }
    }

    /// <summary>
    /// Lets at most the semaphore's count of callbacks run at once. Separately, it makes each
    /// admitted callback start at least intervalTime milliseconds after the previous one started.
    /// </summary>
    public class MySemaphore
    {
        private readonly object locker = new object();
        private readonly int intervalTime;
        private readonly System.Threading.Semaphore semaphore;
        /// <summary>
        /// Measures the time since the last admitted start. It is started in the constructor, so
        /// the first call also waits until intervalTime has passed since construction.
        /// </summary>
        private readonly System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();

        public MySemaphore(int initialCount, int maximumCount, int intervalTime)
        {
            this.intervalTime = intervalTime;
            semaphore = new System.Threading.Semaphore(initialCount, maximumCount);
            stopwatch.Start();
        }

        /// <summary>
        /// Waits for a semaphore slot, waits out the interval under the lock, then runs func and
        /// returns its result. The slot is released even if func throws.
        /// </summary>
        public object WaitOne(Func<object> func)
        {
            try
            {
                // The slot is taken outside the lock, so threads blocked on the semaphore do not
                // hold up the interval check.
                semaphore.WaitOne();
                // Serializes the elapsed-time check and the restart, so two threads that both hold
                // slots cannot start within the same interval.
                lock (locker)
                {
                    while (stopwatch.ElapsedMilliseconds < this.intervalTime)
                    {
                        // Sleeps for the remaining time plus 1 ms. With intervalTime 500 and 320
                        // ms elapsed, it sleeps 181 ms. The loop then checks the elapsed time
                        // again.
                        System.Threading.Thread.Sleep((int)(this.intervalTime - stopwatch.ElapsedMilliseconds) + 1);
                    }
                    // Restarting marks this moment as the last start, which the next caller
                    // measures from.
                    stopwatch?.Restart();
                }
                // func runs outside the lock but while holding the slot, so several callbacks can
                // overlap even though their starts are spaced apart.
                return func();
            }
            finally
            {
                semaphore?.Release();
            }
        }

        /// <summary>
        /// Works like the Func overload, but runs an Action that returns nothing.
        /// </summary>
        public void WaitOne(Action func)
        {
            try
            {
                semaphore.WaitOne();
                lock (locker)
                {
                    while (stopwatch.ElapsedMilliseconds < this.intervalTime)
                    {
                        System.Threading.Thread.Sleep((int)(this.intervalTime - stopwatch.ElapsedMilliseconds) + 1);
                    }
                    stopwatch?.Restart();
                }
                func();
            }
            finally
            {
                semaphore?.Release();
            }
        }
    }
    
    /// <summary>
    /// Gives each id its own MySemaphore, all built with the same counts and interval. Different
    /// ids do not limit or space out each other. Limiters are created on first use and never
    /// removed.
    /// </summary>
    public class MySemaphores
    {
        private readonly object locker = new object();
        private readonly int initialCount;
        private readonly int maximumCount;
        private readonly int intervalTime;

        public MySemaphores(int initialCount, int maximumCount, int intervalTime)
        {
            this.initialCount = initialCount;
            this.maximumCount = maximumCount;
            this.intervalTime = intervalTime;
        }

        /// <summary>
        /// Read and written only under locker, inside GetMySemaphore.
        /// </summary>
        private Dictionary<long, MySemaphore> semaphores = new Dictionary<long, MySemaphore>();

        private MySemaphore GetMySemaphore(long id)
        {
            MySemaphore val;
            lock (locker)
            {
                // Checked under the lock, so two first callers for the same id end up
                // sharing one instance.
                if (!semaphores.TryGetValue(id, out val))
                {
                    semaphores[id] = val = new MySemaphore(initialCount, maximumCount, intervalTime);
                }
            }
            return val;
        }

        /// <summary>
        /// Looks up or creates the limiter for id, then runs func through it and returns the
        /// result.
        /// </summary>
        public object WaitOne(long id, Func<object> func)
        {
            return GetMySemaphore(id).WaitOne(func);
        }

        public void WaitOne(long id, Action func)
        {
            GetMySemaphore(id).WaitOne(func);
        }
    }
}
