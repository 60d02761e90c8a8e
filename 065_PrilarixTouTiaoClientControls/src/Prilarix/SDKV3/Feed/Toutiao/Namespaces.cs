// The Toutiao SDKV3 namespaces that 065 screens import (ModuleNewCopy.2/.3, PlanControl.3/.4/.5/.11,
// SmartAddIdeaTagItem, BatchAddGroupEdit, GroupProvStaticItem). No part declares them; they are
// declared here empty, so that the using lines bind and a type a screen takes from them shows up
// as its own missing name (e.g. PlanControl.3's CanOpenAudience).
namespace Prilarix.SDKV3.Feed.Toutiao { }
namespace Prilarix.SDKV3.Feed.Toutiao.Enum { }
namespace Prilarix.SDKV3.Feed.Toutiao.Automation { }
namespace Prilarix.SDKV3.Feed.Toutiao.V2 { }
namespace Prilarix.SDKV3.Feed.Toutiao.V3 { }
namespace Prilarix.SDKV3.Feed.Toutiao.Models.AdsGet { }
namespace Prilarix.SDKV3.Feed.Toutiao.SDK.Report { }
