/*
 * Holds one user's login state as plain mutable fields: username, password, login time and token.
 * Username and password are properties, while login time and token use getter and setter method
 * pairs. Every accessor reads or writes its backing field directly, with no validation, copying or
 * locking.
 */
using System;
using System.Runtime.CompilerServices;

namespace UserSession
{
    internal class LoginCredentials
    {
        internal string username
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.usernameField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.usernameField = value;
            }
        }

        internal string password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.passwordField;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.passwordField = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DateTime GetLoginTime()
        {
            return this.loginTime;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetLoginTime(DateTime value)
        {
            this.loginTime = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetToken()
        {
            return this.token;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetToken(string value)
        {
            this.token = value;
        }

        private string usernameField;

        private string passwordField;

        /// <summary>
        /// Stays at DateTime.MinValue until SetLoginTime is called.
        /// </summary>
        private DateTime loginTime;

        /// <summary>
        /// Stays null until SetToken is called, and SetToken stores null without checking it.
        /// </summary>
        private string token;
    }
}
