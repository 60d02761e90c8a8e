/*
 * Shared base for copy values: keeps the raw Value with its platform, account, material and key
 * ids, and leaves display text to subclasses through GetValueView.
 */
using Prilarix.Common;
using System;

namespace Prilarix.HuiChuan.Client.Controls
{
    public abstract class NewCopyValueBase : INewCopyValue
    {
        object Value_;
        /// <summary>
        /// Raised on every set, even when the value is unchanged; the other properties raise
        /// nothing.
        /// </summary>
        public object Value { get => Value_; set { Value_ = value; ValueChanged?.Invoke(this); } }

        EPlatform Plat_;
        public EPlatform Plat { get => Plat_; set => Plat_ = value; }
        long AccountId_;
        public long AccountId { get => AccountId_; set => AccountId_ = value; }
        long MaterialId_;
        public long MaterialId { get => MaterialId_; set => MaterialId_ = value; }
        public string Key { get; set; }
        public string GroupId { get; set; }
        public string PlanId { get; set; }
        public event Action<INewCopyValue> ValueChanged;
        public abstract object GetValueView();
    }
}
