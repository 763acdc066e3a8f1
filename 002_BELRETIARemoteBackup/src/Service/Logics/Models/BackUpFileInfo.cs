namespace BELRETIA.RemoteBackup.Service.Logics.Models
{
    /// <summary>
    /// 返回的文件分片信息
    /// </summary>
    public class BackUpFileInfo
    {
        /// <summary>
        /// 同步状态：BeginSyncFile 开始同步 SyncFileError 同步失败 FinishSyncFile 同步出去完成
        /// </summary>
        public string state { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 文件大小
        /// </summary>
        public long FileLength { get; set; }
        /// <summary>
        /// 分片数量
        /// </summary>
        public int PartCount { get; set; }
        /// <summary>
        /// 文件MD5字符串
        /// </summary>
        public string FileMd5 { get; set; }
    }
}
