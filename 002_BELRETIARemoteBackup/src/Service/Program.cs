/*
 * Entry point for the service process. Before running BackUpService, it makes the AppDomain base
 * directory the folder that holds this assembly, with a trailing separator. This matters because
 * ServerDb.dll and the log files are found through that base directory.
 */
using System;
using System.IO;
using System.Reflection;
using System.ServiceProcess;

namespace BELRETIA.RemoteBackup.Service
{
    static class Program
    {
        /// <summary>
        /// 服务的主入口点
        /// </summary>
        static void Main()
        {
            var folder = Path.GetDirectoryName(typeof(Program).Assembly.Location) + Path.DirectorySeparatorChar;
            if (AppDomain.CurrentDomain.BaseDirectory != folder)
            {
                //mono-service 以当前目录（无结尾分隔符）为程序目录，改回服务程序所在目录，ServerDb.dll 与日志才在其中
                var setup = typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance);
                ((AppDomainSetup)setup.GetValue(AppDomain.CurrentDomain)).ApplicationBase = folder;
            }
            ServiceBase.Run(new BackUpService());
        }
    }
}
