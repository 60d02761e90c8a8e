// The URL edit of BCrownList.AddParameter.cs (UrlEdit and its row worker), moved word for word from that piece,
// which stays out of the build; 030 UrlEditManager calls it.
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Helper;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Prilarix.Editor.SogouSEM.Bll
{
	public partial class BCrownList
	{
		public static void UrlEdit(Progress aProgress, long acc, GetExSelectedModel _model, URLEditModel aModel, out List<long> oPlanIds, out List<long> oGroupIds)
		{
			oPlanIds = new List<long>();
			oGroupIds = new List<long>();
			try
			{
				if (aProgress != null && aProgress.IsCancel || (!_model.GetDic.Keys.Contains<long>(acc) && !_model.IsExceptSelected))
				{
					return;
				}
				List<SqlColumn> columns = mAllColumns;
				columns.AddRange(ExtraEditColumns);
				DBIndex index = DBKeyHelper.GetTableIndex(acc);
				List<long> parentIds = new List<long>();
				List<long> planIds = new List<long>();
				List<long> groupIds = new List<long>();
				if (aProgress != null && aProgress.IsCancel)
				{
					return;
				}
				List<Command> commands = new List<Command>();
				Command command = Sem.CrownListEditor.Select(columns.ToArray());
				command.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownListEditor.Id, _model);
				int num = 0;
				command.ExecuteDataReader(index, (DataReaderItem rs) => {
					long id = Prilarix.Common.MyConvert.ToLong(rs[Sem.CrownListEditor.Id], 0);
					Prilarix.Data.V3.ParameterArray parameter = new Prilarix.Data.V3.ParameterArray();
					if (!BCrownList.UrlEdit(id, rs, aModel, ref parameter))
					{
						return true;
					}
					groupIds.Add(Prilarix.Common.MyConvert.ToLong(rs[Sem.CrownListEditor.AdgroupId], 0));
					planIds.Add(Prilarix.Common.MyConvert.ToLong(rs[Sem.CrownListEditor.PlanId], 0));
					Command command1 = Sem.CrownListEditor.Update(parameter.ToArray());
					command1.SetWhere(new XColumn(Sem.CrownListEditor.Id), id);
					commands.Add(command1);
					return true;
				}, 10000, true);
				BTag.ExequteCommand(commands, index, 0);
				BTag.Report(aProgress, BCrownList.QSsim42dZd, ref num, 0);
				// Unlike the word edits, this method returns distinct IDs. Example: three entries
				// in ad group 7 give oGroupIds [7].
				oPlanIds = planIds.Distinct<long>().ToList<long>();
				oGroupIds = groupIds.Distinct<long>().ToList<long>();
			}
			catch (Exception exception)
			{
				BCrownList.mLogger.Error("\u6279\u91CF\u64CD\u4F5C\u54C1\u724C\u8BCD\u66FF\u6362 BCrownList WordEditReplace", exception);
			}
		}

		private static bool UrlEdit(long id, DataReaderItem item, URLEditModel testModel, ref Prilarix.Data.V3.ParameterArray parameter)
		{
			bool flag = true;
			try
			{
				bool flag1 = false;
				MCrownList mCrownList = ReadCrownList(item, Sem.CrownListEditor.Id, "");
				foreach (SqlColumn column in testModel.Columns)
				{
					Column column1 = column.Column;
					string name = column1.Name;
					// Only the column named finalurl, compared without regard to case, goes
					// through URLEdit. Every other selected URL column goes through URLEditHttp.
					if (name.ToLower() == "finalurl")
					{
						if (!(testModel.IsSkipNull && string.IsNullOrEmpty((string)item[name])))
						{
							URLEditResult uRLEditResult = URLEditHelper.URLEdit((string)item[name], testModel);
							// A result equal to the stored value is not counted as a change, so
							// identical rewrites cause no update.
							if (uRLEditResult.Result && !uRLEditResult.NewValue.Equals((string)item[name]))
							{
								flag1 |= flag;
								parameter.Add(column1, uRLEditResult.NewValue, false);
								SetRowValue(mCrownList, column1, uRLEditResult.NewValue);
							}
						}
					}
					else if (!(testModel.IsSkipNull && string.IsNullOrEmpty((string)item[name])))
					{
						URLEditResult uRLEditResult1 = URLEditHelper.URLEditHttp((string)item[name], testModel);
						if (uRLEditResult1.Result && !uRLEditResult1.NewValue.Equals((string)item[name]))
						{
							flag1 |= flag;
							parameter.Add(column1, uRLEditResult1.NewValue, false);
							SetRowValue(mCrownList, column1, uRLEditResult1.NewValue);
						}
					}
				}
				if (!flag1)
				{
					return flag1;
				}
				string advancedStyleListJson = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownListValid.ValidModel(mCrownList, id), "")), "");
				parameter.Add(Sem.CrownListEditor.LocalStatus, advancedStyleListJson, false);
				return flag1;
			}
			catch (Exception exception)
			{
				BCrownList.mLogger.Error("UrlEdit", exception);
				return false;
			}
		}
	}
}
