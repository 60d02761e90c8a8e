using Prilarix.Data.V3;
using Prilarix.HuiChuan;

namespace SemIdeaSync
{
	// The forms BSEMSeniorSupreme.EditWorkers/.PasteWorkers call the supreme editor's queries by, handing on to the builders above.
	internal partial class SemIdeaQueries
	{
		// The delete-and-add insert of one editor row under a new id (BCommandHelper.IdeaDeleteAdd's editor command).
		public static Command AddIdeaCommand(long ideaId, DataReaderItem item, string localStatus) => BuildInsertCommandById(ideaId, item, localStatus);

		// The by-id update of one editor row (BCommandHelper.IdeaWordEdit's editor command, as BSEMSeniorSupreme.EditWorkers passes it).
		public static Command UpdateIdeaCommand(long ideaId, ParameterArray parameters) => BuildUpdateById(ideaId, parameters);

		public static Command BuildEditorUpdate(long ideaId, ParameterArray parameters) => BuildUpdateById(ideaId, parameters);

		// The tag row of the idea in the current (joined) row with the given tag, as one Parameters.
		public static Parameters SetParameterEditorTag(DataReaderItem item, ETagType tagType) => new Parameters(BuildTagParametersFromReader(item, tagType));

		public static Parameters BuildTagParameters(DataReaderItem item, ETagType tagType) => new Parameters(BuildTagParametersFromReader(item, tagType));
	}
}
