/*
 * Self-updater. It polls every half second until no process named BELRETIA.RemoteBackup.Server is
 * running. It then unpacks BELRETIAUpdate.zip from its own folder over that same folder, deletes
 * the package, and starts the server executable again. Extraction overwrites existing files and
 * creates any missing subfolders.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;

namespace BELRETIA.RemoteBackup.Update
{
    public static class Program
    {
        /// <summary>
        /// 等待服务端退出，用升级包覆盖程序目录，再重新打开服务端
        /// </summary>
        static void Main()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            while (Process.GetProcessesByName("BELRETIA.RemoteBackup.Server").Length > 0)
            {
                Thread.Sleep(500);
            }
            ApplyUpdate(folder);
            Process.Start(folder + "BELRETIA.RemoteBackup.Server.exe");
        }

        /// <summary>
        /// 把目录下的 BELRETIAUpdate.zip 解压覆盖到该目录，然后删除升级包
        /// </summary>
        public static void ApplyUpdate(string folder)
        {
            var zip = folder + "BELRETIAUpdate.zip";
            using (var archive = ZipFile.OpenRead(zip))
            {
                foreach (var entry in archive.Entries)
                {
                    // An entry with an empty Name is a directory entry whose FullName ends in a
                    // slash, so there is no file to extract.
                    if (entry.Name.Length == 0)
                    {
                        continue;
                    }
                    var path = Path.Combine(folder, entry.FullName);
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                }
            }
            File.Delete(zip);
        }
    }
}
