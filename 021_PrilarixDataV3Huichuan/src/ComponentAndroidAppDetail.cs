/*
 * Declares the column set of a detailed Android app component table. It holds every column that
 * ComponentAndroidApp declares, in the same relative order, plus Pic1img to Pic6img, Longdesc and
 * Appdetailurl. Each Column is created per instance in a readonly field initializer and returned
 * unchanged by a NoInlining getter. ComponentID is the sole primary-key column and the sole
 * TypeCode.Object column. The remaining twenty-two columns are TypeCode.String.
 */
using System;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Derives from ComponentTable, not from ComponentAndroidApp, so the shared columns are
    /// declared a second time here. A change to one of them in ComponentAndroidApp, such as its
    /// name literal or type code, is not picked up by this class.
    /// </summary>
    public class ComponentAndroidAppDetail : ComponentTable
    {
        #region Columns

        /// <summary>
        /// Same key definition as in the other component tables: the name ComponentID,
        /// TypeCode.Object, and IsPrimaryKey set through the object initializer.
        /// </summary>
        private readonly Column componentID = new Column("ComponentID", TypeCode.Object) { IsPrimaryKey = true };
        /// <summary>
        /// Returns the readonly field, so the Column identity stays fixed for the life of the
        /// instance. NoInlining forces a real method call on every read.
        /// </summary>
        public Column ComponentID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return componentID; } }

        /// <summary>
        /// Pic1img to Pic6img are six separate String columns, not one collection. A seventh
        /// picture would need another field-and-property pair in the same pattern.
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

        /// <summary>
        /// Desc, Tag1 and Tag2 follow the six picture columns, the same trio that opens
        /// ComponentAndroidApp right after its key.
        /// </summary>
        private readonly Column desc = new Column("Desc", TypeCode.String);
        public Column Desc { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return desc; } }

        private readonly Column tag1 = new Column("Tag1", TypeCode.String);
        public Column Tag1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return tag1; } }

        private readonly Column tag2 = new Column("Tag2", TypeCode.String);
        public Column Tag2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return tag2; } }

        /// <summary>
        /// Longdesc sits between Tag2 and Appid. It is absent from ComponentAndroidApp, which has
        /// only Desc.
        /// </summary>
        private readonly Column longdesc = new Column("Longdesc", TypeCode.String);
        public Column Longdesc { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return longdesc; } }

        private readonly Column appid = new Column("Appid", TypeCode.String);
        public Column Appid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appid; } }

        private readonly Column channelid = new Column("Channelid", TypeCode.String);
        public Column Channelid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return channelid; } }

        private readonly Column apppackagename = new Column("Apppackagename", TypeCode.String);
        public Column Apppackagename { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return apppackagename; } }

        private readonly Column appname = new Column("Appname", TypeCode.String);
        public Column Appname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appname; } }

        private readonly Column apppic = new Column("Apppic", TypeCode.String);
        public Column Apppic { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return apppic; } }

        private readonly Column appdownloadurl = new Column("Appdownloadurl", TypeCode.String);
        public Column Appdownloadurl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appdownloadurl; } }

        /// <summary>
        /// Appdetailurl is the other column this class adds over ComponentAndroidApp. It comes
        /// right after Appdownloadurl in declaration order.
        /// </summary>
        private readonly Column appdetailurl = new Column("Appdetailurl", TypeCode.String);
        public Column Appdetailurl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appdetailurl; } }

        private readonly Column appversionname = new Column("Appversionname", TypeCode.String);
        public Column Appversionname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appversionname; } }

        private readonly Column appdeveloper = new Column("Appdeveloper", TypeCode.String);
        public Column Appdeveloper { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appdeveloper; } }

        private readonly Column appprivacy = new Column("Appprivacy", TypeCode.String);
        public Column Appprivacy { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appprivacy; } }

        private readonly Column apppermission = new Column("Apppermission", TypeCode.String);
        public Column Apppermission { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return apppermission; } }

        private readonly Column materialLibRelations = new Column("MaterialLibRelations", TypeCode.String);
        /// <summary>
        /// Final column. Like all the others it is an instance field, so each
        /// ComponentAndroidAppDetail object carries its own set of twenty-three Column objects.
        /// </summary>
        public Column MaterialLibRelations { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return materialLibRelations; } }

        #endregion

    }
}
