/*
 * Plain data classes describing ad creative templates as they come back from a paged listing: a
 * response wraps one page of templates, each template carries sample images and three arrays of
 * element descriptors, and each descriptor can hold array, struct and restriction settings. Apart
 * from one computed property, no type here holds logic, so callers see exactly the values that
 * were assigned or filled in.
 */
namespace QuaveNor.Model
{
    using QuaveNor.Tencent;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One page of templates together with its paging details; List stays null until it is
    /// assigned.
    /// </summary>
    public class AdcreativeTemplateGetRsp
    {
        public List<AdcreativeTemplateType> List { get; set; }

        public QuaveNor.Tencent.PageInfo PageInfo { get; set; }
    }

    public class AdcreativeTemplateType
    {
        public long AdcreativeTemplateId { get; set; }

        public string AdcreativeTemplateName { get; set; }

        public string AdcreativeTemplateDescription { get; set; }

        public string AdcreativeTemplateSize { get; set; }

        public string AdcreativeTemplateStyle { get; set; }

        public string SiteSet { get; set; }

        public string PromotedObjectType { get; set; }

        public AdcreativeSampleImageType[] AdcreativeSampleImageList { get; set; }

        /// <summary>
        /// Read-only shortcut that returns the first sample image, or null when the array is null
        /// or empty. For example, an array of three images yields index 0, and a zero-length array
        /// yields null rather than throwing.
        /// </summary>
        public AdcreativeSampleImageType AdcreativeSampleImage
        {
            get
            {
                if ((this.AdcreativeSampleImageList != null) && (this.AdcreativeSampleImageList.Length > 0))
                {
                    return this.AdcreativeSampleImageList[0];
                }
                return null;
            }
        }

        /// <summary>
        /// These three arrays share one element type, and each is null unless it is set.
        /// </summary>
        public AdcreativeElementsType[] AdAttributes { get; set; }

        public AdcreativeElementsType[] AdcreativeAttributes { get; set; }

        public AdcreativeElementsType[] AdcreativeElements { get; set; }

        public bool DynamicProductAdEnabled { get; set; }

        public List<string> ProductItemsQuantityMode { get; set; }

        public List<string> SupportPageType { get; set; }
    }

    public class AdcreativeElementsType
    {
        public string Name { get; set; }

        public string ElementType { get; set; }

        public string FieldType { get; set; }

        public bool Required { get; set; }

        public string Description { get; set; }

        public string ParentName { get; set; }

        public string EnumProperty { get; set; }

        /// <summary>
        /// Each of these nested settings objects is null unless it is set, so readers should check
        /// for null before going deeper.
        /// </summary>
        public ArrayPropertyType ArrayProperty { get; set; }

        public StructPropertyType StructProperty { get; set; }

        public RestrictionType Restriction { get; set; }

        public QuaveNor.Tencent.PageInfo PageInfo { get; set; }
    }

    public class ShareContentSpecType
    {
        public string ShareTitle { get; set; }
        public string ShareDescription { get; set; }
    }
    
    /// <summary>
    /// Only the four classes marked with this attribute carry it; the two restriction classes below
    /// it do not.
    /// </summary>
    [Serializable]
    public class EnumPropertyType
    {
        public string Default { get; set; }

        public EnumerationType[] Enumeration { get; set; }
    }

    [Serializable]
    public class ArrayPropertyType
    {
        public long MinNumber { get; set; }

        public long MaxNumber { get; set; }
    }

    [Serializable]
    public class StructPropertyType
    {
        public bool ElementMutualExclusive { get; set; }
    }

    /// <summary>
    /// Groups restrictions by media kind; a descriptor may fill in some kinds and leave the rest
    /// null.
    /// </summary>
    [Serializable]
    public class RestrictionType
    {
        public TextRestrictionType TextRestriction { get; set; }

        public ImageRestrictionType ImageRestriction { get; set; }

        public UrlRestrictionType UrlRestriction { get; set; }
        
        public VideoRestrictionType VideoRestriction { get; set; }
    }

    public class TextRestrictionType
    {
        /// <summary>
        /// Integer lengths default to 0 when they are not set.
        /// </summary>
        public int MinLength { get; set; }

        public int MaxLength { get; set; }
    }

    public class ImageRestrictionType
    {
        public long Width { get; set; }

        public long Height { get; set; }
        
        public long FileSize { get; set; }

        /// <summary>
        /// Unlike the numeric sizes, which default to 0, this list defaults to null.
        /// </summary>
        public List<string> FileFormat { get; set; }
    }
}
