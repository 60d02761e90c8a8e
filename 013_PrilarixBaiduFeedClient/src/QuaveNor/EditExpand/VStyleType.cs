namespace QuaveNor.EditExpand
{
    /// <summary>
    /// 013 SmartCreate ProgrammedIdea: a video creative's cover kind (one cover, or the platform's three
    /// images), written into IdeaContent.VStyleType as its number; no file shows the values (a choice).
    /// </summary>
    public enum VStyleType
    {
        VideoSmallImage,
        VideoThreeImage
    }
}
