/*
 * Gives an editor table a set of columns, each a Column object. Three readonly fields are read
 * through getters marked NoInlining. Five *Content properties forward to columns this class or its
 * base already holds. Nine more Column values are made with Column.Define under this type and a
 * fixed name. None of the members keeps state beyond the fields, so each read returns what the
 * field, or the forwarded property, holds at that moment.
 */
namespace Prilarix.Data.V3.Huichuan
{
    using global::QuaveNor;
    using Prilarix.Data;

    /// <summary>
    /// ComponentLevel, LocalStatus, Pause and Status are not declared in this class, so the
    /// forwarders below read them from ComponentEditorTable.
    /// </summary>
    public class ComponentSearchBigPicEditor : global::Prilarix.Data.V3.Huichuan.ComponentEditorTable
    {
        /// <summary>
        /// Being readonly, this field can be set only by an initializer or a constructor of this
        /// class, and it is read only through ImageUrl.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column imageUrl;
        
        private readonly global::Prilarix.Data.V3.Column imageID;
        
        private readonly global::Prilarix.Data.V3.Column componentID;
        
        public global::Prilarix.Data.V3.Column ImageUrl
        {
            // NoInlining stops the JIT from inlining this getter, so each read of ImageUrl is a
            // real method call; the ImageID and ComponentID getters carry the same attribute.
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

        // The names 033 ComponentSearchBigPic's column set compares with (the *Content form): the built columns of the
        // same meaning, and, for the picture's own texts no column held, those columns (named as the caller reads them).
        public global::Prilarix.Data.V3.Column ComponentLevelContent => ComponentLevel;
        /// <summary>
        /// Forwards to ComponentID and so returns the componentID field itself, not a second
        /// Column; both names give the same object.
        /// </summary>
        public global::Prilarix.Data.V3.Column ComponentIDContent => ComponentID;
        /// <summary>
        /// Each forwarder is expression-bodied and re-reads the base property on every access, so
        /// nothing is cached here.
        /// </summary>
        public global::Prilarix.Data.V3.Column LocalStatusContent => LocalStatus;
        public global::Prilarix.Data.V3.Column PauseContent => Pause;
        /// <summary>
        /// The names part here: the *Content name says ComponentStatus, but the column returned is
        /// the base Status.
        /// </summary>
        public global::Prilarix.Data.V3.Column ComponentStatusContent => Status;
        /// <summary>
        /// Field initializers run once per instance, before the ComponentEditorTable constructor
        /// body, so every new editor calls Column.Define nine times, each with this type as owner
        /// and one fixed column name.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column componentNameContent = global::Prilarix.Data.V3.Column.Define(typeof(ComponentSearchBigPicEditor), "ComponentName");
        private readonly global::Prilarix.Data.V3.Column languageContent = global::Prilarix.Data.V3.Column.Define(typeof(ComponentSearchBigPicEditor), "Language");
        private readonly global::Prilarix.Data.V3.Column formatContent = global::Prilarix.Data.V3.Column.Define(typeof(ComponentSearchBigPicEditor), "Format");
        private readonly global::Prilarix.Data.V3.Column adSpecContent = global::Prilarix.Data.V3.Column.Define(typeof(ComponentSearchBigPicEditor), "AdSpec");
        private readonly global::Prilarix.Data.V3.Column signatureContent = global::Prilarix.Data.V3.Column.Define(typeof(ComponentSearchBigPicEditor), "Signature");
        private readonly global::Prilarix.Data.V3.Column fileKeyContent = global::Prilarix.Data.V3.Column.Define(typeof(ComponentSearchBigPicEditor), "FileKey");
        private readonly global::Prilarix.Data.V3.Column advertisingGoalContent = global::Prilarix.Data.V3.Column.Define(typeof(ComponentSearchBigPicEditor), "AdvertisingGoal");
        private readonly global::Prilarix.Data.V3.Column targetProductContent = global::Prilarix.Data.V3.Column.Define(typeof(ComponentSearchBigPicEditor), "TargetProduct");
        private readonly global::Prilarix.Data.V3.Column accountIDsContent = global::Prilarix.Data.V3.Column.Define(typeof(ComponentSearchBigPicEditor), "AccountIDs");
        /// <summary>
        /// These nine properties return the Define results as stored, while the forwarders above go
        /// back to another property on each read.
        /// </summary>
        public global::Prilarix.Data.V3.Column ComponentNameContent => componentNameContent;
        public global::Prilarix.Data.V3.Column LanguageContent => languageContent;
        public global::Prilarix.Data.V3.Column FormatContent => formatContent;
        public global::Prilarix.Data.V3.Column AdSpecContent => adSpecContent;
        public global::Prilarix.Data.V3.Column SignatureContent => signatureContent;
        public global::Prilarix.Data.V3.Column FileKeyContent => fileKeyContent;
        public global::Prilarix.Data.V3.Column AdvertisingGoalContent => advertisingGoalContent;
        public global::Prilarix.Data.V3.Column TargetProductContent => targetProductContent;
        public global::Prilarix.Data.V3.Column AccountIDsContent => accountIDsContent;
    }
}
