/*
 * Pairs a URI string, held by the MyUri base, with an optional platform and account id; only the
 * three-argument constructors set them.
 */
using System;
using Prilarix.Common;

namespace QuaveNor
{
    public class MyUriEx : MyUri
    {

        private EPlatform? _plat;
        /// <summary>
        /// Stays null when built from a bare string or with the parameterless constructor.
        /// </summary>
        public EPlatform? Plat { get => this._plat; set => this._plat = value; }

        private long? _accountId;
        public long? AccountId { get => this._accountId; set => this._accountId = value; }


        public MyUriEx(EPlatform plat, long accountId, string uri) : base(uri)
        {
            this.Plat = plat;
            this.AccountId = accountId;
        }

        // 039 PlanIdea passes the shell's platform (Prilarix.Common.EPlatform): the same number, handed on.
        public MyUriEx(Prilarix.Common.EPlatform plat, long accountId, string uri) : this((EPlatform)plat, accountId, uri)
        {
        }

        public MyUriEx(string uri) : base(uri)
        {
        }

        public MyUriEx()
        {
        }

        /// <summary>
        /// Lets a plain string stand in wherever a MyUriEx is expected.
        /// </summary>
        public static implicit operator MyUriEx(string uri)
        {
            return new MyUriEx(uri);
        }
        /// <summary>
        /// Returns the inherited Uri text, without platform or account.
        /// </summary>
        public override string ToString()
        {
            return this.Uri;
        }
    }
}
