namespace Prilarix.Data.V3.Huichuan
{
    using global::QuaveNor;
    using Prilarix.Data;

    /// <summary>
    /// Layout for a single-picture component. Its columns have the same names as the search
    /// big-picture layout: ImageUrl, ImageID and ComponentID.
    /// </summary>
    public class ComponentSinglePicEditor : global::Prilarix.Data.V3.Huichuan.ComponentEditorTable
    {
        /// <summary>
        /// Declared readonly and not assigned in this file.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column imageUrl;
        
        private readonly global::Prilarix.Data.V3.Column imageID;
        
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
        
        /// <summary>
        /// Same column name as on the other editors, so shared handling can use it across types.
        /// </summary>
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
