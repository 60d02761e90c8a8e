/*
 * Holds static state for the smart-add feature, namely a shared account list and a parameterless
 * change event. It also saves and loads draft templates as one JSON list stored under
 * ConfigKeys.SmartAddTemp. Each save reads the whole stored list, appends the new entry and writes
 * the whole list back.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using static Prilarix.Data.V3.Ellanix.DataManager;
using System;
using System.Collections.Generic;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.TouTiao.Client.Controls
{
    public class SmartAddManager
    {
        public static List<AccItem> AccList { get; set; }

        public static event Action BatchAddRuleChanged;
        public static void ToBatchAddRuleChanged() => BatchAddRuleChanged?.Invoke();

        public static void Clear()
        {
            AccList = null;
        }

        public static void SaveSmartAddTemp(EDistributionLevel level, string data,
            string draftName, long accId = 0,string accName = "")
        {
            // 从临时板保存一份
            List<SmartAddTemp> temps = new List<SmartAddTemp>(); ;
            SmartAddTemp curTemp = new SmartAddTemp() { AddTemplateTime=DateTime.Now.ToString("MM/ddホ HH:mm"),
                DistributionLevel = level, Data = data, TemplateName = draftName};
            // The account id is stored only when positive and the name only when non-empty;
            // otherwise they stay at their defaults.
            if (accId > 0)
                curTemp.AccountId = accId;
            if (accName != "")
                curTemp.AccountName = accName;

            List<SmartAddTemp> templates = LoadSmartAddTemp();
            if (templates != null)
            {
                foreach (var temp in templates)
                {
                    // A clash with an existing Plan-level template adds a random digit 0 to 9,
                    // e.g. "Draft" becomes "Draft-7". Later entries are compared with the changed
                    // name, and entries already passed are not checked again.
                    if (temp.TemplateName == curTemp.TemplateName && temp.DistributionLevel == EDistributionLevel.Plan)
                    {
                        curTemp.TemplateName = curTemp.TemplateName + "-" + new Random().Next(0, 10);
                    }
                    temps.Add(temp);
                }
                temps.Add(curTemp);
            }
            else
                temps.Add(curTemp);

            Prilarix.Data.V3.Ellanix.DataManager.Methods.SetDraftConfigEvent(ConfigKeys.SmartAddTemp, temps.SerializeObject());
        }

        public static List<SmartAddTemp> LoadSmartAddTemp()
        {
            var jsonStr = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetDraftConfigEvent(ConfigKeys.SmartAddTemp);
            // A missing or empty stored value gives null, which SaveSmartAddTemp treats as having
            // no saved templates.
            if (string.IsNullOrEmpty(jsonStr)) return null;
            return jsonStr.Deserialize<List<SmartAddTemp>>();
        }
    }
}
