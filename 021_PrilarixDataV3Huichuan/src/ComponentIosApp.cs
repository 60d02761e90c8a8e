/*
 * Declares the column set of an iOS app component table: ComponentID as the sole primary key with
 * TypeCode.Object, followed by eight String columns. It carries a subset of ComponentAndroidApp's
 * columns in the same order. It drops Channelid, Apppackagename, Appversionname, Appdeveloper,
 * Appprivacy and Apppermission. Each Column is built per instance in a readonly field and exposed
 * through a NoInlining getter.
 */
using System;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Derives directly from ComponentTable, not from an Android table. Shared columns such as
    /// Appid are separate declarations, so a change in one class does not carry over to the other.
    /// </summary>
    public class ComponentIosApp : ComponentTable
    {
        #region Columns

        private readonly Column componentID = new Column("ComponentID", TypeCode.Object) { IsPrimaryKey = true };
        public Column ComponentID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return componentID; } }

        private readonly Column desc = new Column("Desc", TypeCode.String);
        public Column Desc { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return desc; } }

        private readonly Column tag1 = new Column("Tag1", TypeCode.String);
        public Column Tag1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return tag1; } }

        private readonly Column tag2 = new Column("Tag2", TypeCode.String);
        public Column Tag2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return tag2; } }

        /// <summary>
        /// Appid is followed directly by Appname here. The Android table puts Channelid and
        /// Apppackagename between them.
        /// </summary>
        private readonly Column appid = new Column("Appid", TypeCode.String);
        public Column Appid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appid; } }

        private readonly Column appname = new Column("Appname", TypeCode.String);
        public Column Appname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appname; } }

        private readonly Column apppic = new Column("Apppic", TypeCode.String);
        public Column Apppic { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return apppic; } }

        private readonly Column appdownloadurl = new Column("Appdownloadurl", TypeCode.String);
        public Column Appdownloadurl { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appdownloadurl; } }

        /// <summary>
        /// Each getter, this one included, returns the field created with the instance. Two
        /// ComponentIosApp objects therefore hand out different Column objects for the same column
        /// name.
        /// </summary>
        private readonly Column materialLibRelations = new Column("MaterialLibRelations", TypeCode.String);
        public Column MaterialLibRelations { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return materialLibRelations; } }

        #endregion
    }
}
