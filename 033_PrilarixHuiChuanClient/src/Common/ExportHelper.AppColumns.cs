/*
 * Works out a material type from a name and adds app-related grid columns for Android and iOS app
 * material types. GetMateriayTypeByName checks the name against each key of
 * Import.DicNameTypeSource.NameType in turn and returns the first match. AddAppColumns adds a
 * column only when no column with that name exists yet, so calling it more than once does not
 * duplicate columns.
 */
using System;
using System.Collections.Generic;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.HuiChuan.ImportExport;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Client.Common
{
	public partial class ExportHelper
	{
		private static ELocalMateriayType GetMateriayTypeByName(string s)
		{
			foreach (var item in Import.DicNameTypeSource.NameType)
			{
				// The check is case-sensitive, and if the name contains several keys, the first
				// key enumerated decides the type.
				if (s.Contains(item.Key))
				{
					return item.Value;
                }
			}
			// If no key matches, the enum's zero value is returned.
			return default(ELocalMateriayType);
		}

		private static void AddAppColumns(ELocalMateriayType type , List<ExGridDataColumn> cexGridDataColumns)
        {
			if(type == ELocalMateriayType.SH_Android)
            {
				// Only the existing name is lowercased, so "AppId" or "APPID" also counts as
				// present.
				if (cexGridDataColumns.Find((x) => x.ColumnName.ToLower() == "appid") == null)
                {
					cexGridDataColumns.Add(new ExGridDataColumn(SEMSeniorAndroidEditor.Appid));
				}
				if (cexGridDataColumns.Find((x) => x.ColumnName.ToLower() == "channelid") == null)
				{
					cexGridDataColumns.Add(new ExGridDataColumn(SEMSeniorAndroidEditor.Channelid));
				}
			}

			if (type == ELocalMateriayType.SH_Android_Detail)
			{
				if (cexGridDataColumns.Find((x) => x.ColumnName.ToLower() == "appid") == null)
				{
					cexGridDataColumns.Add(new ExGridDataColumn(SEMSeniorAndroidDetailEditor.Appid));
				}
				if (cexGridDataColumns.Find((x) => x.ColumnName.ToLower() == "channelid") == null)
				{
					cexGridDataColumns.Add(new ExGridDataColumn(SEMSeniorAndroidDetailEditor.Channelid));
				}
			}

			// iOS types get only the appid column, with no channelid. Any type not tested here
			// leaves the list unchanged.
			if (type == ELocalMateriayType.SH_IosApp)
			{
				if (cexGridDataColumns.Find((x) => x.ColumnName.ToLower() == "appid") == null)
				{
					cexGridDataColumns.Add(new ExGridDataColumn(SEMSeniorIosAppEditor.Appid));
				}
			}

			if (type == ELocalMateriayType.SH_IosApp_Detail)
			{
				if (cexGridDataColumns.Find((x) => x.ColumnName.ToLower() == "appid") == null)
				{
					cexGridDataColumns.Add(new ExGridDataColumn(SEMSeniorIosDetailEditor.Appid));
				}
			}
		}
	}
}
