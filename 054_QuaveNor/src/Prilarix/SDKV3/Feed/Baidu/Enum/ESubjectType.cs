using System;

namespace Prilarix.SDKV3.Feed.Baidu.Enum
{
    /// <summary>
    /// Members carry explicit codes that must stay fixed; codes 4 to 6 have no member.
    /// </summary>
    public enum ESubjectType
    {
        WebLinks = 1,
        IOS = 2,
        Android = 3,
        CommerceStore = 7
    }

}
