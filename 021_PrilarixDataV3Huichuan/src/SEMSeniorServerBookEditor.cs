/*
 * Defines the columns of a server-side book record as fourteen nullable string columns added to
 * the SEMSeniorEditorTable base. Each column is created per instance in a readonly field
 * initializer and returned by a getter-only property, so callers can read the column definitions
 * but cannot replace them. The columns form a four-column header (title, show URL, target URL,
 * description), then three numbered subpath groups of three columns each, then one picture column.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveNor.v3;
using static System.String;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 服务端书
    /// </summary>
    public class SEMSeniorServerBookEditor : SEMSeniorEditorTable
    {
    
        
        /// <summary>
        /// The constructor receives the underscore field name "_title". The object initializer runs
        /// after the constructor and sets ColumnName to "Title", so ColumnName ends up in
        /// PascalCase whatever the constructor did with its first argument. Every property in this
        /// class is marked NoInlining, so the JIT keeps each getter as a separate call.
        /// </summary>
        private readonly Column _title = new Column("_title", typeof(System.String)) { AllowDBNull = true, Caption = "标题", ColumnName = "Title" };
        /// <summary>
        /// 标题
        /// </summary>
		public Column Title{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _title; }}
        
        
        /// <summary>
        /// The show URL column's caption ends in a lowercase "l" ("显示URl"), while the SubChain and
        /// Supreme classes use "显示URL". Captions compared as text will not match across those
        /// tables.
        /// </summary>
        private readonly Column _showurl = new Column("_showurl", typeof(System.String)) { AllowDBNull = true, Caption = "显示URl", ColumnName = "Showurl" };
        /// <summary>
        /// 显示URl
        /// </summary>
		public Column Showurl{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _showurl; }}
        
        
        /// <summary>
        /// Target URL column. Like Showurl, it is spelled with a single capital (Targeturl),
        /// whereas the SubChain classes use ShowUrl and TargetUrl, so column names differ by letter
        /// case between the tables.
        /// </summary>
        private readonly Column _targeturl = new Column("_targeturl", typeof(System.String)) { AllowDBNull = true, Caption = "目标URL", ColumnName = "Targeturl" };
        /// <summary>
        /// 目标URL
        /// </summary>
		public Column Targeturl{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _targeturl; }}
        
        
        /// <summary>
        /// Description column, named Desctext here and DescText in the SubChain classes.
        /// </summary>
        private readonly Column _desctext = new Column("_desctext", typeof(System.String)) { AllowDBNull = true, Caption = "描述文字", ColumnName = "Desctext" };
        /// <summary>
        /// 描述文字
        /// </summary>
		public Column Desctext{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _desctext; }}
        
        
        /// <summary>
        /// First of three subpath groups. Each group n has an h1_n column, an h1_n_1 column and a
        /// url_n column, with n running from 1 to 3 through the fields below.
        /// </summary>
        private readonly Column _subpathh1_1 = new Column("_subpathh1_1", typeof(System.String)) { AllowDBNull = true, Caption = "子路径h1_1", ColumnName = "Subpathh1_1" };
        /// <summary>
        /// 子路径h1_1
        /// </summary>
		public Column Subpathh1_1{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _subpathh1_1; }}
        
        
        /// <summary>
        /// Second column of group 1, formed by adding a trailing _1 to the group's name:
        /// _subpathh1_1 becomes _subpathh1_1_1 and Subpathh1_1_1.
        /// </summary>
        private readonly Column _subpathh1_1_1 = new Column("_subpathh1_1_1", typeof(System.String)) { AllowDBNull = true, Caption = "子路径h1_1_1", ColumnName = "Subpathh1_1_1" };
        /// <summary>
        /// 子路径h1_1_1
        /// </summary>
		public Column Subpathh1_1_1{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _subpathh1_1_1; }}
        
        
        /// <summary>
        /// URL column that closes group 1. URL names carry only the group number (url_1) and no h1
        /// part.
        /// </summary>
        private readonly Column _subpathurl_1 = new Column("_subpathurl_1", typeof(System.String)) { AllowDBNull = true, Caption = "子路径url_1", ColumnName = "Subpathurl_1" };
        /// <summary>
        /// 子路径url_1
        /// </summary>
		public Column Subpathurl_1{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _subpathurl_1; }}
        
        
        /// <summary>
        /// Group 2 starts here and repeats group 1's three-column layout, with each group suffix
        /// raised from 1 to 2.
        /// </summary>
        private readonly Column _subpathh1_2 = new Column("_subpathh1_2", typeof(System.String)) { AllowDBNull = true, Caption = "子路径h1_2", ColumnName = "Subpathh1_2" };
        /// <summary>
        /// 子路径h1_2
        /// </summary>
		public Column Subpathh1_2{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _subpathh1_2; }}
        
        
        private readonly Column _subpathh1_2_1 = new Column("_subpathh1_2_1", typeof(System.String)) { AllowDBNull = true, Caption = "子路径h1_2_1", ColumnName = "Subpathh1_2_1" };
        /// <summary>
        /// 子路径h1_2_1
        /// </summary>
		public Column Subpathh1_2_1{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _subpathh1_2_1; }}
        
        
        private readonly Column _subpathurl_2 = new Column("_subpathurl_2", typeof(System.String)) { AllowDBNull = true, Caption = "子路径url_2", ColumnName = "Subpathurl_2" };
        /// <summary>
        /// 子路径url_2
        /// </summary>
		public Column Subpathurl_2{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _subpathurl_2; }}
        
        
        /// <summary>
        /// Group 3 is the last group. A fourth group would need three more fields and properties
        /// following the same naming pattern.
        /// </summary>
        private readonly Column _subpathh1_3 = new Column("_subpathh1_3", typeof(System.String)) { AllowDBNull = true, Caption = "子路径h1_3", ColumnName = "Subpathh1_3" };
        /// <summary>
        /// 子路径h1_3
        /// </summary>
		public Column Subpathh1_3{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _subpathh1_3; }}
        
        
        private readonly Column _subpathh1_3_1 = new Column("_subpathh1_3_1", typeof(System.String)) { AllowDBNull = true, Caption = "子路径h1_3_1", ColumnName = "Subpathh1_3_1" };
        /// <summary>
        /// 子路径h1_3_1
        /// </summary>
		public Column Subpathh1_3_1{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _subpathh1_3_1; }}
        
        
        private readonly Column _subpathurl_3 = new Column("_subpathurl_3", typeof(System.String)) { AllowDBNull = true, Caption = "子路径url_3", ColumnName = "Subpathurl_3" };
        /// <summary>
        /// 子路径url_3
        /// </summary>
		public Column Subpathurl_3{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _subpathurl_3; }}
        
        
        /// <summary>
        /// Single unnumbered picture column that closes the class. The Supreme classes instead
        /// number their pictures from 1 to 4.
        /// </summary>
        private readonly Column _picimg = new Column("_picimg", typeof(System.String)) { AllowDBNull = true, Caption = "图片img", ColumnName = "Picimg" };
        /// <summary>
        /// 图片img
        /// </summary>
		public Column Picimg{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _picimg; }}
    }
}
