using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Prilarix.Common
{
    /// <summary>
    /// Builds a multipart/form-data body for SimpleHttpClient in three pieces: the form fields,
    /// the files (streamed in chunks) and the closing line. GetFileContentLength counts exactly
    /// the bytes GetFileContent yields. The boundary given is the one in the Content-Type header;
    /// each part starts with "--" + boundary.
    /// </summary>
    public static class BodyHelper
    {
        public static byte[] GetDataContent(HttpBody.FormData formData, Encoding encoding, string boundary)
        {
            if (formData == null || formData.Form == null || formData.Form.Count == 0) { return new byte[0]; }
            var sb = new StringBuilder();
            foreach (var kv in formData.Form)
            {
                sb.Append("--").Append(boundary).Append("\r\n");
                sb.Append("Content-Disposition: form-data; name=\"").Append(kv.Key).Append("\"\r\n\r\n");
                sb.Append(kv.Value ?? string.Empty).Append("\r\n");
            }
            return encoding.GetBytes(sb.ToString());
        }

        public static long GetFileContentLength(HttpBody.FormData formData, Encoding encoding, string boundary)
        {
            long length = 0;
            if (formData == null || formData.File == null) { return length; }
            foreach (var kv in formData.File)
            {
                length += encoding.GetByteCount(FileHeader(kv.Key, kv.Value, boundary));
                length += new FileInfo(kv.Value).Length;
                length += encoding.GetByteCount("\r\n");
            }
            return length;
        }

        public static IEnumerable<byte[]> GetFileContent(HttpBody.FormData formData, Encoding encoding, string boundary, int chunkSize)
        {
            if (formData == null || formData.File == null) { yield break; }
            foreach (var kv in formData.File)
            {
                yield return encoding.GetBytes(FileHeader(kv.Key, kv.Value, boundary));
                using (var fs = new FileStream(kv.Value, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    var buffer = new byte[chunkSize];
                    int read;
                    while ((read = fs.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        var chunk = new byte[read];
                        System.Array.Copy(buffer, chunk, read);
                        yield return chunk;
                    }
                }
                yield return encoding.GetBytes("\r\n");
            }
        }

        public static byte[] GetEndContent(Encoding encoding, string boundary)
        {
            return encoding.GetBytes("--" + boundary + "--\r\n");
        }

        private static string FileHeader(string name, string path, string boundary)
        {
            return "--" + boundary + "\r\n"
                + "Content-Disposition: form-data; name=\"" + name + "\"; filename=\"" + Path.GetFileName(path) + "\"\r\n"
                + "Content-Type: application/octet-stream\r\n\r\n";
        }
    }
}
