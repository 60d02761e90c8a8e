using Prilarix.Data.V3;
using QuaveNor.Feed.Lanmenia.Model;
using Xunit;

namespace Prilarix.Tests
{
    /// <summary>
    /// The platform data methods read their query rows back into the SDK's models with
    /// DataReaderItem.GetItem (021 HuiChuan GetImageMd5ByImageIdEvent: ImagesMd5 rows into
    /// ImageMd5Info): columns onto properties by name, case ignored, cells converted.
    /// </summary>
    public class DataTablesTests
    {
        private static DataReaderItem Row(params (string Name, object Value)[] cells)
        {
            var header = new DataFields(cells.Length);
            var values = new DataReaderValue[cells.Length];
            for (int i = 0; i < cells.Length; i++)
            {
                header.SetIndex(cells[i].Name, i);
                values[i] = new DataReaderValue(cells[i].Value);
            }
            return new DataReaderItem(header, values);
        }

        [Fact]
        public void ImagesMd5Row_BecomesAnImageMd5Info_ByColumnName()
        {
            var item = Row(("Id", "42"), ("MD5", "abc"), ("Extension", "png"), ("Unknown", 1)).GetItem<ImageMd5Info>(out ParameterError error);

            Assert.Null(error);
            Assert.Equal(42L, item.Id);
            Assert.Equal("abc", item.Md5);
            Assert.Equal("png", item.Extension);
        }

        [Fact]
        public void CellsThatDoNotConvert_OrAreNull_LeaveTheDefault_AndOnlyTheBadOnesAreNamed()
        {
            var item = Row(("Id", "not a number"), ("MD5", null), ("Extension", "jpg")).GetItem<ImageMd5Info>(out ParameterError error);

            Assert.Equal(0L, item.Id);
            Assert.Null(item.Md5);
            Assert.Equal("jpg", item.Extension);
            Assert.Equal(new[] { "Id" }, error.Names);
        }
    }
}
