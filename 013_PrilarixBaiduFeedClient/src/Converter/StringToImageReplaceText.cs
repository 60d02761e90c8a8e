namespace Prilarix.Baidu.Feed.Client.Converter
{
    /// <summary>
    /// The name the 013 image screens (ImageSingle, ImageThree, ImageVideo) use for the control library's
    /// 031 StringToImageReplaceText: the first text for an empty path, the second otherwise.
    /// </summary>
    public class StringToImageReplaceText : Prilarix.ExControl.StringToImageReplaceText
    {
        public StringToImageReplaceText(string text1, string text2) : base(text1, text2) { }
    }
}
