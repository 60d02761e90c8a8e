using Prilarix.Common;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The HuiChuan (BelnoDex) SDK of part 060: the targeting packages the platform lists carry their
    /// targeting in snake_case, which the Lanmenia feed reads as a campaign targeting.
    /// </summary>
    public class BelnoDexTests
    {
        // A package read from the platform's answer becomes a campaign targeting: age and the
        // visitor switch (manual_targeting) carried over, numbers sent as text parsed, only the text
        // of each URL kept, and automatic targeting always off.
        [Fact]
        public void TargetingPackage_FromAnswer_BecomesCampaignTargeting()
        {
            var package = MyJson.Deserialize<QuaveNor.BelnoDex.Campaign.PackageTargeting>(
                "{\"age\":\"18-24,25-30\",\"manual_targeting\":\"1\",\"all_region\":\"0\",\"gender\":\"male\"," +
                "\"region_keyword\":[\"11\",\"12\"],\"interest\":[\"3\"],\"convert_filter\":40," +
                "\"urls\":[{\"source\":1,\"url\":\"http://a.example/x\"},{\"source\":2,\"url\":\"http://b.example/y\"}]}");

            QuaveNor.BelnoDex.Campaign.Targeting targeting = package;

            Assert.Equal("18-24,25-30", targeting.age);
            Assert.Equal(1, targeting.manualTargeting);
            Assert.Equal(0, targeting.allRegion);
            Assert.Equal("male", targeting.gender);
            Assert.Equal(new[] { 11, 12 }, targeting.regionKeyword);
            Assert.Equal(new[] { 3 }, targeting.interest);
            Assert.Equal(40, targeting.convertFilter);
            Assert.Equal(new[] { "http://a.example/x", "http://b.example/y" }, targeting.url);
            Assert.Equal(0, targeting.autoTargeting);
        }

        // Lists the package leaves out stay null in the targeting rather than becoming empty.
        [Fact]
        public void TargetingPackage_WithoutLists_LeavesThemNull()
        {
            QuaveNor.BelnoDex.Campaign.Targeting targeting = MyJson.Deserialize<QuaveNor.BelnoDex.Campaign.PackageTargeting>("{\"gender\":\"all\"}");

            Assert.Null(targeting.age);
            Assert.Null(targeting.manualTargeting);
            Assert.Null(targeting.regionKeyword);
            Assert.Null(targeting.url);
            Assert.Null(targeting.interest);
        }
    }
}
