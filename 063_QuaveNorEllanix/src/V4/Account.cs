/*
 * Wraps the HTTP account endpoints: every API method builds its URL from one static prefix and
 * hands the call to HttpOper, returning its Result unchanged. The list methods page through the
 * search endpoint in pages of 100 via PageCollector. They then pass each returned account to
 * Auth.SetTokenData, so listing accounts also feeds Auth state keyed by platform. GetAccList
 * flattens the records into AccItem rows, while GetAccListResult returns the raw records together
 * with the status. The nested classes are the request and response shapes, plus GetAccountData's
 * conversion to TokenData.
 */
namespace QuaveNor.Ellanix.V4
{
    using System;
    using Prilarix.Common;
    using static QuaveNor.Ellanix.V4.OAuth.Token;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using EResultStatus = QuaveNor.Ellanix.V4.ResutStatus;

    public class Account
    {
        /// <summary>
        /// Set once by the static initializer, before Account is first used. Get(long) and Delete
        /// append to it, while Post, Patch and the search Get use it as is.
        /// </summary>
        private static string _prefixApiUrl = XiaoluConfig.ApiHost + H.DGg(6);

        /// <summary>
        /// NoInlining keeps the JIT from inlining the method, so it keeps its own stack frame;
        /// every method and most accessors here carry it. GetAcc and DeleteAcc only forward to
        /// Get(long) and Delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<GetAccountData> GetAcc(long innerAccountId)
        {
            return Get(innerAccountId);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result DeleteAcc(long accountId)
        {
            return Delete(accountId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<AccItem> GetAccList()
        {
            // FetchAllPages supplies the page number and size, which the lambda copies into a
            // GetAccountModel; 100 is the page size passed in. A failed status or null data yields
            // an empty list, the same as having no accounts, so callers that must tell these apart
            // should use GetAccListResult.
            var ret = Paging.PageCollector.FetchAllPages<GetAccountData>((page, pageSize) => Get(new GetAccountModel { Page = page, PageSize = pageSize }), 100);
            if (ret.Status != EResultStatus.Succeed || ret.Data == null)
            {
                return new List<AccItem>();
            }

            foreach (var item in ret.Data)
            {
                // Runs for every fetched account before the mapping, with the platform id cast to
                // QuaveNor.EPlatform; this happens only when listing, not in GetAcc.
                Auth.SetTokenData((QuaveNor.EPlatform)item.PlatformId, item);
            }

            // Aid takes AccountKey while AInnerId takes AccountId, so the AccItem aliases
            // (AccountId, Id and the rest) parse the key, not the inner id. CmpId stays 0 and
            // BelongUsers keeps its empty default.
            return ret.Data.Select(c => new AccItem {
                Aid   = c.AccountKey,
                AName = c.AccountName,
                Plat  = (EPlatform)c.PlatformId,
                ANote = c.AccountTitle,
                AInnerId = c.AccountId
            }).ToList();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<List<GetAccountData>> GetAccListResult()
        {
            var ret = Paging.PageCollector.FetchAllPages<GetAccountData>((page, pageSize) => Get(new GetAccountModel { Page = page, PageSize = pageSize }), 100);
            if (ret.Status != EResultStatus.Succeed || ret.Data == null)
            {
                // On failure the result is returned as is and no token data is set.
                return ret;
            }

            foreach (var item in ret.Data)
            {
                Auth.SetTokenData((QuaveNor.EPlatform)item.PlatformId, item);
            }

            return ret;
        }

        #region API
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<GetAccountData> Get(long accountId)
        {
            // The id is appended as decimal text, so 42 gives the prefix, then the H.DGg(0) value,
            // then "42"; Delete builds the same URL.
            return HttpOper.Get<GetAccountData>(_prefixApiUrl + H.DGg(0) + accountId);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result<ResultSearch<GetAccountData>> Get(GetAccountModel model = null)
        {
            // A null model is passed through to HttpOper, so no paging values are sent.
            return HttpOper.Get<ResultSearch<GetAccountData>>(_prefixApiUrl, model);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result Post(PostModel model)
        {
            // Post and Patch go to the bare prefix with no id in the URL, so the account to patch
            // is named only inside the model.
            return HttpOper.Post(_prefixApiUrl, model);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result Patch(PatchModel model)
        {
            return HttpOper.Patch(_prefixApiUrl, model);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Result Delete(long accountId)
        {
            return HttpOper.Delete(_prefixApiUrl + H.DGg(0) + accountId);
        }
        #endregion

        #region Model
        [Serializable]
        public class AccItem
        {
            public string         Aid   { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public string         AName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public EPlatform      Plat  { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public string         ANote { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public long           CmpId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// The users the account is shared with (the clients' account IPC handlers, 028 and 039, add
            /// and drop the current user here).
            /// </summary>
            public List<BelongUser> BelongUsers { get; set; } = new List<BelongUser>();
            /// <summary>
            /// The account's id on the account service (GetAccountData.AccountId, the id Get/Delete/Patch take);
            /// 028 AccountActions, 030 AccountControl/Accounts.AppConfig and 065 AccountControl read it.
            /// </summary>
            public long           AInnerId { get; set; }
            /// <summary> Aid as a number, under the names 027's Bll finds an account by (AppConfig.AccountList.Find(x => x.AccountId == accId)). </summary>
            [Newtonsoft.Json.JsonIgnore] public long AccountId => Prilarix.Common.MyConvert.ToLong(Aid, 0L);
            /// <summary>
            /// AccId, Id, AID and AId all return AccountId, the parsed Aid. JsonIgnore keeps these
            /// computed aliases out of Newtonsoft JSON, so only Aid is serialized.
            /// </summary>
            [Newtonsoft.Json.JsonIgnore] public long AccId => AccountId;
            // 065 PlanControl finds the tree's accounts by Id: the account id.
            [Newtonsoft.Json.JsonIgnore] public long Id => AccountId;
            [Newtonsoft.Json.JsonIgnore] public long AID => AccountId;
            [Newtonsoft.Json.JsonIgnore] public long AId => AccountId;
        }
        /// <summary>
        /// One user an account belongs to (AccItem.BelongUsers).
        /// </summary>
        [Serializable]
        public class BelongUser
        {
            public long   UserId   { get; set; }
            public string UserName { get; set; }
        }
        /// <summary>
        /// Adds no members; the Page and PageSize set by the list methods come from GetSearch.
        /// </summary>
        [Serializable]
        public class GetAccountModel : GetSearch
        {
        }
        [Serializable]
        public class GetAccountData
        {
            public long     AccountId    { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public long     UserId       { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public string   UserName     { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public short    State        { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public int      PlatformId   { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public string   AccountKey   { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public string   AccountName  { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public short    AccountRole  { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public string   AccountTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public string   TokenId      { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public DateTime UTime        { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public DateTime CTime        { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

            /// <summary>
            /// Copies only TokenId to OpenId, AccountKey to UnionId and AccountName to Name,
            /// dropping every other field. A null argument throws NullReferenceException on the
            /// first member access.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static implicit operator TokenData(GetAccountData data)
            {
                return new TokenData
                {
                    OpenId = data.TokenId,
                    UnionId = data.AccountKey,
                    Name = data.AccountName
                };
            }
        }

        [Serializable]
        public class PostModel
        {
            /// <summary>
            /// Code is the only value this model carries to Post.
            /// </summary>
            public string Code { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        }
        [Serializable]
        public class PatchModel
        {
            public long   AccountId    { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            public string AccountTitle { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
            /// <summary>
            /// The note patch of the clients' account screens (028/030/065 AccountControl): the
            /// inner ids of the accounts and their new description.
            /// </summary>
            public long[] AccountIds { get; set; }
            public string Descript { get; set; }
        }
        #endregion
    }
}
