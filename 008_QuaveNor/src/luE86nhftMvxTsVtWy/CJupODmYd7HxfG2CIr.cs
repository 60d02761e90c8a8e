/*
 * Wraps a set of report reads and writes for several ad platforms on top of the base class
 * FT2xLeXwUMsOLIfRAta. Each Get method hands its request straight to WUcrvDZWV2, typed with the
 * list of response items it expects. Each Set method first turns typed report rows into untyped
 * positional rows, then passes the built object or list to NsprtmR6m8. Every call in the file
 * passes EAMToken.LogonAccessToken, 0 and true after the request, with a first argument from
 * jQN5T3xqjFP under its own numeric key. The nested serializable classes are plain field-backed
 * holders for account, token and name data.
 */
using QuaveNor.Ellanix;
using MNUJf7X1odPfJ3VdTr7;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace luE86nhftMvxTsVtWy
{
    internal partial class CJupODmYd7HxfG2CIr : FT2xLeXwUMsOLIfRAta
    {
        /// <summary>
        /// Fetches Velsalix account index items; the result is whatever WUcrvDZWV2 returns for this
        /// key, with no checks or changes here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportAccountIndexItemResponse>> GetAccountIndexVelsalix(MReportAccountIndexVelsalixRequest request)
        {
            // Changing the type argument changes what WUcrvDZWV2 is asked to produce, so it must
            // match the item type in the declared return.
            return this.WUcrvDZWV2<List<MReportAccountIndexItemResponse>>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(172024), request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Fetches Velsalix account report items the same way, using its own jQN5T3xqjFP key; the
        /// request is passed on unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportAccountVelsalixItemResponse>> GetAccountReportVelsalix(MReportAccountVelsalixRequest request)
        {
            return this.WUcrvDZWV2<List<MReportAccountVelsalixItemResponse>>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(172084), request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Writes one Velsalix account report: builds a single setReportAccount whose rows are
        /// positional lists and sends it with NsprtmR6m8.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SetAccountReportVelsalix(SetReportAccountVelsalixRequest a)
        {
            // Null input, null rows or zero rows return a default Result without calling
            // NsprtmR6m8. Count is never negative, so the check is in effect a test for zero.
            if (a == null || a.rows == null || a.rows.Count <= 0) return new Result();

            // Header fields are renamed on the way: aid goes to raid, begindate to bdate, enddate
            // to edate, and type is converted to int. The account-level object has no plan id.
            setReportAccount request = new setReportAccount()
            {
                raid = a.aid,
                type = (int)a.type,
                bdate = a.begindate,
                edate = a.enddate,
            };

            // Rows start empty and get one entry per input row in input order, so the sent rows
            // keep the caller's order.
            request.rows = new List<List<object>>();
            foreach (var item in a.rows)
            {
                // Six columns: the value from LIN5PSEa8Uo formatted with the string from
                // jQN5T3xqjFP(167388), then impression, click, ctr, cost and cpc. The row carries
                // no field names, so column position is the only thing that tells the values
                // apart. Reordering or inserting a column shifts every later value.
                var listDate = new List<object>
                {
                    item.LIN5PSEa8Uo().ToString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(167388)),
                    item.impression,
                    item.click,
                    item.ctr,
                    item.cost,
                    item.cpc,
                };
                request.rows.Add(listDate);
            }

            // The Result from NsprtmR6m8 is returned as is; this method adds no handling of
            // failure.
            return this.NsprtmR6m8(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(172148), request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Fetches Baidu plan index items; the item type MReportPlanIndexItemResponse is shared
        /// with the Sogou plan index fetch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportPlanIndexItemResponse>> GetPlanIndexBaidu(MReportPlanIndexBaiduRequest request)
        {
            return this.WUcrvDZWV2<List<MReportPlanIndexItemResponse>>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(172218), request, EAMToken.LogonAccessToken, 0, true);
        }


        /// <summary>
        /// 计划统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportPlanBaiduItemResponse>> GetPlanReportBaidu(MReportPlanBaiduRequest request)
        {
            // Baidu plan report items use their own type, MReportPlanBaiduItemResponse, which the
            // Dianjing plan index fetch also returns.
            return this.WUcrvDZWV2<List<MReportPlanBaiduItemResponse>>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(172284), request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Writes Baidu plan reports in one call: each usable entry becomes one
        /// MReportPlanSetRequest, and the whole list is sent together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SetPlanReportBaidu(List<SetReportPlanBaiduRequest> a)
        {
            // A null or empty outer list returns a default Result before any object is built.
            if (a == null || a.Count <= 0) return new Result();

            // Collects only the entries that survive the skip check below, so its length can be
            // smaller than the input's.
            List<MReportPlanSetRequest> list = new List<MReportPlanSetRequest>();

            foreach (var writeInPlan in a)
            {
                // A null or empty entry is skipped; the other entries are still sent.
                if (writeInPlan == null || writeInPlan.rows == null || writeInPlan.rows.Count <= 0) continue;

                // Same header mapping as the account write, plus pid copied to planid, so each
                // sent object names both account and plan.
                MReportPlanSetRequest request = new MReportPlanSetRequest()
                {
                    raid = writeInPlan.aid,
                    planid = writeInPlan.pid,
                    type = (int)writeInPlan.type,
                    bdate = writeInPlan.begindate,
                    edate = writeInPlan.enddate,
                };
                request.rows = new List<List<object>>();
                foreach (var item in writeInPlan.rows)
                {
                    // Eight columns: formatted value from KMT5PKDw9Y9, impression, click, ctr,
                    // cost, cpc, cpm, then the value from XSc5PaKYFAN. The first column uses the
                    // same format key 167388 as every other row builder here.
                    var listDate = new List<object>
                    {
                        item.KMT5PKDw9Y9().ToString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(167388)),
                        item.impression,
                        item.click,
                        item.ctr,
                        item.cost,
                        item.cpc,
                        item.cpm,
                        item.XSc5PaKYFAN(),
                    };
                    request.rows.Add(listDate);
                }

                // Example: input of three entries, one null, one with zero rows and one with two
                // rows, gives a list of one request holding two rows.
                list.Add(request);
            }
            // If every entry was skipped, for example three entries all with null rows, the list
            // is empty and a default Result is returned without sending.
            if (list.Count <= 0) return new Result();

            // The whole list is sent in one NsprtmR6m8 call, so all Baidu entries share one
            // Result.
            return this.NsprtmR6m8(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(172340), list, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Returns the same MReportPlanIndexItemResponse items as the Baidu plan index fetch, under
        /// a different key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportPlanIndexItemResponse>> GetPlanIndexSogou(MReportPlanIndexSogouRequest request)
        {
            return this.WUcrvDZWV2<List<MReportPlanIndexItemResponse>>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(172402), request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// 计划统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportPlanSogouItemResponse>> GetPlanReportSogou(MReportPlanSogouRequest request)
        {
            // Sogou plan report items come back as MReportPlanSogouItemResponse.
            return this.WUcrvDZWV2<List<MReportPlanSogouItemResponse>>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(172468), request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Writes Sogou plan reports with the same skip, collect and send steps as the Baidu write;
        /// only the row columns differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SetPlanReportSogou(List<SetReportPlanSogouRequest> a)
        {
            // Null or empty input returns a default Result without sending.
            if (a == null || a.Count <= 0) return new Result();

            List<MReportPlanSetRequest> list = new List<MReportPlanSetRequest>();

            foreach (var writeInPlan in a)
            {
                // A null or empty entry is skipped; the other entries are still sent.
                if (writeInPlan == null || writeInPlan.rows == null || writeInPlan.rows.Count <= 0) continue;

                MReportPlanSetRequest request = new MReportPlanSetRequest()
                {
                    raid = writeInPlan.aid,
                    planid = writeInPlan.pid,
                    type = (int)writeInPlan.type,
                    bdate = writeInPlan.begindate,
                    edate = writeInPlan.enddate,
                };
                request.rows = new List<List<object>>();
                foreach (var item in writeInPlan.rows)
                {
                    // Eight columns: formatted value from loj5ZYWASos, impression, click, ctr,
                    // cost, cpc, position, then the value from fDD5ZChaBPh. Position sits where
                    // the Baidu row has cpm.
                    var listDate = new List<object>
                    {
                        item.loj5ZYWASos().ToString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(167388)),
                        item.impression,
                        item.click,
                        item.ctr,
                        item.cost,
                        item.cpc,
                        item.position,
                        item.fDD5ZChaBPh(),
                    };
                    request.rows.Add(listDate);
                }

                list.Add(request);
            }
            // All entries skipped means nothing is sent and a default Result comes back.
            if (list.Count <= 0) return new Result();

            // One NsprtmR6m8 call carries every Sogou plan request built above.
            return this.NsprtmR6m8(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(172524), list, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Returns MReportPlanBaiduItemResponse items, the same type as the Baidu plan report
        /// fetch, not a Dianjing-specific type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportPlanBaiduItemResponse>> GetPlanIndexDianjing(MReportPlanIndexDianjingRequest request)
        {
            return this.WUcrvDZWV2<List<MReportPlanBaiduItemResponse>>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(172586), request, EAMToken.LogonAccessToken, 0, true);
        }


        /// <summary>
        /// 计划统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportPlanDianjingItemResponse>> GetPlanReportDianjing(MReportPlanDianjingRequest request)
        {
            // Dianjing plan report items come back as MReportPlanDianjingItemResponse.
            return this.WUcrvDZWV2<List<MReportPlanDianjingItemResponse>>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(172658), request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Writes Dianjing plan reports with the same skip, collect and send steps as the other
        /// plan writes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SetPlanReportDianjing(List<SetReportPlanDianjingRequest> a)
        {
            // Null or empty input returns a default Result.
            if (a == null || a.Count <= 0) return new Result();

            List<MReportPlanSetRequest> list = new List<MReportPlanSetRequest>();

            foreach (var writeInPlan in a)
            {
                // A null or empty entry is skipped; the other entries are still sent.
                if (writeInPlan == null || writeInPlan.rows == null || writeInPlan.rows.Count <= 0) continue;

                MReportPlanSetRequest request = new MReportPlanSetRequest()
                {
                    raid = writeInPlan.aid,
                    planid = writeInPlan.pid,
                    type = (int)writeInPlan.type,
                    bdate = writeInPlan.begindate,
                    edate = writeInPlan.enddate,
                };
                request.rows = new List<List<object>>();
                foreach (var item in writeInPlan.rows)
                {
                    // Five columns only: formatted value from wQw5ZlPW37B, impression, click, ctr
                    // and cost. There is no cpc column, unlike the Velsalix and Baidu rows.
                    var listDate = new List<object>
                    {
                        item.wQw5ZlPW37B().ToString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(167388)),
                        item.impression,
                        item.click,
                        item.ctr,
                        item.cost,
                    };
                    request.rows.Add(listDate);
                }

                list.Add(request);
            }
            // An empty list after skipping returns without a call.
            if (list.Count <= 0) return new Result();

            // Every built Dianjing request goes out in a single NsprtmR6m8 call.
            return this.NsprtmR6m8(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(172720), list, EAMToken.LogonAccessToken, 0, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportPlanVelsalixItemResponse>> GetPlanIndexVelsalix(MReportPlanIndexVelsalixRequest request)
        {
            // The Velsalix plan index and plan report fetches share one response item type.
            return this.WUcrvDZWV2<List<MReportPlanVelsalixItemResponse>>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(172788), request, EAMToken.LogonAccessToken, 0, true);
        }


        /// <summary>
        /// 计划统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<MReportPlanVelsalixItemResponse>> GetPlanReportVelsalix(MReportPlanVelsalixRequest request)
        {
            // Uses its own key, distinct from the Velsalix plan index key, though the item type is
            // the same.
            return this.WUcrvDZWV2<List<MReportPlanVelsalixItemResponse>>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(172856), request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Writes Velsalix plan reports; each entry keeps its plan id, unlike the account-level
        /// Velsalix write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SetPlanReportVelsalix(List<SetReportPlanVelsalixRequest> a)
        {
            // Null or empty input returns a default Result.
            if (a == null || a.Count <= 0) return new Result();

            List<MReportPlanSetRequest> list = new List<MReportPlanSetRequest>();

            foreach (var writeInPlan in a)
            {
                // A null or empty entry is skipped; the other entries are still sent.
                if (writeInPlan == null || writeInPlan.rows == null || writeInPlan.rows.Count <= 0) continue;

                MReportPlanSetRequest request = new MReportPlanSetRequest()
                {
                    raid = writeInPlan.aid,
                    planid = writeInPlan.pid,
                    type = (int)writeInPlan.type,
                    bdate = writeInPlan.begindate,
                    edate = writeInPlan.enddate,
                };
                request.rows = new List<List<object>>();
                foreach (var item in writeInPlan.rows)
                {
                    // Positional row for Velsalix plans has six columns, the same layout as the
                    // Velsalix account-level row.
                    var listDate = new List<object>
                    {
                        item.K4Q5ZZpouIf().ToString(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(167388)),
                        item.impression,
                        item.click,
                        item.ctr,
                        item.cost,
                        item.cpc,
                    };
                    request.rows.Add(listDate);
                }

                list.Add(request);
            }
            // Nothing left after skipping means no call is made.
            if (list.Count <= 0) return new Result();

            // All Velsalix plan requests go out together in one call, so they share a single
            // Result.
            return this.NsprtmR6m8(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(172914), list, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Holds one account id behind accid. Being marked Serializable, it is serialized by its
        /// fields, so runtime serializers that work on fields see the private field names.
        /// </summary>
        [Serializable]
        public class GetTokenDJRequest
        {
            /// <summary>
            /// Renaming this field changes the serialized form for field-based serializers, even
            /// though accid stays the same.
            /// </summary>
            private long accountId;

            public long accid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accountId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accountId = value;
                }
            }
        }

        /// <summary>
        /// Four field-backed values: uid as long, ak as int, at as string and dt as DateTime. A new
        /// instance holds 0, 0, null and DateTime.MinValue until set.
        /// </summary>
        [Serializable]
        public class AccTokenDJResponse
        {
            private long userId;

            private int accessKey;

            private string accessToken;

            private DateTime dateTime;

            public long uid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.userId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.userId = value;
                }
            }

            /// <summary>
            /// ak is an int here but a string in GetTokenSMRequest, GetTokenSMARequest and
            /// AccTokenSMResponse, so values cannot be copied between these classes without
            /// conversion.
            /// </summary>
            public int ak
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accessKey;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accessKey = value;
                }
            }

            public string at
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accessToken;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accessToken = value;
                }
            }

            /// <summary>
            /// dt stores whatever DateTime is assigned, including its Kind; nothing here converts
            /// time zones.
            /// </summary>
            public DateTime dt
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.dateTime;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.dateTime = value;
                }
            }
        }

        /// <summary>
        /// Holds an account id in accid and a string in ak; both are plain pass-throughs to private
        /// fields.
        /// </summary>
        [Serializable]
        public class GetTokenSMRequest
        {
            private long accountId;

            private string accessKey;

            public long accid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accountId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accountId = value;
                }
            }

            public string ak
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accessKey;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accessKey = value;
                }
            }
        }

        /// <summary>
        /// Same accid and ak as GetTokenSMRequest plus un. It does not inherit from that class, so
        /// code taking one type will not accept the other.
        /// </summary>
        [Serializable]
        public class GetTokenSMARequest
        {
            private long accountId;

            private string accessKey;

            private string userName;

            public long accid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accountId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accountId = value;
                }
            }

            public string ak
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accessKey;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accessKey = value;
                }
            }

            public string un
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.userName;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.userName = value;
                }
            }
        }

        /// <summary>
        /// Holds ak and at as strings and dt as a DateTime, with uid typed as object, unlike the
        /// long uid in AccTokenDJResponse.
        /// </summary>
        [Serializable]
        public class AccTokenSMResponse
        {
            private string accessKey;

            private object userId;

            private string accessToken;

            private DateTime dateTime;

            public string ak
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accessKey;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accessKey = value;
                }
            }

            /// <summary>
            /// Because uid is object, a number stored here is boxed, and readers must cast or
            /// convert it before use; a wrong cast throws InvalidCastException.
            /// </summary>
            public object uid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.userId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.userId = value;
                }
            }

            public string at
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accessToken;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accessToken = value;
                }
            }

            public DateTime dt
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.dateTime;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.dateTime = value;
                }
            }
        }

        /// <summary>
        /// Holds only an account id behind accid; the default is 0 until set.
        /// </summary>
        [Serializable]
        public class AccToken
        {
            private long accountId;

            /// <summary>
            /// 账户ID
            /// </summary>
            public long accid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.accountId;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.accountId = value;
                }
            }
        }

        /// <summary>
        /// Holds an account id and an account type through explicit get and set methods rather than
        /// properties, and, unlike its neighbours, is not marked Serializable.
        /// </summary>
        public class AccountTypeInfo
        {
            private long accountId;

            private int accountType;

            /// <summary>
            /// Marked SpecialName, yet C# still sees an ordinary method, so callers must write
            /// GetAccountId() rather than use property syntax.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public long GetAccountId()
            {
                return this.accountId;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public void SetAccountId(long value)
            {
                this.accountId = value;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public int GetAccountType()
            {
                return this.accountType;
            }

            /// <summary>
            /// Stores any int with no range check, so callers decide which type values are allowed.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            [SpecialName]
            public void SetAccountType(int value)
            {
                this.accountType = value;
            }
        }

        [Serializable]
        public partial class SetTokenDJARequest
        {
            /// <summary>
            /// Backs Name; it stays null until assigned.
            /// </summary>
            private string name;

            /// <summary>
            /// Backs Tokens; it is null until a list is assigned, so callers must set it or check
            /// for null before adding SetTokenDJ items.
            /// </summary>
            private List<CJupODmYd7HxfG2CIr.SetTokenDJ> tokens;

            /// <summary>
            /// 名称
            /// </summary>
            public string Name
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.name;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.name = value;
                }
            }

            /// <summary>
            /// 数据
            /// </summary>
            public List<CJupODmYd7HxfG2CIr.SetTokenDJ> Tokens
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get
                {
                    return this.tokens;
                }
                [MethodImpl(MethodImplOptions.NoInlining)]
                set
                {
                    this.tokens = value;
                }
            }
        }
    }
}
