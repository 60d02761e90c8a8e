using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Model;
using System;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 快速复制值项接口
    /// </summary>
    public interface INewCopyValue
    {
        /// <summary>
        /// The returned view is typed object, so the caller must know its concrete type. Value is
        /// also object, and implementers cast it to the type the field needs.
        /// </summary>
        object GetValueView();
        /// <summary>
        /// Setting Value is expected to raise ValueChanged; the caller passes itself so one handler
        /// can serve many items.
        /// </summary>
        object Value { get; set; }
        /// <summary>
        /// 平台
        /// </summary>
        EPlatform Plat { get; set; }
        /// <summary>
        /// 账户ID
        /// </summary>
        long AccountId { get; set; }
        /// <summary>
        /// 物料ID
        /// </summary>
        long MaterialId { get; set; }
        /// <summary>
        /// The keys of the row this value belongs to and of its group and plan rows, which the copy's child rows
        /// name as their ParentKey (ModuleNewCopy.UploadModes/.ValidNames read them).
        /// </summary>
        string Key { get; set; }
        string GroupId { get; set; }
        string PlanId { get; set; }
        /// <summary>
        /// 值修改
        /// </summary>
        event Action<INewCopyValue> ValueChanged;
    }
}
