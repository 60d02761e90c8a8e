/*
 * Declares a SEMSeniorEditorTable subclass with five string-typed Column descriptors: Title,
 * Showurl, Targeturl, Desctext and Picimg. Each is built once per instance in a readonly field and
 * returned unchanged by its getter. Each name string matches its property name exactly.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Its column list matches SEMSeniorPanorama exactly; only the base class differs between the
    /// two.
    /// </summary>
    public class SEMSeniorPanoramaEditor : SEMSeniorEditorTable
    {
        #region Columns

        private readonly Column _title = new Column("Title", DbType.String);
        public Column Title
        {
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

        private readonly Column _picimg = new Column("Picimg", DbType.String);
        public Column Picimg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._picimg; }
        }


        #endregion
    }
}
