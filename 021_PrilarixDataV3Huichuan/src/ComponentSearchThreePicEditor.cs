/*
 * Exposes a row's columns as Column objects: one component ID, one creative summary, and three
 * numbered slots. Each slot has an image URL, an image ID, a title, a description and a link URL.
 * Every column sits in its own readonly field and is handed out by a getter marked NoInlining that
 * only returns the field. No getter has a setter, so callers can read each Column but cannot
 * replace it.
 */
namespace Prilarix.Data.V3.Huichuan
{
    using global::QuaveNor;
    using Prilarix.Data;

    public partial class ComponentSearchThreePicEditor : global::Prilarix.Data.V3.Huichuan.ComponentEditorTable
    {
        /// <summary>
        /// This is the first of three image URL columns; the digit pairs it with Title1, Image1ID,
        /// Describe1 and Url1 by name only, since nothing in this class links them.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column imageUrl1;
        
        private readonly global::Prilarix.Data.V3.Column imageUrl2;
        
        private readonly global::Prilarix.Data.V3.Column imageUrl3;
        
        /// <summary>
        /// ComponentID is one column for the whole row, not one per slot like the numbered fields
        /// around it.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column componentID;
        
        /// <summary>
        /// Titles 1 to 3, like each numbered group, are separate fields rather than an array, so
        /// code that walks the slots has to name each getter in turn.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column title1;
        
        private readonly global::Prilarix.Data.V3.Column title2;
        
        private readonly global::Prilarix.Data.V3.Column title3;
        
        /// <summary>
        /// The image ID columns stand beside ImageUrl1 to ImageUrl3, and this class holds both
        /// without relating one to the other.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column image1ID;
        
        private readonly global::Prilarix.Data.V3.Column image2ID;
        
        private readonly global::Prilarix.Data.V3.Column image3ID;
        
        /// <summary>
        /// Describe1 to Describe3 hold a description per slot, apart from the single
        /// ComponentCreativeSummary column below.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column describe1;
        
        private readonly global::Prilarix.Data.V3.Column describe2;
        
        private readonly global::Prilarix.Data.V3.Column describe3;
        
        /// <summary>
        /// Url1 to Url3 are link columns kept apart from the ImageUrl columns of the same slot, so
        /// a slot carries two URL columns.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column url1;
        
        private readonly global::Prilarix.Data.V3.Column url2;
        
        private readonly global::Prilarix.Data.V3.Column url3;
        
        // The creative summary, which 032 BComponentSearchThreePic's insert word edit (ProcessWordEditRow) reads and writes.
        private readonly global::Prilarix.Data.V3.Column componentCreativeSummary;
        
        public global::Prilarix.Data.V3.Column ImageUrl1
        {
            // NoInlining stops the JIT from inlining this getter, so each read is a real call; all
            // seventeen getters in this class carry the same attribute.
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the field with no check or conversion, so a reader gets whatever the
                // field holds.
                return this.imageUrl1;
            }
        }
        
        public global::Prilarix.Data.V3.Column ImageUrl2
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.imageUrl2;
            }
        }
        
        public global::Prilarix.Data.V3.Column ImageUrl3
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.imageUrl3;
            }
        }
        
        public global::Prilarix.Data.V3.Column ComponentID
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Unlike the numbered getters, this one serves the whole row, and it is the only
                // column shared with no slot.
                return this.componentID;
            }
        }
        
        public global::Prilarix.Data.V3.Column Title1
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.title1;
            }
        }
        
        public global::Prilarix.Data.V3.Column Title2
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.title2;
            }
        }
        
        public global::Prilarix.Data.V3.Column Title3
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.title3;
            }
        }
        
        public global::Prilarix.Data.V3.Column Image1ID
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Image IDs follow the pattern Image1ID rather than ImageID1, unlike ImageUrl1 and
                // Title1, so a name built from a slot number has to place the digit differently
                // here.
                return this.image1ID;
            }
        }
        
        public global::Prilarix.Data.V3.Column Image2ID
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.image2ID;
            }
        }
        
        public global::Prilarix.Data.V3.Column Image3ID
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.image3ID;
            }
        }
        
        public global::Prilarix.Data.V3.Column Describe1
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Each Describe getter returns its own field, so Describe1 through Describe3 never
                // share a Column.
                return this.describe1;
            }
        }
        
        public global::Prilarix.Data.V3.Column Describe2
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.describe2;
            }
        }
        
        public global::Prilarix.Data.V3.Column Describe3
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.describe3;
            }
        }
        
        public global::Prilarix.Data.V3.Column Url1
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Url1 returns the link column of slot one, which is a separate field from
                // imageUrl1.
                return this.url1;
            }
        }
        
        public global::Prilarix.Data.V3.Column Url2
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.url2;
            }
        }
        
        public global::Prilarix.Data.V3.Column Url3
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.url3;
            }
        }
        
        /// <summary>
        /// Only a getter is declared, so callers can read this Column but cannot swap in another
        /// one.
        /// </summary>
        public global::Prilarix.Data.V3.Column ComponentCreativeSummary
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the summary field as stored, in the same way as the slot getters.
                return this.componentCreativeSummary;
            }
        }
    }
}
