namespace Prilarix.Data.V3.Huichuan
{
    using System;
    using global::QuaveNor;
    using Prilarix.Data;

    /// <summary>
    /// Base table layout shared by the component tables. It adds the columns every component row
    /// carries on top of whatever the base Table defines.
    /// </summary>
    public class ComponentTable : global::Prilarix.Data.V3.Table
    {
        /// <summary>
        /// Each Column field is readonly and assigned once in the constructor, so a table
        /// instance's column set is fixed after construction.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column componentTemplateId;
        
        private readonly global::Prilarix.Data.V3.Column pause;
        
        private readonly global::Prilarix.Data.V3.Column status;
        
        private readonly global::Prilarix.Data.V3.Column componentLevel;
        
        private readonly global::Prilarix.Data.V3.Column componentBindings;
        
        private readonly global::Prilarix.Data.V3.Column negativeReason;
        
        protected ComponentTable() : this(null, string.Empty) { }
        /// <summary>
        /// The name, title and keys go straight to the base Table. Which columns form the key is
        /// decided by the caller through dbKeys.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ComponentTable(string name, string title, params global::Prilarix.Data.V3.DBKey[] dbKeys) : 
                base(name, title, dbKeys)
        {
            // The first argument to Create is the stored column name and the second is the display
            // title. Renaming the first string changes the stored layout, while the title is only
            // a label.
            this.componentTemplateId = base.Create("ComponentTemplateId", "组件样式", global::Prilarix.Data.V3.DataType.Int32);
            // Stored as Bool, so it holds a single true/false flag rather than a count of paused
            // components.
            this.pause = base.Create("Pause", "是否有暂停组件", global::Prilarix.Data.V3.DataType.Boolean);
            // Stored as a plain Int32. The title names StatusType as the meaning of the number,
            // but no mapping is applied here.
            this.status = base.Create("Status", "Status: StatusType", global::Prilarix.Data.V3.DataType.Int32);
            // Also a bare Int32. The title points to ComponentLevelType, and any conversion to and
            // from that type happens outside this table.
            this.componentLevel = base.Create("ComponentLevel", "ComponentLevel:ComponentLevelType", global::Prilarix.Data.V3.DataType.Int32);
            // JsonList columns hold a list serialised as JSON, so bindings are kept in one column
            // rather than in a child table.
            this.componentBindings = base.Create("ComponentBindings", "组件绑定字段", global::Prilarix.Data.V3.DataType.Text);
            // Kept as a JsonList like the bindings, so any number of reasons fits in one column.
            this.negativeReason = base.Create("NegativeReason", "negativeReason", global::Prilarix.Data.V3.DataType.Text);
        }
        
        /// <summary>
        /// The accessors return the same Column instance every time. Callers can compare or cache
        /// them by reference.
        /// </summary>
        public global::Prilarix.Data.V3.Column ComponentTemplateId
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.componentTemplateId;
            }
        }
        
        public global::Prilarix.Data.V3.Column Pause
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.pause;
            }
        }
        
        public global::Prilarix.Data.V3.Column Status
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.status;
            }
        }
        
        public global::Prilarix.Data.V3.Column ComponentLevel
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.componentLevel;
            }
        }
        
        public global::Prilarix.Data.V3.Column ComponentBindings
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.componentBindings;
            }
        }
        
        public global::Prilarix.Data.V3.Column NegativeReason
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.negativeReason;
            }
        }
    }
}
