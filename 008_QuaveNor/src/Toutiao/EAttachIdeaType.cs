namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Written from its callers (the enum extensions and the models): only the members they use, in the order the extensions list them.
    /// </summary>
    public enum EAttachIdeaType
    {
        ATTACHED_CREATIVE_NONE,
        ATTACHED_CREATIVE_PHONE,
        ATTACHED_CREATIVE_FORM,
        ATTACHED_CREATIVE_COMMERCE_CARD,
        ATTACHED_CREATIVE_DOWNLOAD_CARD,
        ATTACHED_CREATIVE_CONSULTANT,
        ATTACHED_CREATIVE_COUPON,
        ATTACHED_CREATIVE_CARD,
        ATTACHED_CREATIVE_INTERACT,
        ATTACHED_CREATIVE_SMART_PHONE,
        ATTACHED_CREATIVE_VOTE_INTERACT,
        ATTACHED_CREATIVE_GAME_PACKAGE,
        ATTACHED_CREATIVE_COUPON_INTERACT,
        ATTACHED_CREATIVE_GAME_FORM,
        ATTACHED_CREATIVE_GAME_SUBSCRIBE,
    }
}
