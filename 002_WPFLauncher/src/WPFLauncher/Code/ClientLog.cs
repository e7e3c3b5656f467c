/*
 * Builds JSON bodies for launcher log requests and declares the shapes exchanged with the
 * client-log endpoint. LogRequestWithPubData turns the public log data into a string dictionary
 * through Web.SerializeParamToDict. Caller parameters are merged into that dictionary. The result
 * is then hand-written into Data as a flat JSON object whose values are all strings.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WPFLauncher.Code
{
    public class EntityBase
    {
        public string entity_id { get; set;}
    }

    public class LogRequestWithPubData
    {
        public string Data;

        public LogRequestWithPubData(Manager.LogPublicData log_pub_data)
        {
            var dict_pub = Web.SerializeParamToDict(log_pub_data);
            InitData(dict_pub);
        }

        public LogRequestWithPubData(Manager.LogPublicData log_pub_data, Dictionary<string,string> dict_params)
        {
            var dict_pub = Web.SerializeParamToDict(log_pub_data);
            if(dict_params != null && dict_params.Count > 0)
            {
                foreach(var item in dict_params)
                {
                    // Indexer assignment rather than Add, so a caller key that matches a
                    // public-data key replaces that value instead of throwing; caller values win.
                    dict_pub[item.Key] = item.Value;
                }
            }
            InitData(dict_pub);
        }

        /// <summary>
        /// Every value is written as an escaped JSON string, then the trailing comma is dropped.
        /// Example: a=1, b=2 gives {"a":"1","b":"2"}; an empty dictionary gives {}.
        /// </summary>
        private void InitData(Dictionary<string,string> dict_pub)
        {
            Data = "{";
            foreach(var item in dict_pub)
            { 
                // A null value is written as the empty JSON string "" rather than as null, so
                // every value in Data is a quoted string.
                Data = Data + JsonConvert.ToString(item.Key) + ":" + JsonConvert.ToString(item.Value ?? "") + ",";
            }
            // Length is exactly 1 only when the dictionary was empty; otherwise the last character
            // is the trailing comma from the loop.
            if(Data.Length > 1)
            {
                Data = Data.Substring(0, Data.Length - 1);
            }
            Data = Data + "}";
        }
    }

    public class LogLauncherGameEntity : EntityBase
    {
        public string type { get; set; }
        public string data { get; set; }
    }

    // 启动器日志收集
    public class ClientLog
    {
        [Serializable]
        public class Request
        {
            public string msg { get; set;}
            public string file_name { get; set;}
        }

        [Serializable]
        public class Response
        {
            public int code = -1;
            public string message;
            public string details;
            public string entity;
        }

        /// <summary>
        /// Endpoint path used with the Request and Response types above.
        /// </summary>
        public const string func = "/client-log";
    }
}
