/*
 * Windows service wrapper around ListenerHelper. Starting the service opens only the loopback
 * control API, so the backup receiver stays off until that API is asked to start it. Stopping
 * closes the backup receiver first and then the control API.
 */
using System.ServiceProcess;
using BELRETIA.RemoteBackup.Service.Logics;

namespace BELRETIA.RemoteBackup.Service
{
    /// <summary>
    /// 易备远程备份服务
    /// </summary>
    public class BackUpService : ServiceBase
    {
        public BackUpService()
        {
            // This name must equal the ServiceName that ProjectInstaller registers, so that the
            // installed service and this instance refer to the same service.
            ServiceName = "BELRETIARemoteBackUpService";
        }

        /// <summary>
        /// 服务启动：开启本地接口
        /// </summary>
        protected override void OnStart(string[] args)
        {
            ListenerHelper.StartLocalApi();
        }

        /// <summary>
        /// 服务停止：关闭备份监听与本地接口
        /// </summary>
        protected override void OnStop()
        {
            ListenerHelper.StopServerListener();
            ListenerHelper.StopLocalApi();
        }
    }
}
