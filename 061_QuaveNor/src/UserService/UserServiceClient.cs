/*
 * Wraps the user-service endpoints as typed calls: each method picks an SDKAPI endpoint constant,
 * passes its request object to the inherited Send or Send<T>, and returns that Result, with
 * status, head and body as filled in by Send. Calls split by token: logon, guest logon,
 * registration, the availability checks, password change by mobile, ApplyAccountAction and SendSms
 * pass EAMToken.AccessToken, while all the others pass EAMToken.LogonAccessToken. Shared state
 * changes in two places: a successful Logon or LogonGuest stores the returned AToken in
 * SessionHelpers.TokenCache, and a successful Logout refreshes the logon user cache there. The
 * four notice methods wrap their payload as a JSON string inside a SendNoticeReq before sending.
 */
using System.Collections.Generic;
using QuaveNor.Ellanix;
using QuaveNor.Ellanix.User;
using static QuaveNor.Ellanix.Account;
using Prilarix.Common;

//适配用户类
namespace UserService
{
    internal partial class UserServiceClient : ApiClients.ApiClientBase
    {

        /// <summary>
        /// Sends the logon request with the pre-logon AccessToken; only when status is 0 is
        /// body.AToken written to the app token cache, and a non-zero status returns the result
        /// untouched with the cache unchanged.
        /// </summary>
        internal QuaveNor.Ellanix.Result<UserServiceClient.MUserCacheResponse> Logon(UserServiceClient.LogonRequest rt)
        {
            LogonRequest req1 = rt;
            var result = this.Send<UserServiceClient.MUserCacheResponse>(QuaveNor.Ellanix.SDKAPI.Logon, req1, EAMToken.AccessToken);

            //登录成功后 save atoken cache
            if (result.status == 0)
            {
                // The cache update runs before the result is returned, so the caller gets the
                // result only after the new AToken is stored.
                SessionHelpers.TokenCache.Update_AppATokenCache(result.body.AToken);
            }

            return result;
        }

        /// <summary>
        /// Same flow as Logon against the guest logon endpoint: status 0 caches body.AToken, any
        /// other status leaves the cache as it was.
        /// </summary>
        internal QuaveNor.Ellanix.Result<UserServiceClient.MUserCacheResponse> LogonGuest(UserServiceClient.LogonGuestRequest rt)
        {
            var result = this.Send<UserServiceClient.MUserCacheResponse>(QuaveNor.Ellanix.SDKAPI.LogonGuest, rt, EAMToken.AccessToken);

            //登录成功后 save atoken cache
            if (result.status == 0)
            {
                SessionHelpers.TokenCache.Update_AppATokenCache(result.body.AToken);
            }

            return result;
        }

        /// <summary>
        /// Returns the untyped Result, so the caller reads the outcome from status and head rather
        /// than from a typed body; RegisterGuest below instead returns a typed guest-registration
        /// body.
        /// </summary>
        internal QuaveNor.Ellanix.Result Register(UserServiceClient.RegisterRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.Register, rt, EAMToken.AccessToken);
        }

        internal QuaveNor.Ellanix.Result<UserServiceClient.ResRegisterGuestResponse> RegisterGuest(UserServiceClient.RegisterGuestRequest rt)
        {
            return this.Send<UserServiceClient.ResRegisterGuestResponse>(QuaveNor.Ellanix.SDKAPI.RegisterGuest, rt, EAMToken.AccessToken);
        }

        /// <summary>
        /// Needs LogonAccessToken, unlike Register and RegisterGuest above.
        /// </summary>
        internal QuaveNor.Ellanix.Result AddChildUser(UserServiceClient.UserAddChildRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.UserAddChild, rt, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Posts no request body to the ReLogon endpoint and returns the user cache data; unlike
        /// Logon it does not touch the token cache.
        /// </summary>
        internal QuaveNor.Ellanix.Result<UserServiceClient.MUserCacheResponse> GetUserCache()
        {
            return this.Send<UserServiceClient.MUserCacheResponse>(QuaveNor.Ellanix.SDKAPI.ReLogon, null, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result SetUser(UserServiceClient.SetUserRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.SetUser, rt, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result<UserServiceClient.InfoResponse> GetInfo()
        {
            return this.Send<UserServiceClient.InfoResponse>(QuaveNor.Ellanix.SDKAPI.Info, null, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Posts to the ModifyPwdInGuestMode endpoint using the pre-logon AccessToken.
        /// </summary>
        internal QuaveNor.Ellanix.Result ApplyAccountAction(UserServiceClient.AccountActionRequest tt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.ModifyPwdInGuestMode, tt, EAMToken.AccessToken);
        }

        /// <summary>
        /// Deserializes the body as a list of ResPersResponse.
        /// </summary>
        internal QuaveNor.Ellanix.Result<List<ResPersResponse>> GetPersList(UserServiceClient.GetPersRequest rt)
        {
            return this.Send<List<ResPersResponse>>(QuaveNor.Ellanix.SDKAPI.GetPers, rt, EAMToken.LogonAccessToken);
        }
        //泛型
        internal QuaveNor.Ellanix.Result<List<T>> GetPersList<T>(UserServiceClient.GetPersRequest rt)
        {
            return this.Send<List<T>>(QuaveNor.Ellanix.SDKAPI.GetPers, rt, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Builds a fixed request for EProduct.ePoste and keeps only the first returned element;
        /// head and status are copied across so a failed call still reports its failure. Example: a
        /// list of three entries gives body = entry 0, while a null or empty list gives body = null
        /// with the original status.
        /// </summary>
        internal QuaveNor.Ellanix.Result<QuaveNor.Ellanix.User.ResPersResponse> GetFirstPers()
        {
            string script = QuaveNor.Ellanix.SDKAPI.GetPers;
            var req = new UserServiceClient.GetPersRequest { Proids = new Prilarix.Common.EProduct[] { Prilarix.Common.EProduct.ePoste } };
            var spers = this.Send<List<QuaveNor.Ellanix.User.ResPersResponse>>(script, req, EAMToken.LogonAccessToken);

            QuaveNor.Ellanix.User.ResPersResponse poste = null;
            // Guards both a null body and an empty list before indexing, so element 0 is read only
            // when it exists.
            if (spers.body != null && spers.body.Count > 0)
            {
                poste = spers.body[0];
            }

            QuaveNor.Ellanix.Result<QuaveNor.Ellanix.User.ResPersResponse> ret = new QuaveNor.Ellanix.Result<QuaveNor.Ellanix.User.ResPersResponse>
            {
                head = spers.head,
                status = spers.status,
                body = poste
            };

            return ret;
        }

        internal QuaveNor.Ellanix.Result<List<UserServiceClient.PerItemResponse>> GetPerItems()
        {
            return this.Send<List<UserServiceClient.PerItemResponse>>(QuaveNor.Ellanix.SDKAPI.PerItem, null, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Availability check for a mobile number, sent with the pre-logon token; the answer comes
        /// back in the untyped Result.
        /// </summary>
        internal QuaveNor.Ellanix.Result CheckMobileAvailable(UserServiceClient.IsMobileRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.IsUser_Mobile, rt, EAMToken.AccessToken);
        }

        /// <summary>
        /// Same pattern as CheckMobileAvailable for an email address.
        /// </summary>
        internal QuaveNor.Ellanix.Result CheckEmailAvailable(UserServiceClient.IsEmailRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.IsUser_Email, rt, EAMToken.AccessToken);
        }

        internal QuaveNor.Ellanix.Result ChangePasswordByMobile(UserServiceClient.EditPwdByMobileRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.EditPwdByMobile, rt, EAMToken.AccessToken);
        }

        internal QuaveNor.Ellanix.Result BindMobile(UserServiceClient.BindMobileRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.BindMobile, rt, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Posts to the UnBindMobile endpoint with no request body; only on status 0 is the logon
        /// user cache refreshed, and a failed call leaves it as it was.
        /// </summary>
        internal QuaveNor.Ellanix.Result Logout()
        {
            var ret = this.Send(QuaveNor.Ellanix.SDKAPI.UnBindMobile, null, EAMToken.LogonAccessToken);

            //性能优化-解绑手机 更新缓存数据
            if (ret.status == 0)
            {
                //解绑 清理缓存
                SessionHelpers.TokenCache.Update_LogonUserCache();
            }

            return ret;
        }

        internal QuaveNor.Ellanix.Result EditUser(UserServiceClient.EditRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.Edit, rt, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result EditUserName(UserServiceClient.EditUNameRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.EditUName, rt, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result ChangePasswordByOld(UserServiceClient.EditPwdByOldRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.EditPwdByOld, rt, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result ChangePassword(UserServiceClient.EditPwdRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.EditPwd, rt, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// AddAccount and AddAccountRecord take the same AccAddRequest but post to different
        /// endpoints, AccUserIn here and AccUserOut below.
        /// </summary>
        internal QuaveNor.Ellanix.Result AddAccount(QuaveNor.Ellanix.User.AccAddRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.AccUserIn, rt, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Batch form with its own request type, returning a typed summary body rather than the
        /// untyped Result.
        /// </summary>
        internal QuaveNor.Ellanix.Result<UserServiceClient.ResAccAddsResponse> AddAccounts(UserServiceClient.AccAddsRequest rt)
        {
            return this.Send<UserServiceClient.ResAccAddsResponse>(QuaveNor.Ellanix.SDKAPI.AccUserIns, rt, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result AddAccountRecord(QuaveNor.Ellanix.User.AccAddRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.AccUserOut, rt, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result DeleteAccount(QuaveNor.Ellanix.User.AccDeleteRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.AccUserDelete, rt, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result AddAccountNote(UserServiceClient.AccNoteRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.AccNote, rt, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result EditAccountNotes(UserServiceClient.AccNotesEditorRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.AccNotesEditor, rt, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result AddAccountCompany(UserServiceClient.AccCompanyRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.AccCompany, rt, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result EditAccountCompanies(UserServiceClient.AccCompanysEditorRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.AccCompanysEditor, rt, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result<List<QuaveNor.Ellanix.User.ResAccListResponse>> GetAccountList(UserServiceClient.AccListRequest rt)
        {
            return this.Send<List<QuaveNor.Ellanix.User.ResAccListResponse>>(QuaveNor.Ellanix.SDKAPI.AccList, rt, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Body is a dictionary keyed by EPlatform with an integer count per platform.
        /// </summary>
        internal QuaveNor.Ellanix.Result<Dictionary<EPlatform, int>> GetAccountCountByPlatform(UserServiceClient.AccPlatNumRequest rt)
        {
            return this.Send<Dictionary<EPlatform, int>>(QuaveNor.Ellanix.SDKAPI.AccPlatNums, rt, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result<List<AccSimpleInfo>> GetAccountSimpleList(UserServiceClient.AccSimpleListRequest rt)
        {
            return this.Send<List<AccSimpleInfo>>(QuaveNor.Ellanix.SDKAPI.AccSimpleList, rt, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Returns the agent info for the given request; ChangePlatAgentPassword below uses the
        /// same logon token.
        /// </summary>
        internal QuaveNor.Ellanix.Result<UserServiceClient.PlatAgentInfoResponse> GetPlatAgentInfo(UserServiceClient.PlatAgentInfoRequest rt)
        {
            return this.Send<UserServiceClient.PlatAgentInfoResponse>(QuaveNor.Ellanix.SDKAPI.PlatAgentInfo, rt, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result ChangePlatAgentPassword(UserServiceClient.PlatAgentEditPwdRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.PlatAgentEditPwd, rt, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result TransferFunds(UserServiceClient.TransferRequest rt)
        {
            return this.Send(QuaveNor.Ellanix.SDKAPI.Transfer, rt, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Sent with the pre-logon AccessToken, so it can run before logon, and returns a typed SMS
        /// response.
        /// </summary>
        internal QuaveNor.Ellanix.Result<UserServiceClient.SendSmsResponse> SendSms(UserServiceClient.SendSmsRequest rt)
        {
            return this.Send<UserServiceClient.SendSmsResponse>(QuaveNor.Ellanix.SDKAPI.SendSms, rt, EAMToken.AccessToken);
        }

        /// <summary>
        /// The notice methods all post a SendNoticeReq to the single SendNotice endpoint; mtp
        /// selects the notice type and ct carries the payload serialized by MyJson, so only those
        /// two differ between them.
        /// </summary>
        internal QuaveNor.Ellanix.Result<object> SendWeixinWarnNotice(QuaveNor.Ellanix.User.WeixinWarnNotice rt)
        {
            UserServiceClient.SendNoticeReq noticeReq = new UserServiceClient.SendNoticeReq
            {
                mtp = UserServiceClient.NoticeType.MSG_IPOP_WEIXIN_WARN,
                ct = MyJson.SerializeObject(rt)

            };
            return this.Send<object>(QuaveNor.Ellanix.SDKAPI.SendNotice, noticeReq, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result<object> SendWeixinReportNotice(UserServiceClient.Weixin_ReportNoticeRequest rt)
        {
            UserServiceClient.SendNoticeReq noticeReq = new UserServiceClient.SendNoticeReq
            {
                mtp = UserServiceClient.NoticeType.MSG_IPOP_WEIXIN_REPORT,
                ct = MyJson.SerializeObject(rt)

            };
            return this.Send<object>(QuaveNor.Ellanix.SDKAPI.SendNotice, noticeReq, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result<object> SendWeixinPrizeNotice(UserServiceClient.Weixin_PrizeNoticeRequest rt)
        {
            UserServiceClient.SendNoticeReq noticeReq = new UserServiceClient.SendNoticeReq
            {
                mtp = UserServiceClient.NoticeType.MSG_IPOP_WEIXIN_PRIZE,
                ct = MyJson.SerializeObject(rt)

            };
            return this.Send<object>(QuaveNor.Ellanix.SDKAPI.SendNotice, noticeReq, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Uses the MSG_IPOP_WARN_REPORT_GAME_RECHARGE notice type for a general NoticeRequest
        /// payload.
        /// </summary>
        internal QuaveNor.Ellanix.Result<object> SendNotice(UserServiceClient.NoticeRequest rt)
        {
            UserServiceClient.SendNoticeReq noticeReq = new UserServiceClient.SendNoticeReq
            {
                mtp = UserServiceClient.NoticeType.MSG_IPOP_WARN_REPORT_GAME_RECHARGE,
                ct = MyJson.SerializeObject(rt)
            };
            return this.Send<object>(QuaveNor.Ellanix.SDKAPI.SendNotice, noticeReq, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Posts to the MailServerTest endpoint, passing the LogonAccessToken value both as the
        /// request body and as the token argument; the body comes back untyped.
        /// </summary>
        internal QuaveNor.Ellanix.Result<object> GetTokenInfo()
        {
            return this.Send<object>(QuaveNor.Ellanix.SDKAPI.MailServerTest, EAMToken.LogonAccessToken, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Sends one item to Push_Message; ProcessItems below sends a whole list in one call to
        /// Push_MessageAll.
        /// </summary>
        internal QuaveNor.Ellanix.Result<object> ProcessItem(UserServiceClient.ItemRequest rt)
        {
            return this.Send<object>(QuaveNor.Ellanix.SDKAPI.Push_Message, rt, EAMToken.LogonAccessToken);
        }

        internal QuaveNor.Ellanix.Result<object> ProcessItems(List<UserServiceClient.ItemRequest> rt)
        {
            return this.Send<object>(QuaveNor.Ellanix.SDKAPI.Push_MessageAll, rt, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Posts no request body to the GetLobbyQRCode endpoint and deserializes the reply as
        /// PendingRecordsResponse.
        /// </summary>
        internal QuaveNor.Ellanix.Result<UserServiceClient.PendingRecordsResponse> GetPendingRecords()
        {
            return this.Send<UserServiceClient.PendingRecordsResponse>(QuaveNor.Ellanix.SDKAPI.GetLobbyQRCode, null, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Posts the query to the InsertProxyMessage endpoint; the reply body is left untyped as
        /// object.
        /// </summary>
        internal QuaveNor.Ellanix.Result<object> QueryRecords(UserServiceClient.RecordQueryRequest rt)
        {
            return this.Send<object>(QuaveNor.Ellanix.SDKAPI.InsertProxyMessage, rt, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Posts to GetHistoryReport and wraps the warn records in iSearchData.
        /// </summary>
        internal QuaveNor.Ellanix.Result<iSearchData<MUserWarn_RecordResponse>> SearchWarnRecords(UserServiceClient.WarnRecordSearchRequest rt)
        {
            return this.Send<iSearchData<MUserWarn_RecordResponse>>(QuaveNor.Ellanix.SDKAPI.GetHistoryReport, rt, EAMToken.LogonAccessToken);
        }

        /// <summary>
        /// Sends the whole submission list in one call to the LobbySetIconNum endpoint, with an
        /// untyped reply body.
        /// </summary>
        internal QuaveNor.Ellanix.Result<object> SubmitItems(List<ItemSubmission> rt)
        {
            return this.Send<object>(QuaveNor.Ellanix.SDKAPI.LobbySetIconNum, rt, EAMToken.LogonAccessToken);
        }
    }
}
