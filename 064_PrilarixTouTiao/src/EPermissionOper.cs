using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;

using Microsoft;
using System.Runtime.CompilerServices;

namespace Prilarix.TouTiao
{
    /// <summary>
    /// None is 0, so an unset permission reads as None.
    /// </summary>
    public enum EPermissionOper
    {
        None,
        Copy,
        Editor,
        AddIntelligence,
        // The online edits of the 065 screens (AccountControl): the same operation as Editor.
        Update = Editor,
        // 065 MainControl's batch add: numbered after AddIntelligence.
        Create = 4,
        // 065 KeywordControl's online edits: the same operation as Editor.
        Edit = Editor,
        // 065 GroupControl's batch adds and edits: numbered after Create.
        Multi = 5,
        // 065 ReportMaterialControl's report build: numbered after Multi.
        Query = 6,
        // 065 PlanControl's online and batch plan edits: the same operation as Editor; its conversion
        // edits (Transform) numbered after Query.
        编辑 = Editor,
        Modify = Editor,
        E投放计划编辑 = Editor,
        Transform = 7,
        // 065 IdeaControl's creative edits, adds and deletes (修改) and its one-to-many copy (复制): the same
        // operations as Editor and Copy (aliases).
        修改 = Editor,
        复制 = Copy,
        // 065 CommonHelper.CheckPermission: sending (the editor flag) and managing (the add flag), the same
        // operations as Editor and Create.
        发送 = Editor,
        管理 = Create,
    }
}
