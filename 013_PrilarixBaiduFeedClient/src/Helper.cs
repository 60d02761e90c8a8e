/*
 * Static helpers that read tag, tag-group, tag-value, article-tag and image/video relation rows
 * through a query builder and map each DataReaderItem into lists, dictionaries or small model
 * objects. Each query method builds a Select command, sets an optional WhereBuilder, runs it
 * against the index from XiaoLu.GetDBIndex() and reads the rows. Most of them catch any exception,
 * log it and return an empty, partial or null result instead of throwing. Small converters turn
 * null or DBNull cells into null and copy arrays into new ones. UploadHtmlImg reuses a stored
 * image id for a URL or downloads and uploads the image, and UploadVideo looks up a video id by
 * thumbnail URL.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Prilarix.Baidu.Feed;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using static QuaveNor.Ellanix.Cloud;
using static QuaveNor.Ellanix.Material;
using QuaveNor.Ellanix.V4;

internal partial class Helper
{
	/// <summary>
	/// Returns tag rows, all of them when tagId is 0 or only the one with that id otherwise,
	/// followed by one extra entry per referenced tag group. Each group entry carries the group id
	/// in TagId and the group name in TagName. For example, two tags in group 7 yield three
	/// entries: the two tags, then one entry with TagId 7. On an exception, the rows read so far
	/// are returned.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static List<TagType> GetTagList(long tagId = 0L)
	{
		List<TagType> result = new List<TagType>();
		try
		{
			Command command = XiaoLu.Tag.Select(new SqlColumn[]
			{
				XiaoLu.Tag.TagId,
				XiaoLu.Tag.TagName,
				XiaoLu.Tag.TagColor,
				XiaoLu.Tag.SearchKey,
				XiaoLu.Tag.TagGroupId,
				XiaoLu.Tag.ParentId
			});
			if (tagId != 0L)
			{
				command.WhereBuilder = (XiaoLu.Tag.TagId == tagId);
			}
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(XiaoLu.GetDBIndex()).Read();
			if (enumerable == null)
			{
				return result;
			}
			foreach (DataReaderItem dataReaderItem in enumerable)
			{
				result.Add(new TagType
				{
					TagId = (long)dataReaderItem[XiaoLu.Tag.TagId],
					TagName = (string)dataReaderItem[XiaoLu.Tag.TagName],
					TagColor = (string)dataReaderItem[XiaoLu.Tag.TagColor],
					SearchKey = (string)dataReaderItem[XiaoLu.Tag.SearchKey],
					TagGroupId = (long)dataReaderItem[XiaoLu.Tag.TagGroupId],
					ParentId = (long)dataReaderItem[XiaoLu.Tag.ParentId]
				});
			}
			// Collects the distinct group ids so each group is fetched once, whatever the number
			// of tags in it.
			HashSet<long> hashSet = new HashSet<long>();
			foreach (TagType tagType in result)
			{
				hashSet.Add(tagType.TagGroupId);
			}
			command = XiaoLu.TagGroup.Select(new SqlColumn[]
			{
				XiaoLu.TagGroup.TagGroupId,
				XiaoLu.TagGroup.TagGroupName
			});
			command.WhereBuilder = (XiaoLu.TagGroup.TagGroupId == hashSet.ToArray<long>());
			foreach (DataReaderItem dataReaderItem2 in command.ExecuteDataReader(XiaoLu.GetDBIndex()).Read())
			{
				result.Add(new TagType
				{
					TagId = (long)dataReaderItem2[XiaoLu.TagGroup.TagGroupId],
					TagName = (string)dataReaderItem2[XiaoLu.TagGroup.TagGroupName]
				});
			}
		}
		catch (Exception message)
		{
			XiaoluLog.Log.Error("异常", message);
		}
		return result;
	}

	/// <summary>
	/// Finds tags in one group whose SearchKey matches a pattern with % on both sides of text, then
	/// orders them by where text first occurs, latest position first.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static List<TagType> GetTagLike(string text, long groupId)
	{
		List<TagType> result = new List<TagType>();
		try
		{
			Command command = XiaoLu.Tag.Select(new SqlColumn[]
			{
				XiaoLu.Tag.TagId,
				XiaoLu.Tag.SearchKey
			});
			command.WhereBuilder = ((XiaoLu.Tag.TagGroupId == groupId) & XiaoLu.Tag.SearchKey * ("%" + text + "%"));
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(XiaoLu.GetDBIndex()).Read();
			if (enumerable == null)
			{
				return result;
			}
			foreach (DataReaderItem dataReaderItem in enumerable)
			{
				result.Add(new TagType
				{
					TagId = (long)dataReaderItem[XiaoLu.Tag.TagId],
					SearchKey = (string)dataReaderItem[XiaoLu.Tag.SearchKey]
				});
			}
			// IndexOf descending: with text "ab", the key "xab" (index 1) comes before "abx"
			// (index 0). If this throws, result keeps the unsorted list, because the assignment
			// never happens.
			result = result.OrderByDescending((TagType item) => item.SearchKey.IndexOf(text)).ToList<TagType>();
		}
		catch (Exception message)
		{
			XiaoluLog.Log.Error("异常", message);
		}
		return result;
	}

	/// <summary>
	/// Returns the first ArticleTag with exactly this name, optionally ignoring the row whose id is
	/// notTagId. This lets a tag be checked against other tags with the same name. Returns null
	/// when there is no match or the query throws.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static TagEditItem GetTagItem(string tagName, long? notTagId = null)
	{
		try
		{
			Command command = XiaoLu.ArticleTag.Select(new SqlColumn[]
			{
				XiaoLu.ArticleTag.Id
			});
			WhereBuilder whereBuilder = XiaoLu.ArticleTag.Name == tagName;
			if (notTagId != null)
			{
				whereBuilder.And(XiaoLu.ArticleTag.Id != notTagId);
			}
			command.WhereBuilder = whereBuilder;
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(XiaoLu.GetDBIndex()).Read();
			if (enumerable == null || !enumerable.Any<DataReaderItem>())
			{
				return null;
			}
			DataReaderItem dataReaderItem = enumerable.First<DataReaderItem>();
			return new TagEditItem
			{
				TagId = (long)dataReaderItem[XiaoLu.ArticleTag.Id],
				TagName = tagName
			};
		}
		catch (Exception message)
		{
			XiaoluLog.Log.Error("GetTagItem", message);
		}
		return null;
	}

	/// <summary>
	/// Lists the tag ids related to one article. Returns null, not an empty list, when the query
	/// throws.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static List<long> GetTagIds(long articleId)
	{
		try
		{
			Command command = XiaoLu.ArticleTagRelation.Select(new SqlColumn[]
			{
				XiaoLu.ArticleTagRelation.TagId
			});
			command.WhereBuilder = (XiaoLu.ArticleTagRelation.ArticleId == articleId);
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(XiaoLu.GetDBIndex()).Read();
			List<long> list = new List<long>();
			foreach (DataReaderItem dataReaderItem in enumerable)
			{
				list.Add((long)dataReaderItem[XiaoLu.ArticleTagRelation.TagId]);
			}
			return list;
		}
		catch (Exception message)
		{
			XiaoluLog.Log.Error("异常", message);
		}
		return null;
	}

	/// <summary>
	/// Collects the distinct Article.Text values reached by joining TagValue.CTagValue to
	/// Article.Id.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static List<string> GetTagValues(long? tagId)
	{
		List<string> collection = new List<string>();
		try
		{
			Command command = XiaoLu.TagValue.Select(new SqlColumn[]
			{
				XiaoLu.TagValue.CTagValue,
				XiaoLu.Article.Text
			});
			long? num = tagId;
			long num2 = 0L;
			// The filter is skipped only when tagId holds exactly 0. With tagId 0, every TagValue
			// row is read. With 5, rows need TagId 5 and TagType 4. With null, GetValueOrDefault
			// gives 0 but HasValue is false, so the filter is still applied, comparing against
			// null.
			if (!((num.GetValueOrDefault() == num2) & (num != null)))
			{
				command.WhereBuilder = (XiaoLu.TagValue.TagId == tagId & XiaoLu.TagValue.TagType == 4);
			}
			// Left join: TagValue rows with no matching article still come back, with an empty
			// Text cell.
			command.LeftJoin(XiaoLu.Article, new ColumnPair[]
			{
				new ColumnPair(XiaoLu.TagValue.CTagValue, XiaoLu.Article.Id)
			});
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(XiaoLu.GetDBIndex()).Read();
			if (enumerable == null)
			{
				return collection;
			}
			foreach (DataReaderItem dataReaderItem in enumerable)
			{
				if (dataReaderItem[XiaoLu.Article.Text].Value.ToString() != null)
				{
					collection.Add((string)dataReaderItem[XiaoLu.Article.Text]);
				}
			}
			// Duplicates are removed here and in the catch path, so text gathered before a failure
			// is also deduplicated.
			return collection.Distinct<string>().ToList<string>();
		}
		catch (Exception message)
		{
			XiaoluLog.Log.Error("异常", message);
		}
		return collection.Distinct<string>().ToList<string>();
	}

	/// <summary>
	/// Groups TagId values by CTagValue for rows whose TagType equals mode. For example, rows
	/// (CTagValue 10, TagId 1), (10, 2) and (11, 1) give {10: [1, 2], 11: [1]}. Repeated pairs stay
	/// repeated in the lists. Entries added before an exception are returned.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Dictionary<long, List<long>> GetTagValueAll(int mode)
	{
		Dictionary<long, List<long>> dictionary = new Dictionary<long, List<long>>();
		try
		{
			Command command = XiaoLu.TagValue.Select(new SqlColumn[]
			{
				XiaoLu.TagValue.CTagValue,
				XiaoLu.TagValue.TagId
			});
			command.WhereBuilder = (XiaoLu.TagValue.TagType == mode);
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(XiaoLu.GetDBIndex()).Read();
			if (enumerable == null)
			{
				return dictionary;
			}
			foreach (DataReaderItem dataReaderItem in enumerable)
			{
				if (!dictionary.ContainsKey((long)dataReaderItem[XiaoLu.TagValue.CTagValue]))
				{
					dictionary.Add((long)dataReaderItem[XiaoLu.TagValue.CTagValue], new List<long>
					{
						(long)dataReaderItem[XiaoLu.TagValue.TagId]
					});
				}
				else
				{
					dictionary[(long)dataReaderItem[XiaoLu.TagValue.CTagValue]].Add((long)dataReaderItem[XiaoLu.TagValue.TagId]);
				}
			}
			return dictionary;
		}
		catch (Exception message)
		{
			XiaoluLog.Log.Error("异常", message);
		}
		return dictionary;
	}

	/// <summary>
	/// Returns the raw reader items (TagId, TagName, TagColor) for the given ids without mapping
	/// them. Returns null when building or running the query throws, including when tagIds is null.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static IEnumerable<DataReaderItem> GetTagValueAll(List<long> tagIds)
	{
		try
		{
			Command command = XiaoLu.Tag.Select(new SqlColumn[]
			{
				XiaoLu.Tag.TagId,
				XiaoLu.Tag.TagName,
				XiaoLu.Tag.TagColor
			});
			command.WhereBuilder = (XiaoLu.Tag.TagId == tagIds.ToArray());
			return command.ExecuteDataReader(XiaoLu.GetDBIndex()).Read();
		}
		catch (Exception message)
		{
			XiaoluLog.Log.Error("异常", message);
		}
		return null;
	}

	/// <summary>
	/// Distinct image ids tied to tagId. A failure returns whatever ids were read before it,
	/// deduplicated.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static List<long> GetImageTagRelationById(long? tagId)
	{
		List<long> list = new List<long>();
		try
		{
			Command command = XiaoLu.ImageTagRelation.Select(new SqlColumn[]
			{
				XiaoLu.ImageTagRelation.ImageId,
				XiaoLu.ImageTagRelation.TagId
			});
			command.WhereBuilder = (XiaoLu.ImageTagRelation.TagId == tagId);
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(XiaoLu.GetDBIndex()).Read();
			if (enumerable == null)
			{
				return list;
			}
			foreach (DataReaderItem dataReaderItem in enumerable)
			{
				list.Add((long)dataReaderItem[XiaoLu.ImageTagRelation.ImageId]);
			}
			return list.Distinct<long>().ToList<long>();
		}
		catch (Exception message)
		{
			XiaoluLog.Log.Error("异常", message);
		}
		return list.Distinct<long>().ToList<long>();
	}

	/// <summary>
	/// Same pattern as the image lookup, applied to VideoTagRelation and returning VideoId values.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static List<long> GetVideoTagRelationById(long? tagId)
	{
		List<long> list = new List<long>();
		try
		{
			Command command = XiaoLu.VideoTagRelation.Select(new SqlColumn[]
			{
				XiaoLu.VideoTagRelation.VideoId,
				XiaoLu.VideoTagRelation.TagId
			});
			command.WhereBuilder = (XiaoLu.VideoTagRelation.TagId == tagId);
			IEnumerable<DataReaderItem> enumerable = command.ExecuteDataReader(XiaoLu.GetDBIndex()).Read();
			if (enumerable == null)
			{
				return list;
			}
			foreach (DataReaderItem dataReaderItem in enumerable)
			{
				list.Add((long)dataReaderItem[XiaoLu.VideoTagRelation.VideoId]);
			}
			return list.Distinct<long>().ToList<long>();
		}
		catch (Exception message)
		{
			XiaoluLog.Log.Error("异常", message);
		}
		return list.Distinct<long>().ToList<long>();
	}

	/// <summary>
	/// Treats both a missing object and a database DBNull cell as null. The typed converters below
	/// follow the same rule.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetText(object data)
	{
		if (data == null || data == DBNull.Value)
		{
			return null;
		}
		return data.ToString();
	}

	/// <summary>
	/// A non-null cell goes through MyConvert with 0 as the fallback argument, so only null and
	/// DBNull produce a null result.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static long? GetLong(object data)
	{
		if (data == null || data == DBNull.Value)
		{
			return null;
		}
		return new long?(MyConvert.ToLong(data, 0L));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static int? GetInt(object data)
	{
		if (data == null || data == DBNull.Value)
		{
			return null;
		}
		return new int?(MyConvert.ToInt(data, 0));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static double? GetDouble(object data)
	{
		if (data == null || data == DBNull.Value)
		{
			return null;
		}
		return new double?(MyConvert.ToDouble(data, 0.0));
	}

	/// <summary>
	/// Cells holding JSON are deserialized. GetCustomAreas and GetApp use the same null and DBNull
	/// rule.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string[] GetStrings(object data)
	{
		if (data == null || data == DBNull.Value)
		{
			return null;
		}
		return MyJson.Deserialize<string[]>(data);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static CustomArea[] GetCustomAreas(object data)
	{
		if (data == null || data == DBNull.Value)
		{
			return null;
		}
		return MyJson.Deserialize<CustomArea[]>(data);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static QuaveNor.Baidu.Feed.Model.App GetApp(object data)
	{
		if (data == null || data == DBNull.Value)
		{
			return null;
		}
		return MyJson.Deserialize<QuaveNor.Baidu.Feed.Model.App>(data);
	}

	/// <summary>
	/// Copies the array element by element into a new array, so later changes to the returned array
	/// don't touch the input. A null input gives null.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string[] NewJsonStrings(string[] strings)
	{
		if (strings == null)
		{
			return null;
		}
		List<string> list = new List<string>();
		foreach (string text in strings)
		{
			list.Add(text);
		}
		return list.ToArray();
	}

	/// <summary>
	/// Wraps each long in a Value, keeping the order. Unlike NewJsonStrings, a null input gives an
	/// empty array rather than null.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Value[] NewLongs(List<long> longs)
	{
		if (longs == null)
		{
			return new Value[0];
		}
		Value[] array = new Value[longs.Count];
		for (int i = 0; i < longs.Count; i++)
		{
			array[i] = new Value(longs[i]);
		}
		return array;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static Value[] NewStrings(List<string> strs)
	{
		if (strs == null)
		{
			return new Value[0];
		}
		Value[] array = new Value[strs.Count];
		for (int i = 0; i < strs.Count; i++)
		{
			array[i] = new Value(strs[i]);
		}
		return array;
	}

	/// <summary>
	/// Element-wise copy of an int array, returning null for null input.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static int[] NewJsonInts(int[] ints)
	{
		if (ints == null)
		{
			return null;
		}
		int[] array = new int[ints.Length];
		for (int i = 0; i < array.Length; i++)
		{
			array[i] = ints[i];
		}
		return array;
	}

	/// <summary>
	/// Returns an image id for url within the user's data: the stored ImageId when ImageManage
	/// already has this Url, otherwise the id of a freshly uploaded copy. Returns 0 for a
	/// non-positive userId, an empty url or an exception.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static long UploadHtmlImg(long userId, string url)
	{
		try
		{
			long num = 0L;
			if (userId <= 0L)
			{
				return num;
			}
			if (string.IsNullOrEmpty(url))
			{
				return num;
			}
			WhereBuilder whereBuilder = Prilarix.Data.V3.BaiduFeed.ImageManage.Url == url;
			Command command = Prilarix.Data.V3.BaiduFeed.ImageManage.Select(new SqlColumn[]
			{
				Prilarix.Data.V3.BaiduFeed.ImageManage.ImageId
			});
			command.WhereBuilder = whereBuilder;
			// The table index comes from DBKeyHelper using 9 and userId, so the lookup is scoped
			// to this user's table.
			object data = command.ExecuteScalar(DBKeyHelper.GetTableIndex(9, userId));
			if (data == null)
			{
				string text = string.Empty;
				// The extension is everything after the last '.', so ".../a.jpg" gives "jpg". With
				// no '.', it stays empty and the local name ends with ".".
				int num2 = url.LastIndexOf('.');
				if (num2 >= 0)
				{
					text = url.Substring(num2 + 1, url.Length - num2 - 1);
				}
				// A new GUID for each download keeps local file names from clashing.
				string text2 = Path.Combine(QuaveNor.Config.GetDownMaterialFilePath("img"), MyGuid.NewGuid() + "." + text);
				if (MyRequest.GetDown(new Progress("上传头图地址：" + url, null), url, Encoding.UTF8, text2, null) == ProgressState.成功)
				{
					// The upload runs only after the download reports 成功. The uploaded file's Id
					// becomes the result.
					Return<MFileInfo> returnValue = QuaveNor.Feed.Baidu.Image.UploadImage(userId, text2, null);
					if (returnValue.Status == EStatus.成功 && returnValue.Data != null)
					{
						return MyConvert.ToLong(returnValue.Data.Id, 0L);
					}
				}
			}
			// Reached when a stored id exists, or when the download or upload did not succeed and
			// data is still null.
			num = MyConvert.ToLong(data, 0L);
			return num;
		}
		catch (Exception message)
		{
			XiaoluLog.Log.Error("异常", message);
		}
		return 0L;
	}

	/// <summary>
	/// Returns, as a string, the VideoId of the first Video row whose Thumbnail equals url. Returns
	/// an empty string for a non-positive userId, an empty url, no matching row or an exception.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string UploadVideo(long userId, string url)
	{
		string result;
		try
		{
			string text = string.Empty;
			if (userId <= 0L)
			{
				result = text;
			}
			else if (string.IsNullOrEmpty(url))
			{
				result = text;
			}
			else
			{
				Command command = Prilarix.Data.V3.BaiduFeed.Video.Select(new SqlColumn[]
				{
					Prilarix.Data.V3.BaiduFeed.Video.VideoId
				});
				WhereBuilder whereBuilder = Prilarix.Data.V3.BaiduFeed.Video.Thumbnail == url;
				command.WhereBuilder = whereBuilder;
				DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, userId));
				IEnumerable<DataReaderItem> enumerable;
				if (dataReader == null)
				{
					enumerable = null;
				}
				else
				{
					enumerable = dataReader.Read();
				}
				// When the reader or its rows are missing, a default item is used so that the
				// check below can handle the no-row case.
				DataReaderItem dataReaderItem = (enumerable == null) ? default(DataReaderItem) : enumerable.FirstOrDefault<DataReaderItem>();
				if (dataReaderItem.Data == null)
				{
					result = text;
				}
				else
				{
					text = dataReaderItem[Prilarix.Data.V3.BaiduFeed.Video.VideoId].ToString();
					result = text;
				}
			}
		}
		catch (Exception message)
		{
			XiaoluLog.Log.Error("异常", message);
			result = string.Empty;
		}
		return result;
	}
}
