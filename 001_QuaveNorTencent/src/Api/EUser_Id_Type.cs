/*
 * Enumerates twelve user-ID kinds without labels; UNKNOWN is 0, so an unset field reads as
 * unknown.
 */
using Prilarix.Common;
using QuaveNor.Tencent.Api;

namespace QuaveNor.Tencent.Api
{
    public enum EUser_Id_Type
    {
        UNKNOWN,
        QQ,
        IMEI,
        IDFA,
        GDT_OPENID,
        WX_OPENID,
        HASH_IMEI,
        HASH_IDFA,
        HASH_MOBILE_PHONE,
        MAC,
        HASH_MAC,
        MOBILE_QQ_OPENID
    }
}
