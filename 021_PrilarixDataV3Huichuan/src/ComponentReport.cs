
/*
 * Adds component-level columns to a report table derived from TableReport. Each column is a
 * readonly field set once by Column.Define against this type and read through a getter property.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 微页数据报表
    /// </summary>
    public partial class ComponentReport : TableReport
	{
		/// <summary>
        /// 微页ID
        /// </summary>
        public Column ComponentId {get { return componentId ; }}
		/// <summary>
		/// Unlike the editor tables' ComponentID, this name ends in a lowercase d, and Define
		/// receives that exact string.
		/// </summary>
		private readonly  Column componentId = Column.Define (typeof(ComponentReport), "ComponentId"); 

		/// <summary>
        /// 展现监测链接
        /// </summary>
        public Column BindingTrackType {get { return bindingTrackType ; }}
		private readonly  Column bindingTrackType = Column.Define (typeof(ComponentReport), "BindingTrackType"); 

		/// <summary>
        /// 点击监测链接
        /// </summary>
        public Column DeepBindingTrackType {get { return deepBindingTrackType ; }}
		private readonly  Column deepBindingTrackType = Column.Define (typeof(ComponentReport), "DeepBindingTrackType"); 

		/// <summary>
        /// 无效计费原因
        /// </summary>
        public Column PaidReason {get { return paidReason ; }}
		private readonly  Column paidReason = Column.Define (typeof(ComponentReport), "PaidReason"); 

	}
}
