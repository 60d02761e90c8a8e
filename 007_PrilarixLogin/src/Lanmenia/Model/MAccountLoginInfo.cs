/*
 * Holds the details of one login attempt: a platform number, name, password, token, captcha key
 * and answer, a cancel flag, a role, and whether the account may be switched. It is a plain data
 * holder with no validation. Each property reads and writes its own field, and the constructor
 * only sets CanChangeAccount.
 */
using Prilarix.Data;

namespace Prilarix.Login.Lanmenia.Model
{
    /// <summary>
    /// 保存登录的账户信息
    /// </summary>
    public class MAccountLoginInfo
    {
        /// <summary>
        /// Stored as a plain int, so any number is accepted; nothing here checks it against a set
        /// of platforms.
        /// </summary>
        private int platform;
        private string accountName;
        private string accountPassword;
        private string token;
        private bool canChangeAccount;
        private string imageCodeKeyValue;
        private string imageCodeValue;
        /// <summary>
        /// Starts false, and nothing in this class sets it, so cancelling is up to whoever holds
        /// the instance.
        /// </summary>
        private bool isCancelled;
        /// <summary>
        /// Starts as the zero value of EAccRole until a caller assigns a role.
        /// </summary>
        private EAccRole accRole;
        public int EPlatform
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return platform;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                platform = value;
            }
        }

        /// <summary>
        /// 账户名
        /// </summary>
        public string AccountName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return accountName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                accountName = value;
            }
        }

        /// <summary>
        /// 账户密码
        /// </summary>
        public string AccountPassword
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return accountPassword;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                accountPassword = value;
            }
        }

        /// <summary>
        /// 登录token
        /// </summary>
        public string Token
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return token;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                token = value;
            }
        }

        public bool CanChangeAccount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return canChangeAccount;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                canChangeAccount = value;
            }
        }

        /// <summary>
        /// 验证码的key
        /// </summary>
        public string imageCodeKey
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return imageCodeKeyValue;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                imageCodeKeyValue = value;
            }
        }

        /// <summary>
        /// 验证码
        /// </summary>
        public string imageCode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return imageCodeValue;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                imageCodeValue = value;
            }
        }

        /// <summary>
        /// 是否取消登录
        /// </summary>
        public bool isCancle
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return isCancelled;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                isCancelled = value;
            }
        }

        /// <summary>
        /// 角色
        /// </summary>
        public EAccRole AccRole
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return accRole;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                accRole = value;
            }
        }

        /// <summary>
        /// CanChangeAccount is the only field given a non-default starting value, true. Every other
        /// field starts at 0, false, null or the enum's zero value until set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MAccountLoginInfo()
        {
            canChangeAccount = true;
        }
    }
}
