/*
 * Declares a Table with account id, group id and group name columns, each a readonly Column behind
 * a property; GroupId and GroupName use the same names and types as in GroupEditor.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 账户数据  
    /// </summary>
    public partial class GroupList : Table
    {
        readonly Column account_id = new Column("AccountId", typeof(int));//账户ID
        readonly Column local_group_id = new Column("GroupId", typeof(int));
        readonly Column group_name = new Column("GroupName", typeof(string));//计划名称

        public Column AccountId => account_id;
        public Column GroupId => local_group_id;
        public Column GroupName => group_name;
    }
}
