/*
 * Builds the string data for two advanced creative templates, a card sub-chain and an
 * information-flow banner. Each method lists JwCModel entries through Create, giving a content
 * type, the current value read from a static member of SEMSeniorCardSubChainEditor or
 * SEMSeniorNebulaBannerEditor, an attribute dictionary and an empty string. It then passes that
 * list, plus the same class's Pause, ShowMode and State and a null, to BuildChainData. The result
 * reflects whatever those static members hold at the moment of the call. Any exception is logged
 * and turned into a null return, so callers of either method must handle null.
 */
using System;
using System.Collections.Generic;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl.Models;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        #region -- 链接组数据 --
        /// <summary>
        /// 高级-卡片子链
        /// </summary>
        private static string CardSubChainData()
        {
            // The try covers building the whole list, including every static-member read, every
            // EncryptedStrings.Get lookup and the DefaultTargetUrlDic and DefaultShowUrlDic calls,
            // as well as BuildChainData. A failure in any one entry therefore drops the whole
            // result, not only that entry.
            try
            {
                // Entries are added in the order written. Title gets a five-key dictionary, while
                // the other text entries get three keys and differ only in the values looked up
                // for the second and third keys. The two sub-chains repeat the same pattern with
                // suffixes 1 and 2: subtitle, two tags, two path texts, a price and a path URL.
                // Both images share the same five-key dictionary. URL entries take their
                // dictionaries from the shared DefaultTargetUrlDic and DefaultShowUrlDic helpers
                // rather than building them inline, so changing those helpers affects every URL
                // entry in both templates.
                return BuildChainData(new List<JwCModel> {
                    Create(EContentType.Text, SEMSeniorCardSubChainEditor.Title,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(784)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(1054)},{ EncryptedStrings.Get(816), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(858), EncryptedStrings.Get(756)}},""),
                    Create(EContentType.Url, SEMSeniorCardSubChainEditor.Targeturl,DefaultTargetUrlDic(),""),
                    Create(EContentType.Url, SEMSeniorCardSubChainEditor.Showurl,DefaultShowUrlDic(),""),
                    Create(EContentType.Text, SEMSeniorCardSubChainEditor.Subtitleh1_1,new Dictionary<string,string>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(908)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(1682)}},""),
                    Create(EContentType.Text, SEMSeniorCardSubChainEditor.H1Tag1,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(908)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(914)}},""),
                    Create(EContentType.Text, SEMSeniorCardSubChainEditor.H1Tag2,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(908)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(914)}},""),
                    Create(EContentType.Text, SEMSeniorCardSubChainEditor.Subpathtext1_1,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(914)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(1132)}},""),
                    Create(EContentType.Text, SEMSeniorCardSubChainEditor.Subpathtext1_2,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(914)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(1132)}},""),
                    Create(EContentType.Text, SEMSeniorCardSubChainEditor.Subpriceh1_1,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(908)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(1054)}},""),
                    Create(EContentType.Url, SEMSeniorCardSubChainEditor.Subpathurl_1,DefaultTargetUrlDic(),""),
                    Create(EContentType.Text, SEMSeniorCardSubChainEditor.Subtitleh1_2,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(908)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(1682)}},""),
                    Create(EContentType.Text, SEMSeniorCardSubChainEditor.H2Tag1,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(908)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(914)}},""),
                    Create(EContentType.Text, SEMSeniorCardSubChainEditor.H2Tag2,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(908)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(914)}},""),
                    Create(EContentType.Text, SEMSeniorCardSubChainEditor.Subpathtext2_1,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(914)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(1132)}},""),
                    Create(EContentType.Text, SEMSeniorCardSubChainEditor.Subpathtext2_2,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(914)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(1132)}},""),
                    Create(EContentType.Text, SEMSeniorCardSubChainEditor.Subpriceh1_2,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(908)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(1054)}},""),
                    Create(EContentType.Url, SEMSeniorCardSubChainEditor.Subpathurl_2,DefaultTargetUrlDic(),""),
                    Create(EContentType.Img, SEMSeniorCardSubChainEditor.Pic1img,new Dictionary<String,String>{{ EncryptedStrings.Get(1228), EncryptedStrings.Get(1382)},{ EncryptedStrings.Get(1252), EncryptedStrings.Get(1382)},{ EncryptedStrings.Get(1278), EncryptedStrings.Get(1294)},{ EncryptedStrings.Get(1312), EncryptedStrings.Get(1334)},{ EncryptedStrings.Get(1344), EncryptedStrings.Get(984)}},""),
                    Create(EContentType.Img, SEMSeniorCardSubChainEditor.Pic2img,new Dictionary<String,String>{{ EncryptedStrings.Get(1228), EncryptedStrings.Get(1382)},{ EncryptedStrings.Get(1252), EncryptedStrings.Get(1382)},{ EncryptedStrings.Get(1278), EncryptedStrings.Get(1294)},{ EncryptedStrings.Get(1312), EncryptedStrings.Get(1334)},{ EncryptedStrings.Get(1344), EncryptedStrings.Get(984)}},""),
                },SEMSeniorCardSubChainEditor.Pause,SEMSeniorCardSubChainEditor.ShowMode,SEMSeniorCardSubChainEditor.State,null);
            }
            catch (Exception e)
            {
                // The exception is logged together with a message fetched by index 5714, which is
                // a different index from the one NebulaBannerData uses. Log entries from the two
                // templates therefore carry different messages.
                Log.Logger.Error(EncryptedStrings.Get(5714), e);
                // The exception is not rethrown. A caller sees null for a failure anywhere in
                // building the list or in BuildChainData and must check for null before using the
                // string.
                return null;
            }
        }
        /// <summary>
        /// 高级-信息流统一-Banner
        /// </summary>
        private static string NebulaBannerData()
        {
            // This has the same structure and error handling as CardSubChainData. Every read of
            // the editor's static members and every string lookup happens inside this try, so any
            // exception ends in the catch below.
            try
            {
                // Title and Desctext both carry five-key dictionaries and differ only in the value
                // looked up for the third key. They are followed by the target and show URLs.
                // Three sub-path pairs follow, each a text entry with identical attributes and
                // then its URL entry with DefaultTargetUrlDic. Adding a fourth pair means adding
                // both a text entry and a URL entry in the same position. The single Picimg entry
                // uses the same five keys as the card images, but its first two values are looked
                // up by different indices.
                return BuildChainData(new List<JwCModel> {
                    Create(EContentType.Text, SEMSeniorNebulaBannerEditor.Title,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(784)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(1054)},{ EncryptedStrings.Get(816), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(858), EncryptedStrings.Get(756)}},""),
                    Create(EContentType.Text, SEMSeniorNebulaBannerEditor.Desctext,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(784)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(1468)},{ EncryptedStrings.Get(816), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(858), EncryptedStrings.Get(756)}},""),
                    Create(EContentType.Url, SEMSeniorNebulaBannerEditor.Targeturl,DefaultTargetUrlDic(),""),
                    Create(EContentType.Url, SEMSeniorNebulaBannerEditor.Showurl,DefaultShowUrlDic(),""),
                    Create(EContentType.Text, SEMSeniorNebulaBannerEditor.Subpathh1_1,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(1476)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(914)}},""),
                    Create(EContentType.Url, SEMSeniorNebulaBannerEditor.Subpathurl_1,DefaultTargetUrlDic(),""),
                    Create(EContentType.Text, SEMSeniorNebulaBannerEditor.Subpathh1_2,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(1476)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(914)}},""),
                    Create(EContentType.Url, SEMSeniorNebulaBannerEditor.Subpathurl_2,DefaultTargetUrlDic(),""),
                    Create(EContentType.Text, SEMSeniorNebulaBannerEditor.Subpathh1_3,new Dictionary<String,String>{{ EncryptedStrings.Get(728), EncryptedStrings.Get(756)},{ EncryptedStrings.Get(768), EncryptedStrings.Get(1476)},{ EncryptedStrings.Get(792), EncryptedStrings.Get(914)}},""),
                    Create(EContentType.Url, SEMSeniorNebulaBannerEditor.Subpathurl_3,DefaultTargetUrlDic(),""),
                    Create(EContentType.Img, SEMSeniorNebulaBannerEditor.Picimg,new Dictionary<String,String>{{ EncryptedStrings.Get(1228), EncryptedStrings.Get(2620)},{ EncryptedStrings.Get(1252), EncryptedStrings.Get(1334)},{ EncryptedStrings.Get(1278), EncryptedStrings.Get(1294)},{ EncryptedStrings.Get(1312), EncryptedStrings.Get(1334)},{ EncryptedStrings.Get(1344), EncryptedStrings.Get(984)}},""),
                },SEMSeniorNebulaBannerEditor.Pause,SEMSeniorNebulaBannerEditor.ShowMode,SEMSeniorNebulaBannerEditor.State,null);
            }
            catch (Exception e)
            {
                // The exception is logged under message index 5780, which separates these failures
                // from the card sub-chain failures logged above.
                Log.Logger.Error(EncryptedStrings.Get(5780), e);
                // As with CardSubChainData, the result is null rather than an exception, so
                // callers must handle a missing banner string.
                return null;
            }
        }
        #endregion
    }
}
