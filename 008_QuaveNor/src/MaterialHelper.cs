using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace QuaveNor
{
    /// <summary>
    /// 素材辅助: the video format of a size, and the bitmap resizing and saving that the material
    /// uploads call. Written from its callers (the Toutiao and Baidu feed video models, the Huichuan
    /// material code): only the members they call.
    /// </summary>
    public static partial class MaterialHelper
    {
        /// <summary>
        /// 16:9 (1280*720, 1920*1080) or 9:16 (720*1280, 1080*1920) when the size has exactly that
        /// ratio; any other size, and a zero side, is None.
        /// </summary>
        public static EVideoFormat GetVideoFormat(int width, int height)
        {
            if (width <= 0 || height <= 0)
                return EVideoFormat.None;
            if ((long)width * 9 == (long)height * 16)
                return EVideoFormat.Format_16_9;
            if ((long)width * 16 == (long)height * 9)
                return EVideoFormat.Format_9_16;
            return EVideoFormat.None;
        }

        /// <summary> A new bitmap of the given size holding the image drawn with the given interpolation. </summary>
        public static Bitmap ResizeImage(Image image, int width, int height, InterpolationMode mode)
        {
            var result = new Bitmap(width, height);
            using (var g = Graphics.FromImage(result))
            {
                g.InterpolationMode = mode;
                g.DrawImage(image, 0, 0, width, height);
            }
            return result;
        }

        /// <summary> Saves the bitmap to the file in the given format. </summary>
        public static void SaveBitmap(Image image, string fileName, ImageFormat format)
        {
            image.Save(fileName, format);
        }

        /// <summary>
        /// The picture of a material file as a bitmap (the Lanmenia feed takes it as a video's cover).
        /// No video decoder is in the tree, so a file that is not an image gives null, which the
        /// callers read as "no cover".
        /// </summary>
        public static Bitmap GetThumbnail(string path)
        {
            try
            {
                using (var image = Image.FromFile(path))
                {
                    return new Bitmap(image);
                }
            }
            catch (System.Exception)
            {
                return null;
            }
        }

        /// <summary> The pixel size of an image file; 0 x 0 when the file is not a readable image. </summary>
        public static QuaveNor.Thumbnail.Size GetImageSize(string path)
        {
            try
            {
                using (var image = Image.FromFile(path))
                {
                    return new QuaveNor.Thumbnail.Size { Width = image.Width, Height = image.Height };
                }
            }
            catch (System.Exception)
            {
                return new QuaveNor.Thumbnail.Size();
            }
        }

        /// <summary>
        /// The image file resized to width x height into a new file in the temp folder (the form 013
        /// MaterialStyleHelper calls; the tag names the kind of crop); false when the file can't be read.
        /// </summary>
        public static bool CropImageSize(string tag, string path, int width, int height, out string outPath)
        {
            outPath = path;
            try
            {
                using (var image = Image.FromFile(path))
                using (var bitmap = ResizeImage(image, width, height, InterpolationMode.HighQualityBicubic))
                {
                    outPath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + System.IO.Path.GetExtension(path));
                    SaveBitmap(bitmap, outPath, image.RawFormat);
                }
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A file of at most maxLength bytes (the form 013 MaterialStyleHelper calls): the file itself
        /// when it fits, else the image saved again as JPEG, shrunk until it fits; false when it can't.
        /// </summary>
        public static bool FitImageSize(Prilarix.Common.EPlatform platform, string path, out string outPath, int maxLength)
        {
            outPath = path;
            try
            {
                if (new System.IO.FileInfo(path).Length <= maxLength)
                    return true;
                using (var image = Image.FromFile(path))
                {
                    for (double scale = 1; scale > 0.1; scale *= 0.8)
                    {
                        var file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".jpg");
                        using (var bitmap = ResizeImage(image, System.Math.Max(1, (int)(image.Width * scale)), System.Math.Max(1, (int)(image.Height * scale)), InterpolationMode.HighQualityBicubic))
                            SaveBitmap(bitmap, file, ImageFormat.Jpeg);
                        if (new System.IO.FileInfo(file).Length <= maxLength)
                        {
                            outPath = file;
                            return true;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// A deep copy of a Baidu feed material (013 MFastAdd.CreateIdea), so that what is set on the
        /// copy does not reach the material it came from. Null gives null.
        /// </summary>
        public static QuaveNor.Baidu.Feed.Model.Material Copy(QuaveNor.Baidu.Feed.Model.Material material)
        {
            return material == null ? null : Prilarix.Common.MyJson.DeserializeObject<QuaveNor.Baidu.Feed.Model.Material>(Prilarix.Common.MyJson.SerializeObject(material));
        }

        /// <summary>
        /// The Windows shell's detail column of a file, as Explorer shows it (013 ModuleVideoSelector reads
        /// column 27, a video's length "hh:mm:ss", and column 1, its size "12.5 MB").
        /// </summary>
        public static string GetDetailsOf(string path, int column)
        {
            System.Type shellType = System.Type.GetTypeFromProgID("Shell.Application");
            object shell = System.Activator.CreateInstance(shellType);
            const System.Reflection.BindingFlags call = System.Reflection.BindingFlags.InvokeMethod;
            object folder = shellType.InvokeMember("NameSpace", call, null, shell, new object[] { System.IO.Path.GetDirectoryName(path) });
            object item = folder.GetType().InvokeMember("ParseName", call, null, folder, new object[] { System.IO.Path.GetFileName(path) });
            return (string)folder.GetType().InvokeMember("GetDetailsOf", call, null, folder, new object[] { item, column });
        }
    }
}
