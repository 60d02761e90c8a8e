namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// Written from its callers (the enum extensions and the models): only the members they use, in the order the extensions list them.
    /// </summary>
    public enum EKeywordQueryType
    {
        Vague,
        Id,
        // 036 ModuleBehaviorKeyword's query by name: the vague (word) query.
        Name = Vague,
    }
}
