namespace WPFLauncher.Manager
{
    /// <summary>
    /// 主框架错误状态码
    /// </summary>
    public enum AStatus
    {
        /// <summary>
        /// -1 places NONE before INIT, which is 0; the rest count up, from LOGIN 1 to LOSENETWORK
        /// 5.
        /// </summary>
        NONE = -1,
        /// <summary>
        /// 初始化状态
        /// </summary>
        INIT,
        /// <summary>
        /// 登入状态
        /// </summary>
        LOGIN,
        /// <summary>
        /// 登出状态
        /// </summary>
        LOGOUT,
        /// <summary>
        /// 关机
        /// </summary>
        SHUTDOWN,
        /// <summary>
        /// 被提下线
        /// </summary>
        BEKICKED,
        /// <summary>
        /// 网络异常
        /// </summary>
        LOSENETWORK,
    }
}
