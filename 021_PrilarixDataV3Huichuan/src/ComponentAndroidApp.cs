/*
 * Declares the column set of an Android app component table by subclassing ComponentTable and
 * holding one Column object for each field. Each Column is built once per instance in a readonly
 * field initializer from a name string and a TypeCode. A get-only property then hands out that
 * same object. ComponentID is the one column flagged as primary key and the one typed
 * TypeCode.Object. The other fourteen columns are TypeCode.String.
 */
using System;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class ComponentAndroidApp : ComponentTable
    {
        #region Columns

        /// <summary>
        /// Primary-key column. The object initializer sets IsPrimaryKey right after the Column
        /// constructor runs, so the flag is already in place when the field is first read. Its type
        /// code is Object, unlike every other column in this class.
        /// </summary>
        private readonly Column componentID = new Column("ComponentID", TypeCode.Object) { IsPrimaryKey = true };
        /// <summary>
        /// Returns the stored readonly field, so repeated reads on one instance yield the same
        /// Column object. NoInlining stops the JIT from inlining this accessor, so each read stays
        /// a real call. Every property in the file carries the same attribute.
        /// </summary>
        public Column ComponentID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return componentID; } }

        /// <summary>
        /// Column receives the string literal, not the property name. Renaming the property leaves
        /// the column name unchanged, while editing the literal changes it without touching
        /// callers.
        /// </summary>
        private readonly Column desc = new Column("Desc", TypeCode.String);
        public Column Desc { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return desc; } }

        private readonly Column tag1 = new Column("Tag1", TypeCode.String);
        public Column Tag1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return tag1; } }

        private readonly Column tag2 = new Column("Tag2", TypeCode.String);
        public Column Tag2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return tag2; } }

        /// <summary>
        /// Appid through Apppermission are plain String columns with no key flag, declared in the
        /// same field-and-property pattern as Desc and the tags.
        /// </summary>
        private readonly Column appid = new Column("Appid", TypeCode.String);
        public Column Appid { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appid; } }

        /// <summary>
        /// Channelid and Apppackagename are declared here but not in ComponentIosApp, which goes
        /// straight from Appid to Appname.
        /// </summary>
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

        private readonly Column appversionname = new Column("Appversionname", TypeCode.String);
        public Column Appversionname { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appversionname; } }

        private readonly Column appdeveloper = new Column("Appdeveloper", TypeCode.String);
        public Column Appdeveloper { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appdeveloper; } }

        private readonly Column appprivacy = new Column("Appprivacy", TypeCode.String);
        public Column Appprivacy { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return appprivacy; } }

        private readonly Column apppermission = new Column("Apppermission", TypeCode.String);
        public Column Apppermission { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return apppermission; } }

        /// <summary>
        /// MaterialLibRelations is the last column and is typed String like the rest. The table
        /// gives it no setting beyond its name and type code.
        /// </summary>
        private readonly Column materialLibRelations = new Column("MaterialLibRelations", TypeCode.String);
        public Column MaterialLibRelations { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return materialLibRelations; } }

        #endregion
    }
}
