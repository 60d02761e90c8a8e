using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Toutiao;
using AudienceItem = global::QuaveNor.Model.AudienceItem;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 广告批量新建的定向数据
    /// </summary>
    public class BatchAddTargetGridItem : Prilarix.ExControl.ExGridLiteItem
    {
        /// <summary>
        /// 获取或设置 唯一标识符
        /// </summary>
        public string Guid { get; set; } = MyGuid.NewGuid();

        /// <summary>
        /// 获取 广告的唯一性标识（唯一标识符）
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            // This key identifies the row in the grid. Each new row, including a copy, gets a new
            // Guid from the property initializer.
            return Guid;
        }

        /// <summary>
        /// 获取或设置 广告批量新建传出来的 原始数据对象
        /// </summary>
        public AudienceItem Target { get; set; }

        /// <summary>
        /// 内部私有成员
        /// </summary>
        private string _TargetName;
        /// <summary>
        /// 获取或设置 实时更改的 定向名称
        /// </summary>
        public string TargetName
        {
            get { return _TargetName; }
            // The notification keeps the name cell in sync while the user is typing.
            set { _TargetName = value; NotifyPropertyChanged(nameof(TargetName)); }
        }

        /// <summary>
        /// 复制当前定向数据
        /// </summary>
        /// <returns></returns>
        public BatchAddTargetGridItem Copy()
        {
            // Target must not be null here, because GetCopy is called on it directly. The copy
            // gets its own Target object and a new Guid.
            var result = new BatchAddTargetGridItem()
            {
                Target = this.Target.GetCopy(),
                TargetName = TargetName
            };
            return result;
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        public BatchAddTargetGridItem()
        {
        }
    }
}
