/*
 * Holds the token response that RequestAccessToken deserializes from the service's JSON body with
 * MyJson. It carries an error code, an account id and name, the access token, a list of integer
 * scopes, a token type and an expiry time. It has no logic; each property reads and writes its own
 * private field.
 */
using Prilarix.Common;
using Prilarix.Data;
using System;
using System.Collections.Generic;

namespace Prilarix.Login.Lanmenia
{
    /// <summary>
    /// Anything the JSON does not set keeps its C# default: 0 for error and token_type, null for
    /// aid, aname, AccessToken and scope, and DateTime.MinValue for ExpiresAt. Callers should check
    /// these before relying on the response.
    /// </summary>
    public class MHuiChuanTokenOauthRsp
    {
        private int errorCode;
        private string accountId;
        private string accountName;
        private string accessToken;
        /// <summary>
        /// scope can be null rather than an empty list when the response leaves it out, so check
        /// for null before iterating.
        /// </summary>
        private List<int> scopeList;
        private int tokenType;
        /// <summary>
        /// Nothing in this class compares ExpiresAt with the current time; any expiry check belongs
        /// to the code that uses the token.
        /// </summary>
        private DateTime expiresAt;
        /// <summary>
        /// error is numeric here, while ConfirmAuthorizationResponse carries its error as a string.
        /// </summary>
        public int error
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return errorCode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                errorCode = value;
            }
        }

        public string aid
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return accountId;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                accountId = value;
            }
        }

        public string aname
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

        public string AccessToken
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return accessToken;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                accessToken = value;
            }
        }

        public List<int> scope
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return scopeList;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                scopeList = value;
            }
        }

        public int token_type
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return tokenType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                tokenType = value;
            }
        }

        public DateTime ExpiresAt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return expiresAt;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                expiresAt = value;
            }
        }
    }
}
