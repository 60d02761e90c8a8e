/*
 * Holds one static list of key/value items for word-package choices. Each item's Key and Value are
 * the same "number-label" string, so a consumer binding either member shows the same text.
 */
using System.Collections.Generic;

using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Controls.Common
{
    public class CommonDataSource
    {
        /// <summary>
        /// The constructor is empty and instances carry no state; callers reach the data through
        /// the static field without creating an object.
        /// </summary>
        public CommonDataSource()
        {

        }

        /// <summary>
        /// A single list instance is created when the class is first used and shared by every user.
        /// Both the field and the List are mutable, so a change made by one caller is seen by all.
        /// </summary>
        public static List<KeyValueItem> WordPackageSource = new List<KeyValueItem>()
        {
            new KeyValueItem(){Key="4-网络神曲" ,Value="4-网络神曲" },
            new KeyValueItem(){Key="72-二次元" , Value="72-二次元" },
            new KeyValueItem(){Key="73-美食DIY" , Value="73-美食DIY" },
            new KeyValueItem(){Key="74-美妆穿搭" , Value="74-美妆穿搭" },
            new KeyValueItem(){Key="918-小说故事" , Value="918-小说故事" },
            new KeyValueItem(){Key="919-影视资源" , Value="919-影视资源" },
            new KeyValueItem(){Key="921-游戏" , Value="921-游戏" },
            new KeyValueItem(){Key="922-音乐" , Value="922-音乐" },
            new KeyValueItem(){Key="923-动漫图片" , Value="923-动漫图片" },
            new KeyValueItem(){Key="924-话题" , Value="924-话题" },
            new KeyValueItem(){Key="925-热榜神评" , Value="925-热榜神评" },
            new KeyValueItem(){Key="926-头像" , Value="926-头像" },
            new KeyValueItem(){Key="927-壁纸" , Value="927-壁纸" },
            new KeyValueItem(){Key="928-自媒体标题封面" , Value="928-自媒体标题封面" },
            new KeyValueItem(){Key="929-舞蹈搞笑视频" , Value="929-舞蹈搞笑视频" },
            new KeyValueItem(){Key="930-情感语录" , Value="930-情感语录" },
            new KeyValueItem(){Key="931-签名" , Value="931-签名" },
            new KeyValueItem(){Key="932-表情包图片" , Value="932-表情包图片" },
            new KeyValueItem(){Key="933-情侣闺蜜头像" , Value="933-情侣闺蜜头像" },
            new KeyValueItem(){Key="934-游戏ID" , Value="934-游戏ID" }
        };

    }
}
