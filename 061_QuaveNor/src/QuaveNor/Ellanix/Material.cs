/*
 * Wraps a MaterialService client for a text material library and its tags. Each public operation
 * builds a request object, sends it through one shared static service and returns the service's
 * Result unchanged. When a call succeeds, the affected rows are reshaped and handed to a matching
 * static Func hook (TextListEvent, TagEditEvent and so on), so a subscriber can mirror server
 * state locally. The search methods walk every remaining page and then fire the list hook once
 * with all gathered rows. The nested classes are the request and response shapes those calls
 * carry, and MaterialTagType selects which tag library a tag call targets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MaterialServices;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// Operations and hook fields are all static and the nested types only carry data, so nothing
    /// here needs an instance.
    /// </summary>
    public class Material
    {
        /// <summary>
        /// |物料文字库| 物料文字列表事件（增加、检索内容时被触发）
        /// </summary>
        public static Func<TextItemRsp[], int> TextListEvent;

        /// <summary>
        /// |物料文字库| 物料文字编辑事件
        /// </summary>
        public static Func<TextItemRsp[], int> TextEditEvent;

        /// <summary>
        /// |物料文字库| 物料文字删除事件
        /// </summary>
        public static Func<long[], int> TextDeleteEvent;

        /// <summary>
        /// |物料文字库| 物料标签列表事件
        /// </summary>
        public static Func<TagEditItem[], int> TagListEvent;

        /// <summary>
        /// |物料文字库| 物料标签编辑事件
        /// </summary>
        public static Func<TagEditItem[], int> TagEditEvent;

        /// <summary>
        /// |物料文字库| 物料标签删除事件
        /// </summary>
        public static Func<long[], int> TagDeleteEvent;

        /// <summary>
        /// |物料文字库| 设置文案标签列表事件
        /// </summary>
        public static Func<TextSetTextTagItem[], TextSetTextTagRsp, int> TextTagRelationListEvent;

        /// <summary>
        /// |物料文字库| 删除文案标签关联事件
        /// </summary>
        public static Func<TextSetTextTagItem[], TextSetTextTagRsp, int> TextTagRelationDeleteEvent;

        /// <summary>
        /// One client is created when the type loads and every operation below reuses it.
        /// </summary>
        private static MaterialService service = new MaterialService();

        /// <summary>
        /// 物料文字库-新建
        /// </summary>
        public static Result<List<ResultItem>> AddText(List<string> textList)
        {
            var res = service.AddTextMaterial(new TextAddReq { TextList = textList });
            if (res.status == EllanixStatus.success && res.Body != null)
            {
                //保存数据
                var datas = new List<TextItemRsp>();
                // Results are matched to inputs by position: result i is paired with textList[i],
                // so the service must return one result per submitted text, in the same order.
                for (var i = 0; i < res.Body.Count; i++)
                {
                    // Only rows with Code 0 go to the hook; rows with a nonzero code are left out
                    // of the hook data but stay in the returned result.
                    if (res.Body[i].Code == 0)
                    {
                        // When the service omits UTime, the local clock stands in, so the hook
                        // always gets a non-null time.
                        datas.Add(new TextItemRsp { Id = res.Body[i].Id, Text = textList[i], UTime = res.Body[i].UTime ?? DateTime.Now });
                    }
                }
                // If every row was rejected, datas is empty and TextList returns without calling
                // the hook.
                TextList(datas.ToArray());
            }
            return res;
        }

        /// <summary>
        /// 物料文字库-检索列表
        /// </summary>
        public static Result<dsSearchData<TextItemRsp>> TextSearch(TextSearchReq req)
        {
            var res = service.SearchTextMaterials(req);
            if (res.status == EllanixStatus.success && res.Body != null)
            {
                var list = new List<TextItemRsp>(res.Body.list);
                // Later pages are fetched by bumping req.page in place, so the caller's request
                // object ends on the last page requested. Example: page_info reports page 1 of 3,
                // so pages 2 and 3 are fetched and their rows appended in that order.
                while (res.Body.page_info.page < res.Body.page_info.total_page)
                {
                    req.page++;
                    res = service.SearchTextMaterials(req);
                    // A failed page stops the loop, but list keeps the rows already gathered. res
                    // now holds the failed response, whose body may be missing.
                    if (res.status != EllanixStatus.success)
                    {
                        break;
                    }
                    list.AddRange(res.Body.list);
                }
                if (res.Body != null)
                {
                    // The returned body's list is replaced by the rows of all pages, so the caller
                    // sees one combined page rather than only the last page fetched.
                    res.Body.list = list;
                }
                // The list hook fires even after a failed later page, with whatever rows were
                // collected before the failure.
                TextList(list.ToArray());
            }
            return res;
        }

        /// <summary>
        /// 物料文字库-编辑(目前只能修改Text)
        /// </summary>
        public static Result<List<ResultItem>> EditText(List<TextEditItem> editList)
        {
            var res = service.EditTextMaterial(new TextEditReq { EditList = editList });
            if (res.status == EllanixStatus.success && res.Body != null)
            {
                //保存数据
                var datas = new List<TextItemRsp>();
                // The edited text comes from the request, not the response: each successful result
                // is looked up by Id in editList.
                foreach (var item in res.Body)
                {
                    if (item.Code == 0)
                    {
                        // Find returns the first match, so if editList repeats an Id the first
                        // entry's Text is reported; results whose Id is absent from editList are
                        // dropped.
                        var e = editList.Find(p => p.Id == item.Id);
                        if (e != null)
                        {
                            datas.Add(new TextItemRsp { Id = item.Id, Text = e.Text, UTime = item.UTime ?? DateTime.Now });
                        }
                    }
                }
                // TextEdit returns without calling the hook when no row qualified.
                TextEdit(datas.ToArray());
            }
            return res;
        }

        /// <summary>
        /// 物料文字库-删除
        /// </summary>
        public static Result<object> DelText(List<long> idList)
        {
            var res = service.DeleteTextMaterial(new TextDelReq { IdList = idList });
            // Besides plain success, a response whose head status equals 901214 also counts as
            // deleted and fires the hook; this check reads res.Head directly.
            if (res.status == EllanixStatus.success || res.Head.s == 901214)
            {
                // The hook receives the requested ids, not a per-id outcome, and TextDelete calls
                // it even for an empty array because it checks only for null.
                TextDelete(idList.ToArray());
            }
            return res;
        }
        /// <summary>
        /// 物料文本库-设置物料标签
        /// </summary>
        public static Result<TextSetTextTagRsp> SetTextTag(List<TextSetTextTagItem> tagList)
        {
            var res = service.SetTextTag(new TextSetTextTagReq { TextTagList = tagList });
            if (res.status == EllanixStatus.success && res.Body != null)
            {
                // The hook gets the submitted assignments together with the response body, which
                // carries the server's update time.
                TextTagRelationList(tagList.ToArray(), res.Body);
            }
            return res;
        }

        /// <summary>
        /// 物料文本库-删除文本标签
        /// </summary>
        public static Result<TextSetTextTagRsp> DelTextTag(List<TextSetTextTagItem> tagList)
        {
            var res = service.DeleteTextTag(new TextDelTextTagReq { TextTagList = tagList });
            if (res.status == EllanixStatus.success && res.Body != null)
            {
                // As with SetTextTag, the hook gets the submitted pairs plus the response body,
                // here after the relations are removed.
                TextTagRelationDelete(tagList.ToArray(), res.Body);
            }
            return res;
        }

        /// <summary>
        /// 物料文字库-添加标签
        /// </summary>
        public static Result<List<TagEditItem>> AddTag(List<string> tagList)
        {
            // The tag type is fixed to Text, so this class only creates tags in the text library.
            var res = service.AddTag(new TagAddReq { TagType = MaterialTagType.Text, TagList = tagList });
            if (res.status == EllanixStatus.success && res.Body != null)
            {
                // The hook receives the tag rows the server returns, which carry their assigned
                // ids.
                TagList(res.Body.ToArray());
            }
            return res;
        }

        /// <summary>
        /// 物料文字库-编辑标签
        /// </summary>
        public static Result<TagEditItem> EditTag(long tagId, string tagName)
        {
            var res = service.EditTag(new TagEditReq {  TagId=tagId, TagName= tagName });
            if (res.status == EllanixStatus.success && res.Body != null)
            {
                // The single returned tag is wrapped in a one-element array because the edit hook
                // takes an array.
                TagEdit(new[] { res.Body });
            }
            return res;
        }

        /// <summary>
        /// 物料文字库-列出标签(分页大于1时会自动继续取数据）
        /// </summary>
        public static Result<dsSearchData<TagItemRsp>> TagSearch(TagSearchReq req)
        {
            // Any TagType the caller set is overwritten, so searches here always target the text
            // library.
            req.TagType = MaterialTagType.Text;
            var res = service.SearchTags(req);
            if (res.status == EllanixStatus.success && res.Body != null)
            {
                // Two parallel lists are kept: TagEditItem copies for the hook and the original
                // TagItemRsp rows for the returned body.
                var list = new List<TagEditItem>(res.Body.list.Select(a => new TagEditItem { TagId = a.TagId, TagName = a.TagName, UTime = a.UTime }));
                var ls = new List<TagItemRsp>(res.Body.list);
                while (res.Body.page_info.page < res.Body.page_info.total_page)
                {
                    // Paging works as in TextSearch: req.page is advanced in place until page_info
                    // reports the last page.
                    req.page++;
                    res = service.SearchTags(req);
                    if (res.status != EllanixStatus.success)
                    {
                        break;
                    }
                    list.AddRange(res.Body.list.Select(a => new TagEditItem { TagId = a.TagId, TagName = a.TagName, UTime = a.UTime }));
                    ls.AddRange(res.Body.list);
                }
                // The body list is replaced only when at least one row was gathered and the final
                // response still has a body.
                if (ls.Any() && res.Body != null)
                {
                    res.Body.list = ls;
                }
                // The hook fires with the rows gathered so far, including after a failed later
                // page.
                TagList(list.ToArray());
            }
            return res;
        }

        /// <summary>
        /// 物料文字库-删除标签
        /// </summary>
        public static Result<object> DelTag(List<long> tagIds)
        {
            var res = service.DeleteTag(new TagDelReq { TagType = MaterialTagType.Text, TagIds = tagIds });
            // As in DelText, a head status of 901217 counts alongside success, and the hook then
            // receives the requested ids as given.
            if (res.status == EllanixStatus.success || res.Head.s == 901217)
            {
                TagDelete(tagIds.ToArray());
            }
            return res;
        }
        /// <summary>
        /// 物料文字库-新建
        /// </summary>
        public class TextAddReq
        {
            public List<string> TextList { get; set; }
        }

        /// <summary>
        /// Per-item outcome of a batch add or edit; AddText and EditText read Code to decide which
        /// items reach the hooks.
        /// </summary>
        public class ResultItem
        {
            /// <summary>
            /// 物料ID
            /// </summary>
            public long Id { get; set; }

            /// <summary>
            /// 文案
            /// </summary>
            public string Text { get; set; }

            /// <summary>
            /// 错误码:0成功,>0失败；目前状态：901001(敏感内容)
            /// </summary>
            public long Code { get; set; }

            /// <summary>
            /// code错误对应的错误信息
            /// </summary>
            public string Erro { get; set; } = string.Empty;

            /// <summary>
            /// 更新时间
            /// </summary>
            public DateTime? UTime { get; set; }
        }

        /// <summary>
        /// 物料文字库-检索列表
        /// </summary>
        [Serializable]
        public class TextSearchReq : dsSearch
        {
            public DateTime? UTimeStart { get; set; }
        }

        [Serializable]
        public class dsSearch
        {
            public string search { get; set; } = string.Empty;
            public int match { get; set; }
            public string order { get; set; }
            public string group { get; set; }
            /// <summary>
            /// Pages start at 1, and the search methods increment this value to walk the later
            /// pages.
            /// </summary>
            public int page { get; set; } = 1;
            public int page_size { get; set; } = 10;

            /// <summary>
            /// Converts the 1-based page to a zero-based row offset. Example: page 3 with page_size
            /// 10 gives (3 - 1) * 10 = 20, while page 0 or below gives 0 instead of a negative
            /// offset.
            /// </summary>
            public int GetRow()
            {
                if (page <= 0)
                {
                    return 0;
                }
                return (page - 1) * page_size;
            }
        }
        /// <summary>
        /// Row shape for both search results and the add and edit hooks; AddText and EditText build
        /// these rows without setting Tags, so hook handlers can receive a null Tags list.
        /// </summary>
        public class TextItemRsp
        {
            /// <summary>
            /// 物料ID
            /// </summary>
            public long Id { get; set; }

            /// <summary>
            /// 文案
            /// </summary>
            public string Text { get; set; }
            /// <summary>
            /// 标签
            /// </summary>
            public List<long> Tags { get; set; }
            /// <summary>
            /// 利刃库最后更新时间
            /// </summary>
            public DateTime UTime { get; set; }

        }

        /// <summary>
        /// 物料文字库-批量删除
        /// </summary>
        public class TextDelReq
        {
            public List<long> IdList { get; set; }
        }
        /// <summary>
        /// 物料文字库-修改内容
        /// </summary>
        public class TextEditReq
        {
            public List<TextEditItem> EditList { get; set; }
        }

        /// <summary>
        /// 物料文字库-修改内容
        /// </summary>
        public class TextEditItem
        {
            public long Id { get; set; }
            public string Text { get; set; }
        }

        /// <summary>
        /// 物料文字库-移除标签
        /// </summary>
        public class TextDelTextTagReq
        {
            public List<TextSetTextTagItem> TextTagList { get; set; }
        }
        /// <summary>
        /// 物料文字库-设置标签
        /// </summary>
        public class TextSetTextTagReq
        {
            public List<TextSetTextTagItem> TextTagList { get; set; }
        }
        /// <summary>
        /// 物料文字库-设置标签 ITem
        /// </summary>
        public class TextSetTextTagItem
        {
            /// <summary>
            /// 物料ID
            /// </summary>
            public long MaterialId { get; set; }

            /// <summary>
            /// 标签ID列表
            /// </summary>
            public List<long> TagIds { get; set; }
        }
        /// <summary>
        /// Same shape as TextSetTextTagItem, plus a MaterialTagType naming the tag category.
        /// </summary>
        public class TextSetTextTagItems
        {
            /// <summary>
            /// 物料ID
            /// </summary>
            public long MaterialId { get; set; }

            /// <summary>
            /// 标签ID列表
            /// </summary>
            public List<long> TagIds { get; set; }

            /// <summary>
            /// 标签类别
            /// </summary>
            public MaterialTagType MaterialTagType { get; set; }
        }
        /// <summary>
        /// The only field is the update time, which SetTextTag and DelTextTag pass to the relation
        /// hooks along with the submitted pairs.
        /// </summary>
        public class TextSetTextTagRsp
        {
            /// <summary>
            /// 更新时间
            /// </summary>
            public DateTime UTime { get; set; }
        }
        /// <summary>
        /// 物料文字库-创建(批量)
        /// </summary>
        public class TagAddReq
        {
            public MaterialTagType TagType { get; set; }
            public List<string> TagList { get; set; }
        }

        /// <summary>
        /// 物料文字库-标签列表
        /// </summary>
        public class TagEditItem
        {
            /// <summary>
            /// 标签ID
            /// </summary>
            public long TagId { get; set; }

            /// <summary>
            /// 标签名字
            /// </summary>
            public string TagName { get; set; }

            /// <summary>
            /// 修改时间
            /// </summary>
            public DateTime UTime { get; set; }
        }

        /// <summary>
        /// 物料文字库-编辑
        /// </summary>
        public class TagEditReq
        {
            public long TagId { get; set; }
            public string TagName { get; set; }
        }

        /// <summary>
        /// 物料文字库-列出标签
        /// </summary>
        [Serializable]
        public class TagSearchReq : dsSearch
        {
            /// <summary>
            /// GroupId and UserId are internal, so code outside this assembly cannot set them on a
            /// request.
            /// </summary>
            internal long GroupId { get; set; }
            internal long UserId { get; set; }
            public MaterialTagType TagType { get; set; }
            public DateTime? UTimeStart { get; set; }
        }

        /// <summary>
        /// 物料文字库-检索标签回执对象
        /// </summary>
        public class TagItemRsp
        {
            /// <summary>
            /// 标签ID
            /// </summary>
            public long TagId { get; set; }

            /// <summary>
            /// 标签名字
            /// </summary>
            public string TagName { get; set; }

            /// <summary>
            /// 修改时间
            /// </summary>
            public DateTime UTime { get; set; }
        }

        /// <summary>
        /// 物料文字库-删除
        /// </summary>
        public class TagDelReq
        {
            public MaterialTagType TagType { get; set; }
            public List<long> TagIds { get; set; }
        }

        /// <summary>
        /// 物料文字库-物料标签类型
        /// </summary>
        public enum MaterialTagType
        {
            /// <summary>
            /// 文本库
            /// </summary>
            Text = 1,

            /// <summary>
            /// 百duFeed图片
            /// </summary>
            BaiduFeedImage = 2,

            /// <summary>
            /// 百duFeed视频
            /// </summary>
            BaiduFeedVideo = 3,

            // 013 ArticleControl's name for the text library's tags.
            Article = Text,
            // 013 TagsAdd's names for the feed client's image and video tags.
            Image = BaiduFeedImage,
            /// <summary>
            /// Each alias shares its value with a primary member, so comparisons treat Article and
            /// Text as equal, and ToString on such a value may print either name.
            /// </summary>
            Video = BaiduFeedVideo,
        }

        /// <summary>
        /// |物料文字库| 物料文字列表事件（增加、检索内容时被触发）
        /// </summary>
        public static int TextList(params TextItemRsp[] datas)
        {
            // Null or empty input returns 0 without invoking anything. Otherwise the result is the
            // hook's return value, or 0 when no hook is attached; with several delegates combined
            // into the Func, only the last one's return value comes back.
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }
            return TextListEvent?.Invoke(datas) ?? 0;
        }

        /// <summary>
        /// |物料文字库| 物料文字编辑事件
        /// </summary>
        public static int TextEdit(params TextItemRsp[] datas)
        {
            // Same contract as TextList: 0 for null or empty input or when no handler is attached,
            // otherwise the handler's result.
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }
            return TextEditEvent?.Invoke(datas) ?? 0;
        }

        /// <summary>
        /// |物料文字库| 物料文字删除事件
        /// </summary>
        public static int TextDelete(params long[] datas)
        {
            // Unlike TextList, only null is filtered here, so an empty array still reaches the
            // hook.
            if (datas == null)
            {
                return 0;
            }
            return TextDeleteEvent?.Invoke(datas) ?? 0;
        }

        /// <summary>
        /// |物料文字库| 设置文案标签列表事件
        /// </summary>
        public static int TextTagRelationList(TextSetTextTagItem[] datas, TextSetTextTagRsp rsp)
        {
            // Only datas is checked; rsp is passed through as given, and the callers in this class
            // supply a non-null response body.
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }
            return TextTagRelationListEvent?.Invoke(datas, rsp) ?? 0;
        }

        /// <summary>
        /// |物料文字库| 删除文案标签关联事件
        /// </summary>
        public static int TextTagRelationDelete(TextSetTextTagItem[] datas, TextSetTextTagRsp rsp)
        {
            // Same contract as TextTagRelationList, for the removal hook.
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }
            return TextTagRelationDeleteEvent?.Invoke(datas, rsp) ?? 0;
        }

        /// <summary>
        /// |物料文字库| 物料标签列表事件
        /// </summary>
        public static int TagList(params TagEditItem[] datas)
        {
            // Returns 0 without invoking when there are no rows or no handler; otherwise returns
            // what the handler returns.
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }
            return TagListEvent?.Invoke(datas) ?? 0;
        }
        /// <summary>
        /// |物料文字库| 物料标签编辑事件
        /// </summary>
        public static int TagEdit(params TagEditItem[] datas)
        {
            // Same contract as TagList, for the tag edit hook.
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }
            return TagEditEvent?.Invoke(datas) ?? 0;
        }
        /// <summary>
        /// |物料文字库| 物料标签删除事件
        /// </summary>
        public static int TagDelete(params long[] datas)
        {
            // As in TextDelete, only null is filtered, so an empty id array still invokes the
            // hook.
            if (datas == null)
            {
                return 0;
            }
            return TagDeleteEvent?.Invoke(datas) ?? 0;
        }
    }
}
