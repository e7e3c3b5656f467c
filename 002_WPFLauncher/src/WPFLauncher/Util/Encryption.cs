/*
 * Encrypts and decrypts strings with XXTEA under a fixed key, and marks ciphertext with a sign
 * prefix so Decrypt can tell encrypted text from plain text. The XXTEA class turns UTF-8 text into
 * little-endian 32-bit words plus a trailing byte count. It then runs the block cipher rounds with
 * MX as the mixing function and base64-encodes the result. Decryption reverses each step and uses
 * the stored count to trim padding.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace WPFLauncher.Util
{
    public static class Encryption
    {
        //用于XXTEA加密的密匙
        private const string crypt_key = "<XXTEA_KEY_PLACEHOLDER>";
        //所有加密后的数据会在开头加上此标识符
        private const string sign_key = "!x19sign!";

        //加密
        public static string Encrypt(this string data)
        {
            return sign_key + XXTEA.Encrypt(data, crypt_key);
        }

        //解密
        public static string Decrypt(this string data)
        {
            // Text without the prefix is returned unchanged, so plain values pass through. A
            // prefixed body that is not base64 makes Convert.FromBase64String throw.
            if (data.StartsWith(sign_key))
            {
                return XXTEA.Decrypt(data.Remove(0, sign_key.Length), crypt_key);
            }

            return data;
        }
    }

    /// <summary>
    /// XXTEA分组加密 (Corrected Block TEA), 明文按UTF-8, 密文为base64; 密匙取UTF-8的前16字节, 不足补0
    /// </summary>
    public static class XXTEA
    {
        private const uint DELTA = 0x9E3779B9;

        public static string Encrypt(string data, string key)
        {
            uint[] v = ToUInt32Array(Encoding.UTF8.GetBytes(data), true);
            return Convert.ToBase64String(ToByteArray(Encrypt(v, KeyArray(key)), false));
        }

        /// <summary>
        /// 密文长度不对时返回null
        /// </summary>
        public static string Decrypt(string data, string key)
        {
            uint[] v = Decrypt(ToUInt32Array(Convert.FromBase64String(data), false), KeyArray(key));
            byte[] bytes = ToByteArray(v, true);
            return bytes == null ? null : Encoding.UTF8.GetString(bytes);
        }

        private static uint MX(uint sum, uint y, uint z, int p, uint e, uint[] k)
        {
            // C# precedence makes this ((z>>5 ^ y<<2) + (y>>3 ^ z<<4)) ^ ((sum ^ y) + (k[(p&3)^e]
            // ^ z)), the standard XXTEA mix. p and e pick one of the four key words.
            return (z >> 5 ^ y << 2) + (y >> 3 ^ z << 4) ^ (sum ^ y) + (k[p & 3 ^ e] ^ z);
        }

        private static uint[] Encrypt(uint[] v, uint[] k)
        {
            int n = v.Length - 1;
            // Arrays shorter than two words are returned as they are; once the length word is
            // added, only empty input ends up here.
            if (n < 1)
            {
                return v;
            }
            uint z = v[n], y, sum = 0, e;
            // The round count shrinks as the array grows, e.g. 3 words give 6 + 52/3 = 23 rounds.
            int p, q = 6 + 52 / (n + 1);
            while (q-- > 0)
            {
                sum = unchecked(sum + DELTA);
                e = sum >> 2 & 3;
                for (p = 0; p < n; p++)
                {
                    y = v[p + 1];
                    z = unchecked(v[p] += MX(sum, y, z, p, e, k));
                }
                y = v[0];
                z = unchecked(v[n] += MX(sum, y, z, p, e, k));
            }
            return v;
        }

        private static uint[] Decrypt(uint[] v, uint[] k)
        {
            int n = v.Length - 1;
            if (n < 1)
            {
                return v;
            }
            uint z, y = v[0], e;
            int p, q = 6 + 52 / (n + 1);
            // Starts from the sum that the last encryption round reached and steps back one DELTA
            // per round, so the loop runs the same q rounds in reverse.
            uint sum = unchecked((uint)q * DELTA);
            while (sum != 0)
            {
                e = sum >> 2 & 3;
                for (p = n; p > 0; p--)
                {
                    z = v[p - 1];
                    y = unchecked(v[p] -= MX(sum, y, z, p, e, k));
                }
                z = v[n];
                y = unchecked(v[0] -= MX(sum, y, z, p, e, k));
                sum = unchecked(sum - DELTA);
            }
            return v;
        }

        private static uint[] KeyArray(string key)
        {
            byte[] k = new byte[16];
            byte[] bytes = Encoding.UTF8.GetBytes(key);
            Array.Copy(bytes, k, Math.Min(bytes.Length, 16));
            return ToUInt32Array(k, false);
        }

        // 小端序; includeLength时在末尾多存一个字节数
        private static uint[] ToUInt32Array(byte[] data, bool includeLength)
        {
            // Rounds the byte count up to whole words, e.g. 5 bytes give 2 words, plus a third
            // word holding 5 when includeLength is set.
            int n = (data.Length + 3) / 4;
            uint[] result = new uint[includeLength ? n + 1 : n];
            for (int i = 0; i < data.Length; i++)
            {
                result[i >> 2] |= (uint)data[i] << ((i & 3) << 3);
            }
            if (includeLength)
            {
                result[n] = (uint)data.Length;
            }
            return result;
        }

        private static byte[] ToByteArray(uint[] data, bool includeLength)
        {
            int n = data.Length << 2;
            if (includeLength)
            {
                int m = (int)data[data.Length - 1];
                // The stored count must fall within the last data word, e.g. with 3 words (12
                // bytes) only 5 to 8 pass. Any other value gives null.
                if (m < 0 || m > n - 4 || m <= n - 8)
                {
                    return null;
                }
                n = m;
            }
            byte[] result = new byte[n];
            for (int i = 0; i < n; i++)
            {
                result[i] = (byte)(data[i >> 2] >> ((i & 3) << 3));
            }
            return result;
        }
    }
}
