namespace Prilarix.HuiChuan.Bll
{
    // BVerPic (033 Idea_VerPicControl, IdeaAddControl, Edit/FeedIdeaEdit): the vertical-picture creatives' business class
    // under the name the screens call it by; IdeaVerPicManager holds the members they call (Add, Paste, DeleteReAddIdea,
    // UpdataEditor, UpdataPubEditor, GetSelectedItem, DisplayColumn), reached through this name.
    public class BVerPic : IdeaVerPicManager
    {
    }
}
