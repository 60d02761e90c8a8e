/*
 * Wraps a remote user and account service: each method takes an endpoint string from
 * SdkStrings.StringTable, hands the request object to the base class's Request (when a typed body
 * comes back) or Send (when only a status comes back), and names a fixed token kind to attach.
 * Logon and LogonGuest write the returned token into the shared SdkSession.LogonState when the
 * call succeeds. Logout clears that state when it succeeds. Apart from the notice and GetBishPer
 * wrappers, no method changes its input or output.
 */
using Prilarix.Common;
using QuaveNor;
using static QuaveNor.Account;
using static QuaveNor.User;
using QuaveNor.Ellanix;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using EPlatform = Prilarix.Common.EPlatform;

namespace SdkInternal
{
    internal partial class UserService : SdkNet.ServiceBase
    {
        /// <summary>
        /// Signs a user on and records the session token. The returned MUserCacheResponse goes back
        /// to the caller unchanged, whether the call succeeded or failed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<UserService.MUserCacheResponse> Logon(
          UserService.LogonRequest Logon)
        {
            UserService.LogonRequest obj = Logon;
            Result<UserService.MUserCacheResponse> result = this.Request<UserService.MUserCacheResponse>(SdkStrings.StringTable.Get(178658), (object)obj, EAMToken.AccessToken, 0, true);
            // The token is stored only when the status is Ok. A failed logon leaves any earlier
            // token in LogonState as it was, so a maintainer must not assume the state was reset.
            if (result.status == Result<UserService.MUserCacheResponse>.EStatus.Ok)
                SdkSession.LogonState.AccessToken = result.body.AToken;
            return result;
        }

        /// <summary>
        /// Works the same way as Logon but with a different endpoint and request type. It also
        /// stores AToken in the shared LogonState on success, so a guest logon replaces a user's
        /// token.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<UserService.MUserCacheResponse> LogonGuest(
          UserService.LogonGuestRequest LogonGuest)
        {
            Result<UserService.MUserCacheResponse> result = this.Request<UserService.MUserCacheResponse>(SdkStrings.StringTable.Get(178696), (object)LogonGuest, EAMToken.AccessToken, 0, true);
            if (result.status == Result<UserService.MUserCacheResponse>.EStatus.Ok)
                SdkSession.LogonState.AccessToken = result.body.AToken;
            return result;
        }

        /// <summary>
        /// Sends the registration through Send, so the caller gets only head and status, with no
        /// body to read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result Register(UserService.RegisterRequest UserReg) => this.Send(SdkStrings.StringTable.Get(178744), (object)UserReg, EAMToken.AccessToken, 0, true);

        /// <summary>
        /// Returns a response body, but unlike LogonGuest it writes nothing to LogonState. A caller
        /// that needs a session afterwards has to log on separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<UserService.ResRegisterGuestResponse> RegisterGuest(
          UserService.RegisterGuestRequest request)
        {
            return this.Request<UserService.ResRegisterGuestResponse>(SdkStrings.StringTable.Get(178788), (object)request, EAMToken.AccessToken, 0, true);
        }

        /// <summary>
        /// Uses LogonAccessToken rather than AccessToken, unlike Register and the other sign-up
        /// calls above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result AddChild(UserService.UserAddChildRequest request) => this.Send(SdkStrings.StringTable.Get(178842), (object)request, EAMToken.LogonAccessToken, 0, true);

        /// <summary>
        /// Has the same response type as Logon but sends a null body and does not touch LogonState.
        /// Calling it never changes the stored token.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<UserService.MUserCacheResponse> GetUserCache() => this.Request<UserService.MUserCacheResponse>(SdkStrings.StringTable.Get(178894), null, EAMToken.LogonAccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SetUser(UserService.SetUserRequest request) => this.Send(SdkStrings.StringTable.Get(178936), (object)request, EAMToken.LogonAccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<UserService.InfoResponse> GetInfo() => this.Request<UserService.InfoResponse>(SdkStrings.StringTable.Get(178978), null, EAMToken.LogonAccessToken, 0, true);

        /// <summary>
        /// This call, IsMobile, IsEmail, EditPwdByMobile and SendSms pass AccessToken, the same
        /// token kind as Logon, rather than LogonAccessToken.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result CheckUser(UserService.CheckUserRequest request) => this.Send(SdkStrings.StringTable.Get(179014), (object)request, EAMToken.AccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<ResPersResponse>> GetPers(
          UserService.GetPersRequest request)
        {
            return this.Request<List<ResPersResponse>>(SdkStrings.StringTable.Get(179052), (object)request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Uses the same endpoint id as the non-generic GetPers, but asks Request for
        /// List&lt;ConvertType&gt;. The caller chooses the element type the body is read into.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<ConvertType>> GetPers<ConvertType>(
          UserService.GetPersRequest request)
        {
            return this.Request<List<ConvertType>>(SdkStrings.StringTable.Get(179052), (object)request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Fetches the per-product list filtered to the Bish product and returns only its first
        /// entry, keeping the original head and status.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<ResPersResponse> GetBishPer()
        {
            UserService.GetPersRequest getPersRequest1 = new UserService.GetPersRequest();
            // A one-element Proids array limits the request to a single product. Without it, the
            // first entry of the list could belong to another product.
            getPersRequest1.Proids = new EProduct[1] { EProduct.Bish };
            UserService.GetPersRequest getPersRequest2 = getPersRequest1;
            Result<List<ResPersResponse>> result = this.Request<List<ResPersResponse>>(SdkStrings.StringTable.Get(179052), (object)getPersRequest2, EAMToken.LogonAccessToken, 0, true);
            ResPersResponse resPersResponse = (ResPersResponse)null;
            // A null or empty list gives a null body, while status may still be Ok, so callers
            // must check body too. Example: a body of [a, b] returns a, and b is dropped.
            if (result.body != null && result.body.Count > 0)
                resPersResponse = result.body[0];
            return new Result<ResPersResponse>()
            {
                head = result.head,
                status = result.status,
                body = resPersResponse
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<UserService.PerItemResponse>> GetPerItems() => this.Request<List<UserService.PerItemResponse>>(SdkStrings.StringTable.Get(179088), null, EAMToken.LogonAccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result IsMobile(UserService.IsMobileRequest request) => this.Send(SdkStrings.StringTable.Get(179130), (object)request, EAMToken.AccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result IsEmail(UserService.IsEmailRequest request) => this.Send(SdkStrings.StringTable.Get(179174), (object)request, EAMToken.AccessToken, 0, true);

        /// <summary>
        /// Password change by mobile passes AccessToken, while EditPwdByOld and EditPwd below pass
        /// LogonAccessToken.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result EditPwdByMobile(UserService.EditPwdByMobileRequest request) => this.Send(SdkStrings.StringTable.Get(179216), (object)request, EAMToken.AccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result BindMobile(UserService.BindMobileRequest request) => this.Send(SdkStrings.StringTable.Get(179264), (object)request, EAMToken.LogonAccessToken, 0, true);

        /// <summary>
        /// Ends the session on the server and then drops the locally held logon state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result Logout()
        {
            Result result = this.Send(SdkStrings.StringTable.Get(179312), null, EAMToken.LogonAccessToken, 0, true);
            // LogonState is cleared only on Ok. If logout fails, the local token stays in place,
            // and later LogonAccessToken calls would still have it.
            if (result.status == Result.EStatus.Ok)
                SdkSession.LogonState.Clear();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result Edit(UserService.EditRequest request) => this.Send(SdkStrings.StringTable.Get(179348), (object)request, EAMToken.LogonAccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result EditUName(UserService.EditUNameRequest request) => this.Send(SdkStrings.StringTable.Get(179384), (object)request, EAMToken.LogonAccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result EditPwdByOld(UserService.EditPwdByOldRequest request) => this.Send(SdkStrings.StringTable.Get(179430), (object)request, EAMToken.LogonAccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result EditPwd(UserService.EditPwdRequest request) => this.Send(SdkStrings.StringTable.Get(179482), (object)request, EAMToken.LogonAccessToken, 0, true);

        /// <summary>
        /// Takes the same QuaveNor.User.AccAddRequest type as AccUpdate. The two differ only in the
        /// endpoint id they send to.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result AccAdd(QuaveNor.User.AccAddRequest request) => this.Send(SdkStrings.StringTable.Get(179524), (object)request, EAMToken.LogonAccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<UserService.ResAccAddsResponse> AccAdds(
          UserService.AccAddsRequest request)
        {
            return this.Request<UserService.ResAccAddsResponse>(SdkStrings.StringTable.Get(179564), (object)request, EAMToken.LogonAccessToken, 0, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result AccUpdate(QuaveNor.User.AccAddRequest request) => this.Send(SdkStrings.StringTable.Get(179606), (object)request, EAMToken.LogonAccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result AccDelete(QuaveNor.User.AccDeleteRequest request) => this.Send(SdkStrings.StringTable.Get(179648), (object)request, EAMToken.LogonAccessToken, 0, true);

        /// <summary>
        /// AccNote and AccCompany each have an Editor counterpart with its own request type and
        /// endpoint. All four use Send and return no body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result AccNote(UserService.AccNoteRequest request) => this.Send(SdkStrings.StringTable.Get(179688), (object)request, EAMToken.LogonAccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result AccNotesEditor(UserService.AccNotesEditorRequest request) => this.Send(SdkStrings.StringTable.Get(179730), (object)request, EAMToken.LogonAccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result AccCompany(UserService.AccCompanyRequest request) => this.Send(SdkStrings.StringTable.Get(179774), (object)request, EAMToken.LogonAccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result AccCompanysEditor(UserService.AccCompanysEditorRequest request) => this.Send(SdkStrings.StringTable.Get(179814), (object)request, EAMToken.LogonAccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<ResAccListResponse>> AccList(
          UserService.AccListRequest request)
        {
            return this.Request<List<ResAccListResponse>>(SdkStrings.StringTable.Get(179856), (object)request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// The result is a map from Prilarix.Common.EPlatform to an integer. The EPlatform alias in
        /// the usings fixes which enum the keys are read as, since the QuaveNor namespaces are
        /// imported as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<Dictionary<EPlatform, int>> AccPlatNum(
          UserService.AccPlatNumRequest request)
        {
            return this.Request<Dictionary<EPlatform, int>>(SdkStrings.StringTable.Get(179898), (object)request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Returns account entries typed as QuaveNor.Account.AccSimpleInfo, a type from outside
        /// this service. AccList instead returns ResAccListResponse items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<QuaveNor.Account.AccSimpleInfo>> AccSimpleList(
          UserService.AccSimpleListRequest request)
        {
            return this.Request<List<QuaveNor.Account.AccSimpleInfo>>(SdkStrings.StringTable.Get(179946), (object)request, EAMToken.LogonAccessToken, 0, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<UserService.PlatAgentInfoResponse> PlatAgentInfo(
          UserService.PlatAgentInfoRequest request)
        {
            return this.Request<UserService.PlatAgentInfoResponse>(SdkStrings.StringTable.Get(180000), (object)request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Edits the password through the platform-agent endpoint with LogonAccessToken, separately
        /// from the user password methods above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result PlatAgentEditPwd(UserService.PlatAgentEditPwdRequest request) => this.Send(SdkStrings.StringTable.Get(180040), (object)request, EAMToken.LogonAccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result Transfer(UserService.TransferRequest request) => this.Send(SdkStrings.StringTable.Get(180080), (object)request, EAMToken.LogonAccessToken, 0, true);

        /// <summary>
        /// Unlike most calls here, this one uses AccessToken and returns a SendSmsResponse body, so
        /// the result can be read by the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<UserService.SendSmsResponse> SendSms(
          UserService.SendSmsRequest request)
        {
            return this.Request<UserService.SendSmsResponse>(SdkStrings.StringTable.Get(180124), (object)request, EAMToken.AccessToken, 0, true);
        }

        /// <summary>
        /// Wraps a warning notice in a SendNoticeReq envelope. The notice type goes in mtp and the
        /// JSON of the notice goes in ct.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<object> SendWarnNotice(
          QuaveNor.User.WeixinWarnNotice sendNoticeRequest)
        {
            UserService.SendNoticeReq sendNoticeReq = new UserService.SendNoticeReq();
            sendNoticeReq.mtp = UserService.NoticeType.WeixinWarn;
            // The payload is serialized to a string first, so the server receives the notice as
            // JSON text nested inside the envelope rather than as a nested object.
            sendNoticeReq.ct = MyJson.SerializeObject((object)sendNoticeRequest, "");
            UserService.SendNoticeReq request = sendNoticeReq;
            // All four notice methods post to the same endpoint id. Only the mtp value tells them
            // apart, so it must match the payload type serialized into ct.
            return this.Request<object>(SdkStrings.StringTable.Get(180166), (object)request, EAMToken.LogonAccessToken, 0, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<object> SendReportNotice(
          UserService.Weixin_ReportNoticeRequest sendNoticeRequest)
        {
            // The same envelope pattern as SendWarnNotice, with the WeixinReport type.
            UserService.SendNoticeReq sendNoticeReq = new UserService.SendNoticeReq();
            sendNoticeReq.mtp = UserService.NoticeType.WeixinReport;
            sendNoticeReq.ct = MyJson.SerializeObject((object)sendNoticeRequest, "");
            UserService.SendNoticeReq request = sendNoticeReq;
            return this.Request<object>(SdkStrings.StringTable.Get(180166), (object)request, EAMToken.LogonAccessToken, 0, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<object> SendPrizeNotice(
          UserService.Weixin_PrizeNoticeRequest sendNoticeRequest)
        {
            // The same envelope pattern, with the WeixinPrize type.
            UserService.SendNoticeReq sendNoticeReq = new UserService.SendNoticeReq();
            sendNoticeReq.mtp = UserService.NoticeType.WeixinPrize;
            sendNoticeReq.ct = MyJson.SerializeObject((object)sendNoticeRequest, "");
            UserService.SendNoticeReq request = sendNoticeReq;
            return this.Request<object>(SdkStrings.StringTable.Get(180166), (object)request, EAMToken.LogonAccessToken, 0, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<object> SendMessageNotice(UserService.MessageNoticeRequest sendNoticeRequest)
        {
            // The same envelope pattern, with the Message type, for a MessageNoticeRequest
            // payload.
            UserService.SendNoticeReq sendNoticeReq = new UserService.SendNoticeReq();
            sendNoticeReq.mtp = UserService.NoticeType.Message;
            sendNoticeReq.ct = MyJson.SerializeObject((object)sendNoticeRequest, "");
            UserService.SendNoticeReq request = sendNoticeReq;
            return this.Request<object>(SdkStrings.StringTable.Get(180166), (object)request, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Returns Result&lt;object&gt;, so callers judge the outcome by status rather than by a
        /// typed body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<object> CheckLogon() => this.Request<object>(SdkStrings.StringTable.Get(180214), (object)EAMToken.LogonAccessToken, EAMToken.LogonAccessToken, 0, true);

        /// <summary>
        /// Saves one WarnSettingRequest. SaveWarnSettings below sends a list of the same type to a
        /// different endpoint id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<object> SaveWarnSetting(UserService.WarnSettingRequest request) => this.Request<object>(SdkStrings.StringTable.Get(180258), (object)request, EAMToken.LogonAccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<object> SaveWarnSettings(
          List<UserService.WarnSettingRequest> Updates)
        {
            // The whole list is sent as the request body in one call, rather than calling
            // SaveWarnSetting once per item.
            return this.Request<object>(SdkStrings.StringTable.Get(180308), (object)Updates, EAMToken.LogonAccessToken, 0, true);
        }

        /// <summary>
        /// Reads the warning configuration with a null body. SetWarnConfig writes it back using the
        /// separate WarnConfigRequest type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<UserService.WarnConfigResponse> GetWarnConfig() => this.Request<UserService.WarnConfigResponse>(SdkStrings.StringTable.Get(180360), null, EAMToken.LogonAccessToken, 0, true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<object> SetWarnConfig(UserService.WarnConfigRequest request) => this.Request<object>(SdkStrings.StringTable.Get(180410), (object)request, EAMToken.LogonAccessToken, 0, true);

        /// <summary>
        /// Searches warning records and returns them wrapped in iSearchData of
        /// MUserWarn_RecordResponse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<iSearchData<UserService.MUserWarn_RecordResponse>> SearchWarnRecords(
          UserService.WarnRecordSearchRequest request)
        {
            return this.Request<iSearchData<UserService.MUserWarn_RecordResponse>>(SdkStrings.StringTable.Get(180460), (object)request, EAMToken.LogonAccessToken, 0, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<object> UpdateWarnRecords(
          List<UserService.WarnRecordUpdateRequest> Updates)
        {
            // Like SaveWarnSettings, this sends all the record updates in one list body, and the
            // result has only an untyped object body.
            return this.Request<object>(SdkStrings.StringTable.Get(180514), (object)Updates, EAMToken.LogonAccessToken, 0, true);
        }
    }
}
