// The Toutiao SDKV3 namespaces that 065 screens import (ModuleNewCopy.2/.3, PlanControl.3/.4/.5/.11,
// SmartAddIdeaTagItem, BatchAddGroupEdit, GroupProvStaticItem). No part declares them and the
// screens use no type from them, so they are declared here empty: only the using lines need them.
namespace Prilarix.SDKV3.Feed.Toutiao { }
namespace Prilarix.SDKV3.Feed.Toutiao.Enum { }
namespace Prilarix.SDKV3.Feed.Toutiao.Automation { }
namespace Prilarix.SDKV3.Feed.Toutiao.V2 { }
namespace Prilarix.SDKV3.Feed.Toutiao.V3 { }
namespace Prilarix.SDKV3.Feed.Toutiao.Models.AdsGet { }
namespace Prilarix.SDKV3.Feed.Toutiao.SDK.Report { }
