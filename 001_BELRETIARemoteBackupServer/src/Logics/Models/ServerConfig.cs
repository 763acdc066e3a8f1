using System;

namespace BELRETIA.RemoteBackup.Server.Logics.Models
{
    public class ServerConfig
    {
        /// <summary>
        /// GetServerConfig skips records whose id is Guid.Empty and gives new records a fresh Guid.
        /// </summary>
        public Guid id { get; set; }
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string ServerHost { get; set; }

        /// <summary>
        /// 存储至服务器的路径目录
        /// </summary>
        public string BackUpPath { get; set; }

        /// <summary>
        ///最后阶段同步时间
        /// </summary>
        public DateTime UpdateTime { get; set; }
    }
}
