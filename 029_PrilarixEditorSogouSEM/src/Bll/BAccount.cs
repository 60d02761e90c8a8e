/*
 * Reads and writes account data for a search-marketing editor through the Sem.Account and
 * Sem.AccountExtend tables, passing the table index from DBKeyHelper.GetTableIndex, mostly
 * computed from the account id, to each Execute call. Account names and region targets are cached
 * in one process-wide MemoryCache keyed by platform and account id, so repeated lookups within the
 * sliding window skip the database. Two methods compute the region target shared by several
 * accounts by intersecting their stored region lists; the newer one first expands parent regions
 * with their children from a bundled region tree. When no region is stored, GetAccountRegion falls
 * back to the platform API. DisplayColumn maps Chinese display labels to the SQL columns shown for
 * an account.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using QuaveNor.SEM;
using Format = Prilarix.Common.MyJson;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary> 账户信息管理 </summary>
    public class BAccount
    {
        /// <summary>
        /// Static, so all callers in the process share it; the GUID only gives the instance a
        /// distinct name. Entries hold the raw scalar from the database, so cached region strings
        /// are deserialized again on every hit.
        /// </summary>
        static MemoryCache m_cache = new MemoryCache(Guid.NewGuid().ToString());

        /// <summary> 显示字段集 </summary>
        public readonly static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            { "平台ID", Sem.Account.PlatId },
            { "账户ID", Sem.Account.AccountId },
            { "账户名称", Sem.Account.AccountName },
            { "账户备注", Sem.AccountExtend.AccountDesc },
            { "账户余额", Sem.Account.Budget },
            { "账户预算", Sem.Account.Balance },
            { "账户状态", Sem.Account.Status },
            { "推广期间展现量", Sem.AccountReportConvertStatis.Display },
            { "推广期间点击量", Sem.AccountReportConvertStatis.Click },
            { "推广期间消费", Sem.AccountReportConvertStatis.Cost },
            { "推广期间点击率", Sem.AccountReportConvertStatis.CTR },
            { "推广期间点击均价", Sem.AccountReportConvertStatis.CPC },
            { "推广期间转化", Sem.AccountReportConvertStatis.Conv },
            { "推广期间转化_明确", Sem.AccountReportConvertStatis.ConvCost },
            { "推广期间对话", Sem.AccountReportConvertStatis.Dialogue },
            { "推广期间对话_明确", Sem.AccountReportConvertStatis.DialogueCost },
            { "推广期间咨询", Sem.AccountReportConvertStatis.TotalDialogue },
            { "推广期间咨询_明确", Sem.AccountReportConvertStatis.TotalDialogueCost },
            { "推广期间访客", Sem.AccountReportConvertStatis.Guest },
            { "推广期间访客_明确", Sem.AccountReportConvertStatis.GuestCost },
            { "推广期间访客总数", Sem.AccountReportConvertStatis.TotalGuest },
            { "推广期间访客总数_明确", Sem.AccountReportConvertStatis.TotalGuestCost },
            { "推广期间接待发出", Sem.AccountReportConvertStatis.Fleave },
            { "推广期间接待发出_明确", Sem.AccountReportConvertStatis.FleaveCost },
            { "推广期间接待发出总数", Sem.AccountReportConvertStatis.TotalLeave },
            { "推广期间接待发出总数_明确", Sem.AccountReportConvertStatis.TotalLeaveCost },
            { "推广期间接待率", Sem.AccountReportConvertStatis.ITR },
            { "推广期间接待时长率", Sem.AccountReportConvertStatis.WSR },
            { "推广期间收手机号数", Sem.AccountReportConvertStatis.CAR },
            { "推广期间深度访问", Sem.AccountReportConvertStatis.DeepConv },
            { "推广期间深度访问_明确", Sem.AccountReportConvertStatis.DeepConvCost },
            { "推广期间无效咨询", Sem.AccountReportConvertStatis.InvalidConv },
            { "推广期间询唤信息提交", Sem.AccountReportConvertStatis.KfConv1 },
            { "推广期间预约通知提交", Sem.AccountReportConvertStatis.KfConv2 },
            { "推广期间保险投保成功", Sem.AccountReportConvertStatis.KfConv3 },
            { "推广期间保险预约投保", Sem.AccountReportConvertStatis.KfConv4 },
            { "推广期间保险在线投保", Sem.AccountReportConvertStatis.KfConv5 },
            { "推广期间保险信息提交", Sem.AccountReportConvertStatis.KfConv6 },
            { "推广期间询唤信息提交_明确", Sem.AccountReportConvertStatis.KfConv1Cost },
            { "推广期间预约通知提交_明确", Sem.AccountReportConvertStatis.KfConv2Cost },
            { "推广期间保险投保成功_明确", Sem.AccountReportConvertStatis.KfConv3Cost },
            { "推广期间保险预约投保_明确", Sem.AccountReportConvertStatis.KfConv4Cost },
            { "推广期间保险在线投保_明确", Sem.AccountReportConvertStatis.KfConv5Cost },
            { "推广期间保险信息提交_明确", Sem.AccountReportConvertStatis.KfConv6Cost },
            { "推广期间微信点击", Sem.AccountReportConvertStatis.ClickWx },
            { "推广期间微信点击_明确", Sem.AccountReportConvertStatis.ClickWxCost },
            { "推广期间微信按钮点击", Sem.AccountReportConvertStatis.ClickBtnWx },
            { "推广期间微信按钮点击_明确", Sem.AccountReportConvertStatis.ClickBtnWxCost },
            { "推广期间微信复制", Sem.AccountReportConvertStatis.CopyWx },
            { "推广期间微信复制_明确", Sem.AccountReportConvertStatis.CopyWxCost },
            { "推广期间微信跳转", Sem.AccountReportConvertStatis.OpenWx },
            { "推广期间微信跳转_明确", Sem.AccountReportConvertStatis.OpenWxCost },
            { "推广期间微信扫码", Sem.AccountReportConvertStatis.ScanWx },
            { "推广期间微信扫码_明确", Sem.AccountReportConvertStatis.ScanWxCost },
            { "推广期间表单提交数", Sem.AccountReportConvertStatis.Submit },
            { "推广期间表单提交数_明确", Sem.AccountReportConvertStatis.SubmitCost },
            { "推广期间电话咨询达成数", Sem.AccountReportConvertStatis.Phone },
            { "推广期间电话咨询达成数_明确", Sem.AccountReportConvertStatis.PhoneCost },
            { "推广期间下载数", Sem.AccountReportConvertStatis.Download },
            { "推广期间下载数_明确", Sem.AccountReportConvertStatis.DownloadCost },
            { "推广期间注册成功数", Sem.AccountReportConvertStatis.Register },
            { "推广期间注册成功数_明确", Sem.AccountReportConvertStatis.RegisterCost },
            { "推广期间登录", Sem.AccountReportConvertStatis.Login },
            { "推广期间登录_明确", Sem.AccountReportConvertStatis.LoginCost },
            { "推广期间自主咨询", Sem.AccountReportConvertStatis.DialogueZx },
            { "推广期间自主咨询_明确", Sem.AccountReportConvertStatis.DialogueZxCost },
            { "推广期间添加购物车", Sem.AccountReportConvertStatis.Cart },
            { "推广期间添加购物车_明确", Sem.AccountReportConvertStatis.CartCost },
            { "推广期间订单填写成功", Sem.AccountReportConvertStatis.Order },
            { "推广期间订单填写成功_明确", Sem.AccountReportConvertStatis.OrderCost },
            { "推广期间支付宝成功", Sem.AccountReportConvertStatis.Payment },
            { "推广期间支付宝成功_明确", Sem.AccountReportConvertStatis.PaymentCost },
            { "推广期间注册+登录", Sem.AccountReportConvertStatis.Signup },
            { "推广期间注册+登录_明确", Sem.AccountReportConvertStatis.SignupCost },
            { "推广期间活动报名", Sem.AccountReportConvertStatis.Activity },
            { "推广期间活动报名_明确", Sem.AccountReportConvertStatis.ActivityCost },
            { "推广期间TAG转化1", Sem.AccountReportConvertStatis.TConv1 },
            { "推广期间TAG转化1_明确", Sem.AccountReportConvertStatis.TConv1Cost },
            { "推广期间TAG转化2", Sem.AccountReportConvertStatis.TConv2 },
            { "推广期间TAG转化2_明确", Sem.AccountReportConvertStatis.TConv2Cost },
            { "推广期间TAG转化3", Sem.AccountReportConvertStatis.TConv3 },
            { "推广期间TAG转化3_明确", Sem.AccountReportConvertStatis.TConv3Cost },
            { "推广期间行为转化数1", Sem.AccountReportConvertStatis.OcpcConversionsDetail1 },
            { "推广期间行为转化数19", Sem.AccountReportConvertStatis.OcpcConversionsDetail19 },
            { "推广期间行为转化数19_明确", Sem.AccountReportConvertStatis.OcpcConversionsDetail19Cost },
            { "推广期间行为转化数17_明确", Sem.AccountReportConvertStatis.OcpcConversionsDetail17Cost },
            { "推广期间行为转化数3_明确", Sem.AccountReportConvertStatis.OcpcConversionsDetail3Cost },
            { "推广期间行为转化数17", Sem.AccountReportConvertStatis.OcpcConversionsDetail17 },
            { "推广期间行为转化数18", Sem.AccountReportConvertStatis.OcpcConversionsDetail18 },
            { "推广期间行为转化数43", Sem.AccountReportConvertStatis.OcpcConversionsDetail43 },
            { "推广期间行为转化数51", Sem.AccountReportConvertStatis.OcpcConversionsDetail51 },
            { "推广期间行为转化数5", Sem.AccountReportConvertStatis.OcpcConversionsDetail5 },
            { "推广期间行为转化数16", Sem.AccountReportConvertStatis.OcpcConversionsDetail16 },
            { "推广期间行为转化数3", Sem.AccountReportConvertStatis.OcpcConversionsDetail3 },
            { "推广期间行为转化数2", Sem.AccountReportConvertStatis.OcpcConversionsDetail2 },
            { "推广期间行为转化数30", Sem.AccountReportConvertStatis.OcpcConversionsDetail30 },
            { "推广期间行为转化数35", Sem.AccountReportConvertStatis.OcpcConversionsDetail35 },
            { "推广期间行为转化数32", Sem.AccountReportConvertStatis.OcpcConversionsDetail32 },
            { "推广期间行为转化数7", Sem.AccountReportConvertStatis.OcpcConversionsDetail7 },
            { "推广期间行为转化数10", Sem.AccountReportConvertStatis.OcpcConversionsDetail10 },
            { "推广期间行为转化数20", Sem.AccountReportConvertStatis.OcpcConversionsDetail20 },
            { "推广期间行为转化数6", Sem.AccountReportConvertStatis.OcpcConversionsDetail6 },
            { "推广期间行为转化数50", Sem.AccountReportConvertStatis.OcpcConversionsDetail50 },
            { "推广期间行为转化数41", Sem.AccountReportConvertStatis.OcpcConversionsDetail41 },
            { "推广期间行为转化数42", Sem.AccountReportConvertStatis.OcpcConversionsDetail42 },
            { "推广期间行为转化数8", Sem.AccountReportConvertStatis.OcpcConversionsDetail8 },
            { "推广期间行为转化数31", Sem.AccountReportConvertStatis.OcpcConversionsDetail31 },
            { "推广期间行为转化数33", Sem.AccountReportConvertStatis.OcpcConversionsDetail33 },
            { "推广期间行为转化数12", Sem.AccountReportConvertStatis.OcpcConversionsDetail12 },
            { "推广期间行为转化数34", Sem.AccountReportConvertStatis.OcpcConversionsDetail34 },
            { "推广期间行为转化数36", Sem.AccountReportConvertStatis.OcpcConversionsDetail36 },
            { "推广期间行为转化数40", Sem.AccountReportConvertStatis.OcpcConversionsDetail40 },
            { "推广期间行为转化数15", Sem.AccountReportConvertStatis.OcpcConversionsDetail15 },
            { "推广期间行为转化数9", Sem.AccountReportConvertStatis.OcpcConversionsDetail9 },
            { "推广期间行为转化数14", Sem.AccountReportConvertStatis.OcpcConversionsDetail14 },
            { "推广期间行为转化数27", Sem.AccountReportConvertStatis.OcpcConversionsDetail27 },
            { "推广期间行为转化数99", Sem.AccountReportConvertStatis.OcpcLandingPageConversionsDetail99 },
            { "推广期间行为转化数4", Sem.AccountReportConvertStatis.OcpcConversionsDetail4 },
            { "推广期间行为转化数25", Sem.AccountReportConvertStatis.OcpcConversionsDetail25 },
            { "推广期间行为转化数26", Sem.AccountReportConvertStatis.OcpcConversionsDetail26 },
            { "推广期间行为转化数52", Sem.AccountReportConvertStatis.OcpcConversionsDetail52 },
            { "推广期间行为转化数28", Sem.AccountReportConvertStatis.OcpcConversionsDetail28 },
            { "推广期间行为转化数49", Sem.AccountReportConvertStatis.OcpcConversionsDetail49 },
            { "推广期间App行为转化数99", Sem.AccountReportConvertStatis.OcpcAppConversionsDetail99 },
            { "推广期间行为转化数57", Sem.AccountReportConvertStatis.OcpcConversionsDetail57 },
            { "推广期间行为转化数61", Sem.AccountReportConvertStatis.OcpcConversionsDetail61 },
            { "推广期间行为转化数67", Sem.AccountReportConvertStatis.OcpcConversionsDetail67 },
            { "推广期间行为转化数68", Sem.AccountReportConvertStatis.OcpcConversionsDetail68 },
            { "推广期间行为转化数78", Sem.AccountReportConvertStatis.OcpcConversionsDetail78 },
            { "推广期间行为转化数46", Sem.AccountReportConvertStatis.OcpcConversionsDetail46 },
        };

        /// <summary>
        /// 添加一个账户，如果不存就重新添加
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InsertExists(int plat, long aid, string accname, string desc, long cmpId)
        {
            // Any exception from the three database calls is logged and swallowed, so callers get
            // no signal that the insert failed.
            try
            {
                // A zero id or a missing name writes nothing at all, not even the remark.
                if (aid == 0 || string.IsNullOrEmpty(accname)) return;
                // The index depends only on the account id; plat is stored in the row but plays no
                // part in choosing where it goes.
                var index = DBKeyHelper.GetTableIndex(aid);
                // The remark row is written before the existence check, so it is attempted on
                // every call, whether or not the account row is then added.
                Sem.AccountExtend.Insert(Sem.AccountExtend.AccountId == aid, Sem.AccountExtend.AccountDesc == desc).ExecuteNonQuery(index);
                // The Select carries no condition on aid here; the early return depends only on
                // whether this scalar query at the index yields a non-empty value.
                object accId = Sem.Account.Select(Sem.Account.AccountId).ExecuteScalar(index);
                if (accId != null && !string.IsNullOrEmpty(accId.ToString()))
                    return;
                // Reached only when the check above found no value; the new row carries platform,
                // id and name.
                Sem.Account.Insert(Sem.Account.PlatId == plat, Sem.Account.AccountId == aid, Sem.Account.AccountName == accname).ExecuteNonQuery(index);
            }
            catch (Exception ex)
            {
                // Logged under the method name, and the exception is not rethrown.
                LogHelper.SogouRunafterLogger.Error("BAccount.InsertExists", ex);
            }
        }

        /// <summary>
        /// 添加备注
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InsertExistsDesc(Dictionary<Prilarix.Common.EPlatform, List<long>> platAccount, string desc)
        {
            // An empty dictionary writes nothing. There is no try/catch, so the first failing
            // insert throws out of the loop and skips every later account.
            foreach (var p in platAccount)
            {
                foreach (var i in p.Value)
                {
                    // Unlike SaveDesc and InsertExists, the index here is computed from both the
                    // platform code and the account id.
                    Sem.AccountExtend.Insert(Sem.AccountExtend.AccountId == i, Sem.AccountExtend.AccountDesc == desc).ExecuteNonQuery(DBKeyHelper.GetTableIndex((int)p.Key, i));
                }
            }
        }

        /// <summary>
        /// 保存备注
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveDesc(long accId, string desc)
        {
            // Same remark insert as in InsertExistsDesc, but the index comes from the account id
            // alone.
            Sem.AccountExtend.Insert(Sem.AccountExtend.AccountId == accId, Sem.AccountExtend.AccountDesc == desc).ExecuteNonQuery(DBKeyHelper.GetTableIndex(accId));
        }

        /// <summary>
        /// 获取账户名称
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetAccountName(int plat, long accId, bool isCache = true)
        {
            // Zero is treated as "no account" and answered without touching the cache or the
            // database.
            if (accId == 0) return string.Empty;
            // Example: plat 2 and accId 12345 give the key "2_12345"; GetAccountRegions adds
            // "_Region" so the two kinds of entry never collide.
            var key = plat.ToString() + "_" + accId.ToString();
            if (isCache)
            {
                // With isCache false, the cache is bypassed on read but still refreshed on
                // success: Set replaces an entry that is already present.
                var cacheDate = m_cache.Get(key);
                // A hit is returned as text; the entry holds whatever object the database scalar
                // returned.
                if (cacheDate != null) return cacheDate.ToString();
            }
			// plat is used only in the cache key; the index comes from the account id alone.
			var index = DBKeyHelper.GetTableIndex(accId);
            object accname = Sem.Account.Select(Sem.Account.AccountName).ExecuteScalar(index);
            // A null result is not cached, so a missing account is queried again on every call and
            // yields an empty string.
            if (accname != null)
            {
                // Sliding expiration: each read within 300 seconds keeps the entry alive, so an
                // active name can outlive a rename indefinitely.
                m_cache.Set(key, accname, new CacheItemPolicy() { SlidingExpiration = TimeSpan.FromSeconds(300) });
                return accname.ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取账户区域
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int[] GetAccountRegions(int plat, long accId, bool isCache = true)
        {
            // Returns null, not an empty array, for a zero id; callers must check for null.
            if (accId == 0) return null;
            var key = plat.ToString() + "_" + accId.ToString() + "_Region";
            if (isCache)
            {
                var cacheDate = m_cache.Get(key);
                // The cache holds the JSON text, so each hit deserializes it into a fresh array
                // and callers cannot change the cached value.
                if (cacheDate != null) return Format.Deserialize<int[]>(cacheDate.ToString());
            }
			var index = DBKeyHelper.GetTableIndex(accId);
            // The RegionTarget column holds a JSON array of region codes, read here as one scalar.
            object accname = Sem.Account.Select(Sem.Account.RegionTarget).ExecuteScalar(index);
            if (accname != null)
            {
                // The 3-second sliding window is far shorter than the name cache, so region edits
                // become visible almost at once.
                m_cache.Set(key, accname, new CacheItemPolicy() { SlidingExpiration = TimeSpan.FromSeconds(3) });
                // A stored JSON text that is not an int array makes Deserialize fail; nothing in
                // this method catches that.
                return Format.Deserialize<int[]>(accname.ToString());
            }
            // Null also covers an account with no row or a null column value.
            return null;
        }

        /// <summary>
        /// 获取地域交集
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RegionEditModel GetSameRegion(List<long> accIds)
        {
            // Any failure, including a DBNull region column that cannot be cast to string, is
            // logged and turned into a null result.
            try
            {
                // One command object is reused for every account; only its WhereBuilder is
                // replaced on each pass.
                var cmd = Sem.Account.Select(Sem.Account.RegionTarget, Sem.Account.RegionType);
                // Null until the first row is read; this is how the loop tells the first account
                // from later ones.
                List<int> resRegion = null;
                // The region type is taken from the first row only; types of later accounts are
                // ignored.
                var resType = 0;
                var list = new List<int>();
                List<int> sa;
                foreach (var id in accIds)
                {
                    cmd.WhereBuilder = Sem.Account.AccountId == id;
                    // Each account is queried at the index for its own id, so accounts may live at
                    // different indexes.
                    foreach (var reader in cmd.ExecuteDataReader(DBKeyHelper.GetTableIndex(id)).Read())
                    {
                        // list is overwritten per row, so after the loop it holds the last
                        // account's regions.
                        list = Format.Deserialize<List<int>>((string)reader[Sem.Account.RegionTarget]);
                        if (resRegion == null)
                        {
                            resType = (int)reader[Sem.Account.RegionType];
                            resRegion = new List<int>(list);
                        }
                        else
                        {
                            // Example: A holds [1,2,3] and B holds [2,3,4]; after B, resRegion is
                            // [2,3].
                            resRegion = resRegion.Intersect(list).ToList();
                        }
                    }
                }
                // resRegion already holds the intersection of all accounts that returned a row. If
                // no account returned a row, resRegion is still null and this line throws; the
                // catch below then logs it and returns null.
                sa = resRegion.Intersect(list).ToList();
                if (sa != null && sa.Count > 0)
                {
                    // Clear plus AddRange keeps the same list object while replacing its content
                    // with sa.
                    resRegion.Clear();
                    resRegion.AddRange(sa);
                }
                // An empty intersection means the accounts share no region, and the caller gets
                // null instead of a model.
                if (sa.Count == 0)
                    return null;
                // Continuing the example, the model carries A's region type and same_regions
                // [2,3].
                return new RegionEditModel() { rtype = resType, same_regions = resRegion.ToArray() };
            }
            catch (Exception ex)
            {
                LogHelper.SogouRunafterLogger.Error("获取账户地址交集异常：", ex);
                return null;
            }
        }

        /// <summary>
        /// 获取地域交集
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RegionEditModel GetSameRegionNew(List<long> keys)
        {
            try
            {
                // The bundled region tree is parsed again on every call; only its top-level nodes
                // and their direct children are used below.
                var regions = Format.Deserialize<List<RegionTreeItem>>(Properties.Resources.copy_json);
                List<int> sameRegions = null;
                // Region type returned when no account contributes a region list; otherwise it is
                // replaced by the type of the account that seeds sameRegions.
                var intersection = 2;
                foreach (var id in keys)
                {
                    // A fresh command per account selects all columns, filtered on that account's
                    // id.
                    var cmd = Sem.Account.Select();
                    cmd.WhereBuilder = Sem.Account.AccountId == id;
                    var reader = cmd.ExecuteDataReader(DBKeyHelper.GetTableIndex(id));
                    // Only the first row is used. A null reader leaves read without a value, and
                    // that account is skipped.
                    var read = reader?.Read()?.First();
                    if (!read.HasValue) continue;
                    // sa is this account's own list and is extended in place below, so the stored
                    // JSON is not affected.
                    var sa = Format.Deserialize<List<int>>((string)read.Value[Sem.Account.RegionTarget]);
                    // A list holding just -1 is skipped, so such an account does not narrow the
                    // intersection.
                    if (sa.Count == 1 && sa.Contains(-1)) continue;
                    // If the code 10009999 appears anywhere in the list, the whole list is
                    // replaced by Constant.MainlandRegions before expansion.
                    if (sa.Exist(each => each == 10009999))
                        sa = Format.Deserialize<List<int>>(Constant.MainlandRegions);
                    // Expansion goes one level down: each top-level node whose value is in sa adds
                    // all its children. Example: sa [1] and node 1 with children 11 and 12 give
                    // [1,11,12].
                    foreach (var each in regions)
                    {
                        if (!sa.Contains(each.value.Value) || each.children == null) continue;
                        foreach (var e in each.children)
                        {
                            sa.Add(e.value.Value);
                        }
                    }

                    // The first account with a non-empty list seeds sameRegions and sets the
                    // region type. An empty list seeds an empty one, so the next account seeds it
                    // again and replaces the type.
                    if (sameRegions == null || sameRegions.Count == 0)
                    {
                        sameRegions = new List<int>(sa);
                        intersection = (int)read.Value[Sem.Account.RegionType];
                    }

                    // An account with an empty list is skipped after seeding, so it does not make
                    // the result empty.
                    if (sa == null || sa.Count <= 0) continue;

                    if (sameRegions == null)
                        sameRegions = new List<int>(sa);
                    else if (sameRegions != null || sa != null)
                    {

                        if (sameRegions == null || sa == null) return null;
                        // For the seeding account this intersects the list with itself, which only
                        // removes duplicates. Example: sameRegions [1,11,12] and next sa [11] give
                        // [11].
                        var sb = sameRegions.Intersect(sa).ToList();
                        if (sb != null && sb.Count > 0)
                        {
                            sameRegions.Clear();
                            sameRegions.AddRange(sb);
                        }
                        // As soon as the running intersection is empty the method returns null,
                        // without reading the remaining accounts.
                        if (sb.Count == 0) return null;
                    }
                }
                // If every account was skipped, same_regions is null and rtype keeps the default
                // 2; isM and replace are always true and false.
                return new RegionEditModel() { rtype = intersection, same_regions = sameRegions?.ToArray(), isM = true, replace = false };
            }
            catch (Exception ex)
            {
                LogHelper.SogouRunafterLogger.Error("获取账户地址交集异常：", ex);
                return null;
            }
        }

        /// <summary>
        /// Starts empty. readonly fixes only the reference, so entries can still be added or
        /// removed at run time.
        /// </summary>
        public static readonly Dictionary<string, Column> DisplaySelfColumn = new Dictionary<string, Column>();

        /// <summary>
        /// 获取特定账户
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetAccount(long accId, Column column)
        {
            // A zero id returns null at once, which cannot be told apart from a missing value.
            if (accId == 0) return null;
            var key = DBKeyHelper.GetTableIndex(accId);
            object v = Sem.Account.Select(column).ExecuteScalar(key);
            // A database NULL is turned into a C# null, so callers only need to test for null.
            return v == DBNull.Value ? null : v;
        }

        /// <summary>
        /// 获取特定账户
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetAccount(long accId, SqlColumn[] aColumns)
        {
            if (accId == 0) return null;
            var key = DBKeyHelper.GetTableIndex(accId);
            var cmd = Sem.Account.Select(aColumns);
            // The left join keeps the account row even without report statistics, so aColumns may
            // mix columns from both tables.
            cmd.LeftJoin(Sem.AccountReportConvertStatis);
            // The caller gets the raw reader and must read it; a zero id gives null instead.
            return cmd.ExecuteDataReader(key);
        }

        /// <summary>
        /// 获取账户备注
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetAccountDescript(long accId)
        {
            if (accId == 0) return null;
            var key = DBKeyHelper.GetTableIndex(accId);
            // Reads the remark column that SaveDesc and the insert methods write.
            object v = Sem.AccountExtend.Select(Sem.AccountExtend.AccountDesc).ExecuteScalar(key);
            return v == DBNull.Value ? null : v;
        }

        /// <summary>
        /// 获取多列账户信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetAccountReader(long accId, params SqlColumn[] aColumn)
        {
            var _ = new[] { new JoinTable(Sem.Account, TableJoin.LeftJoin, Sem.AccountReportConvertStatis), };
            var key = DBKeyHelper.GetTableIndex(accId);
            var reader = Sem.Account.Select(aColumn).ExecuteDataReader(key);
            // Read() is called twice, once for the null test and again to take the first item; if
            // it yields no items, indexing [0] throws and nothing here catches it. Unlike
            // GetAccount, a zero id is not rejected first.
            return reader?.Read() == null ? null : reader.Read().ToList()[0];
        }

        /// <summary>
        /// 获取账户区域
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetAccountRegion(long aAccId)
        {
            // Starts empty, so if no row is read the code falls through to the remote lookup.
            var str = "";
            var reader = Sem.Account.Select(Sem.Account.RegionTarget).ExecuteDataReader(DBKeyHelper.GetTableIndex(aAccId));
            // Every row is read and each one overwrites str, so the last row's value wins.
            foreach (var reader2 in reader.Read())
            {
                str = (string)reader2[Sem.Account.RegionTarget];
            }
            // Both a missing row and an empty stored value lead to the remote call.
            if (string.IsNullOrEmpty(str))
            {
                // Asks the platform API for the account info using the Sogou credentials for this
                // id and serializes its RegionTarget to JSON. The result is neither cached nor
                // written back, so each such call goes remote again.
                str = Format.SerializeObject(QuaveNor.SEM.Account.Info(Auth.GetAuth(Prilarix.Common.EPlatform.Sogou, aAccId)).Data.RegionTarget);
            }
            // The result is JSON text from the database or from the API, never parsed here;
            // callers deserialize it themselves.
            return str;
        }

    }
}
