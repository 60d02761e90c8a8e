/*
 * Platform choices as bit values: IOS is 1, Android 2 and Other 4, and each combined member is
 * their OR, e.g. IOS_Other 5 = 1|4.
 */
using Prilarix.Common;

#nullable disable
namespace Prilarix.HuiChuan.Common
{
  public enum EAdPlatformOS
  {
    [AttachBinderData("IOS")] IOS = 1,
    [AttachBinderData("Android")] Android = 2,
    [AttachBinderData("其他")] Other = 4,
    [AttachBinderData("IOS/Android")] IOS_Android = 3,
    [AttachBinderData("IOS/其他")] IOS_Other = 5,
    [AttachBinderData("Android/其他")] Android_Other = 6,
    [AttachBinderData("IOS/Android/其他")] IOS_Android_Other = 7,
  }
}
