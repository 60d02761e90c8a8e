/*
 * Declares, as static fields of BCrownCommonKey, the column sets that decide which fields of a
 * crown common-key record each operation works on: the full editor set, edit info, the backing
 * table, URL fields, drop-downs, copy and paste, plus a map from caption to column. Each set is
 * built from up to eight state columns, the two main-image columns and the 68 row columns, with
 * members dropped or added per purpose. No list refers to another, so the order in which this
 * partial class runs its static initializers does not change their content. The collections can be
 * changed in place, and any change applies to every later user in the process.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3.SEM;
using Prilarix.Data.V3.Ellanix;
using Prilarix.SDKV3.Ellanix;
using log4net;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;
namespace Prilarix.Editor.SogouSEM.Bll
{
	public partial class BCrownCommonKey
	{
		/// <summary>
		/// This is the full editor column set, in a fixed layout. First come eight identity and
		/// state columns, then the online and local main image. After that are four rows, each with
		/// a Name column followed by eight Text/Url pairs numbered 1 to 8. That gives 8 + 2 + 4 ×
		/// (1 + 16) = 78 columns.
		/// </summary>
		public static List<SqlColumn> mAllColumns = new List<SqlColumn>
		{
			(SqlColumn)CrownCommonKeyEditor.Id,
			(SqlColumn)CrownCommonKeyEditor.Pause,
			(SqlColumn)CrownCommonKeyEditor.EncryptId,
			(SqlColumn)CrownCommonKeyEditor.Status,
			(SqlColumn)CrownCommonKeyEditor.FailedReason,
			(SqlColumn)CrownCommonKeyEditor.UpdateNotEffect,
			(SqlColumn)CrownCommonKeyEditor.LocalStatus,
			(SqlColumn)CrownCommonKeyEditor.Tag,
			(SqlColumn)CrownCommonKeyEditor.PicOnlineUrl,
			(SqlColumn)CrownCommonKeyEditor.PicUrl,
			(SqlColumn)CrownCommonKeyEditor.Row1Name,
			(SqlColumn)CrownCommonKeyEditor.Row1_1Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_1Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_2Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_2Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_3Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_3Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_4Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_4Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_5Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_5Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_6Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_6Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_7Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_7Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_8Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_8Url,
			(SqlColumn)CrownCommonKeyEditor.Row2Name,
			(SqlColumn)CrownCommonKeyEditor.Row2_1Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_1Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_2Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_2Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_3Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_3Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_4Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_4Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_5Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_5Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_6Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_6Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_7Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_7Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_8Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_8Url,
			(SqlColumn)CrownCommonKeyEditor.Row3Name,
			(SqlColumn)CrownCommonKeyEditor.Row3_1Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_1Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_2Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_2Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_3Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_3Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_4Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_4Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_5Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_5Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_6Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_6Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_7Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_7Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_8Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_8Url,
			(SqlColumn)CrownCommonKeyEditor.Row4Name,
			(SqlColumn)CrownCommonKeyEditor.Row4_1Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_1Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_2Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_2Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_3Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_3Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_4Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_4Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_5Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_5Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_6Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_6Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_7Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_7Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_8Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_8Url
		};

		/// <summary>
		/// This set differs from mAllColumns in two ways. It starts with GroupId and PlanId taken
		/// from AdvancedStylesList, so it spans two sources rather than one. It also keeps only the
		/// Url column of each item, leaving out the four row Name columns and all 32 Text columns.
		/// Count: 2 keys + 8 state columns + 2 image columns + 4 × 8 Url columns = 44.
		/// </summary>
		private static List<SqlColumn> mEditInfoColumns = new List<SqlColumn>
		{
			(SqlColumn)AdvancedStylesList.GroupId,
			(SqlColumn)AdvancedStylesList.PlanId,
			(SqlColumn)CrownCommonKeyEditor.Id,
			(SqlColumn)CrownCommonKeyEditor.Pause,
			(SqlColumn)CrownCommonKeyEditor.EncryptId,
			(SqlColumn)CrownCommonKeyEditor.Status,
			(SqlColumn)CrownCommonKeyEditor.FailedReason,
			(SqlColumn)CrownCommonKeyEditor.UpdateNotEffect,
			(SqlColumn)CrownCommonKeyEditor.LocalStatus,
			(SqlColumn)CrownCommonKeyEditor.Tag,
			(SqlColumn)CrownCommonKeyEditor.PicOnlineUrl,
			(SqlColumn)CrownCommonKeyEditor.PicUrl,
			(SqlColumn)CrownCommonKeyEditor.Row1_1Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_2Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_3Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_4Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_5Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_6Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_7Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_8Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_1Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_2Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_3Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_4Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_5Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_6Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_7Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_8Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_1Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_2Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_3Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_4Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_5Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_6Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_7Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_8Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_1Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_2Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_3Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_4Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_5Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_6Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_7Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_8Url
		};

		/// <summary>
		/// This set has the same two image columns and 68 row columns as mAllColumns, but they are
		/// read from CrownCommonKey rather than CrownCommonKeyEditor. LocalStatus and Tag are
		/// absent, which gives 6 + 2 + 68 = 76 columns. A field added to the editor layout does not
		/// appear here unless it is also added to this list, so the row entries of the two lists
		/// must be kept in step by hand.
		/// </summary>
		private static List<SqlColumn> mTableColumns = new List<SqlColumn>
		{
			(SqlColumn)CrownCommonKey.Id,
			(SqlColumn)CrownCommonKey.Pause,
			(SqlColumn)CrownCommonKey.EncryptId,
			(SqlColumn)CrownCommonKey.Status,
			(SqlColumn)CrownCommonKey.FailedReason,
			(SqlColumn)CrownCommonKey.UpdateNotEffect,
			(SqlColumn)CrownCommonKey.PicOnlineUrl,
			(SqlColumn)CrownCommonKey.PicUrl,
			(SqlColumn)CrownCommonKey.Row1Name,
			(SqlColumn)CrownCommonKey.Row1_1Text,
			(SqlColumn)CrownCommonKey.Row1_1Url,
			(SqlColumn)CrownCommonKey.Row1_2Text,
			(SqlColumn)CrownCommonKey.Row1_2Url,
			(SqlColumn)CrownCommonKey.Row1_3Text,
			(SqlColumn)CrownCommonKey.Row1_3Url,
			(SqlColumn)CrownCommonKey.Row1_4Text,
			(SqlColumn)CrownCommonKey.Row1_4Url,
			(SqlColumn)CrownCommonKey.Row1_5Text,
			(SqlColumn)CrownCommonKey.Row1_5Url,
			(SqlColumn)CrownCommonKey.Row1_6Text,
			(SqlColumn)CrownCommonKey.Row1_6Url,
			(SqlColumn)CrownCommonKey.Row1_7Text,
			(SqlColumn)CrownCommonKey.Row1_7Url,
			(SqlColumn)CrownCommonKey.Row1_8Text,
			(SqlColumn)CrownCommonKey.Row1_8Url,
			(SqlColumn)CrownCommonKey.Row2Name,
			(SqlColumn)CrownCommonKey.Row2_1Text,
			(SqlColumn)CrownCommonKey.Row2_1Url,
			(SqlColumn)CrownCommonKey.Row2_2Text,
			(SqlColumn)CrownCommonKey.Row2_2Url,
			(SqlColumn)CrownCommonKey.Row2_3Text,
			(SqlColumn)CrownCommonKey.Row2_3Url,
			(SqlColumn)CrownCommonKey.Row2_4Text,
			(SqlColumn)CrownCommonKey.Row2_4Url,
			(SqlColumn)CrownCommonKey.Row2_5Text,
			(SqlColumn)CrownCommonKey.Row2_5Url,
			(SqlColumn)CrownCommonKey.Row2_6Text,
			(SqlColumn)CrownCommonKey.Row2_6Url,
			(SqlColumn)CrownCommonKey.Row2_7Text,
			(SqlColumn)CrownCommonKey.Row2_7Url,
			(SqlColumn)CrownCommonKey.Row2_8Text,
			(SqlColumn)CrownCommonKey.Row2_8Url,
			(SqlColumn)CrownCommonKey.Row3Name,
			(SqlColumn)CrownCommonKey.Row3_1Text,
			(SqlColumn)CrownCommonKey.Row3_1Url,
			(SqlColumn)CrownCommonKey.Row3_2Text,
			(SqlColumn)CrownCommonKey.Row3_2Url,
			(SqlColumn)CrownCommonKey.Row3_3Text,
			(SqlColumn)CrownCommonKey.Row3_3Url,
			(SqlColumn)CrownCommonKey.Row3_4Text,
			(SqlColumn)CrownCommonKey.Row3_4Url,
			(SqlColumn)CrownCommonKey.Row3_5Text,
			(SqlColumn)CrownCommonKey.Row3_5Url,
			(SqlColumn)CrownCommonKey.Row3_6Text,
			(SqlColumn)CrownCommonKey.Row3_6Url,
			(SqlColumn)CrownCommonKey.Row3_7Text,
			(SqlColumn)CrownCommonKey.Row3_7Url,
			(SqlColumn)CrownCommonKey.Row3_8Text,
			(SqlColumn)CrownCommonKey.Row3_8Url,
			(SqlColumn)CrownCommonKey.Row4Name,
			(SqlColumn)CrownCommonKey.Row4_1Text,
			(SqlColumn)CrownCommonKey.Row4_1Url,
			(SqlColumn)CrownCommonKey.Row4_2Text,
			(SqlColumn)CrownCommonKey.Row4_2Url,
			(SqlColumn)CrownCommonKey.Row4_3Text,
			(SqlColumn)CrownCommonKey.Row4_3Url,
			(SqlColumn)CrownCommonKey.Row4_4Text,
			(SqlColumn)CrownCommonKey.Row4_4Url,
			(SqlColumn)CrownCommonKey.Row4_5Text,
			(SqlColumn)CrownCommonKey.Row4_5Url,
			(SqlColumn)CrownCommonKey.Row4_6Text,
			(SqlColumn)CrownCommonKey.Row4_6Url,
			(SqlColumn)CrownCommonKey.Row4_7Text,
			(SqlColumn)CrownCommonKey.Row4_7Url,
			(SqlColumn)CrownCommonKey.Row4_8Text,
			(SqlColumn)CrownCommonKey.Row4_8Url
		};

		/// <summary>
		/// This list is typed as Column rather than SqlColumn, so its entries are the editor
		/// members themselves, without the cast the other sets apply. Despite its name, it holds
		/// more than Url fields: it also has both image columns, each row Name and every Text
		/// field. That gives 2 + 4 × 17 = 70 entries, which is mAllColumns without its first eight
		/// state columns. The order matches, so index i here is index i + 8 there; for example,
		/// index 0 (PicOnlineUrl) is index 8 in mAllColumns.
		/// </summary>
		private static List<Column> mUrlColumns = new List<Column>
		{
			CrownCommonKeyEditor.PicOnlineUrl,
			CrownCommonKeyEditor.PicUrl,
			CrownCommonKeyEditor.Row1Name,
			CrownCommonKeyEditor.Row1_1Text,
			CrownCommonKeyEditor.Row1_1Url,
			CrownCommonKeyEditor.Row1_2Text,
			CrownCommonKeyEditor.Row1_2Url,
			CrownCommonKeyEditor.Row1_3Text,
			CrownCommonKeyEditor.Row1_3Url,
			CrownCommonKeyEditor.Row1_4Text,
			CrownCommonKeyEditor.Row1_4Url,
			CrownCommonKeyEditor.Row1_5Text,
			CrownCommonKeyEditor.Row1_5Url,
			CrownCommonKeyEditor.Row1_6Text,
			CrownCommonKeyEditor.Row1_6Url,
			CrownCommonKeyEditor.Row1_7Text,
			CrownCommonKeyEditor.Row1_7Url,
			CrownCommonKeyEditor.Row1_8Text,
			CrownCommonKeyEditor.Row1_8Url,
			CrownCommonKeyEditor.Row2Name,
			CrownCommonKeyEditor.Row2_1Text,
			CrownCommonKeyEditor.Row2_1Url,
			CrownCommonKeyEditor.Row2_2Text,
			CrownCommonKeyEditor.Row2_2Url,
			CrownCommonKeyEditor.Row2_3Text,
			CrownCommonKeyEditor.Row2_3Url,
			CrownCommonKeyEditor.Row2_4Text,
			CrownCommonKeyEditor.Row2_4Url,
			CrownCommonKeyEditor.Row2_5Text,
			CrownCommonKeyEditor.Row2_5Url,
			CrownCommonKeyEditor.Row2_6Text,
			CrownCommonKeyEditor.Row2_6Url,
			CrownCommonKeyEditor.Row2_7Text,
			CrownCommonKeyEditor.Row2_7Url,
			CrownCommonKeyEditor.Row2_8Text,
			CrownCommonKeyEditor.Row2_8Url,
			CrownCommonKeyEditor.Row3Name,
			CrownCommonKeyEditor.Row3_1Text,
			CrownCommonKeyEditor.Row3_1Url,
			CrownCommonKeyEditor.Row3_2Text,
			CrownCommonKeyEditor.Row3_2Url,
			CrownCommonKeyEditor.Row3_3Text,
			CrownCommonKeyEditor.Row3_3Url,
			CrownCommonKeyEditor.Row3_4Text,
			CrownCommonKeyEditor.Row3_4Url,
			CrownCommonKeyEditor.Row3_5Text,
			CrownCommonKeyEditor.Row3_5Url,
			CrownCommonKeyEditor.Row3_6Text,
			CrownCommonKeyEditor.Row3_6Url,
			CrownCommonKeyEditor.Row3_7Text,
			CrownCommonKeyEditor.Row3_7Url,
			CrownCommonKeyEditor.Row3_8Text,
			CrownCommonKeyEditor.Row3_8Url,
			CrownCommonKeyEditor.Row4Name,
			CrownCommonKeyEditor.Row4_1Text,
			CrownCommonKeyEditor.Row4_1Url,
			CrownCommonKeyEditor.Row4_2Text,
			CrownCommonKeyEditor.Row4_2Url,
			CrownCommonKeyEditor.Row4_3Text,
			CrownCommonKeyEditor.Row4_3Url,
			CrownCommonKeyEditor.Row4_4Text,
			CrownCommonKeyEditor.Row4_4Url,
			CrownCommonKeyEditor.Row4_5Text,
			CrownCommonKeyEditor.Row4_5Url,
			CrownCommonKeyEditor.Row4_6Text,
			CrownCommonKeyEditor.Row4_6Url,
			CrownCommonKeyEditor.Row4_7Text,
			CrownCommonKeyEditor.Row4_7Url,
			CrownCommonKeyEditor.Row4_8Text,
			CrownCommonKeyEditor.Row4_8Url
		};

		/// <summary>
		/// Only the two AdvancedStylesList keys, GroupId then PlanId. The same pair, in the same
		/// order, leads both mEditInfoColumns and mPasteColumns.
		/// </summary>
		private static List<SqlColumn> mDropDownColumns = new List<SqlColumn>
		{
			(SqlColumn)AdvancedStylesList.GroupId,
			(SqlColumn)AdvancedStylesList.PlanId
		};

		/// <summary>
		/// This set is public, like mAllColumns. Of the state columns it keeps only Pause and
		/// LocalStatus, leaving out Id, EncryptId, Status, FailedReason, UpdateNotEffect and Tag,
		/// so anything that takes values through this set gets none of those six. Count: 2 state +
		/// 2 image + 68 row = 72. From PicOnlineUrl onward it matches mAllColumns entry for entry.
		/// </summary>
		public static List<SqlColumn> mCopyColumns = new List<SqlColumn>
		{
			(SqlColumn)CrownCommonKeyEditor.Pause,
			(SqlColumn)CrownCommonKeyEditor.LocalStatus,
			(SqlColumn)CrownCommonKeyEditor.PicOnlineUrl,
			(SqlColumn)CrownCommonKeyEditor.PicUrl,
			(SqlColumn)CrownCommonKeyEditor.Row1Name,
			(SqlColumn)CrownCommonKeyEditor.Row1_1Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_1Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_2Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_2Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_3Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_3Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_4Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_4Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_5Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_5Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_6Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_6Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_7Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_7Url,
			(SqlColumn)CrownCommonKeyEditor.Row1_8Text,
			(SqlColumn)CrownCommonKeyEditor.Row1_8Url,
			(SqlColumn)CrownCommonKeyEditor.Row2Name,
			(SqlColumn)CrownCommonKeyEditor.Row2_1Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_1Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_2Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_2Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_3Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_3Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_4Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_4Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_5Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_5Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_6Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_6Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_7Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_7Url,
			(SqlColumn)CrownCommonKeyEditor.Row2_8Text,
			(SqlColumn)CrownCommonKeyEditor.Row2_8Url,
			(SqlColumn)CrownCommonKeyEditor.Row3Name,
			(SqlColumn)CrownCommonKeyEditor.Row3_1Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_1Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_2Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_2Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_3Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_3Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_4Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_4Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_5Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_5Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_6Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_6Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_7Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_7Url,
			(SqlColumn)CrownCommonKeyEditor.Row3_8Text,
			(SqlColumn)CrownCommonKeyEditor.Row3_8Url,
			(SqlColumn)CrownCommonKeyEditor.Row4Name,
			(SqlColumn)CrownCommonKeyEditor.Row4_1Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_1Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_2Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_2Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_3Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_3Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_4Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_4Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_5Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_5Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_6Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_6Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_7Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_7Url,
			(SqlColumn)CrownCommonKeyEditor.Row4_8Text,
			(SqlColumn)CrownCommonKeyEditor.Row4_8Url
		};

		/// <summary>
		/// This set holds no row columns at all: just the two AdvancedStylesList keys and the ten
		/// non-row editor columns of mAllColumns, 12 in all. Its order differs from mAllColumns:
		/// PicOnlineUrl and PicUrl come right after Status, ahead of FailedReason, UpdateNotEffect,
		/// LocalStatus and Tag. Code that walks this list by index must not assume the mAllColumns
		/// layout. Its editor entries plus the 68 row columns cover every column of mAllColumns
		/// exactly once.
		/// </summary>
		private static List<SqlColumn> mPasteColumns = new List<SqlColumn>
		{
			(SqlColumn)AdvancedStylesList.GroupId,
			(SqlColumn)AdvancedStylesList.PlanId,
			(SqlColumn)CrownCommonKeyEditor.Id,
			(SqlColumn)CrownCommonKeyEditor.Pause,
			(SqlColumn)CrownCommonKeyEditor.EncryptId,
			(SqlColumn)CrownCommonKeyEditor.Status,
			(SqlColumn)CrownCommonKeyEditor.PicOnlineUrl,
			(SqlColumn)CrownCommonKeyEditor.PicUrl,
			(SqlColumn)CrownCommonKeyEditor.FailedReason,
			(SqlColumn)CrownCommonKeyEditor.UpdateNotEffect,
			(SqlColumn)CrownCommonKeyEditor.LocalStatus,
			(SqlColumn)CrownCommonKeyEditor.Tag
		};

		/// <summary>
		/// mText1 to mText6 are static, so the process holds one value of each, shared by all
		/// callers rather than kept per BCrownCommonKey object. Whatever one caller stores is what
		/// the next caller reads.
		/// </summary>
		private static string mText1 = "";

		private static string mText2 = "";

		private static string mText3 = "";

		private static string mText4 = "";

		private static string mText5 = "";

		private static string mText6 = "";

		/// <summary>
		/// Maps each column caption to the column that fills it, with 86 entries. The first 16 are
		/// state and context columns taken from Account, PlanList, PlanEditor, GroupList,
		/// GroupEditor, AdvancedStylesList and the editor; then come the two image columns and the
		/// 68 row columns. PlanEditor.Status and GroupEditor.Status are aliased to their own
		/// captions through As, so the three Status columns carry different names. The collection
		/// initializer calls Add, so a repeated caption throws when the type initializes. Row 1
		/// captions are each named individually, while rows 2–4 follow "row caption-信息项N" and
		/// "…N跳转url". Pause, EncryptId and UpdateNotEffect have no caption, and RepeatStatus
		/// appears in none of the sets above.
		/// </summary>
		public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
		{
			{
				"操作",
				(SqlColumn)CrownCommonKeyEditor.RepeatStatus
			},
			{
				"状态",
				(SqlColumn)CrownCommonKeyEditor.LocalStatus
			},
			{
				"标签",
				(SqlColumn)CrownCommonKeyEditor.Tag
			},
			{
				"平台",
				(SqlColumn)Account.PlatId
			},
			{
				"账户ID",
				(SqlColumn)Account.AccountId
			},
			{
				"账户名称",
				(SqlColumn)Account.AccountName
			},
			{
				"推广计划ID",
				(SqlColumn)PlanList.PlanId
			},
			{
				"推广计划名称",
				(SqlColumn)PlanEditor.PlanName
			},
			{
				"推广组ID",
				(SqlColumn)GroupList.GroupId
			},
			{
				"推广组名称",
				(SqlColumn)GroupEditor.GroupName
			},
			{
				"搜狗物料ID",
				(SqlColumn)CrownCommonKeyEditor.Id
			},
			{
				"搜狗物料状态",
				(SqlColumn)CrownCommonKeyEditor.Status
			},
			{
				"提交审核结果",
				PlanEditor.Status.As("提交审核结果")
			},
			{
				"报词审核结果",
				GroupEditor.Status.As("报词审核结果")
			},
			{
				"审核失败详细原因",
				(SqlColumn)CrownCommonKeyEditor.FailedReason
			},
			{
				"唯一标识",
				(SqlColumn)AdvancedStylesList.Id
			},
			{
				"主图(线上)",
				(SqlColumn)CrownCommonKeyEditor.PicOnlineUrl
			},
			{
				"主图(本地)",
				(SqlColumn)CrownCommonKeyEditor.PicUrl
			},
			{
				"车名称",
				(SqlColumn)CrownCommonKeyEditor.Row1Name
			},
			{
				"车型指导价格",
				(SqlColumn)CrownCommonKeyEditor.Row1_1Text
			},
			{
				"车型指导价格-跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row1_1Url
			},
			{
				"首付",
				(SqlColumn)CrownCommonKeyEditor.Row1_2Text
			},
			{
				"首付-跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row1_2Url
			},
			{
				"尾款",
				(SqlColumn)CrownCommonKeyEditor.Row1_3Text
			},
			{
				"尾款-跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row1_3Url
			},
			{
				"月供",
				(SqlColumn)CrownCommonKeyEditor.Row1_4Text
			},
			{
				"月供-跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row1_4Url
			},
			{
				"贷款期数",
				(SqlColumn)CrownCommonKeyEditor.Row1_5Text
			},
			{
				"贷款期数-跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row1_5Url
			},
			{
				"贷款总额",
				(SqlColumn)CrownCommonKeyEditor.Row1_6Text
			},
			{
				"贷款总额-跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row1_6Url
			},
			{
				"贷款成数",
				(SqlColumn)CrownCommonKeyEditor.Row1_7Text
			},
			{
				"贷款成数-跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row1_7Url
			},
			{
				"贷款利率",
				(SqlColumn)CrownCommonKeyEditor.Row1_8Text
			},
			{
				"贷款利率-跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row1_8Url
			},
			{
				"车型变速箱档位",
				(SqlColumn)CrownCommonKeyEditor.Row2Name
			},
			{
				"车型变速箱档位-信息项1",
				(SqlColumn)CrownCommonKeyEditor.Row2_1Text
			},
			{
				"车型变速箱档位-信息项1跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row2_1Url
			},
			{
				"车型变速箱档位-信息项2",
				(SqlColumn)CrownCommonKeyEditor.Row2_2Text
			},
			{
				"车型变速箱档位-信息项2跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row2_2Url
			},
			{
				"车型变速箱档位-信息项3",
				(SqlColumn)CrownCommonKeyEditor.Row2_3Text
			},
			{
				"车型变速箱档位-信息项3跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row2_3Url
			},
			{
				"车型变速箱档位-信息项4",
				(SqlColumn)CrownCommonKeyEditor.Row2_4Text
			},
			{
				"车型变速箱档位-信息项4跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row2_4Url
			},
			{
				"车型变速箱档位-信息项5",
				(SqlColumn)CrownCommonKeyEditor.Row2_5Text
			},
			{
				"车型变速箱档位-信息项5跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row2_5Url
			},
			{
				"车型变速箱档位-信息项6",
				(SqlColumn)CrownCommonKeyEditor.Row2_6Text
			},
			{
				"车型变速箱档位-信息项6跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row2_6Url
			},
			{
				"车型变速箱档位-信息项7",
				(SqlColumn)CrownCommonKeyEditor.Row2_7Text
			},
			{
				"车型变速箱档位-信息项7跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row2_7Url
			},
			{
				"车型变速箱档位-信息项8",
				(SqlColumn)CrownCommonKeyEditor.Row2_8Text
			},
			{
				"车型变速箱档位-信息项8跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row2_8Url
			},
			{
				"车型配气量",
				(SqlColumn)CrownCommonKeyEditor.Row3Name
			},
			{
				"车型配气量-信息项1",
				(SqlColumn)CrownCommonKeyEditor.Row3_1Text
			},
			{
				"车型配气量-信息项1跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row3_1Url
			},
			{
				"车型配气量-信息项2",
				(SqlColumn)CrownCommonKeyEditor.Row3_2Text
			},
			{
				"车型配气量-信息项2跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row3_2Url
			},
			{
				"车型配气量-信息项3",
				(SqlColumn)CrownCommonKeyEditor.Row3_3Text
			},
			{
				"车型配气量-信息项3跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row3_3Url
			},
			{
				"车型配气量-信息项4",
				(SqlColumn)CrownCommonKeyEditor.Row3_4Text
			},
			{
				"车型配气量-信息项4跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row3_4Url
			},
			{
				"车型配气量-信息项5",
				(SqlColumn)CrownCommonKeyEditor.Row3_5Text
			},
			{
				"车型配气量-信息项5跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row3_5Url
			},
			{
				"车型配气量-信息项6",
				(SqlColumn)CrownCommonKeyEditor.Row3_6Text
			},
			{
				"车型配气量-信息项6跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row3_6Url
			},
			{
				"车型配气量-信息项7",
				(SqlColumn)CrownCommonKeyEditor.Row3_7Text
			},
			{
				"车型配气量-信息项7跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row3_7Url
			},
			{
				"车型配气量-信息项8",
				(SqlColumn)CrownCommonKeyEditor.Row3_8Text
			},
			{
				"车型配气量-信息项8跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row3_8Url
			},
			{
				"车型能源类型",
				(SqlColumn)CrownCommonKeyEditor.Row4Name
			},
			{
				"车型能源类型-信息项1",
				(SqlColumn)CrownCommonKeyEditor.Row4_1Text
			},
			{
				"车型能源类型-信息项1跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row4_1Url
			},
			{
				"车型能源类型-信息项2",
				(SqlColumn)CrownCommonKeyEditor.Row4_2Text
			},
			{
				"车型能源类型-信息项2跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row4_2Url
			},
			{
				"车型能源类型-信息项3",
				(SqlColumn)CrownCommonKeyEditor.Row4_3Text
			},
			{
				"车型能源类型-信息项3跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row4_3Url
			},
			{
				"车型能源类型-信息项4",
				(SqlColumn)CrownCommonKeyEditor.Row4_4Text
			},
			{
				"车型能源类型-信息项4跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row4_4Url
			},
			{
				"车型能源类型-信息项5",
				(SqlColumn)CrownCommonKeyEditor.Row4_5Text
			},
			{
				"车型能源类型-信息项5跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row4_5Url
			},
			{
				"车型能源类型-信息项6",
				(SqlColumn)CrownCommonKeyEditor.Row4_6Text
			},
			{
				"车型能源类型-信息项6跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row4_6Url
			},
			{
				"车型能源类型-信息项7",
				(SqlColumn)CrownCommonKeyEditor.Row4_7Text
			},
			{
				"车型能源类型-信息项7跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row4_7Url
			},
			{
				"车型能源类型-信息项8",
				(SqlColumn)CrownCommonKeyEditor.Row4_8Text
			},
			{
				"车型能源类型-信息项8跳转url",
				(SqlColumn)CrownCommonKeyEditor.Row4_8Url
			}
		};
	}
}
