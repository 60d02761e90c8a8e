// The type whose full names name the loggers of Logging.LogProvider and Diagnostics.AppLog
// (JinritoutiaoOrderModel-__4.0.3-__-__.cs reads only typeof(...).FullName); it holds no members.
internal class JinritoutiaoOrderModel
{
    internal class JinritoutiaoAddressMap
    {
    }
}
