using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    /// <summary>
    ///工具类 
    /// https://open.oceanengine.com/doc#86155
    /// </summary>
    public partial class ToolsService : serviceBaisc
    {
        #region 请求和响应对象
        /// <summary>
        /// 入参
        /// </summary>
        public partial class ToolsInterestActionKeywordSuggestReq
        {

        }

        /// <summary>
        /// 出参
        /// </summary>
        public class ToolsInterestActionKeywordSuggestRsp
        {
            /// <summary>
            /// 返回的词包列表
            /// </summary>
            public List<Keywrod> keywords { set; get; }
        }

        /// <summary>
        /// The advertiser_id alone selects the account whose tags are listed in
        /// ToolsInterestTagsSelectRsp.
        /// </summary>
        public class ToolsInterestTagsSelectReq
        {
            /// <summary>
            /// 账户ID
            /// </summary>
            public long advertiser_id { set; get; }
        }

        /// <summary>
        /// 标签列表
        /// </summary>
        public class ToolsInterestTagsSelectRsp
        {
            /// <summary>
            /// 标签列表
            /// </summary>
            public List<InterestTagsItem> list { get; set; }
        }
        /// <summary>
        /// One tag groups many words. The words here share this tag's id only through this list and
        /// carry their own separate word_id values.
        /// </summary>
        public class InterestTagsItem
        {
            /// <summary>
            /// 标签 id
            /// </summary>
            public long id { get; set; }
            /// <summary>
            /// 标签名称
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 标签包含词语
            /// </summary>
            public List<InterestTagsWord> words { get; set; }
        }
        public class InterestTagsWord
        {
            /// <summary>
            /// 词语 id
            /// </summary>
            public long word_id { get; set; }
            /// <summary>
            ///  词语名称
            /// </summary>
            public string word { get; set; }
        }

        /// <summary>
        /// words takes plain word strings rather than ids. Converting them to ids first through the
        /// word-to-id request is not needed.
        /// </summary>
        public class ToolsInterestTagsCreateReq
        {
            /// <summary>
            /// 创建或者更新标签的用户的 ID
            /// </summary>
            public long advertiser_id { set; get; }
            /// <summary>
            /// 标签的名称
            /// </summary>
            public string name { set; get; }
            /// <summary>
            /// 标签包含的词语列表，便于理解，此处前端一般传入词语的名称 word. 注意此处 words 是同一个标签包含的词语，不同标签间的相同词语创建时会自动去重，output 会返回问题列表
            /// </summary>
            public List<string> words { set; get; }
        }

        /// <summary>
        /// The id is nullable, so a response that carries no id reads as null rather than 0. Check
        /// HasValue before using it as a tag id.
        /// </summary>
        public class ToolsInterestTagsCreateRsp
        {
            /// <summary>
            /// 成功创建的标签 id
            /// </summary>
            public long? id { set; get; }
        }
        /// <summary>
        /// advertiser_id and id are plain longs, so they default to 0 when not set and must always
        /// be filled in. Only name and words can be left null.
        /// </summary>
        public class ToolsInterestTagsUpdateReq
        {
            /// <summary>
            /// 号 id
            /// </summary>
            public long advertiser_id { set; get; }
            /// <summary>
            /// 标签 id
            /// </summary>
            public long id { set; get; }
            /// <summary>
            ///标签的名称，如果不提供，则不会修改该相关信息
            /// </summary>
            public string name { set; get; }
            /// <summary>
            /// 标签包含的词语列表，如果不提供，则不会修改该相关信息
            /// </summary>
            public List<string> words { set; get; }
        }
        public class ToolsInterestTagsDeleteReq
        {
            /// <summary>
            /// 账户 id
            /// </summary>
            public long advertiser_id { set; get; }
            /// <summary>
            /// 标签 id
            /// </summary>
            public long id { set; get; }
        }

        /// <summary>
        /// This request carries word ids, which are the InterestTagsWord.word_id values, not
        /// InterestTagsItem.id. The reply's id_word_dict uses string keys, so format the long ids
        /// as strings before looking them up.
        /// </summary>
        public class ToolsInterestTagsId2wordReq
        {
            /// <summary>
            /// 账户 id
            /// </summary>
            public long advertiser_id { set; get; }
            /// <summary>
            /// 标签 id 列表
            /// </summary>
            public List<long> word_ids { set; get; }
        }

        /// <summary>
        /// id => word
        /// </summary>
        public class ToolsInterestTagsId2wordRsp
        {
            /// <summary>
            /// id 和 word 对应字典
            /// </summary>
            public Dictionary<string, string> id_word_dict { set; get; }
        }

        public class ToolsInterestTagsWord2idReq
        {
            /// <summary>
            /// 账户 id
            /// </summary>
            public long advertiser_id { set; get; }
            /// <summary>
            /// 标签名称列表
            /// </summary>
            public List<string> words { set; get; }
        }
        /// <summary>
        /// word_ids and word_id_dict can hold fewer entries than the request's words list. For
        /// example, sending three words where one is a duplicate and one does not exist yields one
        /// entry.
        /// </summary>
        public class ToolsInterestTagsWord2idRsp
        {
            /// <summary>
            /// 标签 id 列表
            /// </summary>
            public List<long> word_ids { set; get; }
            /// <summary>
            /// 标签 id 和 word 对应，会过滤掉不存在的 word 和重复的 word
            /// </summary>
            public Dictionary<string, string> word_id_dict { set; get; }
        }
        /// <summary>
        /// Each key of map_id_resource is an image id, and that id also becomes the cover of the
        /// generated video. The value is the image address and comes back unchanged.
        /// </summary>
        public class ToolsPicToVideoTaskCreateReq
        {
            /// <summary>
            /// 账户 id
            /// </summary>
            public long advertiser_id { set; get; }
            /// <summary>
            /// 图转视频模版类型，"atlas_music"：直出模版
            /// </summary>
            public string template_type { set; get; }
            /// <summary>
            /// 图转视频音乐名称，可从音乐接口(key 为 musicdb 的 value 的 name 字段)获取
            /// </summary>
            public string music_name { set; get; }
            /// <summary>
            /// key 为图的 id，value 为图的地址，key 会作为生成视频的 cover，value 会原样返回
            /// </summary>
            public Dictionary<string, string> map_id_resource { set; get; }
            /// <summary>
            /// 作为图转视频任务完成的回调地址
            /// </summary>
            public string callback_url { set; get; }
            /// <summary>
            /// 会原样回传
            /// </summary>
            public string other_info { set; get; }
        }
        /// <summary>
        /// Keep this video_id to query the task status later, since the task finishes
        /// asynchronously through callback_url.
        /// </summary>
        public class ToolsPicToVideoTaskCreateRsp
        {
            /// <summary>
            /// 图转视频的视频 id
            /// </summary>
            public string video_id { set; get; }
        }
        public class ToolsPicToVideoMusicGetReq
        {
            /// <summary>
            /// 账户 id
            /// </summary>
            public long advertiser_id { set; get; }
        }

        /// <summary>
        /// The musics map nests two levels: the outer key names a music library and the inner key
        /// names a track. To fill ToolsPicToVideoTaskCreateReq.music_name, pick an inner entry and
        /// use its MusicInfo.name.
        /// </summary>
        public class ToolsPicToVideoMusicGetRsp
        {
            /// <summary>
            /// 图转视频任务的状态，"success","fail","running"
            /// </summary>
            public string status { set; get; }
            /// <summary>
            /// 音乐列表，按音乐库分组，再按音乐名称索引
            /// </summary>
            public Dictionary<string, Dictionary<string, MusicInfo>> musics { set; get; }

        }
        public class MusicInfo
        {
            public string path { set; get; }
            public string name { set; get; }
        }
        public partial class ToolsPicToVideoStatusGetReq
        {
            private string videoId;

            /// <summary>
            /// 账户 id
            /// </summary>
            public long advertiser_id { set; get; }
        }
        #endregion
    }
}
