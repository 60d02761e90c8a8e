/*
 * Builds serialized content descriptions for two editors by putting together a list of JwCModel
 * entries and passing it to BuildDataContent, whose string is returned. Each entry joins a content
 * kind (text, URL, image or combo box) with a field constant from the editor's class and a
 * dictionary of attribute strings, most of them read from StringTable.Source by numeric index.
 * Both methods are private and static and keep no state between calls. They rebuild their literal
 * dictionaries and serialize the combo-box lists again on every call. Any exception raised while
 * building is logged and turned into a null result, so a caller receives either a string or null.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
  {
    /// <summary>
    /// Produces the description for the SEMSeniorCardSubChainEditor fields: 21 entries in a fixed
    /// order. The order is the title, the target and show URLs, two mirrored sub-blocks, two
    /// images, and then the Pause and ShowMode combo boxes. The first sub-block (Subtitleh1_1
    /// through Subpathurl_1) and the second (Subtitleh1_2 through Subpathurl_2) use identical
    /// attribute dictionaries entry by entry. A change made to only one block therefore makes the
    /// two sub-chains differ. The List keeps insertion order, so moving a CreateContentModel call
    /// changes the position at which BuildDataContent receives that entry.
    /// </summary>
    private static string GetSEMSeniorCardSubChainEditorDataContent()
    {
      // The try covers the whole construction: every StringTable lookup, both MyJson
      // serializations and BuildDataContent itself. A failure in any of them lands in the single
      // catch below instead of reaching the caller.
      try
      {
        // The dictionaries use collection initializers, which call Add. If two keys in one
        // dictionary resolved to the same string, or a key resolved to null, Add would throw and
        // the method would return null through the catch. All text entries share keys 728, 768 and
        // 792. Only Title adds keys 816 and 858, so it has five attributes while every other text
        // field here has three. Showurl alone takes DefaultShowUrlDic, and the three other URL
        // entries take DefaultTargetUrlDic. Pic1img and Pic2img carry identical five-key
        // dictionaries. The four trailing BuildDataContent arguments are passed as null.
        return BuildDataContent(
          new List<JwCModel>()
          {
            CreateContentModel(
              EContentType.Text,
              SEMSeniorCardSubChainEditor.Title,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(784)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(1054)
                },
                {
                  StringTable.Source.Get(816),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(858),
                  StringTable.Source.Get(756)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Url,
              SEMSeniorCardSubChainEditor.Targeturl,
              DefaultTargetUrlDic(),
              ""),
            CreateContentModel(
              EContentType.Url,
              SEMSeniorCardSubChainEditor.Showurl,
              DefaultShowUrlDic(),
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorCardSubChainEditor.Subtitleh1_1,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(908)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(1682)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorCardSubChainEditor.H1Tag1,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(908)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(914)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorCardSubChainEditor.H1Tag2,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(908)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(914)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorCardSubChainEditor.Subpathtext1_1,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(914)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(1132)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorCardSubChainEditor.Subpathtext1_2,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(914)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(1132)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorCardSubChainEditor.Subpriceh1_1,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(908)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(1054)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Url,
              SEMSeniorCardSubChainEditor.Subpathurl_1,
              DefaultTargetUrlDic(),
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorCardSubChainEditor.Subtitleh1_2,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(908)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(1682)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorCardSubChainEditor.H2Tag1,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(908)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(914)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorCardSubChainEditor.H2Tag2,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(908)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(914)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorCardSubChainEditor.Subpathtext2_1,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(914)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(1132)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorCardSubChainEditor.Subpathtext2_2,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(914)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(1132)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorCardSubChainEditor.Subpriceh1_2,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(908)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(1054)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Url,
              SEMSeniorCardSubChainEditor.Subpathurl_2,
              DefaultTargetUrlDic(),
              ""),
            CreateContentModel(
              EContentType.Image,
              SEMSeniorCardSubChainEditor.Pic1img,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(1228),
                  StringTable.Source.Get(1382)
                },
                {
                  StringTable.Source.Get(1252),
                  StringTable.Source.Get(1382)
                },
                {
                  StringTable.Source.Get(1278),
                  StringTable.Source.Get(1294)
                },
                {
                  StringTable.Source.Get(1312),
                  StringTable.Source.Get(1334)
                },
                {
                  StringTable.Source.Get(1344),
                  StringTable.Source.Get(984)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Image,
              SEMSeniorCardSubChainEditor.Pic2img,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(1228),
                  StringTable.Source.Get(1382)
                },
                {
                  StringTable.Source.Get(1252),
                  StringTable.Source.Get(1382)
                },
                {
                  StringTable.Source.Get(1278),
                  StringTable.Source.Get(1294)
                },
                {
                  StringTable.Source.Get(1312),
                  StringTable.Source.Get(1334)
                },
                {
                  StringTable.Source.Get(1344),
                  StringTable.Source.Get(984)
                }
              },
              ""),
            CreateContentModel(
              EContentType.ComboBox,
              SEMSeniorCardSubChainEditor.Pause,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(928),
                  MyJson.SerializeObject(
                    CommonDataSource.GetPauseDataSource(),
                    "")
                },
                {
                  StringTable.Source.Get(954),
                  StringTable.Source.Get(984)
                }
              },
              ""),
            CreateContentModel(
              EContentType.ComboBox,
              SEMSeniorCardSubChainEditor.ShowMode,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(928),
                  MyJson.SerializeObject(
                    CommonDataSource.GetShowModelDataSource(),
                    "")
                },
                {
                  StringTable.Source.Get(954),
                  StringTable.Source.Get(984)
                }
              },
              "")
          },
          null,
          null,
          null,
          null);
      }
      catch (Exception ex)
      {
        // The message index here (2556) differs from the nebula builder's (2630), so the log entry
        // tells which builder failed. The caught exception is passed to Error as its second
        // argument alongside that message.
        AppLogging.Logger.Log.Error(
          StringTable.Source.Get(2556), ex);
        // Null is the only failure signal, and no exception reaches the caller. For example, an
        // Add that throws on a repeated key in any of the 21 dictionaries ends here as a null
        // return, so callers must check the result before using it.
        return null;
      }
    }
    /// <summary>
    /// Produces the description for the SEMSeniorNebulaBannerEditor fields: 13 entries in a fixed
    /// order. The order is Title, Desctext, the target and show URLs, three sub-path text and URL
    /// pairs in sequence, one image, and the Pause and ShowMode combo boxes. Desctext has the same
    /// five keys as Title, and the two differ only in the value under key 792 (1468 for Desctext,
    /// 1054 for Title). The three sub-path text entries are identical, each with 1476 under key 768
    /// and 914 under key 792. Unlike the card builder, this one has no tag or price entries.
    /// </summary>
    private static string GetSEMSeniorNebulaBannerEditorDataContent()
    {
      // Same scope as the card builder's try: lookups, serialization and BuildDataContent all run
      // inside it, so any of them failing yields the logged null below.
      try
      {
        // Picimg uses the same five image keys as the card editor's Pic1img and Pic2img, but its
        // values differ. Under key 1228 it has 2620 and under key 1252 it has 1334, where the card
        // images have 1382 under both keys. Image attributes therefore cannot be copied between
        // the two editors unchanged. The Pause and ShowMode entries have the same form as in the
        // card builder. Key 928 holds a JSON string from MyJson.SerializeObject over a
        // CommonDataSource list, and key 954 holds string 984. Because that serialization sits
        // inside the list initializer, it runs again on every call.
        return BuildDataContent(
          new List<JwCModel>()
          {
            CreateContentModel(
              EContentType.Text,
              SEMSeniorNebulaBannerEditor.Title,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(784)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(1054)
                },
                {
                  StringTable.Source.Get(816),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(858),
                  StringTable.Source.Get(756)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorNebulaBannerEditor.Desctext,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(784)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(1468)
                },
                {
                  StringTable.Source.Get(816),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(858),
                  StringTable.Source.Get(756)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Url,
              SEMSeniorNebulaBannerEditor.Targeturl,
              DefaultTargetUrlDic(),
              ""),
            CreateContentModel(
              EContentType.Url,
              SEMSeniorNebulaBannerEditor.Showurl,
              DefaultShowUrlDic(),
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorNebulaBannerEditor.Subpathh1_1,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(1476)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(914)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Url,
              SEMSeniorNebulaBannerEditor.Subpathurl_1,
              DefaultTargetUrlDic(),
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorNebulaBannerEditor.Subpathh1_2,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(1476)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(914)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Url,
              SEMSeniorNebulaBannerEditor.Subpathurl_2,
              DefaultTargetUrlDic(),
              ""),
            CreateContentModel(
              EContentType.Text,
              SEMSeniorNebulaBannerEditor.Subpathh1_3,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(728),
                  StringTable.Source.Get(756)
                },
                {
                  StringTable.Source.Get(768),
                  StringTable.Source.Get(1476)
                },
                {
                  StringTable.Source.Get(792),
                  StringTable.Source.Get(914)
                }
              },
              ""),
            CreateContentModel(
              EContentType.Url,
              SEMSeniorNebulaBannerEditor.Subpathurl_3,
              DefaultTargetUrlDic(),
              ""),
            CreateContentModel(
              EContentType.Image,
              SEMSeniorNebulaBannerEditor.Picimg,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(1228),
                  StringTable.Source.Get(2620)
                },
                {
                  StringTable.Source.Get(1252),
                  StringTable.Source.Get(1334)
                },
                {
                  StringTable.Source.Get(1278),
                  StringTable.Source.Get(1294)
                },
                {
                  StringTable.Source.Get(1312),
                  StringTable.Source.Get(1334)
                },
                {
                  StringTable.Source.Get(1344),
                  StringTable.Source.Get(984)
                }
              },
              ""),
            CreateContentModel(
              EContentType.ComboBox,
              SEMSeniorNebulaBannerEditor.Pause,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(928),
                  MyJson.SerializeObject(
                    CommonDataSource.GetPauseDataSource(),
                    "")
                },
                {
                  StringTable.Source.Get(954),
                  StringTable.Source.Get(984)
                }
              },
              ""),
            CreateContentModel(
              EContentType.ComboBox,
              SEMSeniorNebulaBannerEditor.ShowMode,
              new Dictionary<string, string>()
              {
                {
                  StringTable.Source.Get(928),
                  MyJson.SerializeObject(
                    CommonDataSource.GetShowModelDataSource(),
                    "")
                },
                {
                  StringTable.Source.Get(954),
                  StringTable.Source.Get(984)
                }
              },
              "")
          },
          null,
          null,
          null,
          null);
      }
      catch (Exception ex)
      {
        // Logs with message index 2630, distinct from the card builder's 2556, so the log
        // identifies the nebula banner builder as the one that failed. The exception object is
        // passed along with the message.
        AppLogging.Logger.Log.Error(
          StringTable.Source.Get(2630), ex);
        // Returns null in place of a description, the same failure contract as the card builder. A
        // caller that hands this result on without a null check will pass on a missing description
        // instead of a string.
        return null;
      }
    }
  }
}
