namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// Written from its callers: the members are the ones the code names; the code shows no values, so they are numbered in order.
    /// </summary>
    public enum EPopulationType
    {
        Upload,
        Ad,
        Ad2,
        Theme,
        LogicRule,
        Extend,
        PlatCustom,
        CustomPaid,
        FansStar,
        ContentPaid,
        MobileAppInstall,
        MobileAppInstall2,
        KsUsingActivity,
        IndustryCategroy,
        IndustryCategroy2,
        BusinessInterest,
        SolidifiedLabel,
        IndustryPreference,
        ThirdPartyLabel,
        ProductKeyword,
        ExcludeSolidifiedLabel,
        AppPermeability,
        KsShop,
        TrafficCenter,
        AppointStar,
        FullFansStar,
        PlatDeviceNetwork
    }
}
