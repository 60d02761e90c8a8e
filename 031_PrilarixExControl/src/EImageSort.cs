/*
 * Four image sort orders, by age or by size in either direction, each tagged with Chinese text
 * through AttachBinderData.
 */
using Prilarix.Common;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 图片排序
    /// </summary>
    public enum EImageSort
    {
        [AttachBinderData("从新到旧")]
        NewFirst,

        [AttachBinderData("从旧到新")]
        OldFirst,

        [AttachBinderData("从大到小")]
        BigFirst,

        [AttachBinderData("从小到大")]
        SmallFirst,
    }
}
