/*
 * Declares a SEMSeniorTable subclass with eleven string-typed Column descriptors. There are four
 * basic columns, three numbered Subpathh1/Subpathurl pairs and one picture column. Each descriptor
 * is created once per instance by a readonly field initializer and returned unchanged by its
 * property. Each name string matches the property name exactly.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// The column list matches SEMSeniorNebulaBannerEditor name for name, and only the base class
    /// differs. A column added here needs adding there too if the two are to stay aligned.
    /// </summary>
    public class SEMSeniorNebulaBanner : SEMSeniorTable
    {
        #region Columns

        private readonly Column _title = new Column("Title", DbType.String);
        public Column Title
        {
            // NoInlining keeps this getter, and every other getter here, a real call instead of
            // letting the JIT fold it into its callers.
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

        private readonly Column _desctext = new Column("Desctext", DbType.String);
        public Column Desctext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._desctext; }
        }

        /// <summary>
        /// Each Subpathh1_n is followed by its Subpathurl_n, so the two columns of a pair share the
        /// number 1, 2 or 3.
        /// </summary>
        private readonly Column _subpathh1_1 = new Column("Subpathh1_1", DbType.String);
        public Column Subpathh1_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathh1_1; }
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

        private readonly Column _subpathurl_3 = new Column("Subpathurl_3", DbType.String);
        public Column Subpathurl_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathurl_3; }
        }

        /// <summary>
        /// Picimg has no number because this class holds only a single picture column.
        /// </summary>
        private readonly Column _picimg = new Column("Picimg", DbType.String);
        public Column Picimg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._picimg; }
        }


        #endregion
    }
}
