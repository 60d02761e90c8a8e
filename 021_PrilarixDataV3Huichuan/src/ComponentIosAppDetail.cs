/*
 * Declares the column set of a detailed iOS app component table, seventeen columns in all. It has
 * the columns of ComponentIosApp plus Pic1img to Pic6img, Longdesc and Appdetailurl. ComponentID
 * is the only primary key and the only TypeCode.Object column, and the other sixteen are String.
 * As in the other tables, each Column is created in a readonly instance field initializer and
 * returned unchanged by a getter marked NoInlining.
 */
using System;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Parallels ComponentAndroidAppDetail, with the same picture, Longdesc and Appdetailurl
    /// columns in the same relative order. It lacks Channelid, Apppackagename, Appversionname,
    /// Appdeveloper, Appprivacy and Apppermission.
    /// </summary>
    public class ComponentIosAppDetail : ComponentTable
    {
        #region Columns

        /// <summary>
        /// Key column with the same name, type code and primary-key flag as in every other
        /// component table here.
        /// </summary>
        private readonly Column componentID = new Column("ComponentID", TypeCode.Object) { IsPrimaryKey = true };
        public Column ComponentID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return componentID; } }

        /// <summary>
        /// The six picture columns come straight after the key and ahead of Desc, matching the
        /// layout of the Android detail table.
        /// </summary>
        private readonly Column pic1img = new Column("Pic1img", TypeCode.String);
        public Column Pic1img { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return pic1img; } }

        private readonly Column pic2img = new Column("Pic2img", TypeCode.String);
        public Column Pic2img { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return pic2img; } }

        private readonly Column pic3img = new Column("Pic3img", TypeCode.String);
        public Column Pic3img { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return pic3img; } }

        private readonly Column pic4img = new Column("Pic4img", TypeCode.String);
        public Column Pic4img { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return pic4img; } }

        private readonly Column pic5img = new Column("Pic5img", TypeCode.String);
        public Column Pic5img { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return pic5img; } }

        private readonly Column pic6img = new Column("Pic6img", TypeCode.String);
        public Column Pic6img { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return pic6img; } }

        private readonly Column desc = new Column("Desc", TypeCode.String);
        public Column Desc { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return desc; } }

        private readonly Column tag1 = new Column("Tag1", TypeCode.String);
        public Column Tag1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return tag1; } }

        private readonly Column tag2 = new Column("Tag2", TypeCode.String);
        public Column Tag2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return tag2; } }

        /// <summary>
        /// Longdesc and Appdetailurl, together with the six picture columns, are what this table
        /// adds over ComponentIosApp. Longdesc is declared right after the tags.
        /// </summary>
        private readonly Column longdesc = new Column("Longdesc", TypeCode.String);
        public Column Longdesc { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return longdesc; } }

        private readonly Column appid = new Column("Appid", TypeCode.String);
        public Column Appid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appid; } }

        /// <summary>
        /// Appname follows Appid with nothing between them, as in ComponentIosApp.
        /// </summary>
        private readonly Column appname = new Column("Appname", TypeCode.String);
        public Column Appname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appname; } }

        private readonly Column apppic = new Column("Apppic", TypeCode.String);
        public Column Apppic { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return apppic; } }

        private readonly Column appdownloadurl = new Column("Appdownloadurl", TypeCode.String);
        public Column Appdownloadurl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appdownloadurl; } }

        /// <summary>
        /// Appdetailurl follows Appdownloadurl, the same placement as in ComponentAndroidAppDetail.
        /// </summary>
        private readonly Column appdetailurl = new Column("Appdetailurl", TypeCode.String);
        public Column Appdetailurl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appdetailurl; } }

        private readonly Column materialLibRelations = new Column("MaterialLibRelations", TypeCode.String);
        /// <summary>
        /// As in each app table in this namespace, the last column is MaterialLibRelations, a
        /// String column without a key flag.
        /// </summary>
        public Column MaterialLibRelations { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return materialLibRelations; } }

        #endregion
    }
}
