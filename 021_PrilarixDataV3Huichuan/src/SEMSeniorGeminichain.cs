/*
 * Declares nine get-only Column properties on a SEMSeniorTable subtype, each a VarChar column with
 * ColumnAttr.None whose name string is the lowercase property name. SEMSeniorGeminichainEditor
 * declares the same nine columns in the same order and differs only in its base class.
 */
using System.Linq.Expressions;
using System.Data;
using Prilarix.Data;

namespace Prilarix.Data.V3.Huichuan {
	public class SEMSeniorGeminichain : SEMSeniorTable{

		public Column Title {get;}  = new Column("title",SqlDbType.VarChar,ColumnAttr.None);

		public Column Desctext {get;}  = new Column("desctext",SqlDbType.VarChar,ColumnAttr.None);

		public Column Showurl {get;}  = new Column("showurl",SqlDbType.VarChar,ColumnAttr.None);

		public Column Targeturl {get;}  = new Column("targeturl",SqlDbType.VarChar,ColumnAttr.None);

		/// <summary>
		/// Two numbered path-text and path-URL pairs follow the head, matched by their _1 and _2
		/// suffixes.
		/// </summary>
		public Column Subpathtext_1 {get;}  = new Column("subpathtext_1",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathurl_1 {get;}  = new Column("subpathurl_1",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathtext_2 {get;}  = new Column("subpathtext_2",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathurl_2 {get;}  = new Column("subpathurl_2",SqlDbType.VarChar,ColumnAttr.None);

		public Column Picimg {get;}  = new Column("picimg",SqlDbType.VarChar,ColumnAttr.None);

	}
}
