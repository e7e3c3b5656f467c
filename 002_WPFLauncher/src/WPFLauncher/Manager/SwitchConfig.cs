/*
 * Stores which server environment the launcher targets, loaded from switch.conf, and resolves it
 * to the server-list URL. RELEASE and FINAL_03 map to the fixed release URL. Any other switch name
 * is looked up in a JSON dictionary fetched from the development switch URL. A server-type entry
 * in Graylist forces the GRAY key for that lookup, and the stored switch is put back afterwards.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using WPFLauncher.Util;

namespace WPFLauncher.Manager
{
    // 配置文件服务器地址
    public class SwitchConfig : Configuration
    {
        public const string RELEASE             = "RELEASE";
        public const string FINAL_03            = "FINAL_03";
        public const string DEFAULT_DEV_SWITCH  = "QA_101";
        public const string GRAY                = "GRAY";
        public const string RELEASE_URL         = "https://update.example/serverlist/release.json";


        public const string DEFAULT_DEV_SWITCH_URL = "http://203.0.113.10:10103/switch_pc.json";

        #region Property
        public string Switch { get; set; }
        public List<GraySwicth> Graylist { get; set;}
        public class GraySwicth
        {
            public int Type;          // 1 灰度开发 ； 2 店铺灰度

            public long EffectiveTime;        // 生效时间

            public long Deadline;            // 失效时间
        }
        #endregion

        #region Static
        public static SwitchConfig Create()
        {
            var config = Configuration.Create<SwitchConfig>(LocalDataHelper.ApplicationConfigPath + "switch.conf");
            Logger.Default.Info("SWITCH : " + config.Switch);
            return config;
        }
        #endregion

        #region Constructor
        public SwitchConfig()
        {
            Switch = SwitchConfig.RELEASE;
            Graylist = new List<GraySwicth>();
            Save();
        }
        #endregion

        // 根据配置获取serverlist
        public string GetServerListURL()
        {
            string url = "";

            Logger.Default.Info("SWITCH : "+Switch);

            var currSwitch = Switch;

            // 如果加入了灰度服务器，则访问灰度列表
            if (Graylist.Any(x => x.Type == (int)GrayType.SERVER))
            {
                Logger.Default.Debug("访问灰度服务器");
                // This changes the instance property itself, not a local copy; the GRAY check at
                // the end restores it from currSwitch, so the change is only visible during this
                // call.
                Switch = GRAY;
            }

            // 取当前配置
            if (Switch== SwitchConfig.RELEASE|| Switch == FINAL_03) // 默认取得灰度预上线正式环境的地址
            {
                return SwitchConfig.RELEASE_URL;
            }

            // 其余都从远端获取
            string result = Protocol.GetTextByUrl(SwitchConfig.DEFAULT_DEV_SWITCH_URL);

            try
            {
                // A null or malformed reply fails the parse, and a switch name absent from the
                // dictionary throws KeyNotFoundException; both are caught below and leave url as
                // the empty string.
                url = JsonConvert.DeserializeObject<Dictionary<string, string>>(result)[Switch];
            }
            catch (Exception e)
            {
                Logger.Default.Fatal(e, "JSON: " + result);
                Logger.Default.Fatal("SWTICH JSON ERROR FROM REMOTE");
            }
            // Restores only when the switch was swapped to GRAY; if the stored switch was already
            // GRAY, currSwitch is GRAY too and nothing changes.
            if(Switch == GRAY)
            {
                Switch = currSwitch;
            }    
            return url;
        }
    }
}
