/*
 * Declares plain data holders, nested inside AdcreativesService, for the parts of a dynamic
 * creative's elements: texts, images, labelled images, video pairs, banners, cards, brand data,
 * stories and buttons. Every property is a get/set pair over a private field with no validation,
 * conversion or defaulting, so whatever is assigned, null included, is read back unchanged.
 * Property names are lowercase with underscores, and under Newtonsoft.Json's default contract a
 * property's name becomes its JSON key, so renaming a property changes the key written or matched.
 * dynamicCreativeElements points at labelledImg, longVideoStruct, bannerContent and card_Content,
 * and labelledImg in turn holds an array of label1. The other classes are not referenced from
 * anything in this file.
 */
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    public partial class AdcreativesService : serviceBaisc
    {
        public partial class dynamicCreativeElements
        {
            // The fields the properties below keep their values in.
            private string rightCanvas;
            /// <summary>
            /// sun_text through haze_text each store one independent string; setting one never
            /// touches the others, none falls back to another when null, and an unset one reads as
            /// null.
            /// </summary>
            private string sunText;
            private string cloudText;
            private string overcastText;
            private string rainText;
            private string snowText;
            private string fogText;
            private string sandText;
            private string hazeText;
            private labelledImg labelledImgValue;
            private string shareImg;
            private longVideoStruct longVideoStructValue;
            private bannerContent bannerContentValue;
            private card_Content cardContent;

            /// <summary>
            /// Stored as a plain string; the class does not check its format, so any parsing or
            /// validation of the content must happen where the object is built or read.
            /// </summary>
            public string right_canvas
            {
                get
                {
                    return rightCanvas;
                }

                set
                {
                    rightCanvas = value;
                }
            }
            public string sun_text
            {
                get
                {
                    return sunText;
                }

                set
                {
                    sunText = value;
                }
            }

            public string cloud_text
            {
                get
                {
                    return cloudText;
                }

                set
                {
                    cloudText = value;
                }
            }
            public string overcast_text
            {
                get
                {
                    return overcastText;
                }

                set
                {
                    overcastText = value;
                }
            }
            public string rain_text
            {
                get
                {
                    return rainText;
                }

                set
                {
                    rainText = value;
                }
            }
            public string snow_text
            {
                get
                {
                    return snowText;
                }

                set
                {
                    snowText = value;
                }
            }
            public string fog_text
            {
                get
                {
                    return fogText;
                }

                set
                {
                    fogText = value;
                }
            }
            public string sand_text
            {
                get
                {
                    return sandText;
                }

                set
                {
                    sandText = value;
                }
            }
            public string haze_text
            {
                get
                {
                    return hazeText;
                }

                set
                {
                    hazeText = value;
                }
            }
            /// <summary>
            /// Holds a reference to a labelledImg; the getter returns the same instance that was
            /// assigned, so changes made to that object after assignment show through this property
            /// too.
            /// </summary>
            public labelledImg labelled_img
            {
                get
                {
                    return labelledImgValue;
                }

                set
                {
                    labelledImgValue = value;
                }
            }
            public string share_img
            {
                get
                {
                    return shareImg;
                }

                set
                {
                    shareImg = value;
                }
            }
            /// <summary>
            /// This property is itself a reference, so leaving it null differs from assigning a
            /// longVideoStruct whose two ids are both null; under Newtonsoft.Json defaults the
            /// first writes null for the whole key, the second writes an object.
            /// </summary>
            public longVideoStruct long_video_struct
            {
                get
                {
                    return longVideoStructValue;
                }

                set
                {
                    longVideoStructValue = value;
                }
            }
            /// <summary>
            /// Same reference behaviour as long_video_struct: a null here means no banner object at
            /// all, not a banner with empty fields.
            /// </summary>
            public bannerContent banner_content
            {
                get
                {
                    return bannerContentValue;
                }

                set
                {
                    bannerContentValue = value;
                }
            }
            /// <summary>
            /// The property card_content and its type card_Content differ only in case; C# is
            /// case-sensitive, so both names coexist without clashing.
            /// </summary>
            public card_Content card_content
            {
                get
                {
                    return cardContent;
                }

                set
                {
                    cardContent = value;
                }
            }
        }
        /// <summary>
        /// Three strings for a card: image, description and url. The class requires none of them,
        /// and url is kept as text without being parsed or checked as a Uri.
        /// </summary>
        public class card_Content
        {
            private string imageValue;
            private string descriptionValue;
            private string urlValue;

            public string image
            {
                get
                {
                    return imageValue;
                }

                set
                {
                    imageValue = value;
                }
            }
            public string description
            {
                get
                {
                    return descriptionValue;
                }

                set
                {
                    descriptionValue = value;
                }
            }
            public string url
            {
                get
                {
                    return urlValue;
                }

                set
                {
                    urlValue = value;
                }
            }
        }
        /// <summary>
        /// Same shape as card_Content except that title replaces description; neither class derives
        /// from the other, so one cannot be passed where the other is expected.
        /// </summary>
        public class  bannerContent
        {
            private string imageValue;
            private string titleValue;
            private string urlValue;

            public string image
            {
                get
                {
                    return imageValue;

                }
                set
                {
                    imageValue = value;
                }
            }
            public string title
            {
                get
                {
                    return titleValue;

                }
                set
                {
                    titleValue = value;
                }
            }
            public string url
            {
                get
                {
                    return urlValue;

                }
                set
                {
                    urlValue = value;
                }
            }
        }
        /// <summary>
        /// Two nullable 64-bit values, where null means unset and is distinct from 0; under
        /// Newtonsoft.Json defaults an unset one is written as null, not 0.
        /// </summary>
        public class longVideoStruct
        {
            private long? longVideo1Value;
            private long? longVideo2Value;
            /// <summary>
            /// Example: new longVideoStruct { long_video1 = 5 } leaves long_video2 as null, not 0,
            /// because long? starts out null.
            /// </summary>
            public long? long_video1
            {
                get
                {
                    return longVideo1Value;


                }
                set
                {
                    longVideo1Value = value;
                }
            }
            public long? long_video2
            {
                get
                {
                    return longVideo2Value;


                }
                set
                {
                    longVideo2Value = value;
                }
            }
        }
        /// <summary>
        /// Pairs one image string with an array of label1 entries, each carrying its own position,
        /// direction, text and landing page.
        /// </summary>
        public class labelledImg
        {
            private string imageValue;
            private label1[] labelValue;
            public string image
            {
                get
                {
                    return imageValue;


                }
                set
                {
                    imageValue = value;
                }
            }
            /// <summary>
            /// The element type is label1, not the sibling label class that holds only content. The
            /// array may be null or empty, and the class puts no bound on its length.
            /// </summary>
            public label1[] label
            {
                get
                {
                    return labelValue;


                }
                set
                {
                    labelValue = value;
                }
            }
        }
        /// <summary>
        /// Coordinates are non-nullable long, so a new label1 starts at (0, 0) and an unset
        /// coordinate cannot be told apart from an explicit 0, unlike the long? ids in
        /// longVideoStruct.
        /// </summary>
        public class label1
        {
            private long coordinateXValue;
            private long coordinateYValue;
            private string directionValue;
            private string contentValue;
            private string landingPageUrlValue;
            /// <summary>
            /// Example: a label1 created with only content set still serializes, under
            /// Newtonsoft.Json defaults, with coordinate_x 0 and coordinate_y 0, since long
            /// defaults to 0 and 0 is not null.
            /// </summary>
            public long coordinate_x
            {
                get
                {
                    return coordinateXValue;


                }
                set
                {
                    coordinateXValue = value;
                }
            }
            public long coordinate_y
            {
                get
                {
                    return coordinateYValue;


                }
                set
                {
                    coordinateYValue = value;
                }
            }
            /// <summary>
            /// Kept as free text; no enum or check restricts it, so any string, including an empty
            /// one, is accepted.
            /// </summary>
            public string direction
            {
                get
                {
                    return directionValue;


                }
                set
                {
                    directionValue = value;
                }
            }
            public string content
            {
                get
                {
                    return contentValue;


                }
                set
                {
                    contentValue = value;
                }
            }
            public string landing_page_url
            {
                get
                {
                    return landingPageUrlValue;


                }
                set
                {
                    landingPageUrlValue = value;
                }
            }
        }
        /// <summary>
        /// Mirrors longVideoStruct with short_video1 and short_video2 as nullable ids. The two
        /// types share no base, so code that handles both must treat them separately.
        /// </summary>
        public class shortVideoStruct
        {
            private long? shortVideo1Value;
            private long? shortVideo2Value;
            public long? short_video1
            {
                get
                {
                    return shortVideo1Value;


                }
                set
                {
                    shortVideo1Value = value;
                }
            }
            public long? short_video2
            {
                get
                {
                    return shortVideo2Value;


                }
                set
                {
                    shortVideo2Value = value;
                }
            }
        }
        /// <summary>
        /// Here myapp_page_id is a string; the myappPageId class below is a separate type holding
        /// only an image, and this property does not use it.
        /// </summary>
        public class myappLandingPageInfo
        {
            private string myappPageIdValue;
            private string urlValue;
            public string myapp_page_id
            {
                get
                {
                    return myappPageIdValue;


                }
                set
                {
                    myappPageIdValue = value;
                }
            }
            public string url
            {
                get
                {
                    return urlValue;


                }
                set
                {
                    urlValue = value;
                }
            }
        }
        /// <summary>
        /// Three independent strings for a brand's image, name and description; none depends on
        /// another, and any of them may be left null.
        /// </summary>
        public class brand
        {
            private string brandImgValue;
            private string brandNameValue;
            private string brandDescriptionValue;

            public string brand_img
            {
                get
                {
                    return brandImgValue;


                }
                set
                {
                    brandImgValue = value;
                }
            }
            public string brand_name
            {
                get
                {
                    return brandNameValue;


                }
                set
                {
                    brandNameValue = value;
                }
            }
            public string brand_description
            {
                get
                {
                    return brandDescriptionValue;


                }
                set
                {
                    brandDescriptionValue = value;
                }
            }
        }
        /// <summary>
        /// The backing fields drop the video_popup_button_ prefix that the public properties carry.
        /// Only the property names are what a serializer sees, so the fields can be renamed freely
        /// but the properties cannot without changing the keys.
        /// </summary>
        public class videoPopupButton
        {
            private string buttonTextValue;
            private string buttonUrlValue;

            public string video_popup_button_text
            {
                get
                {
                    return buttonTextValue;


                }
                set
                {
                    buttonTextValue = value;
                }
            }
            public string video_popup_button_url
            {
                get
                {
                    return buttonUrlValue;


                }
                set
                {
                    buttonUrlValue = value;
                }
            }
        }
        /// <summary>
        /// Holds a single image string; although its name shares words with
        /// myappLandingPageInfo.myapp_page_id, nothing in the code links the two.
        /// </summary>
        public class myappPageId
        {
            private string imageValue;
            public string image
            {
                get
                {
                    return imageValue;


                }
                set
                {
                    imageValue = value;
                }
            }
        }
        /// <summary>
        /// Only content. labelledImg.label uses the richer label1 type instead, so this class is
        /// not the element type of that array.
        /// </summary>
        public class label
        {
            private string contentValue;
            public string content
            {
                get
                {
                    return contentValue;


                }
                set
                {
                    contentValue = value;
                }
            }
        }
        /// <summary>
        /// Five independent strings. image and image2 are separate fixed slots rather than a list,
        /// so holding a third image would need a new property.
        /// </summary>
        public class elementStory
        {
            private string imageValue;
            private string image2Value;
            private string descriptionValue;
            private string urlValue;
            private string titleValue;
            public string image
            {
                get
                {
                    return imageValue;
                }
                set
                {
                    imageValue = value;
                }
            }
            /// <summary>
            /// Nothing ties image2 to image: it may be set while image stays null, and the class
            /// keeps no order or pairing between them.
            /// </summary>
            public string image2
            {
                get
                {
                    return image2Value;


                }
                set
                {
                    image2Value = value;
                }
            }
            public string description
            {
                get
                {
                    return descriptionValue;


                }
                set
                {
                    descriptionValue = value;
                }
            }
            public string url
            {
                get
                {
                    return urlValue;


                }
                set
                {
                    urlValue = value;
                }
            }
            public string title
            {
                get
                {
                    return titleValue;


                }
                set
                {
                    titleValue = value;
                }
            }
        }
        public partial class corporate
        {
            private string corporateNameValue;
            private string corporateExtraValue;

            /// <summary>
            /// The getter returns exactly the stored name with no trimming or default, so an unset
            /// name reads back as null.
            /// </summary>
            public string corporate_name
            {
                get
                {
                    return corporateNameValue;


                }
                set
                {
                    corporateNameValue = value;
                }
            }
        }
    }
}
