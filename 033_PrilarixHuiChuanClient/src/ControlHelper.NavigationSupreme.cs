/*
 * Builds the JSON definition of one editor's control set and hands it back as a string, or null if
 * anything goes wrong along the way. The single method fills a list with JwCModel entries from
 * CreateControl, one per editable field named in SEMSeniorNavigationSupremeEditor, and passes that
 * list to BuildControlJson in the same partial class. Each field gets a content type (Text,
 * TextLink, ListPic or Select) and a dictionary of settings whose keys and values come from
 * GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU calls with integer arguments. The method keeps
 * no state, so each call rebuilds every dictionary and the JSON from scratch, and the order of
 * calls does not matter.
 */
using Prilarix.HuiChuan.Client;
using Prilarix.Common;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client
{
    public partial class ControlHelper
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so it always runs as
        /// its own frame and shows up under its own name in stack traces, including the one logged
        /// by the catch below. The method takes no input: the 24 controls, in this order, are
        /// Title, Desctext, Targeturl, Showurl, three Subtitleh1 fields, Subpathtext_1_1 to 1_4,
        /// Subpathurl_1, Subpathtext_2_1 to 2_4, Subpathurl_2, Subpathh1_3, Pic1img to Pic4img,
        /// Pause and ShowMode. Adding or moving a field means editing this list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetNavigationSupremeEditorControls()
        {
            // The whole build sits inside the try, so an exception from any step lands in the
            // single catch below. That covers CreateControl, DefaultTargetUrlDic,
            // DefaultShowUrlDic, the CommonDataSource calls, MyJson.SerializeObject and
            // BuildControlJson. A dictionary initializer that repeats a key also fails this way:
            // Add throws ArgumentException on a duplicate key, so two identical key arguments in
            // one block would make the method return null instead of a partial result.
            try
            {
                // The list goes to BuildControlJson with its four other arguments set to null, and
                // its order matches the order of the CreateControl calls written here. Title and
                // Desctext each get five settings, and the two sets differ only in the value
                // paired with key 792 (1054 for Title, 898 for Desctext). The three Subtitleh1
                // fields and the eight Subpathtext fields get three settings each and differ only
                // at key 768 (908 against 1476). Subpathh1_3 matches the Subtitleh1 set except at
                // key 792, where it uses 914 instead of 1124. Targeturl, Subpathurl_1 and
                // Subpathurl_2 all take DefaultTargetUrlDic, while Showurl takes
                // DefaultShowUrlDic. Pic1img uses 1382 for its first two settings, and Pic2img to
                // Pic4img use 1738. The two Select controls store their option lists as JSON text
                // from MyJson.SerializeObject under key 928, so those options are serialized again
                // on every call. Every CreateControl call passes an empty string as its last
                // argument.
                return BuildControlJson(new List<JwCModel>()
    {
      CreateControl(EContentType.Text, SEMSeniorNavigationSupremeEditor.Title, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(784)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1054)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(816),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(858),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        }
      }, ""),
      CreateControl(EContentType.Text, SEMSeniorNavigationSupremeEditor.Desctext, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(784)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(898)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(816),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(858),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        }
      }, ""),
      CreateControl(EContentType.TextLink, SEMSeniorNavigationSupremeEditor.Targeturl, DefaultTargetUrlDic(), ""),
      CreateControl(EContentType.TextLink, SEMSeniorNavigationSupremeEditor.Showurl, DefaultShowUrlDic(), ""),
      CreateControl(EContentType.Text, SEMSeniorNavigationSupremeEditor.Subtitleh1_1, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(908)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1124)
        }
      }, ""),
      CreateControl(EContentType.Text, SEMSeniorNavigationSupremeEditor.Subtitleh1_2, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(908)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1124)
        }
      }, ""),
      CreateControl(EContentType.Text, SEMSeniorNavigationSupremeEditor.Subtitleh1_3, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(908)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1124)
        }
      }, ""),
      CreateControl(EContentType.Text, SEMSeniorNavigationSupremeEditor.Subpathtext_1_1, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1476)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1124)
        }
      }, ""),
      CreateControl(EContentType.Text, SEMSeniorNavigationSupremeEditor.Subpathtext_1_2, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1476)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1124)
        }
      }, ""),
      CreateControl(EContentType.Text, SEMSeniorNavigationSupremeEditor.Subpathtext_1_3, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1476)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1124)
        }
      }, ""),
      CreateControl(EContentType.Text, SEMSeniorNavigationSupremeEditor.Subpathtext_1_4, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1476)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1124)
        }
      }, ""),
      CreateControl(EContentType.TextLink, SEMSeniorNavigationSupremeEditor.Subpathurl_1, DefaultTargetUrlDic(), ""),
      CreateControl(EContentType.Text, SEMSeniorNavigationSupremeEditor.Subpathtext_2_1, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1476)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1124)
        }
      }, ""),
      CreateControl(EContentType.Text, SEMSeniorNavigationSupremeEditor.Subpathtext_2_2, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1476)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1124)
        }
      }, ""),
      CreateControl(EContentType.Text, SEMSeniorNavigationSupremeEditor.Subpathtext_2_3, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1476)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1124)
        }
      }, ""),
      CreateControl(EContentType.Text, SEMSeniorNavigationSupremeEditor.Subpathtext_2_4, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1476)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1124)
        }
      }, ""),
      CreateControl(EContentType.TextLink, SEMSeniorNavigationSupremeEditor.Subpathurl_2, DefaultTargetUrlDic(), ""),
      CreateControl(EContentType.Text, SEMSeniorNavigationSupremeEditor.Subpathh1_3, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(728),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(756)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(768),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(908)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(792),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(914)
        }
      }, ""),
      CreateControl(EContentType.ListPic, SEMSeniorNavigationSupremeEditor.Pic1img, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1228),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1382)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1252),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1382)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1278),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1294)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1312),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1334)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1344),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(984)
        }
      }, ""),
      CreateControl(EContentType.ListPic, SEMSeniorNavigationSupremeEditor.Pic2img, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1228),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1738)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1252),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1738)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1278),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1294)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1312),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1334)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1344),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(984)
        }
      }, ""),
      CreateControl(EContentType.ListPic, SEMSeniorNavigationSupremeEditor.Pic3img, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1228),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1738)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1252),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1738)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1278),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1294)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1312),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1334)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1344),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(984)
        }
      }, ""),
      CreateControl(EContentType.ListPic, SEMSeniorNavigationSupremeEditor.Pic4img, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1228),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1738)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1252),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1738)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1278),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1294)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1312),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1334)
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(1344),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(984)
        }
      }, ""),
      CreateControl(EContentType.Select, SEMSeniorNavigationSupremeEditor.Pause, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(928),
          MyJson.SerializeObject(CommonDataSource.GetPauseDataSource(), "")
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(954),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(984)
        }
      }, ""),
      CreateControl(EContentType.Select, SEMSeniorNavigationSupremeEditor.ShowMode, new Dictionary<string, string>()
      {
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(928),
          MyJson.SerializeObject(CommonDataSource.GetShowModelDataSource(), "")
        },
        {
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(954),
          GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(984)
        }
      }, "")
    }, null, null, null, null);
            }
            catch (Exception ex)
            {
                // The exception is logged with a fixed message taken from index 2198, and the
                // exception object is passed along so its stack trace is kept in the log. No
                // detail of which control failed is added to the message.
                ClientLog.Logger.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(2198), ex);
                // Null is the only failure signal, because the exception is swallowed here and not
                // rethrown. Callers must check for null before using the result as JSON. A null
                // result means the whole control set failed to build, not that one control was
                // left out.
                return null;
            }
        }
    }
}
