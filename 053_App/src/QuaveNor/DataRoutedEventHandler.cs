namespace QuaveNor
{
    /// <summary>
    /// 数据事件委托
    /// </summary>
    /// <param name="auth">授权信息</param>
    /// <returns></returns>
    public delegate int DataRoutedEventHandler(Auth auth);

    /// <summary>
    /// 数据事件委托
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="auth">授权信息</param>
    /// <param name="datas">当前数据</param>
    /// <returns></returns>
    public delegate int DataRoutedEventHandler<T>(Auth auth, params T[] datas);
}
