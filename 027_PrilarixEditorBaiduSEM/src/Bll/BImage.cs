/*
 * Keeps image segments (ImageSegmentEditor rows) and their bindings to ad groups (ImageSegmentList
 * rows) in a per-account database, and keeps the owning groups' tag and local status in step.
 * Reads find groups by joining GroupEditor with IdeaList on the idea ids, then find images through
 * the bindings of those groups. Writes (add, edit, delete, replace, restore) change segment and
 * binding rows first. Only when that write affected a row do they update GroupEditor.Tag and
 * LocalStatus and call BTag to insert or update the group's tag record. Local status is a JSON
 * list of per-column validation errors, rebuilt by BuildLocalStatus from ImageValid results, and
 * reads skip bindings whose tag is 3.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Editor.BaiduSEM.Valid;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.BaiduSEM.Bll
{

	/// <summary>
	/// Every method gets its database index with DBKeyHelper.GetTableIndex(0, accountId), so all
	/// reads and writes for one account go through the same index.
	/// </summary>
	public class BImage
	{
		/// <summary>
		/// Columns shared by both bound-image reads; they span the segment, binding and plan
		/// tables, so the query must join ImageSegmentList, GroupList and PlanList before these can
		/// be selected.
		/// </summary>
		private static List<SqlColumn> ImageSegmentColumns = new List<SqlColumn>
		{
			ImageSegmentEditor.AuditStatus,
			ImageSegmentList.BindId,
			ImageSegmentEditor.Desc,
			ImageSegmentEditor.ImageLocalpath,
			ImageSegmentEditor.ReasonText,
			ImageSegmentEditor.SegmentId,
			ImageSegmentEditor.SegmentSign,
			ImageSegmentEditor.SegmentType,
			ImageSegmentEditor.Status,
			ImageSegmentEditor.Url,
			ImageSegmentList.AdgroupId,
			ImageSegmentList.Tag,
			PlanList.AccountId
		};

		/// <summary>
		/// Columns read by EditImageSegmentDesc; the segment tag is aliased "imgtag" so it can be
		/// read by that name apart from GroupEditor.Tag in the same row.
		/// </summary>
		private static List<SqlColumn> GroupImageColumns = new List<SqlColumn>
		{
			GroupList.GroupId,
			GroupList.PlanId,
			ImageSegmentList.SegmentId,
			ImageSegmentList.AdgroupId,
			GroupEditor.Tag,
			GroupEditor.Repeat,
			GroupEditor.LocalStatus,
			ImageSegmentEditor.Tag.As("imgtag")
		};

		/// <summary>
		/// Returns the raw rows of images bound to the group of one idea, or null when there are
		/// none or the query throws (the error is logged).
		/// </summary>
		public static DataReader GetGroupBindImage(long aAccId, long aIdeaId)
		{
			try
			{
				// If the idea matches no group, this stays 0 and the image query then runs for
				// adgroup 0; with several matches, the last row read wins.
				long groupId = 0L;
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, aAccId);
				Command groupCommand = GroupEditor.Select();
				groupCommand.InnerJoin(IdeaList, new ColumnPair(GroupEditor.GroupId, IdeaList.GroupId));
				groupCommand.WhereBuilder = (IdeaList.IdeaId == aIdeaId);
				foreach (DataReaderItem item in groupCommand.ExecuteDataReader(tableIndex).Read())
				{
					groupId = (long)item[GroupEditor.GroupId];
				}
				Command command = ImageSegmentEditor.Select(ImageSegmentColumns.ToArray());
				command.InnerJoin(ImageSegmentList, new ColumnPair(ImageSegmentEditor.SegmentId, ImageSegmentList.SegmentId));
				command.InnerJoin(GroupList, new ColumnPair(ImageSegmentList.AdgroupId, GroupList.GroupId));
				command.InnerJoin(PlanList, new ColumnPair(GroupList.PlanId, PlanList.PlanId));
				// Bindings with tag 3 are left out; DelImage and ReplaceImage set that tag instead
				// of deleting bindings that are not new.
				command.WhereBuilder = ImageSegmentList.AdgroupId == groupId & ImageSegmentList.Tag != 3;
				DataReader dataReader = command.ExecuteDataReader(tableIndex);
				command.GetSqlText(tableIndex);
				// An empty result is turned into null, so callers only need a null check.
				if (dataReader != null && dataReader.Count > 0)
				{
					return dataReader;
				}
				return null;
			}
			catch (Exception ex)
			{
				Prilarix.Editor.BaiduSEM.Common.SingletonLog<object>.GetInstale().Error("GetGroupBindImage 报错 ： ", ex);
				return null;
			}
		}

		/// <summary>
		/// Returns the images bound to every group reached from the given ideas, matched by Md5.
		/// Example: group A holds x and y, group B holds y and z, so the result is the y item read
		/// from A. The result is null when any group has no images, when no Md5 is shared, or on
		/// any exception, including a missing local image file in ImageMap.
		/// </summary>
		public static List<ImageSelectorItem> GetGroupBindImages(long aAccId, List<long> aIdeaId)
		{
			try
			{
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, aAccId);
				Command command = GroupEditor.Select(GroupEditor.GroupId);
				command.InnerJoin(IdeaList, new ColumnPair(GroupEditor.GroupId, IdeaList.GroupId));
				// One WHERE on the whole id array finds all groups at once, one row per matching
				// idea.
				command.WhereBuilder = (IdeaList.IdeaId == aIdeaId.ToArray());
				DataReader dataReader = command.ExecuteDataReader(tableIndex);
				List<long> groupIds = new List<long>();
				foreach (DataReaderItem groupRow in dataReader.Read())
				{
					groupIds.Add((long)groupRow[GroupEditor.GroupId]);
				}
				// Several ideas can sit in the same group, so duplicates are removed before each
				// group is queried once.
				groupIds = groupIds.Distinct().ToList();
				Command imageCommand = ImageSegmentEditor.Select(ImageSegmentColumns.ToArray());
				imageCommand.InnerJoin(ImageSegmentList, new ColumnPair(ImageSegmentEditor.SegmentId, ImageSegmentList.SegmentId));
				imageCommand.InnerJoin(GroupList, new ColumnPair(ImageSegmentList.AdgroupId, GroupList.GroupId));
				imageCommand.InnerJoin(PlanList, new ColumnPair(GroupList.PlanId, PlanList.PlanId));
				List<ImageSelectorItem> commonImages = null;
				// The image command is built once, and only its WHERE is replaced for each group.
				foreach (long groupId in groupIds)
				{
					imageCommand.WhereBuilder = ImageSegmentList.AdgroupId == groupId & ImageSegmentList.Tag != 3;
					DataReader imageReader = imageCommand.ExecuteDataReader(tableIndex);
					List<ImageSelectorItem> images = new List<ImageSelectorItem>();
					foreach (DataReaderItem imageRow in imageReader.Read())
					{
						// Opens the local file to read its size; Key holds the width and Value the
						// height, each parsed with 0 as fallback.
						KeyValueItem size = ImageMap((string)imageRow[ImageSegmentEditor.ImageLocalpath]);
						ImageSelectorItem selectorItem = new ImageSelectorItem
						{
							ImageUrl = (string)imageRow[ImageSegmentEditor.Url],
							LocalPath = (string)imageRow[ImageSegmentEditor.ImageLocalpath],
							Height = size.Value.ToInt(0),
							Width = size.Key.ToInt(0),
							Desc = FormatDesc((string)imageRow[ImageSegmentEditor.Desc]),
							Status = (string)imageRow[ImageSegmentEditor.AuditStatus],
							AccountId = (long)imageRow[PlanList.AccountId],
							GroupId = (long)imageRow[ImageSegmentList.AdgroupId],
							Id = (long)imageRow[ImageSegmentEditor.SegmentId],
							Type = (string)imageRow[ImageSegmentEditor.SegmentType],
							BindID = (long)imageRow[ImageSegmentList.BindId],
							Md5 = (string)imageRow[ImageSegmentEditor.SegmentSign]
						};
						images.Add(selectorItem);
					}
					if (images != null)
					{
						// One group with no visible images means no image can be common to all
						// groups, so the search stops at once.
						if (images.Count == 0)
						{
							return null;
						}
						// The first group seeds the candidate list; items keep that group's
						// GroupId, BindID and AccountId.
						if (commonImages == null)
						{
							commonImages = new List<ImageSelectorItem>();
							commonImages.AddRange(images);
						}
						else
						{
							// Md5s are collected first and removed afterwards, because the list
							// cannot be changed while the foreach enumerates it.
							List<string> _NeedRemove = new List<string>();
							foreach (ImageSelectorItem item in commonImages)
							{
								if (images.Find((ImageSelectorItem e) => e.Md5 == item.Md5) == null)
								{
									_NeedRemove.Add(item.Md5);
								}
							}
							// RemoveAll drops every item with a collected Md5, so duplicates of
							// one image in the first group go together.
							commonImages.RemoveAll((ImageSelectorItem e) => _NeedRemove.Contains(e.Md5));
							if (commonImages == null || commonImages.Count == 0)
							{
								return null;
							}
						}
					}
				}
				// Null when no ideas matched a group, since the loop never seeded the list.
				return commonImages;
			}
			catch (Exception ex)
			{
				Prilarix.Editor.BaiduSEM.Common.SingletonLog<object>.GetInstale().Error("GetGroupBindImage 报错 ： ", ex);
				return null;
			}
		}

		/// <summary>
		/// Returns every Sem.Image row stored for the account, or null after logging an exception.
		/// </summary>
		public static DataReader GetLoaclImage(long aAccId)
		{
			try
			{
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, aAccId);
				Command command = Sem.Image.Select();
				command.WhereBuilder = (Sem.Image.AccountId == aAccId);
				command.GetSqlText(tableIndex);
				DataReader dataReader = command.ExecuteDataReader(tableIndex);
				if (dataReader != null)
				{
					return dataReader;
				}
				return null;
			}
			catch (Exception ex)
			{
				Prilarix.Editor.BaiduSEM.Common.SingletonLog<object>.GetInstale().Error("GetLoaclImage 报错 ：", ex);
				return null;
			}
		}

		/// <summary>
		/// Sets a new description on the segment with the given Md5, resets its audit status to -1,
		/// and retags every group it is bound to. Exceptions, including the First call when no
		/// segment row joins a group, are logged and swallowed.
		/// </summary>
		public static void EditImageSegmentDesc(long aAccId, string aImageSegmentMd5, List<string> desc)
		{
			try
			{
				int affected = 0;
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, aAccId);
				Command command = ImageSegmentEditor.Select(GroupImageColumns.ToArray());
				command.WhereBuilder = (ImageSegmentEditor.SegmentSign == aImageSegmentMd5);
				command.InnerJoin(ImageSegmentList, new ColumnPair(ImageSegmentList.SegmentId, ImageSegmentEditor.SegmentId));
				command.InnerJoin(GroupList, new ColumnPair(GroupList.GroupId, ImageSegmentList.AdgroupId));
				command.InnerJoin(GroupEditor, new ColumnPair(GroupList.GroupId, GroupEditor.GroupId));
				DataReader dataReader = command.ExecuteDataReader(tableIndex);
				DataReaderItem dataReaderItem = default(DataReaderItem);
				// The description list is stored as one JSON array string, the same form AddImage
				// writes.
				string value = MyJson.SerializeObject(desc.ToArray());
				// Tag mapping for the segment: 1 stays 1, 3 stays 3, any other value becomes 2.
				int imageTag = 2;
				// Only the first joined row supplies the segment tag, the group id and the
				// LocalStatus used below.
				dataReaderItem = dataReader.Read().First();
				if ((int)dataReaderItem["imgtag"] == 1)
				{
					imageTag = 1;
				}
				if ((int)dataReaderItem["imgtag"] == 3)
				{
					imageTag = 3;
				}
				// Stays empty when the group has no other segments, and then the groups get an
				// empty local status.
				string localStatus = "";
				long aGroupId = (long)dataReaderItem[GroupEditor.GroupId];
				Command otherCommand = ImageSegmentList.Select(ImageSegmentList.BindId, ImageSegmentEditor.Desc);
				otherCommand.InnerJoin(ImageSegmentEditor, new ColumnPair(ImageSegmentList.SegmentId, ImageSegmentEditor.SegmentId));
				// Validation looks at the other segments of the group, not at the one being
				// edited; the last row read decides localStatus.
				otherCommand.WhereBuilder = ImageSegmentList.AdgroupId == aGroupId & ImageSegmentEditor.SegmentSign != aImageSegmentMd5;
				DataReader otherReader = otherCommand.ExecuteDataReader(tableIndex);
				foreach (DataReaderItem otherRow in otherReader.Read())
				{
					ValidResult validResult = ImageValid.ValidColumn(ImageSegmentEditor.Desc, otherRow[ImageSegmentEditor.Desc]);
					// The LocalStatus JSON comes from the first group row, so the status built
					// here is the one written to every bound group.
					List<LocalStatusModel> aList = MyJson.Deserialize<List<LocalStatusModel>>((string)dataReaderItem[GroupEditor.LocalStatus]);
					localStatus = BuildLocalStatus(validResult, aList, ImageSegmentEditor.Desc.Name);
				}
				// affected is the number of segment rows updated; group rows are only retagged
				// when it is positive.
				affected = ImageSegmentEditor.Update((Parameters)new Parameter[] { ImageSegmentEditor.AuditStatus == -1, ImageSegmentEditor.Desc == value, ImageSegmentEditor.Tag == imageTag }, ImageSegmentEditor.SegmentSign == aImageSegmentMd5).ExecuteNonQuery(tableIndex);
				// One row per group bound to the segment, from the earlier join.
				foreach (DataReaderItem groupRow in dataReader.Read())
				{
					if (affected <= 0)
					{
						continue;
					}
					// A group with tag 0 becomes tag 4 and gets a new tag record instead of an
					// update.
					if ((int)groupRow[GroupEditor.Tag] == 0)
					{
						GroupEditor.Update((Parameters)new Parameter[] { GroupEditor.LocalStatus == localStatus, GroupEditor.Tag == 4 }, GroupEditor.GroupId == (string)groupRow[GroupList.GroupId]).ExecuteNonQuery(tableIndex);
						BTag.InsertTag(tableIndex, (long)groupRow[GroupEditor.GroupId], 0L, (long)groupRow[GroupList.PlanId], ETagType.Image, ELocalMateriayType.Group, localStatus, (string)groupRow[GroupEditor.RepeatTag]);
						continue;
					}
					int groupTag = (int)groupRow[GroupEditor.Tag];
					// Group tag mapping: 1 or 7 become 7, 2 or 5 become 5, 3 or 6 become 6,
					// anything else becomes 4. Example: tag 2 is saved as 5.
					switch (groupTag)
					{
					case 0:
						groupTag = 4;
						break;
					case 1:
					case 7:
						groupTag = 7;
						break;
					case 2:
					case 5:
						groupTag = 5;
						break;
					case 3:
					case 6:
						groupTag = 6;
						break;
					default:
						groupTag = 4;
						break;
					}
					BTag.UpdateTag(tableIndex, (long)groupRow[GroupEditor.GroupId], ELocalMateriayType.Group, groupTag, localStatus, (long)groupRow[GroupEditor.RepeatTag]);
					GroupEditor.Update((Parameters)new Parameter[] { GroupEditor.LocalStatus == localStatus, GroupEditor.Tag == groupTag }, GroupEditor.GroupId == (string)groupRow[GroupList.GroupId]).ExecuteNonQuery(tableIndex);
				}
			}
			catch (Exception ex)
			{
				Prilarix.Editor.BaiduSEM.Common.SingletonLog<object>.GetInstale().Error("EditImageSegmentDesc 执行异常", ex);
			}
		}

		/// <summary>
		/// Adds each image to each account and binds it to the groups of its ideas. Returns the row
		/// count of the last binding insert tried, 0 if none was tried, or -1 after a logged
		/// exception.
		/// </summary>
		public static int AddImage(List<long> AccId, List<ImageItem> data)
		{
			// Overwritten by every binding insert, so earlier counts are not summed.
			int result = 0;
			try
			{
				foreach (long accountId in AccId)
				{
					DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, accountId);
					foreach (ImageItem image in data)
					{
						// Groups are looked up per image because each ImageItem carries its own
						// idea ids.
						List<DataReaderItem> imageBindGroups = GetImageBindGroups(accountId, image.IdeaId);
						DataReader dataReader = ImageSegmentEditor.Select().ExecuteDataReader(tableIndex);
						Dictionary<string, long> segmentIds = new Dictionary<string, long>();
						Dictionary<string, int> segmentTypes = new Dictionary<string, int>();
						List<string> signs = new List<string>();
						long segmentId = 0L;
						string localStatus = "";
						List<string> descList = new List<string>();
						// The description is split on commas only, with no trimming. Example:
						// "a,b" is stored as ["a","b"].
						if (image.Desc.Contains(","))
						{
							string[] parts = image.Desc.Split(',');
							for (int i = 0; i < parts.Length; i++)
							{
								string part = parts[i];
								descList.Add(part);
							}
						}
						else
						{
							descList.Add(image.Desc);
						}
						// A fresh id is always taken and a segment row with tag 1 is always
						// inserted before the existing segments are checked.
						segmentId = AddMaterialID.GetAddID(accountId, ELocalMateriayType.Idea);
						ImageSegmentEditor.Insert(ImageSegmentEditor.ImageLocalpath == image.ImageSegmentLocalPath, ImageSegmentEditor.SegmentId == segmentId, ImageSegmentEditor.Tag == 1, ImageSegmentEditor.SegmentType == image.ImageType, ImageSegmentEditor.SegmentSign == image.Md5, ImageSegmentEditor.Desc == MyJson.SerializeObject(descList.ToArray())).ExecuteNonQuery(tableIndex);
						foreach (DataReaderItem segmentRow in dataReader.Read())
						{
							segmentIds[(string)segmentRow[ImageSegmentEditor.SegmentSign]] = (long)segmentRow[ImageSegmentEditor.SegmentId];
							segmentTypes[(string)segmentRow[ImageSegmentEditor.SegmentSign]] = (int)segmentRow[ImageSegmentEditor.SegmentType];
							signs.Add((string)segmentRow[ImageSegmentEditor.SegmentSign]);
						}
						// An existing segment with the same Md5 and the same type supplies the id
						// the bindings use; a match on Md5 alone is not enough.
						if (signs.Contains(image.Md5) && segmentTypes[image.Md5] == image.ImageType)
						{
							segmentId = segmentIds[image.Md5];
						}
						foreach (DataReaderItem groupRow in imageBindGroups)
						{
							long aGroupId = (long)groupRow[GroupEditor.GroupId];
							// Counts existing bindings of this Md5 in the group, so a group
							// already holding the image, or reached again through a second idea,
							// is skipped.
							Command countCommand = ImageSegmentList.Select(ImageSegmentList.BindId);
							countCommand.InnerJoin(ImageSegmentEditor, new ColumnPair(ImageSegmentList.SegmentId, ImageSegmentEditor.SegmentId));
							countCommand.WhereBuilder = ImageSegmentList.AdgroupId == aGroupId & ImageSegmentEditor.SegmentSign == image.Md5;
							if (countCommand.ExecuteCount(tableIndex) > 0)
							{
								continue;
							}
							// Validates the raw comma-joined description, not the split list.
							ValidResult validResult = ImageValid.ValidColumn(ImageSegmentEditor.Desc, image.Desc);
							List<LocalStatusModel> aList = MyJson.Deserialize<List<LocalStatusModel>>((string)groupRow[GroupEditor.LocalStatus]);
							localStatus = BuildLocalStatus(validResult, aList, ImageSegmentEditor.Desc.Name);
							// Each binding gets its own id from AddMaterialID and tag 1; a failed
							// insert skips the group's retagging.
							if ((result = ImageSegmentList.Insert(ImageSegmentList.SegmentId == segmentId, ImageSegmentList.AdgroupId == (string)groupRow[GroupEditor.GroupId], ImageSegmentList.BindId == AddMaterialID.GetAddID(accountId, ELocalMateriayType.Idea), ImageSegmentList.Tag == 1).ExecuteNonQuery(tableIndex)) <= 0)
							{
								continue;
							}
							// Same group handling as in EditImageSegmentDesc, except this switch
							// has no default, so tags outside 0 to 7 keep their value.
							if ((int)groupRow[GroupEditor.Tag] == 0)
							{
								GroupEditor.Update((Parameters)new Parameter[] { GroupEditor.LocalStatus == localStatus, GroupEditor.Tag == 4 }, GroupEditor.GroupId == (string)groupRow[GroupList.GroupId]).ExecuteNonQuery(tableIndex);
								BTag.InsertTag(tableIndex, (long)groupRow[GroupEditor.GroupId], 0L, (long)groupRow[GroupList.PlanId], ETagType.Image, ELocalMateriayType.Group, localStatus, (string)groupRow[GroupEditor.RepeatTag]);
								continue;
							}
							int groupTag = (int)groupRow[GroupEditor.Tag];
							switch (groupTag)
							{
							case 0:
								groupTag = 4;
								break;
							case 1:
							case 7:
								groupTag = 7;
								break;
							case 2:
							case 5:
								groupTag = 5;
								break;
							case 3:
							case 6:
								groupTag = 6;
								break;
							}
							BTag.UpdateTag(tableIndex, (long)groupRow[GroupEditor.GroupId], ELocalMateriayType.Group, groupTag, localStatus, (long)groupRow[GroupEditor.RepeatTag]);
							GroupEditor.Update((Parameters)new Parameter[] { GroupEditor.LocalStatus == localStatus, GroupEditor.Tag == groupTag }, GroupEditor.GroupId == (string)groupRow[GroupList.GroupId]).ExecuteNonQuery(tableIndex);
						}
					}
				}
				return result;
			}
			catch (Exception ex)
			{
				Prilarix.Editor.BaiduSEM.Common.SingletonLog<object>.GetInstale().Error("AddImage报错 ：", ex);
				return -1;
			}
		}

		/// <summary>
		/// Removes one segment from the groups of the given ideas and retags those groups. This
		/// method has no try/catch, so exceptions reach the caller.
		/// </summary>
		public static void DelImage(long aAccId, long imageid, List<long> ideaid)
		{
			DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, aAccId);
			List<DataReaderItem> imageBindGroups = GetImageBindGroups(aAccId, ideaid);
			Command imageCommand = ImageSegmentEditor.Select();
			imageCommand.WhereBuilder = (ImageSegmentEditor.SegmentId == imageid);
			DataReader dataReader = imageCommand.ExecuteDataReader(tableIndex);
			int affected = 0;
			// For each group, localStatus is rebuilt from the group's remaining segments,
			// excluding the one removed.
			foreach (DataReaderItem groupRow in imageBindGroups)
			{
				string localStatus = "";
				long aGroupId = (long)groupRow[GroupEditor.GroupId];
				Command otherCommand = ImageSegmentList.Select(ImageSegmentList.BindId, ImageSegmentEditor.Desc);
				otherCommand.InnerJoin(ImageSegmentEditor, new ColumnPair(ImageSegmentList.SegmentId, ImageSegmentEditor.SegmentId));
				otherCommand.WhereBuilder = ImageSegmentList.AdgroupId == aGroupId & ImageSegmentList.SegmentId != imageid;
				foreach (DataReaderItem otherRow in otherCommand.ExecuteDataReader(tableIndex).Read())
				{
					ValidResult validResult = ImageValid.ValidColumn(ImageSegmentEditor.Desc, otherRow[ImageSegmentEditor.Desc]);
					List<LocalStatusModel> aList = MyJson.Deserialize<List<LocalStatusModel>>((string)groupRow[GroupEditor.LocalStatus]);
					localStatus = BuildLocalStatus(validResult, aList, ImageSegmentEditor.Desc.Name);
				}
				// The segment rows read once before the loop are reused for every group.
				foreach (DataReaderItem imageRow in dataReader.Read())
				{
					// A segment with tag 1 is deleted outright together with its binding in this
					// group; any other segment and its binding are only marked tag 3, which hides
					// them from the bound-image reads.
					if ((int)imageRow[ImageSegmentEditor.Tag] == 1)
					{
						ImageSegmentEditor.Delete(ImageSegmentEditor.SegmentId == imageid).ExecuteNonQuery(tableIndex);
						affected = ImageSegmentList.Delete(ImageSegmentList.SegmentId == imageid & ImageSegmentList.AdgroupId == (string)groupRow[GroupList.GroupId]).ExecuteNonQuery(tableIndex);
					}
					else
					{
						ImageSegmentEditor.Update((Parameters)new Parameter[] { ImageSegmentEditor.Tag == 3 }, ImageSegmentEditor.SegmentId == imageid).ExecuteNonQuery(tableIndex);
						affected = ImageSegmentList.Update((Parameters)new Parameter[] { ImageSegmentList.Tag == 3 }, ImageSegmentList.SegmentId == imageid & ImageSegmentList.AdgroupId == (string)groupRow[GroupList.GroupId]).ExecuteNonQuery(tableIndex);
					}
				}
				if (affected <= 0)
				{
					continue;
				}
				// The tag record gets an empty status here, while the group row gets the rebuilt
				// localStatus.
				if ((int)groupRow[GroupEditor.Tag] == 0)
				{
					GroupEditor.Update((Parameters)new Parameter[] { GroupEditor.Tag == 4, GroupEditor.LocalStatus == localStatus }, GroupEditor.GroupId == (string)groupRow[GroupList.GroupId]).ExecuteNonQuery(tableIndex);
					BTag.InsertTag(tableIndex, (long)groupRow[GroupEditor.GroupId], 0L, (long)groupRow[GroupList.PlanId], ETagType.Image, ELocalMateriayType.Group, "", (string)groupRow[GroupEditor.RepeatTag]);
					continue;
				}
				int groupTag = (int)groupRow[GroupEditor.Tag];
				// Only tags 0 to 3 are remapped; 5, 6 and 7 stay as they are. Example: tag 3
				// becomes 6, tag 6 stays 6.
				switch (groupTag)
				{
				case 0:
					groupTag = 4;
					break;
				case 1:
					groupTag = 7;
					break;
				case 2:
					groupTag = 5;
					break;
				case 3:
					groupTag = 6;
					break;
				}
				BTag.UpdateTag(tableIndex, (long)groupRow[GroupEditor.GroupId], ELocalMateriayType.Group, groupTag, "", (long)groupRow[GroupEditor.RepeatTag]);
				GroupEditor.Update((Parameters)new Parameter[] { GroupEditor.Tag == groupTag, GroupEditor.LocalStatus == localStatus }, GroupEditor.GroupId == (string)groupRow[GroupList.GroupId]).ExecuteNonQuery(tableIndex);
			}
		}

		/// <summary>
		/// For each account (key) and its group ids (value), drops local image changes in those
		/// groups. This method has no try/catch.
		/// </summary>
		public static void RestoreImage(Dictionary<long, List<long>> _Dic)
		{
			foreach (KeyValuePair<long, List<long>> entry in _Dic)
			{
				List<long> segmentIds = new List<long>();
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, entry.Key);
				Command command = ImageSegmentEditor.Select();
				command.InnerJoin(ImageSegmentList, new ColumnPair(ImageSegmentEditor.SegmentId, ImageSegmentList.SegmentId));
				// Matches bindings of any listed group through the id array.
				command.WhereBuilder = (ImageSegmentList.AdgroupId == entry.Value.ToArray());
				foreach (DataReaderItem imageRow in command.ExecuteDataReader(tableIndex).Read())
				{
					// A segment with tag 1 is deleted. Then every tag 3 binding in these groups
					// goes back to tag 0 and every tag 1 binding in them is deleted; these two
					// group-wide writes run again for each tag 1 segment found.
					if ((int)imageRow[ImageSegmentEditor.Tag] == 1)
					{
						ImageSegmentEditor.Delete(ImageSegmentEditor.SegmentId == (string)imageRow[ImageSegmentEditor.SegmentId]).ExecuteNonQuery(tableIndex);
						ImageSegmentList.Update((Parameters)new Parameter[] { ImageSegmentList.Tag == 0 }, ImageSegmentList.Tag == 3 & ImageSegmentList.AdgroupId == entry.Value.ToArray()).ExecuteNonQuery(tableIndex);
						ImageSegmentList.Delete(ImageSegmentList.Tag == 1 & ImageSegmentList.AdgroupId == entry.Value.ToArray()).ExecuteNonQuery(tableIndex);
					}
					else
					{
						// Segments without tag 1 are collected and recopied from ImageSegment
						// below.
						segmentIds.Add((long)imageRow[ImageSegmentEditor.SegmentId]);
					}
				}
				if (segmentIds.Count <= 0)
				{
					continue;
				}
				// Column.ToValue(0) fills the tenth target column, ImageSegmentEditor.Tag, so
				// recopied rows come back with tag 0.
				Command selectCommand = ImageSegment.Select(ImageSegment.AuditStatus, ImageSegment.Desc, ImageSegment.ReasonText, ImageSegment.SegmentId, ImageSegment.SegmentSign, ImageSegment.SegmentType, ImageSegment.Status, ImageSegment.Url, ImageSegment.ImageLocalpath, Column.ToValue(0));
				// No join with the bindings here: a segment bound to several groups would be
				// read, and copied, once per binding.
				selectCommand.WhereBuilder = (ImageSegment.SegmentId == segmentIds.ToArray());
				// Duplicates come from the join, one row per binding; the select above already
				// holds the array built before this step.
				segmentIds = segmentIds.Distinct().ToList();
				ImageSegmentEditor.Delete(ImageSegmentEditor.SegmentId == segmentIds.ToArray()).ExecuteNonQuery(tableIndex);
				// The editor rows are deleted first so the copy does not meet rows that already
				// exist with the same segment id.
				ImageSegmentEditor.InsertSelect(new SqlColumn[10]
				{
					ImageSegmentEditor.AuditStatus,
					ImageSegmentEditor.Desc,
					ImageSegmentEditor.ReasonText,
					ImageSegmentEditor.SegmentId,
					ImageSegmentEditor.SegmentSign,
					ImageSegmentEditor.SegmentType,
					ImageSegmentEditor.Status,
					ImageSegmentEditor.Url,
					ImageSegmentEditor.ImageLocalpath,
					ImageSegmentEditor.Tag
				}, selectCommand).ExecuteNonQuery(tableIndex);
			}
		}

		/// <summary>
		/// Hides the old binding by marking it tag 3, then binds the new image to each group of the
		/// ideas and retags the groups. Exceptions are logged and swallowed.
		/// </summary>
		public static void ReplaceImage(long aAccId, long bindid, ImageItem data)
		{
			try
			{
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, aAccId);
				// The old binding is marked before anything else, so it stays hidden even if a
				// later step throws.
				ImageSegmentList.Update((Parameters)new Parameter[] { ImageSegmentList.Tag == 3 }, ImageSegmentList.BindId == bindid).ExecuteNonQuery(tableIndex);
				List<DataReaderItem> imageBindGroups = GetImageBindGroups(aAccId, data.IdeaId);
				long segmentId = 0L;
				// Once one group finds the Md5 among existing segments, exists stays true and the
				// later groups reuse that segment id.
				bool exists = false;
				foreach (DataReaderItem groupRow in imageBindGroups)
				{
					ValidResult validResult = ImageValid.ValidColumn(ImageSegmentEditor.Desc, data.Desc);
					List<LocalStatusModel> aList = MyJson.Deserialize<List<LocalStatusModel>>((string)groupRow[GroupEditor.LocalStatus]);
					string localStatus = BuildLocalStatus(validResult, aList, ImageSegmentEditor.Desc.Name);
					DataReader dataReader = ImageSegmentEditor.Select().ExecuteDataReader(tableIndex);
					Dictionary<string, long> segmentIds = new Dictionary<string, long>();
					List<string> signs = new List<string>();
					foreach (DataReaderItem segmentRow in dataReader.Read())
					{
						segmentIds[(string)segmentRow[ImageSegmentEditor.SegmentSign]] = (long)segmentRow[ImageSegmentEditor.SegmentId];
						signs.Add((string)segmentRow[ImageSegmentEditor.SegmentSign]);
					}
					// Matches on Md5 only; unlike AddImage, the image type is not compared.
					if (signs.Contains(data.Md5))
					{
						exists = true;
						segmentId = segmentIds[data.Md5];
					}
					// A new segment gets tag 1, and its Desc is stored as passed in.
					if (!exists)
					{
						segmentId = AddMaterialID.GetAddID(aAccId, ELocalMateriayType.Idea);
						ImageSegmentEditor.Insert(ImageSegmentEditor.ImageLocalpath == data.ImageSegmentLocalPath, ImageSegmentEditor.SegmentSign == data.Md5, ImageSegmentEditor.Desc == data.Desc, ImageSegmentEditor.SegmentId == segmentId, ImageSegmentEditor.SegmentType == data.ImageType, ImageSegmentEditor.Tag == 1).ExecuteNonQuery(tableIndex);
					}
					// A failed binding insert skips the group's retagging.
					if (ImageSegmentList.Insert(ImageSegmentList.SegmentId == segmentId, ImageSegmentList.AdgroupId == (string)groupRow[GroupEditor.GroupId], ImageSegmentList.BindId == AddMaterialID.GetAddID(aAccId, ELocalMateriayType.Idea), ImageSegmentList.Tag == 1).ExecuteNonQuery(tableIndex) <= 0)
					{
						continue;
					}
					if ((int)groupRow[GroupEditor.Tag] == 0)
					{
						GroupEditor.Update((Parameters)new Parameter[] { GroupEditor.LocalStatus == localStatus, GroupEditor.Tag == 4 }, GroupEditor.GroupId == (string)groupRow[GroupList.GroupId]).ExecuteNonQuery(tableIndex);
						BTag.InsertTag(tableIndex, (long)groupRow[GroupEditor.GroupId], 0L, (long)groupRow[GroupList.PlanId], ETagType.Image, ELocalMateriayType.Group, localStatus, (string)groupRow[GroupEditor.RepeatTag]);
						continue;
					}
					int groupTag = (int)groupRow[GroupEditor.Tag];
					// Only tags 0 to 3 are remapped, as in DelImage; other values are kept.
					switch (groupTag)
					{
					case 0:
						groupTag = 4;
						break;
					case 1:
						groupTag = 7;
						break;
					case 2:
						groupTag = 5;
						break;
					case 3:
						groupTag = 6;
						break;
					}
					BTag.UpdateTag(tableIndex, (long)groupRow[GroupEditor.GroupId], ELocalMateriayType.Group, groupTag, localStatus, (long)groupRow[GroupEditor.RepeatTag]);
					GroupEditor.Update((Parameters)new Parameter[] { GroupEditor.LocalStatus == localStatus, GroupEditor.Tag == groupTag }, GroupEditor.GroupId == (string)groupRow[GroupList.GroupId]).ExecuteNonQuery(tableIndex);
				}
			}
			catch (Exception ex)
			{
				Prilarix.Editor.BaiduSEM.Common.SingletonLog<object>.GetInstale().Error("ReplaceImage 报错： ", ex);
			}
		}

		/// <summary>
		/// Reads the pixel size of a local image file and disposes the bitmap before returning. The
		/// Bitmap constructor throws for a missing or unreadable file, and callers rely on their
		/// own catch.
		/// </summary>
		public static KeyValueItem ImageMap(string _path)
		{
			using (Bitmap bitmap = new Bitmap(_path))
			{
				return new KeyValueItem
				{
					Key = Prilarix.Common.MyConvert.ToString(bitmap.Width),
					Value = Prilarix.Common.MyConvert.ToString(bitmap.Height)
				};
			}
		}

		/// <summary>
		/// Returns the GroupEditor rows joined with IdeaList for any of the ideas, one row per
		/// matching idea. An empty or null list fails on the first index and, like any other error,
		/// yields an empty list after logging.
		/// </summary>
		public static List<DataReaderItem> GetImageBindGroups(long aAccId, List<long> aIdeaId)
		{
			try
			{
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, aAccId);
				Command command = GroupEditor.Select();
				command.InnerJoin(IdeaList, new ColumnPair(GroupEditor.GroupId, IdeaList.GroupId));
				WhereBuilder whereBuilder = new WhereBuilder();
				// The first id starts the condition and each further id is ORed on. Example: ids
				// 5, 8 and 9 give IdeaId=5 OR IdeaId=8 OR IdeaId=9.
				whereBuilder = (IdeaList.IdeaId == aIdeaId[0]);
				if (aIdeaId.Count > 1)
				{
					for (int i = 1; i < aIdeaId.Count; i++)
					{
						whereBuilder.Or(IdeaList.IdeaId == aIdeaId[i]);
					}
				}
				command.WhereBuilder = whereBuilder;
				DataReader dataReader = command.ExecuteDataReader(tableIndex);
				List<DataReaderItem> list = new List<DataReaderItem>();
				foreach (DataReaderItem item in dataReader.Read())
				{
					list.Add(item);
				}
				return list;
			}
			catch (Exception ex)
			{
				Prilarix.Editor.BaiduSEM.Common.SingletonLog<object>.GetInstale().Error("GetLocalImageBindGroups 报错 ：", ex);
				return new List<DataReaderItem>();
			}
		}

		/// <summary>
		/// Turns a stored JSON string array into plain comma-separated text. Example: ["a","b"] is
		/// split into ["a and "b"], each part is stripped of brackets and quotes, and the result is
		/// "a,b". Null, blank and the literal "null" give null.
		/// </summary>
		private static string FormatDesc(string e)
		{
			string text = string.Empty;
			if (e == null || e.Trim().Equals("") || e.Trim().Equals("") || e.Equals("null"))
			{
				return null;
			}
			// Splitting on commas means a comma inside one description also splits it.
			string[] array = e.Split(new char[1] { ',' });
			foreach (string part in array)
			{
				string trimmed = part.Trim('[', ']', '"');
				text = text + "," + trimmed;
			}
			// The loop puts a comma before each part, so the leading one is trimmed here; an input
			// of only brackets and quotes ends up as an empty string.
			text = text.Trim(',');
			return text;
		}

		/// <summary>
		/// Returns the group row of one idea, using the last row read when several match; gives the
		/// default item when none match or on a logged exception.
		/// </summary>
		public static DataReaderItem GetImageBindGroup(long aAccId, long aIdeaId)
		{
			try
			{
				DBIndex tableIndex = DBKeyHelper.GetTableIndex(0, aAccId);
				Command command = GroupEditor.Select();
				command.InnerJoin(IdeaList, new ColumnPair(GroupEditor.GroupId, IdeaList.GroupId));
				command.WhereBuilder = (IdeaList.IdeaId == aIdeaId);
				DataReader dataReader = command.ExecuteDataReader(tableIndex);
				DataReaderItem result = default(DataReaderItem);
				foreach (DataReaderItem item in dataReader.Read())
				{
					result = item;
				}
				return result;
			}
			catch (Exception ex)
			{
				Prilarix.Editor.BaiduSEM.Common.SingletonLog<object>.GetInstale().Error("GetLocalImageBindGroups 报错 ：", ex);
				return default(DataReaderItem);
			}
		}

		/// <summary>
		/// Rebuilds a group's local status for one column. Any old entry for the column is removed,
		/// and when validation failed a new entry with its ErrorCode is added. Example: with
		/// [{Desc,5},{Title,2}] and no error, the result is the JSON of [{Title,2}]. An empty
		/// result gives "", not "[]".
		/// </summary>
		private static string BuildLocalStatus(ValidResult aValidResult, List<LocalStatusModel> aList, string aValidColumn)
		{
			if (aValidResult != null)
			{
				if (aList == null)
				{
					aList = new List<LocalStatusModel>();
				}
				else
				{
					// The incoming list is changed in place; each caller passes a list it has just
					// deserialized.
					aList.RemoveAll((LocalStatusModel e) => e.ColumnName == aValidColumn);
				}
				aList.Add(new LocalStatusModel
				{
					ColumnName = aValidColumn,
					ErrorCode = aValidResult.ErrorCode
				});
			}
			else if (aList != null)
			{
				aList.RemoveAll((LocalStatusModel e) => e.ColumnName == aValidColumn);
			}
			// Covers both a null list that had no error to add and a list left empty after
			// removal.
			if (aList == null || aList.Count == 0)
			{
				return "";
			}
			return MyJson.SerializeObject(aList);
		}

		/// <summary>
		/// Writes the group's tag record from its current tag. Tag 0 inserts a new record whose
		/// ETagType comes from the same tag column read as a string, with 0 as fallback. Any other
		/// tag updates the record with that tag and an empty status. Exceptions are logged and
		/// swallowed.
		/// </summary>
		public static void UpdataTag(DBIndex _Index, DataReaderItem dataReaderItem)
		{
			try
			{
				if ((int)dataReaderItem[GroupEditor.Tag] == 0)
				{
					BTag.InsertTag(_Index, (long)dataReaderItem[GroupEditor.GroupId], 0L, (long)dataReaderItem[GroupList.PlanId], (ETagType)Prilarix.Common.MyConvert.ToInt((string)dataReaderItem[GroupEditor.Tag], 0), ELocalMateriayType.Group, "", (string)dataReaderItem[GroupEditor.RepeatTag]);
				}
				else
				{
					BTag.UpdateTag(_Index, (long)dataReaderItem[GroupEditor.GroupId], ELocalMateriayType.Group, (int)dataReaderItem[GroupEditor.Tag], "", (long)dataReaderItem[GroupEditor.RepeatTag]);
				}
			}
			catch (Exception ex)
			{
				Prilarix.Editor.BaiduSEM.Common.SingletonLog<object>.GetInstale().Error("UpdataTag 报错 ：", ex);
			}
		}
	}
}
