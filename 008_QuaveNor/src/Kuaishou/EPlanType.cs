namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// Written from its callers (the enum extensions and the models): only the members they use, in the order the extensions list them.
    /// </summary>
    public enum EPlanType
    {
        ImproveAppInstallation,
        GetOnlineOrder,
        BrandPromotionActive,
        CollectSalesClues,
        ShopGoodsPromotion,
        LiveStreamPromotion,
    }
}
