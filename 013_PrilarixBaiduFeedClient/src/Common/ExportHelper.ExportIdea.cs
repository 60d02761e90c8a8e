/*
 * Builds one idea edit (IdeaEdit) for export from a fast-add row (MFastAdd). It attaches the idea
 * to the given plan and group IDs and reuses the ID of an existing idea with the same name. Rows
 * with no idea name, an idea type other than Creative or Custom, or no positive material style
 * code give null. Creative rows turn delimited title, image and video strings into an Elements set
 * and write a count summary back to sd.ideacontent. Other rows get one title plus pictures chosen
 * by material style, with an optional video, poster and cover. Failures go to ErrorLogHelper with
 * the progress value and error path and are not thrown.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.Baidu.Feed.Client.Controls;
using QuaveNor.Feed.Baidu;
using Prilarix.Baidu.Feed.Bll;
using QuaveNor.Ellanix;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace Prilarix.Baidu.Feed.Client.Common
{
	public partial class ExportHelper
	{
		private static IdeaEdit GetExportIdea(long _accountId, PlanEdit planEdit, GroupEdit groupEdit, MFastAdd sd, int _progress, string _errorPath)
		{
			// Null means no idea for this row; the type and style checks below return null the
			// same way.
			if (string.IsNullOrEmpty(sd.IdeaName))
			{ 
				return null;
			}
			IdeaEdit ideaEdit = new IdeaEdit();
			// IDs are copied only when positive; otherwise GroupId stays unset and the name lookup
			// below receives 0 through GetValueOrDefault.
			if (planEdit.PlanId > 0L)
				ideaEdit.PlanId = planEdit.PlanId;
			if (groupEdit.GroupId > 0L)
				ideaEdit.GroupId = groupEdit.GroupId;
			ideaEdit.IdeaName = sd.IdeaName;

			// A positive ID found by name inside the group makes this edit refer to that existing
			// idea rather than a new one.
			var id = BIdea.SelectIdByName(_accountId, ideaEdit.GroupId.GetValueOrDefault(), sd.IdeaName);
			if (id > 0)
			{
				ideaEdit.IdeaId = id;
			}

			if (sd.ideatype != EIdeatype.Creative && sd.ideatype != EIdeatype.Custom)
			{
				return null;
			}
			// Creative maps to 1 and Custom to 0. The value is also written back to
			// sd.IdeaTypeVal, and this happens before the style check can still return null.
			sd.IdeaTypeVal = ideaEdit.IdeaType = (sd.ideatype == EIdeatype.Creative ? 1 : 0);
			// The row holds the style as a description, which is mapped to its code here; a null
			// or non-positive code rejects the row on the next line.
			ideaEdit.Materialstyle = MyConvert.ToNullableLong(BaiduFeedEnumManager.GetCodeByDesc(BaiduFeedEnum.Materialstyle, sd.Materialstyle));
			if (!ideaEdit.Materialstyle.HasValue || ideaEdit.Materialstyle <= 0) { 
				return null;
			}
			ideaEdit.Material = new Material();
			ideaEdit.Material.Brand = sd.brand;
			ideaEdit.Material.NaUrl = sd.naurl;
			ideaEdit.Material.UserPortrait = GetUserporGoInt(_accountId, sd.userportrait, 4, _progress, _errorPath);
			// Rows whose subject is Ecommercestore get no monitor URL.
			if (sd.Subject != ESubject.Ecommercestore)
			{
				ideaEdit.Material.MonitorUrl = sd.monitorurl;
			}
			ideaEdit.Material.ExposureUrl = sd.exposureurl;
			ideaEdit.Material.UlkUrl = sd.ulink;
			ideaEdit.Material.UlkScheme = sd.ulinkscheme;
			// The landing Url is set only when the plan subject is 1 and there is no group or its
			// Bidtype is not 3.
			if (planEdit != null && planEdit.Subject == 1 && (groupEdit == null || groupEdit.Bidtype != 3))
			{
				ideaEdit.Material.Url = sd.url;
			}
			ideaEdit.Material.ExposureUrl = sd.exposureurl;
			ideaEdit.Material.UlkUrl = sd.ulink;
			ideaEdit.Material.UlkScheme = sd.ulinkscheme;
			if (planEdit != null && planEdit.Subject == 1 && (groupEdit == null || groupEdit.Bidtype != 3))
			{
				ideaEdit.Material.Url = sd.url;
			}

			#region 创意替换
			if (ideaEdit.IdeaType == 1)
			{
				var titles = new List<string>();
				// A title like "$$A!$$B$$" yields groups "A" and "B"; each is replaced by a random
				// article text, and empty results are dropped.
				string[] mvals = GetCreativeRegex(sd.Title);
				if (mvals != null && mvals.Length > 0)
				{
					foreach (var mval in mvals)
					{
						var marterialstyle = ideaEdit.Materialstyle.Value;
						var title = GetArticleTagof(mval, (int)marterialstyle, _progress, _errorPath);
						if (!string.IsNullOrEmpty(title))
						{
							titles.Add(title);
						}
					}
				}
				else
				{
					// A plain title is split on '|', so "x|y" becomes two titles.
					string[] orTitles = sd.Title.Split('|');
					if (orTitles != null)
					{
						titles.AddRange(orTitles);
					}
				}
				var horVideo = new List<string>();
				var verVideo = new List<string>();
				var pHImage = new List<string>();
				var pVImage = new List<string>();
				var singlePic = new List<string>();
				if (!string.IsNullOrEmpty(sd.Image1))
				{
					// Image1 is ';'-separated; each entry passes through FormatHttpUrl, and
					// entries it returns empty for are dropped.
					singlePic.AddRange(sd.Image1.Split(';').Select(a => FormatHttpUrl(a)).FindAll(b => { return !string.IsNullOrEmpty(b); }));
				}
				var largePic = new List<string>();
				if (!string.IsNullOrEmpty(sd.Image2))
				{
					largePic.AddRange(sd.Image2.Split(';').Select(a => FormatHttpUrl(a)).FindAll(b => { return !string.IsNullOrEmpty(b); }));
				}
				var pack3Pic = new List<string>();
				if (!string.IsNullOrEmpty(sd.Image3))
				{
					var piclist = sd.Image3.Split(';');
					if (piclist != null && piclist.Length > 0)
					{
						foreach (string s in piclist)
						{
							var vals = s.Split('|');
							if (vals.Length == 3)
							{
								pack3Pic.Add(string.Join("\u0001", vals.Select(a => FormatHttpUrl(a)).FindAll(b => { return !string.IsNullOrEmpty(b); })));
							}
						}
					}
				}
				if (!string.IsNullOrEmpty(sd.Video))
				{
					var au = string.Empty;
					var vals = sd.Video.Split(';');
					// Video is a flat list of triples: label;url;images. "L;u1;;V;u2;" splits into
					// six fields and so two groups. A count that is not a multiple of 3 drops
					// every video.
					if (vals.Length % 3 == 0)
					{
						var grvals = ListSplitHelper<string>.SplitByCount(new List<string>(vals), 3);

						foreach (List<string> orvals in grvals)
						{
							// Only the label compared into isV and the "视频处理左" label feed the
							// video lists; groups with other labels add nothing to them.
							var isV = "竖版图片视频合成".Equals(orvals[0]);
							long videoId = 0;
							// Only a positive VideoId is accepted; it is recorded through
							// UploadVideo.List with the source and returned URLs. Otherwise the
							// failure is logged and the group is skipped.
							var als = MaterialStyleHelper.SmartCropVideo(_accountId, orvals[1], null);
							if (als.VideoId.HasValue && als.VideoId.Value > 0)
							{
								videoId = als.VideoId.Value;
								UploadVideo.List(new VideoMaterial[]
								{
									new VideoMaterial
									{
										AccountId = _accountId,
										Plat = 9,
										SUrl = orvals[1],
										TUrl = als.Url
									}
								});
							}
							else
							{
								ErrorLogHelper.Write(new string[] { _progress.ToString(), "视频[" + orvals[1] + "]生成专属海报失败", _errorPath });
								continue;
							}

							au = als.Url;
							string hs = string.Empty;
							// With no image fields given, images come from GetKeywordsByVideo.
							// pHImage and pVImage are reassigned, not appended, so the last
							// qualifying group decides them.
							var kwchvals = orvals[2].Split(new string[] { "<&&>" }, StringSplitOptions.RemoveEmptyEntries);
							if (kwchvals == null || kwchvals.Length == 0 || kwchvals.Length == 1 && string.IsNullOrEmpty(kwchvals[0]))
							{
								hs = GetKeywordsByVideo(_accountId, videoId, isV, true, groupEdit.Ftypes, 0);
								if (!string.IsNullOrEmpty(au) && !string.IsNullOrEmpty(hs))
								{
									if (isV)
									{
										// For vertical videos the result's first "<&&>" part fills
										// pVImage, and the second part fills pHImage only when
										// there are exactly two parts.
										var aus = hs.Split(new string[] { "<&&>" }, StringSplitOptions.None);
										if (aus.Length == 2)
										{
											pHImage = aus[1].Split('|').ToList();
										}
										pVImage = aus[0].Split('|').ToList();
									}
									else if ("视频处理左" == orvals[0])
									{
										pHImage = hs.Split('|').ToList();
										pHImage.Add(string.Format("%%{0}<&&>%%&&{1}<&&>{2}&&%%", au, videoId, hs.TrimEnd(new char[]
											{
											'|'
											})));
									}
								}
							}
							else
							{
								if (kwchvals.Length >= 1)
								{
									// User-supplied images: the first segment is URL-formatted and
									// the second is uploaded with SimpleUploadImage, giving e.g.
									// "a|b<&&>c".
									hs += string.Join("|", kwchvals[0].Split('|').Select(a => FormatHttpUrl(a)).FindAll(b => { return !string.IsNullOrEmpty(b); }));
								}
								if (kwchvals.Length > 1)
								{
									hs += "<&&>" + string.Join("|", kwchvals[1].Split('|').Select(a => UploadHelper.SimpleUploadImage(_accountId, a, 2)).FindAll(b => { return !string.IsNullOrEmpty(b); }));
								}
							}
							// Each kept video becomes "%%url<&&>%%&&id<&&>images&&%%" with
							// trailing '|' trimmed; au="U", id 5 and hs="a|b|" give
							// "%%U<&&>%%&&5<&&>a|b&&%%".
							if (!string.IsNullOrEmpty(au) && !string.IsNullOrEmpty(hs))
							{
								if (isV)
								{
									verVideo.Add(string.Format("%%{0}<&&>%%&&{1}<&&>{2}&&%%", new object[] { au, videoId, hs.TrimEnd(new char[]
											{
												'|'
											}) }));
								}
								else if ("视频处理左" == orvals[0])
								{
									horVideo.Add(string.Format("%%{0}<&&>%%&&{1}<&&>{2}&&%%", new object[] { au, videoId, hs.TrimEnd(new char[]
											{
											'|'
											}) }));
								}
							}
						}
					}
				}
				ideaEdit.Material.Subtitle = sd.SubTitle;
				ideaEdit.Material.Elements = new Elements
				{
					SinglePic = singlePic.ToArray(),
					LargePic = largePic.ToArray(),
					Package3Pic = pack3Pic.ToArray(),
					HorizontalVideos = horVideo.ToArray(),
					VerticalVideos = verVideo.ToArray(),
					Titles = titles.ToArray(),
					PHImage = pHImage,
					PVImage = pVImage
				};
				// The material count is the non-null entries of the three picture lists plus both
				// video lists. E.g. two single pictures, one package and one horizontal video
				// count 4. Titles count 0 when the list is empty or its first entry is whitespace.
				var scount = 0;
				foreach (var p in singlePic)
					if (p != null)
						scount++;
				foreach (var p in largePic)
					if (p != null)
						scount++;
				foreach (var p in pack3Pic)
					if (p != null)
						scount++;
				scount += horVideo.Count + verVideo.Count;
				sd.ideacontent = string.Format("创意共{0}个物料，{1}个标题",scount,titles.Count == 0 || String.IsNullOrWhiteSpace(titles[0])?0:titles.Count);
			}
			else
			{
				#region 非创意推广获取图片信息
				List<PictureInfo> pictures = new List<PictureInfo>();
				var imgKeys = new List<string>();
				// The style chooses which row field supplies pictures. For 102 and 104, Image3 is
				// split on '|' here, unlike the ';' groups of the creative branch, and styles not
				// listed add no keys.
				switch (ideaEdit.Materialstyle)
				{
					case 101:
					case 105:
						imgKeys.Add(sd.Image1);
						break;
					case 106:
					case 107:
						imgKeys.Add(sd.Image2);
						break;
					case 102:
					case 104:
						if (!string.IsNullOrEmpty(sd.Image3))
						{
							imgKeys = new List<string>(sd.Image3.Split('|'));
						}
						break;
					case 401:
					case 403:
						imgKeys.Add(sd.Kaiping);
						break;
					case 402:
					case 404:
						imgKeys.Add(sd.Banner);
						break;
				}
				pictures.AddRange(imgKeys.Select(c => new PictureInfo { PictureUrl = FormatHttpUrl(c) }).FindAll(d => { return !string.IsNullOrEmpty(d.PictureUrl); }));
				if (!string.IsNullOrEmpty(sd.Video))
				{
					var vals = sd.Video.Split(';');
					// For styles 111, 112, 405 and 406 the poster is uploaded without optimizing,
					// and GetKeywordsByVideo receives true for that flag.
					var isvideoandimg = ideaEdit.Materialstyle.Value == 111 || ideaEdit.Materialstyle.Value == 112 || ideaEdit.Materialstyle.Value == 405 || ideaEdit.Materialstyle.Value == 406;
					// At least "url;poster" is needed; a third field is taken as the horizontal
					// cover.
					if (vals.Length >= 2)
					{
						long videoId = 0;
						var als = MaterialStyleHelper.SmartCropVideo(_accountId, vals[0], null);
						if (als.VideoId.HasValue && als.VideoId.Value > 0)
						{
							videoId = als.VideoId.Value;
							UploadVideo.List(new VideoMaterial[]
							{
							new VideoMaterial
							{
								AccountId = _accountId,
								Plat = 9,
								SUrl = vals[0],
								TUrl = als.Url
							}
							});

							ideaEdit.Material.Videoid = videoId;
							string[] imgs = new string[2];
							if (!string.IsNullOrEmpty(vals[1]))
							{
								// The cover is tried only when a poster field is present; a failed
								// upload becomes "".
								imgs[0] = GetOptimizeAndUploadImg(_accountId, vals[1], (int)ideaEdit.Materialstyle.GetValueOrDefault(), _progress, _errorPath, !isvideoandimg) ?? "";
								if (vals.Length > 2 && !string.IsNullOrEmpty(vals[2]))
								{
									imgs[1] = GetOptimizeAndUploadImg(_accountId, vals[2], (int)ideaEdit.Materialstyle.GetValueOrDefault(), _progress, _errorPath, true) ?? "";
								}
							}
							// A missing poster or cover is filled from the ';'-separated result of
							// GetKeywordsByVideo: the first entry becomes the poster and the
							// second the cover. Values already set are kept.
							if (string.IsNullOrEmpty(imgs[0]) || string.IsNullOrEmpty(imgs[1]))
							{
								var al = GetKeywordsByVideo(_accountId, videoId, isvideoandimg, false, groupEdit.Ftypes.ToArray(), MyConvert.ToInt(ideaEdit.Materialstyle, 0));
								if (string.IsNullOrEmpty(al))
								{
									ErrorLogHelper.Write(new string[] { _progress.ToString(), "视频[" + vals[0] + "]获取封面图失败", _errorPath });
								}
								else
								{
									var alimgs = al.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
									if (alimgs != null && alimgs.Length > 0)
									{
										if (string.IsNullOrEmpty(imgs[0]))
											imgs[0] = alimgs[0];
										if (alimgs.Length > 1 && string.IsNullOrEmpty(imgs[1]))
											imgs[1] = alimgs[1];
									}
								}
							}
							// Empty strings are stored as null so unset images stay absent.
							ideaEdit.Material.Poster = imgs[0] == "" ? null : imgs[0];
							ideaEdit.Material.HorizontalCover = imgs[1] == "" ? null : imgs[1];
							// The poster and cover are also appended to the picture list.
							pictures.AddRange(imgs.FindAll(a => { return !string.IsNullOrEmpty(a); }).Select(a => { return new PictureInfo { PictureUrl = a }; }));
						}
						else
						{
							ErrorLogHelper.Write(new string[] { _progress.ToString(), "视频[" + vals[0] + "]生成专属海报失败", _errorPath });
						}
					}
				}
				ideaEdit.Material.Pictures = pictures.ToArray();
				#endregion

				string title = string.Empty;
				// Only the first "$$" group is used; without that form the title is taken as
				// written.
				string[] vals2 = GetCreativeRegex(sd.Title);
				if (vals2 != null && vals2.Length > 0)
				{
					var marterialstyle = ideaEdit.Materialstyle.Value;
					title = GetArticleTagof(vals2[0], (int)marterialstyle, _progress, _errorPath);
				}
				else
				{
					title = sd.Title;
				}
				ideaEdit.Material.Title = title;
				ideaEdit.Material.Subtitle = sd.SubTitle;
			}
			#endregion
			// Both branches set the download URL and the pause flag.
			ideaEdit.Material.DownloadUrl = sd.DownloadUrl;

			ideaEdit.Pause = GetPausetoBool(sd.ideapause);

			return ideaEdit;
		}

		private static string GetOptimizeAndUploadImg(long _accountId, string imgkey, int p2, int _progress, string _errorPath, bool isOptimize = true)
		{
			if (string.IsNullOrEmpty(imgkey))
				return null;

			// The first size returned for the style is passed as the maximum size for optimizing.
			var mymax = MaterialStyleHelper.GetMaterialSize(p2, 0, false, isOptimize).FirstOrDefault();
			string action = (string)OptimizeAndUploadImage(new MyUriEx(EPlatform.XiaoLu, _accountId, imgkey), p2, _progress, _errorPath, mymax);
			if (string.IsNullOrEmpty(action))
				return null;

			return action;
		}

		/// <summary>
		/// Only strings that both start and end with "$$" qualify. Trim('$') removes every leading
		/// and trailing '$', so a bare "$$" gives an empty array, and callers then use the raw
		/// title.
		/// </summary>
		static string[] GetCreativeRegex(string str)
		{
			if (string.IsNullOrEmpty(str))
			{
				return null;
			}
			if (!str.StartsWith("$$") || !str.EndsWith("$$"))
			{
				return null;
			}
			return str.Trim('$').Split(new string[]
			{
				"!$$"
			}, StringSplitOptions.RemoveEmptyEntries);
		}

		static string GetArticleTagof(string group, int p2, int _progress, string _errorPath)
		{
			// Styles 401 to 406 cannot take tag titles; the attempt is logged and an empty title
			// returned.
			if (p2 == 401 || p2 == 402 || p2 == 403 || p2 == 404 || p2 == 405 || p2 == 406)
			{
				ErrorLogHelper.Write(new string[] { _progress.ToString(), "无法将创意标题动态关键词和程序化创意结合使用", _errorPath });
				return string.Empty;
			}
			else
			{
				Command command = XiaoLu.ArticleTag.Select(new SqlColumn[]
				{
					XiaoLu.ArticleTag.Id
				});
				command.WhereBuilder = (XiaoLu.ArticleTag.Name == group);
				// -1 is treated as tag not found.
				long num = MyConvert.ToInt(command.ExecuteScalar(XiaoLu.GetDBIndex()), -1);
				if (num == -1L)
				{
					ErrorLogHelper.Write(new string[] { _progress.ToString(), "模块[" + group + "]在系统词库中不存在", _errorPath });
					return string.Empty;
				}
				else
				{
					// Collects the text of every article related to the tag through the relation
					// table.
					command = XiaoLu.ArticleTagRelation.Select(new SqlColumn[]
					{
						XiaoLu.Article.Text
					});
					command.InnerJoin(XiaoLu.Article, new ColumnPair[]
					{
						new ColumnPair(XiaoLu.ArticleTagRelation.ArticleId, XiaoLu.Article.Id)
					});
					command.WhereBuilder = (XiaoLu.ArticleTagRelation.TagId == num);
					Prilarix.Data.V3.DataReader dataReader = command.ExecuteDataReader(XiaoLu.GetDBIndex());
					List<string> list = new List<string>();
					foreach (Prilarix.Data.V3.DataReaderItem items in dataReader.Read())
					{
						string text = (string)items[XiaoLu.Article.Text];
						if (p2 == 101 || p2 == 105)
						{
							// Length is measured in bytes of the system default encoding: at most
							// 36 for styles 101 and 105, 60 otherwise.
							if (System.Text.Encoding.Default.GetByteCount(text) <= 36)
							{
								list.Add((string)items[XiaoLu.Article.Text]);
							}
						}
						else if (System.Text.Encoding.Default.GetByteCount(text) <= 60)
						{
							list.Add((string)items[XiaoLu.Article.Text]);
						}
					}
					if (list.Count <= 0)
					{
						ErrorLogHelper.Write(new string[] { _progress.ToString(), "模块[" + group + "]关键词长度均不符合规范", _errorPath });
						return string.Empty;
					}
					// One qualifying text is picked at random with a new Random on each call.
					return list[new Random().Next(0, list.Count)];
				}
			}
		}
	}
}
