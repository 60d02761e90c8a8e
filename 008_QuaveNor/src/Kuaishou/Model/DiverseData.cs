namespace QuaveNor.Kuaishou.Model
{
    /// <summary>
    /// Describes an app by name, package name and system type.
    /// </summary>
    public class DiverseData
    {
        /// <summary>
        /// App名称
        /// </summary>

        public string AppName { get; set; }
        /// <summary>
        /// 包名
        /// </summary>
        public string AppPackageName { get; set; }
        /// <summary>
        /// 系统类型
        /// </summary>
        public int DeviceOsType { get; set; }
    }
}
