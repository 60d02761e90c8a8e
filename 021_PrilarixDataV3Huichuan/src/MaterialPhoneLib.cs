/*
 * Describes a phone table with PhoneId and Phone columns, each a readonly field behind a get-only
 * property.
 */
using Prilarix.Data.V3;
using T = Prilarix.Data.V3.Huichuan.MaterialPhoneLib;

namespace Prilarix.Data.V3.Huichuan
{
    public class MaterialPhoneLib : Table
    {
        readonly Column _phoneId;

        readonly Column _phone;

        public Column PhoneId { get { return _phoneId; } }

        public Column Phone { get { return _phone; } }
    }
}
