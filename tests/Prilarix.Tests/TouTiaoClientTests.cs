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
    }
}
