namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// The idea's product type, as BIdea resets it on re-added and moved ideas (EProductType.NULL).
    /// </summary>
    public enum EProductType
    {
        NULL = 0,
    }

    /// <summary>
    /// A yes/no cell (IdeaEditor.HasBaiduHtml), as BIdea clears it.
    /// </summary>
    public enum EIsTrue
    {
        False = 0,
    }

    /// <summary>
    /// The idea's status after a pause edit (BIdea.UpdataEditor): numbers chosen in line with the
    /// plan's (100/102) and the keyword's (401/402) (a choice).
    /// </summary>
    public enum IdeaStatus
    {
        Start = 501,
        Stop = 502,
    }
}
