/*
 * Holds a numeric code with two message strings, message and message_cn, each behind a plain
 * get/set property.
 */
namespace QuaveNor.Tencent.Api
{
    public class list
    {
        /// <summary>
        /// A long that reads zero until set; no range is enforced.
        /// </summary>
        private long _code;

        private string _message;

        /// <summary>
        /// Stored as given, null included.
        /// </summary>
        private string _messageCn;

        public long code
        {
            get
            {
                return _code;
            }
            set
            {
                _code = value;
            }
        }

        public string message
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        public string message_cn
        {
            get
            {
                return _messageCn;
            }
            set
            {
                _messageCn = value;
            }
        }
    }
}
