/*
 * Reads UI strings and other resources by key from a XAML resource dictionary compiled into the
 * Updater assembly, loaded once when the singleton is built.
 */
using System;
using System.Windows;
using WPFLauncher.Common;

namespace WPFLauncher.Manager
{
    /// <summary>
    /// 界面文字, 取自编进Updater.exe的Resource/StringTable.xaml
    /// </summary>
    public class ResourceManager : Singleton<ResourceManager>
    {
        private readonly ResourceDictionary m_table = (ResourceDictionary)Application.LoadComponent(
            new Uri("/Updater;component/Resource/StringTable.xaml", UriKind.Relative));

        public string GetString(string key)
        {
            return Get<string>(key);
        }

        /// <summary>
        /// 没有该键时返回default
        /// </summary>
        public Type Get<Type>(string key)
        {
            // A key holding a different type throws InvalidCastException; a missing key gives
            // default, which is null for strings.
            return m_table.Contains(key) ? (Type)m_table[key] : default(Type);
        }
    }
}
