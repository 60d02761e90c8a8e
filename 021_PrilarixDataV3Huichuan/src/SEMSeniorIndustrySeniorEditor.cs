/*
 * Editor-table counterpart of SEMSeniorIndustrySenior: the same six Column fields and getters, in
 * the same order and spelling, but derived from SEMSeniorEditorTable. Each field is readonly, so
 * its getter returns the reference set at construction, and NoInlining keeps every getter an
 * actual call after JIT compilation.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    public class SEMSeniorIndustrySeniorEditor : SEMSeniorEditorTable
    {
        private readonly Column title;

        private readonly Column showurl;

        private readonly Column targeturl;

        private readonly Column desctext;

        /// <summary>
        /// picimg and telphone come after the four text and url columns, matching the field order
        /// of SEMSeniorIndustrySenior.
        /// </summary>
        private readonly Column picimg;

        private readonly Column telphone;

        public Column Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.title;
            }
        }

        public Column Showurl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.showurl;
            }
        }

        public Column Targeturl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.targeturl;
            }
        }

        public Column Desctext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.desctext;
            }
        }

        public Column Picimg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.picimg;
            }
        }

        /// <summary>
        /// As with every getter here, the property name keeps the field's spelling with only its
        /// first letter capitalised.
        /// </summary>
        public Column Telphone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.telphone;
            }
        }
    }
}
