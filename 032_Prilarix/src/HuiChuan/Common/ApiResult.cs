namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// Result of a HuiChuan batch job (written from its caller, BSEMSeniorAndroidDetail.EditByFile):
    /// a code, a message and the job's data, of any type (the login part's ApiResult takes classes only).
    /// </summary>
    public class ApiResult<T>
    {
        public long code { get; set; }
        public string message { get; set; }
        public T data { get; set; }
    }
}
