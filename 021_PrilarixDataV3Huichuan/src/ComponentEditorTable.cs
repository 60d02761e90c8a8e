/*
 * Extends ComponentTable with three more columns, of types String, Int32 and Boolean, each exposed
 * through a read-only property. The public constructor lets the base class take name, title and
 * keys first, then creates the columns with the inherited Create method and stores them in
 * readonly fields, so they cannot be replaced later.
 */
namespace Prilarix.Data.V3.Huichuan
{
    using System;
    using System.Runtime.CompilerServices;
    using Prilarix.Data.V3;

    public class ComponentEditorTable : Prilarix.Data.V3.Huichuan.ComponentTable
    {
        private readonly Prilarix.Data.V3.Column editorTag;

        private readonly Prilarix.Data.V3.Column localStatus;

        private readonly Prilarix.Data.V3.Column repeat;

        /// <summary>
        /// For subclasses that pass no arguments: it chains to the public constructor with a null
        /// name and, through params, an empty DBKey array, so the three columns are still created.
        /// </summary>
        protected ComponentEditorTable() : this(null, string.Empty) { }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentEditorTable(string name, string title, params Prilarix.Data.V3.DBKey[] dbKeys) : base(name, title, dbKeys)
        {
            // Runs only after base(name, title, dbKeys) has returned. Each column gets an empty
            // DBKey array, so none has keys of its own.
            editorTag = base.Create("", "", DataType.String, System.Array.Empty<DBKey>());
            localStatus = base.Create("", "", DataType.Int32, System.Array.Empty<DBKey>());
            repeat = base.Create("", "", DataType.Boolean, System.Array.Empty<DBKey>());
        }

        public Prilarix.Data.V3.Column EditorTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return editorTag;
            }
        }

        public Prilarix.Data.V3.Column LocalStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return localStatus;
            }
        }

        public Prilarix.Data.V3.Column Repeat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return repeat;
            }
        }

    }
}
