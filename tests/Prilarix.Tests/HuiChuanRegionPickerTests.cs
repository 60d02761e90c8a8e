using System.Linq;
using Xunit;
using CountyTree = QuaveNor.Lanmenia.Api.MaterialService.CountyTree;
using RegionManager = Prilarix.HuiChuan.Client.Manager.RegionManager;

namespace Prilarix.Tests
{
    public class HuiChuanRegionPickerTests
    {
        // The county picker (PCAPage, through RegionManager.InitCounty) binds the flat rows AddCountyChild writes:
        // each node with its level, its parent's id and its direct children's ids, a child ahead of its parent.
        [Fact]
        public void CountyTree_BecomesPickerRows_ChildrenFirst_WithLevelParentAndChildIds()
        {
            var tree = new[]
            {
                new CountyTree { value = 1, name = "P", children = new[]
                {
                    new CountyTree { value = 11, name = "C", children = new[]
                    {
                        new CountyTree { value = 111, name = "D1" },
                        new CountyTree { value = 112, name = "D2", children = new CountyTree[0] },
                    } },
                } },
                new CountyTree { value = 2, name = "Q" },
            };
            RegionManager.AllCountyRegions.Clear();

            RegionManager.AddCountyChild(tree, 0, 0);

            var rows = RegionManager.AllCountyRegions;
            Assert.Equal(new long[] { 111, 112, 11, 1, 2 }, rows.Select(r => r.Id).ToArray());
            Assert.Equal(new[] { 2, 2, 1, 0, 0 }, rows.Select(r => r.Level).ToArray());
            Assert.Equal(new long[] { 11, 11, 1, 0, 0 }, rows.Select(r => r.Parent).ToArray());
            Assert.Equal(new long[] { 111, 112 }, rows[2].Children);
            Assert.Equal(new long[] { 11 }, rows[3].Children);
            Assert.Null(rows[1].Children);
            Assert.Null(rows[4].Children);
            Assert.All(rows, r => Assert.False(r.IsChecked));
        }
    }
}
