/*
 * Builds Baidu request headers: an auth header from a stored account token, and a failure response
 * header for exception paths.
 */
using Prilarix.Data;
using Prilarix.Common;

namespace QuaveNor.Baidu
{
    public partial class Base
    {
        internal static AuthHeader CreateAuthHeader(long accId)
        {
            int channelId = 0;
            QuaveNor.Ellanix.Model.MAccountTokenItem mAccToken = QuaveNor.Ellanix.User.GetAccountToken(channelId, accId);
            // With no token for the account there is no header, and callers receive null.
            if (mAccToken == null) return null;
            return new AuthHeader
            {
                Username = mAccToken.AccName,
                Password = mAccToken.LoginPwd
            };
        }

        internal static ResHeader CreateResHeaderException()
        {
            // The parameterless form uses code -1 with a fixed text.
            return CreateResHeaderException(-1, "发生异常");
        }


        internal static ResHeader CreateResHeaderException(int code, string str)
        {
            var resHeader = new ResHeader();
            // One failure entry carries the code and text; desc repeats the text and status is 0.
            resHeader.failures = new ResFailure[] {
				new ResFailure {
					code = code,
					fleave = str
				}
			};
            resHeader.status = 0;
            resHeader.desc = str;
            return resHeader;
        }
    }
}
