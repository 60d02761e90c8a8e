/*
 * Outcome status: Fail is 0, so an unset Status reads as Fail.
 */
namespace Prilarix.Editor.BaiduSEM.Model
{
    public enum Status
    {
        Fail = 0,
        Success = 1,
        PartFail = 2,
    }
}
