/*
 * Declares the five columns of a phone component table on ComponentTable. They are the
 * TypeCode.Object primary key ComponentID and the String columns ButtonText, Telphone,
 * PhoneLibRelations and MaterialLibRelations. Each is kept in a readonly field and returned by a
 * NoInlining getter.
 */
using System;

namespace Prilarix.Data.V3.Huichuan
{
    public class ComponentPhone : ComponentTable
    {
        #region Columns

        private readonly Column componentID = new Column("ComponentID", TypeCode.Object) { IsPrimaryKey = true };
        public Column ComponentID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return componentID; } }

        private readonly Column buttonText = new Column("ButtonText", TypeCode.String);
        public Column ButtonText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return buttonText; } }

        /// <summary>
        /// Column receives this name literal exactly as written, so a rename of the property leaves
        /// the column name unchanged.
        /// </summary>
        private readonly Column telphone = new Column("Telphone", TypeCode.String);
        public Column Telphone { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return telphone; } }

        /// <summary>
        /// PhoneLibRelations appears only in this table. It sits beside MaterialLibRelations, which
        /// the app tables also declare, and both are plain String columns.
        /// </summary>
        private readonly Column phoneLibRelations = new Column("PhoneLibRelations", TypeCode.String);
        public Column PhoneLibRelations { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return phoneLibRelations; } }

        private readonly Column materialLibRelations = new Column("MaterialLibRelations", TypeCode.String);
        public Column MaterialLibRelations { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return materialLibRelations; } }

        #endregion
    }
}
