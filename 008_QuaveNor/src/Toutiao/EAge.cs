namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Written from its callers (the enum extensions and the models): only the members they use, in the order the extensions list them.
    /// </summary>
    public enum EAge
    {
        AGE_BETWEEN_18_23,
        AGE_BETWEEN_24_30,
        AGE_BETWEEN_31_40,
        AGE_BETWEEN_41_49,
        AGE_ABOVE_50,
    }
}
