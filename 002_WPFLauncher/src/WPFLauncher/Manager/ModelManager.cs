/*
 * Holds the app-wide status in a singleton. Setting the status turns CustomMessageBox.AllowShow
 * off while the status is BEKICKED or LOSENETWORK, and back on for any other status.
 */
using WPFLauncher.Common;
using WPFLauncher.Util;

namespace WPFLauncher.Manager
{
    public class ModelManager : Singleton<ModelManager>
    {
        private AStatus m_appStatus;
        public AStatus AppStatus
        {
            get
            {
                return m_appStatus;
            }
            set
            {
                m_appStatus = value;
                CustomMessageBox.AllowShow = (m_appStatus != AStatus.BEKICKED && m_appStatus != AStatus.LOSENETWORK);
            }
        }
    }
}
