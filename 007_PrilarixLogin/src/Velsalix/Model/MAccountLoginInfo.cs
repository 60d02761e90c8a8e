/*
 * Holds the credentials and options passed into the login control. It defaults to an editable
 * account name, and its captcha text is readable only inside the assembly.
 */
namespace Prilarix.Login.Velsalix.Model
{
    public class MAccountLoginInfo
    {
        /// <summary>
        /// Set from the captcha box on each login click. It stays null until then.
        /// </summary>
        private string _verificationCode;

        public MAccountLoginInfo()
        {
            CanChangeAccount = true;
        }

        public EAccRole AccRole { get; set; }

        public string AccountName { get; set; }

        public string AccountPassword { get; set; }

        public bool CanChangeAccount { get; set; }

        internal string GetVerificationCode()
        {
            return _verificationCode;
        }

        internal void SetVerificationCode(string value)
        {
            _verificationCode = value;
        }

        public bool IsReLogin { get; set; }
    }
}
