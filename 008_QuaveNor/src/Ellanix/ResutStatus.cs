/*
 * Outcome codes take implicit values 0 to 6 in declaration order, so Success is 0 and UserCancel
 * is 6.
 */
using QuaveNor;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Web;

namespace QuaveNor.Ellanix
{
    public enum ResutStatus
    {
        Success,
        SuccessWithFailure,
        Failure,
        SystemFailure,
        SoftFailure,
        WebFailure,
        UserCancel
    };
}
