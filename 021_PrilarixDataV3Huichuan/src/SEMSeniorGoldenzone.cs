/*
 * Declares the columns of a SEMSeniorTable subtype as get-only VarChar Column properties with
 * ColumnAttr.None. A head of title, description, show URL and target URL comes first. Three
 * numbered blocks follow, each an h1_N column plus three path-text and URL pairs, and a picture
 * column closes the list. The suffix _N_M reads as block N, pair M, so the block headed by h1_2
 * holds subpathtext_2_1 through subpathurl_2_3.
 */
using System.Linq.Expressions;
using System.Data;
using Prilarix.Data;

namespace Prilarix.Data.V3.Huichuan {
	public class SEMSeniorGoldenzone : SEMSeniorTable{

		public Column Title {get;}  = new Column("title",SqlDbType.VarChar,ColumnAttr.None);

		public Column Desctext {get;}  = new Column("desctext",SqlDbType.VarChar,ColumnAttr.None);

		public Column Showurl {get;}  = new Column("showurl",SqlDbType.VarChar,ColumnAttr.None);

		public Column Targeturl {get;}  = new Column("targeturl",SqlDbType.VarChar,ColumnAttr.None);

		/// <summary>
		/// Block 1 starts here, and its three pairs follow as subpathtext_1_M and subpathurl_1_M
		/// for M from 1 to 3.
		/// </summary>
		public Column H1_1 {get;}  = new Column("h1_1",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathtext_1_1 {get;}  = new Column("subpathtext_1_1",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathurl_1_1 {get;}  = new Column("subpathurl_1_1",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathtext_1_2 {get;}  = new Column("subpathtext_1_2",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathurl_1_2 {get;}  = new Column("subpathurl_1_2",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathtext_1_3 {get;}  = new Column("subpathtext_1_3",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathurl_1_3 {get;}  = new Column("subpathurl_1_3",SqlDbType.VarChar,ColumnAttr.None);

		/// <summary>
		/// Block 2 repeats the layout of block 1, so each block adds seven columns: one header and
		/// three text-and-URL pairs.
		/// </summary>
		public Column H1_2 {get;}  = new Column("h1_2",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathtext_2_1 {get;}  = new Column("subpathtext_2_1",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathurl_2_1 {get;}  = new Column("subpathurl_2_1",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathtext_2_2 {get;}  = new Column("subpathtext_2_2",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathurl_2_2 {get;}  = new Column("subpathurl_2_2",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathtext_2_3 {get;}  = new Column("subpathtext_2_3",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathurl_2_3 {get;}  = new Column("subpathurl_2_3",SqlDbType.VarChar,ColumnAttr.None);

		/// <summary>
		/// Block 3 is the last, so with the four head columns and picimg the class declares 4 + 3 ×
		/// 7 + 1 = 26 columns.
		/// </summary>
		public Column H1_3 {get;}  = new Column("h1_3",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathtext_3_1 {get;}  = new Column("subpathtext_3_1",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathurl_3_1 {get;}  = new Column("subpathurl_3_1",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathtext_3_2 {get;}  = new Column("subpathtext_3_2",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathurl_3_2 {get;}  = new Column("subpathurl_3_2",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathtext_3_3 {get;}  = new Column("subpathtext_3_3",SqlDbType.VarChar,ColumnAttr.None);

		public Column Subpathurl_3_3 {get;}  = new Column("subpathurl_3_3",SqlDbType.VarChar,ColumnAttr.None);

		public Column Picimg {get;}  = new Column("picimg",SqlDbType.VarChar,ColumnAttr.None);

	}
}
