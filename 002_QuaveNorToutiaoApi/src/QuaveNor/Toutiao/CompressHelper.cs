using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Tar;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 打包: packs files into one tar archive, as FileManager.GetDmpFile hands the DMP data files to
    /// the upload (one entry per file, named by the file's own name).
    /// </summary>
    internal static class CompressHelper
    {
        internal static void CreateTarball(string[] files, string tarFile)
        {
            using (var output = System.IO.File.Create(tarFile))
            using (var tar = new TarOutputStream(output, Encoding.UTF8))
            {
                foreach (var file in files)
                {
                    var data = System.IO.File.ReadAllBytes(file);
                    var entry = TarEntry.CreateTarEntry(Path.GetFileName(file));
                    entry.Size = data.Length;
                    tar.PutNextEntry(entry);
                    tar.Write(data, 0, data.Length);
                    tar.CloseEntry();
                }
            }
        }
    }
}
