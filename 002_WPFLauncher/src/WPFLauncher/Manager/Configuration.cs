/*
 * Persists a configuration object as JSON. Create loads or builds an instance of a subclass,
 * attaches a JsonHelper for its file and saves at once; Save later writes the current field values
 * back through that helper.
 */
using WPFLauncher.Util;

namespace WPFLauncher.Manager
{
    /// <summary>
    /// 配置管理
    /// </summary>
    public abstract class Configuration
    {
        protected JsonHelper m_confHelper;

        /// <summary>
        /// 配置基类
        /// </summary>
        protected Configuration() { }
        /// <summary>
        /// Does nothing for instances not made through Create, because only Create sets the helper.
        /// </summary>
        public void Save()
        {
            if (m_confHelper != null)
            {
                m_confHelper.SetEntity(this);
            }
        }

        /// <summary>
        /// 创建配置类
        /// </summary>
        /// <typeparam name="ConfigType"></typeparam>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static ConfigType Create<ConfigType>(string filename) where ConfigType : Configuration, new()
        {
            ConfigType config = default(ConfigType);

            FileHandler.CreateDir(FileHandler.GetFileDir(filename));

            JsonHelper confHelper = JsonHelper.Create<ConfigType>(filename, true);

            // When the file yields no entity, a new instance with default field values is used
            // instead.
            config = confHelper.GetEntity<ConfigType>(config);
            if (config == null)
            {
                config = new ConfigType();
            }

            config.m_confHelper = confHelper;
            // Saving right away writes the file even when only defaults were just created.
            config.Save();

            return config;
        }
        
    }
}
