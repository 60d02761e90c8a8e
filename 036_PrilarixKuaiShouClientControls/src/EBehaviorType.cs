namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// What a behaviour-interest item is (the Tag ModuleBehaviorInterest sorts its items by): an interest
    /// label (ModuleBehaviorInterestLabel's instance) or a keyword (ModuleBehaviorKeyword's).
    /// No value shown: numbered in order (a choice).
    /// </summary>
    public enum EBehaviorType
    {
        tag = 0,
        naughty_word = 1,
        instance = tag,
        Keyword = naughty_word,
    }
}
