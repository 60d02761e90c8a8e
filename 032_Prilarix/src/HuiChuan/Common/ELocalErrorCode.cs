namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// Written for the build: the codes BSEMSeniorTitleAtlas logs its failed commands under (the
    /// logger writes the member's name as the message).
    /// </summary>
    public enum ELocalErrorCode
    {
        Command_AddFail = 0,
        Command_Copy_Grid = 1,
        Command_DeleteAddFail = 2,
        Command_Edit = 3,
    }
}
