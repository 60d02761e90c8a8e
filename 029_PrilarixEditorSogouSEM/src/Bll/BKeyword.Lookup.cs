using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;

namespace Prilarix.Editor.SogouSEM.Bll
{
	/// <summary>
	/// BKeyword.UrlParam's IsExistsKeyword(group, repeat), moved here word for word: SogouAccountImport matches a keyword in the target group by it while BKeyword.UrlParam is out of the build.
	/// </summary>
	public partial class BKeyword
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DataReaderItem? IsExistsKeyword(DBIndex item, long groupId, long repeat, List<SqlColumn> iColumns)
		{
			List<SqlColumn> list = new List<SqlColumn>()
				{
					Prilarix.Data.V3.Sem.KeywordEditor.KeywordId,
					Prilarix.Data.V3.Sem.KeywordEditor.LocalStatus,
					Prilarix.Data.V3.Sem.KeywordEditor.Tag
				};
			if (iColumns != null)
			{
				list.AddRange(iColumns);
			}
			Command command = Prilarix.Data.V3.Sem.KeywordList.Select(list.ToArray());
			// A keyword is matched by its Repeat value within one group.
			command.WhereBuilder = (Prilarix.Data.V3.Sem.KeywordEditor.Repeat == repeat);
			command.WhereBuilder.And(Prilarix.Data.V3.Sem.KeywordList.GroupId == groupId);
			Prilarix.Data.V3.DataReader dataReader = command.ExecuteDataReader(item);
			DataReaderItem? result = null;
			// When several rows match, the last row read is returned; when none match, null is
			// returned.
			foreach (var _item in dataReader.Read())
			{
				result = _item;
			}
			return result;
		}
	}
}
