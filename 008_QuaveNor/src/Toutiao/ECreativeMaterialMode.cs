namespace QuaveNor.Toutiao
{
    using Prilarix.Common;

    /// <summary>
    /// 创意素材模式
    /// </summary>
    public enum ECreativeMaterialMode
    {
        /// <summary>
        /// 程序化创意
        /// </summary>
        [AttachBinderData("程序化创意")]
        STATIC_ASSEMBLE = 0,

        [AttachBinderData("自定义")]
        CUSTOM = 1,

        // Names the 065 idea screens use that no file shows (a choice): aliases where the name says
        // the same mode, the others numbered after the largest.
        Procedural = STATIC_ASSEMBLE,
        Custom = CUSTOM,
        CREATIVE = 2,
        CUSTOMIZED_CREATIVE_NORMAL = 3,
        Common = 4,
        POLYMERIZE = 5,
        PUSH_PLAN = 6,
        UGC = 7,
        // 065 BatchAddIdeaList's original mode (numbered after the largest: a choice).
        原创 = 8,
        // 065 ModuleIdeaContent's image-and-text mode (numbered after the largest: a choice).
        图文 = 9,
        // 065 ModuleIdeaSelect's brand creative mode (numbered after the largest: a choice).
        品牌创意 = 10,
        // 065 IdeaControl's custom creatives, by the mode's caption (an alias).
        自定义 = CUSTOM,
        // 065 ProceduralIdeaEditControl's name for the procedural mode (its caption; an alias).
        程序化创意 = STATIC_ASSEMBLE
    }
}
