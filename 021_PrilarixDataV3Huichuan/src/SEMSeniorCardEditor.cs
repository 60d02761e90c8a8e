/*
 * Declares the column set of a SEMSeniorEditorTable subtype as get-only Column properties. Each
 * one is built from a lowercase column name, SqlDbType.VarChar and ColumnAttr.None. The columns
 * are a head of title, description and two URLs, then two numbered groups, then two picture
 * columns.
 */
using System.Linq.Expressions;
using System.Data;
using Prilarix.Data;

namespace Prilarix.Data.V3.Huichuan {
	public class SEMSeniorCardEditor : SEMSeniorEditorTable{

		public Column Title {get;}  = new Column("title",SqlDbType.VarChar,ColumnAttr.None);

		public Column Desctext {get;}  = new Column("desctext",SqlDbType.VarChar,ColumnAttr.None);

		public Column Showurl {get;}  = new Column("showurl",SqlDbType.VarChar,ColumnAttr.None);

		public Column Targeturl {get;}  = new Column("targeturl",SqlDbType.VarChar,ColumnAttr.None);

		/// <summary>
		/// Columns ending in _1 and in _2 form two parallel groups, each with subtitle, path text,
		/// price and path URL in that order.
		/// </summary>
		public Column Subtitleh1_1 {get;}  = new Column("subtitleh1_1",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathtext_1 {get;}  = new Column("subpathtext_1",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpriceh1_1 {get;}  = new Column("subpriceh1_1",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathurl_1 {get;}  = new Column("subpathurl_1",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subtitleh1_2 {get;}  = new Column("subtitleh1_2",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathtext_2 {get;}  = new Column("subpathtext_2",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpriceh1_2 {get;}  = new Column("subpriceh1_2",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathurl_2 {get;}  = new Column("subpathurl_2",SqlDbType.VarChar,ColumnAttr.None);

		/// <summary>
		/// There are two picture columns here, where the Geminichain classes have a single picimg,
		/// giving 4 + 2 × 4 + 2 = 14 columns in all.
		/// </summary>
		public Column Pic1img {get;}  = new Column("pic1img",SqlDbType.VarChar,ColumnAttr.None);

		public Column Pic2img {get;}  = new Column("pic2img",SqlDbType.VarChar,ColumnAttr.None);

	}
}
