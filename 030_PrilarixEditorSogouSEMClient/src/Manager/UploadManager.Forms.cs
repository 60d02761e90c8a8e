using System.Collections.Generic;
using log4net;
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Client.Manager
{
    public partial class UploadManager
    {
        // The forms UploadManager.CrownStyles's crown-style upload calls: its own delete, edit and add
        // steps, its log, and the picture file's bytes (sent as the style's picture; the JSON carries them base64).
        private static ILog _logger => LogHelper.Log;
        private void Delete(Progress progress, List<long> ids) => DeleteIdea(progress, ids);
        private void Modify(Progress progress, List<long> ids) => ModifyIdea(progress, ids);
        private void Add(Progress progress, List<long> ids) => AddIdea(progress, ids);
        private static byte[] LocalConvertToBase64(string path) => ReadPicBytes(path);
    }
}
