/*
 * Exposes ten Column handles of a SEMSeniorTable subtype through read-only properties, each backed
 * by a readonly field and returned unchanged. Nothing here builds or alters a Column. A readonly
 * field can only be assigned during construction, so after that every read of a property yields
 * the same reference.
 */
using System.Runtime.CompilerServices;
using QuaveNor.V3;

namespace Prilarix.Data.V3.Huichuan
{
    public class SEMSeniorTitleAtlas : SEMSeniorTable
    {
        /// <summary>
        /// Ten columns in all: a title, a description, two URLs, three numbered subtitles and three
        /// numbered images; the _1 to _3 and pic1 to pic3 suffixes only number the repeated slots.
        /// </summary>
        private readonly Column _title;
        private readonly Column _desctext;
        private readonly Column _showurl;
        private readonly Column _targeturl;
        private readonly Column _subtitleh1_1;
        private readonly Column _subtitleh1_2;
        private readonly Column _subtitleh1_3;
        private readonly Column _pic1img;
        private readonly Column _pic2img;
        private readonly Column _pic3img;
        /// <summary>
        /// NoInlining keeps this getter and each one below a separate call that the JIT will not
        /// fold into its caller; the body adds no check and hands back whatever the field holds.
        /// </summary>
        public Column Title
        {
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
        /// <summary>
        /// Last of the ten getters; a further column follows the same pattern of one readonly field
        /// plus one getter.
        /// </summary>
        public Column Pic3img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _pic3img; }
        }

    }
}
