namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleConvert
    {
        /// <summary> ModuleCopyGroup's form of SetContent: the account and subject whose conversions are listed. </summary>
        internal void SetValue(long accountId, Prilarix.SDKV3.Feed.Baidu.Enum.ESubjectType subjectType) => SetContent(accountId, subjectType);
    }
}
