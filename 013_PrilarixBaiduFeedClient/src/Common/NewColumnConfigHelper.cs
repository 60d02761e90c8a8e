/*
 * Keeps the grid column layouts of the client as a JSON dictionary that maps an integer table type
 * to its column list, stored and read under setting 304. Reading starts from that saved text; when
 * it is empty or cannot be parsed, InitColumn builds the defaults from ImportColumn, and they are
 * saved back at once. The typed GetColumnConfig returns copies of the shown columns with the fixed
 * ones first and reports how many are fixed; it adds and saves defaults for any requested type the
 * saved dictionary lacks. The parameterless GetColumnConfig instead rebuilds each default type's
 * full list, using a saved entry wherever one matches a default column by name. Only the Import
 * type has defaults here.
 */
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.ExControl;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Client.Common {
  /// <summary>
  /// Has only static members, so the default lists and the cached defaults in mColumn are shared by
  /// every caller in the process.
  /// </summary>
  public class NewColumnConfigHelper {
    public static List<int> mReportTypes = new List<int>() {
    };

    /// <summary>
    /// Default columns for the Import table; GetModels and AddModels copy them rather than handing
    /// them out directly. Index runs from 1 to 39 with no gaps and sets the display order. The
    /// first two columns are fixed and every column is shown, so a fresh layout yields two fixed
    /// columns followed by 37 scrolling ones, each 120 wide.
    /// </summary>
    public static List<ExColumnConfigModel> ImportColumn = new List<ExColumnConfigModel>() {
       new ExColumnConfigModel(){ ColumnName="组别",Name="组别",Type=(int)NewColumnConfigEnum.Import,Index=1,OriIndex=0,Width=120,IsShow=true,IsFixed=true,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="状态",Name="状态",Type=(int)NewColumnConfigEnum.Import,Index=2,OriIndex=0,Width=120,IsShow=true,IsFixed=true,IsDefaultShow=true },

       new ExColumnConfigModel(){ ColumnName="样式名称",Name="样式名称",Type=(int)NewColumnConfigEnum.Import,Index=3,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="样式描述",Name="样式描述",Type=(int)NewColumnConfigEnum.Import,Index=4,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="样式类型",Name="样式类型",Type=(int)NewColumnConfigEnum.Import,Index=5,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="是否乘包",Name="是否乘包",Type=(int)NewColumnConfigEnum.Import,Index=6,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="需求包ID",Name="需求包ID",Type=(int)NewColumnConfigEnum.Import,Index=7,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="创建人",Name="创建人",Type=(int)NewColumnConfigEnum.Import,Index=8,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="行业",Name="行业",Type=(int)NewColumnConfigEnum.Import,Index=9,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="标题",Name="标题",Type=(int)NewColumnConfigEnum.Import,Index=10,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },

       new ExColumnConfigModel(){ ColumnName="描述1",Name="描述1",Type=(int)NewColumnConfigEnum.Import,Index=11,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="描述2",Name="描述2",Type=(int)NewColumnConfigEnum.Import,Index=12,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="创意名",Name="创意名",Type=(int)NewColumnConfigEnum.Import,Index=13,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="链接类型",Name="链接类型",Type=(int)NewColumnConfigEnum.Import,Index=14,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="目标链接",Name="目标链接",Type=(int)NewColumnConfigEnum.Import,Index=15,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="易企点",Name="易企点",Type=(int)NewColumnConfigEnum.Import,Index=16,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="拓客线索组件ID",Name="拓客线索组件ID",Type=(int)NewColumnConfigEnum.Import,Index=17,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="样式组图-主图",Name="样式组图-主图",Type=(int)NewColumnConfigEnum.Import,Index=18,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="样式组图-副图",Name="样式组图-副图",Type=(int)NewColumnConfigEnum.Import,Index=19,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="样式组图-角标",Name="样式组图-角标",Type=(int)NewColumnConfigEnum.Import,Index=20,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="样式组图-Logo",Name="样式组图-Logo",Type=(int)NewColumnConfigEnum.Import,Index=21,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="样式组图-挂件图",Name="样式组图-挂件图",Type=(int)NewColumnConfigEnum.Import,Index=22,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="图片Md5",Name="图片Md5",Type=(int)NewColumnConfigEnum.Import,Index=23,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="报错信息",Name="报错信息",Type=(int)NewColumnConfigEnum.Import,Index=24,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="创意id",Name="创意id",Type=(int)NewColumnConfigEnum.Import,Index=25,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="样式id",Name="样式id",Type=(int)NewColumnConfigEnum.Import,Index=26,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="最终UrlMd5",Name="最终UrlMd5",Type=(int)NewColumnConfigEnum.Import,Index=27,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="文件夹",Name="文件夹",Type=(int)NewColumnConfigEnum.Import,Index=28,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="素材尺寸",Name="素材尺寸",Type=(int)NewColumnConfigEnum.Import,Index=29,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="启用动态词包",Name="启用动态词包",Type=(int)NewColumnConfigEnum.Import,Index=30,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="关力子",Name="关力子",Type=(int)NewColumnConfigEnum.Import,Index=31,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="关力子链接",Name="关力子链接",Type=(int)NewColumnConfigEnum.Import,Index=32,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="副标题",Name="副标题",Type=(int)NewColumnConfigEnum.Import,Index=33,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="标题颜色",Name="标题颜色",Type=(int)NewColumnConfigEnum.Import,Index=34,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="样式类型说明",Name="样式类型说明",Type=(int)NewColumnConfigEnum.Import,Index=35,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="产品供给名",Name="产品供给名",Type=(int)NewColumnConfigEnum.Import,Index=36,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="转化跳转链接报错信息",Name="转化跳转链接报错信息",Type=(int)NewColumnConfigEnum.Import,Index=37,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="落地页样式",Name="落地页样式",Type=(int)NewColumnConfigEnum.Import,Index=38,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
       new ExColumnConfigModel(){ ColumnName="APP名称",Name="APP名称",Type=(int)NewColumnConfigEnum.Import,Index=39,OriIndex=0,Width=120,IsShow=true,IsFixed=false,IsDefaultShow=true },
    };
    public static int _index = 1;

    public static bool IsReport = false;

    /// <summary>
    /// Default dictionary that the parameterless GetColumnConfig builds on its first call and then
    /// keeps. When the saved text cannot be parsed, this dictionary itself is returned rather than
    /// a copy, so changes made by that caller reach the cache.
    /// </summary>
    static Dictionary<int, List<ExColumnConfigModel>> mColumn = null;
    /// <summary>
    /// 保存列配置
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool NewSaveColumnConfig(Dictionary<int, List<ExColumnConfigModel>> aValue) {
      // Serializes without null members and writes under 304, the same number both readers pass to
      // AppConfig.Method.GetColumnConfig. Any exception from serializing or writing is logged and
      // turned into false. The callers in this class ignore that result, so a failed save does not
      // stop them from returning columns.
      try {
        string typeValue = MyJson.SerializeObjectIgnoreNull(aValue);
        return Prilarix.Data.V3.Ellanix.DataManager.Methods.SetColumnConfig(304, typeValue);
      } catch (Exception ex) {
        Log.Error("方法名：NewSaveColumnConfig", ex);
        return false;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List<ExColumnConfigModel> GetColumnConfig(List<NewColumnConfigEnum> types, out int fixcount) {
      // Set before the try, so the out value is zero on the exception path and whenever no fixed
      // column is shown.
      fixcount = 0;
      try {
        Dictionary<int, List<ExColumnConfigModel>> columns = null;
        // Empty or unparsable saved text is replaced by a fresh default dictionary that is saved
        // immediately, so the next call reads it back instead of rebuilding it.
        var config = AppConfig.Method.GetColumnConfig(304);
        if (string.IsNullOrEmpty(config)) {
          columns = InitColumn();
          NewSaveColumnConfig(columns);
        }
        else {
          columns = MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(config);
          if (columns == null) {
            columns = InitColumn();
            NewSaveColumnConfig(columns);
          }
        }
        if (columns == null) {
          return new List<ExColumnConfigModel>();
        }
        List<ExColumnConfigModel> fixeds = new List<ExColumnConfigModel>();
        List<ExColumnConfigModel> nomalds = new List<ExColumnConfigModel>();
        int index = 0;
        bool isAdd = false;
        // Types are walked in the order the caller gives. A type missing from the saved dictionary
        // gets fresh default copies from GetModels, which are put into the dictionary so they can
        // be saved. A type with no defaults (GetModels returns null) or a saved empty list
        // contributes nothing.
        foreach (var type in types) {
          List<ExColumnConfigModel> models;
          if (!columns.TryGetValue((int)type, out models)) {
            models = GetModels(type);
            if (models == null || models.Count == 0) {
              continue;
            }
            // This is the only place the saved dictionary changes in memory; isAdd makes the loop
            // end with one save of the whole dictionary instead of one save per added type.
            columns[(int)type] = models;
            isAdd = true;
          }
          if (models == null || models.Count == 0) {
            continue;
          }
          // Hidden columns are dropped. Each shown column is copied, so callers may change the
          // returned models without touching the dictionary that may be saved.
          foreach (var item in models) {
            if (item.IsShow) {
              var model = new ExColumnConfigModel();
              model.Copy(item);
              // Index is set again after Copy so the sort below uses the saved Index, whatever
              // Copy carries over.
              model.Index = item.Index;
              if (item.IsFixed) {
                fixeds.Add(model);
              }
              else {
                nomalds.Add(model);
              }
            }
          }
        }
        if (isAdd) {
          NewSaveColumnConfig(columns);
        }
        // Every copied model keeps the Index from its saved config, so each group is sorted by the
        // saved order. OrderBy is a stable sort, so equal keys keep the order they were added in:
        // types in the order given, then columns in their stored list order.
        var fixedOrder = fixeds.OrderBy(p => p.Index);
        var nomalOrder = nomalds.OrderBy(p => p.Index);
        // Fixed columns go first, so fixcount equals the number of leading entries that are fixed.
        // Example with only Import on its defaults: 组别 and 状态 at indexes 1 and 2, then indexes 3
        // to 39, giving 39 items and fixcount 2.
        List<ExColumnConfigModel> rs = new List<ExColumnConfigModel>();
        foreach (var item in fixedOrder) {
          rs.Add(item);
        }
        foreach (var item in nomalOrder) {
          rs.Add(item);
        }
        fixcount = fixeds.Count;
        return rs;
      }
      catch (Exception ex) {
        Log.Error("方法名：GetColumnConfig", ex);
        return new List<ExColumnConfigModel>();
      }
    }

    /// <summary>
    /// 获得列配置
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Dictionary<int, List<ExColumnConfigModel>> GetColumnConfig() {
      try {
        // Defaults are built once; later calls reuse the cached mColumn.
        if (mColumn == null) {
          mColumn = InitColumn();
        }
        string config = AppConfig.Method.GetColumnConfig(304);

        // If the text does not parse to a dictionary, the defaults are saved and the cached
        // dictionary is returned as it is.
        Dictionary<int, List<ExColumnConfigModel>> columns = MyJson.Deserialize<Dictionary<int, List<ExColumnConfigModel>>>(config);
        if (columns == null) {
          NewSaveColumnConfig(mColumn);
          return mColumn;
        }
        // Result keys come only from the defaults, so saved types without defaults are left out.
        // Each default type's list keeps the default order and length: a saved entry whose
        // ColumnName matches ignoring case replaces the default entry, and saved columns with no
        // default are dropped. Example: a saved Import entry named "创意ID" with Width 200 appears
        // in place of 创意id among the 39 default columns.
        Dictionary<int, List<ExColumnConfigModel>> result = new Dictionary<int, List<ExColumnConfigModel>>();
        foreach (var type in mColumn.Keys) {
          result[type] = new List<ExColumnConfigModel>();
          List<ExColumnConfigModel> init = mColumn[type];
          if (!columns.ContainsKey(type)) {
            // A type absent from the saved text gets the cached default objects themselves, not
            // copies.
            result[type].AddRange(init);
            continue;
          }
          List<ExColumnConfigModel> saves = columns[type];
          foreach (var oriItem in init) {
            // If several saved entries match one name, Find takes the first. A saved entry with a
            // null ColumnName can make ToLower throw, which the catch turns into a null result.
            var item = saves.Find(a => a.ColumnName.ToLower().Equals(oriItem.ColumnName.ToLower()));
            if (item != null) {
              result[type].Add(item);
            }
            else {
              result[type].Add(oriItem);
            }
          }
        }
        return result;
      }
      catch (Exception ex) {
        Log.Error("方法名：GetColumnConfig", ex);
        // Unlike the typed overload, this one returns null on failure, so callers must check for
        // it.
        return null;
      }
    }
    /// <summary>
    /// 初始化列配置
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Dictionary<int, List<ExColumnConfigModel>> InitColumn() {
      // Built from copies, so editing the returned dictionary leaves ImportColumn unchanged.
      Dictionary<int, List<ExColumnConfigModel>> result = new Dictionary<int, List<ExColumnConfigModel>>();
      AddModels(NewColumnConfigEnum.Import, ImportColumn, result);
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void AddModels(NewColumnConfigEnum aEnum, List<ExColumnConfigModel> list, Dictionary<int, List<ExColumnConfigModel>> dict) {
      // Creates the type's list if it is absent, then appends a copy of each source column whose
      // ColumnName is not already in it. The name match here is case-sensitive, unlike the merge
      // in GetColumnConfig. If the source list repeats a name, only its first entry is kept.
      int key = (int)aEnum;
      if (!dict.ContainsKey(key)) {
        dict[key] = new List<ExColumnConfigModel>();
      }
      foreach (var item in list) {
        var model = dict[key].Find(a => a.ColumnName.Equals(item.ColumnName));
        if (model == null) {
          ExColumnConfigModel result = new ExColumnConfigModel();
          result.Copy(item);
          dict[key].Add(result);
        }
      }
    }
    /// <summary>
    /// 获得某表的列
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static List<ExColumnConfigModel> GetModels(NewColumnConfigEnum aEnum) {
      try {
        // Only Import has defaults; any other value returns null, which the typed GetColumnConfig
        // skips. Each call returns new copies, so the caller may store or change them.
        switch (aEnum) {
          case NewColumnConfigEnum.Import:
            return Copy(ImportColumn);
        }
        return null;
      }
      catch (Exception ex) {
        Log.Error("方法名：GetModels", ex);
        return null;
      }
    }
    /// <summary>
    /// 拷贝列表
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static List<ExColumnConfigModel> Copy(List<ExColumnConfigModel> a) {
      // Each item gets a new instance filled by its Copy method, so the returned list and its
      // items are separate objects from the source.
      List<ExColumnConfigModel> result = new List<ExColumnConfigModel>();
      foreach (var item in a) {
        ExColumnConfigModel temp = new ExColumnConfigModel();
        temp.Copy(item);
        result.Add(temp);
      }
      return result;
    }
  }
}
