/*
 * Keeps one writable HKEY_CURRENT_USER subkey open for reading and writing DWORD values. Init
 * opens it after closing any key opened earlier, and the other methods use that key until Init
 * runs again.
 */
using System;
using Microsoft.Win32;
using WPFLauncher.Common;
using WPFLauncher.Util;

namespace WPFLauncher.Manager
{
    /// <summary>
    /// 读写HKEY_CURRENT_USER下的一个子键
    /// </summary>
    public class RegistryManager : Singleton<RegistryManager>
    {
        private RegistryKey m_key;

        /// <summary>
        /// 以可写方式打开子键; 打不开返回false
        /// </summary>
        public bool Init(string subKey)
        {
            if (m_key != null)
            {
                m_key.Close();
            }
            try
            {
                m_key = Registry.CurrentUser.OpenSubKey(subKey, true);
            }
            catch (Exception e)
            {
                Logger.Default.Debug("[reg open error!]" + e);
                m_key = null;
            }
            // OpenSubKey gives null for a missing subkey, so a missing key and a failed open both
            // return false.
            return m_key != null;
        }

        /// <summary>
        /// 没有该值时返回null
        /// </summary>
        public object GetValue(string name)
        {
            return m_key == null ? null : m_key.GetValue(name);
        }

        /// <summary>
        /// 写为DWORD
        /// </summary>
        public bool SetValue(string name, long value)
        {
            try
            {
                // The long is cut to 32 bits, so 4294967295 is stored as -1; if Init failed, m_key
                // is null and the call ends in the catch, returning false.
                m_key.SetValue(name, (int)value, RegistryValueKind.DWord);
                return true;
            }
            catch (Exception e)
            {
                Logger.Default.Debug("[reg write error!]" + e);
                return false;
            }
        }
    }
}
