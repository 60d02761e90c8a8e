using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.Editor.SogouSEM.Client.Manager
{
    public partial class UploadManager
    {
        // The names UploadProc (UploadManager.CrownLists.cs) calls the crown list's add, edit and delete by.
        private void CrownListAddProc(Progress pro, List<long> items) => IdeaAddSogouProc(pro, items);
        private void CrownListUpdateProc(Progress pro, List<long> items) => IdeaUpdateSogouProc(pro, items);
        private void CrownListDeleteProc(Progress pro, List<long> items) => IdeaDeleteSogouProc(pro, items);
    }
}
