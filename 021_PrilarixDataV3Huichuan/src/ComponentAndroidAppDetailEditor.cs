namespace Prilarix.Data.V3.Huichuan
{
    using global::QuaveNor;
    using Prilarix.Data;

    /// <summary>
    /// Layout for an Android app detail component. It has every column of ComponentAndroidAppEditor
    /// plus six screenshot slots, a long description and a detail URL. The two classes do not share
    /// a base for these columns, so a change to one must be copied by hand to the other.
    /// </summary>
    public class ComponentAndroidAppDetailEditor : global::Prilarix.Data.V3.Huichuan.ComponentEditorTable
    {
        /// <summary>
        /// The component's own ID, apart from Appid.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column componentID;

        /// <summary>
        /// Six picture slots numbered 1 to 6, with the numeral inside the name (pic1img).
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column pic1img;

        private readonly global::Prilarix.Data.V3.Column pic2img;

        private readonly global::Prilarix.Data.V3.Column pic3img;

        private readonly global::Prilarix.Data.V3.Column pic4img;

        private readonly global::Prilarix.Data.V3.Column pic5img;

        /// <summary>
        /// The last picture slot. No column exists past 6.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column pic6img;

        /// <summary>
        /// Short description, kept apart from Longdesc below.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column desc;

        /// <summary>
        /// The same two tag slots as the download layout.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column tag1;

        private readonly global::Prilarix.Data.V3.Column tag2;

        /// <summary>
        /// Exists only on this detail layout.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column longdesc;

        /// <summary>
        /// Columns from here on match ComponentAndroidAppEditor by name, except Appdetailurl.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column appid;

        private readonly global::Prilarix.Data.V3.Column channelid;

        private readonly global::Prilarix.Data.V3.Column apppackagename;

        private readonly global::Prilarix.Data.V3.Column appname;

        /// <summary>
        /// App icon column, separate from the six picture slots.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column apppic;

        /// <summary>
        /// Download link, paired with Appdetailurl below.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column appdownloadurl;

        /// <summary>
        /// Detail page link, only on this layout.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column appdetailurl;

        /// <summary>
        /// Version name column, apart from the package name.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column appversionname;

        private readonly global::Prilarix.Data.V3.Column appdeveloper;

        /// <summary>
        /// Privacy, permission and developer details each have their own column, as in the download
        /// layout.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column appprivacy;

        private readonly global::Prilarix.Data.V3.Column apppermission;

        /// <summary>
        /// Material library links, shared by name with the download layout.
        /// </summary>
        private readonly global::Prilarix.Data.V3.Column materialLibRelations;

        /// <summary>
        /// Each accessor returns its backing field unchanged.
        /// </summary>
        public global::Prilarix.Data.V3.Column ComponentID
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.componentID;
            }
        }

        /// <summary>
        /// Pic1img to Pic6img map one to one to the six picture fields.
        /// </summary>
        public global::Prilarix.Data.V3.Column Pic1img
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.pic1img;
            }
        }

        public global::Prilarix.Data.V3.Column Pic2img
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.pic2img;
            }
        }

        public global::Prilarix.Data.V3.Column Pic3img
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.pic3img;
            }
        }

        public global::Prilarix.Data.V3.Column Pic4img
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.pic4img;
            }
        }

        public global::Prilarix.Data.V3.Column Pic5img
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.pic5img;
            }
        }

        public global::Prilarix.Data.V3.Column Pic6img
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.pic6img;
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
        /// Only this layout exposes Longdesc.
        /// </summary>
        public global::Prilarix.Data.V3.Column Longdesc
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.longdesc;
            }
        }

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

        /// <summary>
        /// Only this layout exposes Appdetailurl.
        /// </summary>
        public global::Prilarix.Data.V3.Column Appdetailurl
        {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.appdetailurl;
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
        /// Same property name as on ComponentAndroidAppEditor, so shared code can treat both alike.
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
