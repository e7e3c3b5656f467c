using System.Collections.Generic;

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
            if (data.StartsWith(sign_key))
            {
                return XXTEA.Decrypt(data.Remove(0, sign_key.Length), crypt_key);
            }

            return data;
        }
    }
}
