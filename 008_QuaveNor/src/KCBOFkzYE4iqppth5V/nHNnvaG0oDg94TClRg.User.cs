// Part of the stand-in for the maker's sign-in/user service client (see
// MNUJf7X1odPfJ3VdTr7/FT2xLeXwUMsOLIfRAta.cs): the user calls that QuaveNor.User (008 User.cs) makes
// on its service, under the names it calls them by, and the requests it builds for them. Written from
// those calls; where SdkInternal/UserService.cs shows the same call under a readable name, its key and
// token are used. The service is not rebuilt: every call goes through the stand-in base, which sends
// nothing and answers as a failed call.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaveNor.Ellanix;
using static QuaveNor.Api.UserService;
using static QuaveNor.User;
using EProduct = QuaveNor.EProduct; // the product enum QuaveNor.User passes in

namespace KCBOFkzYE4iqppth5V
{
    internal partial class nHNnvaG0oDg94TClRg : MNUJf7X1odPfJ3VdTr7.FT2xLeXwUMsOLIfRAta
    {
        // RegisterGuest
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<ResRegisterGuestResponse> ByDmCmmb4v(RegisterGuestRequest request)
        {
            return this.WUcrvDZWV2<ResRegisterGuestResponse>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(178788), request, EAMToken.AccessToken, 0, true);
        }

        // BindMobile
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result PL2myE8d5Q(BindMobileRequest request)
        {
            return this.NsprtmR6m8(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(179264), request, EAMToken.LogonAccessToken, 0, true);
        }

        // IsMobile
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SlKmdfRmnI(IsMobileRequest request)
        {
            return this.NsprtmR6m8(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(179130), request, EAMToken.AccessToken, 0, true);
        }

        // SendSms
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<SendSmsResponse> LltmorfyxO(SendSmsRequest request)
        {
            return this.WUcrvDZWV2<SendSmsResponse>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(180124), request, EAMToken.AccessToken, 0, true);
        }

        // LogonGuest
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<MUserCacheResponse> RvhmuHCkXs(LogonGuestRequest request)
        {
            return this.WUcrvDZWV2<MUserCacheResponse>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(178696), request, EAMToken.AccessToken, 0, true);
        }

        // Logon
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<MUserCacheResponse> s03mgmSApR(LogonRequest request)
        {
            return this.WUcrvDZWV2<MUserCacheResponse>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(178658), request, EAMToken.AccessToken, 0, true);
        }

        // GetPerItems
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<PerItemResponse>> RommOp4cQE()
        {
            return this.WUcrvDZWV2<List<PerItemResponse>>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(179088), null, EAMToken.LogonAccessToken, 0, true);
        }

        // GetUserCache
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<MUserCacheResponse> lmVmSthXKI()
        {
            return this.WUcrvDZWV2<MUserCacheResponse>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(178894), null, EAMToken.LogonAccessToken, 0, true);
        }

        // SetUser
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result WDDm6bGRaJ(SetUserRequest request)
        {
            return this.NsprtmR6m8(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(178936), request, EAMToken.LogonAccessToken, 0, true);
        }

        // Register
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result SnCm7VRSo0(RegisterRequest request)
        {
            return this.NsprtmR6m8(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(178744), request, EAMToken.AccessToken, 0, true);
        }

        // EditPwd
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result h08mRKhMvl(EditPwdRequest request)
        {
            return this.NsprtmR6m8(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(179482), request, EAMToken.LogonAccessToken, 0, true);
        }

        // EditPwdByMobile
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result VhKmLYUe2G(EditPwdByMobileRequest request)
        {
            return this.NsprtmR6m8(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(179216), request, EAMToken.AccessToken, 0, true);
        }

        // AddChild
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result Gqlm3Ajx1t(UserAddChildRequest request)
        {
            return this.NsprtmR6m8(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(178842), request, EAMToken.LogonAccessToken, 0, true);
        }

        // GetPers<T>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<T>> X3kmrpTcKj<T>(GetPersRequest request)
        {
            return this.WUcrvDZWV2<List<T>>(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(179052), request, EAMToken.LogonAccessToken, 0, true);
        }

        // SendWarnNotice
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result nTqmWCK3Cj(WeixinWarnNotice request)
        {
            return this.NsprtmR6m8(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(180166), request, EAMToken.LogonAccessToken, 0, true);
        }

        // RecordUsing, IsBindWeixin and Trial: no readable twin shows their keys, so they name none.
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result ntSrBDFjtw(RecordUsingRequest request)
        {
            return this.NsprtmR6m8(string.Empty, request, EAMToken.LogonAccessToken, 0, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result OnFmEKgUNL()
        {
            return this.NsprtmR6m8(string.Empty, null, EAMToken.LogonAccessToken, 0, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result i4cmxYSRcf(gnZwVL3dh8XVtfOJbv6 request)
        {
            return this.NsprtmR6m8(string.Empty, request, EAMToken.AccessToken, 0, true);
        }

        public partial class RegisterRequest
        {
            private string dgw;

            private int dgx;

            public bool IsM { get; set; }

            public string Mob { get; set; }

            public string Pwd { get; set; }
        }

        [Serializable]
        public class BindMobileRequest
        {
            public string Code { get; set; }

            public string Mob { get; set; }

            public string Pwd { get; set; }

            public bool IsM { get; set; }
        }

        [Serializable]
        public class EditPwdRequest
        {
            public string Pwd { get; set; }

            public int SProId { get; set; }
        }

        [Serializable]
        public class EditPwdByMobileRequest
        {
            public string Code { get; set; }

            public string Mobile { get; set; }

            public string Pwd { get; set; }

            public EProduct SProId { get; set; }
        }

        [Serializable]
        public class UserAddChildRequest
        {
            public string AgName { get; set; }

            public string Code { get; set; }

            public int SProid { get; set; }
        }

        [Serializable]
        public class GetPersRequest
        {
            public EProduct[] Proids { get; set; }
        }

        [Serializable]
        public class PerItemResponse
        {
            public EProduct Proid { get; set; }

            public string ObjName { get; set; }
        }

        [Serializable]
        public class RecordUsingRequest
        {
            public long Accid { get; set; }

            public int Plat { get; set; }

            public EProduct Proid { get; set; }
        }

        /// <summary>
        /// The trial request (061's MUserTrialRequest has the same fields): User.Trial fills it
        /// through these setters, in this order.
        /// </summary>
        [Serializable]
        public class gnZwVL3dh8XVtfOJbv6
        {
            public string Name { get; set; }

            public string Tel { get; set; }

            public EProduct ProductId { get; set; }

            public long UserId { get; set; }

            public EProduct SourceProductId { get; set; }

            internal void c4I5VoruxtN(string a) { Name = a; }

            internal void C1d5VzjgYBA(EProduct a) { ProductId = a; }

            internal void ndL5knWg5Ub(EProduct a) { SourceProductId = a; }

            internal void jsG5VawrtcG(string a) { Tel = a; }

            internal void ghG5kHZl1Rt(long a) { UserId = a; }
        }
    }
}
