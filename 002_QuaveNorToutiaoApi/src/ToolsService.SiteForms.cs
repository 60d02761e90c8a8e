/*
 * Nested data shapes for site page components: rich text, forms with their fields, buttons whose
 * events pair a trigger with a behavior, and a download event holding iOS links. These types only
 * hold values and none of them validates, so the limits noted in the existing comments must be
 * kept by whoever fills them. The layout members x, y, width, height and float recur on
 * RichTextAssembly, FormAssembly and ButtonAssembly, and the nullable floats let an unset value
 * stay distinct from 0. A FormAssembly holds a FormData, which lists its Element entries, and a
 * ButtonAssembly lists Event objects, each carrying a Trigger.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Api
{
    public partial class ToolsService: serviceBaisc
    {
        public partial class RichTextAssembly
        {
            /// <summary>
            /// 配合位置使用，大于等于 0.
            /// </summary>
            private float? xValue;
            /// <summary>
            /// Backed by xValue. The setter stores any value, negatives included, so the range of 0
            /// or more noted on the field is left to the caller.
            /// </summary>
            public float? x
            {
                get { return xValue; }
                set { xValue = value; }
            }
            private float? yValue;
            public float? y
            {
                get { return yValue; }
                set { yValue = value; }
            } 
            private float? widthValue;
            public float? width
            {
                get { return widthValue; }
                set { widthValue = value; }
            }
            private float? heightValue;
            public float? height
            {
                get { return heightValue; }
                set { heightValue = value; }
            }

            /// <summary>
            /// 配合位置使用，corner、middle、left、right、center
            /// </summary>
            private string floatValue;
            /// <summary>
            /// The @ prefix lets the C# keyword serve as the member name, which is float without
            /// the prefix. The allowed words listed on floatValue are not checked by the setter.
            /// </summary>
            public string @float
            {
                get { return floatValue; }
                set { floatValue = value; }
            }
        }
        public class FormAssembly
        {
            public string name
            {
                get; set;
            }
            public FormData form_data
            {
                get; set;
            }

            public int linkable
            {
                get; set;
            }
            /// <summary>
            /// success_link and failure_link are separate Link instances, and either stays null
            /// unless assigned.
            /// </summary>
            public Link success_link
            {
                get; set;
            }
            public Link failure_link
            {
                get; set;
            }
            public string success_tip
            {
                get;set;
            }

            /// <summary>
            /// 配合位置使用，大于等于 0.
            /// </summary>
            public float? x
            {
                get; set;
            }
            public float? y
            {
                get; set;
            }
            public float? width
            {
                get; set;
            }
            public float? height
            {
                get; set;
            }

            /// <summary>
            /// 配合位置使用，corner、middle、left、right、center
            /// </summary>
            public string @float
            {
                get; set;
            }
          
        }

        public class FormData
        {
            public long instance_id
            {
                get; set;
            }

            public string submit_text
            {
                get; set;
            }

            public string name
            {
                get; set;
            }


            /// <summary>
            /// Null until a list is assigned, so callers must create the list before adding Element
            /// entries.
            /// </summary>
            public List<Element> elements
            {
                get; set;
            }

        }

        public class Element
        {
            public string label
            {
                get; set;
            }
            /// <summary>
            /// allow_empty and is_unique are ints rather than bools, so any integer, not only 0 or
            /// 1, is stored as given.
            /// </summary>
            public int allow_empty
            {
                get; set;
            }
            public string type
            {
                get; set;
            }
            public int is_unique
            {
                get; set;
            }

        }
        public class ButtonAssembly
        {
            public string name
            {
                get; set;
            }
            /// <summary>
            /// 此处可以传入数据图片ID icon:ic122132324
            /// </summary>
            public string icon
            {
                get; set;
            }
            public string text
            {
                get; set;
            }
            /// <summary>
            /// 十六位色值带#
            /// </summary>
            public string color
            {
                get; set;
            }
            public float? font_size
            {
                get; set;
            }
            /// <summary>
            /// flat-single flat-multi   其他为空 填图片尺寸大小不一致的时候会压缩成和预设图片一样的尺寸  单张图片剪裁压缩
            /// </summary>
            public string bg_type
            {
                get; set;
            }
            /// <summary>
            /// 背景颜色
            /// </summary>
            public string bg_color
            {
                get; set;
            }
            /// <summary>
            /// 上传图片的路径
            /// </summary>
            public string bg_image
            {
                get; set;
            }
            /// <summary>
            /// 十六位色值带#  边框颜色
            /// </summary>
            public string border_color
            {
                get; set;
            }
            public float? border_width
            {
                get; set;
            }
            public float? border_radius
            {
                get; set;
            }
            /// <summary>
            /// Null until a list is assigned. Each Event added here pairs its own Trigger with a
            /// behavior.
            /// </summary>
            public List<Event> events
            {
                get; set;
            }
            /// <summary>
            /// 配合位置使用，大于等于 0.
            /// </summary>
            public float? x
            {
                get; set;
            }
            public float? y
            {
                get; set;
            }
            public float? width
            {
                get; set;
            }
            public float? height
            {
                get; set;
            }

            /// <summary>
            /// 配合位置使用，corner、middle、left、right、center
            /// </summary>
            public string @float
            {
                get; set;
            }
            
        }

        public class Event
        {
            public Trigger trigger
            {
                get; set;
            }
            /// <summary>
            /// Typed as object, so a behavior of any shape can be stored. Its members are known
            /// only from its runtime type, and nothing here checks it against the trigger.
            /// </summary>
            public object behavior
            {
                get; set;
            }
        }

        /// <summary>
        /// Trigger is a struct, so reading Event.trigger yields a copy. Setting trigger.type
        /// directly through that property does not compile, so build a Trigger and assign the whole
        /// value.
        /// </summary>
        public struct Trigger
        {
            public string type
            {
                get; set;
            }
            /// <summary>
            /// Held as a string, not a number, so the text is passed on unparsed and is not checked
            /// to be numeric.
            /// </summary>
            public string touch_seconds
            {
                get; set;
            }
        }

        public partial class DownloadEvent
        {
            private List<AndroidLink> androidLinkList;

            public string name
            {
                get;set;
            }
            /// <summary>
            /// Null until a list is assigned, and it holds only IosLink entries.
            /// </summary>
            public List<IosLink> ios_link
            {
                get; set;
            }
        }
    }
}
