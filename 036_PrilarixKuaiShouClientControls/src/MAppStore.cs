/*
 * Holds an app-market integer and an array of app store entries. Both are plain stored properties
 * whose setters keep the value as given.
 */
using System;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 应用商店
    /// </summary>
    public class MAppStore
    {
        private int _useAppMarket;

        private string[] _appStore;

        public int UseAppMarket
        {
            get => _useAppMarket;
            set
            {
                _useAppMarket = value;
            }
        }

        public String[] AppStore
        {
            get => _appStore;
            set
            {
                _appStore = value;
            }
        }
    }
}
