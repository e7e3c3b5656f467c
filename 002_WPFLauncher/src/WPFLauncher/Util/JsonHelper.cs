/*
 * Saves one object as indented JSON in a fixed file and reads it back with a fallback value. When
 * encryption is on, the JSON is encrypted before writing and decrypted before parsing. Any read,
 * decrypt or parse failure gives the caller's default instead of an exception.
 */
using System;
using Newtonsoft.Json;

namespace WPFLauncher.Util
{
    /// <summary>
    /// 把一个对象存为JSON文件; 加密时文件内容经Encryption加解密
    /// </summary>
    public class JsonHelper
    {
        private string m_file;
        private bool m_isEncrypt;

        public static JsonHelper Create<Type>(string file, bool isEncrypt)
        {
            return new JsonHelper { m_file = file, m_isEncrypt = isEncrypt };
        }

        /// <summary>
        /// 文件不存在或内容不对时返回dflt
        /// </summary>
        public Type GetEntity<Type>(Type dflt)
        {
            // Null or empty text from FileHandler.Read returns dflt at once, without trying to
            // decrypt.
            string json = FileHandler.Read(m_file);
            if (string.IsNullOrEmpty(json))
            {
                return dflt;
            }
            try
            {
                if (m_isEncrypt)
                {
                    json = json.Decrypt();
                }
                Type entity = JsonConvert.DeserializeObject<Type>(json);
                // DeserializeObject gives null for the JSON text "null", and that also falls back
                // to dflt.
                return entity == null ? dflt : entity;
            }
            catch (Exception e)
            {
                Logger.Default.Error(e, "JSON: " + m_file);
                return dflt;
            }
        }

        public bool SetEntity(object entity)
        {
            // The JSON is serialized first and encrypted second, the reverse of GetEntity, so a
            // file written here reads back there.
            string json = JsonConvert.SerializeObject(entity, Formatting.Indented);
            if (m_isEncrypt)
            {
                json = json.Encrypt();
            }
            return FileHandler.Write(m_file, json);
        }
    }
}
