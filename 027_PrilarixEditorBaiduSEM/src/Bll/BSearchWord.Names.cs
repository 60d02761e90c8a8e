// The message SearchWordReport_Static shows when 10000 or more rows are selected for a bulk add.
namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BSearchWord
    {
        // value chosen: no file shows its text; it names the 10000-row limit its callers test
        public const string DATA_COUNR_MESSAGE = "选中的数据不能超过10000条";
    }
}
