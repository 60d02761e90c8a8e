/*
 * Loads and saves the DelRepeatKeywordSetting as JSON text in a single INI entry of the editor
 * setting file. The section and key come from zdDjDlYZd2(76392) and zdDjDlYZd2(76404), and both
 * methods use the same pair, so Load reads back whatever Save last wrote.
 */
using Prilarix.Common;

using Prilarix.Editor.BaiduSEM.Common;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using log4net;

using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    public class SettingManager
    {

        /// <summary>
        /// 加载一键去重 关键词编辑器的设置
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Prilarix.Editor.BaiduSEM.Client.Controls.DelRepeatKeywordSetting LoadDelRepeatKeywordSetting()
        {
            // Null means no usable setting: it is returned for an empty setting path, a missing or
            // empty entry, or any exception, including invalid JSON, which is logged rather than
            // thrown.
            try
            {
                string settingFilePath = PathConfig.EditorSettingFilePath;
                if (string.IsNullOrEmpty(settingFilePath)) { return null; }
                IniFileHelper iniFileHelper = new IniFileHelper(settingFilePath);
                if (iniFileHelper == null) { return null; }
                string value = iniFileHelper.ReadString(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76392), PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76404), string.Empty);
                if (string.IsNullOrEmpty(value)) { return null; }
                return MyJson.Deserialize<Prilarix.Editor.BaiduSEM.Client.Controls.DelRepeatKeywordSetting>(value);
            }
            catch (Exception ex)
            {
                ExConfig.GetLog().Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 保存一键去重 关键词编辑器的设置
        /// </summary>
        /// <param name="aValue"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveDelRepeatKeywordSetting(Prilarix.Editor.BaiduSEM.Client.Controls.DelRepeatKeywordSetting aValue)
        {
            // An empty setting path does nothing, and any exception from serializing or writing is
            // logged and not passed on, so callers cannot tell whether the save succeeded.
            try
            {
                string settingFilePath = PathConfig.EditorSettingFilePath;
                if (string.IsNullOrEmpty(settingFilePath)) { return; }
                IniFileHelper iniFileHelper = new IniFileHelper(settingFilePath);
                if (iniFileHelper == null) { return; }
                string value = MyJson.SerializeObject(aValue);
                iniFileHelper.WriteString(PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76392), PysCD2ned5p5o9KX8a.j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(76404), value);
            }
            catch (Exception ex)
            {
                ExConfig.GetLog().Error(ex);
            }
        }

    }
}
