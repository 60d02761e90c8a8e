namespace Prilarix.Data.V3.Huichuan
{
    using global::QuaveNor;
    using Prilarix.Data;

    /// <summary>
    /// Highlight component layout. Unlike the editors, it derives directly from ComponentTable, so
    /// it gets the shared columns without any ComponentEditorTable additions.
    /// </summary>
    public class ComponentHighlights : global::Prilarix.Data.V3.Huichuan.ComponentTable
    {
        /// <summary>
        /// Same column names as the single-picture and big-picture layouts.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column imageUrl;
        
        private readonly global::Prilarix.Data.V3.Column imageID;
        
        /// <summary>
        /// Declared readonly and not assigned in this file.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column componentID;
        
        /// <summary>
        /// Returns the backing field unchanged.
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
