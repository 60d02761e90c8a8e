namespace QuaveNor
{
    /// <summary>
    /// 定义推广系列ID类型，Plan:计划, Group:单元, Idea:创意, Keyword:关键词
    /// </summary>
    public enum EIdType
    {
        /// <summary>
        /// The values start at 1, so default(EIdType), which is 0, matches no level.
        /// </summary>
        Plan = 1,

        Group = 2,

        Idea = 3,

        Keyword = 4,

        // The id type 008 Baidu/Feed Group.cs passes when it reads ad groups by their ids.
        GroupId = Group,
        // The id type 013 ModuleNewCopy passes when it reads a creative by its id.
        创意 = Idea
    }
}
