/*
 * Holds the launcher's three configuration objects, which stay null until Init builds them. They
 * are the switch config and two file-backed configurations under ApplicationConfigPath: one holds
 * the update URLs and one holds the update state.
 */
using WPFLauncher.Common;
using WPFLauncher.Util;

namespace WPFLauncher.Manager
{
    public class ConfigManager : Singleton<ConfigManager>
    {
        public SwitchConfig SwitchConfigUrl { get; private set; }
        public UpdateQAConfig UpdateQA { get; private set; }
        public UpdateConfig Update { get; private set; }

        public void Init()
        {
            SwitchConfigUrl = SwitchConfig.Create();
            // The file name is joined by plain concatenation, so ApplicationConfigPath has to end
            // with a separator for the file to land inside that folder.
            UpdateQA = Configuration.Create<UpdateQAConfig>(LocalDataHelper.ApplicationConfigPath + "update_qa.conf");
            Update = Configuration.Create<UpdateConfig>(LocalDataHelper.ApplicationConfigPath + "update.conf");
        }
    }

    // 更新地址; 默认指向本机
    public class UpdateQAConfig : Configuration
    {
        // 版本列表
        public string UpdateVersionUrl { get; set; } = "http://127.0.0.1:8080/update/version.txt";
        // 灰度版本列表
        public string GrayVersionUrl { get; set; } = "http://127.0.0.1:8080/update/gray_version.txt";
        // 更新公告页面
        public string UpdateNoticeUrl { get; set; } = "http://127.0.0.1:8080/update/notice.html";
    }

    // 更新状态, 启动器读取
    public class UpdateConfig : Configuration
    {
        private bool m_needDisplayUpdate;

        /// <summary>
        /// 安装了补丁后为true, 启动器据此显示更新内容. 设置即保存
        /// </summary>
        public bool NeedDisplayUpdate
        {
            get { return m_needDisplayUpdate; }
            set
            {
                m_needDisplayUpdate = value;
                // Every assignment writes the file, even when the value does not change.
                Save();
            }
        }
    }
}
