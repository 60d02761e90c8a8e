// Stand-in for the maker's usage-tracking SDK (Privonex.MainSDK.V2), an ad/tracking service that is
// not rebuilt. Written from its one caller, 011 Prilarix/Ad/Common/AdTrackingManager.cs: the event
// model it fills, the two event names it sends under, the module-code enum it casts to int, the
// product id it reads, and TrackService.EventSyn. EventSyn sends nothing: there is no tracking
// server here, so an event is accepted and dropped.
namespace Privonex.MainSDK.V2
{
    /// <summary>The event names AdTrackingManager sends under.</summary>
    public enum EventName
    {
        带参数的事件,
        带参数的异步事件
    }
}

namespace Privonex.MainSDK.V2.MyEnums
{
    /// <summary>The module codes that AdTrackingManager pads into an event number (no member is named by it).</summary>
    public enum EModuleCodeV2
    {
    }
}

namespace Privonex.MainSDK.V2.Common
{
    public static class ApiConfigSet
    {
        /// <summary>The product id put in front of every event number; 0 until a host sets it.</summary>
        public static int SdkProid { get; set; }
    }
}

namespace Privonex.MainSDK.V2.MyModels.Track
{
    /// <summary>One usage event: name, tag, data, product id and event number.</summary>
    public class SoftEvent
    {
        public EventName en { get; set; }
        public string et { get; set; } = string.Empty;
        public string ed { get; set; } = string.Empty;
        public string pid { get; set; } = string.Empty;
        public string pnum { get; set; } = string.Empty;
    }
}

namespace Privonex.MainSDK.V2.Api
{
    using Privonex.MainSDK.V2.MyModels.Track;

    public class TrackService
    {
        /// <summary>Sends an event: the stand-in has no server to send to and drops it.</summary>
        public void EventSyn(SoftEvent aEvent)
        {
        }
    }
}
