/*
 * Exposes text-material and tag operations as thin wrappers. Each method hands its request object
 * to the inherited Request call with one route from RequestURL.material. The generic argument
 * fixes the type the reply is read into. The class declares no fields of its own.
 */
using QuaveNor.Ellanix;
using System.Collections.Generic;
using static QuaveNor.Ellanix.Material;

namespace MaterialServices
{
    internal class MaterialService:ServiceBase
    {
        internal Result<List<ResultItem>> AddTextMaterial(TextAddReq req)
        {
            return Request<List<ResultItem>>(RequestURL.material.text.add, req);
        }

        internal Result<dsSearchData<TextItemRsp>> SearchTextMaterials(TextSearchReq req)                                  
        {
            return Request<dsSearchData<TextItemRsp>>(RequestURL.material.text.search, req);
        }

        internal Result<List<ResultItem>> EditTextMaterial(TextEditReq req)
        {
            return Request<List<ResultItem>>(RequestURL.material.text.edit, req);
        }


        /// <summary>
        /// Deleting text reads its reply as Result&lt;object&gt;, so the caller gets no typed
        /// payload back.
        /// </summary>
        internal Result<object> DeleteTextMaterial(TextDelReq req)
        {
            return Request<object>(RequestURL.material.text.del, req);
        }

        internal Result<TextSetTextTagRsp> SetTextTag(TextSetTextTagReq req)
        {
            return Request<TextSetTextTagRsp>(RequestURL.material.text.settexttag, req);
        }

        /// <summary>
        /// Removing a tag from text reads the same TextSetTextTagRsp shape as setting one, so both
        /// calls can share response handling.
        /// </summary>
        internal Result<TextSetTextTagRsp> DeleteTextTag(TextDelTextTagReq req)
        {
            return Request<TextSetTextTagRsp>(RequestURL.material.text.deltexttag, req);
        }

        internal Result<List<TagEditItem>> AddTag(TagAddReq req)
        {
            // Adding tags is read as a List of TagEditItem, while EditTag reads a single
            // TagEditItem.
            return Request<List<TagEditItem>>(RequestURL.material.tag.add, req);
        }

        internal Result<TagEditItem> EditTag(TagEditReq req)
        {
            return Request<TagEditItem>(RequestURL.material.tag.edit, req);
        }

        internal Result<dsSearchData<TagItemRsp>> SearchTags(TagSearchReq req)
        {
            return Request<dsSearchData<TagItemRsp>>(RequestURL.material.tag.search, req);
        }

        internal Result<object> DeleteTag(TagDelReq req)
        {
            // Like DeleteTextMaterial, this returns Result<object> with no typed payload.
            return Request<object>(RequestURL.material.tag.del, req);
        }


    }
}
