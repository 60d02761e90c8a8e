/*
 * Plain data holder pairing an integer code with two strings.
 */
using Prilarix.SDKV3.Feed.Baidu.Enum;
using System;

namespace QuaveNor.Feed.Baidu
{
    public class BaiduFeedEnumModel
    {
        public Int32 code;
        public String name;
        public String desc;
    }
}
