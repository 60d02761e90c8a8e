/*
 * Static data access for advertising accounts. Each query method first turns an account id into a
 * database index with DBKeyHelper.GetDBIndex, then runs a select or insert on the Account table in
 * that database, joining AccountReport for daily report rows. Account names are kept in a
 * process-wide MemoryCache with a sliding timeout, so repeated GetAccountName calls for one id
 * skip the store. Three methods catch failures: the insert, the name copy and the delivery-mode
 * load log the exception and return nothing, a partial result or null instead of throwing. The
 * static column maps at the end tie label texts from StringLookup to plain, summed and computed
 * columns for display, summary and detail views.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using HC = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
	/// <summary>
	/// 账户
	/// </summary>
	public partial class BAccount
	{
		#region 静态缓存
		/// <summary>
		/// Process-wide cache of account names keyed by the account id's decimal text. The fresh
		/// GUID name gives this class its own MemoryCache instance. Only GetAccountName reads or
		/// writes it.
		/// </summary>
		private static MemoryCache _CacheFinishCalculate = new MemoryCache(Guid.NewGuid().ToString());
		/// <summary>
		/// Text fetched once when the type loads and used only as the lock object in CopyName.
		/// Every CopyName call that reports progress therefore serialises on this same instance.
		/// </summary>
		private static string s_SyncCopyName = StringResources.StringLookup.GetMessage(114216);
		private static MyDictionary<string> s_MarkAcc = new MyDictionary<string>();
		#endregion

		#region 快速插入账户
		/// <summary>
		/// 快速插入账户
		/// </summary>
		/// <param name="plat">平台</param>
		/// <param name="aid">账户编号</param>
		/// <param name="accname">账户名称</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InsertExists(int plat, long aid, string accname)
		{
			try
			{
				#region 校验数据
				// A zero id or an empty name ends the call before the store is touched, so nothing
				// is inserted for it.
				if (aid == 0 || string.IsNullOrEmpty(accname))
					return;
				#endregion

				// The account id chooses the database, so later reads of this row must pass the
				// same id to find it.
				DBIndex s_indexdb = DBKeyHelper.GetDBIndex(aid);
				var tableAccount = HC.Account;
				#region 是否存在账户
				// The select carries no condition on aid. Any non-empty AccountId found in this
				// database's Account table stops the insert, even one that differs from aid.
				var acc = tableAccount.Select(HC.Account.AccountId).ExecuteScalar(s_indexdb);
				if (acc != null && !string.IsNullOrEmpty(acc.ToString()))
					return;
				#endregion

				#region 新增账户
				// Reached only when no account id is stored yet, and writes platform, id and name
				// as one row. Calling twice with the same arguments inserts once, because the
				// second call finds the first row.
				tableAccount.Insert(
				HC.Account.PlatId == plat,
				HC.Account.AccountId == aid,
				HC.Account.AccountName == accname
				).ExecuteNonQuery(s_indexdb);
				#endregion
			}
			catch (Exception ex)
			{
				// A failure in either the lookup or the insert is logged and dropped, and the
				// caller gets no signal that the row was not written.
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(114134), ex);
			}
		}
		#endregion

		#region 查询账户
		/// <summary>
		/// 查询账户
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReader GetAccount(long accId)
		{
			#region 查询账户
			// No filter is applied, so the reader spans the Account rows of the whole database
			// chosen by accId.
			var s_indexdb = DBKeyHelper.GetDBIndex(accId);
			var reader = HC.Account.Select().ExecuteDataReader(s_indexdb);
			#endregion
			if (reader != null)
				return reader;
			return null;
		}
		#endregion

		// GetAccount(id, column, ...) (033 UpdateBudget): the named columns of the account's row, in
		// the order given, as GetAccountReader reads the row; null when the store has no row.
		public static object[] GetAccount(long accId, params Prilarix.Data.V3.Column[] columns)
		{
			// Each Column is cast to SqlColumn to fit GetAccountReader. A null from that call
			// means the database returned no reader or no Account row.
			var row = GetAccountReader(accId, Array.ConvertAll(columns, c => (SqlColumn)c));
			if (row == null)
				return null;
			// row is a nullable item, so .Value unwraps it before each column lookup.
			return columns.Select(c => row.Value[c].Value).ToArray();
		}

		#region 账户整月预算
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetAccountBudget(long aAccId)
		{
			var s_indexDb = DBKeyHelper.GetDBIndex(aAccId);
			// The budget is read as a single scalar from the database chosen by the account id,
			// with no filter on the id.
			var b = HC.Account.Select(HC.Account.Budget).ExecuteScalar(s_indexDb);
			// A stored value is returned as its string. When the store yields null, the looked-up
			// message text is returned instead, so callers always receive a non-null string.
			if (b != null)
				return b.ToString();
			return StringResources.StringLookup.GetMessage(114180);
		}
		#endregion

		#region 账户名称
		/// <summary>
		/// 账户名称
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetAccountName(long accId, bool isCache = true)
		{
			// Zero is never looked up or cached and maps straight to an empty name.
			if (accId == 0)
				return string.Empty;
			// The cache key is the id's decimal text, so 1024 is cached under "1024".
			var key = accId.ToString();
			// Passing false skips the cache read and always queries the store. A found name is
			// still stored in the cache, replacing an older entry.
			if (isCache)
			{
				// A cache hit returns without touching the store.
				var obj = _CacheFinishCalculate.Get(key, null);
				if (obj != null)
					return obj.ToString();
			}

			#region 查询账户名称
			// The name comes from the database chosen by accId, read as one scalar with no filter
			// on the id.
			var s_indexdb = DBKeyHelper.GetDBIndex(accId);
			var accountName = HC.Account.Select(HC.Account.AccountName).ExecuteScalar(s_indexdb);
			if (accountName != null)
			{
				// Set replaces an entry that already exists under the key, so a fresh read on the
				// no-cache path refreshes an older cached name.
				_CacheFinishCalculate.Set(key, accountName, new CacheItemPolicy() { SlidingExpiration = TimeSpan.FromSeconds(AppConfig.CacheTimeout) }, null);
				// The sliding expiration restarts the timeout on each read. With a CacheTimeout of
				// 60, a name read at least once a minute stays cached, and one left unread for 60
				// seconds is evicted.
				return accountName.ToString();
			}
			#endregion

			// A missing name is not cached, so each later call for that id queries the store
			// again.
			return string.Empty;
		}
		#endregion

		/// <summary>
		/// 查询账户
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReader GetAccountReport(DateTime beginDate, DateTime endDate, SelectedIndex<long> searchKey, params SqlColumn[] columns)
		{
			// A null or empty key list yields an empty reader rather than null, so callers can
			// read the result directly.
			if (searchKey.keys == null || searchKey.keys.Count <= 0)
				return new DataReader();

			// Both bounds pass through GetDay and are compared inclusively below, so passing the
			// same date twice selects that single day.
			var begin = beginDate.GetDay();
			var end = endDate.GetDay();
			var accids = new List<Value>();
			// Each long key becomes a Value so the whole list can be matched against AccountId in
			// one condition.
			foreach (var key in searchKey.keys)
				accids.Add(key);

			// The database is chosen from searchKey.accId alone, so every id in keys is looked up
			// in that one database.
			DBIndex indexdb = DBKeyHelper.GetDBIndex(searchKey.accId);
			var tableAccount = HC.Account;
			var command = tableAccount.Select(columns);
			#region 联表
			// Rows are paired on matching AccountId, so the caller's columns may name fields of
			// either table, as ColumnsReportDetails does.
			command.LeftJoin(tableAccount, HC.AccountReport, new ColumnPair(HC.Account.AccountId, HC.AccountReport.AccountId));
			#endregion
			// A row is kept when its account id is among the keys and its report day lies between
			// begin and end. The & operators require all three conditions together.
			command.WhereBuilder = HC.Account.AccountId == accids.ToArray()
			   & HC.AccountReport.Day >= begin & HC.AccountReport.Day <= end;
			return Operation.ExecuteDataReader(indexdb, command);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static StringBuilder CopyName(long acc, Progress aProgress)
		{
			// The builder exists before the cancel check, so the early return below still hands
			// back an empty, non-null result.
			var s_sb = new StringBuilder();
			try
			{
				#region 待运行列表
				// A job cancelled before it starts returns the empty builder, while a cancel
				// noticed inside the loop returns null. Callers must handle both outcomes.
				if (aProgress != null && aProgress.IsCancel)
					return s_sb;
				#endregion
				// All Account rows of the database chosen by acc are read, one name per row.
				var s_indexdb = DBKeyHelper.GetDBIndex(acc);
				foreach (var row in HC.Account.Select().ExecuteDataReader(s_indexdb).Read())
				{
					// Progress is optional. With null, the names are copied without cancel checks
					// or counting.
					if (aProgress != null)
					{
						#region 执行
						if (aProgress.IsCancel)
						{
							#region 取消
							return null;
							#endregion
						}
						// The lock makes reading, adding one and writing back the progress value a
						// single step among CopyName calls. Two threads cannot both read 4 and
						// both write 5; one writes 5 and the other 6.
						lock (s_SyncCopyName)
						{
							int current = aProgress.Value.ToInt();
							Interlocked.Increment(ref current);
							aProgress.SetValue(current);
						}
						#endregion
					}
					// Each name is followed by a line break, so three accounts yield three lines.
					s_sb.Append(MyConvert.ToString(row[HC.Account.AccountName]));
					s_sb.AppendLine();
				}
				return s_sb;
			}
			catch (Exception ex)
			{
				// On failure the builder is returned with the names appended before the error, a
				// partial list rather than null.
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(113490), ex);
				return s_sb;
			}
		}
		/// <summary>
		/// 判断账户是否是本平台账户
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long PlatAccId(int plat, long accId)
		{
            // The platform argument is ignored, so for any plat the result equals accId.
            return accId;
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static bool PlatAccIdPrase(long paltAccId, out int plat, out long accId)
		{
            // Parsing always succeeds: plat is set to the fixed value 8 and the id is passed
            // through unchanged, matching PlatAccId's pass-through.
            plat = 8;
            accId = paltAccId;
            return true;
		}
		/// <summary>
		/// 账户信息
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DataReaderItem? GetAccountReader(long accId, params SqlColumn[] aColumn)
		{
			DBIndex indexDb = DBKeyHelper.GetDBIndex(accId);
			// Only the requested columns are selected, with no filter, from the Account table of
			// the database chosen by accId.
			var reader = HC.Account.Select(aColumn).ExecuteDataReader(indexDb);
			if (reader == null)
				return null;
			// Each item is cast to the nullable type before FirstOrDefault, so an empty result
			// comes back as null rather than a default item. Only the first row is returned.
			return reader.Read().Select(x => (DataReaderItem?)x).FirstOrDefault();
		}
		#region 获取投放方式
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<int> LoadDeliveryModes(long accId)
		{
			try
			{
				// The delivery-mode value is read as one scalar from the database chosen by accId.
				var b = HC.Account.Select(HC.Account.DeliveryMode).ExecuteScalar(DBKeyHelper.GetDBIndex(accId));
				// MyJson turns the stored value into a list of integers. The query and the
				// conversion share one try, so a failure in either reaches the catch below.
				return MyJson.Deserialize<List<int>>(b);
			}
			catch (Exception ex)
			{
				// Callers get null instead of an exception and cannot tell a failed query from a
				// failed conversion.
				Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(114188), ex);
				return null;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<int> GetDelivery(long accid)
		{
			// Public entry with the same results as LoadDeliveryModes, including null on failure.
			return LoadDeliveryModes(accid);
		}
		#endregion

		/// <summary>
		/// The property is static, so one value is shared by every caller and thread in the
		/// process.
		/// </summary>
		public static Column[] SelectedColumn { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		/// <summary>
		/// Label text from StringLookup mapped to the column it shows: account fields first, then
		/// the per-account report statistics. Keys are resolved once when the type initializes. The
		/// collection initializer throws on a duplicate key, so two message ids that resolve to the
		/// same text make the type fail to load.
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
		{
			{ StringResources.StringLookup.GetMessage(113752),HC.Account.AccountId },
			{ StringResources.StringLookup.GetMessage(113774),HC.Account.AccountName },
			{ StringResources.StringLookup.GetMessage(114242),HC.Account.Balance },
			{ StringResources.StringLookup.GetMessage(114260),HC.Account.CompanyName },
			{ StringResources.StringLookup.GetMessage(3916),HC.Account.Budget },
			{ StringResources.StringLookup.GetMessage(26344),HC.Account.Status },
			{ StringResources.StringLookup.GetMessage(114286),HC.Account.FinanceState },

			{ StringResources.StringLookup.GetMessage(114314),HC.AccountReportConvertStatis.Display },
			{ StringResources.StringLookup.GetMessage(114332),HC.AccountReportConvertStatis.Click },
			{ StringResources.StringLookup.GetMessage(114346),HC.AccountReportConvertStatis.Cost },
			{ StringResources.StringLookup.GetMessage(114358),HC.AccountReportConvertStatis.DeepBindingConversion },
			{ StringResources.StringLookup.GetMessage(114404),HC.AccountReportConvertStatis.BindingConversion },
			{ StringResources.StringLookup.GetMessage(114442),HC.AccountReportConvertStatis.DownloadCreate_conversion },
			{ StringResources.StringLookup.GetMessage(114496),HC.AccountReportConvertStatis.Downloaded_conversion },
			{ StringResources.StringLookup.GetMessage(114542),HC.AccountReportConvertStatis.Activate_conversion },
			{ StringResources.StringLookup.GetMessage(114584),HC.AccountReportConvertStatis.CompleteRegistrationApi_conversion },
			{ StringResources.StringLookup.GetMessage(114656),HC.AccountReportConvertStatis.AddToCartApi_conversion },
			{ StringResources.StringLookup.GetMessage(114706),HC.AccountReportConvertStatis.PurchaseApi_conversion },
			{ StringResources.StringLookup.GetMessage(114754),HC.AccountReportConvertStatis.Retained_conversion },
			{ StringResources.StringLookup.GetMessage(114796),HC.AccountReportConvertStatis.ViewContent_conversion },
			{ StringResources.StringLookup.GetMessage(114844),HC.AccountReportConvertStatis.Search_conversion },
			{ StringResources.StringLookup.GetMessage(114882),HC.AccountReportConvertStatis.FormSubmit_conversion },
			{ StringResources.StringLookup.GetMessage(114928),HC.AccountReportConvertStatis.Phone_conversion },
			{ StringResources.StringLookup.GetMessage(114964),HC.AccountReportConvertStatis.Download_conversion },
			{ StringResources.StringLookup.GetMessage(115006),HC.AccountReportConvertStatis.AddToCart_conversion },
			{ StringResources.StringLookup.GetMessage(115050),HC.AccountReportConvertStatis.AddToWishlist_conversion },
			{ StringResources.StringLookup.GetMessage(115102),HC.AccountReportConvertStatis.InitiateCheckout_conversion },
			{ StringResources.StringLookup.GetMessage(115160),HC.AccountReportConvertStatis.Purchase_conversion },
			{ StringResources.StringLookup.GetMessage(115202),HC.AccountReportConvertStatis.CompleteRegistration_conversion },
			{ StringResources.StringLookup.GetMessage(115268),HC.AccountReportConvertStatis.Consult_conversion },
			{ StringResources.StringLookup.GetMessage(115308),HC.AccountReportConvertStatis.Other_conversion },
			{ StringResources.StringLookup.GetMessage(115344),HC.AccountReportConvertStatis.Scheme_schemeNum },
			{ StringResources.StringLookup.GetMessage(115380),HC.AccountReportConvertStatis.AttachCreative_phoneClick },
			{ StringResources.StringLookup.GetMessage(115434),HC.AccountReportConvertStatis.AttachCreative_formSubmit },
			{ StringResources.StringLookup.GetMessage(113846),HC.AccountReportConvertStatis.SevenDayConsume },
			{ StringResources.StringLookup.GetMessage(113880),HC.AccountReportConvertStatis.SevenDayConversion },
			{ StringResources.StringLookup.GetMessage(115488),HC.AccountReportConvertStatis.SevenDayCostState },
			{ StringResources.StringLookup.GetMessage(115526),HC.AccountReportConvertStatis.SevenDayDeepConversion },
			{ StringResources.StringLookup.GetMessage(115574),HC.AccountReportConvertStatis.DayCostState },
			{ StringResources.StringLookup.GetMessage(113998),HC.AccountReportConvertStatis.AcceptAmount },
			{ StringResources.StringLookup.GetMessage(114026),HC.AccountReportConvertStatis.PaidState },
			{ StringResources.StringLookup.GetMessage(114048),HC.AccountReportConvertStatis.Amount },
			{ StringResources.StringLookup.GetMessage(115602),HC.AccountReportConvertStatis.Video_playNum },
			{ StringResources.StringLookup.GetMessage(115632),HC.AccountReportConvertStatis.Video_effectPlayNum },
			{ StringResources.StringLookup.GetMessage(115674),HC.AccountReportConvertStatis.Video_p25PlayNum },
			{ StringResources.StringLookup.GetMessage(115710),HC.AccountReportConvertStatis.Video_p50PlayNum },
			{ StringResources.StringLookup.GetMessage(115746),HC.AccountReportConvertStatis.Video_p75PlayNum },
			{ StringResources.StringLookup.GetMessage(115782),HC.AccountReportConvertStatis.Video_p90PlayNum },
			{ StringResources.StringLookup.GetMessage(115818),HC.AccountReportConvertStatis.Video_p100PlayNum },
			{ StringResources.StringLookup.GetMessage(115856),HC.AccountReportConvertStatis.Video_viewTimeCvr },
			{ StringResources.StringLookup.GetMessage(115894),HC.AccountReportConvertStatis.CTR },
			{ StringResources.StringLookup.GetMessage(115904),HC.AccountReportConvertStatis.CPC },
			{ StringResources.StringLookup.GetMessage(115914),HC.AccountReportConvertStatis.CPM },
			{ StringResources.StringLookup.GetMessage(115924),HC.AccountReportConvertStatis.BindingCvr },
			{ StringResources.StringLookup.GetMessage(115948),HC.AccountReportConvertStatis.BindingCpa },
			{ StringResources.StringLookup.GetMessage(115972),HC.AccountReportConvertStatis.DeepBindingCvr },
			{ StringResources.StringLookup.GetMessage(116004),HC.AccountReportConvertStatis.DeepBindingCpa },
			{ StringResources.StringLookup.GetMessage(116036),HC.AccountReportConvertStatis.DownloadCreate_cvr },
			{ StringResources.StringLookup.GetMessage(116076),HC.AccountReportConvertStatis.DownloadCreate_cpa },
			{ StringResources.StringLookup.GetMessage(116116),HC.AccountReportConvertStatis.Downloaded_cvr },
			{ StringResources.StringLookup.GetMessage(116148),HC.AccountReportConvertStatis.Downloaded_cpa },
			{ StringResources.StringLookup.GetMessage(116180),HC.AccountReportConvertStatis.Activate_cvr },
			{ StringResources.StringLookup.GetMessage(116208),HC.AccountReportConvertStatis.Activate_cpa },
			{ StringResources.StringLookup.GetMessage(116236),HC.AccountReportConvertStatis.CompleteRegistrationApi_cvr },
			{ StringResources.StringLookup.GetMessage(116294),HC.AccountReportConvertStatis.CompleteRegistrationApi_cpa },
			{ StringResources.StringLookup.GetMessage(116352),HC.AccountReportConvertStatis.AddToCartApi_cvr },
			{ StringResources.StringLookup.GetMessage(116388),HC.AccountReportConvertStatis.AddToCartApi_cpa },
			{ StringResources.StringLookup.GetMessage(116424),HC.AccountReportConvertStatis.PurchaseApi_cvr },
			{ StringResources.StringLookup.GetMessage(116458),HC.AccountReportConvertStatis.PurchaseApi_cpa },
			{ StringResources.StringLookup.GetMessage(116492),HC.AccountReportConvertStatis.Retained_cvr },
			{ StringResources.StringLookup.GetMessage(116520),HC.AccountReportConvertStatis.Retained_cpa },
			{ StringResources.StringLookup.GetMessage(116548),HC.AccountReportConvertStatis.ViewContent_cvr },
			{ StringResources.StringLookup.GetMessage(116582),HC.AccountReportConvertStatis.ViewContent_cpa },
			{ StringResources.StringLookup.GetMessage(116616),HC.AccountReportConvertStatis.Search_cvr },
			{ StringResources.StringLookup.GetMessage(116640),HC.AccountReportConvertStatis.Search_cpa },
			{ StringResources.StringLookup.GetMessage(116664),HC.AccountReportConvertStatis.FormSubmit_cvr },
			{ StringResources.StringLookup.GetMessage(116696),HC.AccountReportConvertStatis.FormSubmit_cpa },
			{ StringResources.StringLookup.GetMessage(116728),HC.AccountReportConvertStatis.Phone_cvr },
			{ StringResources.StringLookup.GetMessage(116750),HC.AccountReportConvertStatis.Phone_cpa },
			{ StringResources.StringLookup.GetMessage(116772),HC.AccountReportConvertStatis.Download_cvr },
			{ StringResources.StringLookup.GetMessage(116800),HC.AccountReportConvertStatis.Download_cpa },
			{ StringResources.StringLookup.GetMessage(116828),HC.AccountReportConvertStatis.AddToCart_cvr },
			{ StringResources.StringLookup.GetMessage(116858),HC.AccountReportConvertStatis.AddToCart_cpa },
			{ StringResources.StringLookup.GetMessage(116888),HC.AccountReportConvertStatis.AddToWishlist_cvr },
			{ StringResources.StringLookup.GetMessage(116926),HC.AccountReportConvertStatis.AddToWishlist_cpa },
			{ StringResources.StringLookup.GetMessage(116964),HC.AccountReportConvertStatis.InitiateCheckout_cvr },
			{ StringResources.StringLookup.GetMessage(117008),HC.AccountReportConvertStatis.InitiateCheckout_cpa },
			{ StringResources.StringLookup.GetMessage(117052),HC.AccountReportConvertStatis.Purchase_cvr },
			{ StringResources.StringLookup.GetMessage(117080),HC.AccountReportConvertStatis.Purchase_cpa },
			{ StringResources.StringLookup.GetMessage(117108),HC.AccountReportConvertStatis.CompleteRegistration_cvr },
			{ StringResources.StringLookup.GetMessage(117160),HC.AccountReportConvertStatis.CompleteRegistration_cpa },
			{ StringResources.StringLookup.GetMessage(117212),HC.AccountReportConvertStatis.Consult_cvr },
			{ StringResources.StringLookup.GetMessage(117238),HC.AccountReportConvertStatis.Consult_cpa },
			{ StringResources.StringLookup.GetMessage(117264),HC.AccountReportConvertStatis.Other_cvr },
			{ StringResources.StringLookup.GetMessage(117286),HC.AccountReportConvertStatis.Other_cpa },
			{ StringResources.StringLookup.GetMessage(117308),HC.AccountReportConvertStatis.Scheme_cvr },
			{ StringResources.StringLookup.GetMessage(117332),HC.AccountReportConvertStatis.Scheme_cpa },
			{ StringResources.StringLookup.GetMessage(117356),HC.AccountReportConvertStatis.SevenDayCvr },
			{ StringResources.StringLookup.GetMessage(117382),HC.AccountReportConvertStatis.SevenDayCpa },
			{ StringResources.StringLookup.GetMessage(117408),HC.AccountReportConvertStatis.SevenDayDeepCvr },
			{ StringResources.StringLookup.GetMessage(117442),HC.AccountReportConvertStatis.SevenDayDeepCpa },
			{ StringResources.StringLookup.GetMessage(117476),HC.AccountReportConvertStatis.Video_effectPlayCvr },
			{ StringResources.StringLookup.GetMessage(117518),HC.AccountReportConvertStatis.Video_effectPlayCpa },
			{ StringResources.StringLookup.GetMessage(117560),HC.AccountReportConvertStatis.Video_finishPlayCvr },
			{ StringResources.StringLookup.GetMessage(117602),HC.AccountReportConvertStatis.Video_finishPlayCpa },
			{ StringResources.StringLookup.GetMessage(117644),HC.AccountReportConvertStatis.AttachCreative_phoneCtr },
			{ StringResources.StringLookup.GetMessage(117694),HC.AccountReportConvertStatis.AttachCreative_formCtr },
			{ StringResources.StringLookup.GetMessage(117742),HC.AccountReportConvertStatis.Conv },
			{ StringResources.StringLookup.GetMessage(117754),HC.AccountReportConvertStatis.ConvCost },
			{ StringResources.StringLookup.GetMessage(117774),HC.AccountReportConvertStatis.Dialogue },
			{ StringResources.StringLookup.GetMessage(117794),HC.AccountReportConvertStatis.DialogueCost },
			{ StringResources.StringLookup.GetMessage(117822),HC.AccountReportConvertStatis.Guest },
			{ StringResources.StringLookup.GetMessage(117836),HC.AccountReportConvertStatis.GuestCost },
			{ StringResources.StringLookup.GetMessage(117858),HC.AccountReportConvertStatis.Fleave },
			{ StringResources.StringLookup.GetMessage(117874),HC.AccountReportConvertStatis.FleaveCost },
			{ StringResources.StringLookup.GetMessage(117898),HC.AccountReportConvertStatis.ITR },
			{ StringResources.StringLookup.GetMessage(117908),HC.AccountReportConvertStatis.WSR },
			{ StringResources.StringLookup.GetMessage(117918),HC.AccountReportConvertStatis.CAR },
			{ StringResources.StringLookup.GetMessage(117928),HC.AccountReportConvertStatis.DeepConv },
			{ StringResources.StringLookup.GetMessage(117948),HC.AccountReportConvertStatis.DeepConvCost },
			{ StringResources.StringLookup.GetMessage(117976),HC.AccountReportConvertStatis.InvalidConv },
			{ StringResources.StringLookup.GetMessage(118002),HC.AccountReportConvertStatis.KfConv1 },
			{ StringResources.StringLookup.GetMessage(118020),HC.AccountReportConvertStatis.KfConv2 },
			{ StringResources.StringLookup.GetMessage(118038),HC.AccountReportConvertStatis.KfConv3 },
			{ StringResources.StringLookup.GetMessage(118056),HC.AccountReportConvertStatis.KfConv4 },
			{ StringResources.StringLookup.GetMessage(118074),HC.AccountReportConvertStatis.KfConv5 },
			{ StringResources.StringLookup.GetMessage(118092),HC.AccountReportConvertStatis.KfConv6 },
			{ StringResources.StringLookup.GetMessage(118110),HC.AccountReportConvertStatis.KfConv1Cost },
			{ StringResources.StringLookup.GetMessage(118136),HC.AccountReportConvertStatis.KfConv2Cost },
			{ StringResources.StringLookup.GetMessage(118162),HC.AccountReportConvertStatis.KfConv3Cost },
			{ StringResources.StringLookup.GetMessage(118188),HC.AccountReportConvertStatis.KfConv4Cost },
			{ StringResources.StringLookup.GetMessage(118214),HC.AccountReportConvertStatis.KfConv5Cost },
			{ StringResources.StringLookup.GetMessage(118240),HC.AccountReportConvertStatis.KfConv6Cost },
			{ StringResources.StringLookup.GetMessage(118266),HC.AccountReportConvertStatis.ClickWx },
			{ StringResources.StringLookup.GetMessage(118284),HC.AccountReportConvertStatis.ClickWxCost },
			{ StringResources.StringLookup.GetMessage(118310),HC.AccountReportConvertStatis.ClickBtnWx },
			{ StringResources.StringLookup.GetMessage(118334),HC.AccountReportConvertStatis.ClickBtnWxCost },
			{ StringResources.StringLookup.GetMessage(118366),HC.AccountReportConvertStatis.CopyWx },
			{ StringResources.StringLookup.GetMessage(118382),HC.AccountReportConvertStatis.CopyWxCost },
			{ StringResources.StringLookup.GetMessage(118406),HC.AccountReportConvertStatis.OpenWx },
			{ StringResources.StringLookup.GetMessage(118422),HC.AccountReportConvertStatis.OpenWxCost },
			{ StringResources.StringLookup.GetMessage(118446),HC.AccountReportConvertStatis.ScanWx },
			{ StringResources.StringLookup.GetMessage(118462),HC.AccountReportConvertStatis.ScanWxCost },
			{ StringResources.StringLookup.GetMessage(118486),HC.AccountReportConvertStatis.Submit },
			{ StringResources.StringLookup.GetMessage(118502),HC.AccountReportConvertStatis.SubmitCost },
			{ StringResources.StringLookup.GetMessage(118526),HC.AccountReportConvertStatis.Phone },
			{ StringResources.StringLookup.GetMessage(118540),HC.AccountReportConvertStatis.PhoneCost },
			{ StringResources.StringLookup.GetMessage(118562),HC.AccountReportConvertStatis.Download },
			{ StringResources.StringLookup.GetMessage(118582),HC.AccountReportConvertStatis.DownloadCost },
			{ StringResources.StringLookup.GetMessage(118610),HC.AccountReportConvertStatis.Register },
			{ StringResources.StringLookup.GetMessage(118630),HC.AccountReportConvertStatis.RegisterCost },
			{ StringResources.StringLookup.GetMessage(118658),HC.AccountReportConvertStatis.Login },
			{ StringResources.StringLookup.GetMessage(118672),HC.AccountReportConvertStatis.LoginCost },
			{ StringResources.StringLookup.GetMessage(118694),HC.AccountReportConvertStatis.DialogueZx },
			{ StringResources.StringLookup.GetMessage(118718),HC.AccountReportConvertStatis.DialogueZxCost },
			{ StringResources.StringLookup.GetMessage(118750),HC.AccountReportConvertStatis.Cart },
			{ StringResources.StringLookup.GetMessage(118762),HC.AccountReportConvertStatis.CartCost },
			{ StringResources.StringLookup.GetMessage(118782),HC.AccountReportConvertStatis.Order },
			{ StringResources.StringLookup.GetMessage(118798),HC.AccountReportConvertStatis.OrderCost },
			{ StringResources.StringLookup.GetMessage(118820),HC.AccountReportConvertStatis.Payment },
			{ StringResources.StringLookup.GetMessage(118838),HC.AccountReportConvertStatis.PaymentCost },
			{ StringResources.StringLookup.GetMessage(118864),HC.AccountReportConvertStatis.Signup },
			{ StringResources.StringLookup.GetMessage(118880),HC.AccountReportConvertStatis.SignupCost },
			{ StringResources.StringLookup.GetMessage(118904),HC.AccountReportConvertStatis.Activity },
			{ StringResources.StringLookup.GetMessage(118924),HC.AccountReportConvertStatis.ActivityCost },
			{ StringResources.StringLookup.GetMessage(118952),HC.AccountReportConvertStatis.TConv1 },
			{ StringResources.StringLookup.GetMessage(118968),HC.AccountReportConvertStatis.TConv1Cost },
			{ StringResources.StringLookup.GetMessage(118992),HC.AccountReportConvertStatis.TConv2 },
			{ StringResources.StringLookup.GetMessage(119008),HC.AccountReportConvertStatis.TConv2Cost },
			{ StringResources.StringLookup.GetMessage(119032),HC.AccountReportConvertStatis.TConv3 },
			{ StringResources.StringLookup.GetMessage(119048),HC.AccountReportConvertStatis.TConv3Cost },

		};

		/// <summary>
		/// Summary map keyed by the same message ids as DisplayColumn. Balance and Budget stay
		/// unsummed, and counts are summed and aliased to their own label text so result names
		/// match the keys. Each a*100.1/b − a*0.1/b pair nets to a*100/b: 50 clicks over 2000
		/// displays gives 2.5025 − 0.0025 = 2.5. Cost entries divide summed cost by summed clicks,
		/// binding conversions or deep binding conversions. One entry divides summed cost by summed
		/// displays times 1000; ToRound wraps that entry and cost per click.
		/// </summary>
		public static readonly Dictionary<string, SqlColumn> DisplaySummaryColumn = new Dictionary<string, SqlColumn>()
		{
            { StringResources.StringLookup.GetMessage(114242),HC.Account.Balance },
			{ StringResources.StringLookup.GetMessage(3916),HC.Account.Budget },

			{ StringResources.StringLookup.GetMessage(114314),HC.AccountReportConvertStatis.Display.SUM().As(StringResources.StringLookup.GetMessage(114314)) },
			{ StringResources.StringLookup.GetMessage(114332),HC.AccountReportConvertStatis.Click.SUM().As(StringResources.StringLookup.GetMessage(114332)) },
			{ StringResources.StringLookup.GetMessage(114346),HC.AccountReportConvertStatis.Cost.SUM().As(StringResources.StringLookup.GetMessage(114346)) },
			{ StringResources.StringLookup.GetMessage(115894),Column.To(HC.AccountReportConvertStatis.Click.SUM() * Column.ToValue(100.1) / HC.AccountReportConvertStatis.Display.SUM() - HC.AccountReportConvertStatis.Click.SUM() * Column.ToValue(0.1) / HC.AccountReportConvertStatis.Display.SUM()).As(StringResources.StringLookup.GetMessage(115894)) },
			{ StringResources.StringLookup.GetMessage(115914),Column.To(Column.ToRound(HC.AccountReportConvertStatis.Cost.SUM() / (HC.AccountReportConvertStatis.Display.SUM() * Column.ToValue(1000)))).As(StringResources.StringLookup.GetMessage(115914)) },
			{ StringResources.StringLookup.GetMessage(115904),Column.To(Column.ToRound(HC.AccountReportConvertStatis.Cost.SUM() / HC.AccountReportConvertStatis.Click.SUM())).As(StringResources.StringLookup.GetMessage(115904)) },
			{ StringResources.StringLookup.GetMessage(114404),HC.AccountReportConvertStatis.BindingConversion.SUM().As(StringResources.StringLookup.GetMessage(114404)) },
			{ StringResources.StringLookup.GetMessage(115924),Column.To(HC.AccountReportConvertStatis.BindingConversion.SUM() * Column.ToValue(100.1) / HC.AccountReportConvertStatis.Click.SUM() - HC.AccountReportConvertStatis.BindingConversion.SUM() * Column.ToValue(0.1) / HC.AccountReportConvertStatis.Click.SUM()).As(StringResources.StringLookup.GetMessage(115924)) },
			{ StringResources.StringLookup.GetMessage(115948),Column.To(HC.AccountReportConvertStatis.Cost.SUM() / HC.AccountReportConvertStatis.BindingConversion.SUM()).As(StringResources.StringLookup.GetMessage(115948)) },
			{ StringResources.StringLookup.GetMessage(114358),HC.AccountReportConvertStatis.DeepBindingConversion.SUM().As(StringResources.StringLookup.GetMessage(114358)) },
			{ StringResources.StringLookup.GetMessage(115972),Column.To(HC.AccountReportConvertStatis.DeepBindingConversion.SUM() * Column.ToValue(100.1) / HC.AccountReportConvertStatis.BindingConversion.SUM() - HC.AccountReportConvertStatis.DeepBindingConversion.SUM() * Column.ToValue(0.1) / HC.AccountReportConvertStatis.BindingConversion.SUM()).As(StringResources.StringLookup.GetMessage(115972)) },
			{ StringResources.StringLookup.GetMessage(116004),Column.To(HC.AccountReportConvertStatis.Cost.SUM() / HC.AccountReportConvertStatis.DeepBindingConversion.SUM()).As(StringResources.StringLookup.GetMessage(116004)) }
		};

		/// <summary>
		/// Detail columns in output order: day, account id and name, then the raw AccountReport
		/// metrics, including PaidRate and PaidReason, which DisplayColumn has no entry for. The
		/// list mixes Account and AccountReport fields, so a query using it needs both tables, as
		/// the join in GetAccountReport provides. It is a static mutable list, so a change made by
		/// one caller is seen by every later use.
		/// </summary>
		public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
		{
			HC.AccountReport.Day,
			HC.Account.AccountId,
			HC.Account.AccountName,
			HC.AccountReport.Display,
			HC.AccountReport.Click,
			HC.AccountReport.Cost,

			HC.AccountReport.BindingConversion,
			HC.AccountReport.DeepBindingConversion,
			HC.AccountReport.DownloadCreate_conversion,
			HC.AccountReport.Downloaded_conversion,
			HC.AccountReport.Activate_conversion,
			HC.AccountReport.CompleteRegistrationApi_conversion,
			HC.AccountReport.AddToCartApi_conversion,
			HC.AccountReport.PurchaseApi_conversion,
			HC.AccountReport.Retained_conversion,
			HC.AccountReport.ViewContent_conversion,
			HC.AccountReport.Search_conversion,
			HC.AccountReport.FormSubmit_conversion,
			HC.AccountReport.Phone_conversion,
			HC.AccountReport.Download_conversion,
			HC.AccountReport.AddToCart_conversion,
			HC.AccountReport.AddToWishlist_conversion,
			HC.AccountReport.InitiateCheckout_conversion,
			HC.AccountReport.Purchase_conversion,
			HC.AccountReport.CompleteRegistration_conversion,
			HC.AccountReport.Consult_conversion,
			HC.AccountReport.Other_conversion,
			HC.AccountReport.Scheme_schemeNum,
			HC.AccountReport.AttachCreative_phoneClick,
			HC.AccountReport.AttachCreative_formSubmit,

			HC.AccountReport.SevenDayConsume,
			HC.AccountReport.SevenDayConversion,
			HC.AccountReport.SevenDayCostState,
			HC.AccountReport.SevenDayDeepConversion,
			HC.AccountReport.DayCostState,

			HC.AccountReport.AcceptAmount,
			HC.AccountReport.PaidState,
			HC.AccountReport.Amount,
			HC.AccountReport.PaidRate,
			HC.AccountReport.PaidReason,
			HC.AccountReport.Video_playNum,
			HC.AccountReport.Video_effectPlayNum,
			HC.AccountReport.Video_p25PlayNum,
			HC.AccountReport.Video_p50PlayNum,
			HC.AccountReport.Video_p75PlayNum,
			HC.AccountReport.Video_p90PlayNum,
			HC.AccountReport.Video_p100PlayNum,
			HC.AccountReport.Video_viewTimeCvr,
			HC.AccountReport.CTR,
			HC.AccountReport.CPC,
			HC.AccountReport.CPM,
			HC.AccountReport.BindingCvr,
			HC.AccountReport.BindingCpa,
			HC.AccountReport.DeepBindingCvr,
			HC.AccountReport.DeepBindingCpa,
			HC.AccountReport.DownloadCreate_cvr,
			HC.AccountReport.DownloadCreate_cpa,
			HC.AccountReport.Downloaded_cvr,
			HC.AccountReport.Downloaded_cpa,
			HC.AccountReport.Activate_cvr,
			HC.AccountReport.Activate_cpa,
			HC.AccountReport.CompleteRegistrationApi_cvr,
			HC.AccountReport.CompleteRegistrationApi_cpa,
			HC.AccountReport.AddToCartApi_cvr,
			HC.AccountReport.AddToCartApi_cpa,
			HC.AccountReport.PurchaseApi_cvr,
			HC.AccountReport.PurchaseApi_cpa,
			HC.AccountReport.Retained_cvr,
			HC.AccountReport.Retained_cpa,
			HC.AccountReport.ViewContent_cvr,
			HC.AccountReport.ViewContent_cpa,
			HC.AccountReport.Search_cvr,
			HC.AccountReport.Search_cpa,
			HC.AccountReport.FormSubmit_cvr,
			HC.AccountReport.FormSubmit_cpa,
			HC.AccountReport.Phone_cvr,
			HC.AccountReport.Phone_cpa,
			HC.AccountReport.Download_cvr,
			HC.AccountReport.Download_cpa,
			HC.AccountReport.AddToCart_cvr,
			HC.AccountReport.AddToCart_cpa,
			HC.AccountReport.AddToWishlist_cvr,
			HC.AccountReport.AddToWishlist_cpa,
			HC.AccountReport.InitiateCheckout_cvr,
			HC.AccountReport.InitiateCheckout_cpa,
			HC.AccountReport.Purchase_cvr,
			HC.AccountReport.Purchase_cpa,
			HC.AccountReport.CompleteRegistration_cvr,
			HC.AccountReport.CompleteRegistration_cpa,
			HC.AccountReport.Consult_cvr,
			HC.AccountReport.Consult_cpa,
			HC.AccountReport.Other_cvr,
			HC.AccountReport.Other_cpa,
			HC.AccountReport.Scheme_cvr,
			HC.AccountReport.Scheme_cpa,
			HC.AccountReport.SevenDayCvr,
			HC.AccountReport.SevenDayCpa,
			HC.AccountReport.SevenDayDeepCvr,
			HC.AccountReport.SevenDayDeepCpa,
			HC.AccountReport.Video_effectPlayCvr,
			HC.AccountReport.Video_effectPlayCpa,
			HC.AccountReport.Video_finishPlayCvr,
			HC.AccountReport.Video_finishPlayCpa,
			HC.AccountReport.AttachCreative_phoneCtr,
			HC.AccountReport.AttachCreative_formCtr
		};
	}
}
