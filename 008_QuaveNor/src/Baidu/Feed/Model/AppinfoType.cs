namespace QuaveNor.Baidu.Feed.Model
{
    /// <summary>
    /// app应用商店信息
    /// </summary>
    public class AppinfoType
    {
        /// <summary>
        /// App名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// App的应用简称，会展示在创意上。而name在无障碍播放托底模式会展示
        /// </summary>
        public string AppName { get; set; }
        /// <summary>
        /// App包名
        /// </summary>
        public string ApkName { get; set; }
        /// <summary>
        /// APP下载链接地址（聚合下载）
        /// </summary>
        public string AppUrl { get; set; }
        /// <summary>
        /// 字段以CPC下载类型开放给允许CPC下载的可见客户
        /// </summary>
        public long? DocId { get; set; }
        /// <summary>
        /// 聚合下载渠道ID
        /// </summary>
        public long? ChannelId { get; set; }
        /// <summary>
        /// 拉起按钮外链openurl
        /// </summary>
        public string Openurl { get; set; }
        // 013 ExportHelper.SmartImport: the app's sid, its package name and its open-tail source.
        public string Appsid { get; set; }
        public string PackageName { get; set; }
        public string OpentailSource { get; set; }

        /// <summary> The app's status and channel package as the local App table keeps them (012 BApp reads them). </summary>
        public int AppStatus { get; set; }
        public string ChannelPackage { get; set; }

        /// <summary>
        /// Builds a new instance so later edits to the copy never reach the source; every copied
        /// member is a string or a nullable long, so the two objects share nothing that can change.
        /// </summary>
        public AppinfoType Copy()
        {
            // Name is set here, so the copy starts with the same Name as the source.
            return new AppinfoType()
            {
                Name = this.Name,
                ApkName = this.ApkName,
                AppUrl = this.AppUrl,
                AppName = this.AppName,
                ChannelId = this.ChannelId,
                DocId = this.DocId,
                Openurl = this.Openurl
            };
        }
    }
}
