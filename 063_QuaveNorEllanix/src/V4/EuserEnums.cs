namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// 辅助人群组类型
    /// </summary>
    public enum EGroupType
    {
        /// <summary>
        /// 账户
        /// </summary>
        Account = 1,
        /// <summary>
        /// 素材
        /// </summary>
        Material = 3,
        /// <summary>
        /// 物料
        /// </summary>
        Supplies = 2,
        /// <summary>
        /// 人员
        /// </summary>
        Personnel = 4,
        // 013 ModuleTagEdit's spellings: the account, material (素材) and source material (物料) groups.
        account = Account,
        material = Material,
        sourceMaterial = Supplies,
        // 013 AccountControl's tag popup: the Baidu feed accounts' tag group.
        BaiduFeedAccount = Account,
        // 013 ModuleTagList: no group type set (the unset field's value, a choice), and the
        // platforms it names, numbered after the largest.
        none = 0,
        baidu = 5,
        _360 = 6,
        smb = 7,
        // 013 ArticleCreateControl: the articles' (text) tag group, numbered after the largest (a choice).
        Txt = 8,
        // 013 ImageControl/UploadImageToAcc and VideoControl/UploadVideoToAcc: the image and video tag groups are material (素材) groups.
        Image = Material,
        ImageGroup = Material,
        Video = Material,
        // 013 ArticleControl's tag popup: the articles' (text) tag group, ArticleCreateControl's Txt.
        Article = Txt
    }
    /// <summary>
    /// 查询模式
    /// </summary>
    public enum BrilaViaModel
    {
        /// <summary>
        /// 简单模式
        /// </summary>
        Simple = 0,
        /// <summary>
        /// 分页模式
        /// </summary>
        Page = 1,
        /// <summary>
        /// 树节点模式
        /// </summary>
        Tree = 2
    }
    /// <summary>
    /// 查询匹配模式
    /// </summary>
    public enum BrilaViaMatch
    {
        /// <summary>
        /// 模糊搜索（通过关键词匹配）
        /// </summary>
        Search = 0,
        /// <summary>
        /// 精确搜索（满足查询条件的节点）
        /// </summary>
        ExactSearch = 1,
        // 039 OrganizationCache.LoadOrganizations: the exact match.
        Equal = ExactSearch
    }
    /// <summary>
    /// 标签添加类型
    /// </summary>
    public enum ETagAddType
    {
        /// <summary>
        /// 覆盖
        /// </summary>
        Replacement = 1,
        /// <summary>
        /// 新增
        /// </summary>
        Append = 2,
        /// <summary>
        /// 清空原数据更新标签
        /// </summary>
        Emptying = 3,
        // 013 AccountControl and ModuleSetTags: cover (替换) replaces the tags, 共存 keeps them beside the new ones.
        Cover = Replacement,
        替换 = Replacement,
        共存 = Append,
        // 013 VideoControl's name for the same replace.
        Replace = Replacement
    }
    /// <summary>
    /// 标签类型
    /// </summary>
    public enum ETagType
    {
        /// <summary>
        /// 账户标签（一级）
        /// </summary>
        Account = 1,
        /// <summary>
        /// 百度信息流图片（二级）
        /// </summary>
        BaiduFeedImage = 2,
        /// <summary>
        /// 百度信息流视频（二级）
        /// </summary>
        BaiduFeedVideo = 3,
        /// <summary>
        /// 百度信息流文字链（二级）
        /// </summary>
        BaiduFeedText = 4,
        // 013 UploadMaterialToAcc's names for the Baidu feed image and video tags.
        Image = BaiduFeedImage,
        Video = BaiduFeedVideo,
        // 013 ImageControl's name for its images' tags (tag type 2, as its GetImageTag reads them).
        衍生创意 = BaiduFeedImage,
        // 013 ArticleControl's name for its articles' (text) tags.
        Article = BaiduFeedText
    }
    /// <summary>
    /// 微热点的广告位类型
    /// </summary>
    public enum EUniqueType
    {
        /// <summary>
        /// 用户/服务商
        /// </summary>
        UserOrService = 1,
        /// <summary>
        /// 组织
        /// </summary>
        Organization = 2
    }
    /// <summary>
    /// 标签的分组类型
    /// </summary>
    public enum ELabelGroup
    {
        /// <summary>
        /// 标签分组
        /// </summary>
        LabelGroup = 1,
        /// <summary>
        /// 标签
        /// </summary>
        Label = 2,
        // 013 ModuleTagEdit/ModuleSetTags spellings.
        labGroup = LabelGroup,
        标签组 = LabelGroup,
        labName = Label,
        // 013 ModuleTagList spellings.
        TagGroup = LabelGroup,
        Tag = Label
    }
}
