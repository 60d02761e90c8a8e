/*
 * Describes a SEMSeniorTable subtype with fourteen Column handles: a title, a description, a
 * display URL and a target URL, then three numbered groups of tag, sub-path text and sub-path URL,
 * and a single unnumbered image. Each column lives in a readonly field that can be set only during
 * construction, and its getter hands it back unchanged. Unlike SEMSeniorTitleAtlas and
 * SEMSeniorWindow, it has one image column rather than several.
 */
using System.Runtime.CompilerServices;
using QuaveNor.V3;

namespace Prilarix.Data.V3.Huichuan
{
    public class SEMSenitorLabeltext : SEMSeniorTable
    {
        private readonly Column _title;
        private readonly Column _desctext;
        private readonly Column _showurl;
        private readonly Column _targeturl;
        /// <summary>
        /// Tag1h1, Subpathtext_1 and Subpathurl_1 form the first of three groups. Here the text
        /// column of each group is Subpathtext, whereas SEMSeniorWindow uses Subdesch1 and has no
        /// tag column.
        /// </summary>
        private readonly Column _tag1h1;
        private readonly Column _subpathtext_1;
        private readonly Column _subpathurl_1;
        private readonly Column _tag2h1;
        private readonly Column _subpathtext_2;
        private readonly Column _subpathurl_2;
        private readonly Column _tag3h1;
        private readonly Column _subpathtext_3;
        private readonly Column _subpathurl_3;
        private readonly Column _picimg;
        /// <summary>
        /// NoInlining keeps this getter and those below as separate calls that the JIT does not
        /// inline.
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
        public Column Tag1h1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tag1h1; }
        }
        public Column Subpathtext_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subpathtext_1; }
        }
        public Column Subpathurl_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subpathurl_1; }
        }
        public Column Tag2h1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tag2h1; }
        }
        public Column Subpathtext_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subpathtext_2; }
        }
        public Column Subpathurl_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subpathurl_2; }
        }
        public Column Tag3h1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _tag3h1; }
        }
        public Column Subpathtext_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subpathtext_3; }
        }
        public Column Subpathurl_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _subpathurl_3; }
        }
        /// <summary>
        /// Picimg carries no index, so this table has exactly one image column, against three in
        /// SEMSeniorTitleAtlas and four in SEMSeniorWindow.
        /// </summary>
        public Column Picimg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _picimg; }
        }
    }
}
