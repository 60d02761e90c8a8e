/*
 * Builds one configuration string for the columns of SEMSeniorAndroidDetailEditor and hands it
 * back to other ControlHelper code. Each editable column becomes a JwCModel through CreateModel,
 * which gets a content type, the column and a settings dictionary whose keys and values all come
 * from StringTable. BuildConfig then combines that list with the Pause, ShowMode and State
 * columns. Any exception during the build is logged, and the method returns null instead of a
 * string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl.Models;

namespace Prilarix.HuiChuan.Client;

#nullable disable
public partial class ControlHelper
{
  /// <summary>
  /// NoInlining stops the JIT from folding this method into its callers, so it keeps its own stack
  /// frame, including in the frame logged with the exception below. The method is static and reads
  /// no fields, so each call rebuilds every model and dictionary from scratch.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  private static string BuildSeniorAndroidDetailConfig()
  {
    // The try covers the StringTable lookups, every dictionary initializer, CreateModel and
    // BuildConfig. A failure in any one of them loses the whole configuration rather than only one
    // column's model.
    try
    {
      // The list holds the models in this order: Title, the two Url columns, the descriptive Text
      // columns, Pic1img through Pic6img, and finally Appid. Title and the three plain Text
      // columns share the same first two key/value pairs and differ in the third pair, and Title
      // adds two more pairs. Apptag1 and Apptag2 use identical pairs, and so do all six image
      // columns. Both Url columns take their dictionaries from the shared default builders. Appid
      // is passed null instead of a dictionary. Each collection initializer calls Dictionary.Add,
      // so if two keys in one dictionary resolved to the same text, Add would throw and the catch
      // would return null.
      return ControlHelper.BuildConfig(new List<JwCModel>()
      {
        ControlHelper.CreateModel(EContentType.Text, SEMSeniorAndroidDetailEditor.Title, new Dictionary<string, string>()
        {
          {
            StringTable.Get(728),
            StringTable.Get(756)
          },
          {
            StringTable.Get(768),
            StringTable.Get(784)
          },
          {
            StringTable.Get(792),
            StringTable.Get(1054)
          },
          {
            StringTable.Get(816),
            StringTable.Get(756)
          },
          {
            StringTable.Get(858),
            StringTable.Get(756)
          }
        }, string.Empty),
        ControlHelper.CreateModel(EContentType.Url, SEMSeniorAndroidDetailEditor.Targeturl, ControlHelper.DefaultTargetUrlDic(), string.Empty),
        ControlHelper.CreateModel(EContentType.Url, SEMSeniorAndroidDetailEditor.Showurl, ControlHelper.DefaultShowUrlDic(), string.Empty),
        ControlHelper.CreateModel(EContentType.Text, SEMSeniorAndroidDetailEditor.Appdesc, new Dictionary<string, string>()
        {
          {
            StringTable.Get(728),
            StringTable.Get(756)
          },
          {
            StringTable.Get(768),
            StringTable.Get(784)
          },
          {
            StringTable.Get(792),
            StringTable.Get(1198)
          }
        }, string.Empty),
        ControlHelper.CreateModel(EContentType.Text, SEMSeniorAndroidDetailEditor.Apptag1, new Dictionary<string, string>()
        {
          {
            StringTable.Get(728),
            StringTable.Get(756)
          },
          {
            StringTable.Get(768),
            StringTable.Get(1206)
          },
          {
            StringTable.Get(792),
            StringTable.Get(1212)
          }
        }, string.Empty),
        ControlHelper.CreateModel(EContentType.Text, SEMSeniorAndroidDetailEditor.Apptag2, new Dictionary<string, string>()
        {
          {
            StringTable.Get(728),
            StringTable.Get(756)
          },
          {
            StringTable.Get(768),
            StringTable.Get(1206)
          },
          {
            StringTable.Get(792),
            StringTable.Get(1212)
          }
        }, string.Empty),
        ControlHelper.CreateModel(EContentType.Text, SEMSeniorAndroidDetailEditor.Applongdesc, new Dictionary<string, string>()
        {
          {
            StringTable.Get(728),
            StringTable.Get(756)
          },
          {
            StringTable.Get(768),
            StringTable.Get(784)
          },
          {
            StringTable.Get(792),
            StringTable.Get(1220)
          }
        }, string.Empty),
        ControlHelper.CreateModel(EContentType.Image, SEMSeniorAndroidDetailEditor.Pic1img, new Dictionary<string, string>()
        {
          {
            StringTable.Get(1228),
            StringTable.Get(1242)
          },
          {
            StringTable.Get(1252),
            StringTable.Get(1268)
          },
          {
            StringTable.Get(1278),
            StringTable.Get(1294)
          },
          {
            StringTable.Get(1312),
            StringTable.Get(1334)
          },
          {
            StringTable.Get(1344),
            StringTable.Get(984)
          }
        }, string.Empty),
        ControlHelper.CreateModel(EContentType.Image, SEMSeniorAndroidDetailEditor.Pic2img, new Dictionary<string, string>()
        {
          {
            StringTable.Get(1228),
            StringTable.Get(1242)
          },
          {
            StringTable.Get(1252),
            StringTable.Get(1268)
          },
          {
            StringTable.Get(1278),
            StringTable.Get(1294)
          },
          {
            StringTable.Get(1312),
            StringTable.Get(1334)
          },
          {
            StringTable.Get(1344),
            StringTable.Get(984)
          }
        }, string.Empty),
        ControlHelper.CreateModel(EContentType.Image, SEMSeniorAndroidDetailEditor.Pic3img, new Dictionary<string, string>()
        {
          {
            StringTable.Get(1228),
            StringTable.Get(1242)
          },
          {
            StringTable.Get(1252),
            StringTable.Get(1268)
          },
          {
            StringTable.Get(1278),
            StringTable.Get(1294)
          },
          {
            StringTable.Get(1312),
            StringTable.Get(1334)
          },
          {
            StringTable.Get(1344),
            StringTable.Get(984)
          }
        }, string.Empty),
        ControlHelper.CreateModel(EContentType.Image, SEMSeniorAndroidDetailEditor.Pic4img, new Dictionary<string, string>()
        {
          {
            StringTable.Get(1228),
            StringTable.Get(1242)
          },
          {
            StringTable.Get(1252),
            StringTable.Get(1268)
          },
          {
            StringTable.Get(1278),
            StringTable.Get(1294)
          },
          {
            StringTable.Get(1312),
            StringTable.Get(1334)
          },
          {
            StringTable.Get(1344),
            StringTable.Get(984)
          }
        }, string.Empty),
        ControlHelper.CreateModel(EContentType.Image, SEMSeniorAndroidDetailEditor.Pic5img, new Dictionary<string, string>()
        {
          {
            StringTable.Get(1228),
            StringTable.Get(1242)
          },
          {
            StringTable.Get(1252),
            StringTable.Get(1268)
          },
          {
            StringTable.Get(1278),
            StringTable.Get(1294)
          },
          {
            StringTable.Get(1312),
            StringTable.Get(1334)
          },
          {
            StringTable.Get(1344),
            StringTable.Get(984)
          }
        }, string.Empty),
        ControlHelper.CreateModel(EContentType.Image, SEMSeniorAndroidDetailEditor.Pic6img, new Dictionary<string, string>()
        {
          {
            StringTable.Get(1228),
            StringTable.Get(1242)
          },
          {
            StringTable.Get(1252),
            StringTable.Get(1268)
          },
          {
            StringTable.Get(1278),
            StringTable.Get(1294)
          },
          {
            StringTable.Get(1312),
            StringTable.Get(1334)
          },
          {
            StringTable.Get(1344),
            StringTable.Get(984)
          }
        }, string.Empty),
        ControlHelper.CreateModel(EContentType.Options, SEMSeniorAndroidDetailEditor.Appid, null, string.Empty)
      }, (SqlColumn) SEMSeniorAndroidDetailEditor.Pause, (SqlColumn) SEMSeniorAndroidDetailEditor.ShowMode, (SqlColumn) SEMSeniorAndroidDetailEditor.State, null);
    }
    catch (Exception ex)
    {
      // The exception object goes to the logger along with the message looked up from StringTable.
      // The original exception is not rethrown, so the caller does not see its type.
      JwLogger.jwLog.Error(StringTable.Get(4512), ex);
      // Callers must handle null as the failed result, because a successful build returns whatever
      // BuildConfig produces.
      return null;
    }
  }
}
