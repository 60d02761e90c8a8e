using System;

namespace QuaveNor.Enum
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public enum EDeviceType
    {
        /// <summary>
        /// 0 is the default value, so an unset device type reads as None.
        /// </summary>
        None          = 0,  //其他
        Computer   = 1,  //计算机
        Mobile     = 2,  //手机
    }
}
