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
        private static Func<Auth, object[], List<VideoFileInfo>> SiNKB8tRwl;
        private static Func<Auth, long[], bool, int> zmRK0iAJ7G;
        private static Func<Auth, long[], List<ImageMd5Info>> sh1Ki0tXR6;
        private static Func<Auth, long[], List<VideoMd5Info>> jM9KUEjjAV;
        private static Func<Auth, DeletedImageInfo[], int> guDKuQqGh9;
        private static Func<Auth, string[], Dictionary<string, DeletedImageInfo>> geAK9KkykU;
        private static Func<Auth, long[], List<LogoMd5Info>> eDfKHrrJn0;
        private static Func<Auth, UmInterestInfo[], int> PdgKn7ftvw;
        private static Func<Auth, long[], bool, int> Oo7Ke8Dx0F;
        private static Func<Auth, TelPhoneInfo[], int> HQ5KEJ78xj;
        private static Func<Auth, long[], bool, int> BX6KN1Zww3;

        /// <summary>
        /// 视频文件MD5详情查询
        /// </summary>  
        public static event Func<Auth, object[], List<VideoFileInfo>> GetVideoMd5DetailEvent
        {
            // All handlers added here run on each call, but a multicast Func yields only the last
            // handler's return value, so earlier handlers' results are discarded.
            add { SiNKB8tRwl += value; }
            remove { SiNKB8tRwl -= value; }
        }
        /// <summary>
        /// 视频文件MD5详情查询
        /// </summary>  
        public static List<VideoFileInfo> GetVideoMd5Detail(Auth auth, params object[] datas)
        {
            // Passing a bare null binds to the array itself and lands here; calling with no extra
            // arguments instead gives an empty array, which still goes to the handler.
            if (datas == null)
                return new List<VideoFileInfo>();
            // With no handler registered the call yields null, and the fallback turns that into an
            // empty list, so callers never receive null.
            return SiNKB8tRwl?.Invoke(auth, datas) ?? new List<VideoFileInfo>();
        }


        /// <summary>
        /// 按Logo编号查询Logo MD5
        /// </summary>  
        public static event Func<Auth, long[], List<LogoMd5Info>> GetLogoMd5ByLogoIdEvent
        {
            add { eDfKHrrJn0 += value; }
            remove { eDfKHrrJn0 -= value; }
        }
        /// <summary>
        /// 按Logo编号查询Logo MD5
        /// </summary>  
        public static List<LogoMd5Info> GetLogoMd5ByLogoId(Auth auth, params long[] datas)
        {
            if (datas == null)
                return new List<LogoMd5Info>();
            return eDfKHrrJn0?.Invoke(auth, datas) ?? new List<LogoMd5Info>();
        }


        /// <summary>
        /// 按图片编号查询图片MD5
        /// </summary>  
        public static event Func<Auth, long[], List<ImageMd5Info>> GetImageMd5ByImageIdEvent
        {
            add { sh1Ki0tXR6 += value; }
            remove { sh1Ki0tXR6 -= value; }
        }
        /// <summary>
        /// 按图片编号查询图片MD5
        /// </summary>  
        public static List<ImageMd5Info> GetImageMd5ByImageId(Auth auth, params long[] datas)
        {
            if (datas == null)
                return new List<ImageMd5Info>();
            return sh1Ki0tXR6?.Invoke(auth, datas) ?? new List<ImageMd5Info>();
        }


        /// <summary>
        /// 按视频编号查询视频MD5
        /// </summary>  
        public static event Func<Auth, long[], List<VideoMd5Info>> GetVideoMd5ByVideoIdEvent
        {
            add { jM9KUEjjAV += value; }
            remove { jM9KUEjjAV -= value; }
        }
        /// <summary>
        /// 按视频编号查询视频MD5
        /// </summary>  
        public static List<VideoMd5Info> GetVideoMd5ByVideoId(Auth auth, params long[] datas)
        {
            if (datas == null)
                return new List<VideoMd5Info>();
            return jM9KUEjjAV?.Invoke(auth, datas) ?? new List<VideoMd5Info>();
        }


        /// <summary>
        /// 删除Logo MD5
        /// </summary>  
        public static event Func<Auth, long[], bool, int> DeleteLogoMd5Event
        {
            add { zmRK0iAJ7G += value; }
            remove { zmRK0iAJ7G -= value; }
        }
        /// <summary>
        /// 删除Logo MD5
        /// </summary>  
        public static int DeleteLogoMd5(Auth auth, long[] datas, bool isEq = true)
        {
            if (datas == null)
                return 0;
            // The isEq flag is passed through unchanged and defaults to true. A null id array or
            // no handler both report 0 deleted.
            return zmRK0iAJ7G?.Invoke(auth, datas, isEq) ?? 0;
        }


        /// <summary>
        /// 删除图片MD5
        /// </summary>  
        public static event Func<Auth, long[], bool, int> DeleteImageMd5Event
        {
            add { Oo7Ke8Dx0F += value; }
            remove { Oo7Ke8Dx0F -= value; }
        }
        /// <summary>
        /// 删除图片MD5
        /// </summary>  
        public static int DeleteImageMd5(Auth auth, long[] datas, bool isEq = true)
        {
            if (datas == null)
                return 0;
            return Oo7Ke8Dx0F?.Invoke(auth, datas, isEq) ?? 0;
        }


        /// <summary>
        /// 删除视频MD5
        /// </summary>  
        public static event Func<Auth, long[], bool, int> DeleteVideoMd5Event
        {
            add { BX6KN1Zww3 += value; }
            remove { BX6KN1Zww3 -= value; }
        }
        /// <summary>
        /// 删除视频MD5
        /// </summary>  
        public static int DeleteVideoMd5(Auth auth, long[] datas, bool isEq = true)
        {
            if (datas == null)
                return 0;
            return BX6KN1Zww3?.Invoke(auth, datas, isEq) ?? 0;
        }


        /// <summary>
        /// 已删除图片查询
        /// </summary>  
        public static event Func<Auth, string[], Dictionary<string, DeletedImageInfo>> GetDeletedImageEvent
        {
            add { geAK9KkykU += value; }
            remove { geAK9KkykU -= value; }
        }
        /// <summary>
        /// 已删除图片查询
        /// </summary>  
        public static Dictionary<string, DeletedImageInfo> GetDeletedImage(Auth auth, string[] datas)
        {
            if (datas == null)
                return new Dictionary<string, DeletedImageInfo>();
            // Without a handler an empty dictionary is returned, so every key lookup misses.
            return geAK9KkykU?.Invoke(auth, datas) ?? new Dictionary<string, DeletedImageInfo>();
        }
        /// <summary>
        /// 已删除图片查询
        /// </summary>  
        public static DeletedImageInfo GetDeletedImage(Auth auth, string data)
        {
            // This wraps the single key in a one-element array so the same handler serves both
            // overloads.
            var dic = GetDeletedImage(auth, new[] { data });
            // The data must not be null, because TryGetValue throws on a null key even though the
            // lookup above accepts an array holding null.
            if (dic.TryGetValue(data, out var getData))
                return getData;
            // A missing key, whether from no handler or a handler that omits it, gives null rather
            // than an exception.
            return null;
        }


        /// <summary>
        /// 保存已删除图片
        /// </summary>  
        public static event Func<Auth, DeletedImageInfo[], int> ListDeletedImageEvent
        {
            add { guDKuQqGh9 += value; }
            remove { guDKuQqGh9 -= value; }
        }
        /// <summary>
        /// 保存已删除图片
        /// </summary>  
        public static int ListDeletedImage(Auth auth, params DeletedImageInfo[] datas)
        {
            if (datas == null)
                return 0;
            // A return of 0 cannot tell a null input, a missing handler and a handler that stored
            // nothing apart.
            return guDKuQqGh9?.Invoke(auth, datas) ?? 0;
        }


        /// <summary>
        /// 保存兴趣信息
        /// </summary>  
        public static event Func<Auth, UmInterestInfo[], int> ListUmInterestEvent
        {
            add { PdgKn7ftvw += value; }
            remove { PdgKn7ftvw -= value; }
        }
        /// <summary>
        /// 保存兴趣信息
        /// </summary>  
        public static int ListUmInterest(Auth auth, params UmInterestInfo[] datas)
        {
            if (datas == null)
                return 0;
            return PdgKn7ftvw?.Invoke(auth, datas) ?? 0;
        }


        /// <summary>
        /// 电话库查询
        /// </summary>  
        public static ReturnArray<TelPhoneInfo> ListPhoneLib(long accountId)
        {
            // The auth obtained for reading is also passed to the save handlers below.
            var auth = Auth.GetAuth(EPlatform.Huichuan, accountId, DataOperation.Read);
            var datas = instance.GetPhones(auth);
            // The fetched numbers are handed to the save handlers only when the result carries
            // data, and the fetched result is returned whatever the save count is.
            if (datas.Datas != null)
                ListPhoneLib(auth, datas.Datas);

            return datas;
        }
        /// <summary>
        /// 保存电话库
        /// </summary>  
        public static event Func<Auth, TelPhoneInfo[], int> ListPhoneLibEvent
        {
            add { HQ5KEJ78xj += value; }
            remove { HQ5KEJ78xj -= value; }
        }
        /// <summary>
        /// 保存电话库
        /// </summary>  
        public static int ListPhoneLib(Auth auth, params TelPhoneInfo[] datas)
        {
            if (datas == null)
                return 0;
            // This overload is also called by ListPhoneLib(long) after each fetch, so a handler
            // here sees every fetched phone library.
            return HQ5KEJ78xj?.Invoke(auth, datas) ?? 0;
        }
    }
}
