/*
 * Declares six Column references on top of what SEMSeniorTable provides, each in a private
 * readonly field with a NoInlining getter that returns it unchanged. The same six names, in the
 * same order, appear in SEMSeniorIndustrySeniorEditor, which differs only in deriving from
 * SEMSeniorEditorTable.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Huichuan
{
    public class SEMSeniorIndustrySenior : SEMSeniorTable
    {
        /// <summary>
        /// Field order here puts showurl and targeturl before desctext, unlike the Hotspot and
        /// Navigation classes, so columns can be paired across these classes only by name, not by
        /// position.
        /// </summary>
        private readonly Column title;

        private readonly Column showurl;

        private readonly Column targeturl;

        private readonly Column desctext;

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
        /// Telphone keeps the field's spelling, so callers must use that exact name.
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
