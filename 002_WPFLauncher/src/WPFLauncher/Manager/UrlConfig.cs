/*
 * Holds the launcher's set of web, media, chat and transfer server addresses as a configuration
 * object. It can be built from a JSON string received from the server, or from the file named by
 * the static configFile through the shared Configuration.Create loader. A JSON string that fails
 * to parse is logged as fatal. In that case a default-constructed instance is returned, so callers
 * get an object rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using WPFLauncher.Util;

namespace WPFLauncher.Manager
{
    public class UrlConfig : Configuration      
    {
        #region URL
        public static string configFile { get; set; }

        public static UrlConfig Create(string json)
        {
            try
            {
                // A null json throws ArgumentNullException and takes the fallback below, but the
                // JSON text null parses without error and returns null.
                return JsonConvert.DeserializeObject<UrlConfig>(json);
            }
            catch(Exception e)
            {
                Logger.Default.Fatal(e, "JSON: " + json);
                Logger.Default.Fatal("CONFIGURATION JSON ERROR FROM REMOTE");
                return new UrlConfig();
            }
        }

        public static UrlConfig Create()
        {
            // configFile is static and is read at call time, so it must be assigned before this
            // overload is used.
            return Configuration.Create<UrlConfig>(configFile);
        }

        #endregion

        #region Property
        //正式替换
        public string NewsVideo { get; set; }
        public string GameCenter { get; set; }
        public string ComponentCenter { get; set; }
        public string GameDetail { get; set; }
        public string CompDetail { get; set; }
        public string EmbedWebPageUrl { get; set; }
        public string VideoPrefix { get; set; }
        public string NewsVideoUrl { get; set; }
        public string GameCenterUrl { get; set; }
        public string ComponentCenterUrl { get; set; }
        public string GameDetailUrl { get; set; }
        public string CompDetailUrl { get; set; }
        public string VideoMediaUrl { get; set; }
        public string SeadraUrl { get; set; }
        public string AuthorityUrl { get; set; }
        public string CdnUrl { get; set; }
        public string LiveUrl { get; set; }
        public string ForumUrl { get; set; }
        public string CustomerServiceUrl { get; set; }
        public string ChatServerUrl { get; set; }
        public string WebServerUrl { get; set; }
        public string TransferServerUrl { get; set; }
        public string StaticWebVersionUrl { get; set; }
        public List<Address> ChatServerList { get; set; }
        public List<Address> TransferServerList { get; set; }
        /// <summary>
        /// One host and port entry, used by both ChatServerList and TransferServerList.
        /// </summary>
        public class Address
        {
            public string IP { get; set; }
            public int Port { get; set; }
        }
        #endregion
    }
}
