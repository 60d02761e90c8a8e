/*
 * Declares a SEMSeniorTable subclass with fifteen string-typed Column descriptors. These are
 * Title, Showurl and Targeturl, three numbered groups of Subpathh1, Subpathtext and Subpathurl,
 * and three picture columns. Each descriptor is created once per instance by a readonly field
 * initializer and returned unchanged by a NoInlining getter. Each name string matches the property
 * name exactly, including case and underscores.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Unlike SEMSeniorNebulaBanner and SEMSeniorPanorama, this class has no Desctext column.
    /// </summary>
    public class SEMSeniorPopularBooth : SEMSeniorTable
    {
        #region Columns

        private readonly Column _title = new Column("Title", DbType.String);
        public Column Title
        {
            // NoInlining keeps this getter, like every other getter here, from being inlined by
            // the JIT, so each read is a real call.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._title; }
        }

        private readonly Column _showurl = new Column("Showurl", DbType.String);
        public Column Showurl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._showurl; }
        }

        private readonly Column _targeturl = new Column("Targeturl", DbType.String);
        public Column Targeturl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._targeturl; }
        }

        /// <summary>
        /// Each numbered group runs h1, text and url in that order with a single-number suffix.
        /// SEMSeniorNavigationSupremeEditor instead uses two-part suffixes such as Subpathtext_1_1.
        /// </summary>
        private readonly Column _subpathh1_1 = new Column("Subpathh1_1", DbType.String);
        public Column Subpathh1_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathh1_1; }
        }

        private readonly Column _subpathtext_1 = new Column("Subpathtext_1", DbType.String);
        public Column Subpathtext_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathtext_1; }
        }

        private readonly Column _subpathurl_1 = new Column("Subpathurl_1", DbType.String);
        public Column Subpathurl_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathurl_1; }
        }

        private readonly Column _subpathh1_2 = new Column("Subpathh1_2", DbType.String);
        public Column Subpathh1_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathh1_2; }
        }

        private readonly Column _subpathtext_2 = new Column("Subpathtext_2", DbType.String);
        public Column Subpathtext_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathtext_2; }
        }

        private readonly Column _subpathurl_2 = new Column("Subpathurl_2", DbType.String);
        public Column Subpathurl_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathurl_2; }
        }

        private readonly Column _subpathh1_3 = new Column("Subpathh1_3", DbType.String);
        public Column Subpathh1_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathh1_3; }
        }

        private readonly Column _subpathtext_3 = new Column("Subpathtext_3", DbType.String);
        public Column Subpathtext_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathtext_3; }
        }

        /// <summary>
        /// Subpathurl_3 closes the last group; there is no fourth group in this class.
        /// </summary>
        private readonly Column _subpathurl_3 = new Column("Subpathurl_3", DbType.String);
        public Column Subpathurl_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathurl_3; }
        }

        /// <summary>
        /// The picture columns stop at Pic3img, one fewer than in SEMSeniorNavigationSupremeEditor.
        /// </summary>
        private readonly Column _pic1img = new Column("Pic1img", DbType.String);
        public Column Pic1img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._pic1img; }
        }

        private readonly Column _pic2img = new Column("Pic2img", DbType.String);
        public Column Pic2img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._pic2img; }
        }

        private readonly Column _pic3img = new Column("Pic3img", DbType.String);
        public Column Pic3img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._pic3img; }
        }


        #endregion
    }
}
