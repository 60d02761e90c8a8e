using Newtonsoft.Json;
using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 电话组件
    /// </summary>
    public class Component_Telephone
    {

        /// <summary>
        /// 保驾护航
        /// </summary>
        public string c_text { get; set; }
        /// <summary>
        /// 点击目标地址
        /// </summary>
        public string c_click_url{ get; set; }
    }

/// <summary>
/// 表单组件
/// </summary>
    public class Component_Form
    {

        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_1 { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_2 { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_3 { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_4 { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_button_1 { get; set; }

    }
    /// <summary>
    /// 橱窗组件
    /// </summary>
    public class Component_ShopWindow
    {


        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_1 { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_2 { get; set; }
        /// <summary>
        /// 点击目标地址
        /// </summary>
        public string c_click_url_link_1 { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_3 { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_4 { get; set; }
        /// <summary>
        /// 点击目标地址
        /// </summary>
        public string c_click_url_link_2 { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_5 { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_6 { get; set; }
        /// <summary>
        /// 点击目标地址
        /// </summary>
        public string c_click_url_link_3 { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_7 { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_8 { get; set; }
        /// <summary>
        /// 点击目标地址
        /// </summary>
        public string c_click_url_link_4 { get; set; }
        /// <summary>
        /// 图片大图封面(2:1)[600x300]
        /// </summary>
        public string c_image_url_picture_1 { get; set; }
        /// <summary>
        /// 图片素材id
        /// </summary>
        public Int64 c_image_id_picture_1 { get; set; }
        /// <summary>
        /// 图片大图封面(2:1)[600x300]
        /// </summary>
        public string c_image_url_picture_2 { get; set; }
        /// <summary>
        /// 图片素材id
        /// </summary>
        public Int64 c_image_id_picture_2 { get; set; }
        /// <summary>
        /// 图片大图封面(2:1)[600x300]
        /// </summary>
        public string c_image_url_picture_3 { get; set; }
        /// <summary>
        /// 图片素材id
        /// </summary>
        public Int64 c_image_id_picture_3 { get; set; }
        /// <summary>
        /// 图片大图封面(2:1)[600x300]
        /// </summary>
        public string c_image_url_picture_4 { get; set; }
        /// <summary>
        /// 图片素材id
        /// </summary>
        public Int64 c_image_id_picture_4 { get; set; }
    }
    /// <summary>
    ///商家详情
    /// </summary>
    public class Component_ProductDetails
    {
        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_1 { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_2 { get; set; }
        /// <summary>
        /// 点击目标地址
        /// </summary>
        public string c_click_url_link_1 { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_3 { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string c_text_text_4 { get; set; }
        /// <summary>
        /// 点击目标地址
        /// </summary>
        public string c_click_url_link_2 { get; set; }
        /// <summary>
        /// 图片大图封面(2:1)[600x300]
        /// </summary>
        public string c_image_url_picture_1 { get; set; }
        /// <summary>
        /// 图片素材id
        /// </summary>
        public Int64 c_image_id_picture_1 { get; set; }
        /// <summary>
        /// 图片大图封面(2:1)[600x300]
        /// </summary>
        public string c_image_url_picture_2 { get; set; }
        /// <summary>
        /// 图片素材id
        /// </summary>
        public Int64 c_image_id_picture_2 { get; set; }
    }
}
