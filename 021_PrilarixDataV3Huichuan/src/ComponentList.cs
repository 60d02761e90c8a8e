
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 微页列表
    /// </summary>
    
	public class ComponentList : Table
	{
		/// <summary>
		/// The table as the HuiChuan database holds it (HuiChuan.ComponentList), for the Bll that reads it as ComponentList.Instance through HuiChuan.ComponentList.
		/// </summary>
		public ComponentList Instance => Prilarix.Data.V3.HuiChuan.ComponentList;

		/// <summary>
        /// 账户ID
        /// </summary>
        public Column AccountId {get { return accountId ; }}
		/// <summary>
		/// This list derives from Table, not ComponentTable or ComponentEditorTable, so it shares
		/// no base members with the widget tables.
		/// </summary>
		private readonly  Column accountId = Column.Define (typeof(ComponentList), "AccountId"); 

		/// <summary>
        /// 微页id
        /// </summary>
        public Column ComponentId {get { return componentId ; }}
		/// <summary>
		/// ComponentId is spelled with a lower-case "d" here; lookups that match by name will not
		/// treat it as the editors' ComponentID.
		/// </summary>
		private readonly  Column componentId = Column.Define (typeof(ComponentList), "ComponentId"); 

		/// <summary>
        /// 微页样式
        /// </summary>
        public Column ComponentStyle {get { return componentStyle ; }}
		private readonly  Column componentStyle = Column.Define (typeof(ComponentList), "ComponentStyle"); 

		// The component grids' bind-state, pause, status and deleted columns (033 ComponentHotGuideControl's filters).
		public Column ComponentState {get { return componentState ; }}
		private readonly  Column componentState = Column.Define (typeof(ComponentList), "ComponentState"); 
		public Column ComponentPause {get { return componentPause ; }}
		private readonly  Column componentPause = Column.Define (typeof(ComponentList), "ComponentPause"); 
		public Column ComponentStatus {get { return componentStatus ; }}
		private readonly  Column componentStatus = Column.Define (typeof(ComponentList), "ComponentStatus"); 
		public Column ComponentDeleted {get { return componentDeleted ; }}
		private readonly  Column componentDeleted = Column.Define (typeof(ComponentList), "ComponentDeleted"); 

	}
}
