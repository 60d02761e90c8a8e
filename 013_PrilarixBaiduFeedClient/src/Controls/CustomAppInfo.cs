/*
 * Plain data holders: one pairs a type string with key-value ID items and integer behavior codes,
 * the other describes an app entry whose isCheck flag starts false.
 */
using System;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class TargetAppData
    {
        public string Type { get; set; }
        public Prilarix.Common.KeyValueItem[] IDList { get; set; }

        public int[] Behavior { get; set; }
    }

    public class CustomAppInfo
    {
        public string id { get; set; }

        public string name { get; set; }

        public string osType { get; set; }

        public bool isCheck { get; set; } = false;
    }
}
