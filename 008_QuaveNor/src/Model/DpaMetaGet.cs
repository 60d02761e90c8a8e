/*
 * Holds an account id and a platform id as plain settable properties, with no validation.
 */
namespace QuaveNor.Model
{
    /// <summary>
    /// 获取DPA设置信息
    /// </summary>
    public class DpaMetaGet
    {
        public long AccountId
        {
            get;
            set;
        }

        public long PlatformId
        {
            get;
            set;
        }

        /// <summary>
        /// Both ids stay 0 until assigned.
        /// </summary>
        public DpaMetaGet()
        {
        }
    }
}
