using System.IO;
using System.Net;

namespace QuaveNor.Velsalix
{
    /// <summary>
    /// Fetches a finished report file (008 Velsalix Report): TaskService.getDownloadHeaderInfo gives
    /// the signed request body and the file's path under the API host; the body is posted there and
    /// the answer is saved as the CSV file at savePath (its folder is created).
    /// </summary>
    internal static class ReportFileDownload
    {
        internal static void DownloadFileToCSV(this byte[] body, Prilarix.Common.Progress progress, string path, string savePath)
        {
            var request = (HttpWebRequest)WebRequest.Create(Config.ApiHost + path.TrimStart('/'));
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.Headers.Set("X-Transport", "msm-api/v1.0");
            if (Config.TimeOut > 0)
                request.Timeout = Config.TimeOut;
            if (!Config.IsSysProxy)
                request.Proxy = Config.Proxy;
            request.ContentLength = body.Length;
            using (var stream = request.GetRequestStream())
                stream.Write(body, 0, body.Length);
            Directory.CreateDirectory(Path.GetDirectoryName(savePath));
            using (var response = request.GetResponse())
            using (var input = response.GetResponseStream())
            using (var output = File.Create(savePath))
                input.CopyTo(output);
        }
    }
}
