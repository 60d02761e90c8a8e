namespace Prilarix.ExControl
{
    /// <summary>
    /// 运行状态结构
    /// </summary>
    public enum ResultState { Success = 0, Fail = 1, PartialFail = 2, Cancel = 3 }
}
