/*
 * Serves as the base for every copy value shown in a row. It stores the model object with its
 * platform, account id and material id. Subclasses only decide how GetValueView turns the model
 * into display text.
 */
using Prilarix.Common;
using System;

namespace Prilarix.TouTiao.Client.Controls
{
    public abstract class NewCopyValueBase : INewCopyValue
    {
        object _Value;
        /// <summary>
        /// 模型，用于存储数据，不是页面显示的内容
        /// </summary>
        public object Value
        {
            get
            {
                return _Value;
            }

            set
            {
                _Value = value;
                // Fires on every assignment, even of the same object. NewCopyDataItem listens here
                // to re-read VTarget, while Plat, AccountId and MaterialId change without any
                // event.
                ValueChanged?.Invoke(this);
            }
        }

        EPlatform _Plat;
        /// <summary>
        /// 平台
        /// </summary>
        public EPlatform Plat
        {
            get
            {
                return _Plat;
            }

            set
            {
                _Plat = value;
            }
        }

        long _AccountId;

        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccountId
        {
            get { return _AccountId; }
            set { _AccountId = value; }
        }


        long _MaterialId;
        /// <summary>
        /// 素材ID
        /// </summary>
        public long MaterialId
        {
            get { return _MaterialId; }
            set { _MaterialId = value; }
        }

        public event Action<INewCopyValue> ValueChanged;
        /// <summary>
        /// 返回UI展示内容,UI上显示字符串
        /// </summary>
        public abstract object GetValueView();
    }
}
