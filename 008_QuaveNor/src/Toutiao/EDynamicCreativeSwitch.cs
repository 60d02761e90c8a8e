namespace QuaveNor.Toutiao
{
    /// <summary>
    /// 动态创意开关 (Data.V3.TouTiao.PlanIdea.DynamicCreativeSwitch). Written from its callers in 065
    /// (BatchAddPolicy casts the keys of its two-item switch group to it; SmartAddIdeaTagItem and
    /// ProceduralIdeaCreateControl set Idea and AbstractMaterial); numbers are positions from 0.
    /// </summary>
    public enum EDynamicCreativeSwitch
    {
        Idea,

        AbstractMaterial,

        // 065 IdeaCreateControl's and IdeaEditControl's head-title switch, under the two names the screens
        // give it (numbered after the largest, a choice, and an alias).
        AD_SWITCH_CREATIVE_TO_HEAD_TITLE,
        Using = AD_SWITCH_CREATIVE_TO_HEAD_TITLE,
        // 065 ProceduralIdeaEditControl names it (numbered after the largest: a choice).
        动态文本推荐 = 3
    }
}
