using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// Baidu feed column setup (parts 013/012): the column-set screen (ColumnConfig) lists a
    /// grid's columns through ColumnConfigHelper.GetModels, fresh copies of the defaults, and the
    /// defaults ColumnConfigHelper saves for a new user (InitColumn) hold every table it names.
    /// </summary>
    public class BaiduFeedColumnConfigTests
    {
        [Fact]
        public void GroupColumns_AreCopiesOfTheDefaults()
        {
            var columns = ColumnConfigHelper.GetModels(ColumnConfigEnum.MainWindowGroup);
            Assert.Equal("accountid", columns[0].ItemValue);
            columns[0].IsShow = false;
            Assert.True(ColumnConfigHelper.GetModels(ColumnConfigEnum.MainWindowGroup)[0].IsShow);

            var defaults = ColumnConfigHelper.InitColumn();
            Assert.Equal(20, defaults.Count);
            Assert.Equal(columns.Count, defaults[(int)ColumnConfigEnum.MainWindowGroup].Count);
            Assert.Null(ColumnConfigHelper.GetModels(ColumnConfigEnum.Tags));
        }
    }
}
