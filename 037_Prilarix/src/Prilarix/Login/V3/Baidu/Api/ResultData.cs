/*
 * Holds the body of a Result as an array of T, which stays null until it is assigned.
 */
namespace Prilarix.Login.V3.Baidu.Api
{
    /// <summary>
    /// Result 数据类
    /// </summary>
    public class ResultData<T> where T : class, new()
    {
        /// <summary>
        /// data
        /// </summary>
        private T[] _data;

        public T[] data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
    }
}
