/*
 * Exposes static calls for Toutiao material and tool features, including audience packages, custom
 * audiences, data sources, interest keywords and tags, Aweme author searches, CPS flow packages
 * and creative words, DPA catalogs, app management and conversion metrics. Each method turns an
 * accountId into auth with Auth.GetAuth for the Toutiao platform, passes that auth and the request
 * object to the same-named member of AbLNYpA7uS8, and returns its result unchanged.
 * ListAudiencePackage is the one exception to the naming, calling AudiencePackageList.
 * ListInterestTagsWord2id is the one method that inspects its result: on code 40001 it removes
 * some words and retries. Auth is resolved on every call, nothing is cached, and the methods can
 * be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace QuaveNor.Toutiao
{
    public partial class Material : BasicApiToutiao
    {
        /// <summary>
        /// 获取行动关键词
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">查询条件</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<List<string>> ToolsActionTextPack(long accountId, QuaveNor.Model.ToolsActionTextPack ddata)
        {
            // Auth is resolved fresh on every call from the Toutiao platform tag and the given
            // accountId. Nothing in this class keeps it, so two calls for the same account look it
            // up twice.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The request object is passed along untouched. The result comes back as is, so the
            // caller must check its status; this method adds no checks of its own.
            return AbLNYpA7uS8.ToolsActionTextPack(auth, ddata);
        }

        /// <summary>
        /// 查询行动语条件创意人群包
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">查询条件</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.AudiencePInfo> ListAudiencePackage(long accountId, QuaveNor.Model.AudiencePackageList ddata)
        {
            // The public name is ListAudiencePackage, but the forwarded member is
            // AudiencePackageList. Keep this in mind when searching for the matching call by name.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The result is a ReturnArray of AudiencePInfo items. Paging or filtering comes only
            // from what the caller puts in the AudiencePackageList request.
            return AbLNYpA7uS8.AudiencePackageList(auth, ddata);
        }

        /// <summary>
        /// 创建行动语条件创意人群包
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="datas">人群包内容</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.AudiencePInfo> AddAudiencePackage(long accountId, QuaveNor.Model.AudienceEdit datas)
        {
            // Create, edit, delete, apply-to-ad and remove-from-ad all take the same AudienceEdit
            // type. Which fields each operation needs is decided by the forwarded call, not
            // checked here.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The single-item Return<AudiencePInfo> from the create call is handed straight back
            // to the caller.
            return AbLNYpA7uS8.AddAudiencePackage(auth, datas);
        }

        /// <summary>
        /// 编辑行动语条件创意人群包
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="datas">人群包内容</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.AudiencePInfo> EditAudiencePackage(long accountId, QuaveNor.Model.AudienceEdit datas)
        {
            // Edit uses the same AudienceEdit request shape as create, and this wrapper does no
            // validation before forwarding.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The forwarded edit result is returned without any retry or status handling.
            return AbLNYpA7uS8.EditAudiencePackage(auth, datas);
        }

        /// <summary>
        /// 删除指定行动语条件创意人群包
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="datas">删除内容</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.AudiencePInfo> DeleteAudiencePackage(long accountId, QuaveNor.Model.AudienceEdit datas)
        {
            // Deleting still returns a Return<AudiencePInfo> rather than a plain Return, because
            // that is the type the forwarded call produces.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The datas object goes through as given, so the caller must fill in whatever
            // identifies the package to delete.
            return AbLNYpA7uS8.DeleteAudiencePackage(auth, datas);
        }

        /// <summary>
        /// 在广告中应用指定行动语条件创意人群包
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="datas">应用内容</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.AudiencePInfo> AddPlanAudiencePackage(long accountId, QuaveNor.Model.AudienceEdit datas)
        {
            // This binds a package to an ad through the same AudienceEdit type used for package
            // editing. The caller must set whatever ad-related fields the forwarded call reads.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The result is returned unchanged; a failed binding shows up only in the returned
            // status.
            return AbLNYpA7uS8.AddPlanAudiencePackage(auth, datas);
        }

        /// <summary>
        /// 在广告中移除指定行动语条件创意人群包
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="datas">删除内容</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.AudiencePInfo> DeletePlanAudiencePackage(long accountId, QuaveNor.Model.AudienceEdit datas)
        {
            // This is the reverse of AddPlanAudiencePackage and takes the same request type.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The forwarded removal result is passed straight back to the caller.
            return AbLNYpA7uS8.DeletePlanAudiencePackage(auth, datas);
        }

        /// <summary>
        /// 获取人群包列表
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">查询条件</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.CustomAudience> ListCustomAudience(long accountId, QuaveNor.Model.DmpDataCustomAudience ddata)
        {
            // This takes a DmpDataCustomAudience request, while ListCustomAudienceRaed takes
            // DmpDataCustomAudienceRead. Both return ReturnArray<CustomAudience>.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The list comes back as a ReturnArray with no merging or paging done here.
            return AbLNYpA7uS8.ListCustomAudience(auth, ddata);
        }

        /// <summary>
        /// 查询自定义人群
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">查询人群内容</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.CustomAudience> ListCustomAudienceRaed(long accountId, QuaveNor.Model.DmpDataCustomAudienceRead ddata)
        {
            // The misspelled name ListCustomAudienceRaed is used as-is on both the public method
            // and the forwarded member. Renaming one side alone would break the call.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The read result is returned exactly as produced.
            return AbLNYpA7uS8.ListCustomAudienceRaed(auth, ddata);
        }

        /// <summary>
        /// 发布自定义人群
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">自定义人群</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return ListCustomAudiencePublish(long accountId, QuaveNor.Model.DmpDataCustomAudiencePublish ddata)
        {
            // Despite the List prefix, this is a publish call that returns a plain Return with no
            // payload. Only the status tells the caller whether it worked.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The publish request is forwarded as given, with no retry on failure.
            return AbLNYpA7uS8.ListCustomAudiencePublish(auth, ddata);
        }

        /// <summary>
        /// 推送自定义人群
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">推送的人群</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return ListCustomAudiencePushV2(long accountId, QuaveNor.Model.DmpDataCustomAudiencePushV2 ddata)
        {
            // Push also returns a plain Return, so the caller sees only status and message
            // information.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The DmpDataCustomAudiencePushV2 request passes straight through to the forwarded
            // member of the same name.
            return AbLNYpA7uS8.ListCustomAudiencePushV2(auth, ddata);
        }

        /// <summary>
        /// 建立自定义人群看似人群
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">建立自定义人群看似人群</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.DmpDataCustomAudienceDelete> ListCustomAudienceLookalike(long accountId, QuaveNor.Model.DmpDataCustomAudienceLookalike ddata)
        {
            // The result type is Return<DmpDataCustomAudienceDelete>, the same type returned by
            // ListCustomAudienceCalc and AddCustomAudienceRule.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The lookalike request is forwarded unchanged and its result is returned directly.
            return AbLNYpA7uS8.ListCustomAudienceLookalike(auth, ddata);
        }

        /// <summary>
        /// 命中人群预估服务
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">命中人群预估服务</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.DmpDataCustomAudienceDelete> ListCustomAudienceCalc(long accountId, QuaveNor.Model.DmpDataCustomAudienceCalc ddata)
        {
            // This shares the DmpDataCustomAudienceDelete result type with the lookalike and rule
            // calls. The caller reads the outcome from that type.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The estimate result is returned without any caching, so repeated calls with the same
            // request are each forwarded.
            return AbLNYpA7uS8.ListCustomAudienceCalc(auth, ddata);
        }

        /// <summary>
        /// 参照定向
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">参照定向规则</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.DmpDataCustomAudienceDelete> AddCustomAudienceRule(long accountId, QuaveNor.Model.DmpDataCustomAudienceRule ddata)
        {
            // This takes a DmpDataCustomAudienceRule request and returns the same result type as
            // the lookalike and estimate calls.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The rule request is forwarded as given.
            return AbLNYpA7uS8.AddCustomAudienceRule(auth, ddata);
        }

        /// <summary>
        /// 去重文件上传
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">去重文件上传</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.DmpDataSourceFileUploadInfo> AddSourceFileUpload(long accountId, QuaveNor.Model.DmpDataSourceFileUpload ddata)
        {
            // This returns Return<DmpDataSourceFileUploadInfo>. No file handling happens here;
            // whatever the DmpDataSourceFileUpload request carries is passed on as is.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The upload result is handed straight back to the caller.
            return AbLNYpA7uS8.AddSourceFileUpload(auth, ddata);
        }

        /// <summary>
        /// 创建数据集
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">创建数据集</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.DmpDataSourceCreateInfo> AddSource(long accountId, QuaveNor.Model.DmpDataSourceCreate ddata)
        {
            // This creates a data source from a DmpDataSourceCreate request and returns a single
            // DmpDataSourceCreateInfo.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The creation result is returned unchanged.
            return AbLNYpA7uS8.AddSource(auth, ddata);
        }

        /// <summary>
        /// 查询数据集
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">查询数据集</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.DmpDataSourceReadItem> ListSource(long accountId, QuaveNor.Model.DmpDataSourceRead ddata)
        {
            // This reads data sources as a ReturnArray of DmpDataSourceReadItem using the
            // DmpDataSourceRead filter.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The list is returned exactly as produced.
            return AbLNYpA7uS8.ListSource(auth, ddata);
        }

        /// <summary>
        /// 获取兴趣行为兴趣分类
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.ToolsInterestActionCategory> ListInterestActionInterestCategory(long accountId)
        {
            // This is the only wrapper in the class that takes no request object. Only auth is
            // forwarded.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // Interest categories come back as a ReturnArray of ToolsInterestActionCategory, the
            // same item type the action-category call returns.
            return AbLNYpA7uS8.ListInterestActionInterestCategory(auth);
        }

        /// <summary>
        /// 获取兴趣行为行为分类
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">获取兴趣行为行为分类</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.ToolsInterestActionCategory> ListInterestActionActionCategory(long accountId, QuaveNor.Model.ToolsInterestActionInterestCategory ddata)
        {
            // The request type is ToolsInterestActionInterestCategory, even though this method
            // lists action categories. The type is shared as named.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The category list is returned directly.
            return AbLNYpA7uS8.ListInterestActionActionCategory(auth, ddata);
        }

        /// <summary>
        /// 获取推荐的兴趣关键词
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">获取推荐的兴趣关键词</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.Keywrod> ListInterestActionInterestKeyword(long accountId, QuaveNor.Model.ToolsInterestActionInterestKeyword ddata)
        {
            // Interest keyword suggestions come back as ReturnArray<Keywrod>. This item type is
            // also used by the action keyword and general keyword suggestion calls.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The suggestion request passes through unchanged.
            return AbLNYpA7uS8.ListInterestActionInterestKeyword(auth, ddata);
        }

        /// <summary>
        /// 获取推荐的行为关键词
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">获取推荐的行为关键词</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.Keywrod> ListInterestActionActionKeyword(long accountId, QuaveNor.Model.ToolsInterestActionActionKeyword ddata)
        {
            // This is the action counterpart of ListInterestActionInterestKeyword, with its own
            // request type but the same Keywrod item type.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The result is returned as produced.
            return AbLNYpA7uS8.ListInterestActionActionKeyword(auth, ddata);
        }

        /// <summary>
        /// 查询词包ID对应的词包名称
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">查询词包ID对应的词包名称</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.ToolsInterestActionId2wordInfo> ListInterestActionId2word(long accountId, QuaveNor.Model.ToolsInterestActionId2word ddata)
        {
            // Word package IDs go in through ToolsInterestActionId2word, and the matching
            // ToolsInterestActionId2wordInfo items come back as an array.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // No lookup or mapping happens here; the forwarded result is returned directly.
            return AbLNYpA7uS8.ListInterestActionId2word(auth, ddata);
        }

        /// <summary>
        /// 获取推荐的通用关键词
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">获取推荐的通用关键词</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.Keywrod> ListKeywordSuggest(long accountId, QuaveNor.Model.ToolsInterestActionKeywordSuggest ddata)
        {
            // General keyword suggestions use ToolsInterestActionKeywordSuggest and share the
            // Keywrod result item with the interest and action keyword calls.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The suggestion list is returned unchanged.
            return AbLNYpA7uS8.ListKeywordSuggest(auth, ddata);
        }

        /// <summary>
        /// 查询兴趣标签
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">查询兴趣标签</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.InterestTagsInfo> ListInterestTagsSelect(long accountId, QuaveNor.Model.ToolsInterestTags ddata)
        {
            // Select, create, update and delete of interest tags all take ToolsInterestTags. The
            // select call returns an array of InterestTagsInfo.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The tag list is forwarded back as is.
            return AbLNYpA7uS8.ListInterestTagsSelect(auth, ddata);
        }

        /// <summary>
        /// 创建新兴趣标签
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">创建新兴趣标签</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.InterestTagsInfo> AddTagsCreate(long accountId, QuaveNor.Model.ToolsInterestTags ddata)
        {
            // Create returns a single InterestTagsInfo in a Return, built from the same
            // ToolsInterestTags request shape as select.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The created tag result is returned directly.
            return AbLNYpA7uS8.AddTagsCreate(auth, ddata);
        }

        /// <summary>
        /// 修改兴趣标签
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">修改兴趣标签</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.InterestTagsInfo> UpdateTags(long accountId, QuaveNor.Model.ToolsInterestTags ddata)
        {
            // Update uses the same ToolsInterestTags type as create. The forwarded call decides
            // which fields identify the tag.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The updated tag result is passed straight back to the caller.
            return AbLNYpA7uS8.UpdateTags(auth, ddata);
        }

        /// <summary>
        /// 删除兴趣标签
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">删除内容</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return DeleteTags(long accountId, QuaveNor.Model.ToolsInterestTags ddata)
        {
            // Delete returns a plain Return with no payload, unlike create and update.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The delete status is returned unchanged.
            return AbLNYpA7uS8.DeleteTags(auth, ddata);
        }

        /// <summary>
        /// 查询标签ID所对应标签名称
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">查询标签ID所对应标签名称</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.ToolsInterestTagsid2WordInfo> ListInterestTagsid2Word(long accountId, QuaveNor.Model.ToolsInterestTagsid2Word ddata)
        {
            // This maps tag IDs to names, returning a single ToolsInterestTagsid2WordInfo in a
            // Return rather than an array.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The result is handed back unchanged; unlike the word-to-id call below, this one
            // never retries.
            return AbLNYpA7uS8.ListInterestTagsid2Word(auth, ddata);
        }

        /// <summary>
        /// 查询标签名称所对应的标签和推荐落地页
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">查询标签名称所对应的标签和推荐落地页</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.ToolsInterestTagsWord2idInfo> ListInterestTagsWord2id(long accountId, QuaveNor.Model.ToolsInterestTagsWord2id ddata, int tryTime = 1)
        {
            // tryTime counts how many filtered retries remain. With the default of 1, at most one
            // retry happens, and a caller passing 0 or less gets the first result back with no
            // retry.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The first attempt sends the caller's request unchanged, including any fields besides
            // Words.
            var result = AbLNYpA7uS8.ListInterestTagsWord2id(auth, ddata);
            // A retry happens only when retries remain, the status is not Success and the code is
            // exactly 40001. Any other failure code, or a success, goes to the else branch and
            // returns result as it is.
            if (tryTime >= 1 && result.Status != Common.EStatus.Success && result.Code == 40001)
            {
                var s = Regex.Unescape(result.Message);
                // words collects the request words that the message does not mention in either
                // pattern. It keeps the original order of ddata.Words and keeps duplicates.
                List<string> words = new List<string>();
                foreach (var w in ddata.Words)
                {
                    // Each pattern is the word in double quotes, then a colon and one space, then
                    // an opening quote and one of two fixed Chinese phrases. A match needs this
                    // exact spacing and text, so a word the message mentions in any other form is
                    // kept.
                    string matchStr = "\"" + w + "\": \"允许用户作为落地页";
                    string matchStr1 = "\"" + w + "\": \"不允许用户作为落地";
                    // A word is dropped when either pattern occurs in the message. For example,
                    // with Words = [a, b, c] and a message containing "a": " followed by the first
                    // phrase, a is dropped and the retry sends [b, c].
                    if (s.IndexOf(matchStr) < 0 && s.IndexOf(matchStr1) < 0)
                    {
                        words.Add(w);
                    }
                }
                
                // The retry builds a new request holding only AccountId and the filtered Words, so
                // other fields of the original request are not carried over, and auth is looked up
                // again. The argument tryTime = tryTime - 1 is an assignment, so with the default
                // 1 the retry runs with 0. That retry then takes the else branch and returns its
                // result whatever its status. If every word was dropped, Words is an empty list.
                return ListInterestTagsWord2id(accountId, new SDK.Model.ToolsInterestTagsWord2id() { 
                    AccountId = accountId,
                    Words = words
                }, tryTime = tryTime -1 );
            }
            else
            {
                // This is reached on success, on any code other than 40001, or once retries are
                // used up. The result is returned exactly as the forwarded call produced it.
                return result;
            }
            
        }

        /// <summary>
        /// 巨量引擎抖音号搜索
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">巨量引擎抖音号搜索</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.ToolsAwemeInfoSearchItem> ListAwemeInfoSearch(long accountId, QuaveNor.Model.ToolsAwemeInfoSearch ddata)
        {
            // Aweme account search returns an array of ToolsAwemeInfoSearchItem built from a
            // ToolsAwemeInfoSearch request.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The search result is returned unchanged.
            return AbLNYpA7uS8.ListAwemeInfoSearch(auth, ddata);
        }

        /// <summary>
        /// 巨量引擎相似MCN查询
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">巨量引擎相似MCN查询</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.Author> ListSimilarAuthorSearch(long accountId, QuaveNor.Model.ToolsAwemeSimilarAuthorSearch ddata)
        {
            // Similar-author search returns Author items, the same item type used by the
            // top-author and author-info calls.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The result passes straight through.
            return AbLNYpA7uS8.ListSimilarAuthorSearch(auth, ddata);
        }

        /// <summary>
        /// 获取类目列表
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">巨量引擎相似MCN查询</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.Categories> ListAwemeMultiLevelCategory(long accountId, QuaveNor.Model.ToolsAwemeSimilarAuthorSearch ddata)
        {
            // This category list takes the same ToolsAwemeSimilarAuthorSearch request type as
            // ListSimilarAuthorSearch but returns Categories items.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The category list is returned directly, with no flattening of levels done here.
            return AbLNYpA7uS8.ListAwemeMultiLevelCategory(auth, ddata);
        }

        /// <summary>
        /// 获取类目下top号搜索
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">获取类目下top号搜索</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.Author> ListAwemeCategoryTopAuthor(long accountId, QuaveNor.Model.ToolSawemeCategoryTopAuthor ddata)
        {
            // Top authors under a category come back as Author items from a
            // ToolSawemeCategoryTopAuthor request; the type name's casing is used as it stands.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The author list is returned as produced.
            return AbLNYpA7uS8.ListAwemeCategoryTopAuthor(auth, ddata);
        }

        /// <summary>
        /// 获取号粉丝画像
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">获取号粉丝画像</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.Author> ListAwemeAuthorInfo(long accountId, QuaveNor.Model.ToolsAwemeAuthorInfo ddata)
        {
            // Fan profile data comes back as an array of Author, the same item type as the two
            // author searches above.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The ToolsAwemeAuthorInfo request is forwarded unchanged.
            return AbLNYpA7uS8.ListAwemeAuthorInfo(auth, ddata);
        }

        /// <summary>
        /// CPS联盟查询流量包
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">CPS联盟查询流量包</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.FlowPackageInfo> ListUnionFlowPackage(long accountId, QuaveNor.Model.ToolsUnionFlowPackage ddata)
        {
            // List, add, update and delete of CPS flow packages all take ToolsUnionFlowPackage.
            // Listing returns an array of FlowPackageInfo.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The flow package list is returned as is.
            return AbLNYpA7uS8.ListUnionFlowPackage(auth, ddata);
        }

        /// <summary>
        /// CPS联盟新建流量包
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">CPS联盟新建流量包</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.FlowPackageInfo> AddUnionFlowPackage(long accountId, QuaveNor.Model.ToolsUnionFlowPackage ddata)
        {
            // Create returns a single FlowPackageInfo in a Return, built from the same request
            // type as listing.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The creation result is handed straight back to the caller.
            return AbLNYpA7uS8.AddUnionFlowPackage(auth, ddata);
        }
        /// <summary>
        /// CPS联盟修改流量包 
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">CPS联盟修改流量包 </param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.FlowPackageInfo> UpdateUnionFlowPackage (long accountId, QuaveNor.Model.ToolsUnionFlowPackage ddata)
        {
            // Update shares the ToolsUnionFlowPackage request and FlowPackageInfo result with
            // create.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The update result is returned unchanged.
            return AbLNYpA7uS8.UpdateUnionFlowPackage(auth, ddata);
        }
           /// <summary>
        /// CPS联盟删除流量包
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">CPS联盟删除流量包</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.FlowPackageInfo> DeleteUnionFlowPackage(long accountId, QuaveNor.Model.ToolsUnionFlowPackage ddata)
        {
            // Delete also returns Return<FlowPackageInfo>, matching create and update rather than
            // a plain Return.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The delete result passes straight through.
            return AbLNYpA7uS8.DeleteUnionFlowPackage(auth, ddata);
        }

        /// <summary>
        /// CPS联盟查询流量包Rit日报
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">CPS联盟查询流量包Rit日报</param>
        /// <returns></returns>
         [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.RitItem> ListUnionFlowPackageReport(long accountId, QuaveNor.Model.ToolsUnionFlowPackageReport ddata)
        {
            // The daily report takes its own ToolsUnionFlowPackageReport request and returns
            // RitItem rows.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The report rows are returned without aggregation.
            return AbLNYpA7uS8.ListUnionFlowPackageReport(auth, ddata);
        }
          /// <summary>
        /// CPS创意委托词查询
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">CPS创意委托词查询</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.ToolsCreativeWordInfo> ListCreativeWord(long accountId, QuaveNor.Model.ToolsCreativeWordEdit ddata)
        {
            // Query, create, update and delete of CPS creative words all take
            // ToolsCreativeWordEdit, even for this read-only listing.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The word list is returned as produced.
            return AbLNYpA7uS8.ListCreativeWord(auth, ddata);
        }

        /// <summary>
        /// CPS创意委托词新建
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">CPS创意委托词新建</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.ToolsCreativeWordInfo> AddCreativeWord(long accountId, QuaveNor.Model.ToolsCreativeWordEdit ddata)
        {
            // Create returns a single ToolsCreativeWordInfo in a Return.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The creation result is returned unchanged.
            return AbLNYpA7uS8.AddCreativeWord(auth, ddata);
        }
         /// <summary>
        /// CPS创意委托词修改
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">CPS创意委托词修改</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.ToolsCreativeWordInfo> UpdateCreativeWord(long accountId, QuaveNor.Model.ToolsCreativeWordEdit ddata)
        {
            // Update uses the same request and result types as create.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The update result passes straight back.
            return AbLNYpA7uS8.UpdateCreativeWord(auth, ddata);
        }
        /// <summary>
        /// CPS创意委托词删除
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">CPS创意委托词删除</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.ToolsCreativeWordInfo> DeleteCreativeWord(long accountId, QuaveNor.Model.ToolsCreativeWordEdit ddata)
        {
            // Delete returns Return<ToolsCreativeWordInfo>, the same wrapper type as create and
            // update.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The delete result is returned directly.
            return AbLNYpA7uS8.DeleteCreativeWord(auth, ddata);
        }

        /// <summary>
        /// 目录查询
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">目录查询</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.DpaMetaGetItem> ListDpaMeta(long accountId, QuaveNor.Model.DpaMetaGet ddata)
        {
            // The catalog query takes a DpaMetaGet request, and ListDpaCategory reuses the same
            // type.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The catalog list is returned unchanged.
            return AbLNYpA7uS8.ListDpaMeta(auth, ddata);
        }

        /// <summary>
        /// 行业类目查询
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">行业类目查询</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.DpaCategoryItem> ListDpaCategory(long accountId, QuaveNor.Model.DpaMetaGet ddata)
        {
            // This shares DpaMetaGet with ListDpaMeta but returns DpaCategoryItem entries.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The category list passes straight through.
            return AbLNYpA7uS8.ListDpaCategory(auth, ddata);
        }

        /// <summary>
        /// 回传事件查询
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">回传事件查询</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.DpaCode> ListDpaBehaviourAvailables(long accountId, QuaveNor.Model.DpaBehaviourAvailables ddata)
        {
            // Available callback events come back as DpaCode items. The DpaBehaviourAvailables
            // request is also used by ListDpaDict.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The event list is returned as produced.
            return AbLNYpA7uS8.ListDpaBehaviourAvailables(auth, ddata);
        }

        /// <summary>
        /// 组件查询
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">组件查询</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.DpaTemplateItem> ListDpaTemplate(long accountId, QuaveNor.Model.DpaTemplateGet ddata)
        {
            // The template query uses its own DpaTemplateGet request and returns DpaTemplateItem
            // entries.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The template list is returned directly.
            return AbLNYpA7uS8.ListDpaTemplate(auth, ddata);
        }

        /// <summary>
        /// 回传规则查询
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">回传规则查询</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.DpaDict> ListDpaDict(long accountId, QuaveNor.Model.DpaBehaviourAvailables ddata)
        {
            // Callback rules reuse the DpaBehaviourAvailables request from the event query but
            // return DpaDict items.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The rule list passes through unchanged.
            return AbLNYpA7uS8.ListDpaDict(auth, ddata);
        }

        /// <summary>
        /// 商品查询
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">商品查询</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.ProductItem> ListDpaProductAvailables(long accountId, QuaveNor.Model.DpaProductAvailables ddata)
        {
            // This returns ProductItem entries for a DpaProductAvailables request.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The product list is returned as produced.
            return AbLNYpA7uS8.ListDpaProductAvailables(auth, ddata);
        }

        /// <summary>
        /// 商品查询
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">商品查询</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.DpaDetail> ListDpaDetail(long accountId, QuaveNor.Model.DpaDetailList ddata)
        {
            // This shares the summary text of ListDpaProductAvailables but uses DpaDetailList and
            // returns DpaDetail items.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The detail list is returned unchanged.
            return AbLNYpA7uS8.ListDpaDetail(auth, ddata);
        }

        /// <summary>
        /// 视频查询
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">视频查询</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.DpaVideo> ListDpaVideo(long accountId, QuaveNor.Model.DpaVideoList ddata)
        {
            // The video query takes DpaVideoList and returns DpaVideo items.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The video list is returned directly.
            return AbLNYpA7uS8.ListDpaVideo(auth, ddata);
        }

        /// <summary>
        /// 产品查询
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">产品查询</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.AppManagementInfo> ListAppManagement(long accountId, QuaveNor.Model.AppManagementApp ddata)
        {
            // This and the next five app management calls all take AppManagementApp. Here the
            // result is an array of AppManagementInfo.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The product list is returned as produced.
            return AbLNYpA7uS8.ListAppManagement(auth, ddata);
        }

        /// <summary>
        /// 预约试玩查询
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">预约试玩查询</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.AppManagementInfo> ListAppManagementBooking(long accountId, QuaveNor.Model.AppManagementApp ddata)
        {
            // The booking query returns the same AppManagementInfo item type as ListAppManagement.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The booking list passes straight through.
            return AbLNYpA7uS8.ListAppManagementBooking(auth, ddata);
        }

        /// <summary>
        /// 预约试玩累计统计
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">预约试玩累计统计</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.AppManagementBookingRecordsInfo> ListAppManagementBookingRecords(long accountId, QuaveNor.Model.AppManagementApp ddata)
        {
            // Cumulative booking stats come back as AppManagementBookingRecordsInfo rows.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The records are returned without summing here.
            return AbLNYpA7uS8.ListAppManagementBookingRecords(auth, ddata);
        }

        /// <summary>
        /// 下载包解析
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">下载包解析</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.AppDownloadPackageParse> ListDownloadPackageParse(long accountId, QuaveNor.Model.AppManagementApp ddata)
        {
            // Despite the List prefix, this returns a single AppDownloadPackageParse in a Return.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The parse result is returned unchanged.
            return AbLNYpA7uS8.ListDownloadPackageParse(auth, ddata);
        }

        /// <summary>
        /// 最新下载包获取
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">最新下载包获取</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.AppDownloadPackage> ListDownloadPackageGet(long accountId, QuaveNor.Model.AppManagementApp ddata)
        {
            // This also returns a single item, an AppDownloadPackage, from the same request type.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The latest package result passes straight back.
            return AbLNYpA7uS8.ListDownloadPackageGet(auth, ddata);
        }

        /// <summary>
        /// 安卓分包查询
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">安卓分包查询</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.AppManagementExtendPackageInfo> ListExtendPackageList(long accountId, QuaveNor.Model.AppManagementApp ddata)
        {
            // Android sub-packages come back as an array of AppManagementExtendPackageInfo.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The package list is returned as produced.
            return AbLNYpA7uS8.ListExtendPackageList(auth, ddata);
        }

        /// <summary>
        /// 获取转化指标
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">获取转化指标</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.ToolsAdConvertCreateInfo> ListAdConvertRead(long accountId, QuaveNor.Model.ToolsAdConvert ddata)
        {
            // Read, create, update and the metric query all take ToolsAdConvert. This read returns
            // ToolsAdConvertCreateInfo items.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The read result is returned unchanged.
            return AbLNYpA7uS8.ListAdConvertRead(auth, ddata);
        }

        /// <summary>
        /// 创建转化指标
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">创建转化指标</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return<QuaveNor.Model.ToolsAdConvertCreateInfo> AddAdConvert(long accountId, QuaveNor.Model.ToolsAdConvert ddata)
        {
            // Create returns a single ToolsAdConvertCreateInfo, the same item type the read call
            // lists.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The creation result is handed back directly.
            return AbLNYpA7uS8.AddAdConvert(auth, ddata);
        }

        /// <summary>
        /// 修改转化指标
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">修改转化指标</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Return UpdateAdConvert(long accountId, QuaveNor.Model.ToolsAdConvert ddata)
        {
            // Update returns only a plain Return, so no updated record comes back to the caller.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The update status passes straight through.
            return AbLNYpA7uS8.UpdateAdConvert(auth, ddata);
        }

        /// <summary>
        /// 指标查询
        /// </summary>
        /// <param name="accountId">授权账户</param>
        /// <param name="ddata">指标查询</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.ReturnArray<QuaveNor.Model.ToolsAdConvertCreateInfo> ListAdvConvert(long accountId, QuaveNor.Model.ToolsAdConvert ddata)
        {
            // ListAdvConvert is a separate forwarded member from ListAdConvertRead but has the
            // same request and result types.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Toutiao, accountId);
            // The metric list is returned as produced.
            return AbLNYpA7uS8.ListAdvConvert(auth, ddata);
        }
    }
}
