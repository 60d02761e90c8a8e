using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// 数据源类型
    /// </summary>
    public enum EUserActionSetsType
    {
        /// <summary>
        /// WEB 类型数据源
        /// </summary>
        [AttachBinderData("WEB 类型数据源")]
        USER_ACTION_SET_TYPE_WEB,

        /// <summary>
        /// IOS 类型数据源
        /// </summary>
        [AttachBinderData("IOS 类型数据源")]
        USER_ACTION_SET_TYPE_IOS,

        /// <summary>
        /// Android 类型数据源
        /// </summary>
        [AttachBinderData("Android 类型数据源")]
        USER_ACTION_SET_TYPE_ANDROID
    }
}
