namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// Result that BSEMSeniorAndroidDetail.EditByFile creates and returns; its callers read nothing
    /// from it yet, so it carries no members.
    /// </summary>
    public class ApiResult<T>
    {
    }
}
