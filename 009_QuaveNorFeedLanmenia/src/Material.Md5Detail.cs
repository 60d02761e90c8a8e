/*
 * Static material operations cover MD5 lookups and deletions for videos, images and logos, queries
 * for deleted images, and saving deleted-image, interest and phone records. Handlers attached to
 * static events do the actual work. Each public method first checks its input array for null, then
 * invokes the matching delegate field. If no handler is attached, it falls back to an empty list,
 * an empty dictionary or zero. Because the fields are static, attached handlers are shared by
 * every caller in the process. ListPhoneLib(long) is the only method that fetches data itself; it
 * then hands that data to the phone-save handlers.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>   
    /// 素材相关接口
    /// </summary>
    public partial class Material : BasicApi
    {
        // Backing fields of the custom events below; their names are the ones the add/remove
        // accessors and the Invoke calls use.
        private static Func<Auth, object[], List<VideoFileInfo>> getVideoMd5DetailEvent;
        /// <summary>
        /// The three delete delegates take the id array plus an isEq flag and return an int count;
        /// the wrappers forward the flag unchanged and never read it themselves.
        /// </summary>
        private static Func<Auth, long[], bool, int> deleteLogoMd5Event;
        private static Func<Auth, long[], List<ImageMd5Info>> getImageMd5ByImageIdEvent;
        private static Func<Auth, long[], List<VideoMd5Info>> getVideoMd5ByVideoIdEvent;
        /// <summary>
        /// Save delegates return an int that callers receive as-is; zero is also what the wrappers
        /// return for null input or when no handler is attached.
        /// </summary>
        private static Func<Auth, DeletedImageInfo[], int> listDeletedImageEvent;
        /// <summary>
        /// The result is keyed by string, and the single-item GetDeletedImage overload looks up its
        /// own argument in this dictionary.
        /// </summary>
        private static Func<Auth, string[], Dictionary<string, DeletedImageInfo>> getDeletedImageEvent;
        private static Func<Auth, long[], List<LogoMd5Info>> getLogoMd5ByLogoIdEvent;
        private static Func<Auth, UmInterestInfo[], int> listUmInterestEvent;
        private static Func<Auth, long[], bool, int> deleteImageMd5Event;
        private static Func<Auth, TelPhoneInfo[], int> listPhoneLibEvent;
        private static Func<Auth, long[], bool, int> deleteVideoMd5Event;

        /// <summary>
        /// 视频文件MD5详情查询
        /// </summary>  
        public static event Func<Auth, object[], List<VideoFileInfo>> GetVideoMd5DetailEvent
        {
            // Handlers combine into a multicast delegate; with several attached, Invoke runs all
            // of them but the wrapper returns only the last handler's result.
            add { getVideoMd5DetailEvent += value; }
            remove { getVideoMd5DetailEvent -= value; }
        }
        /// <summary>
        /// 视频文件MD5详情查询
        /// </summary>  
        public static List<VideoFileInfo> GetVideoMd5Detail(Auth auth, params object[] datas)
        {
            // Only an explicit null reaches this branch; calling with no arguments makes params
            // produce an empty array, which is still passed to the handler.
            if (datas == null)
                return new List<VideoFileInfo>();
            // The ?. operator yields null when no handler is attached, and ?? also covers a
            // handler that returns null, so callers always get a list.
            return getVideoMd5DetailEvent?.Invoke(auth, datas) ?? new List<VideoFileInfo>();
        }


        /// <summary>
        /// 按Logo编号查询Logo MD5
        /// </summary>  
        public static event Func<Auth, long[], List<LogoMd5Info>> GetLogoMd5ByLogoIdEvent
        {
            add { getLogoMd5ByLogoIdEvent += value; }
            remove { getLogoMd5ByLogoIdEvent -= value; }
        }
        /// <summary>
        /// 按Logo编号查询Logo MD5
        /// </summary>  
        public static List<LogoMd5Info> GetLogoMd5ByLogoId(Auth auth, params long[] datas)
        {
            if (datas == null)
                return new List<LogoMd5Info>();
            // The guard and fallback match GetVideoMd5Detail; the long ids reach the handler
            // untouched.
            return getLogoMd5ByLogoIdEvent?.Invoke(auth, datas) ?? new List<LogoMd5Info>();
        }


        /// <summary>
        /// 按图片编号查询图片MD5
        /// </summary>  
        public static event Func<Auth, long[], List<ImageMd5Info>> GetImageMd5ByImageIdEvent
        {
            add { getImageMd5ByImageIdEvent += value; }
            remove { getImageMd5ByImageIdEvent -= value; }
        }
        /// <summary>
        /// 按图片编号查询图片MD5
        /// </summary>  
        public static List<ImageMd5Info> GetImageMd5ByImageId(Auth auth, params long[] datas)
        {
            if (datas == null)
                return new List<ImageMd5Info>();
            // The same null guard and empty-list fallback apply, so callers never need a null
            // check on the result.
            return getImageMd5ByImageIdEvent?.Invoke(auth, datas) ?? new List<ImageMd5Info>();
        }


        /// <summary>
        /// 按视频编号查询视频MD5
        /// </summary>  
        public static event Func<Auth, long[], List<VideoMd5Info>> GetVideoMd5ByVideoIdEvent
        {
            add { getVideoMd5ByVideoIdEvent += value; }
            remove { getVideoMd5ByVideoIdEvent -= value; }
        }
        /// <summary>
        /// 按视频编号查询视频MD5
        /// </summary>  
        public static List<VideoMd5Info> GetVideoMd5ByVideoId(Auth auth, params long[] datas)
        {
            if (datas == null)
                return new List<VideoMd5Info>();
            // A handler returning null also ends in an empty list here rather than propagating
            // null.
            return getVideoMd5ByVideoIdEvent?.Invoke(auth, datas) ?? new List<VideoMd5Info>();
        }


        /// <summary>
        /// 删除Logo MD5
        /// </summary>  
        public static event Func<Auth, long[], bool, int> DeleteLogoMd5Event
        {
            add { deleteLogoMd5Event += value; }
            remove { deleteLogoMd5Event -= value; }
        }
        /// <summary>
        /// 删除Logo MD5
        /// </summary>  
        public static int DeleteLogoMd5(Auth auth, long[] datas, bool isEq = true)
        {
            // datas is not params here, so callers must build the array; null returns 0 without
            // calling any handler.
            if (datas == null)
                return 0;
            // isEq defaults to true and is forwarded as-is; with no handler the result is 0, the
            // same value as deleting nothing.
            return deleteLogoMd5Event?.Invoke(auth, datas, isEq) ?? 0;
        }


        /// <summary>
        /// 删除图片MD5
        /// </summary>  
        public static event Func<Auth, long[], bool, int> DeleteImageMd5Event
        {
            add { deleteImageMd5Event += value; }
            remove { deleteImageMd5Event -= value; }
        }
        /// <summary>
        /// 删除图片MD5
        /// </summary>  
        public static int DeleteImageMd5(Auth auth, long[] datas, bool isEq = true)
        {
            if (datas == null)
                return 0;
            // It follows the same rule as DeleteLogoMd5: null ids or a missing handler both give
            // 0.
            return deleteImageMd5Event?.Invoke(auth, datas, isEq) ?? 0;
        }


        /// <summary>
        /// 删除视频MD5
        /// </summary>  
        public static event Func<Auth, long[], bool, int> DeleteVideoMd5Event
        {
            add { deleteVideoMd5Event += value; }
            remove { deleteVideoMd5Event -= value; }
        }
        /// <summary>
        /// 删除视频MD5
        /// </summary>  
        public static int DeleteVideoMd5(Auth auth, long[] datas, bool isEq = true)
        {
            if (datas == null)
                return 0;
            // It follows the same rule as DeleteLogoMd5: null ids or a missing handler both give
            // 0.
            return deleteVideoMd5Event?.Invoke(auth, datas, isEq) ?? 0;
        }


        /// <summary>
        /// 已删除图片查询
        /// </summary>  
        public static event Func<Auth, string[], Dictionary<string, DeletedImageInfo>> GetDeletedImageEvent
        {
            add { getDeletedImageEvent += value; }
            remove { getDeletedImageEvent -= value; }
        }
        /// <summary>
        /// 已删除图片查询
        /// </summary>  
        public static Dictionary<string, DeletedImageInfo> GetDeletedImage(Auth auth, string[] datas)
        {
            if (datas == null)
                return new Dictionary<string, DeletedImageInfo>();
            // An empty dictionary is the fallback both when no handler is attached and when a
            // handler returns null.
            return getDeletedImageEvent?.Invoke(auth, datas) ?? new Dictionary<string, DeletedImageInfo>();
        }
        /// <summary>
        /// 已删除图片查询
        /// </summary>  
        public static DeletedImageInfo GetDeletedImage(Auth auth, string data)
        {
            // The single key is wrapped in a one-element array so the batch overload and its
            // handlers do the lookup.
            var dic = GetDeletedImage(auth, new[] { data });
            // A key missing from the returned dictionary, including the empty fallback, yields
            // null instead of an exception.
            if (dic.TryGetValue(data, out var getData))
                return getData;
            return null;
        }


        /// <summary>
        /// 保存已删除图片
        /// </summary>  
        public static event Func<Auth, DeletedImageInfo[], int> ListDeletedImageEvent
        {
            add { listDeletedImageEvent += value; }
            remove { listDeletedImageEvent -= value; }
        }
        /// <summary>
        /// 保存已删除图片
        /// </summary>  
        public static int ListDeletedImage(Auth auth, params DeletedImageInfo[] datas)
        {
            if (datas == null)
                return 0;
            // The count from the last attached handler is returned; null input or no handler gives
            // 0.
            return listDeletedImageEvent?.Invoke(auth, datas) ?? 0;
        }


        /// <summary>
        /// 保存兴趣信息
        /// </summary>  
        public static event Func<Auth, UmInterestInfo[], int> ListUmInterestEvent
        {
            add { listUmInterestEvent += value; }
            remove { listUmInterestEvent -= value; }
        }
        /// <summary>
        /// 保存兴趣信息
        /// </summary>  
        public static int ListUmInterest(Auth auth, params UmInterestInfo[] datas)
        {
            if (datas == null)
                return 0;
            // A call with no arguments passes an empty array to the handler rather than returning
            // early.
            return listUmInterestEvent?.Invoke(auth, datas) ?? 0;
        }


        /// <summary>
        /// 电话库查询
        /// </summary>  
        public static ReturnArray<TelPhoneInfo> ListPhoneLib(long accountId)
        {
            // A read-only Auth is built for the Huichuan platform from the account id before
            // fetching.
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.Read);
            var datas = instance.GetPhones(auth);
            // Save handlers run only when the fetched Datas is non-null, and their returned count
            // is discarded.
            if (datas.Datas != null)
                ListPhoneLib(auth, datas.Datas);

            // The fetched result is returned whether or not saving ran, so callers see the source
            // data, not the save outcome.
            return datas;
        }
        /// <summary>
        /// 保存电话库
        /// </summary>  
        public static event Func<Auth, TelPhoneInfo[], int> ListPhoneLibEvent
        {
            add { listPhoneLibEvent += value; }
            remove { listPhoneLibEvent -= value; }
        }
        /// <summary>
        /// 保存电话库
        /// </summary>  
        public static int ListPhoneLib(Auth auth, params TelPhoneInfo[] datas)
        {
            if (datas == null)
                return 0;
            // This overload is both the public save entry point and the one ListPhoneLib(long)
            // calls after fetching.
            return listPhoneLibEvent?.Invoke(auth, datas) ?? 0;
        }
    }
}
