/*
 * Stores Kuaishou material records (images, action-bar texts, apps, deep-conversion settings and
 * conversion targets) in their FeedKuaiShou Material tables. Each kind has a private *2Parameters
 * mapper that lists its columns. The public Add methods put one array per item into a single
 * Insert command. The Update methods build one keyed Update command per item and run them together
 * with Operation.ExecuteNonQuery. The Delete methods either filter on a key list or pass an empty
 * ParameterBuilder. Image deletes first call ImageKsMd5_DeleteArrayEvent with the same tokens and
 * go on only when it returns zero or more.
 */
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Kuaishou.Model;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using ImageInfo = QuaveNor.Kuaishou.Model.ImageInfo;

namespace QuaveNor
{
    /// <summary>
    /// 推广方法
    /// </summary>
    public partial class DataMethods : IDataMethods
    {
        #region 素材

        #region 图片素材
        /// <summary>
        /// ImageInfo新增数据事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ImageInfo_AddArrayEvent(Auth auth, ImageInfo[] infoArray)
        {
            // Builds one parameter array per image with isUpdate false. All of them go into one
            // Insert, and the method returns that command's ExecuteNonQuery result; a null
            // infoArray throws in the foreach.
            List<Parameter[]> arrayParameters = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                arrayParameters.Add(ImageInfo2Parameters(item));
            }
            return FeedKuaiShou.Material_Image.Insert(this.Auth(auth), arrayParameters.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// ImageInfo更新数据事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ImageInfo_UpdateArrayEvent(Auth auth, ImageInfo[] infoArray)
        {
            // Images are matched on ImageToken, so each item's token chooses the row to change.
            // The mapper also lists ImageToken among the written columns, so the key is set to the
            // same value it is matched on.
            List<Prilarix.Data.V3.Command> Commands = new List<Prilarix.Data.V3.Command>();
            foreach (var item in infoArray)
            {
                Commands.Add(FeedKuaiShou.Material_Image.Update(this.Auth(auth), ImageInfo2Parameters(item, true), FeedKuaiShou.Material_Image.ImageToken == item.ImageToken));
            }
            // The commands are built in input order and handed over as one array; the returned
            // number is whatever Operation.ExecuteNonQuery reports for the whole set.
            return Operation.ExecuteNonQuery(Commands.ToArray());
        }

        /// <summary>
        /// Deletes images by token, guarded by a companion step. When tokens are given,
        /// ImageKsMd5_DeleteArrayEvent is called first with the same tokens and true, and a
        /// negative result makes this method return -1 without touching Material_Image. For
        /// example, tokens {t1, t2} with a companion result of 2 delete the image rows, and a
        /// companion result of -1 returns -1. datas must not be null, because its Length is read
        /// directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ImageKsInfo_DeleteArrayEvent(Auth auth, params string[] datas)
        {
            ParameterBuilder parameterBuilder = new ParameterBuilder();
            // With no tokens, no condition is added and the builder stays empty.
            if (datas.Length > 0)
            {
                parameterBuilder.And(FeedKuaiShou.Material_Image.ImageToken == datas.Select(_ => (Value)_).ToArray());
            }
            // The || short-circuits: with no tokens, the companion step is skipped and Delete runs
            // with the empty builder. Otherwise the companion delete always runs before any image
            // row is removed.
            if (datas.Length == 0 || ImageKsMd5_DeleteArrayEvent(auth, datas, true) >= 0)
            {
                return FeedKuaiShou.Material_Image.Delete(this.Auth(auth), parameterBuilder).ExecuteNonQuery();
            }
            // -1 is reached only when the companion step returned a negative number, so callers
            // can tell it apart from a row count of 0.
            return -1;
        }

        /// <summary>
        /// Lists the seven image columns: URL, signature, width, height, size, format and token.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         Parameter[] ImageInfo2Parameters(ImageInfo data, bool isUpdate = false)
        {
            ParameterArray objectStorySpecParameterArray = new ParameterArray();
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Image.Url, data.Url, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Image.Signature, data.Signature, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Image.Width, data.Width, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Image.Height, data.Height, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Image.Size, data.Size, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Image.Format, data.Format, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Image.ImageToken, data.ImageToken, isUpdate);
            return objectStorySpecParameterArray.ToArray();
        }
        #endregion

        #region 动作文案素材
        /// <summary>
        /// ActionBarTextInfo新增数据事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ActionBarTextInfo_AddArrayEvent(Auth auth, ActionBarTextInfo[] infoArray)
        {
            List<Parameter[]> arrayParameters = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                // Action-bar texts are inserted with isUpdate false, one array per item, in a
                // single Insert.
                arrayParameters.Add(ActionBarTextInfo2Parameters(item));
            }
            return FeedKuaiShou.Material_ActionBarText.Insert(this.Auth(auth), arrayParameters.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// ActionBarTextInfo清除数据事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ActionBarTextInfo_DeleteArrayEvent(Auth auth)
        {
            // An empty ParameterBuilder adds no condition, so this delete is not narrowed by any
            // key. It is the same call the keyed deletes make when their key list is empty.
            return FeedKuaiShou.Material_ActionBarText.Delete(this.Auth(auth), new ParameterBuilder()).ExecuteNonQuery();
        }

        /// <summary>
        /// Stores only the text and its PlanType.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         Parameter[] ActionBarTextInfo2Parameters(ActionBarTextInfo data, bool isUpdate = false)
        {
            ParameterArray objectStorySpecParameterArray = new ParameterArray();
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_ActionBarText.ActionBarText, data.ActionBarText, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_ActionBarText.PlanType, data.PlanType, isUpdate);
            return objectStorySpecParameterArray.ToArray();
        }
        #endregion
        #region 应用素材
        /// <summary>
        /// AppInfo新增数据事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AppInfo_AddArrayEvent(Auth auth, AppInfo[] infoArray)
        {
            List<Parameter[]> arrayParameters = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                // Each app becomes one parameter array with isUpdate false, and all of them go
                // into a single Insert command.
                arrayParameters.Add(AppInfo2Parameters(item));
            }
            return FeedKuaiShou.Material_App.Insert(this.Auth(auth), arrayParameters.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// AppInfo更新数据事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AppInfo_UpdateArrayEvent(Auth auth, AppInfo[] infoArray)
        {
            List<Prilarix.Data.V3.Command> Commands = new List<Prilarix.Data.V3.Command>();
            foreach (var item in infoArray)
            {
                // Apps are keyed on AppId, which is also among the written columns, so an update
                // rewrites it with the same value.
                Commands.Add(FeedKuaiShou.Material_App.Update(this.Auth(auth), AppInfo2Parameters(item, true), FeedKuaiShou.Material_App.AppId == item.AppId));
            }
            return Operation.ExecuteNonQuery(Commands.ToArray());
        }

        /// <summary>
        /// Deletes apps whose AppId is in datas. Unlike the image delete there is no companion
        /// step, and an empty list sends an empty builder to Delete. datas must not be null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AppKsInfo_DeleteArrayEvent(Auth auth, params long[] datas)
        {
            ParameterBuilder parameterBuilder = new ParameterBuilder();
            if (datas.Length > 0)
            {
                // The long ids are cast to Value one by one so the column is compared with the
                // whole list.
                parameterBuilder.And(FeedKuaiShou.Material_App.AppId == datas.Select(_ => (Value)_).ToArray());
            }
            return FeedKuaiShou.Material_App.Delete(this.Auth(auth), parameterBuilder).ExecuteNonQuery();
        }

        /// <summary>
        /// Maps an app to eleven Material_App columns; the model's UseSdk feeds the UseSDK column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         Parameter[] AppInfo2Parameters(AppInfo data, bool isUpdate = false)
        {
            ParameterArray objectStorySpecParameterArray = new ParameterArray();
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_App.AppId, data.AppId, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_App.Url, data.Url, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_App.AppVersion, data.AppVersion, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_App.AppName, data.AppName, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_App.AppIconUrl, data.AppIconUrl, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_App.ImageToken, data.ImageToken, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_App.PackageName, data.PackageName, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_App.Platform, data.Platform, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_App.UpdateTime, data.UpdateTime, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_App.UseSDK, data.UseSdk, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_App.AppPrivacyUrl, data.AppPrivacyUrl, isUpdate);
            return objectStorySpecParameterArray.ToArray();
        }
        #endregion
        #region 深度素材
        /// <summary>
        /// DeepConvInfo新增数据事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeepConvInfo_AddArrayEvent(Auth auth, DeepConvInfo[] infoArray)
        {
            List<Parameter[]> arrayParameters = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                // One array per deep-conversion record, built with isUpdate false, all in one
                // Insert.
                arrayParameters.Add(DeepConvInfo2Parameters(item));
            }
            return FeedKuaiShou.Material_ConversionInfos.Insert(this.Auth(auth), arrayParameters.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// DeepConvInfo清除数据事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeepConvInfo_DeleteArrayEvent(Auth auth)
        {
            // Passes an empty builder, as the other clear methods do, so no key narrows this
            // delete.
            return FeedKuaiShou.Material_ConversionInfos.Delete(this.Auth(auth), new ParameterBuilder()).ExecuteNonQuery();
        }

        /// <summary>
        /// Writes a plan type and app id pair, a set of Is* flags, and the DeepConversionTypes
        /// value, which goes into a single column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         Parameter[] DeepConvInfo2Parameters(DeepConvInfo data, bool isUpdate = false)
        {
            ParameterArray objectStorySpecParameterArray = new ParameterArray();
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_ConversionInfos.PlanType, data.PlanType, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_ConversionInfos.AppId, data.AppId, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_ConversionInfos.IsActivate, data.IsActivate, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_ConversionInfos.IsFormSubmit, data.IsFormSubmit, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_ConversionInfos.IsCreditGrant, data.IsCreditGrant, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_ConversionInfos.IsPurchase, data.IsPurchase, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_ConversionInfos.IsWanJian, data.IsWanJian, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_ConversionInfos.IsValidClue, data.IsValidClue, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_ConversionInfos.IsFirstdayRoi, data.IsFirstdayRoi, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_ConversionInfos.IsRegister, data.IsRegister, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_ConversionInfos.IsOrderSubmit, data.IsOrderSubmit, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_ConversionInfos.DeepConversionTypes, data.DeepConversionTypes, isUpdate);
            return objectStorySpecParameterArray.ToArray();
        }
        #endregion
        #region 转化类素材
        /// <summary>
        /// ConvInfo新增数据事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ConvInfo_AddArrayEvent(Auth auth, ConvInfo[] infoArray)
        {
            List<Parameter[]> arrayParameters = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                // Each conversion record becomes one insert array, and all of them are sent in a
                // single Insert command.
                arrayParameters.Add(ConvInfo2Parameters(item));
            }
            return FeedKuaiShou.Material_Convert.Insert(this.Auth(auth), arrayParameters.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// ConvInfo清除数据事件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ConvInfo_DeleteArrayEvent(Auth auth)
        {
            // Like the other clear methods, this delete passes an empty ParameterBuilder, so no
            // key narrows it.
            return FeedKuaiShou.Material_Convert.Delete(this.Auth(auth), new ParameterBuilder()).ExecuteNonQuery();
        }

        /// <summary>
        /// Maps a conversion target's id, name, type, target, counts, deep-conversion type and
        /// count, timestamps, app id and name, and click URL. The timestamps are copied from the
        /// input, not set here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         Parameter[] ConvInfo2Parameters(ConvInfo data, bool isUpdate = false)
        {
            ParameterArray objectStorySpecParameterArray = new ParameterArray();
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Convert.ConvertId, data.ConvertId, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Convert.ConvertName, data.ConvertName, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Convert.Type, data.Type, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Convert.ConvertTarget, data.ConvertTarget, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Convert.ConvertCount, data.ConvertCount, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Convert.DeepConversionType, data.DeepConversionType, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Convert.DeepConversionCount, data.DeepConversionCount, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Convert.UpdateTime, data.UpdateTime, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Convert.CreateTime, data.CreateTime, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Convert.AppId, data.AppId, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Convert.AppName, data.AppName, isUpdate);
            objectStorySpecParameterArray.Add(FeedKuaiShou.Material_Convert.ClickUrl, data.ClickUrl, isUpdate);
            return objectStorySpecParameterArray.ToArray();
        }
        #endregion

        #endregion
    }
}
