/*
 * Fetches Kuaishou advertising tool data for an account and republishes it to subscribers:
 * targeting tags, creative words and their sticker styles, video key frames, conversion targets,
 * behavior and interest labels, keywords and apps. Each public account-level method resolves the
 * account's Kuaishou Auth, has the shared Instance post the request and map the response into
 * model types, and passes any non-null mapped data to the matching Auth-taking overload, which
 * raises a static event. The Delete methods only raise their events and carry no data. ListMedia
 * is the exception: it returns mapped media without raising any event. The only shared state is
 * the static Instance and the static events, so a handler attached at any point sees every later
 * call.
 */
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
// The tool models the client fills stand in 008's QuaveNor.Kuaishou.Model (the types 022's DataMethods read).
using BehaviorInterestInfo = QuaveNor.Kuaishou.Model.BehaviorInterestInfo;
using BehaviorInterestItem = QuaveNor.Kuaishou.Model.BehaviorInterestItem;
using ConvInfo = QuaveNor.Kuaishou.Model.ConvInfo;
using CreativeWordInfo = QuaveNor.Kuaishou.Model.CreativeWordInfo;
using CreativeWordStylesInfo = QuaveNor.Kuaishou.Model.CreativeWordStylesInfo;
using StickerStylesItem = QuaveNor.Kuaishou.Model.StickerStylesItem;
using KeyFrameInfo = QuaveNor.Kuaishou.Model.KeyFrameInfo;
using KeywordInfo = QuaveNor.Kuaishou.Model.KeywordInfo;
using KeywordList = QuaveNor.Kuaishou.Model.KeywordList;
using behaviorOrInterestItem = QuaveNor.Kuaishou.API.ToolService.behaviorOrInterestItem;

namespace QuaveNor.Feed.Kuaishou
{
    /// <summary>
    /// Derives from BasicApi, whose Result and ResultArray helpers receive the Auth, a request
    /// lambda and a mapping lambda from the internal methods below.
    /// </summary>
    public class Tool:BasicApi
    {
        /// <summary>
        /// Single shared object through which the static entry points reach the inherited instance
        /// helpers; it is created when the type is first initialized.
        /// </summary>
        private static Tool Instance = new Tool();

        /// <summary>
        /// Each list event receives the Auth and a non-empty mapped array, and its int return
        /// becomes the return value of the matching Auth-taking overload.
        /// </summary>
        public static event DataRoutedEventHandler<TargetTagInfo> ListTargetingTagsEvent;

        public static event DataRoutedEventHandler<CreativeWordInfo> ListCreativeWordEvent;

        public static event DataRoutedEventHandler<CreativeWordStylesInfo> ListCreativeWordStyleEvent;

        public static event DataRoutedEventHandler<KeyFrameInfo> ListKeyFrameEvent;

        public static event DataRoutedEventHandler<ConvInfo> ListConvInfoEvent;

        /// <summary>
        /// ListBehaviorEvent and ListInterestEvent share the item type, but ListBehaviorInterest
        /// raises them separately, one for each half of the response.
        /// </summary>
        public static event DataRoutedEventHandler<BehaviorInterestItem> ListBehaviorEvent;

        public static event DataRoutedEventHandler<BehaviorInterestItem> ListInterestEvent;

        public static event DataRoutedEventHandler<KeywordInfo> ListKeywordEvent;

        public static event DataRoutedEventHandler<AppInfo> ListAppEvent;


        /// <summary>
        /// Delete events get only the Auth. They are raised only by the Delete methods, which pass
        /// no data and do no checks.
        /// </summary>
        public static event DataRoutedEventHandler DeleteTargetingTagsEvent;

        public static event DataRoutedEventHandler DeleteCreativeWordEvent;

        public static event DataRoutedEventHandler DeleteConvInfoEvent;

        public static event DataRoutedEventHandler DeleteBehaviorEvent;

        public static event DataRoutedEventHandler DeleteInterestEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<TargetTagInfo> ListTargetingTags(long accountId, ETargetTagType ldata)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId);

            var result = Tool.Instance.ListTargetingTags(Auth.GetAuth(EPlatform.Kuaishou, accountId), ldata);
            // No event is raised when Datas is null, but result is still returned to the caller
            // unchanged.
            if (result.Datas != null)
            {
                // An empty array gets past this check, but the overload then returns 0 without
                // invoking any handler.
                ListTargetingTags(auth, result.Datas);
            }
            return result;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<CreativeWordInfo> ListCreativeWord(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId);

            var result = Tool.Instance.ListCreativeWord(Auth.GetAuth(EPlatform.Kuaishou, accountId));
            if (result.Datas != null)
            {
                ListCreativeWord(auth, result.Datas);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<CreativeWordStylesInfo> ListCreativeWordStyle(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId);

            var result = Tool.Instance.ListCreativeWordStyle(Auth.GetAuth(EPlatform.Kuaishou, accountId));
            if (result.Datas != null)
            {
                ListCreativeWordStyle(auth, result.Datas);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<KeyFrameInfo> ListKeyFrame(long accountId, string ldata)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId);

            var result = Tool.Instance.ListKeyFrame(Auth.GetAuth(EPlatform.Kuaishou, accountId), ldata);
            // Key frames come back as a single object, so the check is on Data rather than Datas
            // and the overload receives one item.
            if (result.Data != null)
            {
                ListKeyFrame(auth, result.Data);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<ConvInfo> ListConvInfo(long accountId, EConvTargetType ctType, int page = 1, int pageSize = 200)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId);

            // page and pageSize are forwarded as given, with defaults 1 and 200. Only the rows of
            // that one page are raised to subscribers.
            var result = Tool.Instance.ListConvInfo(Auth.GetAuth(EPlatform.Kuaishou, accountId), ctType, page, pageSize);
            if (result.Datas != null)
            {
                ListConvInfo(auth, result.Datas);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Return<BehaviorInterestInfo> ListBehaviorInterest(long accountId)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId);

            var result = Tool.Instance.ListBehaviorInterest(Auth.GetAuth(EPlatform.Kuaishou, accountId));
            // The two lists are raised independently. If either is null, its overload returns 0
            // and the other list is still raised.
            if (result.Data != null)
            {
                ListBehavior(auth, result.Data.Behavior);
                ListInterest(auth, result.Data.Interest);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<KeywordInfo> ListKeyword(long accountId, KeywordList ldata)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId);

            var result = Tool.Instance.ListKeyword(Auth.GetAuth(EPlatform.Kuaishou, accountId), ldata);
            // ldata is passed through to the instance method, which reads its Ids, QueryStr and
            // Type.
            if (result.Datas != null)
            {
                ListKeyword(auth, result.Datas);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<AppInfo> ListApp(long accountId, string appName)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId);

            var result = Tool.Instance.ListApp(Auth.GetAuth(EPlatform.Kuaishou, accountId), appName);
            if (result.Datas != null)
            {
                ListApp(auth, result.Datas);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<MediaInfo> ListMedia(long accountId, MediaList ldata)
        {
            var auth = Auth.GetAuth(EPlatform.Kuaishou, accountId);

            // The result is returned straight to the caller; no media event exists, so nothing is
            // raised.
            var result = Tool.Instance.ListMedia(auth, ldata);
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListTargetingTags(Auth auth, params TargetTagInfo[] datas)
        {
            // params lets callers pass single items or an array. A null or empty array returns 0
            // and never reaches the event.
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }

            // With no subscribers, ?. yields null and ?? turns it into 0. With several
            // subscribers, a multicast delegate returns only the last handler's value.
            return ListTargetingTagsEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListCreativeWord(Auth auth, params CreativeWordInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }

            return ListCreativeWordEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListCreativeWordStyle(Auth auth, params CreativeWordStylesInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }

            return ListCreativeWordStyleEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListKeyFrame(Auth auth, params KeyFrameInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }

            return ListKeyFrameEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListConvInfo(Auth auth, params ConvInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }

            return ListConvInfoEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// The same null or empty guard applies, so a null Behavior list from ListBehaviorInterest
        /// ends here with 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListBehavior(Auth auth, params BehaviorInterestItem[] datas)
        {
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }

            return ListBehaviorEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListInterest(Auth auth, params BehaviorInterestItem[] datas)
        {
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }

            return ListInterestEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListKeyword(Auth auth, params KeywordInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }

            return ListKeywordEvent?.Invoke(auth, datas) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ListApp(Auth auth, params AppInfo[] datas)
        {
            if (datas == null || datas.Length == 0)
            {
                return 0;
            }

            return ListAppEvent?.Invoke(auth, datas) ?? 0;
        }

        /// <summary>
        /// Raises the event even when nothing was listed before, and returns 0 when no handler is
        /// attached.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteTargetingTags(Auth auth)
        {

            return DeleteTargetingTagsEvent?.Invoke(auth) ?? 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteCreativeWord(Auth auth)
        {
            return DeleteCreativeWordEvent?.Invoke(auth) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteConvInfo(Auth auth)
        {
            return DeleteConvInfoEvent?.Invoke(auth) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteBehavior(Auth auth)
        {
            return DeleteBehaviorEvent?.Invoke(auth) ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int DeleteInterest(Auth auth)
        {
            return DeleteInterestEvent?.Invoke(auth) ?? 0;
        }

        /// <summary>
        /// The tag type is sent as the enum member's name, so a member named X goes out as "X".
        /// Items in the response are not read for a type; each mapped item is stamped with the
        /// requested ldata instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<TargetTagInfo> ListTargetingTags(Auth auth, ETargetTagType ldata)
        {
            // A null response payload maps to a null array through ?., which the public method
            // treats as "raise nothing".
            return ResultArray(auth,
                   () => QuaveNor.Kuaishou.Tool.TargetingTags.List.Post(auth, new QuaveNor.Kuaishou.Tool.TargetingTags.List.Model() { advertiser_id = auth.AccountId, type = ldata.ToString() }),
                   data => data?.Select(o => new TargetTagInfo()
                   {
                       Id = o.id,
                       Name = o.name,
                       Type = ldata
                   }).ToArray()
                   );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<CreativeWordInfo> ListCreativeWord(Auth auth)
        {
            // This endpoint takes the account id directly rather than a request model.
            return ResultArray(auth,
                   () => QuaveNor.Kuaishou.Tool.CreativeWord.List.Post(auth, auth.AccountId),
                   data => data?.Select(o => new CreativeWordInfo()
                   {
                       Name = o.name,
                       ReplaceWords = o.replace_words,
                       DefaultWord = o.default_word,
                       MaxWordLength = o.max_word_length
                   }).ToArray()
                   );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<CreativeWordStylesInfo> ListCreativeWordStyle(Auth auth)
        {
            // A style entry whose sticker_styles is null maps to StickerStyles null, not to an
            // empty array.
            return ResultArray(auth,
                   () => QuaveNor.Kuaishou.Tool.CreativeWord.Styles.Post(auth, auth.AccountId),
                   data => data?.Select(o => new CreativeWordStylesInfo()
                   {
                       StickerStyleId = o.sticker_style_id,
                       StickerStyles = o.sticker_styles?.Select(style => new StickerStylesItem()
                       {
                           OverlayPreviewUrl = style.overlay_preview_url,
                           OverlayType = style.overlay_type,
                       }).ToArray()
                   }).ToArray()
                   );
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<KeyFrameInfo> ListKeyFrame(Auth auth, string ldata)
        {
            // The single photo id is wrapped into a one-element photo_ids array. The whole
            // response is stored as KeyFrames and tagged with the requested PhotoId; a null
            // response gives null Data.
            return Result(auth,
                   () => QuaveNor.Kuaishou.Tool.KeyFrame.Post(auth, new QuaveNor.Kuaishou.Tool.KeyFrame.Model() { advertiser_id = auth.AccountId, photo_ids = new string[] { ldata } }),
                   data => data == null ? null : new KeyFrameInfo() { PhotoId = ldata, KeyFrames = data }
                   );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<ConvInfo> ListConvInfo(Auth auth, EConvTargetType ctType, int page = 1, int pageSize = 200)
        {
            // The conversion type is sent as the enum's integer value. Rows are read from details,
            // so a null payload or null details both give a null array.
            return ResultArray(auth,
                   () => QuaveNor.Kuaishou.Tool.Convert.List.Post(auth, new QuaveNor.Kuaishou.Tool.Convert.List.Model() { advertiser_id = auth.AccountId, type = (int)ctType, page = page, page_size = pageSize }),
                   data => data?.details?.Select(o => new ConvInfo()
                   {
                       ConvertId = o.convert_id,
                       ConvertName = o.convert_name,
                       Type = o.type,
                       Activation = o.activation,
                       ConvertTarget = o.convert_target,
                       ConvertCount = o.convert_count,
                       DeepConversionType = o.deep_conversion_type,
                       DeepConversionCount = o.deep_conversion_count,
                       UpdateTime = o.update_time,
                       CreateTime = o.create_time,
                       AppId = o.app_id,
                       AppName = o.app_name,
                       ClickUrl = o.click_url,
                   }).ToArray()
                   );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Return<BehaviorInterestInfo> ListBehaviorInterest(Auth auth)
        {
            // Null is returned when either the payload or its behavior_interest part is missing;
            // otherwise both trees are converted recursively, and either may come back null.
            return Result(auth,
                   () => QuaveNor.Kuaishou.Tool.Label.BehaviorInterest.Post(auth, new QuaveNor.Kuaishou.Tool.Label.BehaviorInterest.Model() { advertiser_id = auth.AccountId }),
                   data => data == null || data.behavior_interest == null ? null : new BehaviorInterestInfo()
                   {
                       Behavior = ToBehaviorInterestItems(data.behavior_interest.behavior),
                       Interest = ToBehaviorInterestItems(data.behavior_interest.interest),
                   }
                   );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<KeywordInfo> ListKeyword(Auth auth, KeywordList ldata)
        {
            // The keyword Type enum is sent as its integer value, and Ids and QueryStr are
            // forwarded unchanged. A null payload or a null keyword list maps to null.
            return ResultArray(auth,
                   () => QuaveNor.Kuaishou.Tool.Keyword.Query.Post(auth, new QuaveNor.Kuaishou.Tool.Keyword.Query.Model()
                   {
                       advertiser_id = auth.AccountId,
                       ids = ldata.Ids,
                       query_str = ldata.QueryStr,
                       type = (int)ldata.Type
                   }),
                   data => data == null || data.keyword == null ? null : data.keyword.Select(o => new KeywordInfo()
                   {
                       Id = o.id,
                       Name = o.name,
                       Count = o.count
                   }).ToArray()
                   );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<AppInfo> ListApp(Auth auth, string appName)
        {
            // appName is sent as the search text; each hit is reduced to its id and name.
            return ResultArray(auth,
                   () => QuaveNor.Kuaishou.Tool.App.Search.Post(auth, new QuaveNor.Kuaishou.Tool.App.Search.Model() { advertiser_id = auth.AccountId, app_name = appName }),
                   data => data?.Select(o => new AppInfo()
                   {
                       AppId = o.app_id,
                       AppName = o.app_name
                   }).ToArray()
                   );
        }

        /// <summary>
        /// Copies a label tree node by node, giving each child the ParentId of its parent's id,
        /// while top-level nodes keep the default null. For example, node 10 with child 11, which
        /// has child 12, yields ParentId null for 10, 10 for 11 and 11 for 12. Null children give
        /// null Children, and recursion goes as deep as the tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BehaviorInterestItem[] ToBehaviorInterestItems(behaviorOrInterestItem[] items, long? parentId = null)
        {
            if (items == null)
            {
                return null;
            }
            return items.Select(o => new BehaviorInterestItem()
            {
                Id = o.id,
                Name = o.name,
                Level = o.level,
                Des = o.des,
                Children = ToBehaviorInterestItems(o.children, o.id),
                Count = o.count,
                ParentId = parentId
            }).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<MediaInfo> ListMedia(Auth auth, MediaList ldata)
        {
            // The media filter stays null when ldata.Media is null, so the request model's media
            // field is left null.
            QuaveNor.Kuaishou.Media.MediaInfo media = null;
            if (ldata.Media != null)
            {
                // The filter's advertiser id comes from the Auth, not from ldata. The other filter
                // fields are copied one for one.
                media = new QuaveNor.Kuaishou.Media.MediaInfo()
                {
                    advertiser_id = auth.AccountId,
                    media_id = ldata.Media.MediaId,
                    name = ldata.Media.Name,
                    pos_ids = ldata.Media.PosIds,
                    source_type = ldata.Media.SourceType,
                    status = ldata.Media.Status,
                    create_time = ldata.Media.CreateTime,
                    update_time = ldata.Media.UpdateTime,
                };
            }
            // Paging and the related-unit flag come straight from ldata. Each detail row maps back
            // to the model, with Media null when the row has no media and the related units
            // converted through Revert.
            return ResultArray(auth,
                   () => QuaveNor.Kuaishou.Media.List.Post(auth, new QuaveNor.Kuaishou.Media.List.Model()
                   {
                       advertiser_id = auth.AccountId,
                       media = media,
                       is_related_unit = ldata.IsRelatedUnit,
                       page = ldata.Page,
                       page_size = ldata.PageSize
                   }),
                   data => data?.details?.Select(o => new MediaInfo()
                   {
                       Media = o.media == null ? null : new Model.Media()
                       {
                           AccountId = o.media.advertiser_id,
                           MediaId = o.media.media_id,
                           Name = o.media.name,
                           PosIds = o.media.pos_ids,
                           SourceType = o.media.source_type,
                           Status = o.media.status,
                           CreateTime = o.media.create_time,
                           UpdateTime = o.media.update_time,
                       },
                       RelateUnits = o.relate_units.Revert()
                   }).ToArray()
                   );
        }
    }
}
