/*
 * Builds a failed SDK.Return whose single Fail entry carries the given id and code at Postion 0.
 */
namespace Prilarix.TouTiao.Helper
{
    public class PermissionHelper
    {
        public static SDK.Return GetResult(long id, int code)
        {
            SDK.Return _result = new SDK.Return();
            _result.Status =  SDK.EStatus.Faild;
            _result.Fails = new SDK.Fail[] { new SDK.Fail() { Code = code, Id = id, Postion =0} };
            return _result;
        }
    }
}
