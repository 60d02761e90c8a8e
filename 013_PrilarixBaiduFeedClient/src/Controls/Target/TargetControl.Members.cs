using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Controls.Target
{
    public partial class TargetControl
    {
        /// <summary>
        /// 013 GroupCreateControl's form: the account and subject the target panels show for,
        /// handing on to getAccountId, GetSubject and the create panel's Setsubject.
        /// </summary>
        internal void GetTargetNeedShow(long accountId, int pageType, int subject, List<int> flowTypes)
        {
            getAccountId(accountId);
            GetSubject(subject);
            Control_TargetCreate.Setsubject(subject);
        }
    }
}
