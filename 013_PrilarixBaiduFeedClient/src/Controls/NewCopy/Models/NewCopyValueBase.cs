/*
 * Holds one copyable value together with the platform, account and material it belongs to, and
 * lets each subclass choose how that value is shown through GetValueView. Setting Value raises
 * ValueChanged with the holder itself, so listeners can read the new value and its account; the
 * other properties change silently. The video adapter shows a PicsModel by its local video path
 * and otherwise the value's string form.
 */
using Prilarix.Common;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models
{
    public abstract class NewCopyValueBase : Interface.INewCopyValue
    {
        public abstract object GetValueView();
        object _Value;
        public object Value 
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
                // Raised on every assignment, even when the same value is assigned again.
                ValueChanged?.Invoke(this);
            }
        }


        EPlatform _Plat;
        /// <summary>
        /// 平台
        /// </summary>
        public EPlatform Plat
        {
            get { return _Plat; }
            set { _Plat = value; }
        }
        long _AccountId;
        /// <summary>
        /// 账户ID
        /// </summary>
        public long AccountId
        {
            get
            {
                return _AccountId;
            }
            set
            {
                _AccountId = value;
            }
        }
        long _MaterialId;
        public long MaterialId
        {
            get { return _MaterialId; }
            set { _MaterialId = value; }
        }

        public event Action<Interface.INewCopyValue> ValueChanged;
    }

    /// <summary>
    /// 视频适配器
    /// </summary>
    public class NewCopyVideoValue : NewCopyValueBase
    {
        public override object GetValueView()
        {
            var temp = Value as ModuleNewCopy.PicsModel;
            if (temp != null)
            {
                return temp.VideoLocalPath;
            }
            return Value.ToString();
        }
    }
}
