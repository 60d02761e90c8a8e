using System.IO;
using System.Linq;
using Prilarix.TouTiao.Client.Common;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Jobs of the TouTiao client (065) that run without WPF.
    /// </summary>
    public class TouTiaoClientTests
    {
        // The base data MainControl loads: the region list with the four region groups after it.
        [Fact]
        public void RegionHelper_LoadsRegionsAndGroups()
        {
            RegionHelper.Init();

            Assert.Equal("北京", RegionHelper.AllRegions.Single(r => r.Id == 11 && r.Level == 1).Name);
            var eastern = RegionHelper.AllRegions.Single(r => r.Name == "东部地区");
            Assert.All(eastern.Children, id => Assert.Contains(RegionHelper.AllRegions, r => r.Id == id && r.Level == 1));
        }

        // Export naming: the plain name in a folder without it, then the first free numbered name.
        [Fact]
        public void FileAttachNum_FileName_NumbersTakenNames()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ttexport" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                Assert.Equal("计划.csv", Prilarix.Common.FileHelper.FileAttachNum_FileName(dir, "计划", ".csv"));
                File.WriteAllText(Path.Combine(dir, "计划.csv"), "");
                Assert.Equal("计划(1).csv", Prilarix.Common.FileHelper.FileAttachNum_FileName(dir, "计划", "csv"));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
