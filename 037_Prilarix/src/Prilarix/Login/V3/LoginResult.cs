/*
 * Carries the outcome of a login: the status starts as None, and SetError sets the status, code
 * and description together.
 */
using System;

namespace Prilarix.Login.V3
{
    [Serializable]
    public class LoginResult
    {
        public LoginResult()
        {
            this.status = ELoginStatus.None;
        }

        public ELoginStatus status { get; set; }

        public long code { get; set; }

        public string Description { get; set; }

        public void SetError(ELoginStatus aStatus, long aCode, string aDes)
        {
            this.status = aStatus;
            this.code = aCode;
            this.Description = aDes;
        }

        /// <summary>
        /// A Sucessed status gives an empty string; any other status gives prefix, code, separator,
        /// then description.
        /// </summary>
        public string GetErroMsg()
        {
            if (this.status == ELoginStatus.Sucessed)
            {
                return string.Empty;
            }
            return Consts.TEXT_68 + this.code + Consts.TEXT_82 + this.Description;
        }
    }
}
