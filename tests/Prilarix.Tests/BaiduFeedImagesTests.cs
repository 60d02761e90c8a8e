using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Data.V3;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// 013 ImagesControl's list (RefreshData → BaiduFeedClientQueries.GetImageInfos with the chosen accounts), on the
    /// accounts' store of BaiduSemEditorBllTests (it answers each read with the rows given).
    /// </summary>
    public class BaiduFeedImagesTests : StoreTests
    {
        [Fact]
        public void ImagesList_SameImageInTwoAccounts_ShownOnce_WithItsLocalCopyPath()
        {
            var m = BaiduFeed.ImageManage;
            var md5 = BaiduFeed.ImagesMd5;
            store.Header = new[] { m.ImageId.Name, m.ImageName.Name, md5.MD5.Name, md5.Extension.Name, m.Width.Name, m.Height.Name, m.Url.Name };
            store.Rows.Add(new DataReaderValue[] { 501L, "banner", "ab12", ".jpg", 1200, 300, "http://img/501.jpg" });

            var images = BaiduFeedClientData.BaiduFeedClientQueries.GetImageInfos(new long[] { 0, 8841, 8842 });

            // Account 0 is passed over; each of the two accounts is read with the MD5 table joined in.
            Assert.Equal(2, store.Read.Count);
            Assert.All(store.Read, sql => Assert.Contains(md5.GetTableName(), sql));
            // The same image (by its MD5) found in both accounts is listed once, with its copy in the images folder.
            var image = Assert.Single(images);
            Assert.Equal(501L, image.Id);
            Assert.Equal("banner", image.Title);
            Assert.Equal(1200, image.Width);
            Assert.Equal(BfImageInfo.FilePath("ab12", ".jpg"), image.Path);
        }
    }
}
