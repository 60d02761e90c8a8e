using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using Prilarix.LanmeNia.Valid;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The HuiChuan component validators (LanmeNia/Valid) and the link-parameter helper
    /// (HuiChuan TrackURLSplit), as the component editors and the URL tool call them.
    /// </summary>
    public class HuiChuanComponentTests
    {
        [Fact]
        public void ServiceBooking_Validate_PassesATitle_AndFlagsAnEmptyOne()
        {
            var title = new Column(ComponentServiceBookingKey.HqminiBookingTitle);
            Assert.Null(ComponentServiceBookingValid.ValidColumn(title, "Book a visit"));

            var error = ComponentServiceBookingValid.ValidColumn(title, null);
            Assert.NotNull(error);
            Assert.Equal(10502001, error.ErrorCode);

            // ValidColumns collects the failing columns as JSON and answers "" when all pass.
            Assert.Equal("", ComponentServiceBookingValid.ValidColumns(new Dictionary<SqlColumn, object> { { title, "Book a visit" } }));
            Assert.Contains("10502001", ComponentServiceBookingValid.ValidColumns(new Dictionary<SqlColumn, object> { { title, "" } }));
        }

        [Fact]
        public void ShortChain_Validate_LabelLengthAndLinkScheme()
        {
            var label = new Column(ComponentShortChainKey.ShortLabel);
            Assert.Null(ComponentShortChainValid.ValidColumn(label, "Open now"));
            Assert.Equal(102002011, ComponentShortChainValid.ValidColumn(label, "a label far longer than ten").ErrorCode);

            var link = new Column(ComponentShortChainKey.ShortUrl);
            Assert.Equal(10200202, ComponentShortChainValid.ValidColumn(link, "").ErrorCode);
            Assert.Equal(1020020211, ComponentShortChainValid.ValidColumn(link, "ftp://a.example").ErrorCode);
        }

        [Fact]
        public void TrackUrl_GetNewUrl_PutsTheParameterBeforeTheFragment()
        {
            Assert.Equal("http://a.com/p?&X=1#top", TrackURLSplit.GetNewUrl("http://a.com/p#top", "&X=1").NewValue);
            // ParaPosition 0 puts the new parameter first in an existing query.
            Assert.Equal("http://a.com/p?&X=1&x=2", TrackURLSplit.GetNewUrl("http://a.com/p?x=2", "&X=1").NewValue);
            // An X= the URL already carries is replaced, not kept beside the new one.
            Assert.Equal("http://a.com/p?&X=2&x=2", TrackURLSplit.GetNewUrl("http://a.com/p?&X=1&x=2", "&X=2").NewValue);
            Assert.False(TrackURLSplit.GetNewUrl(null, "&X=1").Result);
        }

        [Fact]
        public void GoodsAndAppComponents_Validate_RequiredTextAndLengthRanges()
        {
            // The HuiChuan validators match the column by its lowercased name.
            var goodsName = new Column("GoodsName");
            Assert.Null(Prilarix.HuiChuan.Valid.ComponentGoodsContentDetailsValid.ValidColumn(goodsName, "Fresh tea leaves"));
            Assert.Equal(10500901, Prilarix.HuiChuan.Valid.ComponentGoodsContentDetailsValid.ValidColumn(goodsName, null).ErrorCode);
            Assert.Equal(105009011, Prilarix.HuiChuan.Valid.ComponentGoodsContentDetailsValid.ValidColumn(goodsName, "Tea").ErrorCode);

            var cardTitle = new Column("Title");
            Assert.Null(Prilarix.HuiChuan.Valid.ComponentGoodsCardValid.ValidColumn(cardTitle, "Green tea"));
            Assert.Equal(10505301, Prilarix.HuiChuan.Valid.ComponentGoodsCardValid.ValidColumn(cardTitle, "").ErrorCode);

            var packageName = new Column("PackageName");
            Assert.Null(Prilarix.HuiChuan.Valid.ComponentAndroidAppValid.ValidColumn(packageName, "com.example.shopapp"));
            Assert.Equal(919480, Prilarix.HuiChuan.Valid.ComponentAndroidAppValid.ValidColumn(packageName, "com.x").ErrorCode);
        }
    }
}
