using Prilarix.Common;
using QuaveNor.Kuaishou.API;

// The advertiser calls that the Kuaishou feed client (003 Account) makes, in the form it calls them
// (QuaveNor.Kuaishou.Advertiser.Info.Post(auth) ...): each is the same endpoint of 044's AccountService,
// sent with the account's Kuaishou credentials (Auth.TryAuthKuaishou); the answer's data is handed on as the
// Data type the client names.
namespace QuaveNor.Kuaishou.Advertiser
{
    internal static class AdvertiserCall
    {
        internal static bool TryHeader(Auth auth, out AuthHeader header)
        {
            header = null;
            if (auth == null || !auth.TryAuthKuaishou(out QuaveNor.AuthKuaishou k) || k == null) return false;
            header = new AuthHeader { accountId = k.AccountId, accessToken = k.AccessToken };
            return true;
        }

        internal static Result<TData> AuthFail<TData>() where TData : class, new()
            => new Result<TData> { code = QuaveNor.Fail.AuthTokenFail.Code, message = QuaveNor.Fail.AuthTokenFail.Message };

        /// <summary>
        /// The answer with its data read as the client's Data type (the same fields).
        /// </summary>
        internal static Result<TData> As<TData, TBase>(Result<TBase> r) where TData : class, TBase, new() where TBase : class, new()
        {
            if (r == null) return null;
            return new Result<TData>
            {
                code = r.code,
                message = r.message,
                status = r.status,
                pageInfo = r.pageInfo,
                data = r.data == null ? null : MyJson.SerializeObject(r.data).Deserialize<TData>(),
            };
        }
    }

    public static class Info
    {
        public class Data : AccountService.getInfoResponse
        {
            public Feed.Kuaishou.Model.AccountInfo GetInfo()
            {
                return new Feed.Kuaishou.Model.AccountInfo { UserId = user_id, AccountName = user_name, CompanyName = corporation_name };
            }
        }

        public static Result<Data> Post(Auth auth)
        {
            if (!AdvertiserCall.TryHeader(auth, out AuthHeader h)) return AdvertiserCall.AuthFail<Data>();
            return AdvertiserCall.As<Data, AccountService.getInfoResponse>(new AccountService().info(h, auth.AccountId));
        }
    }

    public static class Budget
    {
        public static class Get
        {
            public class Data : AccountService.getBudgetResponse { }

            public static Result<Data> Post(Auth auth)
            {
                if (!AdvertiserCall.TryHeader(auth, out AuthHeader h)) return AdvertiserCall.AuthFail<Data>();
                return AdvertiserCall.As<Data, AccountService.getBudgetResponse>(new AccountService().getBudget(h, auth.AccountId));
            }
        }
    }

    public static class Fund
    {
        public static class Get
        {
            public class Data : AccountService.getFundResponse { }

            public static Result<Data> Post(Auth auth)
            {
                if (!AdvertiserCall.TryHeader(auth, out AuthHeader h)) return AdvertiserCall.AuthFail<Data>();
                return AdvertiserCall.As<Data, AccountService.getFundResponse>(new AccountService().getFund(h, auth.AccountId));
            }
        }
    }

    public static class Update
    {
        public static class Budget
        {
            public class Model : AccountService.updateBudgetRequest { }

            public static Result<object> Post(Auth auth, Model model)
            {
                if (!AdvertiserCall.TryHeader(auth, out AuthHeader h)) return AdvertiserCall.AuthFail<object>();
                return new AccountService().updateBudget(h, model);
            }
        }
    }

    public static class WhiteList
    {
        public class Data : AccountService.whitelistResponse { }

        public static Result<Data> Post(Auth auth, long advertiserId)
        {
            if (!AdvertiserCall.TryHeader(auth, out AuthHeader h)) return AdvertiserCall.AuthFail<Data>();
            return AdvertiserCall.As<Data, AccountService.whitelistResponse>(new AccountService().whiteList(h, advertiserId));
        }
    }
}
