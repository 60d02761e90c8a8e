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
        CommerceStore = 7,
        // The subjects 012 BGroup.GetConvDataSource names: web and e-commerce are the members of that
        // meaning; app (iOS or Android alike) and API promotion have no one member: numbered after the last.
        网页推广 = WebLinks,
        电子商务 = CommerceStore,
        APP推广 = 8,
        API推广 = 9,
        // 013 ModuleLink: its default subject and the one that lists the shop pages; no file shows
        // their values, numbered after the last (a choice).
        INFO = 10,
        ENTERPRISE = 11
    }

}
