/*
 * Gives a file's MD5 hash as lowercase hex, or an empty string when the file can't be read. Also
 * renders a dictionary as one log-friendly line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace WPFLauncher.Util
{
    public static class Utility
    {
        /// <summary>
        /// 文件的MD5, 小写十六进制(版本列表里的写法); 读不了时返回空串
        /// </summary>
        public static string GetMD5HashFromFile(string fileName)
        {
            try
            {
                using (var md5 = MD5.Create())
                using (var stream = File.OpenRead(fileName))
                {
                    // BitConverter gives bytes 0xAB, 0x01 as "AB-01"; removing the dashes and
                    // lowering the case gives "ab01", 32 characters for the full hash.
                    return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
                }
            }
            catch (Exception e)
            {
                Logger.Default.Error(e, "GetMD5HashFromFile " + fileName);
                return string.Empty;
            }
        }

        public static string DictToStr<TKey, TValue>(Dictionary<TKey, TValue> dict)
        {
            if (dict == null)
            {
                return "null";
            }
            // Keys use ToString, and values are serialized as JSON, so a string value appears
            // quoted: a:"x", b:2.
            return string.Join(", ", dict.Select(x => x.Key + ":" + JsonConvert.SerializeObject(x.Value)));
        }
    }
}
