namespace Prilarix.Editor.BaiduSEM.Client.Controls.Upload
{
    /// <summary>
    /// The text UploadWindow puts in its check step (ERedundantInfoConst.DESCRIBE_OF_TEMPLATE), which no
    /// file holds: it answers the project's placeholder, "#" and its name (a choice).
    /// </summary>
    internal static class ERedundantInfoConst
    {
        internal const string DESCRIBE_OF_TEMPLATE = "#" + nameof(DESCRIBE_OF_TEMPLATE);
    }
}
