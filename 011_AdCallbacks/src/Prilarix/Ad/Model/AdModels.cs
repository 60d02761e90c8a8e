// Stand-ins for the ad service's messages that AdEventHub (011) holds and hands to its callbacks
// (the ad configuration, the ad answer, the action's result): the ad service is not rebuilt, and
// AdEventHub reads no member of them, so they carry none.
namespace Prilarix.Ad.Model.Response
{
    public class Res_Ad_Conf
    {
    }

    public class Res_Ad_Get
    {
    }
}

namespace Prilarix.Ad.Model
{
    public class AdActionResult
    {
    }
}

namespace Prilarix.Ad.MyEnum
{
    /// <summary>
    /// Result of an ad action as AdEventHub's AdActionResult callback receives it; the code names
    /// no member.
    /// </summary>
    public enum EActionResult
    {
    }
}
