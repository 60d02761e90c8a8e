/*
 * Declares a table class on top of SEMSeniorEditorTable that exposes twenty-two named Column
 * descriptors, each typed DbType.String. Each descriptor is built once per instance by a readonly
 * field initializer. A read-only property then hands back that same object on every read. The
 * string passed to each Column matches its property name exactly, including case and underscores.
 * No other state is kept here.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Each instance builds its own set of Column objects, so two instances never share a
    /// descriptor even though the names are identical.
    /// </summary>
    public class SEMSeniorNavigationSupremeEditor : SEMSeniorEditorTable
    {
        #region Columns

        /// <summary>
        /// C# runs instance field initializers in declaration order before the SEMSeniorEditorTable
        /// constructor is called, so these fields are already set while the base constructor runs.
        /// </summary>
        private readonly Column _title = new Column("Title", DbType.String);
        public Column Title
        {
            // NoInlining stops the JIT from inlining this getter, so each read stays a real method
            // call; every getter in this class carries the same attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._title; }
        }

        private readonly Column _desctext = new Column("Desctext", DbType.String);
        public Column Desctext
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._desctext; }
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
        /// The three Subtitleh1 columns, numbered 1 to 3, form a group of their own, separate from
        /// the Subpath columns that follow.
        /// </summary>
        private readonly Column _subtitleh1_1 = new Column("Subtitleh1_1", DbType.String);
        public Column Subtitleh1_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subtitleh1_1; }
        }

        private readonly Column _subtitleh1_2 = new Column("Subtitleh1_2", DbType.String);
        public Column Subtitleh1_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subtitleh1_2; }
        }

        private readonly Column _subtitleh1_3 = new Column("Subtitleh1_3", DbType.String);
        public Column Subtitleh1_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subtitleh1_3; }
        }

        /// <summary>
        /// Subpathtext_1_1 to Subpathtext_1_4 use a two-part suffix: the first number matches
        /// Subpathurl_1 and the second counts 1 to 4 within that set.
        /// </summary>
        private readonly Column _subpathtext_1_1 = new Column("Subpathtext_1_1", DbType.String);
        public Column Subpathtext_1_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathtext_1_1; }
        }

        private readonly Column _subpathtext_1_2 = new Column("Subpathtext_1_2", DbType.String);
        public Column Subpathtext_1_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathtext_1_2; }
        }

        private readonly Column _subpathtext_1_3 = new Column("Subpathtext_1_3", DbType.String);
        public Column Subpathtext_1_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathtext_1_3; }
        }

        private readonly Column _subpathtext_1_4 = new Column("Subpathtext_1_4", DbType.String);
        public Column Subpathtext_1_4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathtext_1_4; }
        }

        private readonly Column _subpathurl_1 = new Column("Subpathurl_1", DbType.String);
        public Column Subpathurl_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathurl_1; }
        }

        /// <summary>
        /// The second set repeats the first layout: four text columns, 2_1 to 2_4, followed by
        /// Subpathurl_2.
        /// </summary>
        private readonly Column _subpathtext_2_1 = new Column("Subpathtext_2_1", DbType.String);
        public Column Subpathtext_2_1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathtext_2_1; }
        }

        private readonly Column _subpathtext_2_2 = new Column("Subpathtext_2_2", DbType.String);
        public Column Subpathtext_2_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathtext_2_2; }
        }

        private readonly Column _subpathtext_2_3 = new Column("Subpathtext_2_3", DbType.String);
        public Column Subpathtext_2_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathtext_2_3; }
        }

        private readonly Column _subpathtext_2_4 = new Column("Subpathtext_2_4", DbType.String);
        public Column Subpathtext_2_4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathtext_2_4; }
        }

        private readonly Column _subpathurl_2 = new Column("Subpathurl_2", DbType.String);
        public Column Subpathurl_2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathurl_2; }
        }

        /// <summary>
        /// Subpathh1_3 has no Subpathh1_1 or Subpathh1_2 in this class, so code that walks numbered
        /// names cannot expect a complete series here.
        /// </summary>
        private readonly Column _subpathh1_3 = new Column("Subpathh1_3", DbType.String);
        public Column Subpathh1_3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._subpathh1_3; }
        }

        /// <summary>
        /// The picture columns Pic1img to Pic4img carry the number inside the name rather than as a
        /// suffix.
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

        private readonly Column _pic4img = new Column("Pic4img", DbType.String);
        public Column Pic4img
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._pic4img; }
        }


        #endregion

    }
}
