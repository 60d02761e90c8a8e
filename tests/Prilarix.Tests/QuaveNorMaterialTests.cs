using System.IO;
using QuaveNor;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Jobs of the shared SDK's platform folders (008) that run without a platform: the file info that
    /// the uploads copy a material under ("MD5 + Extension"), the video format that the platform video
    /// models report, and the status mapping that the downloads apply to each platform's status codes.
    /// </summary>
    public class QuaveNorMaterialTests
    {
        // An upload reads the picked file's info and copies it under its MD5 with its extension.
        [Fact]
        public void GetFileInfo_GivesNameExtensionLengthAndMd5OfTheFile()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".jpg");
            File.WriteAllText(path, "abc");
            try
            {
                MFileInfo info = FileManager.GetFileInfo(path);
                Assert.Equal(Path.GetFileName(path), info.FileName);
                Assert.Equal(path, info.FilePath);
                Assert.Equal(".jpg", info.Extension);
                Assert.Equal(3, info.Length);
                Assert.Equal("900150983cd24fb0d6963f7d28e17f72", info.MD5);
            }
            finally
            {
                File.Delete(path);
            }
            Assert.Null(FileManager.GetFileInfo(path));
        }

        // The Toutiao and Baidu feed video models tell a landscape 16:9 video from a portrait 9:16 one;
        // any other size (or none yet) is None.
        [Fact]
        public void VideoFormat_Is16x9Or9x16ByTheExactRatioElseNone()
        {
            Assert.Equal(EVideoFormat.Format_16_9, new QuaveNor.Toutiao.Model.VideoFileInfo { Width = 1280, Height = 720 }.VideoFormat);
            Assert.Equal(EVideoFormat.Format_9_16, new QuaveNor.Toutiao.Model.VideoFileInfo { Width = 1080, Height = 1920 }.VideoFormat);
            Assert.Equal(EVideoFormat.None, new QuaveNor.Toutiao.Model.VideoFileInfo { Width = 960, Height = 960 }.VideoFormat);
            Assert.Equal(EVideoFormat.None, new QuaveNor.Toutiao.Model.VideoFileInfo().VideoFormat);
            Assert.Equal(EVideoFormat.Format_16_9, new QuaveNor.Baidu.Feed.Model.VideoFileInfo { Width = 1920, Height = 1080 }.VideoFormat);
        }

        // A downloaded Baidu plan's status code is stored as the shared (Targeting) code of the same
        // slot: Baidu 21 "有效" becomes 100 "正常"; an unknown code maps to nothing. The Baidu account
        // adapter names the platform as Prilarix.Common.EPlatform and gets the same answer.
        [Fact]
        public void StatusManager_MapsAPlatformStatusToTheSharedCodeOfItsSlot()
        {
            Assert.Equal(100, QuaveNor.MyStatus.StatusManager.ToCode(EPlatform.Baidu, EMaterialType.Plan, 21));
            Assert.Equal("正常", QuaveNor.MyStatus.StatusManager.ToDesc(EPlatform.Baidu, EMaterialType.Plan, 21));
            Assert.Null(QuaveNor.MyStatus.StatusManager.ToCode(EPlatform.Baidu, EMaterialType.Plan, 99999));
            Assert.Null(QuaveNor.MyStatus.StatusManager.ToCode(EPlatform.Baidu, EMaterialType.Plan, (int?)null));
            Assert.Equal(100, QuaveNor.MyStatus.StatusManager.ToCode(Prilarix.Common.EPlatform.Baidu, EMaterialType.Plan, 21));
        }
    }
}
