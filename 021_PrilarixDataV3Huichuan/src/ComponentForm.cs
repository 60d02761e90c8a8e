/*
 * Declares the six columns of a form component table on top of ComponentTable. These are a
 * primary-key ComponentID of TypeCode.Object and five String columns: Tip, FormContent1 to
 * FormContent3, and ButtonText. Each Column lives in a readonly field and is returned by a
 * NoInlining getter.
 */
using System;

namespace Prilarix.Data.V3.Huichuan
{
    public class ComponentForm : ComponentTable
    {
        #region Columns

        private readonly Column componentID = new Column("ComponentID", TypeCode.Object) { IsPrimaryKey = true };
        public Column ComponentID { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return componentID; } }

        private readonly Column tip = new Column("Tip", TypeCode.String);
        public Column Tip { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return tip; } }

        /// <summary>
        /// FormContent1 to FormContent3 are fixed, separate columns. The table has no further slot
        /// for form content.
        /// </summary>
        private readonly Column formContent1 = new Column("FormContent1", TypeCode.String);
        public Column FormContent1 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return formContent1; } }

        private readonly Column formContent2 = new Column("FormContent2", TypeCode.String);
        public Column FormContent2 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return formContent2; } }

        private readonly Column formContent3 = new Column("FormContent3", TypeCode.String);
        public Column FormContent3 { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return formContent3; } }

        /// <summary>
        /// ButtonText has the same name literal as in ComponentPhone, but the two are distinct
        /// Column objects owned by different table instances. Unlike the app and phone tables, this
        /// table has no MaterialLibRelations column.
        /// </summary>
        private readonly Column buttonText = new Column("ButtonText", TypeCode.String);
        public Column ButtonText { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return buttonText; } }
        #endregion
    }
}
