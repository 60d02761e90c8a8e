// Names the keyword and interest targeting editors (TargetKeyword, TargetInterest) call that no file
// holds, written from their calls: the key of their group boxes' "not specified" (不指定) choice and of
// the manual input (手动输入) choice.
namespace Prilarix.HuiChuan.Client.Controls
{
    internal enum TargetMode
    {
        // Key 0 is "not specified", as TargetUrl reads its own group box (a choice).
        Popularity = 0,
    }

    internal enum TKeywordsInput
    {
        // Key 0 is the manual input, as TargetUrl reads its own group box (a choice).
        Manual = 0,
    }
}
