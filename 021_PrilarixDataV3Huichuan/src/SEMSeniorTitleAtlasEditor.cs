/*
 * Exposes a table's columns as Column handles: each private readonly field is returned unchanged
 * by a get-only property, so callers can read a handle but cannot replace it. The class adds these
 * columns on top of what SEMSeniorEditorTable provides, and every getter carries the same
 * no-inlining attribute.
 */
using System.Runtime.CompilerServices;
using QuaveNor.V3;

namespace Prilarix.Data.V3.Huichuan
{
    public class SEMSeniorTitleAtlasEditor : SEMSeniorEditorTable
    {
        /// <summary>
        /// The table as the HuiChuan database holds it (HuiChuan.SEMSeniorTitleAtlasEditor), for the Bll that reads it as SEMSeniorTitleAtlasEditor.Instance through HuiChuan.SEMSeniorTitleAtlasEditor.
        /// </summary>
        public SEMSeniorTitleAtlasEditor Instance => Prilarix.Data.V3.HuiChuan.SEMSeniorTitleAtlasEditor;

        /// <summary>
        /// Being readonly, these fields can be assigned only in a field initializer or a
        /// constructor of this class; after construction each property always returns the same
        /// handle.
        /// </summary>
        private readonly Column _title;
        private readonly Column _desctext;
        private readonly Column _showurl;
        private readonly Column _targeturl;
        private readonly Column _subtitleh1_1;
        private readonly Column _subtitleh1_2;
        private readonly Column _subtitleh1_3;
        /// <summary>
        /// The three picture columns follow the same one-field-one-getter pattern as the three
        /// subtitle columns above.
        /// </summary>
        private readonly Column _pic1img;
        private readonly Column _pic2img;
        private readonly Column _pic3img;
        /// <summary>
        /// Written for 032 BSEMSeniorTitleAtlas.RowEdits's restore, which reads and writes it (ESysEffectiveStatus).
        /// </summary>
        private readonly Column _updateStatus;


        public Column Title
        {
            // NoInlining tells the JIT to keep this getter as a real method call instead of
            // copying the field read into the caller; the same attribute is on every getter here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _title; }
        }
        public Column Desctext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _desctext; }
        }
        public Column Showurl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _showurl; }
        }
        public Column Targeturl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _targeturl; }
        }
        public Column Subtitleh1_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subtitleh1_1; }
        }
        public Column Subtitleh1_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subtitleh1_2; }
        }
        public Column Subtitleh1_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subtitleh1_3; }
        }
        public Column Pic1img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pic1img; }
        }
        public Column Pic2img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pic2img; }
        }
        public Column Pic3img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pic3img; }
        }
        /// <summary>
        /// UpdateStatus is exposed like the content columns, with no setter, so the restore code
        /// named on its field changes column values, not the handle itself.
        /// </summary>
        public Column UpdateStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _updateStatus; }
        }

    }
}
