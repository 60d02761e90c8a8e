namespace QuaveNor
{
    /// <summary>
    /// Repeat tags of QuaveNor.DataMethods (a group's, plan's or creative's name turned into one
    /// stored number, so equal names get equal tags), under the names its pieces call; each is the
    /// data layers' repeat tag, Prilarix.Common.MyMD5.GetRepeatTag.
    /// </summary>
    public static class HashHelper
    {
        public static long ToInt64Hash(string text) => Prilarix.Common.MyMD5.GetRepeatTag(text);

        public static long AdGroupRepeatTag(string[] values) => Prilarix.Common.MyMD5.GetRepeatTag(values);
    }

    /// <summary>
    /// HashUtility.Calculator.ComputeHash(texts) as DataMethods.PlanTenReport calls it: the same repeat tag.
    /// </summary>
    public static class HashUtility
    {
        public static class Calculator
        {
            public static long ComputeHash(string[] texts) => Prilarix.Common.MyMD5.GetRepeatTag(texts);
        }
    }
}
