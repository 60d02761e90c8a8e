namespace QuaveNor.SEM.Velsalix.Model
{
    /// <summary>
    /// Unlike the other models, this type lacks the Serializable attribute, so binary serialization
    /// of an object graph containing it fails. The meaning of StyleType depends on ComponentType:
    /// the same style number means different layouts under type 1, 2 or 3.
    /// </summary>
    public class Template
    {
        /// <summary>
        /// 模板类型 详见模板类型介绍；
        /// 
        /// 模板类型：
        /// 1，logo，1:1 <br/>
        /// 2，图片横版模板，16:9 <br/>
        /// 3，图片竖版模板，3:4 <br/>
        /// 6，品牌背书模板，3:4 
        /// </summary>
        public int ComponentType { get; set; }
        /// <summary>
        /// 模板样式 详见模板样式介绍
        /// 
        /// 模板样式：
        /// 类型1 logo_1:1；<br/>
        /// 1，正方形创意组件-查高清大图 <br/>
        /// 2，正方形创意组件-立即查看 <br/>
        /// 3，正方形创意组件-图文页大图模板 <br/>
        /// 
        /// 类型2 图片横版模板_16:9；<br/>
        /// 1，横版创意组件-查高清大图 <br/>
        /// 2，横版创意组件-立即查看 <br/>
        /// 3，横版创意组件-引导文案大图模板（图片在顶部） <br/>
        /// 5，横版创意组件-小图底部带文案模板 <br/>
        /// 6，横版创意组件-品牌背书大图模板 <br/>
        /// 8，横版创意组件-拼接文本图片模板 <br/>
        /// 9，横版创意组件-引导文案大图模板（图片在底部） <br/>
        /// 10，横版创意组件-引导文案小图模板（图片在顶部） <br/>
        /// 11，横版创意组件-引导文案小图模板（图片在底部） <br/>
        /// 12，横版创意组件-文本内嵌模板 <br/>
        /// 13，横版创意组件-舒心护眼模板 <br/>
        /// 14，横版创意组件-首字母提示模板 <br/>
        /// 16，横版创意组件-品牌广告模板 <br/>
        /// 17，横版创意组件-白色内嵌文本模板 <br/>
        /// 18，横版创意组件-对号 <br/>
        /// 19，横版创意组件-对号+型号 <br/>
        /// 20，横版创意组件-android包名 <br/>
        /// 21，预览 
        /// 22，横版创意组件-文本模板1：20字轮播 <br/>
        /// 
        /// 23，横版创意组件-开屏开机专用模板：顶部大图，4:3 <br/>
        /// 
        /// 类型3 图片竖版模板_3:4；<br/>
        /// 1，竖版创意组件-查高清大图 <br/>
        /// 2，竖版创意组件-立即查看 <br/>
        /// 3，竖版创意组件-引导文案大图模板 <br/>
        /// 4，竖版创意组件-小图 <br/>
        /// 7，竖版创意组件-品牌背书大图模板 <br/>
        /// 15，竖版创意组件-产品列表广告 <br/>
        /// 16，竖版创意组件-文本模板1 
        /// 
        /// 类型6 品牌背书_3:4
        /// </summary>
        public int StyleType { get; set; }
        /// <summary>
        /// Free text with no shown format; code reading it should not assume any structure.
        /// </summary>
        public string TemplateContent { get; set; }
        /// <summary>
        /// 模板名称
        /// </summary>
        public string TemplateName { get; set; }
        /// <summary>
        /// 模板类型组合
        /// 
        /// 模板类型：<br/>
        /// 1，logo，1:1<br/>
        /// 2，图片横版模板，16:9<br/>
        /// 3，图片竖版模板，3:4 <br/>
        /// 6，品牌背书模板，3:4
        /// </summary>
        public string TypeAndSubtype { get; set; }
    }
}
