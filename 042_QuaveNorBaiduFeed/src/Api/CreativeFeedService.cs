/*
 * A partial class that calls remote creative feed operations: get, add, update and delete records,
 * plus two that request preview links. Each method builds a PostData from the caller's AuthHeader,
 * fills its body with the request, and posts pd.Data() to the URL GetUrl returns for the
 * operation's name. The result comes back wrapped in Result of the matching type. The nested types
 * are the request and response payloads for those calls.
 */
using System;
using System.Web;

namespace QuaveNor.Baidu.Feed.Api
{
    public partial class CreativeFeedService : serviceBaisc
    {
        /// <summary>
        /// Takes the caller's request object whole and sets it as the body, replacing whatever body
        /// the PostData constructor set up; a null argument leaves the body null.
        /// </summary>
        public Result<CreativeFeedType> getCreativeFeed(AuthHeader header, getCreativeFeedRequest getCreativeFeed)
        {
            var pd = new PostData<getCreativeFeedRequest>(header);
            pd.body = getCreativeFeed;
            return Http.HttpPost<CreativeFeedType>(GetUrl("getCreativeFeed", "", ""), pd.Data(), 3);
        }
        /// <summary>
        /// Unlike getCreativeFeed, this writes into the body that already exists, so it relies on
        /// the PostData constructor having created one; if body were null this line would throw
        /// NullReferenceException. The array is passed on as given, so a null or empty array is not
        /// checked here.
        /// </summary>
        public Result<CreativeFeedType> addCreativeFeed(AuthHeader header, CreativeFeedType[] addCreativeFeed)
        {
            var pd = new PostData<addCreativeFeedRequest>(header);
            pd.body.creativeFeedTypes = addCreativeFeed;
            return Http.HttpPost<CreativeFeedType>(GetUrl("addCreativeFeed", "", ""), pd.Data(), 3);
        }
        /// <summary>
        /// Same shape as addCreativeFeed: the records go into the constructed body's
        /// creativeFeedTypes, and only the operation name sent to GetUrl differs.
        /// </summary>
        public Result<CreativeFeedType> updateCreativeFeed(AuthHeader header, CreativeFeedType[] updateCreativeFeed)
        {
            var pd = new PostData<updateCreativeFeedRequest>(header);
            pd.body.creativeFeedTypes = updateCreativeFeed;
            return Http.HttpPost<CreativeFeedType>(GetUrl("updateCreativeFeed", "", ""), pd.Data(), 3);
        }
        /// <summary>
        /// Sends only record ids, yet the result is still typed as CreativeFeedType, like the add
        /// and update calls.
        /// </summary>
        public Result<CreativeFeedType> deleteCreativeFeed(AuthHeader header, long[] ids)
        {
            var pd = new PostData<deleteCreativeFeedRequest>(header);
            pd.body.creativeFeedIds = ids;
            return Http.HttpPost<CreativeFeedType>(GetUrl("deleteCreativeFeed", "", ""), pd.Data(), 3);
        }
        /// <summary>
        /// The whole request object becomes the body, as in getCreativeFeed, and the reply is read
        /// as a getTempCreativeFeedPreviewUrlResponse.
        /// </summary>
        public Result<getTempCreativeFeedPreviewUrlResponse> getTempCreativeFeedPreviewUrl(AuthHeader header, getTempCreativeFeedPreviewUrlRequest getTempCreativeFeedPreviewUrl)
        {
            var pd = new PostData<getTempCreativeFeedPreviewUrlRequest>(header);
            pd.body = getTempCreativeFeedPreviewUrl;
            return Http.HttpPost<getTempCreativeFeedPreviewUrlResponse>(GetUrl("getTempCreativeFeedPreviewUrl", "", ""), pd.Data(), 3);
        }
        /// <summary>
        /// Works like getTempCreativeFeedPreviewUrl but sends existing record ids paired with a
        /// previewSource, rather than unsaved material.
        /// </summary>
        public Result<getCreativeFeedPreviewUrlWithPreviewSourceResponse> getCreativeFeedPreviewUrlWithPreviewSource(AuthHeader header, getCreativeFeedPreviewUrlWithPreviewSourceRequest getCreativeFeedPreviewUrlWithPreviewSource)
        {
            var pd = new PostData<getCreativeFeedPreviewUrlWithPreviewSourceRequest>(header);
            pd.body = getCreativeFeedPreviewUrlWithPreviewSource;
            return Http.HttpPost<getCreativeFeedPreviewUrlWithPreviewSourceResponse>(GetUrl("getCreativeFeedPreviewUrlWithPreviewSource", "", ""), pd.Data(), 3);
        }
        /// <summary>
        /// Its names match CreativeFeedType's twelve properties one for one, so a property added
        /// there has no matching name here unless it is added to both.
        /// </summary>
        [Serializable]
        public enum Field
        {
            creativeFeedId,
            adgroupFeedId,
            creativeFeedName,
            materialstyle,
            pause,
            status,
            material,
            refusereason,
            ideaType,
            showMt,
            addtime,
            pageid
        }
        /// <summary>
        /// Every property is nullable, so a value the caller never set stays null rather than
        /// taking a default such as 0 or false.
        /// </summary>
        [Serializable()]
        public class CreativeFeedType
        {
            public Nullable<long> creativeFeedId { get; set; }
            public Nullable<long> adgroupFeedId { get; set; }
            public string creativeFeedName { get; set; }
            public Nullable<long> materialstyle { get; set; }
            public Nullable<bool> pause { get; set; }
            public Nullable<int> status { get; set; }
            public string material { get; set; }
            public string refusereason { get; set; }
            public Nullable<int> ideaType { get; set; }
            public Nullable<int> showMt { get; set; }
            public string addtime { get; set; }
            public Nullable<long> pageid { get; set; }
        }
        /// <summary>
        /// Unlike CreativeFeedType, the width, height and videoid here are not nullable, so they
        /// default to 0 when not set.
        /// </summary>
        [Serializable()]
        public class CreativeMaterialType
        {
            public string title { get; set; }
            public string brand { get; set; }
            public string subtitle { get; set; }
            public string userPortrait { get; set; }
            public CreativePictureType[] pictures { get; set; }
            public int pictureWidth { get; set; }
            public int pictureHeight { get; set; }
            public string url { get; set; }
            public string downloadUrl { get; set; }
            public long videoid { get; set; }
            public string poster { get; set; }
            public string naUrl { get; set; }
            public string monitorUrl { get; set; }
            public string exposureUrl { get; set; }
            public CreativeElementsType elements { get; set; }
        }
        [Serializable()]
        public class CreativePictureType
        {
            public string image { get; set; }
        }
        [Serializable()]
        public class CreativeElementsType
        {
            public string[] titles { get; set; }
            public string[] singlePic { get; set; }
            public string[] largePic { get; set; }
            public string[] package3Pic { get; set; }
            public string[] horizontalVideos { get; set; }
            public string[] verticalVideos { get; set; }
        }
        /// <summary>
        /// creativeFeedFields is a string array, not an array of Field, so names are not checked
        /// against that enum.
        /// </summary>
        [Serializable()]
        public class getCreativeFeedRequest
        {
            public string[] creativeFeedFields { get; set; }
            public int idType { get; set; }
            public long[] ids { get; set; }
            public CreativeFeedFilterType creativeFeedFilter { get; set; }
        }
        [Serializable()]
        public class CreativeFeedFilterType
        {
            public int[] status { get; set; }
        }
        [Serializable()]
        public class addCreativeFeedRequest
        {
            public CreativeFeedType[] creativeFeedTypes { get; set; }
        }
        [Serializable()]
        public class updateCreativeFeedRequest
        {
            public CreativeFeedType[] creativeFeedTypes { get; set; }
        }
        [Serializable()]
        public class deleteCreativeFeedRequest
        {
            public long[] creativeFeedIds { get; set; }
        }
        [Serializable()]
        public class getTempCreativeFeedPreviewUrlRequest
        {
            public PreviewFeedTypes[] previewFeedTypes { get; set; }
        }
        /// <summary>
        /// materialstyle is a plain long here, defaulting to 0, while CreativeFeedType holds it as
        /// nullable.
        /// </summary>
        [Serializable()]
        public class PreviewFeedTypes
        {
            public long materialstyle { get; set; }
            public string creativeFeedName { get; set; }
            public string previewSource { get; set; }
            public string material { get; set; }
        }
        [Serializable()]
        public class getTempCreativeFeedPreviewUrlResponse
        {
            public string qr { get; set; }
        }
        [Serializable()]
        public class getCreativeFeedPreviewUrlWithPreviewSourceRequest
        {
            public PreviewFeedRequestType[] previewFeedRequest { get; set; }
        }
        /// <summary>
        /// Pairs one saved record's id with the previewSource to use for it; one entry is sent for
        /// each record to preview.
        /// </summary>
        [Serializable()]
        public class PreviewFeedRequestType
        {
            public long creativeFeedId { get; set; }
            public string previewSource { get; set; }
        }
        [Serializable()]
        public class getCreativeFeedPreviewUrlWithPreviewSourceResponse
        {
            public string qr { get; set; }
        }
    }
}
