/*
 * Holds the same nineteen Column handles as SEMSeniorWindow, name for name and in the same order,
 * but derives from SEMSeniorEditorTable instead of SEMSeniorTable. It adds no column of its own,
 * unlike SEMSeniorTitleAtlasEditor, which adds UpdateStatus to its counterpart. Each column sits
 * in a readonly field, assignable only during construction. Each getter returns its field
 * unchanged, so every read gives the same reference.
 */
using System.Runtime.CompilerServices;
using QuaveNor.V3;

namespace Prilarix.Data.V3.Huichuan
{
    public class SEMSeniorWindowEditor : SEMSeniorEditorTable
    {
        /// <summary>
        /// The list matches SEMSeniorWindow exactly: a title and two URLs, then four subtitle,
        /// description and path groups, then four images.
        /// </summary>
        private readonly Column _title;
        private readonly Column _showurl;
        private readonly Column _targeturl;
        private readonly Column _subtitleh1_1;
        private readonly Column _subdesch1_1;
        private readonly Column _subpathurl_1;
        private readonly Column _subtitleh1_2;
        private readonly Column _subdesch1_2;
        private readonly Column _subpathurl_2;
        private readonly Column _subtitleh1_3;
        private readonly Column _subdesch1_3;
        private readonly Column _subpathurl_3;
        private readonly Column _subtitleh1_4;
        private readonly Column _subdesch1_4;
        private readonly Column _subpathurl_4;
        private readonly Column _pic1img;
        private readonly Column _pic2img;
        private readonly Column _pic3img;
        private readonly Column _pic4img;

        /// <summary>
        /// NoInlining keeps each getter here a real call that the JIT does not inline; the body
        /// only returns the field.
        /// </summary>
        public Column Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _title; }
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
        /// <summary>
        /// Groups are numbered _1 to _4. Each holds a subtitle, a sub-description and a sub-path
        /// URL, mirroring the layout of SEMSeniorWindow.
        /// </summary>
        public Column Subtitleh1_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subtitleh1_1; }
        }
        public Column Subdesch1_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subdesch1_1; }
        }
        public Column Subpathurl_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subpathurl_1; }
        }
        public Column Subtitleh1_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subtitleh1_2; }
        }
        public Column Subdesch1_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subdesch1_2; }
        }
        public Column Subpathurl_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subpathurl_2; }
        }
        public Column Subtitleh1_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subtitleh1_3; }
        }
        public Column Subdesch1_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subdesch1_3; }
        }
        public Column Subpathurl_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subpathurl_3; }
        }
        public Column Subtitleh1_4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subtitleh1_4; }
        }
        public Column Subdesch1_4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subdesch1_4; }
        }
        public Column Subpathurl_4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subpathurl_4; }
        }
        /// <summary>
        /// The four image columns close the class, as they do in SEMSeniorWindow.
        /// </summary>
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
        public Column Pic4img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pic4img; }
        }
    }
}
