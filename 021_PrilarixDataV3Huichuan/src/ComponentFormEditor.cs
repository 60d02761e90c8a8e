namespace Prilarix.Data.V3.Huichuan
{
    using global::QuaveNor;
    using Prilarix.Data;

    /// <summary>
    /// Layout for a lead form component. It holds a tip line, up to three form content entries and
    /// the button text.
    /// </summary>
    public class ComponentFormEditor : global::Prilarix.Data.V3.Huichuan.ComponentEditorTable
    {
        /// <summary>
        /// Same ID column name as the other editors.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column componentID;
        
        /// <summary>
        /// Tip text, kept apart from the numbered form content columns.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column tip;
        
        /// <summary>
        /// Form content slots numbered 1 to 3. No column exists for a fourth entry.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column formContent1;
        
        private readonly global::Prilarix.Data.V3.Column formContent2;
        
        private readonly global::Prilarix.Data.V3.Column formContent3;
        
        /// <summary>
        /// Button label, kept in its own column.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column buttonText;
        
        /// <summary>
        /// Each accessor only returns its field.
        /// </summary>
        public global::Prilarix.Data.V3.Column ComponentID
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.componentID;
            }
        }
        
        public global::Prilarix.Data.V3.Column Tip
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.tip;
            }
        }
        
        /// <summary>
        /// FormContent1 to FormContent3 map one to one to the numbered fields.
        /// </summary>
        public global::Prilarix.Data.V3.Column FormContent1
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.formContent1;
            }
        }
        
        public global::Prilarix.Data.V3.Column FormContent2
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.formContent2;
            }
        }
        
        public global::Prilarix.Data.V3.Column FormContent3
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.formContent3;
            }
        }
        
        public global::Prilarix.Data.V3.Column ButtonText
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.buttonText;
            }
        }
    }
}
