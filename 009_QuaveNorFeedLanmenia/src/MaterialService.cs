/*
 * Wraps remote material and dictionary calls (targeting packages, word packages, images, logos,
 * videos, phones, regions, apps, interests, sites) for one API client, turning each raw response
 * into a caller-facing envelope. Nearly every method follows one path: build or pass through
 * request arguments, call a static Post with the caller's Auth, cast the result to the matching
 * Return type, and copy Code and Message across unchanged. The payload is filled, usually after a
 * ModelConvert.Convert mapping, only when Code equals ErrorCode.Success and the needed data is
 * non-null; otherwise it is null. The three phone lookups that return a list or a single value
 * instead throw exceptions when no phones come back. The methods share no state with each other;
 * the only fixed order is inside each call, where the response is read before the using block
 * disposes it.
 */
using System;
using System.Linq;
using QuaveNor.BelnoDex;
using static QuaveNor.BelnoDex.Material.GetAllTargetingPackage;
using Model = QuaveNor.Feed.Lanmenia.Model;

namespace QuaveNor.Feed.Lanmenia
{
    public partial class Material : BasicApi
    {
        /// <summary>
        /// 获取所有定向包
        /// </summary>
        public ReturnArray<Model.TargetingPackageType> GetTargetingPackage(Auth auth)
        {
            // The cast is explicit, so if Post returns an object that is not this Return type, an
            // InvalidCastException is thrown before any mapping. The using block disposes the
            // response only after the envelope below has been fully built from it.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetAllTargetingPackage.Data>)QuaveNor.BelnoDex.Material.GetAllTargetingPackage.Post(auth))
            {
                // The condition has three parts, and all must hold before Convert runs. For
                // example, a response with Code equal to Success but a null targetingPackageTypes
                // list still yields null data, while Code and Message are copied as they are.
                // Because the && operator short-circuits, Convert never sees a null list here.
                return new ReturnArray<Model.TargetingPackageType>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null && rt.Data.targetingPackageTypes != null
                        ? ModelConvert.Convert(rt.Data.targetingPackageTypes)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 获取图片    
        /// </summary>
        public ReturnArray<Model.UploadImage> GetImage(Auth auth, QuaveNor.BelnoDex.Material.GetImage.Model material)
        {
            // The caller's request model goes to Post unchanged; nothing here checks or reshapes
            // it before the call.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetImage.Data>)QuaveNor.BelnoDex.Material.GetImage.Post(auth, material))
            {
                return new ReturnArray<Model.UploadImage>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null && rt.Data.uploadImages != null
                        ? ModelConvert.Convert(rt.Data.uploadImages)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 获取词包
        /// </summary>
        public ReturnArray<Model.WordPackageType> GetWordPackage(Auth auth)
        {
            // This follows the same pattern as the targeting-package lookup, keyed on
            // wordPackages, and no request body is sent beyond the Auth.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetWordPackage.Data>)QuaveNor.BelnoDex.Material.GetWordPackage.Post(auth))
            {
                return new ReturnArray<Model.WordPackageType>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null && rt.Data.wordPackages != null
                        ? ModelConvert.Convert(rt.Data.wordPackages)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 获取优选词包
        /// </summary>
        public ReturnArray<Model.RecommendType> Recommend(Auth auth, Model.RecommendFilter rFilter)
        {
            // The caller's filter is mapped into the request model before Post runs. A fault
            // during that conversion therefore surfaces before any remote call is made.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.Recommend.Data>)QuaveNor.BelnoDex.Material.Recommend.Post(auth, new BelnoDex.Material.Recommend.Model
            {
                recommendFilter = ModelConvert.Convert(rFilter)
            }))
            {
                // Data is left null unless the response carries a non-null recommendTypes list
                // together with a success code.
                return new ReturnArray<Model.RecommendType>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null && rt.Data.recommendTypes != null
                        ? ModelConvert.Convert(rt.Data.recommendTypes)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 上传图片是按assetId，图片存在慧川的服务中之后，如果再换图片，则新的图片将会使用新的assetId,
        /// 这样就不能根据上次传的图片查询后继续修改图片
        /// </summary>
        public ReturnArray<Model.UploadImage> UploadImage(Auth auth, string[] imageUrls)
        {
            // This overload sends the raw URL strings to the UploadImage endpoint. The other two
            // upload paths go to UploadImages, which takes request objects, and UploadImageFile,
            // which takes one path wrapper per URL.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.UploadImage.Data>)BelnoDex.Material.UploadImage.Post(auth, imageUrls))
            {
                return new ReturnArray<Model.UploadImage>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null && rt.Data.uploadImages != null
                        ? ModelConvert.Convert(rt.Data.uploadImages)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// Overload resolution picks this method when the argument is a UserImageReqs array, not a
        /// string array. It posts to the UploadImages endpoint, and its response is read through
        /// the same uploadImages field as the URL overload.
        /// </summary>
        public ReturnArray<Model.UploadImage> UploadImage(Auth auth, QuaveNor.BelnoDex.Material.UserImageReqs[] userImageReqs)
        {
            using (var rt = (Return<QuaveNor.BelnoDex.Material.UploadImages.Data>)BelnoDex.Material.UploadImages.Post(auth, userImageReqs))
            {
                return new ReturnArray<Model.UploadImage>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null && rt.Data.uploadImages != null
                        ? ModelConvert.Convert(rt.Data.uploadImages)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        public ReturnArray<Model.UploadImage> UploadImageUrl(Auth auth, string[] imageUrls)
        {
            // Each URL becomes one UploadImageFile.Model whose imagePath is that URL, so the order
            // and count are kept; two URLs give two models. A null imageUrls array is not rejected
            // here: the ?. operator passes null on to Post.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.UploadImageFile.Data>)BelnoDex.Material.UploadImageFile.Post(auth, imageUrls?.Select(_ => new BelnoDex.Material.UploadImageFile.Model { imagePath = _ }).ToArray()))
            {
                return new ReturnArray<Model.UploadImage>
                {
                    data = rt.Code == (int)ErrorCode.Success && rt.Data != null && rt.Data.uploadImages != null
                        ? ModelConvert.Convert(rt.Data.uploadImages)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 删除单个图片
        /// </summary>
        public ReturnArray<Model.DeleteReturnItem> DeleteImage(Auth auth, long _del)
        {
            // The single id is wrapped into a one-element array, so this goes to the same endpoint
            // as the batch overload below.
            using (var rt = (Return<object>)QuaveNor.BelnoDex.Material.DeleteImage.Post(auth, new[] { _del }))
            {
                // The returned item is built from the id the caller passed, not from the response
                // body. The response's Data is only tested for non-null. For example, deleting 42
                // with a success code gives one item whose Id is 42.
                return new ReturnArray<Model.DeleteReturnItem>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? new Model.DeleteReturnItem { Id = _del }
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// The batch delete sends every id in one request.
        /// </summary>
        public ReturnArray<Model.DeleteReturnItem> DeleteImage(Auth auth, long[] imageIds)
        {
            using (var rt = (Return<object>)QuaveNor.BelnoDex.Material.DeleteImage.Post(auth, imageIds))
            {
                // Both the raw response data and the original id array go to Convert, so building
                // the per-id items is left to that method. The array passed in is the same one
                // that was posted.
                return new ReturnArray<Model.DeleteReturnItem>
                {
                    data = rt.Code == (int)ErrorCode.Success && rt.Data != null
                        ? ModelConvert.Convert(rt.Data, imageIds)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 上传品牌
        /// </summary>
        public ReturnArray<Model.McLogo> UploadLogo(Auth auth, byte[] file, string fileName)
        {
            // The file bytes and file name go to Post as they are. The response is read through
            // uploadImages, unlike the URL batch below, which reads mcLogos, though both end up as
            // McLogo items.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.UploadLogo.Data>)BelnoDex.Material.UploadLogo.Post(auth, file, fileName))
            {
                return new ReturnArray<Model.McLogo>
                {
                    data = rt.Code == (int)ErrorCode.Success && rt.Data != null && rt.Data.uploadImages != null
                        ? ModelConvert.Convert(rt.Data.uploadImages)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }
        
        /// <summary>
        /// 批量上传logo
        /// </summary>
        public ReturnArray<Model.McLogo> UploadLogo(Auth auth, string[] imageUrls)
        {
            // Each URL is wrapped into an UploadLogoFile.Model with imagePath set. Unlike
            // UploadImageUrl, there is no ?. here, so a null imageUrls array makes Select throw
            // ArgumentNullException before any request is made.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.UploadLogoFile.Data>)BelnoDex.Material.UploadLogoFile.Post(auth, imageUrls.Select(_=>new BelnoDex.Material.UploadLogoFile.Model { imagePath = _ }).ToArray()))
            {
                return new ReturnArray<Model.McLogo>
                {
                    data = rt.Code == (int)ErrorCode.Success && rt.Data != null && rt.Data.mcLogos != null
                        ? ModelConvert.Convert(rt.Data.mcLogos)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 复制视频
        /// </summary>
        public ReturnArray<Model.AssetShareFeedInfo> CopyVedio(Auth auth, BelnoDex.Material.CopyVideo.Model video)
        {
            // The caller's copy request goes straight to the CopyVideo endpoint, and its response
            // is read as a single record rather than a list.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.CopyVideo.Data>)QuaveNor.BelnoDex.Material.CopyVideo.Post(auth, video))
            {
                // Six fields are copied by hand instead of through ModelConvert, so a field added
                // to the response is not exposed until it is listed here. Data stays null unless
                // the code is Success and rt.Data is non-null.
                return new ReturnArray<Model.AssetShareFeedInfo>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? new Model.AssetShareFeedInfo
                        {
                            SrcAssetId = rt.Data.srcAssetId,
                            ToUserId = rt.Data.toUserId,
                            Type = rt.Data.type,
                            AssetId = rt.Data.assetId,
                            AssetName = rt.Data.assetName,
                            AssetContent = rt.Data.assetContent
                        }
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// Single-id video delete: the id is wrapped into a one-element array and sent to the same
        /// DeleteVideo endpoint as the batch overload.
        /// </summary>
        public ReturnArray<Model.DeleteReturnItem> DeleteVedio(Auth auth, long _del)
        {
            // The result item echoes the id that was requested. The untyped response data is only
            // tested for non-null.
            using (var rt = (Return<object>)QuaveNor.BelnoDex.Material.DeleteVideo.Post(auth, new[] { _del }))
            {
                return new ReturnArray<Model.DeleteReturnItem>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? new Model.DeleteReturnItem { Id = _del }
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// The batch form hands the response data and the requested ids to Convert, which mirrors
        /// the image batch delete.
        /// </summary>
        public ReturnArray<Model.DeleteReturnItem> DeleteVedio(Auth auth, long[] videoIds)
        {
            // The whole videoIds array is posted in one call, and the same array reference is
            // later used to shape the result.
            using (var rt = (Return<object>)QuaveNor.BelnoDex.Material.DeleteVideo.Post(auth, videoIds))
            {
                return new ReturnArray<Model.DeleteReturnItem>
                {
                    data = rt.Code == (int)ErrorCode.Success && rt.Data != null
                        ? ModelConvert.Convert(rt.Data, videoIds)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 上传视频
        /// </summary>
        public ReturnArray<Model.McVideo> UploadVedio(Auth auth, Model.UploadVideo video)
        {
            // Only the name and path are copied into the request, so any other member of the
            // caller's UploadVideo is not sent. A null video throws NullReferenceException while
            // this model is being built, before Post runs.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.UploadVideo.Data>)QuaveNor.BelnoDex.Material.UploadVideo.Post(auth, new BelnoDex.Material.UploadVideo.Model
            {
                videoName = video.VideoName,
                videoPath = video.VideoPath
            }))
            {
                // The result is built from the mcVideos list, with the same null and success
                // checks as the image uploads.
                return new ReturnArray<Model.McVideo>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null && rt.Data.mcVideos != null
                        ? ModelConvert.Convert(rt.Data.mcVideos)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 获取兴趣列表
        /// </summary>
        public ReturnArray<Model.UmInterestInfo> GetUmInterest(Auth auth)
        {
            // This call goes to the Dict namespace rather than Material, but it produces the same
            // envelope shape.
            using (var rt = (Return<QuaveNor.BelnoDex.Dict.GetUmInterest.Data>)QuaveNor.BelnoDex.Dict.GetUmInterest.Post(auth))
            {
                // Only rt.Data is null-checked, not umInterestTreeTypes. A null list is handed to
                // Convert, and what comes back in that case depends on Convert.
                return new ReturnArray<Model.UmInterestInfo>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? ModelConvert.Convert(rt.Data.umInterestTreeTypes)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 获取手机列表
        /// </summary>
        public ReturnArray<Model.TelPhoneInfo> GetPhones(Auth auth)
        {
            // The GetPhones response is read as an envelope here; GetPhoneList and GetPhoneIds
            // below call the same endpoint again rather than sharing a result.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetPhones.Data>)QuaveNor.BelnoDex.Material.GetPhones.Post(auth))
            {
                // Data is set only on success with a non-null phones list; otherwise Code and
                // Message carry the outcome.
                return new ReturnArray<Model.TelPhoneInfo>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null && rt.Data.phones != null
                        ? ModelConvert.Convert(rt.Data.phones)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 获取电话列表，与GetPhones相比做了数据转换
        /// </summary>
        public System.Collections.Generic.List<Model.TelPhoneInfo> GetPhoneList(Auth auth)
        {
            // Each call makes its own request, so calling this and GetPhoneIds back to back
            // queries the endpoint twice.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetPhones.Data>)QuaveNor.BelnoDex.Material.GetPhones.Post(auth))
            {
                // Code is never inspected here: a null Data, a null list or an empty list all
                // throw a plain Exception. A failed call with no data therefore surfaces as this
                // exception and not as an error code.
                if (null == rt.Data || null == rt.Data.phones || !rt.Data.phones.Any()) throw new Exception("使用的客户没有分配电话列表");
                // The mapping is written inline rather than through ModelConvert, copying six
                // fields into new TelPhoneInfo objects. For example, two phones in the response
                // give a list of two items in the same order.
                return rt.Data.phones.Select(_ => new Model.TelPhoneInfo { Id = _.Id, Phone = _.phone,PhoneIds=_.phoneIds,AdTypeName=_.adTypeName,CreateTime=_.createTime,IsAvailable=_.isAvailable }).ToList();
            }
        }

        /// <summary>
        /// 获取指定电话号码关联的phoneIds
        /// </summary>
        /// <param name="telphone">电话号码</param>
        public int? GetPhoneIds(Auth auth,string telphone)
        {
            // This also calls GetPhones afresh and applies the same no-data check as GetPhoneList.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetPhones.Data>)QuaveNor.BelnoDex.Material.GetPhones.Post(auth))
            {
                // An empty phone list is treated the same as a missing one, and neither a failure
                // code nor an empty result is returned in its place.
                if (null == rt.Data || null == rt.Data.phones || !rt.Data.phones.Any()) throw new Exception("使用的客户没有分配电话列表");
                // The match uses the string == operator, so it is exact, ordinal and
                // case-sensitive. "138 0000" does not match "1380000", and if several entries
                // share a number, the first one wins.
                var model=rt.Data.phones.FirstOrDefault(_=>_.phone == telphone);
                // A number missing from the list raises an exception whose message includes the
                // searched number, rather than returning null.
                if(null == model) throw new Exception($"未找到手机号：{telphone}");
                // The method returns the matched entry's phoneIds field as it is.
                return model.phoneIds;
            }
        }

        /// <summary>
        /// 创意素材-获取省份
        /// </summary>
        public ReturnArray<QuaveNor.BelnoDex.Material.GetProvince.ProvinceInfo> List_Province(Auth auth)
        {
            // The envelope exposes the BelnoDex ProvinceInfo type directly, without any
            // ModelConvert mapping.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetProvince.Data>)QuaveNor.BelnoDex.Material.GetProvince.Post(auth))
            {
                // On success, provinceTypeList is returned as it arrives; a success response whose
                // list is null also gives null data.
                return new ReturnArray<QuaveNor.BelnoDex.Material.GetProvince.ProvinceInfo>
                {
                    data = rt.Code == (int)ErrorCode.Success && rt.Data != null
                        ? rt.Data.provinceTypeList
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 创意-区域
        /// </summary>
        public ReturnArray<QuaveNor.BelnoDex.Material.GetCounty.CountyInfo> List_County(Auth auth)
        {
            // County lookup mirrors the province lookup: it uses a raw BelnoDex element type and
            // makes no conversion.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetCounty.Data>)QuaveNor.BelnoDex.Material.GetCounty.Post(auth))
            {
                // The countyTypeList is passed through untouched when the response succeeds and
                // Data is non-null.
                return new ReturnArray<QuaveNor.BelnoDex.Material.GetCounty.CountyInfo>
                {
                    data = rt.Code == (int)ErrorCode.Success && rt.Data != null
                        ? rt.Data.countyTypeList
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 获取推广链接类型
        /// </summary>
        public ReturnArray<Model.RecommendConvertTypeInfo> ListRecommendConvertType(Auth auth, int convertType)
        {
            // The convertType integer goes to GetAdConvert unchanged as the only filter argument.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetAdConvert.Data>)QuaveNor.BelnoDex.Material.GetAdConvert.Post(auth, convertType))
            {
                // The recommendConvertTypeNodes list is not null-checked itself; only rt.Data is
                // tested before Convert runs.
                return new ReturnArray<Model.RecommendConvertTypeInfo>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? ModelConvert.Convert(rt.Data.recommendConvertTypeNodes)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 应用安装分类列表
        /// </summary>
        public ReturnArray<Model.AppInfo> ListAndroidApps(Auth auth)
        {
            // This calls the GetAndroidApps endpoint; the next method calls GetAllAndroidApps and
            // maps appInfos the same way.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetAndroidApps.Data>)QuaveNor.BelnoDex.Material.GetAndroidApps.Post(auth))
            {
                // The appInfos list reaches Convert without its own null check.
                return new ReturnArray<Model.AppInfo>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? ModelConvert.Convert(rt.Data.appInfos)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 应用安装分类列表
        /// </summary>
        public ReturnArray<Model.AppInfo> ListAndroidAppss(Auth auth)
        {
            // The only difference from ListAndroidApps is the endpoint, GetAllAndroidApps; the
            // result type and mapping are the same.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetAllAndroidApps.Data>)QuaveNor.BelnoDex.Material.GetAllAndroidApps.Post(auth))
            {
                return new ReturnArray<Model.AppInfo>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? ModelConvert.Convert(rt.Data.appInfos)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 根据应用ID 获取IOS应用信息
        /// </summary>
        public ReturnObject<BelnoDex.Material.GetIosAppByAppId.Data.App> GetIosApp(Auth auth, long appId)
        {
            // The response carries one app, so this returns ReturnObject with a single value
            // instead of ReturnArray.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetIosAppByAppId.Data>)QuaveNor.BelnoDex.Material.GetIosAppByAppId.Post(auth, appId))
            {
                // The nested app object is returned as the response's own type with no conversion,
                // and it is null unless the call succeeds with non-null Data.
                return new ReturnObject<BelnoDex.Material.GetIosAppByAppId.Data.App>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? rt.Data.app
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 获取应用兴趣列表
        /// </summary>
        public ReturnArray<Model.AppInterestInfo> GetAppInterest(Auth auth)
        {
            // App interests come from the Material GetInterest endpoint, read through the same
            // umInterestTreeTypes field name as the Dict lookup, but they are converted to
            // AppInterestInfo.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetInterest.Data>)BelnoDex.Material.GetInterest.Post(auth))
            {
                return new ReturnArray<Model.AppInterestInfo>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? ModelConvert.Convert(rt.Data.umInterestTreeTypes)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 获取应用分类列表
        /// </summary>
        public ReturnArray<Model.AppCategoryInfo> GetAppCategory(Auth auth)
        {
            // Categories are read from umAppCategoryTypes and converted to AppCategoryInfo when
            // the code is Success.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetAppCategory.Data>)BelnoDex.Material.GetAppCategory.Post(auth))
            {
                return new ReturnArray<Model.AppCategoryInfo>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? ModelConvert.Convert(rt.Data.umAppCategoryTypes)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }
        /// <summary>
        /// ConvertTypes No长度
        /// </summary>
        public ReturnArray<Model.ConvertTypeNodes> GetConvertTypes(Auth auth)
        {
            // The second argument to Post is passed as a literal null, so no filter value goes
            // with the request.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetConvertType.Data>)BelnoDex.Material.GetConvertType.Post(auth, null))
            {
                // The convertTypes list is converted only when rt.Data is non-null and the code is
                // Success.
                return new ReturnArray<Model.ConvertTypeNodes>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? ModelConvert.Convert(rt.Data.convertTypes)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 获取创意行业
        /// </summary>
        public ReturnArray<Model.UmInterestInfo> GetCreativeIndustry(Auth auth)
        {
            // Industry data uses the interest-tree field name and result type, so it takes the
            // same Convert overload as GetUmInterest.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetCreativeIndustry.Data>)BelnoDex.Material.GetCreativeIndustry.Post(auth))
            {
                return new ReturnArray<Model.UmInterestInfo>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? ModelConvert.Convert(rt.Data.umInterestTreeTypes)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 获取logo [获取品牌]
        /// </summary>
        public ReturnArray<Model.UmInterestInfo> GetLogo(Auth auth)
        {
            // The uploadImages list of the logo response is converted to UmInterestInfo items.
            // Which Convert overload runs is fixed by the list's type at compile time.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetLogo.Data>)BelnoDex.Material.GetLogo.Post(auth))
            {
                return new ReturnArray<Model.UmInterestInfo>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? ModelConvert.Convert(rt.Data.uploadImages)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 获取视频素材列表
        /// </summary>
        public ReturnArray<Model.UploadVideoInfo> GetVideo(Auth auth)
        {
            // The video list is read from uploadVideos; on success with non-null Data, Convert
            // maps it to UploadVideoInfo items.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetVideo.Data>)BelnoDex.Material.GetVideo.Post(auth))
            {
                return new ReturnArray<Model.UploadVideoInfo>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? ModelConvert.Convert(rt.Data.uploadVideos)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 获取视频第一个封面
        /// </summary>
        public ReturnArray<Model.UploadVideoFristCover> GetVideoFristCover(Auth auth, long videoId)
        {
            // The single videoId is sent as given, and the cover is read from
            // uploadVideoFirstCover.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetVideoFristCover.Data>)BelnoDex.Material.GetVideoFristCover.Post(auth, videoId))
            {
                return new ReturnArray<Model.UploadVideoFristCover>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? ModelConvert.Convert(rt.Data.uploadVideoFirstCover)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 获取视频封面图片
        /// </summary>
        public ReturnArray<Model.UploadImages> GetVideoCover(Auth auth, long[] datas)
        {
            // The whole datas array of ids is posted in one request.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetVideoCovers.Data>)BelnoDex.Material.GetVideoCovers.Post(auth, datas))
            {
                // The entire Data object is passed to Convert, not a named field, so the shape of
                // the response is read inside Convert.
                return new ReturnArray<Model.UploadImages>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? ModelConvert.Convert(rt.Data)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }

        /// <summary>
        /// 获取自启投放版位类型
        /// </summary>
        public ReturnArray<Model.UmInterestInfo> GetSite(Auth auth)
        {
            // Site types come back in the interest-tree field and reuse the UmInterestInfo
            // mapping.
            using (var rt = (Return<QuaveNor.BelnoDex.Material.GetSite.Data>)BelnoDex.Material.GetSite.Post(auth))
            {
                // As with the other tree lookups, only the success code and a non-null Data decide
                // whether Convert runs.
                return new ReturnArray<Model.UmInterestInfo>
                {
                    data = rt.Code == (int) ErrorCode.Success && rt.Data != null
                        ? ModelConvert.Convert(rt.Data.umInterestTreeTypes)
                        : null,
                    Message = rt.Message,
                    Code = rt.Code
                };
            }
        }
    }
}
