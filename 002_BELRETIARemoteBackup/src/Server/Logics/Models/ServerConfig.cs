using System;

namespace BELRETIA.RemoteBackup.Server.Logics.Models
{
    /// <summary>
    /// 服务端交互配置
    /// </summary>
    public class ServerConfig
    {
        /// <summary>
        /// 配置主键
        /// </summary>
        public Guid id { get; set; }
        /// <summary>
        /// 服务器地址
        /// </summary>
        public string ServerHost { get; set; }
        /// <summary>
        /// 备份目录
        /// </summary>
        public string BackUpPath { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime UpdateTime { get; set; }
    }
}
