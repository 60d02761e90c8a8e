using Prilarix.Data.V3;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Windows.Material;
using Xunit;
using HcTables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.Tests
{
    /// <summary>
    /// 033 ImagesControl's list (RefreshData → MaterialService.GetMdImages → StampParser.GetStampHcImageInfos): the
    /// uploaded images of the chosen accounts joined to their MD5 rows, read from each account's store (the store of
    /// BaiduSemEditorBllTests: it answers the reads with the rows given).
    /// </summary>
    public class HuiChuanImagesTests : StoreTests
    {
        [Fact]
        public void ImagesList_JoinRepeatsAnImage_KeepsItOnce_WithItsCachedFile()
        {
            var u = HcTables.MaterialUploadImage;
            var m = HcTables.ImagesMd5;
            store.Header = new[] { u.Id.Name, u.Name.Name, m.MD5.Name, m.Extension.Name, u.Width.Name, u.Height.Name, u.HcImageUrl.Name };
            // Image 7 has two MD5 rows (the join gives it twice); image 8 has no platform URL.
            store.Rows.Add(new DataReaderValue[] { 7L, "春季", "abc", ".png", 640, 640, "http://img/7" });
            store.Rows.Add(new DataReaderValue[] { 7L, "春季", "def", ".jpg", 640, 640, "http://img/7" });
            store.Rows.Add(new DataReaderValue[] { 8L, "夏季", "ghi", ".jpg", 1080, 1080, "" });
            Prilarix.HuiChuan.Helper.DBKeyHelper.GetDBIndex(8841);

            // Account 0 (no account) is passed over: one read, for account 8841.
            var images = StampParser.GetStampHcImageInfos(new long[] { 0, 8841 });

            Assert.Single(store.Read);
            Assert.Equal(new long[] { 7, 8 }, images.ConvertAll(i => i.Id).ToArray());
            Assert.Equal("abc", images[0].Md5);
            Assert.Equal(HcImageInfo.FilePath("abc", ".png"), images[0].Path);
            Assert.Equal("http://img/7", images[0].HcUrl);
            // An empty platform URL is not taken.
            Assert.Null(images[1].HcUrl);
            Assert.Equal(1080, images[1].Width);
        }
    }
}
