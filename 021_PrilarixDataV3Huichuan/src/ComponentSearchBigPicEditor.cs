namespace Prilarix.Data.V3.Huichuan
{
    using global::QuaveNor;
    using Prilarix.Data;

    /// <summary>
    /// Layout for a search big-picture component. It derives from ComponentEditorTable, not
    /// directly from ComponentTable.
    /// </summary>
    public class ComponentSearchBigPicEditor : global::Prilarix.Data.V3.Huichuan.ComponentEditorTable
    {
        /// <summary>
        /// This field is declared readonly but is not assigned in this file, so its value depends
        /// on code outside it.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column imageUrl;
        
        private readonly global::Prilarix.Data.V3.Column imageID;
        
        /// <summary>
        /// Same column name as the other component editors. Code that works across component kinds
        /// can read ComponentID from each type.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column componentID;
        
        /// <summary>
        /// Returns the field as it stands and performs no lookup or creation.
        /// </summary>
        public global::Prilarix.Data.V3.Column ImageUrl
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.imageUrl;
            }
        }
        
        public global::Prilarix.Data.V3.Column ImageID
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.imageID;
            }
        }
        
        public global::Prilarix.Data.V3.Column ComponentID
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.componentID;
            }
        }
    }
}
