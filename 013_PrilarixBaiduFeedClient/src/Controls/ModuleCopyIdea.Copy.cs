namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleCopyIdea
    {
        /// <summary>
        /// ModuleCopyGroup's form: the idea is matched against the target group (PublishBegin, which
        /// keeps the target plan).
        /// </summary>
        internal void StartCopy(long groupId)
        {
            TarGroupId = groupId;
            PublishBegin(TarPlanId);
        }
    }
}
