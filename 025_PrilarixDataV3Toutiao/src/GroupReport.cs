/*
 * Column descriptors for a report table of account groups, each exposed through a getter with no
 * setter so callers cannot swap the column.
 */
namespace Prilarix.Data.V3.Toutiao
{
    public class GroupReport : TableReport
    {
        private readonly Column _accountId;

        public Column AccountId
        {
            get { return _accountId; }
        }

 private readonly Column _groupId;

        public Column GroupId
        {
            get { return _groupId; }
        }

 private readonly Column _groupName;

        public Column GroupName
        {
            get { return _groupName; }
        }
    }
}
