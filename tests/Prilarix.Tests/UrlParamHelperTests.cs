using Prilarix.Common;
using Xunit;

namespace Prilarix.Tests
{
    public class UrlParamHelperTests
    {
        [Fact]
        public void AppendParam_ReplacesAnExistingValueAndAppendsANewKey()
        {
            Assert.Equal("http://h/p?a=1&id=9", UrlParamHelper.AppendParam("http://h/p?id=3&a=1", "id", "9"));
            Assert.Equal("http://h/p?id=9", UrlParamHelper.AppendParam("http://h/p", "?id", "9"));
        }
    }
}
