/*
 * Defines a picture card record as eighteen nullable string columns on SEMSeniorTable. The columns
 * are a four-column header, three subtitles, two products of title, price and URL, one subpath
 * column, and four pictures. Column values are created per instance in readonly field initializers
 * and returned by getter-only properties marked NoInlining. SEMSeniorSupremeEditor repeats exactly
 * these columns on SEMSeniorEditorTable, so the two classes must change together.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveNor.v3;
using static System.String;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 卡片图片
    /// </summary>
    public class SEMSeniorSupreme : SEMSeniorTable
    {
    
        
        /// <summary>
        /// Title column. The constructor gets "_title", and the initializer, which runs afterwards,
        /// sets ColumnName to "Title".
        /// </summary>
        private readonly Column _title = new Column("_title", typeof(System.String)) { AllowDBNull = true, Caption = "标题", ColumnName = "Title" };
        /// <summary>
        /// 标题
        /// </summary>
		public Column Title{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _title; }}
        
        
        /// <summary>
        /// Description column. Lowercase-after-first-letter naming (Desctext) matches the book
        /// editor, not the SubChain classes' DescText.
        /// </summary>
        private readonly Column _desctext = new Column("_desctext", typeof(System.String)) { AllowDBNull = true, Caption = "描述文字", ColumnName = "Desctext" };
        /// <summary>
        /// 描述文字
        /// </summary>
		public Column Desctext{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _desctext; }}
        
        
        /// <summary>
        /// Show URL column, captioned "显示URL" with a capital L.
        /// </summary>
        private readonly Column _showurl = new Column("_showurl", typeof(System.String)) { AllowDBNull = true, Caption = "显示URL", ColumnName = "Showurl" };
        /// <summary>
        /// 显示URL
        /// </summary>
		public Column Showurl{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _showurl; }}
        
        
        /// <summary>
        /// Target URL column, last of the four header columns that this class shares in meaning
        /// with the other tables.
        /// </summary>
        private readonly Column _targeturl = new Column("_targeturl", typeof(System.String)) { AllowDBNull = true, Caption = "目标URL", ColumnName = "Targeturl" };
        /// <summary>
        /// 目标URL
        /// </summary>
		public Column Targeturl{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _targeturl; }}
        
        
        /// <summary>
        /// Three subtitle columns numbered h1_1 to h1_3 follow the header. Only the suffix changes
        /// between them, and all three are captioned 副标题.
        /// </summary>
        private readonly Column _subtitleh1_1 = new Column("_subtitleh1_1", typeof(System.String)) { AllowDBNull = true, Caption = "副标题h1_1", ColumnName = "Subtitleh1_1" };
        /// <summary>
        /// 副标题h1_1
        /// </summary>
		public Column Subtitleh1_1{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _subtitleh1_1; }}
        
        
        private readonly Column _subtitleh1_2 = new Column("_subtitleh1_2", typeof(System.String)) { AllowDBNull = true, Caption = "副标题h1_2", ColumnName = "Subtitleh1_2" };
        /// <summary>
        /// 副标题h1_2
        /// </summary>
		public Column Subtitleh1_2{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _subtitleh1_2; }}
        
        
        private readonly Column _subtitleh1_3 = new Column("_subtitleh1_3", typeof(System.String)) { AllowDBNull = true, Caption = "副标题h1_3", ColumnName = "Subtitleh1_3" };
        /// <summary>
        /// 副标题h1_3
        /// </summary>
		public Column Subtitleh1_3{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _subtitleh1_3; }}
        
        
        /// <summary>
        /// First product group: title, price and URL columns sharing suffix 1. The URL name drops
        /// the h1 part (Producturl_1).
        /// </summary>
        private readonly Column _producttitleh1_1 = new Column("_producttitleh1_1", typeof(System.String)) { AllowDBNull = true, Caption = "产品标题h1_1", ColumnName = "Producttitleh1_1" };
        /// <summary>
        /// 产品标题h1_1
        /// </summary>
		public Column Producttitleh1_1{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _producttitleh1_1; }}
        
        
        /// <summary>
        /// The product price is typed as string like every other column, so the column type itself
        /// enforces no numeric format.
        /// </summary>
        private readonly Column _productpriceh1_1 = new Column("_productpriceh1_1", typeof(System.String)) { AllowDBNull = true, Caption = "产品价格h1_1", ColumnName = "Productpriceh1_1" };
        /// <summary>
        /// 产品价格h1_1
        /// </summary>
		public Column Productpriceh1_1{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _productpriceh1_1; }}
        
        
        private readonly Column _producturl_1 = new Column("_producturl_1", typeof(System.String)) { AllowDBNull = true, Caption = "产品链接url_1", ColumnName = "Producturl_1" };
        /// <summary>
        /// 产品链接url_1
        /// </summary>
		public Column Producturl_1{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _producturl_1; }}
        
        
        /// <summary>
        /// The second product group mirrors the first with suffix 2. The class declares no third
        /// product group.
        /// </summary>
        private readonly Column _producttitleh1_2 = new Column("_producttitleh1_2", typeof(System.String)) { AllowDBNull = true, Caption = "产品标题h1_2", ColumnName = "Producttitleh1_2" };
        /// <summary>
        /// 产品标题h1_2
        /// </summary>
		public Column Producttitleh1_2{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _producttitleh1_2; }}
        
        
        private readonly Column _productpriceh1_2 = new Column("_productpriceh1_2", typeof(System.String)) { AllowDBNull = true, Caption = "产品价格h1_2", ColumnName = "Productpriceh1_2" };
        /// <summary>
        /// 产品价格h1_2
        /// </summary>
		public Column Productpriceh1_2{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _productpriceh1_2; }}
        
        
        private readonly Column _producturl_2 = new Column("_producturl_2", typeof(System.String)) { AllowDBNull = true, Caption = "产品链接url_2", ColumnName = "Producturl_2" };
        /// <summary>
        /// 产品链接url_2
        /// </summary>
		public Column Producturl_2{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _producturl_2; }}
        
        
        /// <summary>
        /// Subpathh1_3 stands alone. This class has no Subpathh1_1 or Subpathh1_2, and this column
        /// sits between the second product and the pictures.
        /// </summary>
        private readonly Column _subpathh1_3 = new Column("_subpathh1_3", typeof(System.String)) { AllowDBNull = true, Caption = "子路径h1_3", ColumnName = "Subpathh1_3" };
        /// <summary>
        /// 子路径h1_3
        /// </summary>
		public Column Subpathh1_3{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _subpathh1_3; }}
        
        
        /// <summary>
        /// Pictures are numbered 1 to 4 with the digit inside the name (Pic1img). The book editor
        /// has one unnumbered Picimg.
        /// </summary>
        private readonly Column _pic1img = new Column("_pic1img", typeof(System.String)) { AllowDBNull = true, Caption = "图片1img", ColumnName = "Pic1img" };
        /// <summary>
        /// 图片1img
        /// </summary>
		public Column Pic1img{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _pic1img; }}
        
        
        /// <summary>
        /// Second picture column, captioned 图片2img.
        /// </summary>
        private readonly Column _pic2img = new Column("_pic2img", typeof(System.String)) { AllowDBNull = true, Caption = "图片2img", ColumnName = "Pic2img" };
        /// <summary>
        /// 图片2img
        /// </summary>
		public Column Pic2img{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _pic2img; }}
        
        
        /// <summary>
        /// Third picture column. Names and captions change only in the digit.
        /// </summary>
        private readonly Column _pic3img = new Column("_pic3img", typeof(System.String)) { AllowDBNull = true, Caption = "图片3img", ColumnName = "Pic3img" };
        /// <summary>
        /// 图片3img
        /// </summary>
		public Column Pic3img{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _pic3img; }}
        
        
        /// <summary>
        /// Fourth and last picture column, which closes the class.
        /// </summary>
        private readonly Column _pic4img = new Column("_pic4img", typeof(System.String)) { AllowDBNull = true, Caption = "图片4img", ColumnName = "Pic4img" };
        /// <summary>
        /// 图片4img
        /// </summary>
		public Column Pic4img{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _pic4img; }}
    }
}
