/*
 * Declares the same nine VarChar columns as SEMSeniorGeminichain, with the same names and in the
 * same order, but on a SEMSeniorEditorTable base.
 */
using System.Linq.Expressions;
using System.Data;
using Prilarix.Data;

namespace Prilarix.Data.V3.Huichuan {
	public class SEMSeniorGeminichainEditor : SEMSeniorEditorTable{

		/// <summary>
		/// Each initializer runs once per instance, before the base-class constructor body, so
		/// every column object already exists when that constructor runs.
		/// </summary>
		public Column Title {get;}  = new Column("title",SqlDbType.VarChar,ColumnAttr.None);

		public Column Desctext {get;}  = new Column("desctext",SqlDbType.VarChar,ColumnAttr.None);

		public Column Showurl {get;}  = new Column("showurl",SqlDbType.VarChar,ColumnAttr.None);

		public Column Targeturl {get;}  = new Column("targeturl",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathtext_1 {get;}  = new Column("subpathtext_1",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathurl_1 {get;}  = new Column("subpathurl_1",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathtext_2 {get;}  = new Column("subpathtext_2",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathurl_2 {get;}  = new Column("subpathurl_2",SqlDbType.VarChar,ColumnAttr.None);

		public Column Picimg {get;}  = new Column("picimg",SqlDbType.VarChar,ColumnAttr.None);

	}
}
