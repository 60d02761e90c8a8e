/*
 * SDK app record with connection state and ownership flag, convertible to an SdkEdit that keeps
 * only the editable identity fields and the account as text.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// SDK对象
    /// </summary>
    public class SdkInfo
    {
        public long? Id { get; set; } //可选，修改需设置。应用id
        public string AppName { get; set; } //可选，可修改。应用名称
        public string AppNameCn { get; set; } //可选，可修改。应用名称
        public string PackageName { get; set; } //可选，可修改。应用包名
        public int? ConnectState { get; set; } //可选，可修改。SDK连接状态 1:SDK新接入 2:SDK曾接入
        public long? AccountId { get; set; } //创建SDK的账户ID
        public bool? Owner { get; set; } //是否是自身管理的账户

        public SdkEdit ToEdit()
        {
            // A null AccountId gives an empty accountid string; ConnectState and Owner are not
            // carried over.
            return new SdkEdit() { Id = this.Id, AppName = this.AppName, AppNameCn = this.AppNameCn, PackageName = this.PackageName, accountid = AccountId.ToString() };
        }
    }
}
