namespace QuaveNor.Ellanix
{
    /// <summary>
    /// Why a client-side command failed; FileService puts the reason in the result head's code when
    /// an upload throws or is given a bad parameter. The code shows no numbers, so they are numbered
    /// from 0.
    /// </summary>
    public enum CommandFailureReasonET
    {
        Exception = 0,
        ParamError = 1
    }
}
