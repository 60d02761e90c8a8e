/*
 * Stores and reads Kuaishou advertising material data for the partial DataMethods class: interest
 * trees, video records, video MD5 file records, hosting projects and account reports. Insert and
 * update methods turn model objects into ParameterArray rows through a private Get…Parameters
 * mapper. They wrap those rows in insert or update commands on the KuaiShou table definitions and
 * run them against the database chosen by GetDatabase(auth). Most write methods return the integer
 * from ExecuteNonQuery. Read methods build a select with an optional WhereBuilder, read rows
 * through ExecuteDataReader(...).Read(), and copy columns into model objects, returning an empty
 * list when Read() yields null. Where several commands go to Operation.ExecuteNonQuery, they are
 * passed in one call in the order they were added to the list.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou.Model;

namespace Prilarix.Data.V3.Kuaishou
{
	public partial class DataMethods
	{
		/// <summary>
		/// Flattens the whole interest tree into rows and writes them with a single multi-row
		/// insert. An empty infoArray builds no rows, so the method returns -1 without touching the
		/// database, which callers can tell apart from a count of 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ListInterest(Auth auth, BehaviorInterestItem[] infoArray)
		{
			Parameters[] array = this.BuildInterestParameters(infoArray);
			if (array.Length == 0)
			{
				return -1;
			}
			return KuaiShou.MaterialInterest.Insert(array.ToArray<Parameters>()).ExecuteNonQuery(this.GetDatabase(auth));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Parameters[] BuildInterestParameters(BehaviorInterestItem[] o)
		{
			// The rows come out depth-first, parent before children. For A with children B and C,
			// where B has child D, the order is A, B, D, C.
			List<Parameters> list = new List<Parameters>();
			foreach (BehaviorInterestItem item in o)
			{
				list.Add(this.GetInterestParameters(item).ToArray<Parameter>());
				// Only children are recursed into; a null or empty Children array ends that
				// branch.
				if (item.Children != null && item.Children.Length != 0)
				{
					// The recursive call returns its own flat array, so descendants at every depth
					// land in this one list.
					list.AddRange(this.BuildInterestParameters(item.Children));
				}
			}
			return list.ToArray();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ParameterArray GetInterestParameters(BehaviorInterestItem o)
		{
			// Maps one interest node to its columns. ParentId is written as it stands on the item;
			// the tree walk above does not set it.
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(KuaiShou.MaterialInterest.Id, new long?(o.Id), false);
			parameterArray.Add(KuaiShou.MaterialInterest.Name, o.Name, false);
			parameterArray.Add(KuaiShou.MaterialInterest.Level, new int?(o.Level), false);
			parameterArray.Add(KuaiShou.MaterialInterest.Des, o.Des, false);
			parameterArray.Add(KuaiShou.MaterialInterest.Count, new long?(o.Count), false);
			parameterArray.Add(KuaiShou.MaterialInterest.ParentId, o.ParentId, false);
			return parameterArray;
		}

		/// <summary>
		/// Builds the delete with no condition argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int DeleteInterestEvent(Auth auth)
		{
			return KuaiShou.MaterialInterest.Delete().ExecuteNonQuery(this.GetDatabase(auth));
		}

		/// <summary>
		/// All videos go into one insert command, so they are sent as one statement rather than one
		/// per video.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ListVideoEvent(Auth auth, VideoInfo[] infoArray)
		{
			List<Parameters> list = new List<Parameters>();
			foreach (VideoInfo o in infoArray)
			{
				list.Add((this.GetVideoParameters(o)));
			}
			return KuaiShou.MaterialVideo.Insert(list.ToArray()).ExecuteNonQuery(this.GetDatabase(auth));
		}

		/// <summary>
		/// Sends one update per video, each matched on its PhotoId, and passes the whole batch to
		/// Operation.ExecuteNonQuery in a single call. The full column set from GetVideoParameters
		/// is written, unlike the UpdateIgnoreNull updates used for hosting projects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int EditEvent(Auth auth, VideoInfo[] infoArray)
		{
			List<Command> list = new List<Command>();
			foreach (VideoInfo o in infoArray)
			{
				list.Add(KuaiShou.MaterialVideo.Update((this.GetVideoParameters(o)), KuaiShou.MaterialVideo.PhotoId == o.PhotoId));
			}
			return Operation.ExecuteNonQuery(this.GetDatabase(auth), list.ToArray());
		}

		/// <summary>
		/// An empty datas array passes null as the condition instead of a PhotoId filter. Otherwise
		/// the condition compares PhotoId against the whole array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int DeleteVideoEvent(Auth auth, params long[] datas)
		{
			return KuaiShou.MaterialVideo.Delete((datas.Length == 0) ? null : (KuaiShou.MaterialVideo.PhotoId == datas)).ExecuteNonQuery(this.GetDatabase(auth));
		}

		/// <summary>
		/// Supplies the same column set for both the insert in ListVideoEvent and the update in
		/// EditEvent, so a column added here changes both. Width, Height and Duration are wrapped
		/// as nullable values; the rest are passed as they are.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ParameterArray GetVideoParameters(VideoInfo o)
		{
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(KuaiShou.MaterialVideo.PhotoId, o.PhotoId, false);
			parameterArray.Add(KuaiShou.MaterialVideo.Width, new int?(o.Width), false);
			parameterArray.Add(KuaiShou.MaterialVideo.Height, new int?(o.Height), false);
			parameterArray.Add(KuaiShou.MaterialVideo.Url, o.Url, false);
			parameterArray.Add(KuaiShou.MaterialVideo.CoverUrl, o.CoverUrl, false);
			parameterArray.Add(KuaiShou.MaterialVideo.Signature, o.Signature, false);
			parameterArray.Add(KuaiShou.MaterialVideo.UploadTime, o.UploadTime, false);
			parameterArray.Add(KuaiShou.MaterialVideo.PhotoName, o.PhotoName, false);
			parameterArray.Add(KuaiShou.MaterialVideo.PhotoTag, o.PhotoTag, false);
			parameterArray.Add(KuaiShou.MaterialVideo.NewStatus, o.NewStatus, false);
			parameterArray.Add(KuaiShou.MaterialVideo.Duration, new long?(o.Duration), false);
			parameterArray.Add(KuaiShou.MaterialVideo.Source, o.Source, false);
			return parameterArray;
		}

		/// <summary>
		/// Works only when auth.Plat is KuaiShou; any other platform returns 0 at once with no
		/// database call. With isEqual true, rows whose PhotoId is in ids are deleted. With isEqual
		/// false, rows whose PhotoId is not in ids are deleted. An empty ids array leaves the
		/// WhereBuilder empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int DeleteVideoMd5Event(Auth auth, string[] ids, bool isEqual = true)
		{
			if (auth.Plat != QuaveNor.EPlatform.KuaiShou)
			{
				return 0;
			}
			WhereBuilder value = new WhereBuilder();
			if (ids.Length != 0)
			{
				// The string ids are cast to Value so that the == and != operators of the PhotoId
				// column take the whole list as one comparison.
				value.And(isEqual ? (KuaiShou.VideosMd5.PhotoId == (from k in ids
				select (Value)k).ToArray<Value>()) : (KuaiShou.VideosMd5.PhotoId != (from k in ids
				select (Value)k).ToArray<Value>()));
			}
			return KuaiShou.VideosMd5.Delete(value).ExecuteNonQuery(this.GetDatabase(auth));
		}

		/// <summary>
		/// Reads the MD5 record for each requested PhotoId. With no ids, no condition is added to
		/// the select.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<VideoMd5Info> GetVideoMd5ByVideoIdEvent(Auth auth, params string[] ids)
		{
			WhereBuilder whereBuilder = new WhereBuilder();
			if (ids.Length != 0)
			{
				whereBuilder.And(KuaiShou.VideosMd5.PhotoId == (from k in ids
				select (Value)k).ToArray<Value>());
			}
			Command command = KuaiShou.VideosMd5.Select(new SqlColumn[]
			{
				KuaiShou.VideosMd5.PhotoId,
				KuaiShou.VideosMd5.MD5,
				KuaiShou.VideosMd5.Extension,
				KuaiShou.VideosMd5.CoverExtension
			});
			command.WhereBuilder = whereBuilder;
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(this.GetDatabase(auth)).Read();
			if (enumerable == null)
			{
				return new List<VideoMd5Info>();
			}
			List<VideoMd5Info> list = new List<VideoMd5Info>();
			foreach (DataReaderItem dataReaderItem in enumerable)
			{
				// Each column is cast straight to string, so the four selected columns must come
				// back as strings or null.
				list.Add(new VideoMd5Info
				{
					PhotoId = (string)dataReaderItem[KuaiShou.VideosMd5.PhotoId],
					Md5 = (string)dataReaderItem[KuaiShou.VideosMd5.MD5],
					Extension = (string)dataReaderItem[KuaiShou.VideosMd5.Extension],
					CoverExtension = (string)dataReaderItem[KuaiShou.VideosMd5.CoverExtension]
				});
			}
			return list;
		}

		/// <summary>
		/// Builds a separate single-row insert for each record rather than one multi-row insert.
		/// All of them are then passed to Operation.ExecuteNonQuery in one call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ListMd5Event(Auth auth, VideoMd5Info[] infoArray)
		{
			List<Command> list = new List<Command>();
			foreach (VideoMd5Info o in infoArray)
			{
				list.Add(KuaiShou.VideosMd5.Insert(new Parameters[]
				{
					(this.GetVideoMd5Parameters(o))
				}));
			}
			return Operation.ExecuteNonQuery(this.GetDatabase(auth), list.ToArray());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ParameterArray GetVideoMd5Parameters(VideoMd5Info o)
		{
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(KuaiShou.VideosMd5.PhotoId, o.PhotoId, false);
			parameterArray.Add(KuaiShou.VideosMd5.MD5, o.Md5, false);
			parameterArray.Add(KuaiShou.VideosMd5.Extension, o.Extension, false);
			parameterArray.Add(KuaiShou.VideosMd5.CoverExtension, o.CoverExtension, false);
			return parameterArray;
		}

		/// <summary>
		/// Selects video columns from MaterialVideo together with MD5 columns from VideosMd5 and
		/// sorts by UploadTime. Each row then becomes a VideoFileInfo whose file paths are built
		/// from the MD5 and the stored extensions. A null or empty ids array leaves the select
		/// without a PhotoId filter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public List<VideoFileInfo> GetVideoMd5DetailEvent(Auth auth, params object[] ids)
		{
			Command command = KuaiShou.MaterialVideo.Select(new SqlColumn[]
			{
				KuaiShou.MaterialVideo.PhotoId,
				KuaiShou.VideosMd5.MD5,
				KuaiShou.VideosMd5.Extension,
				KuaiShou.VideosMd5.CoverExtension,
				KuaiShou.MaterialVideo.PhotoName,
				KuaiShou.MaterialVideo.Duration,
				KuaiShou.MaterialVideo.Width,
				KuaiShou.MaterialVideo.Height,
				KuaiShou.MaterialVideo.VideoFormat,
				KuaiShou.MaterialVideo.PhotoTag,
				KuaiShou.MaterialVideo.NewStatus,
				KuaiShou.MaterialVideo.UploadTime,
				KuaiShou.MaterialVideo.Source
			});
			if (ids != null && ids.Length != 0)
			{
				// The filter is on VideosMd5.PhotoId, not MaterialVideo.PhotoId, and the ids stay
				// as objects, without the Value cast used by the other selects.
				command.WhereBuilder = KuaiShou.VideosMd5.PhotoId == (from k in ids
				select k).ToArray<object>();
			}
			command.Sort = new Sort(KuaiShou.MaterialVideo.UploadTime, false);
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(this.GetDatabase(auth)).Read();
			if (enumerable == null)
			{
				return new List<VideoFileInfo>();
			}
			// The directory comes from the KuaiShou video material folder, using the
			// Prilarix.Common platform enum. DeleteVideoMd5Event checks a different platform enum
			// from QuaveNor.
			string directory = this.GetUserMaterialPath(Prilarix.Common.EPlatform.KuaiShou, EForderType.Video);
			List<VideoFileInfo> list = new List<VideoFileInfo>();
			foreach (DataReaderItem dataReaderItem in enumerable)
			{
				string text = (string)dataReaderItem[KuaiShou.VideosMd5.MD5];
				string text2 = (string)dataReaderItem[KuaiShou.VideosMd5.Extension];
				string text3 = (string)dataReaderItem[KuaiShou.VideosMd5.CoverExtension];
				// The video file and its thumbnail share the MD5 as the file name and differ only
				// by extension. With MD5 "abc", Extension "mp4" and CoverExtension "jpg", FullFile
				// is directory/abc.mp4 and ThumbnailImagePath is directory/abc.jpg. VideoFormat,
				// NewStatus and Source are read as strings and converted through MyConvert.ToInt
				// with 0 as the second argument before the enum cast.
				VideoFileInfo item = new VideoFileInfo
				{
					Id = (string)dataReaderItem[KuaiShou.MaterialVideo.PhotoId],
					Md5 = text,
					Extension = text2,
					CoverExtension = text3,
					Duration = (int)dataReaderItem[KuaiShou.MaterialVideo.Duration],
					Name = (string)dataReaderItem[KuaiShou.MaterialVideo.PhotoName],
					FullFile = Path.Combine(directory, text + "." + text2),
					ThumbnailImagePath = Path.Combine(directory, text + "." + text3),
					Width = (int)dataReaderItem[KuaiShou.MaterialVideo.Width],
					Height = (int)dataReaderItem[KuaiShou.MaterialVideo.Height],
					VideoFormat = (EVideoFormat)MyConvert.ToInt((string)dataReaderItem[KuaiShou.MaterialVideo.VideoFormat], 0),
					UploadTime = (DateTime)dataReaderItem[KuaiShou.MaterialVideo.UploadTime],
					VideoStatus = (QuaveNor.Kuaishou.EVideoStatus)MyConvert.ToInt((string)dataReaderItem[KuaiShou.MaterialVideo.NewStatus], 0),
					VideoSource = (QuaveNor.Kuaishou.EVideoSource)MyConvert.ToInt((string)dataReaderItem[KuaiShou.MaterialVideo.Source], 0)
				};
				list.Add(item);
			}
			return list;
		}

		/// <summary>
		/// Links each plan to its hosting project and stores the projects. The commands are ordered
		/// with one plan update per project first, then a single multi-row insert of all projects
		/// last, and all of them run in one Operation.ExecuteNonQuery call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int ListEvent(Auth auth, HostingProjectInfo[] data)
		{
			List<Command> list = new List<Command>();
			List<Parameters> list2 = new List<Parameters>();
			foreach (HostingProjectInfo o in data)
			{
				list2.Add((this.GetHostingProjectParameters(o)));
				// UpdateIgnoreNull writes only HostingProjectId and HostingProjectName onto the
				// plan row matched by PlanId, so other plan columns stay as they are.
				list.Add(KuaiShou.Plan.UpdateIgnoreNull((this.GetPlanHostingParameters(o)), KuaiShou.Plan.PlanId == (long)o.PlanId));
			}
			list.Add(KuaiShou.HostingProject.Insert(list2.ToArray()));
			return Operation.ExecuteNonQuery(this.GetDatabase(auth), list.ToArray());
		}

		/// <summary>
		/// Updates each project matched on ProjectId through UpdateIgnoreNull, the same call the
		/// plan updates above use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int EditEvent(Auth auth, HostingProjectInfo[] infoArray)
		{
			List<Command> list = new List<Command>();
			foreach (HostingProjectInfo o in infoArray)
			{
				list.Add(KuaiShou.HostingProject.UpdateIgnoreNull((this.GetHostingProjectParameters(o)), KuaiShou.HostingProject.ProjectId == o.ProjectId));
			}
			return Operation.ExecuteNonQuery(this.GetDatabase(auth), list.ToArray());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int DeleteHostingProjectEvent(Auth auth, params long[] datas)
		{
			// The ids are cast to Value for the ProjectId list comparison. An empty datas array
			// passes null as the condition instead.
			return KuaiShou.HostingProject.Delete((datas.Length == 0) ? null : (KuaiShou.HostingProject.ProjectId == (from k in datas
			select (Value)k).ToArray<Value>())).ExecuteNonQuery(this.GetDatabase(auth));
		}

		/// <summary>
		/// Maps every hosting project field to its column. Pause is stored as a number: null stays
		/// null, true becomes 2 and false becomes 1. Schedule, Target, FictionInfos, PhotoInfos and
		/// NameRule are nested objects, so they are stored as JSON text through
		/// MyJson.SerializeObject with "" as the second argument. Target goes into the AdDspTarget
		/// column.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ParameterArray GetHostingProjectParameters(HostingProjectInfo o)
		{
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(KuaiShou.HostingProject.ProjectId, o.ProjectId, false);
			parameterArray.Add(KuaiShou.HostingProject.ProjectName, o.ProjectName, false);
			parameterArray.Add(KuaiShou.HostingProject.HostingScene, o.HostingScene, false);
			parameterArray.Add(KuaiShou.HostingProject.SceneIds, o.SceneIds, false);
			parameterArray.Add(KuaiShou.HostingProject.Pause, (o.Pause != null) ? new int?(o.Pause.Value ? 2 : 1) : default(int?), false);
			parameterArray.Add(KuaiShou.HostingProject.PlanId, o.PlanId, false);
			parameterArray.Add(KuaiShou.HostingProject.PlanType, o.PlanType, false);
			parameterArray.Add(KuaiShou.HostingProject.AppId, o.AppId, false);
			parameterArray.Add(KuaiShou.HostingProject.WebUri, o.WebUri, false);
			parameterArray.Add(KuaiShou.HostingProject.UseAppMarket, o.UseAppMarket, false);
			parameterArray.Add(KuaiShou.HostingProject.AppStore, o.AppStore, false);
			parameterArray.Add(KuaiShou.HostingProject.StickerStyles, o.StickerStyles, false);
			parameterArray.Add(KuaiShou.HostingProject.CoverSlogans, o.CoverSlogans, false);
			parameterArray.Add(KuaiShou.HostingProject.ActionBar, o.ActionBar, false);
			parameterArray.Add(KuaiShou.HostingProject.Captions, o.Captions, false);
			parameterArray.Add(KuaiShou.HostingProject.ClickUrl, o.ClickUrl, false);
			parameterArray.Add(KuaiShou.HostingProject.ActionbarClickUrl, o.ActionbarClickUrl, false);
			parameterArray.Add(KuaiShou.HostingProject.AutoCreatePhoto, o.AutoCreatePhoto, false);
			parameterArray.Add(KuaiShou.HostingProject.BeginTime, o.BeginTime, false);
			parameterArray.Add(KuaiShou.HostingProject.EndTime, o.EndTime, false);
			parameterArray.Add(KuaiShou.HostingProject.Schedule, MyJson.SerializeObject(o.Schedule, ""), false);
			parameterArray.Add(KuaiShou.HostingProject.DayBudget, o.DayBudget, false);
			parameterArray.Add(KuaiShou.HostingProject.OcpxActionType, o.OcpxActionType, false);
			parameterArray.Add(KuaiShou.HostingProject.CpaBid, o.CpaBid, false);
			parameterArray.Add(KuaiShou.HostingProject.DeepConversionType, o.DeepConversionType, false);
			parameterArray.Add(KuaiShou.HostingProject.DeepConversionBid, o.DeepConversionBid, false);
			parameterArray.Add(KuaiShou.HostingProject.SiteId, o.SiteId, false);
			parameterArray.Add(KuaiShou.HostingProject.SmartCover, o.SmartCover, false);
			parameterArray.Add(KuaiShou.HostingProject.RoiRatio, o.RoiRatio, false);
			parameterArray.Add(KuaiShou.HostingProject.ConsultId, o.ConsultId, false);
			parameterArray.Add(KuaiShou.HostingProject.MerchandiseId, o.MerchandiseId, false);
			parameterArray.Add(KuaiShou.HostingProject.MerchandiseType, o.MerchandiseType, false);
			parameterArray.Add(KuaiShou.HostingProject.AssetMining, o.AssetMining, false);
			parameterArray.Add(KuaiShou.HostingProject.fictionId, o.FictionId, false);
			parameterArray.Add(KuaiShou.HostingProject.WebUriType, o.WebUriType, false);
			parameterArray.Add(KuaiShou.HostingProject.AdDspTarget, MyJson.SerializeObject(o.Target, ""), false);
			parameterArray.Add(KuaiShou.HostingProject.FictionInfos, MyJson.SerializeObject(o.FictionInfos, ""), false);
			parameterArray.Add(KuaiShou.HostingProject.PhotoInfos, MyJson.SerializeObject(o.PhotoInfos, ""), false);
			parameterArray.Add(KuaiShou.HostingProject.NameRule, MyJson.SerializeObject(o.NameRule, ""), false);
			return parameterArray;
		}

		/// <summary>
		/// Holds only the two plan columns that point back to the hosting project; ListEvent uses
		/// it for the plan updates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ParameterArray GetPlanHostingParameters(HostingProjectInfo o)
		{
			ParameterArray parameterArray = new ParameterArray();
			parameterArray.Add(KuaiShou.Plan.HostingProjectId, o.ProjectId, false);
			parameterArray.Add(KuaiShou.Plan.HostingProjectName, o.ProjectName, false);
			return parameterArray;
		}

		/// <summary>
		/// Looks up one template through GetTargetMd5Map and returns string.Empty when that id has
		/// no row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetTargetMd5(Auth auth, long packageTargetId)
		{
			string result;
			if (this.GetTargetMd5Map(auth, new long[]
			{
				packageTargetId
			}).TryGetValue(packageTargetId, out result))
			{
				return result;
			}
			return string.Empty;
		}

		/// <summary>
		/// Maps TemplateId to TargetMd5. An empty packageIds array adds no condition. TemplateId is
		/// read as a string and parsed with MyConvert.ToLong with 0L as the second argument. The
		/// dictionary indexer is used, so when two rows give the same id the later one overwrites
		/// the earlier.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Dictionary<long, string> GetTargetMd5Map(Auth auth, params long[] packageIds)
		{
			Dictionary<long, string> dictionary = new Dictionary<long, string>();
			WhereBuilder whereBuilder = new WhereBuilder();
			if (packageIds.Length != 0)
			{
				whereBuilder.And(KuaiShou.MaterialTargetTemplate.TemplateId == (from k in packageIds
				select (Value)k).ToArray<Value>());
			}
			Command command = KuaiShou.MaterialTargetTemplate.Select(new SqlColumn[]
			{
				KuaiShou.MaterialTargetTemplate.TargetMd5,
				KuaiShou.MaterialTargetTemplate.TemplateId
			});
			command.WhereBuilder = whereBuilder;
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(this.GetDatabase(auth)).Read();
			if (enumerable != null && enumerable.Count<DataReaderItem>() > 0)
			{
				foreach (DataReaderItem dataReaderItem in enumerable)
				{
					dictionary[MyConvert.ToLong((string)dataReaderItem[KuaiShou.MaterialTargetTemplate.TemplateId], 0L)] = (string)dataReaderItem[KuaiShou.MaterialTargetTemplate.TargetMd5];
				}
			}
			return dictionary;
		}

		/// <summary>
		/// Builds one row per report through GetAccountReportParameters and writes them all with a
		/// single multi-row insert into the AccountReport table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int AccountReporEvent(Auth auth, QuaveNor.Feed.Kuaishou.Model.AccountReport[] infoArray)
		{
			List<Parameters> list = new List<Parameters>();
			foreach (QuaveNor.Feed.Kuaishou.Model.AccountReport o in infoArray)
			{
				list.Add((this.GetAccountReportParameters(o)));
			}
			List<Parameters> list2 = list;
			return KuaiShou.AccountReport.Insert(list2.ToArray()).ExecuteNonQuery(this.GetDatabase(auth));
		}
	}
}
