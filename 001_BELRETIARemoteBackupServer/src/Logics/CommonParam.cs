namespace BELRETIA.RemoteBackup.Server.Logics
{
    /// <summary>
    /// 公共参数
    /// </summary>
    public class CommonParam
    {
        /// <summary>
        /// 本地主机
        /// </summary>
        public static string LocalHost { get { return "http://127.0.0.1:6773/Api/?"; } }

        /// <summary>
        /// 服务器地址
        /// </summary>
        public static string ServerHost { get { return NK.Utility.WinForm.Library.WinServiceApiHelper.GetIPv4Address(); } }

        /// <summary>
        /// 远程服务器地址
        /// </summary>
        public static string BELRETIAServerHost { get { return System.Configuration.ConfigurationManager.AppSettings["BELRETIAServerHost"]; } }

        /// <summary>
        /// 远程服务器API名称
        /// </summary>
        public static string BELRETIAServerHostApiName { get { return "BELRETIAServerApi"; } }
    }
}
