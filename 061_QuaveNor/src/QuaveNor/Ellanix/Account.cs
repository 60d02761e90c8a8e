/*
 * Wraps two service clients, AccService and UserService, behind static methods. Both clients sit
 * in static readonly fields created once for the type and shared by every call. Most methods wrap
 * their arguments in a request object and return the service's Result unchanged. GetAccList and
 * GetHcAccounts build AccItem lists from service data or from permission details, and pass the
 * matching token data to User.SetAccountToken. DeleteAcount applies a delete to Baidu and
 * Guangdiantong together, and AddAndActiveBidAccount chains add, permission lookup, an optional
 * payment callback and activation into a numeric outcome code. The nested classes carry data, many
 * with short JSON keys set through Newtonsoft.Json attributes, and most methods are marked
 * NoInlining so the JIT keeps each in its own call frame.
 */
using System.Linq;

namespace QuaveNor.Ellanix
{
    // Common names Prilarix.Common here, and EPlatform and EProduct are its enums, as in the part's own
    // build (QuaveNor.Common holds no EPlatform or EProduct; QuaveNor has enums of the same names).
    using Common = global::Prilarix.Common;
    using EPlatform = global::Prilarix.Common.EPlatform;
    using EProduct = global::Prilarix.Common.EProduct;

    /// <summary>
    /// The outer type groups nested data classes and static service wrappers. Its only state is the
    /// two static service fields further down, so instances add nothing those fields do not already
    /// hold.
    /// </summary>
    public class Account
    {
        /// <summary>
        /// One inner Baidu account record as GetInnerBaidu copies it from the service response.
        /// JsonProperty fixes each short JSON key, so renaming a C# property keeps the wire format,
        /// but editing a key string changes it.
        /// </summary>
        [System.Serializable]
        public class BaiduInner
        {
            [Newtonsoft.Json.JsonProperty("aid")]
            public long AccountId { get; set; }
            [Newtonsoft.Json.JsonProperty("an")]
            public string AccountName { get; set; }
            [Newtonsoft.Json.JsonProperty("ap")]
            public string AccountPassword { get; set; }
        }

        /// <summary>
        /// Per-account Baidu info returned by GetInfosBaidu and the base of the SetInfoBaidu
        /// payload. Every property but uid has a short JSON key; uid has none, so Newtonsoft.Json
        /// uses its property name.
        /// </summary>
        [System.Serializable]
        public class AccInfoBDResponse
        {
            public long uid { get; set; }
            /// <summary>
            /// 用户名
            /// </summary>
            [Newtonsoft.Json.JsonProperty("un")]
            public string UserName { get; set; }
            [Newtonsoft.Json.JsonProperty("ba")]
            public double Budget { get; set; }
            [Newtonsoft.Json.JsonProperty("bapc")]
            public double BudgetPercent { get; set; }
            [Newtonsoft.Json.JsonProperty("bam")]
            public double BudgetAmount { get; set; }
            [Newtonsoft.Json.JsonProperty("c")]
            public double Cost { get; set; }
            [Newtonsoft.Json.JsonProperty("p")]
            public double Profit { get; set; }
            [Newtonsoft.Json.JsonProperty("but")]
            public int BudgetType { get; set; }
            [Newtonsoft.Json.JsonProperty("bu")]
            public double BudgetUsed { get; set; }
            [Newtonsoft.Json.JsonProperty("rd")]
            public string ReportDate { get; set; }
            [Newtonsoft.Json.JsonProperty("us")]
            public int UserStatus { get; set; }
            [Newtonsoft.Json.JsonProperty("dt")]
            public System.DateTime LastUpdate { get; set; }
        }

        /// <summary>
        /// Derives from the response type, so one serialised payload carries every info field of
        /// AccInfoBDResponse plus the settings declared here.
        /// </summary>
        [System.Serializable]
        public class AccInfoBDFullRequest : AccInfoBDResponse
        {
            [Newtonsoft.Json.JsonProperty("rt")]
            public string Token { get; set; }
            [Newtonsoft.Json.JsonProperty("ei")]
            public string ExtraInfo { get; set; }
            [Newtonsoft.Json.JsonProperty("od")]
            public string Remark { get; set; }
            /// <summary>
            /// Has no JsonProperty, so it is written and read under the key buoft itself.
            /// </summary>
            public string buoft { get; set; }
            [Newtonsoft.Json.JsonProperty("wbu")]
            public string WebUrl { get; set; }
            [Newtonsoft.Json.JsonProperty("idc")]
            public bool IsDayCapEnabled { get; set; }
            [Newtonsoft.Json.JsonProperty("dcp")]
            public string DailyCap { get; set; }
            [Newtonsoft.Json.JsonProperty("idts")]
            public bool IsDayTimeSchedule { get; set; }
            [Newtonsoft.Json.JsonProperty("idt")]
            public bool IsDayTarget { get; set; }
            [Newtonsoft.Json.JsonProperty("idhr")]
            public bool IsHourRestricted { get; set; }
            [Newtonsoft.Json.JsonProperty("ul")]
            public int UserLimit { get; set; }
        }

        /// <summary>
        /// A flat set of per-account values, each a long whose backing field starts at 0. Platform
        /// starts at Baidu and ProName at an empty string, so a fresh instance has no null or unset
        /// platform.
        /// </summary>
        [System.Serializable]
        public class MAccData
        {
            private long _AccID = 0L;
            private Prilarix.Common.EPlatform _Platform = Prilarix.Common.EPlatform.Baidu;
            public string ProName = string.Empty;
            private long _Price = 0L;
            private long _GroupId = 0L;
            private long _KeywordCount = 0L;
            private long _ImageCount = 0L;
            private long _FeedWidth = 0L;
            private long _FeedGroup = 0L;
            private long _FeedLinkCount = 0L;
            private long _FeedListCount = 0L;
            private long _FeedPcStyleSize = 0L;
            private long _FeedMobileStyleSize = 0L;
            private long _FeedSiteGroup = 0L;
            private long _WordListAdd = 0L;
            private long _WordListIgnore = 0L;
            private long _WordListPaused = 0L;
            private long _WordListSearch = 0L;
            private long _WordListHigh = 0L;
            private long _WordListSiteCount = 0L;
            private long _WordListSiteAdd = 0L;
            private long _WordListSiteIgnoreLimit = 0L;
            private long _WordListSiteGroup = 0L;
            private long _WordListSiteAdMode = 0L;
            private long _WordListSiteBid = 0L;
            private long _WordListSiteBaseBid = 0L;
            private long _WordListSiteBonus = 0L;
            private long _WordListSiteDelay = 0L;
            private long _WordListSiteIndex = 0L;
            private long _WL_SIM = 0L;
            private long _WordListSiteHost = 0L;

            /// <summary>
            /// Each property only reads and writes its backing field, with no checks, so any long
            /// value is accepted, negative ones included.
            /// </summary>
            public long AccID { get { return this._AccID; } set { this._AccID = value; } }
            public Prilarix.Common.EPlatform Platform { get { return this._Platform; } set { this._Platform = value; } }
            public long Price { get { return this._Price; } set { this._Price = value; } }
            public long GroupId { get { return this._GroupId; } set { this._GroupId = value; } }
            public long KeywordCount { get { return this._KeywordCount; } set { this._KeywordCount = value; } }
            public long ImageCount { get { return this._ImageCount; } set { this._ImageCount = value; } }
            public long FeedWidth { get { return this._FeedWidth; } set { this._FeedWidth = value; } }
            public long FeedGroup { get { return this._FeedGroup; } set { this._FeedGroup = value; } }
            public long FeedLinkCount { get { return this._FeedLinkCount; } set { this._FeedLinkCount = value; } }
            public long FeedListCount { get { return this._FeedListCount; } set { this._FeedListCount = value; } }
            public long FeedPcStyleSize { get { return this._FeedPcStyleSize; } set { this._FeedPcStyleSize = value; } }
            public long FeedMobileStyleSize { get { return this._FeedMobileStyleSize; } set { this._FeedMobileStyleSize = value; } }
            public long FeedSiteGroup { get { return this._FeedSiteGroup; } set { this._FeedSiteGroup = value; } }

            public long WordListAdd { get { return this._WordListAdd; } set { this._WordListAdd = value; } }
            public long WordListIgnore { get { return this._WordListIgnore; } set { this._WordListIgnore = value; } }
            public long WordListPaused { get { return this._WordListPaused; } set { this._WordListPaused = value; } }
            public long WordListSearch { get { return this._WordListSearch; } set { this._WordListSearch = value; } }
            public long WordListHigh { get { return this._WordListHigh; } set { this._WordListHigh = value; } }
            public long WordListSiteCount { get { return this._WordListSiteCount; } set { this._WordListSiteCount = value; } }
            public long WordListSiteAdd { get { return this._WordListSiteAdd; } set { this._WordListSiteAdd = value; } }
            public long WordListSiteIgnoreLimit { get { return this._WordListSiteIgnoreLimit; } set { this._WordListSiteIgnoreLimit = value; } }
            public long WordListSiteGroup { get { return this._WordListSiteGroup; } set { this._WordListSiteGroup = value; } }
            public long WordListSiteAdMode { get { return this._WordListSiteAdMode; } set { this._WordListSiteAdMode = value; } }
            public long WordListSiteBid { get { return this._WordListSiteBid; } set { this._WordListSiteBid = value; } }
            public long WordListSiteBaseBid { get { return this._WordListSiteBaseBid; } set { this._WordListSiteBaseBid = value; } }
            public long WordListSiteBonus { get { return this._WordListSiteBonus; } set { this._WordListSiteBonus = value; } }
            public long WordListSiteDelay { get { return this._WordListSiteDelay; } set { this._WordListSiteDelay = value; } }
            public long WordListSiteIndex { get { return this._WordListSiteIndex; } set { this._WordListSiteIndex = value; } }
            public long WL_SIM { get { return this._WL_SIM; } set { this._WL_SIM = value; } }
            public long WordListSiteHost { get { return this._WordListSiteHost; } set { this._WordListSiteHost = value; } }
        }

        // A choice: Common = 1, so an account whose type is not set (0) is not taken for a Common one.
        public enum AccountMcType { Common = 1 }

        /// <summary>
        /// The account entry handed to callers. Apart from Aid, the alias properties are read-only
        /// JsonIgnore views of Aid, so only Aid and the settable properties after the aliases are
        /// serialised.
        /// </summary>
        [System.Serializable]
        public class AccItem
        {
            public long Aid { get; set; }
            /// <summary>
            /// Aid under the names the Huichuan Bll reads it by; read-only and not serialised.
            /// </summary>
            [Newtonsoft.Json.JsonIgnore] public long AId => Aid;
            /// <summary>
            /// Each alias returns Aid unchanged, so every alias always equals Aid and none can be
            /// assigned. Code that reads an id under any of these names gets the same number.
            /// </summary>
            [Newtonsoft.Json.JsonIgnore] public long AccId => Aid;
            [Newtonsoft.Json.JsonIgnore] public long AccID => Aid;
            [Newtonsoft.Json.JsonIgnore] public long AID => Aid;
            [Newtonsoft.Json.JsonIgnore] public long Acc => Aid;
            [Newtonsoft.Json.JsonIgnore] public long AccOpenId1 => Aid;
            [Newtonsoft.Json.JsonIgnore] public long AccountGUID => Aid;
            // 033 FastAdd.BatchModify's name for it.
            [Newtonsoft.Json.JsonIgnore] public long _AccId => Aid;
            public string AName { get; set; }
            /// <summary>
            /// Starts at Baidu, so an AccItem built without setting Plat reads as Baidu.
            /// </summary>
            public Prilarix.Common.EPlatform Plat { get; set; } = Prilarix.Common.EPlatform.Baidu;
            public string ANote { get; set; }
            public long CmpId { get; set; }
            public bool IsTop { get; set; }
            public System.DateTime UDate { get; set; }
            public string TokenOpenId { get; set; }
            /// <summary>The account's MC type, which the Huichuan tag-abstract copy filters on; not serialised.</summary>
            [Newtonsoft.Json.JsonIgnore] public AccountMcType AMCType { get; set; }
            /// <summary>
            /// Builds a new item from the eight serialised values. AMCType is not copied, so the
            /// copy's AMCType is the enum default 0, which matches no named AccountMcType member.
            /// </summary>
            public AccItem Copy()
            {
                return new AccItem
                {
                    Plat = this.Plat,
                    Aid = this.Aid,
                    AName = this.AName,
                    ANote = this.ANote,
                    CmpId = this.CmpId,
                    IsTop = this.IsTop,
                    UDate = this.UDate,
                    TokenOpenId = this.TokenOpenId
                };
            }
            /// <summary>
            /// The V4 account list item (the Sogou editor's AppConfig.AccountList) in the form the
            /// ExControl URL boxes' GetDBKey takes: the same account, Aid read as a number.
            /// </summary>
            public static implicit operator AccItem(QuaveNor.Ellanix.V4.Account.AccItem item)
            {
                // A null item maps to null. Aid goes through MyConvert.ToLong with 0 as the second
                // argument, and Plat is cast through int, so the mapping depends on the two
                // EPlatform enums sharing numeric values. IsTop, UDate and TokenOpenId are not set
                // and keep their defaults.
                return item == null ? null : new AccItem { Aid = Prilarix.Common.MyConvert.ToLong(item.Aid, 0), AName = item.AName, Plat = (Prilarix.Common.EPlatform)(int)item.Plat, ANote = item.ANote, CmpId = item.CmpId };
            }
        }
        /// <summary>
        /// The shape GetHcAccounts reads from the HuiChuan permission's Details JSON. Only account
        /// is used there, as newline-separated account lines.
        /// </summary>
        public class MHcInfo
        {
            public long _objid { get; set; }
            public long _modid { get; set; }
            public bool iscopy { get; set; }
            public string account { get; set; }

        }
        /// <summary>
        /// Each field is created once for the type and shared by every static and instance call, so
        /// any state these service objects keep is shared too.
        /// </summary>
        private static readonly AccService _accService = new AccService();
        private static readonly UserService _userService = new UserService();
        /// <summary>
        /// Sends count in the request and copies each returned item into a BaiduInner. Returns null
        /// when the status is not Success or the body is null, but an empty list when the call
        /// succeeds with an empty body, so callers must handle both cases.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Collections.Generic.List<BaiduInner> GetInnerBaidu(int count)
        {
            var list = new System.Collections.Generic.List<BaiduInner>();
            var res = _accService.GetInnerBaidu(new AccService.AccInnerBaiduRequest { count = count });
            if (res.status == ResutStatus.Success && res.Body != null)
            {
                foreach (var item in res.Body)
                {
                    list.Add(new BaiduInner
                    {
                        AccountId = item.AccountId,
                        AccountName = item.AccountName,
                        AccountPassword = item.AccountPassword
                    });
                }
            }
            else
            {
                return null;
            }
            return list;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool AccData(MAccData postData)
        {
            return true;
        }
        /// <summary>
        /// Fetches the user's accounts for one product and the given platforms, then builds
        /// AccItems. Baidu and Guangdiantong entries are merged: the first entry seen for an Aid on
        /// either platform is kept and relabelled Guangdiantong, and later ones with that Aid are
        /// dropped. Example: Baidu 5, Guangdiantong 5 and Huichuan 7 yield Guangdiantong 5 and
        /// Huichuan 7. A failed call returns an empty list, not null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Collections.Generic.List<AccItem> GetAccList(Prilarix.Common.EProduct Proid, params Prilarix.Common.EPlatform[] platforms)
        {
            var res = _userService.AccList(new UserService.AccListRequest { Proid = Proid, Plats = platforms });
            var list = new System.Collections.Generic.List<AccItem>();
            if (res.status == ResutStatus.Success && res.Body != null)
            {
                // Only Baidu and Guangdiantong ids are tracked, so repeated ids on any other
                // platform all stay in the list.
                System.Collections.Generic.HashSet<long> hashIds = new System.Collections.Generic.HashSet<long>();
                foreach (var acc in res.Body)
                {
                    if (acc.Plat == Common.EPlatform.Baidu || acc.Plat == Common.EPlatform.Guangdiantong)
                    {
                        if (hashIds.Contains(acc.Aid))
                        {
                            continue;
                        }
                        hashIds.Add(acc.Aid);
                        // The relabelling changes the response entry itself, so the token data
                        // sent to SetAccountToken below also shows Guangdiantong for these
                        // accounts.
                        acc.Plat = Common.EPlatform.Guangdiantong;
                    }
                    if (acc.Plat == Common.EPlatform.Huichuan)
                    {
                        // The Huichuan token is cleared on the response entry before
                        // SetAccountToken runs, so no Huichuan token from this call reaches it.
                        // GetHcAccounts is the method here that passes Huichuan tokens, taken from
                        // permission details.
                        acc.AToken = null;
                    }
                    list.Add(new AccItem
                    {
                        Aid = acc.Aid,
                        AName = acc.AName,
                        Plat = acc.Plat,
                        ANote = acc.ANote,
                        CmpId = acc.CmpId,
                        IsTop = acc.IsTop,
                        UDate = acc.UDate,
                        TokenOpenId = acc.TokenOpenId
                    });
                }
                // Receives the whole response body, including the duplicates skipped above, with
                // each entry converted by cast to MAccountTokenItem. It runs only after a
                // successful call with a body.
                User.SetAccountToken(res.Body.Select(m => (Model.MAccountTokenItem)m).ToList());
            }
            return list;
        }
        /// <summary>
        /// Builds the Huichuan list from HuiChuan permission details rather than from an account
        /// service. Every early exit returns the same empty list, so a missing permission, blank
        /// details, unreadable JSON and an empty account field look the same to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Collections.Generic.List<AccItem> GetHcAccounts()
        {
            var list = new System.Collections.Generic.List<AccItem>();

            // Permissions are requested for the HuiChuan product only.
            var permissions = User.GetPermissions(new Prilarix.Common.EProduct[] { Common.EProduct.HuiChuan });
            // A null permissions result and a null Body both leave userPers null, which ends in
            // the empty list.
            var userPers = permissions?.Body;
            if (userPers != null && userPers.Count > 0)
            {
                // Only the first permission entry is read; any further entries are ignored.
                var userPer = userPers[0];
                if (string.IsNullOrEmpty(userPer.Details))
                {
                    return list;
                }
                // A null result from MyJson.Deserialize ends in the empty list. The other MHcInfo
                // fields may be filled, but this method never reads them.
                var hcInfo = Prilarix.Common.MyJson.Deserialize<MHcInfo>(userPer.Details);
                if (hcInfo == null)
                {
                    return list;
                }
                // Lines are split on newline with empty entries removed, so blank lines are
                // skipped. A null account field gives null here and so the empty list.
                var strAccounts = hcInfo.account?.Split(new char[] { '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
                if (strAccounts == null || strAccounts.Length == 0)
                {
                    return list;
                }
                var accs = new System.Collections.Generic.List<User.ResAccListResponse>();
                foreach (var acc in strAccounts)
                {
                    var accstr = acc.Split(',');
                    // A line must have exactly four comma-separated parts: id, name, password and
                    // token. Example: 123,shop,pw,tk gives Aid 123, AName and LName shop, LPwd pw
                    // and AToken tk. A line with three or five parts is skipped without notice,
                    // and the id is parsed by MyConvert.ToLong with 0L as the second argument.
                    if (accstr != null && accstr.Length == 4)
                    {
                        // The token record keeps the password and token for SetAccountToken. The
                        // AccItem below gives the caller only the id, name and platform.
                        accs.Add(new User.ResAccListResponse
                        {
                            Aid = Prilarix.Common.MyConvert.ToLong(accstr[0], 0L),
                            AName = accstr[1],
                            LName = accstr[1],
                            AToken = accstr[3],
                            LPwd = accstr[2],
                            Plat = Common.EPlatform.Huichuan
                        });
                        // Aid is parsed again from the same text, so it always equals the token
                        // record's Aid.
                        list.Add(new AccItem
                        {
                            Aid = Prilarix.Common.MyConvert.ToLong(accstr[0], 0L),
                            AName = accstr[1],
                            Plat = Common.EPlatform.Huichuan
                        });
                    }
                }
                // Runs whenever a permission entry's lines were split, even if no line had four
                // parts, in which case it receives an empty list.
                User.SetAccountToken(accs.Select(m => (Model.MAccountTokenItem)m).ToList());
            }
            return list;
        }

        /// <summary>
        /// Input for adding or editing an account. AddAcount passes it to the service whole,
        /// EditAcount copies seven of its values, and AddAndActiveBidAccount also reads Plat,
        /// Proid, Aid and PaymentCallback.
        /// </summary>
        [System.Serializable]
        public class MAccAdd
        {
            public long Aid { get; set; }
            public string AName { get; set; }
            public Prilarix.Common.EPlatform Plat { get; set; }
            public string LName { get; set; }
            public string LPwd { get; set; }
            public Prilarix.Common.EProduct Proid { get; set; }
            public string AccessToken { get; set; }
            public long AccPerId { get; set; }
            /// <summary>
            /// JsonIgnore keeps the delegate out of serialised output. AddAndActiveBidAccount calls
            /// it with null when no permission is found, and a false return stops that flow with
            /// code 3.
            /// </summary>
            [Newtonsoft.Json.JsonIgnore]
            public System.Func<object, bool> PaymentCallback { get; set; }
        }

        /// <summary>
        /// Hands the request unchanged to UserService.AccAdd and returns its Result as it is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result AddAcount(MAccAdd postData)
        {
            return _userService.AccAdd(postData);
        }

        /// <summary>
        /// Forwards the batch request to UserService.AccAdds and returns its typed result
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<UserService.ResAccAddsResponse> AddAgent(UserService.AccAddsRequest postData)
        {
            return _userService.AccAdds(postData);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<UserService.AccAddsAgentResponse> AccAddsAgent(UserService.AccAddsAgentRequest postData)
        {
            return _userService.AccAddsAgent(postData);
        }

        /// <summary>
        /// Copies AccessToken, Aid, AName, LName, LPwd, Plat and Proid into a User.AccAddRequest
        /// for AccEdit. AccPerId and PaymentCallback are not sent, so setting them has no effect on
        /// an edit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result EditAcount(MAccAdd postData)
        {
            return _userService.AccEdit(new User.AccAddRequest
            {
                AccessToken = postData.AccessToken,
                Aid = postData.Aid,
                AName = postData.AName,
                LName = postData.LName,
                LPwd = postData.LPwd,
                Plat = postData.Plat,
                Proid = postData.Proid
            });
        }
        /// <summary>
        /// The platform and id together name the account whose note is replaced.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result AccNote(Prilarix.Common.EPlatform plat, long accountId, string note)
        {
            return _userService.AccNote(new UserService.AccNoteRequest
            {
                Accid = accountId,
                Note = note,
                Plat = plat
            });
        }
        /// <summary>
        /// Applies one note to many accounts grouped by platform. The dictionary goes to the
        /// service as given, so an empty id list under a platform is passed along unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result AccNotes(System.Collections.Generic.Dictionary<Prilarix.Common.EPlatform, System.Collections.Generic.List<long>> AccIds, string note)
        {
            return _userService.AccNotes(new UserService.AccNotesEditorRequest
            {
                Note = note,
                AccIds = AccIds
            });
        }

        /// <summary>
        /// Deletes the accounts on the requested platform. When plat is Baidu or Guangdiantong it
        /// also deletes them on the other of the two, matching the merge in GetAccList. A
        /// WebFailure on the first call is logged and replaced by a fixed error Result, and the
        /// second platform is not tried.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result DeleteAcount(Prilarix.Common.EProduct product, Prilarix.Common.EPlatform plat, System.Collections.Generic.List<long> accountIds)
        {
            var result = _userService.AccDelete(new User.AccDeleteRequest
            {
                Accids = accountIds,
                Plat = plat,
                Proid = product
            });
            if (result.status == ResutStatus.WebFailure)
            {
                Secure.Logging.LogHost.Logger.Error(Prilarix.Common.MyJson.SerializeObject(result, ""));
                return new Result
                {
                    status = ResutStatus.WebFailure,
                    Head = new ResultHeader
                    {
                        Description = "删除账户失败：调用接口错误，请与吉客推客服人员联系。"
                    }
                };

            }
            // The second delete uses the same ids and product, and its result replaces the first
            // only when it succeeds. Example: plat is Baidu, the first call returns a status other
            // than Success and WebFailure, and the Guangdiantong call returns Success, so the
            // Success result is returned.
            if (plat == Common.EPlatform.Guangdiantong)
            {
                var result2 = _userService.AccDelete(new User.AccDeleteRequest
                {
                    Accids = accountIds,
                    Plat = Common.EPlatform.Baidu,
                    Proid = product
                });
                if (result2.status == ResutStatus.Success)
                {
                    result = result2;
                }
            }
            else if (plat == Common.EPlatform.Baidu)
            {
                var result2 = _userService.AccDelete(new User.AccDeleteRequest
                {
                    Accids = accountIds,
                    Plat = Common.EPlatform.Guangdiantong,
                    Proid = product
                });
                if (result2.status == ResutStatus.Success)
                {
                    result = result2;
                }

            }
            if (result.status == ResutStatus.WebFailure)
            {
                Secure.Logging.LogHost.Logger.Error(Prilarix.Common.MyJson.SerializeObject(result, ""));
                return new Result
                {
                    status = ResutStatus.WebFailure,
                    Head = new ResultHeader
                    {
                        Description = "删除账户失败：调用接口错误，请与吉客推客服人员联系。"
                    }
                };
            }
            // Every result that is not WebFailure reaches this line, success included. Its header
            // description is written to the error log, and the result is returned as the service
            // gave it.
            Secure.Logging.LogHost.Logger.Error("删除账户" + result.Head.Description);
            return result;
        }
        public System.Collections.Generic.List<AccSimpleInfo> AccSimpleList(Prilarix.Common.EProduct product)
        {
            return null;
        }
        /// <summary>
        /// Values start at 1, so an ARole left at 0 matches neither General nor Server.
        /// </summary>
        public enum AccRole
        {
            General = 1,
            Server = 2
        }

        /// <summary>
        /// A row for the simple account list, giving each account its own ids and names alongside
        /// the parent's ParId and ParName and the CmpId and CmpName pair.
        /// </summary>
        [System.Serializable]
        public class AccSimpleInfo
        {
            public int Status { get; set; }
            public AccRole ARole { get; set; }
            public Prilarix.Common.EPlatform Plat { get; set; }
            public long ParId { get; set; }
            public string ParName { get; set; }
            public long Aid { get; set; }
            public string AName { get; set; }
            public string LName { get; set; }
            public long CmpId { get; set; }
            public string CmpName { get; set; }
            public string ANote { get; set; }
        }

        /// <summary>
        /// Returns an outcome code: 2 when the add call succeeds at once, so 2 rather than 1 marks
        /// a plain successful add. Otherwise the account must be activated with a permission for
        /// its platform and product, giving 1 on success and 3, 4 or 5 for the failures marked
        /// below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int AddAndActiveBidAccount(MAccAdd postData)
        {
            var result = AddAcount(postData);
            // The result may be null. The ?. makes a null result count as not Success, so the flow
            // moves on to the permission lookup.
            if (result?.status == ResutStatus.Success)
            {
                return 2;
            }

            var res = PermissionService.AccPerList((int)postData.Plat, (int)postData.Proid);
            if (res == null || res.Count <= 0)
            {
                // With no callback, ?.Invoke gives null, and null == false is false, so the cancel
                // return is skipped and the list is simply queried again. A callback that returns
                // true also leads to the second query.
                if (postData.PaymentCallback?.Invoke(null) == false)
                {
                    return 3;//取消支付
                }
                // The list is fetched again so that a permission that became available during the
                // callback is found. If it is still empty, the result is code 4.
                res = PermissionService.AccPerList((int)postData.Plat, (int)postData.Proid);
                if (res == null || res.Count <= 0)
                {
                    return 4;//无可用权限
                }
            }
            // Only the first permission in the list is used, and its Id is passed with the
            // account's Aid, product and platform.
            var activeRes = PermissionService.AccperActive(res[0].Id, postData.Aid, postData.Proid, postData.Plat);
            if (!activeRes)
            {
                return 5;//激活账户失败
            }
            return 1;//成功
        }
        /// <summary>
        /// Changes an agent login's password for one platform and product. The name and password go
        /// to the service exactly as given.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result PlatAgentEditPwd(Prilarix.Common.EPlatform plat, Prilarix.Common.EProduct proid, string agName, string agPwd)
        {
            return _userService.PlatAgentEditPwd(new UserService.PlatAgentEditPwdRequest
            {
                Plat = plat,
                Proid = proid,
                AgName = agName,
                AgPwd = agPwd
            });
        }
        /// <summary>
        /// This and the GetToken methods after it forward their arguments to the matching
        /// AccService method and return its typed Result unchanged. Only the Huichuan and Weibo
        /// calls wrap the id in a request object first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccService.AccTokenDJResponse> GetTokenDianjingAgent(long accountId)
        {
            return _accService.GetTokenDianjingAgent(accountId);
        }
        /// <summary>
        /// The payload for SetTokenDianjingAgent: a name plus a list of SetTokenDJ token entries.
        /// </summary>
        [System.Serializable]
        public class SetTokenDJARequest
        {
            public string Name { get; set; }
            public System.Collections.Generic.List<SetTokenDJ> Tokens { get; set; }
        }
        [System.Serializable]
        public class SetTokenDJ
        {
            /// <summary>
            /// Stamps UpdateTime with local time. When Newtonsoft.Json builds an instance through
            /// this constructor, a payload without ut keeps the stamp and one with ut overwrites
            /// it.
            /// </summary>
            public SetTokenDJ()
            {
                this.UpdateTime = System.DateTime.Now;
            }
            [Newtonsoft.Json.JsonProperty("uid")]
            public long UserId { get; set; }
            [Newtonsoft.Json.JsonProperty("un")]
            public string UserName { get; set; }
            [Newtonsoft.Json.JsonProperty("at")]
            public string AccessToken2 { get; set; }
            [Newtonsoft.Json.JsonProperty("ut")]
            public System.DateTime UpdateTime { get; set; }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result SetTokenDianjingAgent(SetTokenDJARequest req)
        {
            return _accService.SetTokenDianjingAgent(req);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccService.AccTokenDJResponse> GetTokenDianjing(long accountId)
        {
            return _accService.GetTokenDianjing(accountId);
        }
        /// <summary>
        /// The service receives ak before uName, the reverse of this method's parameter order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccService.AccTokenSMResponse> GetTokenVelsalixAgent(string uName,string ak)
        {
            return _accService.GetTokenVelsalixAgent(ak,uName);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccService.AccTokenSMResponse> GetTokenVelsalix(long accountId, string ak)
        {
            return _accService.GetTokenVelsalix(accountId, ak);
        }
        /// <summary>
        /// appId defaults to 0 and is forwarded as it is, so callers that omit it send 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccService.AccTokenKuaishouResponse> GetTokenKuaiShou(long accountId,long appId = 0)
        {
            return _accService.GetTokenKuaiShou(accountId, appId);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccService.AccTokenTouTiaoResponse> GetTokenToutiaoAgent(long accountId)
        {
            return _accService.GetTokenTouTiaoAgent(accountId);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccService.AccTokenTouTiaoResponse> GetTokenToutiao(long accountId)
        {
            return _accService.GetTokenTouTiao(accountId);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccService.AccTokenTencentResponse> GetTokenTencentAgent(long accountId)
        {
            return _accService.GetTokenTencentAgent(accountId);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccService.AccTokenTencentResponse> GetTokenTencent(long accountId)
        {
            return _accService.GetTokenTencent(accountId);
        }
        /// <summary>
        /// The agent Huichuan request puts the id in Parid, while GetTokenHuichuan below uses
        /// accid. The same argument therefore lands in different request fields for the two calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccService.AccTokenHCResponse> GetTokenHuichuanAgent(long accountId)
        {
            return _accService.GetTokenHuiChuanAgent(new AccService.GetTokenHCA
            {
                Parid = accountId
            });
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccService.AccTokenHCResponse> GetTokenHuichuan(long accountId)
        {
            return _accService.GetTokenHuiChuan(new AccService.GetTokenHC
            {
                accid = accountId
            });
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccService.AccTokenWeiboResponse> GetTokenWeibo(long accountId)
        {
            return _accService.GetTokenWeiBo(new AccService.GetTokenWB
            {
                accid = accountId
            });
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccService.AccTokenWeiboResponse> GetTokenWeiboAgent(long accountId)
        {
            return _accService.GetTokenWeiBoAgent(new AccService.GetTokenWBA
            {
                accid = accountId
            });
        }

        /// <summary>
        /// The GetInfos methods wrap the id list as accids in a per-platform request and return the
        /// service's list result. Only GetInfosBaidu returns a type declared in this class,
        /// AccInfoBDResponse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.AccInfoDJResponse>> GetInfosDianjing(System.Collections.Generic.List<long> accountIds)
        {
            return _accService.GetInfosDianjing(new AccService.GetInfosDianjingRequest
            {
                accids = accountIds
            });
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccInfoBDResponse>> GetInfosBaidu(System.Collections.Generic.List<long> accountIds)
        {
            return _accService.GetInfosBaidu(new AccService.GetInfosBaiduRequest
            {
                accids = accountIds
            });
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.AccInfoSMResponse>> GetInfosVelsalix(System.Collections.Generic.List<long> accountIds)
        {
            return _accService.GetInfosVelsalix(new AccService.GetInfosVelsalixRequest
            {
                accids = accountIds
            });
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.AccInfoSGResponse>> GetInfosSogou(System.Collections.Generic.List<long> accountIds)
        {
            return _accService.GetInfosSogou(new AccService.GetInfosSogouRequest
            {
                accids = accountIds
            });
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.AccInfoTxResponse>> GetInfosTencent(System.Collections.Generic.List<long> accountIds)
        {
            return _accService.GetInfosTencent(new AccService.GetInfosTencentRequest
            {
                accids = accountIds
            });
        }
        /// <summary>
        /// The SetInfo methods pass a full request straight to AccService. SetInfoBaidu takes this
        /// class's AccInfoBDFullRequest, which carries the info fields and the settings together.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result SetInfoDianjing(AccService.AccInfoDJFullRequest postData)
        {
            return _accService.SetInfoDianjing(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result SetInfoBaidu(AccInfoBDFullRequest postData)
        {
            return _accService.SetInfoBaidu(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result SetInfoVelsalix(AccService.AccInfoSMFullRequest postData)
        {
            return _accService.SetInfoVelsalix(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result SetInfoSogou(AccService.AccInfoSGFullRequest postData)
        {
            return _accService.SetInfoSogou(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result SetInfoTencent(AccService.AccInfoTxFullRequest postData)
        {
            return _accService.SetInfoTencent(postData);
        }
        /// <summary>
        /// GetLogonSogou and GetLogonBaidu wrap the account id as accid. The SetLogon methods that
        /// follow pass their request objects through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccService.LogonSogouResponse> GetLogonSogou(long accountId)
        {
            return _accService.GetLogonSogou(new AccService.GetLogonSogouRequest
            {
                accid = accountId
            });
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<AccService.LogonBaiduResponse> GetLogonBaidu(long accountId)
        {
            return _accService.GetLogonBaidu(new AccService.GetLogonBaiduRequest
            {
                accid = accountId
            });
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result SetLogonBaidu(AccService.SetBaiduLogonRequest postData)
        {
            return _accService.SetLogonBaidu(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result SetLogonVelsalix(AccService.SetVelsalixLogonRequest postData)
        {
            return _accService.SetLogonVelsalix(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result SetLogonSogou(AccService.SetSogouLogonRequest postData)
        {
            return _accService.SetLogonSogou(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result SetLogonDianjing(AccService.SetDianjingLogonRequest postData)
        {
            return _accService.SetLogonDianjing(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result SetLogonHuichuan(AccService.SetHuichuanLogonRequest postData)
        {
            return _accService.SetLogonHuichuan(postData);
        }
        /// <summary>
        /// Each Report and SetReport method from here on forwards its request to the AccService
        /// method of the same name and returns its Result unchanged. The one exception is the
        /// second ReportAccountSimple overload.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.MReportAccountBaiduItemResponse>> ReportAccBaidu(AccService.MReportAccountBaiduRequest postData)
        {
            return _accService.ReportAccBaidu(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.MReportAccountDianjingItemResponse>> ReportAccDianjing(AccService.MReportAccountDianjingRequest postData)
        {
            return _accService.ReportAccDianjing(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.MReportAccountVelsalixItemResponse>> ReportAccVelsalix(AccService.MReportAccountVelsalixRequest postData)
        {
            return _accService.ReportAccVelsalix(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.MReportAccountSogouItemResponse>> ReportAccSogou(AccService.MReportAccountSogouRequest postData)
        {
            return _accService.ReportAccSogou(postData);
        }
        /// <summary>
        /// Sends a list of requests in one service call and gets back a list of results.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.ResReportAccountSimpleResponse>> ReportAccountSimple(System.Collections.Generic.List<AccService.ReportAccountSimpleRequest> postData)
        {
            return _accService.ReportAccountSimple(postData);
        }
        /// <summary>
        /// Overloads on the parameter type. A TodayReportRequest goes to AccService.TodayReport
        /// instead, and only a plain Result comes back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result ReportAccountSimple(AccService.TodayReportRequest postData)
        {
            return _accService.TodayReport(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result SetReportAccountBaidu(AccService.SetReportAccountBaiduRequest postData)
        {
            return _accService.SetReportAccountBaidu(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result SetReportAccountDianjing(AccService.SetReportAccountDianjingRequest postData)
        {
            return _accService.SetReportAccountDianjing(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result SetReportAccountVelsalix(AccService.SetReportAccountVelsalixRequest postData)
        {
            return _accService.SetReportAccountVelsalix(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result SetReportAccountSogou(AccService.SetReportAccountSogouRequest postData)
        {
            return _accService.SetReportAccountSogou(postData);
        }
        /// <summary>
        /// The Baidu, Dianjing, Sogou and Velsalix index reports all return
        /// MReportAccountIndexItemResponse lists, so their results share one item type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.MReportAccountIndexItemResponse>> ReportIndexBaidu(AccService.MReportAccountIndexBaiduRequest postData)
        {
            return _accService.ReportIndexBaidu(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.MReportAccountIndexItemResponse>> ReportIndexDianjing(AccService.MReportAccountIndexDianjingRequest postData)
        {
            return _accService.ReportIndexDianjing(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.MReportAccountIndexItemResponse>> ReportIndexSogou(AccService.MReportAccountIndexSogouRequest postData)
        {
            return _accService.ReportIndexSogou(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.MReportAccountIndexItemResponse>> ReportIndexVelsalix(AccService.MReportAccountIndexVelsalixRequest postData)
        {
            return _accService.ReportIndexVelsalix(postData);
        }
        /// <summary>
        /// The plan index reports likewise share one item type, MReportPlanIndexItemResponse,
        /// across all four platforms.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.MReportPlanIndexItemResponse>> ReportPlanIndexBaidu(AccService.MReportPlanIndexBaiduRequest postData)
        {
            return _accService.ReportPlanIndexBaidu(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.MReportPlanIndexItemResponse>> ReportPlanIndexDianjing(AccService.MReportPlanIndexDianjingRequest postData)
        {
            return _accService.ReportPlanIndexDianjing(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.MReportPlanIndexItemResponse>> ReportPlanIndexSogou(AccService.MReportPlanIndexSogouRequest postData)
        {
            return _accService.ReportPlanIndexSogou(postData);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Result<System.Collections.Generic.List<AccService.MReportPlanIndexItemResponse>> ReportPlanIndexVelsalix(AccService.MReportPlanIndexVelsalixRequest postData)
        {
            return _accService.ReportPlanIndexVelsalix(postData);
        }
    }
}
