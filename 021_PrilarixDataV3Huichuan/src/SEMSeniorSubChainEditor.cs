/*
 * Editor-side counterpart of the short-link card table: thirteen nullable string columns on
 * SEMSeniorEditorTable, matching SEMSeniorSubChain field for field in name, column name and
 * caption. Each instance creates its own Column values in readonly field initializers when it is
 * constructed, and the getter-only properties return those fields. The columns are a four-column
 * header followed by three groups, each of a heading, a text and a link path.
 */
using System;
using System.Runtime.CompilerServices;
using QuaveNor.v3;
using static System.String;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 短链翻牌片
    /// </summary>
    public class SEMSeniorSubChainEditor : SEMSeniorEditorTable
    {
    
        
        /// <summary>
        /// The first constructor argument repeats the private field name. The initializer then
        /// assigns ColumnName, and because initializers run after the constructor, that assignment
        /// is the last one made.
        /// </summary>
        private readonly Column _title = new Column("_title", typeof(System.String)) { AllowDBNull = true, Caption = "标题", ColumnName = "Title" };
        /// <summary>
        /// 标题
        /// </summary>
		public Column Title{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _title; }}
        
        
        /// <summary>
        /// Camel-case names (_descText/DescText) match SEMSeniorSubChain exactly, not the lowercase
        /// Desctext used by the book and Supreme editors.
        /// </summary>
        private readonly Column _descText = new Column("_descText", typeof(System.String)) { AllowDBNull = true, Caption = "描述文字", ColumnName = "DescText" };
        /// <summary>
        /// 描述文字
        /// </summary>
		public Column DescText{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _descText; }}
        
        
        /// <summary>
        /// Show and target URL columns use ShowUrl and TargetUrl as column names. Their captions
        /// are "显示URL" and "目标URL".
        /// </summary>
        private readonly Column _showUrl = new Column("_showUrl", typeof(System.String)) { AllowDBNull = true, Caption = "显示URL", ColumnName = "ShowUrl" };
        /// <summary>
        /// 显示URL
        /// </summary>
		public Column ShowUrl{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _showUrl; }}
        
        
        private readonly Column _targetUrl = new Column("_targetUrl", typeof(System.String)) { AllowDBNull = true, Caption = "目标URL", ColumnName = "TargetUrl" };
        /// <summary>
        /// 目标URL
        /// </summary>
		public Column TargetUrl{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _targetUrl; }}
        
        
        /// <summary>
        /// Group 1 begins here with its heading column. As in SEMSeniorSubChain, the heading
        /// caption is the bare name "h11".
        /// </summary>
        private readonly Column _h11 = new Column("_h11", typeof(System.String)) { AllowDBNull = true, Caption = "h11", ColumnName = "H11" };
        /// <summary>
        /// h11
        /// </summary>
		public Column H11{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _h11; }}
        
        
        private readonly Column _text1 = new Column("_text1", typeof(System.String)) { AllowDBNull = true, Caption = "文字1", ColumnName = "Text1" };
        /// <summary>
        /// 文字1
        /// </summary>
		public Column Text1{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _text1; }}
        
        
        /// <summary>
        /// Link path for group 1, captioned 链接路径1. The text column just above holds that group's
        /// wording.
        /// </summary>
        private readonly Column _target1 = new Column("_target1", typeof(System.String)) { AllowDBNull = true, Caption = "链接路径1", ColumnName = "Target1" };
        /// <summary>
        /// 链接路径1
        /// </summary>
		public Column Target1{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _target1; }}
        
        
        /// <summary>
        /// Group 2 follows the same heading, text, path sequence. The heading keeps the digit
        /// before the trailing 1 (H21).
        /// </summary>
        private readonly Column _h21 = new Column("_h21", typeof(System.String)) { AllowDBNull = true, Caption = "h21", ColumnName = "H21" };
        /// <summary>
        /// h21
        /// </summary>
		public Column H21{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _h21; }}
        
        
        private readonly Column _text2 = new Column("_text2", typeof(System.String)) { AllowDBNull = true, Caption = "文字2", ColumnName = "Text2" };
        /// <summary>
        /// 文字2
        /// </summary>
		public Column Text2{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _text2; }}
        
        
        private readonly Column _target2 = new Column("_target2", typeof(System.String)) { AllowDBNull = true, Caption = "链接路径2", ColumnName = "Target2" };
        /// <summary>
        /// 链接路径2
        /// </summary>
		public Column Target2{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _target2; }}
        
        
        /// <summary>
        /// Group 3 is the last group. Adding a group means three fields and three properties here
        /// and the same three in SEMSeniorSubChain.
        /// </summary>
        private readonly Column _h31 = new Column("_h31", typeof(System.String)) { AllowDBNull = true, Caption = "h31", ColumnName = "H31" };
        /// <summary>
        /// h31
        /// </summary>
		public Column H31{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _h31; }}
        
        
        private readonly Column _text3 = new Column("_text3", typeof(System.String)) { AllowDBNull = true, Caption = "文字3", ColumnName = "Text3" };
        /// <summary>
        /// 文字3
        /// </summary>
		public Column Text3{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _text3; }}
        
        
        /// <summary>
        /// Final column of the editor table. Every property is marked NoInlining, so each getter
        /// stays a separate call.
        /// </summary>
        private readonly Column _target3 = new Column("_target3", typeof(System.String)) { AllowDBNull = true, Caption = "链接路径3", ColumnName = "Target3" };
        /// <summary>
        /// 链接路径3
        /// </summary>
		public Column Target3{[MethodImpl(MethodImplOptions.NoInlining)]get{ return _target3; }}
    }
}
