/*
 * InstallUtil finds this class through RunInstaller. It registers the service under LocalSystem
 * with automatic start, and its ServiceName must equal the one BackUpService sets.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace BELRETIA.RemoteBackup.Service
{
    /// <summary>
    /// 服务安装程序，供 InstallUtil 安装与卸载服务
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : Installer
    {
        public ProjectInstaller()
        {
            Installers.Add(new ServiceProcessInstaller { Account = ServiceAccount.LocalSystem });
            Installers.Add(new ServiceInstaller { ServiceName = "BELRETIARemoteBackUpService", StartType = ServiceStartMode.Automatic });
        }
    }
}
