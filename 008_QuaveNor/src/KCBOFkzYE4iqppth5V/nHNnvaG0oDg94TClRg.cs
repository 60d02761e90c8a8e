/*
 * Declares nested data holders that only store values: every accessor returns or assigns its field
 * unchanged, with no checks, conversion or shared state between types. Two styles coexist: the
 * classes marked [Serializable] expose C# properties, while AccountBinding, ProductGrant,
 * ProductAuthorization and ProductAuthorizationItem use paired Get and Set methods and carry no
 * attribute. Nesting ties some together: AccountBinding holds a list of ProductGrant, and
 * ProductAuthorization holds a list of ProductAuthorizationItem. No call order is required, and
 * any member never set keeps its type default: null for strings and lists, 0 for numbers, false
 * for bools and DateTime.MinValue for dates.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using static QuaveNor.User;

namespace KCBOFkzYE4iqppth5V
{
    internal partial class nHNnvaG0oDg94TClRg : MNUJf7X1odPfJ3VdTr7.FT2xLeXwUMsOLIfRAta
    {
        public partial class RegisterRequest
        {
            /// <summary>
            /// UName reads and writes the field dgw directly, so null or empty names pass through
            /// and are returned exactly as stored.
            /// </summary>
            public string UName
            {
                get
                {
                    return dgw;
                }
                set
                {
                    dgw = value;
                }
            }

            /// <summary>
            /// SProid is stored in dgx, so this property and any code that writes dgx directly see
            /// the same value; it reads 0 until assigned.
            /// </summary>
            public int SProid
            {
                get
                {
                    return dgx;
                }
                set
                {
                    dgx = value;
                }
            }
        }

        /// <summary>
        /// [Serializable] lets runtime formatters such as BinaryFormatter save the private fields
        /// comkey and sProid under their field names, so renaming a field changes the stored form
        /// even when the public property names stay the same.
        /// </summary>
        [Serializable]
        public class RegisterGuestRequest
        {
            private string comkey;

            private int sProid;

            public string Comkey
            {
                get
                {
                    return comkey;
                }
                set
                {
                    comkey = value;
                }
            }

            /// <summary>
            /// This SProid has its own backing field and shares no state with
            /// RegisterRequest.SProid despite the same name.
            /// </summary>
            public int SProid
            {
                get
                {
                    return sProid;
                }
                set
                {
                    sProid = value;
                }
            }
        }

        /// <summary>
        /// UMainId reads 0 and UnionId reads null until they are set, so a caller cannot tell an
        /// unset response from one that carried zero or null.
        /// </summary>
        [Serializable]
        public class ResRegisterGuestResponse
        {
            private long uMainId;

            private string unionId;

            public long UMainId
            {
                get
                {
                    return uMainId;
                }
                set
                {
                    uMainId = value;
                }
            }

            public string UnionId
            {
                get
                {
                    return unionId;
                }
                set
                {
                    unionId = value;
                }
            }
        }

        /// <summary>
        /// Getters and setters here are methods, not properties, so tools that bind or serialize
        /// public properties find no members on this type; turning them into properties would
        /// change what such tools produce.
        /// </summary>
        public class AccountBinding
        {
            /// <summary>
            /// isBound starts false, so a new AccountBinding reads as unbound until
            /// SetIsBound(true) is called, whatever the other fields hold.
            /// </summary>
            private bool isBound;

            private EPlatform platform;

            private long accountId;

            private string accountName;

            private string accountKey;

            private long ownerId;

            private string ownerName;

            private long agentId;

            private string agentName;

            /// <summary>
            /// bindTime defaults to DateTime.MinValue, which is what GetBindTime returns for a
            /// binding whose time was never set.
            /// </summary>
            private DateTime bindTime;

            /// <summary>
            /// SetProducts stores the caller's list reference and GetProducts hands back that same
            /// instance, so a grant added through either reference is seen by both; the field is
            /// null until set.
            /// </summary>
            private List<ProductGrant> products;

            public bool GetIsBound()
            {
                return isBound;
            }

            public void SetIsBound(bool value)
            {
                isBound = value;
            }

            public EPlatform GetPlatform()
            {
                return platform;
            }

            public void SetPlatform(EPlatform value)
            {
                platform = value;
            }

            public long GetAccountId()
            {
                return accountId;
            }

            public void SetAccountId(long value)
            {
                accountId = value;
            }

            public string GetAccountName()
            {
                return accountName;
            }

            public void SetAccountName(string value)
            {
                accountName = value;
            }

            public string GetAccountKey()
            {
                return accountKey;
            }

            public void SetAccountKey(string value)
            {
                accountKey = value;
            }

            public long GetOwnerId()
            {
                return ownerId;
            }

            public void SetOwnerId(long value)
            {
                ownerId = value;
            }

            public string GetOwnerName()
            {
                return ownerName;
            }

            public void SetOwnerName(string value)
            {
                ownerName = value;
            }

            public long GetAgentId()
            {
                return agentId;
            }

            public void SetAgentId(long value)
            {
                agentId = value;
            }

            public string GetAgentName()
            {
                return agentName;
            }

            public void SetAgentName(string value)
            {
                agentName = value;
            }

            public DateTime GetBindTime()
            {
                return bindTime;
            }

            public void SetBindTime(DateTime value)
            {
                bindTime = value;
            }

            public List<ProductGrant> GetProducts()
            {
                return products;
            }

            public void SetProducts(List<ProductGrant> value)
            {
                products = value;
            }
        }

        /// <summary>
        /// One granted product with its code and expiry; nothing here compares expireTime with the
        /// current time, so an expired grant is stored and returned like any other.
        /// </summary>
        public class ProductGrant
        {
            private EProduct product;

            private string code;

            private DateTime expireTime;

            public EProduct GetProduct()
            {
                return product;
            }

            public void SetProduct(EProduct value)
            {
                product = value;
            }

            public string GetCode()
            {
                return code;
            }

            public void SetCode(string value)
            {
                code = value;
            }

            public DateTime GetExpireTime()
            {
                return expireTime;
            }

            public void SetExpireTime(DateTime value)
            {
                expireTime = value;
            }
        }

        /// <summary>
        /// Holds a top-level product, code and expiry alongside a list of items that each carry
        /// their own expiry; nothing here keeps the two consistent.
        /// </summary>
        public class ProductAuthorization
        {
            /// <summary>
            /// isAuthorized is set independently of items, so it can read true with a null or empty
            /// list, or false with items present.
            /// </summary>
            private bool isAuthorized;

            private EProduct product;

            private string code;

            private DateTime expireTime;

            /// <summary>
            /// Like AccountBinding.products, the list is kept by reference: SetItems does not copy
            /// it, and GetItems returns the same object.
            /// </summary>
            private List<ProductAuthorizationItem> items;

            public bool GetIsAuthorized()
            {
                return isAuthorized;
            }

            public void SetIsAuthorized(bool value)
            {
                isAuthorized = value;
            }

            public EProduct GetProduct()
            {
                return product;
            }

            public void SetProduct(EProduct value)
            {
                product = value;
            }

            public string GetCode()
            {
                return code;
            }

            public void SetCode(string value)
            {
                code = value;
            }

            public DateTime GetExpireTime()
            {
                return expireTime;
            }

            public void SetExpireTime(DateTime value)
            {
                expireTime = value;
            }

            public List<ProductAuthorizationItem> GetItems()
            {
                return items;
            }

            public void SetItems(List<ProductAuthorizationItem> value)
            {
                items = value;
            }
        }

        public class ProductAuthorizationItem
        {
            /// <summary>
            /// kind is a plain int with no range check; any value, including negatives, is stored
            /// and returned as given.
            /// </summary>
            private int kind;

            private long accountId;

            private string accountName;

            /// <summary>
            /// Defaults to DateTime.MinValue when never set, the same as
            /// ProductAuthorization.expireTime.
            /// </summary>
            private DateTime expireTime;

            public int GetKind()
            {
                return kind;
            }

            public void SetKind(int value)
            {
                kind = value;
            }

            public long GetAccountId()
            {
                return accountId;
            }

            public void SetAccountId(long value)
            {
                accountId = value;
            }

            public string GetAccountName()
            {
                return accountName;
            }

            public void SetAccountName(string value)
            {
                accountName = value;
            }

            public DateTime GetExpireTime()
            {
                return expireTime;
            }

            public void SetExpireTime(DateTime value)
            {
                expireTime = value;
            }
        }

        /// <summary>
        /// Pairs a message type with a target number; Mob is kept as raw text with no format or
        /// length check.
        /// </summary>
        [Serializable]
        public class SendSmsRequest
        {
            private SmsType st;

            private string mob;

            public SmsType ST
            {
                get
                {
                    return st;
                }
                set
                {
                    st = value;
                }
            }

            public string Mob
            {
                get
                {
                    return mob;
                }
                set
                {
                    mob = value;
                }
            }
        }

        /// <summary>
        /// Code is the only value returned for a send; it is null until set.
        /// </summary>
        [Serializable]
        public class SendSmsResponse
        {
            private string code;

            public string Code
            {
                get
                {
                    return code;
                }
                set
                {
                    code = value;
                }
            }
        }

        /// <summary>
        /// Agid and Uid are independent longs, both 0 by default; nothing here rejects a zero or
        /// negative identifier.
        /// </summary>
        [Serializable]
        public class SetUserRequest
        {
            private long agid;

            private long uid;

            public long Agid
            {
                get
                {
                    return agid;
                }
                set
                {
                    agid = value;
                }
            }

            public long Uid
            {
                get
                {
                    return uid;
                }
                set
                {
                    uid = value;
                }
            }
        }

        /// <summary>
        /// Accid is the only input carried for a site check and reads 0 when unset.
        /// </summary>
        [Serializable]
        public class SiteCheckRequest
        {
            private long accid;

            public long Accid
            {
                get
                {
                    return accid;
                }
                set
                {
                    accid = value;
                }
            }
        }

        /// <summary>
        /// Check defaults to false, so a response whose value was never assigned reads the same as
        /// a failed check.
        /// </summary>
        [Serializable]
        public class ResSiteCheckResponse
        {
            private bool check;

            public bool Check
            {
                get
                {
                    return check;
                }
                set
                {
                    check = value;
                }
            }
        }

        [Serializable]
        public partial class TransferRequest
        {
            /// <summary>
            /// dhj backs CurrentUid, so setting either the property or the field changes the value
            /// the other returns.
            /// </summary>
            private long dhj;

            private long dhk;

            public long CurrentUid
            {
                get
                {
                    return dhj;
                }
                set
                {
                    dhj = value;
                }
            }
        }
    }
}
