// The check KeywordControl.Buttons's upload asks first (EditorSubmitService.CheckDataChange()), which no part
// holds: whether the keyword upload may start. The client keeps no state of a submit in progress
// (UploadWindow runs one upload at a time in its own popup), so nothing blocks it here.
namespace Prilarix.Editor.BaiduSEM.Service
{
    public static class EditorSubmitService
    {
        public static bool CheckDataChange() => true;
    }
}
