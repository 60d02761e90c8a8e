/*
 * Static helpers for tag records and ad material. They build the insert, delete and update
 * statements for the Tag table, keyed by id plus material data type, and either run them or return
 * them unexecuted. They also convert and compare column values by their DataType, map image URLs
 * between accounts or to local files, and rewrite landing-page query strings. The
 * Command-returning variants let a caller collect statements in a list, which ExequteCommand runs
 * as one batch once it reaches a threshold. DownloadImage feeds GetApppicLocalPath, which keeps
 * its results in a static dictionary for the life of the process.
 */
using Diagnostics;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Config = QuaveNor.Config;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Model;
using static QuaveNor.Model.Target;
using QuaveNor.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Timers;
using System.Xml.XPath;
using DBTag = Prilarix.Data.V3.HuiChuan;
using DBMaterialMcLogo = Prilarix.Data.V3.HuiChuan;
using DBImagesMd5 = Prilarix.Data.V3.HuiChuan;
using DBMaterialUploadImage = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BTag
    {
		/// <summary>
		/// Inserts one tag row at once. The row's values come from GetParameter. This signature
		/// takes the plan id before the group id, but GetParameter takes the group id first. The
		/// call below swaps them back, so keep the names matched if either signature changes. The
		/// return value is whatever ExecuteNonQuery reports for the insert.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int InsertTag(DBIndex aIndex, long aId, long aPlanId, long aGorupId, ETagType aType, ELocalMateriayType aDataType, string aLocalStatus = null, string aRepeatStatus = null)
        {
            return DBTag.Tag.Insert(
                GetParameter(aId, aGorupId,aPlanId, aType, aDataType, aLocalStatus, aRepeatStatus)
                ).ExecuteNonQuery(aIndex);
        }
		/// <summary>
		/// Inserts from prepared parameter groups. The list is copied to an array because Insert
		/// takes an array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int InsertTag(DBIndex aIndex, List<Parameters> aParameters)
        {
            return DBTag.Tag.Insert(aParameters.ToArray()).ExecuteNonQuery(aIndex);
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int InsertTag(DBIndex aIndex, Parameter[] aParameter)
        {
            return DBTag.Tag.Insert(aParameter).ExecuteNonQuery(aIndex);
        }
		/// <summary>
		/// Builds the insert without running it, so the caller can batch it or run it inside a
		/// larger unit of work.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Command InsertTagCommand(Parameter[] aParameter)
        {
            return DBTag.Tag.Insert(aParameter);
        }
		/// <summary>
		/// Unexecuted counterpart of the first InsertTag. It uses the same plan-before-group
		/// argument order and the same GetParameter mapping.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Command InsertTagCommand(long aId, long aPlanId, long aGorupId, ETagType aType, ELocalMateriayType aDataType, string aLocalStatus = null, string aRepeatStatus = null)
        {
            return DBTag.Tag.Insert(
                GetParameter(aId, aGorupId,aPlanId, aType, aDataType, aLocalStatus, aRepeatStatus)
                );
        }
		/// <summary>
		/// Deletes tags whose Id is in aId and whose DataTypes equals the given material type. An
		/// extra aBuilder, when given, narrows the match with AND by default. Passing aJoin false
		/// widens it with OR instead, so rows matching aBuilder can be removed even when their id
		/// is not in the list. A null aId throws at ToArray.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int DeleteTag(DBIndex aIndex, List<long> aId, ELocalMateriayType aDataType, bool aJoin = true, WhereBuilder aBuilder = null)
        {
            var aCommad = DBTag.Tag.Delete();
            // The id list becomes a single membership condition, and the data type is then ANDed
            // on. The same id can exist under several material types, so the type filter is what
            // restricts the delete to one of them.
            aCommad.WhereBuilder = (DBTag.Tag.Id == aId.ToArray());
            aCommad.WhereBuilder.And(DBTag.Tag.DataTypes == (int)aDataType);
            if (aBuilder != null)
            {
                if (aJoin)
                {
                    aCommad.WhereBuilder.And(aBuilder);
                }
                else
                {
                    aCommad.WhereBuilder.Or(aBuilder);
                }
            }
            return aCommad.ExecuteNonQuery(aIndex);
        }
		/// <summary>
		/// Same condition logic as DeleteTag, including the AND/OR choice for aBuilder, but the
		/// command is returned for batching instead of being run here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Command DeleteTagCommand(List<long> aId, ELocalMateriayType aDataType, bool aJoin = true, WhereBuilder aBuilder = null)
        {
            var aCommad = DBTag.Tag.Delete();
            aCommad.WhereBuilder = (DBTag.Tag.Id == aId.ToArray());
            aCommad.WhereBuilder.And(DBTag.Tag.DataTypes == (int)aDataType);
            if (aBuilder != null)
            {
                if (aJoin)
                {
                    aCommad.WhereBuilder.And(aBuilder);
                }
                else
                {
                    aCommad.WhereBuilder.Or(aBuilder);
                }
            }
            return aCommad;
        }

		/// <summary>
		/// Updates the tag value and local status of one row, matched by id plus data type. The
		/// repeat status is written only when aRepeat has a value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int UpdateTag(DBIndex aIndex, long aId, ELocalMateriayType aDataType, int aType, String aLoclStatus, long? aRepeat = null)
        {
            WhereBuilder aWhere = (DBTag.Tag.Id == aId);
            aWhere.And(DBTag.Tag.DataTypes == (int)aDataType);
            var aPara = new ParameterArray();
            aPara.Add(DBTag.Tag.Tags, aType);
            aPara.Add(DBTag.Tag.LocalStatus, aLoclStatus);
            // Callers that pass no repeat status leave the stored one as it is.
            if (aRepeat.HasValue) aPara.Add(DBTag.Tag.RepeatStatus, aRepeat.Value);
            return DBTag.Tag.Update(aPara, aWhere).ExecuteNonQuery(aIndex);
        }
		/// <summary>
		/// Unexecuted form of UpdateTag, built in the same way, so the two should be changed
		/// together.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Command UpdateTagCommand(long aId, ELocalMateriayType aDataType, int aType, string aLoclStatus, long? aRepeat = null)
        {
            WhereBuilder aWhere = (DBTag.Tag.Id == aId);
            aWhere.And(DBTag.Tag.DataTypes == (int)aDataType);
            var aPara = new ParameterArray();
            aPara.Add(DBTag.Tag.Tags, aType);
            aPara.Add(DBTag.Tag.LocalStatus, aLoclStatus);
            // Callers that pass no repeat status leave the stored one as it is.
            if (aRepeat.HasValue) aPara.Add(DBTag.Tag.RepeatStatus, aRepeat.Value);
            return DBTag.Tag.Update(aPara, aWhere);
        }

		/// <summary>
		/// Maps one tag row to its seven column parameters. Enums are stored as their int values.
		/// Null local or repeat status strings are passed through unchanged, and what the parameter
		/// layer does with them is not decided here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Parameter[] GetParameter(long aId, long aGorupId, long aPlanId, ETagType aType, ELocalMateriayType aDataType, string aLocalStatus = null, string aRepeat = null)
        {
            return new Parameter[]
         {
             DBTag.Tag.Id == aId,
             DBTag.Tag.DataTypes == (int)aDataType,
             DBTag.Tag.Tags == (int)aType,
             DBTag.Tag.LocalStatus == aLocalStatus,
             DBTag.Tag.RepeatStatus == aRepeat,
             DBTag.Tag.GroupID == aGorupId,
             DBTag.Tag.PlanID== aPlanId,
         };
        }

		/// <summary>
		/// Sets RepeatStatus on every tag of one data type, optionally limited to the given ids and
		/// to aWhere. A null or empty id list adds no id filter, so the update then covers all rows
		/// of that type that match aWhere, or all rows of that type if aWhere is also null. The
		/// affected-row figure from ExecuteNonQuery is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int UpdateRepeat(DBIndex aIndex, List<long> aId, ELocalMateriayType aDataType, long aRepeat, WhereBuilder aWhere = null)
        {
            var aComad = DBTag.Tag.Update(DBTag.Tag.RepeatStatus == aRepeat);
            aComad.WhereBuilder = DBTag.Tag.DataTypes == (int)aDataType;
            if (aId != null && aId.Count > 0)
            {
                aComad.WhereBuilder.And(DBTag.Tag.Id == aId.ToArray());
            }
            if (aWhere != null)
            {
                aComad.WhereBuilder.And(aWhere);
            }
            return aComad.ExecuteNonQuery(aIndex);
        }

		/// <summary>
		/// Plan-scoped variant: sets RepeatStatus on all tags of one data type in the given plan.
		/// It starts the command with AsyncExecuteNonQuery and returns nothing, so the caller gets
		/// no row count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void UpdateRepeat(DBIndex aIndex, long aPlanId, ELocalMateriayType aDataType, long aRepeat, WhereBuilder aWhere = null)
        {
            var aComad = DBTag.Tag.Update(DBTag.Tag.RepeatStatus == aRepeat);
            aComad.WhereBuilder = DBTag.Tag.DataTypes == (int)aDataType;
            aComad.WhereBuilder.And(DBTag.Tag.PlanID == aPlanId);
            if (aWhere != null)
            {
                aComad.WhereBuilder.And(aWhere);
            }
            aComad.AsyncExecuteNonQuery(aIndex);
        }
		/// <summary>
		/// Reads LogoId from the MaterialMcLogo table for rows whose AuditState is not 2. The
		/// account id is used only to choose the database, not as a filter. There is no ordering,
		/// so the value is whichever row ExecuteScalar sees first. The method returns null when no
		/// row matches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long? GetIdeaLogoDefaultFirst(long accId)
        {
            var aCommad = DBMaterialMcLogo.MaterialMcLogo.Select(DBMaterialMcLogo.MaterialMcLogo.LogoId);
            aCommad.WhereBuilder = (DBMaterialMcLogo.MaterialMcLogo.AuditState != 2);
            var aTemp = aCommad.ExecuteScalar(DBKeyHelper.GetDBIndex(accId));
            if (aTemp == null)
            {
                return null;
            }
            return MyConvert.ToLong(aTemp);
        }
		/// <summary>
		/// Maps a material type to a status code. Any type other than Group, Plan or Keyword,
		/// including values added to the enum later, falls through to 8.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int GetEffectStatus(ELocalMateriayType aType)
        {
            switch (aType)
            {
                case ELocalMateriayType.Group:
                    return 0;
                case ELocalMateriayType.Plan:
                    return 4;
                case ELocalMateriayType.Keyword:
                    return 1;
                default:
                    return 8;
            }
        }

		/// <summary>
		/// Thin wrapper that returns MyMD5.GetRepeatTag for the given string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static long ComputeRepeatTag(String a){return MyMD5.GetRepeatTag(a);}
		/// <summary>
		/// Process-wide cache from remote image URL to the resized local file made by
		/// GetApppicLocalPath. Entries are added and never removed, and the dictionary has no
		/// locking of its own.
		/// </summary>
		private static Dictionary<string, string> _appPicPathCache = new Dictionary<string, string>();

		/// <summary>
		/// Converts a raw value to the CLR type used for a column DataType. Money becomes double,
		/// Date and DateTime share the DateTime conversion, and any type not listed is turned into
		/// a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object Convert(DataType aType, object aValue)
        {
            switch (aType)
            {
                case DataType.SmallInt:
                    return MyConvert.ToShort(aValue);
                case DataType.Int:
                    return MyConvert.ToInt(aValue);
                case DataType.BigInt:
                    return MyConvert.ToLong(aValue);
                case DataType.NVarChar:
                    return MyConvert.ToString(aValue);
                case DataType.Money:
                    return MyConvert.ToDouble(aValue);
                case DataType.Decimal:
                    return MyConvert.ToDecimal(aValue);
                case DataType.Float:
                    return MyConvert.ToFloat(aValue);
                case DataType.Date:
                case DataType.DateTime:
                    return MyConvert.ToDateTime(aValue);
                default:
                    return MyConvert.ToString(aValue);
            }
        }
		/// <summary>
		/// Adds a value to the parameter array using the nullable converters, where GetParameter
		/// below uses the non-nullable ones. Choose between them by whether the column should
		/// receive a null or a converted default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void AddPara(Column aColumn, object aValue, ref ParameterArray aArray)
        {
            switch (aColumn.Type)
            {
                case DataType.SmallInt:
                    aArray.Add(aColumn, MyConvert.ToNullableShort(aValue));
                    break;
                case DataType.Int:
                    aArray.Add(aColumn, MyConvert.ToNullableInt(aValue));
                    break;
                case DataType.BigInt:
                    aArray.Add(aColumn, MyConvert.ToNullableLong(aValue));
                    break;
                case DataType.NVarChar:
                    aArray.Add(aColumn, MyConvert.ToString(aValue));
                    break;
                case DataType.Money:
                    aArray.Add(aColumn, MyConvert.ToNullableDouble(aValue));
                    break;
                case DataType.Decimal:
                    aArray.Add(aColumn, MyConvert.ToNullableDecimal(aValue));
                    break;
                case DataType.Float:
                    aArray.Add(aColumn, MyConvert.ToNullableFloat(aValue));
                    break;
                case DataType.Date:
                case DataType.DateTime:
                    aArray.Add(aColumn, MyConvert.ToNullableDateTime(aValue));
                    break;
                default:
                    aArray.Add(aColumn, MyConvert.ToString(aValue));
                    break;
            }
        }
		/// <summary>
		/// Adds a value converted with the plain converters and passes aIgronNull through to
		/// ParameterArray.Add. Unlike Convert and AddPara, there is no Date or DateTime case here,
		/// so date columns reach the default branch and are added as strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void GetParameter(Column aColumn, object aValue, ref ParameterArray aArray, bool aIgronNull=false)
        {
            switch (aColumn.Type)
            {
                case DataType.SmallInt:
                    aArray.Add(aColumn, MyConvert.ToShort(aValue), aIgronNull);
                    break;
                case DataType.Int:
                    aArray.Add(aColumn, MyConvert.ToInt(aValue), aIgronNull);
                    break;
                case DataType.BigInt:
                    aArray.Add(aColumn, MyConvert.ToLong(aValue), aIgronNull);
                    break;
                case DataType.NVarChar:
                    aArray.Add(aColumn, MyConvert.ToString(aValue), aIgronNull);
                    break;
                case DataType.Money:
                    aArray.Add(aColumn, MyConvert.ToDouble(aValue), aIgronNull);
                    break;
                case DataType.Decimal:
                    aArray.Add(aColumn, MyConvert.ToDecimal(aValue), aIgronNull);
                    break;
                case DataType.Float:
                    aArray.Add(aColumn, MyConvert.ToFloat(aValue), aIgronNull);
                    break;
                default:
                    aArray.Add(aColumn, MyConvert.ToString(aValue), aIgronNull);
                    break;
            }
        }
		/// <summary>
		/// Tells whether a new value equals the original under the column's type. Numeric types are
		/// converted first, so different representations that convert to the same number compare
		/// equal. NVarChar, Date, DateTime and other types are compared as strings. If both values
		/// are null the result is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool CheckValue(Column aColumn, object aValue, object aOriValue)
        {
            switch (aColumn.Type)
            {
                case DataType.SmallInt:
                    return MyConvert.ToShort(aValue) == MyConvert.ToShort(aOriValue);
                case DataType.Int:
                    return MyConvert.ToInt(aValue) == MyConvert.ToInt(aOriValue);
                case DataType.BigInt:
                    return MyConvert.ToLong(aValue) == MyConvert.ToLong(aOriValue);
                case DataType.Money:
                    return MyConvert.ToDouble(aValue) == MyConvert.ToDouble(aOriValue);
                case DataType.Decimal:
                    return MyConvert.ToDecimal(aValue) == MyConvert.ToDecimal(aOriValue);
                case DataType.Float:
                    return MyConvert.ToFloat(aValue) == MyConvert.ToFloat(aOriValue);
                default:
                    // String comparison starts from whichever side is non-null, so Equals is never
                    // called on a null string. A null on one side is compared through its
                    // MyConvert.ToString form.
                    if (aValue != null)
                    {
                        return MyConvert.ToString(aValue).Equals(MyConvert.ToString(aOriValue));
                    }
                    if (aOriValue != null)
                    {
                        return MyConvert.ToString(aOriValue).Equals(MyConvert.ToString(aValue));
                    }
                    return true;
            }
        }
		/// <summary>
		/// Same comparison rules as CheckValue, including the null handling in the default branch.
		/// Any change to one of these should be made to all three.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool CheckPara(Column aColumn, object aValue, object aOriValue)
		{
			switch (aColumn.Type)
			{
				case DataType.SmallInt:
					return MyConvert.ToShort(aValue) == MyConvert.ToShort(aOriValue);
				case DataType.Int:
					return MyConvert.ToInt(aValue) == MyConvert.ToInt(aOriValue);
				case DataType.BigInt:
					return MyConvert.ToLong(aValue) == MyConvert.ToLong(aOriValue);
				case DataType.Money:
					return MyConvert.ToDouble(aValue) == MyConvert.ToDouble(aOriValue);
				case DataType.Decimal:
					return MyConvert.ToDecimal(aValue) == MyConvert.ToDecimal(aOriValue);
				case DataType.Float:
					return MyConvert.ToFloat(aValue) == MyConvert.ToFloat(aOriValue);
				default:
					if (aValue != null)
					{
						return MyConvert.ToString(aValue).Equals(MyConvert.ToString(aOriValue));
					}
					if (aOriValue != null)
					{
						return MyConvert.ToString(aOriValue).Equals(MyConvert.ToString(aValue));
					}
					return true;
			}
		}
		/// <summary>
		/// Same comparison as CheckPara, but keyed by a bare DataType for callers that have no
		/// Column object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool CheckParaByType(DataType aType, object aValue, object aOriValue)
		{
			switch (aType)
			{
				case DataType.SmallInt:
					return MyConvert.ToShort(aValue) == MyConvert.ToShort(aOriValue);
				case DataType.Int:
					return MyConvert.ToInt(aValue) == MyConvert.ToInt(aOriValue);
				case DataType.BigInt:
					return MyConvert.ToLong(aValue) == MyConvert.ToLong(aOriValue);
				case DataType.Money:
					return MyConvert.ToDouble(aValue) == MyConvert.ToDouble(aOriValue);
				case DataType.Decimal:
					return MyConvert.ToDecimal(aValue) == MyConvert.ToDecimal(aOriValue);
				case DataType.Float:
					return MyConvert.ToFloat(aValue) == MyConvert.ToFloat(aOriValue);
				default:
					if (aValue != null)
					{
						return MyConvert.ToString(aValue).Equals(MyConvert.ToString(aOriValue));
					}
					if (aOriValue != null)
					{
						return MyConvert.ToString(aOriValue).Equals(MyConvert.ToString(aValue));
					}
					return true;
			}
		}
		/// <summary>
		/// Translates an image URL from the source account into the matching URL or file for the
		/// target account. Null input gives null. Paths that start with neither image prefix are
		/// returned unchanged. Otherwise the image's MD5 is looked up in the source database, and
		/// that MD5 is used to find the image in the target database. Any exception is logged and
		/// the original path is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ConvertImagePath(long aTargetAcc, long aSourceAcc, string aPath)
        {
            try
            {
                if (aPath == null)
                {
                    return null;
                }
                if (!aPath.StartsWith(VALUE.HC_WEB_IMG) && !aPath.StartsWith(VALUE.HC_IMG))
                {
                    return aPath;
                }
                // The select lists MD5 first, so ExecuteScalar on this command yields the MD5 of
                // the image whose uploaded URL equals aPath.
                var aCommad = DBImagesMd5.ImagesMd5.Select(DBImagesMd5.ImagesMd5.MD5, DBMaterialUploadImage.MaterialUploadImage.HcImageUrl);
                aCommad.InnerJoin(DBMaterialUploadImage.MaterialUploadImage, new ColumnPair(DBImagesMd5.ImagesMd5.Id, DBMaterialUploadImage.MaterialUploadImage.Id));
                aCommad.WhereBuilder = (DBMaterialUploadImage.MaterialUploadImage.HcImageUrl == aPath);
                var aMd5 = aCommad.ExecuteScalar(DBKeyHelper.GetDBIndex(aSourceAcc));
                // An image URL that is unknown in the source account gives null rather than the
                // original path.
                if (aMd5 == null)
                {
                    return null;
                }
                // The same joined command is reused with a new condition, so the second query
                // selects by MD5 in the target account's database.
                aCommad.WhereBuilder = (DBImagesMd5.ImagesMd5.MD5 == aMd5.ToString());
                var aReader = aCommad.ExecuteDataReader(DBKeyHelper.GetDBIndex(aTargetAcc));
                // When the target account has no uploaded copy, the method falls back to a file in
                // the local material folder whose name contains the MD5 and whose extension does
                // not contain .tmp. Files saved by DownloadImage are named this way. If no such
                // file exists, the original path is returned.
                if (aReader == null || aReader.Count == 0)
                {
                    var aInfo = new DirectoryInfo(Config.GetUserMaterialPath((QuaveNor.EPlatform)EPlatform.Baidu, EForderType.NewADVer));
                    var aFile = aInfo.GetFiles().Find(a => a.Name.Contains(aMd5.ToString()) && !a.Extension.Contains(".tmp"));
                    if (aFile == null)
                    {
                        return aPath;
                    }
                    return aFile.FullName;
                }
                // Returns the uploaded URL of the first target row with that MD5.
                return (string)aReader.Read().FirstOrDefault()[DBMaterialUploadImage.MaterialUploadImage.HcImageUrl];
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("Error_BtAg_ConvertImagePath_UDW2024", e);
                return aPath;
            }
        }
		/// <summary>
		/// Returns a 120 by 120 local copy of a remote image for app display, creating it on first
		/// request and serving later requests from _appPicPathCache. Inputs that start with neither
		/// image prefix, and downloads that fail, give back the input unchanged, and the failed
		/// ones are not cached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetApppicLocalPath(string aHcUrl)
        {
            if (!aHcUrl.StartsWith(VALUE.HC_WEB_IMG) && !aHcUrl.StartsWith(VALUE.HC_IMG))
            {
                return aHcUrl;
            }
            string aPath = "";
            if (_appPicPathCache.TryGetValue(aHcUrl, out aPath))
            {
                return aPath;
            }
            string aMd5 = "";
            string aSrcPath = DownloadImage(aHcUrl, out aMd5, "ImageApp");
            if (aSrcPath == null)
            {
                return aHcUrl;
            }
            // The bitmap is copied and the file-backed source is disposed at once. A Bitmap loaded
            // from a file keeps that file locked until disposed, and the copy does not.
            Bitmap aBitmap;
            using (Bitmap aSrc = new Bitmap(aSrcPath))
            {
                aBitmap = new Bitmap(aSrc);
            }
            var bDir = Config.GetUserMaterialPath((QuaveNor.EPlatform)EPlatform.Baidu, EForderType.NewADVer) + "ImageApp";
            if (!Directory.Exists(bDir))
            {
                Directory.CreateDirectory(bDir);
            }
            // The output name is the content MD5 from DownloadImage, so two URLs for the same
            // image share one thumbnail file.
            var bPath = Config.GetUserMaterialPath((QuaveNor.EPlatform)EPlatform.Baidu, EForderType.NewADVer) + @"\" + "ImageApp" + @"\" + aMd5 + ".jpg";
            SDK.MaterialHelper.ResizeImage(aBitmap, 120, 120, InterpolationMode.HighQualityBicubic).Save(bPath);
            _appPicPathCache[aHcUrl] = bPath;
            return bPath;
        }


		/// <summary>
		/// Downloads a URL with a GET request, streams it into a GUID-named temp file under the
		/// ImageOri folder, and takes the file's MD5 from Cloud.GetFileInfo. It then copies the
		/// file to EndDir as MD5.jpg unless a file of that name already exists, so identical
		/// content is stored once. The method returns that path and sets Md5. On any exception it
		/// logs, sets Md5 to an empty string and returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string DownloadImage(String Url, out string Md5, string EndDir = "ImageDownload")
        {
            string NewDir = Config.GetUserMaterialPath((QuaveNor.EPlatform)EPlatform.Baidu, EForderType.NewADVer) + "\\" + EndDir;//图片保存到的本地的路径
            string OriDir = Config.GetDownMaterialFilePath("ImageOri") + "\\" + EndDir;//图片保存到的本地的路径
            System.Net.WebResponse response = null;
            try
            {
                int count = 0;
                //打开网络连接
                System.Net.WebRequest request = System.Net.WebRequest.Create(Url);
                request.Method = "GET";
                // A timeout of zero or less leaves the request's default timeout in place, and the
                // configured proxy is applied only when the system proxy is not in use.
                if (Config.TimeOut > 0)
                {
                    request.Timeout = Config.TimeOut;
                }
                if (!Config.IsSysProxy)
                {
                    request.Proxy = Config.Proxy;
                }
                response = request.GetResponse();
                System.IO.Stream stream = response.GetResponseStream();
                //打开本地文件

                string aTempFile = Path.Combine(OriDir, MyGuid.NewGuid() ?? "");
                FileInfo aInfo = new FileInfo(aTempFile);
                if (!aInfo.Exists && !Directory.Exists(aInfo.DirectoryName))
                {
                    Directory.CreateDirectory(aInfo.DirectoryName);
                }
                using (System.IO.FileStream fs = new System.IO.FileStream(aTempFile, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                {
                    // Reads in 100 KB chunks until Read returns zero or less, writing each chunk
                    // to the temp file as it arrives.
                    byte[] buffer = new byte[1024 * 100];
                    while (true)
                    {
                        int size = stream.Read(buffer, 0, buffer.Length);
                        if (size <= 0)
                        {
                            break;
                        }
                        count += size;
                        //写入数据
                        fs.Write(buffer, 0, size);
                    }
                }
                var bPath = SDK.Ellanix.Cloud.GetFileInfo(aTempFile);
                Md5 = bPath.MD5;
                string aPath = System.IO.Path.Combine(NewDir, bPath.MD5 + ".jpg");
                if (!Directory.Exists(NewDir))
                {
                    Directory.CreateDirectory(NewDir);
                }
                if (!File.Exists(aPath))
                {
                    File.Copy(aTempFile, aPath);
                }
                // The temp file is removed asynchronously after the copy. The response and its
                // stream are closed in the finally block.
                FileManager.AsynDeleteFile(aTempFile);
                return aPath;
            }
            catch (Exception)
            {
                AppLogger.Logger.Error("Error_Btag_DownloadImage_EXQ2024");
                Md5 = "";
                return null;
            }
            finally
            {
                if (response != null)
                {
                    response.Close();
                }
            }
        }
		/// <summary>
		/// Puts urlParam into a landing URL, at the front of the query when position is 1 and at
		/// the end otherwise. UrlAD._D marks URLs that already carry a marker parameter. Without
		/// the marker: "h?x=1" with "p=2" and position 1 gives "h?p=2&amp;x=1", position 2 gives
		/// "h?x=1&amp;p=2", and "h" gives "h?p=2". An empty or null url gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string AddUrlParam(int position, string url, string urlParam)
        {
            string returnUrl = url;
            //如果跳转链接为空
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            //如果跳转链接中已经有掉词参数了
            if (url.Contains(UrlAD._D))
            {
                //如果跳转链接中有这个参数
                if (url.Contains(urlParam))
                {
                    //如果跳转链接中沿问号后面还有其他参数
                    if (url.Contains("&"))
                    {
                        //参数放首位
                        if (position == 1)
                        {
                            //如果跳转链接已经包含此参数，其位置就不用调整了
                            if (!url.Contains("kwds=EllanixElementText&"))
                            {
                                // Moves an existing parameter to the front. For "h?x=1&p=2" with
                                // "p=2", the query "x=1&p=2" loses "&p=2", giving "h?p=2&x=1".
                                // This is skipped when the URL contains the literal text tested
                                // just above.
                                returnUrl = url.Substring(0, url.IndexOf("?") + 1) + urlParam + "&" + url.Substring(url.IndexOf("?") + 1).Replace("&" + urlParam, string.Empty);
                            }
                        }
                        else
                        {
                            //如果参数在尾部，则不用调整参数的位置
                            if (url.Contains(urlParam + "&"))
                            {
                                // Moves a parameter that is followed by "&" to the end. For
                                // "h?p=2&x=1", removing "p=2&" and appending gives "h?x=1&p=2".
                                returnUrl = url.Replace(urlParam + "&", string.Empty) + "&" + urlParam;
                            }
                        }
                    }
                }
                else
                {
                    if (url.Contains("&"))
                    {
                        // 其他参数
                        List<string> strList = url.Substring(url.IndexOf("?") + 1).Split('&').ToList();
                        // 先删除tdk
                        strList.RemoveAt(strList.FindIndex(p => p.Contains(UrlAD._D)));
                        returnUrl = string.Join("&", strList.ToArray());
                        // 前面带参数
                        if (position == 1)
                        {
                            returnUrl = url.Substring(0, url.IndexOf("?") + 1) + urlParam + "&" + returnUrl;
                        }
                        //后面带参数
                        else
                        {
                            returnUrl = url.Substring(0, url.IndexOf("?") + 1) + returnUrl + "&" + urlParam;
                        }
                    }
                    else
                    {
                        //如果没有添加,则加参数
                        returnUrl = url.Substring(0, url.IndexOf("?") + 1) + urlParam;
                    }
                }
            }
            else if (url.Contains("?"))
            {
                if (position == 1)
                {
                    returnUrl = url.Substring(0, url.IndexOf("?") + 1) + urlParam + "&" + url.Substring(url.IndexOf("?") + 1);
                }
                else
                {
                    returnUrl = url + "&" + urlParam;
                }
            }
            else
            {
                returnUrl = url + "?" + urlParam;
            }

            return returnUrl;
        }


		/// <summary>
		/// Runs the accumulated commands as one batch once the list holds at least aMax of them,
		/// then clears the list. It returns true only when a batch was run. Below the threshold,
		/// for example 9999 commands with the default 10000, nothing runs and false is returned. If
		/// execution throws, the error is logged, false is returned and the list is kept.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ExequteCommand(List<Command> aCommands, DBIndex aIndex, int aMax = 10000)
        {
            try
            {
                if (aCommands.Count >= aMax)
                {
                    Operation.ExecuteNonQuery(aIndex, aCommands.ToArray());
                    aCommands.Clear();
                    return true;
                }
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("BTag_ExequteCommand", e);
            }
            return false;
        }
		/// <summary>
		/// Adds a caller's local count to a shared Progress once the count reaches aMax, then
		/// resets the count. The read, add and set happen under aLock, so parallel workers can
		/// share one Progress. A null progress returns true so callers keep going. Cancellation or
		/// an exception returns false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool Report(Progress aProgress, object aLock, ref Int32 aCount, int aMax = 10000)
        {
            try
            {
                if (aProgress == null)
                {
                    return true;
                }
                if (aProgress.IsCancel)
                {
                    return false;
                }
                if (aCount >= aMax)
                {
                    lock (aLock)
                    {
                        var aTemp = MyConvert.ToInt(aProgress.Value);
                        aTemp += aCount;
                        aProgress.SetValue(aTemp);
                        aCount = 0;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                AppLogger.Logger.Error("BTag_ExequteCommand", e);
            }
            return false;
        }
		/// <summary>
		/// Removes from the query every item that starts with ParaAuto.PREFIX, and every empty
		/// item. Null, an empty string or the placeholder text checked first give an empty string.
		/// For "h?a=1&amp;" + PREFIX + "x" the result is "h?a=1". If every item is removed, the
		/// base URL is returned with no "?".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetDelXlParamNewUrl(string aUrl)//处理定制参数
        {
            if (aUrl == null || aUrl.Equals("") || aUrl.Equals("无"))
            {
                return string.Empty;
            }
            string sUrl = aUrl;
            string aMoShunUrl = string.Empty;
            // Everything from the "-mohPcUrl-" marker onward is split off before the query is
            // parsed and appended again at the end, so it is never treated as query items.
            if (sUrl.Contains("-mohPcUrl-"))
            {
                int aRee = sUrl.IndexOf("-mohPcUrl-");
                aMoShunUrl = sUrl.Substring(aRee);
                sUrl = sUrl.Substring(0, aRee);
            }
            string aNewUrl = "";
            // When there is no "?", the first "&" is taken as the query start. The rebuilt URL
            // below always joins base and query with "?".
            int temp = sUrl.IndexOf("?");
            if (temp == -1)
            {
                temp = sUrl.IndexOf("&");
            }
            if (temp == -1)
            {
                aNewUrl = sUrl;
                return aNewUrl;
            }
            string aQuery = sUrl.Substring(temp + 1);
            if (string.IsNullOrEmpty(aQuery))
            {
                aNewUrl = sUrl;
                return aNewUrl;
            }
            string aBeginUrl = sUrl.Substring(0, temp);
            string[] aQueryC = aQuery.Split('&');
            string aBeginQuery = string.Empty;
            for (int b = 0; b < aQueryC.Length; b++)
            {
                if (!aQueryC[b].StartsWith(ParaAuto.PREFIX) && !String.IsNullOrEmpty(aQueryC[b]))
                {
                    aBeginQuery += aQueryC[b];
                    aBeginQuery += "&";
                }
            }
            if (aBeginQuery.Length > 0)
            {
                int length = aBeginQuery.Length - 1;
                aBeginQuery = aBeginQuery.Substring(0, length);
            }
            if (String.IsNullOrEmpty(aBeginQuery))
            {
                aNewUrl = aBeginUrl;
            }
            else
            {
                aNewUrl = aBeginUrl + "?" + aBeginQuery;
            }
            if (!String.IsNullOrEmpty(aMoShunUrl))
            {
                aNewUrl += aMoShunUrl;
            }
            return aNewUrl;
        }
		/// <summary>
		/// Same clean-up as GetDelXlParamNewUrl, after which Para is put first among the kept
		/// items. For "h?a=1&amp;" + PREFIX + "x" with Para "P" the result is "h?P&amp;a=1". The
		/// "-mohPcUrl-" tail is preserved and re-appended on every return path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetAddXlParamNewUrl(string aUrl, string Para)
        {
            if (aUrl == null || aUrl.Equals("") || aUrl.Equals("无"))
            {
                return "";
            }
            string aNewUrl = "";
            string aPara = Para;

            string sUrl = aUrl;
            string aMoShunUrl = string.Empty;
            if (aUrl.Contains("-mohPcUrl-"))
            {
                int aRee = sUrl.IndexOf("-mohPcUrl-");
                aMoShunUrl = sUrl.Substring(aRee);
                sUrl = sUrl.Substring(0, aRee);
            }


            int temp = sUrl.IndexOf("?");
            if (temp == -1)
            {
                temp = sUrl.IndexOf("&");
            }
            if (temp == -1)
            {
                // With no separator at all, Para becomes the whole query, as in "h" giving "h?P".
                aNewUrl = sUrl + "?" + aPara;
                if (!string.IsNullOrEmpty(aMoShunUrl))
                {
                    aNewUrl += aMoShunUrl;
                }
                return aNewUrl;
            }

            string aQuery = sUrl.Substring(temp + 1);
            if (string.IsNullOrEmpty(aQuery))
            {
                // Here sUrl already ends with its separator, so Para is appended directly: "h?"
                // gives "h?P".
                aNewUrl = sUrl + aPara;
                if (!string.IsNullOrEmpty(aMoShunUrl))
                {
                    aNewUrl += aMoShunUrl;
                }
                return aNewUrl;
            }
            // The base keeps its own separator character, so a URL whose query starts at "&" keeps
            // "&" here instead of switching to "?".
            string aBeginUrl = sUrl.Substring(0, temp + 1);


            string[] aQueryC = aQuery.Split('&');
            string aBeginQuery = string.Empty;
            for (int b = 0; b < aQueryC.Length; b++)
            {
                if (!aQueryC[b].StartsWith(ParaAuto.PREFIX) && !String.IsNullOrEmpty(aQueryC[b]))
                {
                    aBeginQuery += aQueryC[b];
                    aBeginQuery += "&";
                }
            }
            if (aBeginQuery.Length > 0)
            {
                int length = aBeginQuery.Length - 1;
                aBeginQuery = aBeginQuery.Substring(0, length);
            }
            if (String.IsNullOrEmpty(aBeginQuery))
            {
                aNewUrl = aBeginUrl + aPara;
                if (!string.IsNullOrEmpty(aMoShunUrl))
                {
                    aNewUrl += aMoShunUrl;
                }
                return aNewUrl;
            }
            aBeginQuery = aPara + "&" + aBeginQuery;
            aNewUrl = aBeginUrl + aBeginQuery;
            if (!string.IsNullOrEmpty(aMoShunUrl))
            {
                aNewUrl += aMoShunUrl;
            }
            return aNewUrl;
        }
		/// <summary>
		/// Prefixes VALUE.HC_WEB_IMG unless the value is null, empty or already starts with either
		/// image prefix, in which case it is returned as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string AddHttp(string _targetUrl)
        {
            if (string.IsNullOrEmpty(_targetUrl)
                || _targetUrl.StartsWith(VALUE.HC_WEB_IMG) || _targetUrl.StartsWith(VALUE.HC_IMG))
            {
                return _targetUrl;
            }
            else
            {
                return _targetUrl = VALUE.HC_WEB_IMG + _targetUrl;
            }
        }
		/// <summary>
		/// Measures text in bytes of Encoding.Default, not in characters. The result therefore
		/// depends on the default code page of the runtime and machine. Null or empty text gives 0,
		/// and this method never returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int? GetLength(String keyword)
        {
            if (String.IsNullOrEmpty(keyword))
            {
                return 0;
            }
            return Encoding.Default.GetByteCount(keyword);
        }
    }
}
