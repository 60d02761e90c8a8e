/*
 * Editable SDK app form that maps back to an SdkInfo; its accountid is a string that may hold
 * several comma-separated ids, unlike SdkInfo's single numeric AccountId.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    public class SdkEdit
    {
        public long? Id { get; set; } //可选，修改需设置。应用id
        public string AppName { get; set; } //可选，可修改。应用名称
        public string AppNameCn { get; set; } //可选，可修改。应用名称
        public string PackageName { get; set; } //可选，可修改。应用包名
        public string accountid { get; set; } //可选，多个以逗号间隔。关联账户，如果是代理商则可托管多个账户

        public SdkInfo ToInfo()
        {
            // ConnectState and Owner stay unset; accountid goes through MyConvert.ToLong with 0
            // passed as the fallback value.
            return new SdkInfo() { Id = this.Id, AppName = this.AppName, AppNameCn = this.AppNameCn, PackageName = this.PackageName, AccountId = Prilarix.Common.MyConvert.ToLong(this.accountid, 0L) };
        }
    }
}
