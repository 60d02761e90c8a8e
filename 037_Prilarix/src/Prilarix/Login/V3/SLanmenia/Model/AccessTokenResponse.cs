/*
 * Holds the parts of an access-token reply: a success flag, error text, a list of integer scopes,
 * the access and refresh tokens, an integer token type and a long expiry value. Each public
 * snake_case property reads or writes one private field directly, with no validation or
 * conversion. Any values can be set in any order, and nothing ties the flag to the error fields.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Login.V3.SLanmenia.Model
{
    /// <summary>
    /// Because the class is marked Serializable, runtime formatters record the private fields by
    /// their own names, so renaming a field changes the serialized form even though the properties
    /// stay the same.
    /// </summary>
    [Serializable]
    public class AccessTokenResponse {
        /// <summary>
        /// Starts false on a new instance and only changes through the ret setter.
        /// </summary>
        private bool _ret;

        private string _error;

        private string _errorDescription;

        /// <summary>
        /// Stays null until a list is assigned, so readers should check for null before enumerating
        /// it.
        /// </summary>
        private List<int> _scope;

        private string _accessToken;

        private int _tokenType;

        private long _expiresIn;

        private string _refreshToken;

        public bool ret {
            // Every accessor in the class carries NoInlining, so the JIT keeps each get and set as
            // a separate call.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this._ret;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this._ret = value;
            }
        }

        public string error {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this._error;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this._error = value;
            }
        }

        public string error_description {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this._errorDescription;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this._errorDescription = value;
            }
        }

        public List<int> scope {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this._scope;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                // Stores the caller's list reference rather than a copy, so later changes the
                // caller makes to that list are visible through this property.
                this._scope = value;
            }
        }

        public string access_token {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this._accessToken;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this._accessToken = value;
            }
        }

        public int token_type {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this._tokenType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this._tokenType = value;
            }
        }

        /// <summary>
        /// No unit or range check applies, so zero, negative or very large values are stored
        /// exactly as given.
        /// </summary>
        public long expires_in {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this._expiresIn;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this._expiresIn = value;
            }
        }

        public string refresh_token {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return this._refreshToken;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                this._refreshToken = value;
            }
        }

        /// <summary>
        /// Sets nothing, so a new instance has ret false, token_type and expires_in zero, and every
        /// string and the scope list null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AccessTokenResponse()
        {
        }
    }
}
