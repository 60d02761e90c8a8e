namespace QuaveNor.Interface
{
    /// <summary>
    /// 获得model
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface ISDKModel<T>
    {
        /// <summary>
        /// Each call builds the model from the current state of this object; nothing here caches
        /// the result.
        /// </summary>
        T ToModel();
    }
}
