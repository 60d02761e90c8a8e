/*
 * Describes a SEMSeniorTable subtype with nineteen Column handles: a title, a display URL and a
 * target URL, then four numbered groups of subtitle, sub-description and sub-path URL, and finally
 * four numbered images. Every column is held in a readonly field and exposed by a getter that
 * returns it unchanged. After construction each property therefore always yields the same Column
 * reference. Unlike SEMSeniorTitleAtlas it has no description column, and it carries four slots of
 * each repeated kind instead of three.
 */
using System.Runtime.CompilerServices;
using QuaveNor.V3;

namespace Prilarix.Data.V3.Huichuan
{
    public class SEMSeniorWindow : SEMSeniorTable
    {
        /// <summary>
        /// Fields run as the three top-level columns, then the groups by index (subtitle,
        /// description and path URL for _1 through _4), then the four images; the getters below
        /// follow the same order.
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
        /// NoInlining keeps this getter and every one below a separate call that the JIT does not
        /// inline into its callers.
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
        /// Subtitleh1_1, Subdesch1_1 and Subpathurl_1 form the first of four groups sharing a
        /// suffix; a fifth group would take three new fields and three new getters.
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
        /// Pic1img to Pic4img number four image slots, one more than SEMSeniorTitleAtlas has.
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
