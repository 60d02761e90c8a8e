using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using QuaveNor.SEM.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using EPlatform = Prilarix.Common.EPlatform;
using IdeaEdit = QuaveNor.Model.IdeaEdit;

namespace Prilarix.Editor.SogouSEM.Client.Manager
{
    public partial class UploadManager
    {
        /// <summary>
        /// Loads the edited title, text, URLs and pause flag for the given idea ids, joined to the
        /// idea list for their plan and group ids. When ideaEdits is given, rows whose plan id or
        /// group id is in either id set get only plan, group, id and title, go into ideaEdits
        /// instead of the result, and are left out of the upload array.
        /// </summary>
        private IdeaEdit[] GetIdeas(List<long> ids, List<IdeaEdit> ideaEdits = null)
        {
            var sql = Data.V3.Sem.IdeaEditor.Select(_ideaEditColumns);
            sql.InnerJoin(Data.V3.Sem.IdeaList, new ColumnPair(Data.V3.Sem.IdeaEditor.IdeaId, Data.V3.Sem.IdeaList.IdeaId));
            sql.WhereBuilder = Data.V3.Sem.IdeaEditor.IdeaId == ids.ToArray();
            var ideaEditDataReader = sql.ExecuteDataReader(_uploadDb);

            var uploadIdeas = new List<IdeaEdit>();
            foreach (var dataReaderItem in ideaEditDataReader.Read())
            {
                var ideaEdit = new IdeaEdit();
                ideaEdit.PlanId = (long?)dataReaderItem[Data.V3.Sem.IdeaList.PlanId];
                ideaEdit.GroupId = (long?)dataReaderItem[Data.V3.Sem.IdeaList.GroupId];
                ideaEdit.IdeaId = (long?)dataReaderItem[Data.V3.Sem.IdeaEditor.IdeaId];
                ideaEdit.Title = (string)dataReaderItem[Data.V3.Sem.IdeaEditor.Title];
                if (ideaEdits != null && (_failedPlanIds.Contains((long)dataReaderItem[Data.V3.Sem.IdeaList.PlanId]) || _failedGroupIds.Contains((long)dataReaderItem[Data.V3.Sem.IdeaList.GroupId])))
                {
                    ideaEdits.Add(ideaEdit);
                    continue;
                }
                ideaEdit.Description1 = (string)dataReaderItem[Data.V3.Sem.IdeaEditor.Description1];
                ideaEdit.Description2 = (string)dataReaderItem[Data.V3.Sem.IdeaEditor.Description2];
                ideaEdit.PcDestinationUrl = (string)dataReaderItem[Data.V3.Sem.IdeaEditor.PcDestinationUrl];
                ideaEdit.PcDisplayUrl = (string)dataReaderItem[Data.V3.Sem.IdeaEditor.PcDisplayUrl];
                ideaEdit.MobileDestinationUrl = (string)dataReaderItem[Data.V3.Sem.IdeaEditor.MobileDestinationUrl];
                ideaEdit.MobileDisplayUrl = (string)dataReaderItem[Data.V3.Sem.IdeaEditor.MobileDisplayUrl];
                ideaEdit.Pause = ConvertToBoolean((int)dataReaderItem[Data.V3.Sem.IdeaEditor.Pause]);
                uploadIdeas.Add(ideaEdit);
            }
            return uploadIdeas.ToArray();
        }
    }
}
