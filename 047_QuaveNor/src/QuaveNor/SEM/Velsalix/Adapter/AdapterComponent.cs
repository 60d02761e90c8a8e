/*
 * Converts component data between camel-case API types, such as those nested in
 * QuaveNor.Ali.SEM.Component, and Pascal-case Velsalix model types, copying each member one-to-one
 * with no validation or change of value. Every method returns null for null input. Otherwise it
 * builds a new array or object by field assignment, so an empty array gives an empty array. The
 * two result converters hand their nested error lists to the matching error-array converter:
 * ToMComponentReturn uses ToErrorObj and GetMComponentReturn uses GetErrorObj, so both directions
 * stay symmetric.
 */
using static QuaveNor.Ali.SEM.Component;
using QuaveNor.SEM.Velsalix.Model;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using MComponentReturn = QuaveNor.SEM.Velsalix.Model.MComponentReturn;
using ErrorObj = QuaveNor.SEM.Velsalix.Model.ErrorObj;

namespace QuaveNor.SEM.Velsalix.Adapter
{
    /// <summary>
    /// 组件适配器
    /// </summary>
    public static class AdapterComponent
    {
        /// <summary>
        /// Maps each API component to a ComponentInfo by copying fourteen members unchanged. A null
        /// element inside the array throws NullReferenceException when its members are read in the
        /// lambda.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ComponentInfo[] ToComponentApi(this ComponentApi[] datas)
        {
            // Null in, null out, so a caller can pass an absent list straight through without its
            // own check.
            if (datas == null)
            {
                return null;
            }
            // ToArray runs the Select at once, so replacing slots in the input array afterwards
            // does not change the returned array.
            return datas.Select(d => new ComponentInfo()
            {
                AppLibRelations = d.appLibRelations,
                ComponentAdgroupTypeScope = d.componentAdgroupTypeScope,
                ComponentCampaignScope = d.componentCampaignScope,
                ComponentContent = d.componentContent,
                ComponentId = d.componentId,
                ComponentLevel = d.componentLevel,
                Pause = d.pause,
                ComponentTemplateType = d.componentTemplateType,
                ImageLibRelations = d.imageLibRelations,
                NegativeReason = d.negativeReason,
                PhoneLibRelations = d.phoneLibRelations,
                Status = d.status,
                StyleType = d.styleType,
                VideoLibRelations = d.videoLibRelations
            }).ToArray();
        }
        /// <summary>
        /// Works in the opposite direction to ToComponentApi and builds the API shape from an edit
        /// model using the same fourteen members. Like ToComponentApi, it throws on a null element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ComponentApi[] GetComponentApi(this ComponentEdit[] datas)
        {
            if (datas == null)
            {
                return null;
            }
            return datas.Select(d => new ComponentApi()
            {
                appLibRelations = d.AppLibRelations,
                componentAdgroupTypeScope = d.ComponentAdgroupTypeScope,
                componentCampaignScope = d.ComponentCampaignScope,
                componentContent = d.ComponentContent,
                componentId = d.ComponentId,
                componentLevel = d.ComponentLevel,
                pause = d.Pause,
                componentTemplateType = d.ComponentTemplateType,
                imageLibRelations = d.ImageLibRelations,
                negativeReason = d.NegativeReason,
                phoneLibRelations = d.PhoneLibRelations,
                status = d.Status,
                styleType = d.StyleType,
                videoLibRelations = d.VideoLibRelations
            }).ToArray();
        }
        /// <summary>
        /// The bare MComponentReturn and ErrorObj here mean the Velsalix model types through the
        /// file's aliases. The Ali types are written with full qualification because the static
        /// import also brings in types of those names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MComponentReturn ToMComponentReturn(QuaveNor.Ali.SEM.Component.MComponentReturn data)
        {
            if (data == null)
            {
                return null;
            }
            // ErrorObjList goes through ToErrorObj, so a null error list stays null. Code,
            // Message, SuccessIds and ComponentIds are copied as they are.
            return new MComponentReturn()
            {
                Code = data.code,
                Message = data.message,
                SuccessIds = data.successIds,
                ComponentIds = data.componentIds,
                ErrorObjList = ToErrorObj(data.errorObjList)
            };
        }

        /// <summary>
        /// Mirrors ToMComponentReturn and turns the model result back into the Ali type. Its error
        /// list goes through GetErrorObj.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Ali.SEM.Component.MComponentReturn GetMComponentReturn(MComponentReturn data)
        {
            if (data == null)
            {
                return null;
            }
            return new QuaveNor.Ali.SEM.Component.MComponentReturn()
            {
                code = data.Code,
                message = data.Message,
                successIds = data.SuccessIds,
                componentIds = data.ComponentIds,
                errorObjList = GetErrorObj(data.ErrorObjList)
            };
        }

        /// <summary>
        /// An extension on the Ali error array that copies eight fields unchanged: alias, component
        /// id, error code, message, field, index, invalid value and material name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ErrorObj[] ToErrorObj(this QuaveNor.Ali.SEM.Component.ErrorObj[] datas)
        {
            if (datas == null)
            {
                return null;
            }
            return datas.Select(d => new ErrorObj()
            {
                Alias = d.alias,
                ComponentId = d.componentId,
                ErrorCode = d.errorCode,
                ErrorMsg = d.errorMsg,
                Field = d.field,
                Index = d.index,
                InvalidValue = d.invalidValue,
                MaterialName = d.materialName
            }).ToArray();
        }

        /// <summary>
        /// Unlike ToErrorObj, this method has no this parameter, so it is not an extension method
        /// and must be called with the array as an ordinary argument. It copies the same eight
        /// fields back into the Ali error type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static QuaveNor.Ali.SEM.Component.ErrorObj[] GetErrorObj(ErrorObj[] datas)
        {
            if (datas == null)
            {
                return null;
            }
            return datas.Select(d => new QuaveNor.Ali.SEM.Component.ErrorObj()
            {
                alias = d.Alias,
                componentId = d.ComponentId,
                errorCode = d.ErrorCode,
                errorMsg = d.ErrorMsg,
                field = d.Field,
                index = d.Index,
                invalidValue = d.InvalidValue,
                materialName = d.MaterialName
            }).ToArray();
        }
    }
}
