namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary>
    /// The list columns (uploaded group ids, problem group ids) that 030 GroupControl's filter
    /// compares by name (ToString); written from that caller, numbered in its order.
    /// </summary>
    public enum ECommon
    {
        _2401已上传组ID,
        _2501问题组ID,
    }
}
