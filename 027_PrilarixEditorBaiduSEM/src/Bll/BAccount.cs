/*
 * Reads and writes per-account data for an ad-platform editor: account names, descriptions, region
 * targeting and a map from display headers to report columns. Every database call first picks a
 * database with DBKeyHelper.GetTableIndex from a platform number and account id, then runs a query
 * built from the Sem table column objects against it. Account names and region lists are held in
 * one process-wide MemoryCache keyed by platform and account id, so repeated lookups skip the
 * database. Region data is stored as JSON text of integers and parsed with MyJson. When that text
 * is empty, GetAccountRegion falls back to the platform's Account.Info; EditeRegionFactor always
 * reads from it.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using QuaveNor;
using QuaveNor.SEM;
using Prilarix.Editor.BaiduSEM.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using EPlatform = Prilarix.Common.EPlatform;
using Account = QuaveNor.Account;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    public partial class BAccount
    {
        /// <summary>
        /// Static, so one cache is shared by every caller in the process for its whole lifetime.
        /// Keys are "plat_accId" for names and "plat_accId_regions" for region JSON, so the two
        /// kinds of entry never collide.
        /// </summary>
        static MemoryCache _memoryCache = new MemoryCache(Guid.NewGuid().ToString());
        /// <summary>
        /// Maps the Chinese header text shown to users to the SQL column that supplies it, drawn
        /// from the account, account-extend and report-statistics tables. The collection
        /// initializer calls Add, so a duplicate key makes the static initializer throw and the
        /// whole type unusable; repeated labels therefore carry suffixes such as (2) and (3). Each
        /// pairing is fixed entry by entry and is not derived from the label text, so editing a
        /// label never changes which column it reads.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            { "平台", Sem.Account.PlatId},
            { "账户Id", Sem.Account.AccountId},
            { "账户名", Sem.Account.AccountName},
            { "账号描述", Sem.AccountExtend.AccountDesc},
            { "消耗", Sem.Account.Budget},
            { "余额", Sem.Account.Balance},
            { "账户状态", Sem.Account.Status},
            { "展现", Sem.AccountReportConvertStatis.Display},
            { "点击", Sem.AccountReportConvertStatis.Click},
            { "花费", Sem.AccountReportConvertStatis.Cost},
            { "点击率ctr", Sem.AccountReportConvertStatis.CTR},
            { "平均点击花费cpc", Sem.AccountReportConvertStatis.CPC},
            { "咨询次数", Sem.AccountReportConvertStatis.Conv},
            { "咨询花费成本", Sem.AccountReportConvertStatis.ConvCost},
            { "静默咨询", Sem.AccountReportConvertStatis.Dialogue},
            { "静默咨询花费成本", Sem.AccountReportConvertStatis.DialogueCost},
            { "含静默咨询次数", Sem.AccountReportConvertStatis.TotalDialogue},
            { "含静默咨询花费成本", Sem.AccountReportConvertStatis.TotalDialogueCost},
            { "留资量", Sem.AccountReportConvertStatis.Guest},
            { "留资成本", Sem.AccountReportConvertStatis.GuestCost},
            { "含静默咨询留资量", Sem.AccountReportConvertStatis.TotalGuest},
            { "含静默咨询留资成本", Sem.AccountReportConvertStatis.TotalGuestCost},
            { "表单提交", Sem.AccountReportConvertStatis.Fleave},
            { "表单提交成本", Sem.AccountReportConvertStatis.FleaveCost},
            { "含静默咨询表单提交", Sem.AccountReportConvertStatis.TotalLeave},
            { "含静默咨询表单提交成本", Sem.AccountReportConvertStatis.TotalLeaveCost},
            { "沟通率", Sem.AccountReportConvertStatis.ITR},
            { "资料获取率", Sem.AccountReportConvertStatis.WSR},
            { "有责填报率", Sem.AccountReportConvertStatis.CAR},
            { "深度咨询量", Sem.AccountReportConvertStatis.DeepConv},
            { "深度咨询成本", Sem.AccountReportConvertStatis.DeepConvCost},
            { "无效咨询量", Sem.AccountReportConvertStatis.InvalidConv},
            { "客服咨询量1", Sem.AccountReportConvertStatis.KfConv1},
            { "客服咨询量2", Sem.AccountReportConvertStatis.KfConv2},
            { "客服咨询量3", Sem.AccountReportConvertStatis.KfConv3},
            { "客服咨询量4", Sem.AccountReportConvertStatis.KfConv4},
            { "客服咨询量5", Sem.AccountReportConvertStatis.KfConv5},
            { "客服咨询量6", Sem.AccountReportConvertStatis.KfConv6},

            { "客服咨询量1成本", Sem.AccountReportConvertStatis.KfConv1Cost},
            { "客服咨询量2成本", Sem.AccountReportConvertStatis.KfConv2Cost},
            { "客服咨询量3成本", Sem.AccountReportConvertStatis.KfConv3Cost},
            { "客服咨询量4成本", Sem.AccountReportConvertStatis.KfConv4Cost},
            { "客服咨询量5成本", Sem.AccountReportConvertStatis.KfConv5Cost},
            { "客服咨询量6成本", Sem.AccountReportConvertStatis.KfConv6Cost},

            { "点击微信号", Sem.AccountReportConvertStatis.ClickWx},
            { "点击微信号成本", Sem.AccountReportConvertStatis.ClickWxCost},
            { "点击配置微信号按钮", Sem.AccountReportConvertStatis.ClickBtnWx},
            { "点击配置微信号按钮成本", Sem.AccountReportConvertStatis.ClickBtnWxCost},

            { "复制微信号", Sem.AccountReportConvertStatis.CopyWx},
            { "复制微信号成本", Sem.AccountReportConvertStatis.CopyWxCost},


            { "打开微信客户端", Sem.AccountReportConvertStatis.OpenWx},
            { "打开微信客户端成本", Sem.AccountReportConvertStatis.OpenWxCost},
            { "扫描微信号二维码", Sem.AccountReportConvertStatis.ScanWx},
            { "扫描微信号二维码成本", Sem.AccountReportConvertStatis.ScanWxCost},


            { "表单有效提交", Sem.AccountReportConvertStatis.Submit },
            { "表单有效提交成本",Sem.AccountReportConvertStatis.SubmitCost },
            { "电话拨打", Sem.AccountReportConvertStatis.Phone },
            { "电话拨打成本", Sem.AccountReportConvertStatis.PhoneCost },
            { "文件下载", Sem.AccountReportConvertStatis.Download },
            { "文件下载成本", Sem.AccountReportConvertStatis.DownloadCost },
            { "注册", Sem.AccountReportConvertStatis.Register },
            { "注册成本", Sem.AccountReportConvertStatis.RegisterCost },
            { "登录", Sem.AccountReportConvertStatis.Login },
            { "登录成本", Sem.AccountReportConvertStatis.LoginCost },
            { "电话咨询", Sem.AccountReportConvertStatis.DialogueZx },
            { "电话咨询成本", Sem.AccountReportConvertStatis.DialogueZxCost },
            { "加入购物车", Sem.AccountReportConvertStatis.Cart },
            { "加入购物车成本", Sem.AccountReportConvertStatis.CartCost },
            { "提交订单", Sem.AccountReportConvertStatis.Order },
            { "提交订单成本", Sem.AccountReportConvertStatis.OrderCost },
            { "支付", Sem.AccountReportConvertStatis.Payment },
            { "支付成本", Sem.AccountReportConvertStatis.PaymentCost },
            { "留资", Sem.AccountReportConvertStatis.Signup },
            { "留资成本(2)", Sem.AccountReportConvertStatis.SignupCost },
            { "获取优惠券", Sem.AccountReportConvertStatis.Activity },
            { "获取优惠券成本", Sem.AccountReportConvertStatis.ActivityCost },

            { "电话有效咨询", Sem.AccountReportConvertStatis.TConv1 },
            { "电话有效咨询成本", Sem.AccountReportConvertStatis.TConv1Cost },
            { "电话无效咨询", Sem.AccountReportConvertStatis.TConv2 },
            { "电话无效咨询成本", Sem.AccountReportConvertStatis.TConv2Cost },
            { "未接来电", Sem.AccountReportConvertStatis.TConv3 },
            { "未接来电成本", Sem.AccountReportConvertStatis.TConv3Cost },

            { "表单提交(2)", Sem.AccountReportConvertStatis.OcpcConversionsDetail1 },
            { "电话拨打(2)", Sem.AccountReportConvertStatis.OcpcConversionsDetail19 },
            { "手机拨打", Sem.AccountReportConvertStatis.OcpcConversionsDetail19Cost },
            { "预约成功",Sem.AccountReportConvertStatis.OcpcConversionsDetail17Cost },
            
            { "PC 拨打",Sem.AccountReportConvertStatis.OcpcConversionsDetail3Cost},
            { "预约成功(2)",Sem.AccountReportConvertStatis.OcpcConversionsDetail17},
            { "网站在线客服咨询", Sem.AccountReportConvertStatis.OcpcConversionsDetail18},
            { "注册并登陆成功", Sem.AccountReportConvertStatis.OcpcConversionsDetail43},
            { "App表单有效提交", Sem.AccountReportConvertStatis.OcpcConversionsDetail51},
            { "网站表单", Sem.AccountReportConvertStatis.OcpcConversionsDetail5},
            { "预约提交", Sem.AccountReportConvertStatis.OcpcConversionsDetail16},
            { "PC 拨打(2)", Sem.AccountReportConvertStatis.OcpcConversionsDetail3},
            { "手机拨打(2)", Sem.AccountReportConvertStatis.OcpcConversionsDetail2},
            { "有效到店", Sem.AccountReportConvertStatis.OcpcConversionsDetail30},
            { "App 电话拨打", Sem.AccountReportConvertStatis.OcpcConversionsDetail35},
            { "到店",Sem.AccountReportConvertStatis.OcpcConversionsDetail32},
            { "离店时间大于5分钟", Sem.AccountReportConvertStatis.OcpcConversionsDetail7},
            { "领取成功",Sem.AccountReportConvertStatis.OcpcConversionsDetail10},
            { "转移到达率",Sem.AccountReportConvertStatis.OcpcConversionsDetail20},
            { "提交联系人",Sem.AccountReportConvertStatis.OcpcConversionsDetail6},
            { "提交留资", Sem.AccountReportConvertStatis.OcpcConversionsDetail50},
            { "总有效用户", Sem.AccountReportConvertStatis.OcpcConversionsDetail41},
            { "网站表单提交成功",Sem.AccountReportConvertStatis.OcpcConversionsDetail42},
            { "店内到店", Sem.AccountReportConvertStatis.OcpcConversionsDetail8},
            { "@3616", Sem.AccountReportConvertStatis.OcpcConversionsDetail31},
            { "在线客服咨询", Sem.AccountReportConvertStatis.OcpcConversionsDetail33},
            { "@3671", Sem.AccountReportConvertStatis.OcpcConversionsDetail12},
            { "网站在线咨询", Sem.AccountReportConvertStatis.OcpcConversionsDetail34},
            { "预约到店成功",Sem.AccountReportConvertStatis.OcpcConversionsDetail36},
            { "预约咨询", Sem.AccountReportConvertStatis.OcpcConversionsDetail40},
            { "@3688", Sem.AccountReportConvertStatis.OcpcConversionsDetail15},
            { "电话拨打(3)", Sem.AccountReportConvertStatis.OcpcConversionsDetail9},
            { "@3671(2)", Sem.AccountReportConvertStatis.OcpcConversionsDetail14},
            { "更新优惠券信息", Sem.AccountReportConvertStatis.OcpcConversionsDetail27 },
            { "有效页面访问", Sem.AccountReportConvertStatis.OcpcLandingPageConversionsDetail99},
            //网站
            { "新客网站表单有效提交",Sem.AccountReportConvertStatis.OcpcConversionsDetail4},
            { "网页留言", Sem.AccountReportConvertStatis.OcpcConversionsDetail25},
            { "有效访问",Sem.AccountReportConvertStatis.OcpcConversionsDetail26},
            { "有效触点访问量",Sem.AccountReportConvertStatis.OcpcConversionsDetail52},
            { "预约制造",Sem.AccountReportConvertStatis.OcpcConversionsDetail28},
            { "关键页面访问", Sem.AccountReportConvertStatis.OcpcConversionsDetail49},
                //其它
            { "App 注册",Sem.AccountReportConvertStatis.OcpcAppConversionsDetail99},
            { "测试转化1", Sem.AccountReportConvertStatis.OcpcConversionsDetail57},
            { "支付宝城市服务",Sem.AccountReportConvertStatis.OcpcConversionsDetail61},
            { "支付宝站外页面唤醒入口",Sem.AccountReportConvertStatis.OcpcConversionsDetail67},
            { "微信城市服务",Sem.AccountReportConvertStatis.OcpcConversionsDetail68},
            { "小程序点击转化",Sem.AccountReportConvertStatis.OcpcConversionsDetail78},
            { "8.16上线V6.6更改系统配置开关即可投放--李华--转化埋点",Sem.AccountReportConvertStatis.OcpcConversionsDetail46},
        };
        /// <summary>
        /// Keyed by header text like DisplayColumn, but it holds Column values rather than
        /// SqlColumn values.
        /// </summary>
        public static readonly Dictionary<string, Column> DisplaySelfColumn = new Dictionary<string, Column>();
        /// <summary>
        /// NoInlining keeps this method as its own frame in stack traces and profilers; every
        /// method below carries the same attribute.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InsertExists(int plat,long aid, string accname, string desc, long aCmpId)
        {
            // Any database or mapping error is logged and swallowed, so callers get no signal that
            // a write failed.
            try
            {
                // An id of 0 or a blank name means there is nothing to store, and in that case the
                // description is not written either.
                if (aid == 0 || string.IsNullOrEmpty(accname))
                {
                    return;
                }
                // Chooses the database for this platform and account; both inserts and the
                // existence check below run against it.
                var fdb = DBKeyHelper.GetTableIndex(plat, aid);
                // The description row is written before the existence check, so it is inserted
                // even when the account row already exists.
                Sem.AccountExtend.Insert(Sem.AccountExtend.AccountId == aid, Sem.AccountExtend.AccountDesc == desc)
                    .ExecuteNonQuery(fdb);
                // A non-null, non-empty scalar counts as an existing account; only then is the
                // account insert skipped.
                var fcollexists = Sem.Account.Select(Sem.Account.AccountId).ExecuteScalar(fdb);
                if (fcollexists != null && !string.IsNullOrEmpty(fcollexists.ToString()))
                {
                    return;
                }
                // Only the platform, id and name are given values here; region and report columns
                // are not set by this insert.
                Sem.Account.Insert(Sem.Account.PlatId == plat, Sem.Account.AccountId == aid, Sem.Account.AccountName == accname).ExecuteNonQuery(fdb);
            }
            catch (Exception ex)
            {
                LibLogContainer.Log.Error("InsertExists", ex);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InsertExistsDesc(Dictionary<EPlatform, List<long>> platAccount, string desc)
        {
            // Writes the same description for every account id under each platform. Unlike
            // InsertExists there is no id check and no catch, so an exception stops the loop with
            // earlier rows already written.
            foreach (var item in platAccount)
            {
                foreach (var itemp in item.Value)
                {
                    // The platform enum key is cast to int because GetTableIndex takes the
                    // platform as a number.
                    var fdb = DBKeyHelper.GetTableIndex((int)item.Key, itemp);
                    Sem.AccountExtend.Insert(Sem.AccountExtend.AccountId == itemp, Sem.AccountExtend.AccountDesc == desc)
                        .ExecuteNonQuery(fdb);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveDesc(long accId, string desc)
        {
            // Platform 0 is passed when picking the database, as in the other methods below that
            // take only an account id.
            var fdb = DBKeyHelper.GetTableIndex(0, accId);
            Sem.AccountExtend.Insert(Sem.AccountExtend.AccountId == accId, Sem.AccountExtend.AccountDesc == desc)
                .ExecuteNonQuery(fdb);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetAccountName(int plat, long accId, bool isCache = true)
        {
            // Id 0 returns an empty string at once, without reading the cache or the database.
            if (accId == 0)
            {
                return string.Empty;
            }
            // Example: plat 1 and accId 42 give the key "1_42".
            var flocalkey = plat + "_" + accId;
            // Passing false forces a database read instead of using a cached name.
            if (isCache)
            {
                var vv = _memoryCache.Get(flocalkey);
                if (vv != null)
                {
                    return vv.ToString();
                }
            }
            var fdb = DBKeyHelper.GetTableIndex(plat, accId);
            // When ExecuteScalar returns null, nothing is cached and an empty string comes back,
            // so the next call queries the database again.
            var o = Sem.Account.Select(Sem.Account.AccountName).ExecuteScalar(fdb);
            if (o != null)
            {
                // Set replaces an existing entry, so a call with isCache = false also stores the
                // fresh name from the database over a cached older one. Entries drop after 5
                // minutes without a read.
                _memoryCache.Set(flocalkey, o, new CacheItemPolicy { SlidingExpiration = TimeSpan.FromSeconds(5 * 60) });
                return o.ToString();
            }
            return string.Empty;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int[] GetAccountRegions(int plat, long accId, bool isCache = true)
        {
            // Returns null, not an empty array, both for id 0 and when no value is found.
            if (accId == 0)
            {
                return null;
            }
            // The "_regions" suffix keeps this entry apart from the name entry for the same
            // account in the shared cache.
            var flocalkey = plat + "_" + accId + "_regions";
            if (isCache)
            {
                var vv = _memoryCache.Get(flocalkey);
                if (vv != null)
                {
                    // The cache holds the raw JSON text, so every cache hit parses it again.
                    return MyJson.Deserialize<int[]>(vv.ToString());
                }
            }
            var fdb = DBKeyHelper.GetTableIndex(plat, accId);
            var o = Sem.Account.Select(Sem.Account.RegionTarget).ExecuteScalar(fdb);
            if (o != null)
            {
                // Region entries drop after only 3 seconds without a read, against 5 minutes for
                // names, so a changed region list is picked up from the database almost at once.
                _memoryCache.Set(flocalkey, o, new CacheItemPolicy { SlidingExpiration = TimeSpan.FromSeconds(3) });
                // Example: stored text "[1,2,3]" yields an int array holding 1, 2 and 3.
                return MyJson.Deserialize<int[]>(o.ToString());
            }
            return null;
        }
        //获取公用地域
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static RegionEditModel GetSameRegion(List<long> accIds)
        {
            // Finds the regions targeted by all given accounts: the first row read sets the region
            // type and the starting list, and each later row narrows the list by intersection.
            try
            {
                // One command is reused for every account, with only its WhereBuilder swapped per
                // id; each account's database is picked with platform 0.
                var cmd = Sem.Account.Select(Sem.Account.RegionTarget, Sem.Account.RegionType);
                List<int> retRegions = null;
                var rtype = 0;
                var list = new List<int>();
                foreach (var item in accIds)
                {
                    cmd.WhereBuilder = Sem.Account.AccountId == item;
                    foreach (var r in cmd.ExecuteDataReader(DBKeyHelper.GetTableIndex(0, item)).Read())
                    {
                        // RegionTarget is read as JSON text of integers; a value that is not a
                        // string makes the cast throw, and the catch below then returns null.
                        list = MyJson.Deserialize<List<int>>((string)r[Sem.Account.RegionTarget]);
                        if (retRegions == null)
                        {
                            // Only the first row's RegionType is kept; the region types of later
                            // accounts are not compared with it.
                            rtype = (int)r[Sem.Account.RegionType];
                            retRegions = new List<int>(list);
                        }
                        else
                        {
                            // Example: [1,2,3] followed by [2,3,4] leaves [2,3]. Intersect also
                            // drops duplicate ids from the result.
                            retRegions = retRegions.Intersect(list).ToList();
                        }
                    }
                }
                // Intersects once more with the last account's list, which the loop has already
                // folded in. For an empty id list or when no rows are read, retRegions is still
                // null here, the call throws, and the catch returns null.
                var retcontain = retRegions.Intersect(list).ToList();
                if (retcontain != null && retcontain.Count > 0)
                {
                    retRegions.Clear();
                    retRegions.AddRange(retcontain);
                }
                // An empty common set returns null rather than a model with no regions.
                if (retcontain.Count == 0)
                {
                    return null;
                }
                // The returned rtype is the one read from the first account's row.
                return new RegionEditModel() { rtype = rtype, same_regions = retRegions.ToArray() };
            }
            catch (Exception ex)
            {
                LibLogContainer.Log.Error("BAccount.GetSameRegion", ex);
                return null;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetAccount(long accId, Column column)
        {
            // Id 0 returns null without a query. A database NULL is turned into null below; any
            // other value, including a null from ExecuteScalar, passes through unchanged.
            if (accId == 0)
            {
                return null;
            }
            // Platform 0 is used to pick the database, so only the account id decides which one is
            // read.
            var fdb = DBKeyHelper.GetTableIndex(0, accId);
            var o = Sem.Account.Select(column).ExecuteScalar(fdb);
            if (o == DBNull.Value)
            {
                return null;
            }
            return o;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader GetAccount(long accId, SqlColumn[] aColumns)
        {
            // Id 0 returns null instead of a reader, so callers must check for null before reading
            // rows.
            if (accId == 0)
            {
                return null;
            }
            var fdb = DBKeyHelper.GetTableIndex(0, accId);
            // The caller's columns may come from either the account or the report-statistics
            // table, such as values from DisplayColumn; the left join keeps accounts that have no
            // report row, whose report columns then read as null.
            var o = Sem.Account.Select(aColumns);
            o.LeftJoin(Sem.AccountReportConvertStatis);
            // The reader is returned unread, and the caller drives it.
            return o.ExecuteDataReader(fdb);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static object GetAccountDescript(long accId)
        {
            // Id 0 returns null without a query.
            if (accId == 0)
            {
                return null;
            }
            var fdb = DBKeyHelper.GetTableIndex(0, accId);
            // Reads the description written by SaveDesc, InsertExists or InsertExistsDesc; a
            // database NULL is turned into null below.
            var o = Sem.AccountExtend.Select(Sem.AccountExtend.AccountDesc).ExecuteScalar(fdb);
            if (o == DBNull.Value)
            {
                return null;
            }
            return o;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetAccountReader(long accId, params SqlColumn[] aColumn)
        {
            // No id-0 check is made here, unlike the methods above; the database is picked with
            // platform 0.
            var fdb = DBKeyHelper.GetTableIndex(0, accId);
            var dr = Sem.Account.Select(aColumn).ExecuteDataReader(fdb);
            // Returns the first row when the reader exists and Read yields rows, otherwise null.
            if (dr != null && dr.Read() != null)
            {
                return dr.Read().ToList()[0];
            }
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetAccountRegion(long aAccId)
        {
            // If several rows come back, the last row's RegionTarget is kept.
            var ret = "";
            foreach (var item in Sem.Account.Select(Sem.Account.RegionTarget).ExecuteDataReader(DBKeyHelper.GetTableIndex(0, aAccId)).Read())
            {
                ret = (string)item[Sem.Account.RegionTarget];
            }
            // An empty or missing stored value falls back to a live read from the platform.
            if (string.IsNullOrEmpty(ret))
            {
                // Fetches Baidu account info with an Add-operation auth and serializes its
                // RegionTarget to JSON, so the result has the same shape as the stored text; the
                // fetched value is not written back to the database or cache.
                ret = MyJson.SerializeObject(Account.Info(Auth.GetAuth(EPlatform.Baidu, aAccId, DataOperation.Add)).Data.RegionTarget);
            }
            return ret;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Dictionary<string, double> EditeRegionFactor(long aAccID)
        {
            // The result is never null: it is empty when the platform returns no result, no data
            // or no factors.
            var dictRegionFactor = new Dictionary<string, double>();
            // Reads live from the Baidu platform with an Auth built directly from the id, not from
            // the database or cache.
            var fret = Account.Info(new Auth { Plat = QuaveNor.EPlatform.Baidu, AccountId = aAccID });
            if (fret == null || fret.Data == null || fret.Data.RegionPriceFactor == null)
            {
                return dictRegionFactor;
            }
            foreach (var item in fret.Data.RegionPriceFactor)
            {
                // Region ids become string keys, and a repeated id keeps its last factor because
                // the indexer overwrites. Example: regionId 1000 with priceFactor 1.2 gives the
                // entry "1000" mapped to 1.2.
                dictRegionFactor[MyConvert.ToString(item.regionId)] = item.priceFactor;
            }
            return dictRegionFactor;
        }
    }
}
