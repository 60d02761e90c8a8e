namespace Prilarix.Data.V3.Huichuan
{
    using global::QuaveNor;
    using Prilarix.Data;

    /// <summary>
    /// Layout for an Android app download component. It holds the app's identity, package, download
    /// link and the disclosure fields shown with the download.
    /// </summary>
    public class ComponentAndroidAppEditor : global::Prilarix.Data.V3.Huichuan.ComponentEditorTable
    {
        /// <summary>
        /// The component's own ID, separate from the app ID kept in Appid.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column componentID;
        
        /// <summary>
        /// Short description. The detail layout adds a separate Longdesc, which this layout does
        /// not have.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column desc;
        
        /// <summary>
        /// Two tag slots, numbered 1 and 2.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column tag1;
        
        private readonly global::Prilarix.Data.V3.Column tag2;
        
        /// <summary>
        /// Appid and Channelid are separate columns, so the same app can be kept with different
        /// channel values.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column appid;
        
        private readonly global::Prilarix.Data.V3.Column channelid;
        
        /// <summary>
        /// Lower-case names such as apppackagename are used as they stand. The public properties
        /// only capitalise the first letter.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column apppackagename;
        
        private readonly global::Prilarix.Data.V3.Column appname;
        
        /// <summary>
        /// The app's icon or picture column, separate from any component image.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column apppic;
        
        /// <summary>
        /// Download link. The detail layout adds Appdetailurl next to it.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column appdownloadurl;
        
        /// <summary>
        /// Version name column, apart from the package name.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column appversionname;
        
        private readonly global::Prilarix.Data.V3.Column appdeveloper;
        
        /// <summary>
        /// Privacy, permission and developer details are each kept in their own column.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column appprivacy;
        
        private readonly global::Prilarix.Data.V3.Column apppermission;
        
        /// <summary>
        /// Links to material library entries. Both app layouts have it, and the picture layouts do
        /// not.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column materialLibRelations;
        
        /// <summary>
        /// Each accessor returns its field with no lazy creation.
        /// </summary>
        public global::Prilarix.Data.V3.Column ComponentID
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.componentID;
            }
        }
        
        public global::Prilarix.Data.V3.Column Desc
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.desc;
            }
        }
        
        public global::Prilarix.Data.V3.Column Tag1
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.tag1;
            }
        }
        
        public global::Prilarix.Data.V3.Column Tag2
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.tag2;
            }
        }
        
        /// <summary>
        /// The property is named Appid, not AppId. Callers must use this exact spelling.
        /// </summary>
        public global::Prilarix.Data.V3.Column Appid
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.appid;
            }
        }
        
        public global::Prilarix.Data.V3.Column Channelid
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.channelid;
            }
        }
        
        /// <summary>
        /// The property is named Apppackagename, with three p's in a row.
        /// </summary>
        public global::Prilarix.Data.V3.Column Apppackagename
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.apppackagename;
            }
        }
        
        public global::Prilarix.Data.V3.Column Appname
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.appname;
            }
        }
        
        public global::Prilarix.Data.V3.Column Apppic
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.apppic;
            }
        }
        
        public global::Prilarix.Data.V3.Column Appdownloadurl
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.appdownloadurl;
            }
        }
        
        public global::Prilarix.Data.V3.Column Appversionname
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.appversionname;
            }
        }
        
        public global::Prilarix.Data.V3.Column Appdeveloper
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.appdeveloper;
            }
        }
        
        public global::Prilarix.Data.V3.Column Appprivacy
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.appprivacy;
            }
        }
        
        public global::Prilarix.Data.V3.Column Apppermission
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.apppermission;
            }
        }
        
        /// <summary>
        /// Shared by name with ComponentAndroidAppDetailEditor.
        /// </summary>
        public global::Prilarix.Data.V3.Column MaterialLibRelations
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.materialLibRelations;
            }
        }
    }
}
