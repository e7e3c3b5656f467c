/*
 * Fetches a URL's text with an HTTP GET through the Http class.
 */
using WPFLauncher.Network;

namespace WPFLauncher.Util
{
    public static class Protocol
    {
        /// <summary>
        /// GET取文本; 失败返回null
        /// </summary>
        public static string GetTextByUrl(string url)
        {
            // A new Http object is made for each call.
            return new Http().Get(url);
        }
    }
}
