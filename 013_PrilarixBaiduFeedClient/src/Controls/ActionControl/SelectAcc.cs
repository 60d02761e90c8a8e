namespace Prilarix.Baidu.Feed.Client.Controls.ActionControl
{
    /// <summary>
    /// A row of CopySet's account and plan pick lists, written from CopySet: the id and name it
    /// shows, the tick it binds, and the account the row stands for.
    /// </summary>
    public class SelectAcc
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public bool IsSelected { get; set; }
        public long AccountID { get; set; }
        public string AccountName { get; set; }
        public string VName { get; set; }
    }
}
