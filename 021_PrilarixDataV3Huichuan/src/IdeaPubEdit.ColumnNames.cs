namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 033 ExportHelper.FastAddIdeas (AddIdea) reads the pause of a BIdea.Select row as IdeaPubEdit's: the row's pause is Idea's.
    /// </summary>
    public partial class IdeaPubEdit
    {
        public Column Pause => Prilarix.Data.V3.HuiChuan.Idea.Pause;
    }
}
