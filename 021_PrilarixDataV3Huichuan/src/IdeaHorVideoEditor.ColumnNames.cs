namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Written from its caller (033 Controls/Idea_HorVideoControl, AddColumn): the lowercased column names that its switch
    /// on sender.Name.ToLower() matches. Each value is the name the constant is called by, lowercased (the tag columns'
    /// names are the view's "gridData_" template keys).
    /// </summary>
    public partial class IdeaHorVideoEditor
    {
        public const string Column_LocalStatus = "localstatus";
        public const string Column_EditorTag = "editortag";
        public const string Column_CommonEditorTag = "commoneditortag";
        public const string Column_RepeatTag = "repeattag";
        public const string Column_Title = "title";
        public const string Column_SubTitle = "subtitle";
        public const string Column_Source = "source";
        public const string Column_VideoName = "videoname";
        public const string Column_CoverName = "covername";
        public const string Column_VideoUrl = "videourl";
    }
}
