/*
 * Sends requests through the inherited helpers NsprtmR6m8 and WUcrvDZWV2. QuerySoftwareInfo copies
 * comkey and oskey from a successful reply into static fields of uAgE7kXYs14XxcS8Gn9, and
 * SendSoftEvent reads those fields to key each event, so events only carry fresh keys after a
 * successful query.
 */
using System.Runtime.CompilerServices;
using j2t7m43cTDWuqdpUTSZ;
using static QuaveNor.Track;
using QuaveNor.Ellanix;
using J87s5bXFZOMAYKEgKoT;

namespace oJTgs8XLUPNvYUKP11y
{
    internal class TrackApi : MNUJf7X1odPfJ3VdTr7.FT2xLeXwUMsOLIfRAta
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result RequestWithLogonToken()
        {
            return NsprtmR6m8(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(181582), null, EAMToken.LogonAccessToken, 0, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal QuaveNor.Ellanix.Result<SoftwareInfo> QuerySoftwareInfo(QuaveNor.Track.Software query)
        {
            var body = WUcrvDZWV2<QuaveNor.Track.SoftwareInfo>(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(181622), query, EAMToken.AesTracking, 0, true);
            // A failed query leaves the earlier keys in place and still returns the failed result.
            if (body.status == ResutStatus.Success)
            {
                uAgE7kXYs14XxcS8Gn9.w0kreacEgs = body.body.comkey;
                uAgE7kXYs14XxcS8Gn9.Bn7raAcmN8 = body.body.oskey;
            }
            return body;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SendSoftEvent(QuaveNor.Track.SoftEvent evaluation)
        {
            evaluation.SetKey(uAgE7kXYs14XxcS8Gn9.w0kreacEgs, uAgE7kXYs14XxcS8Gn9.Bn7raAcmN8);
            // The send's return value is discarded, so the caller sees no failure.
            NsprtmR6m8(Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(181660), evaluation, EAMToken.AesTracking, 0, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TrackApi()
        {
        }
    }
}
