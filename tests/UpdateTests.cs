/*
 * Tests both ends of the update path. The first test starts the stub update server on port 6780
 * with only package 1000.zip available. It then checks that MainForm.CheckUpdate neither adds to
 * the logs nor leaves a BELRETIAUpdate.zip in the program folder. The second test builds a package
 * in a temp folder and checks the result of ApplyUpdate: an existing file is overwritten, a nested
 * folder is created for sub/b.txt, and the package is deleted.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using BELRETIA.RemoteBackup.Server;
using Xunit;

namespace BELRETIA.RemoteBackup.Tests
{
    /// <summary>
    /// 升级检测与升级程序
    /// </summary>
    public class UpdateTests
    {
        private static string NewFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "belretia-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string ReadLogs()
        {
            // Joins every dated log file in the program folder, so a before-and-after comparison
            // detects any line written in between.
            return string.Concat(Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "Log*.txt").Select(File.ReadAllText));
        }

        [Fact]
        public void CheckUpdateWithNoNewerPackageGoesOn()
        {
            var folder = NewFolder();
            // An empty file is enough, because the stub server decides versions by file name only.
            File.WriteAllText(folder + "1000.zip", "");
            var listener = UpdateCenter.Program.Start(folder, "http://127.0.0.1:6780/");
            try
            {
                var logs = ReadLogs();
                using (var form = new MainForm())
                {
                    form.CheckUpdate();
                }
                Assert.Equal(logs, ReadLogs());
                Assert.False(File.Exists(AppDomain.CurrentDomain.BaseDirectory + "BELRETIAUpdate.zip"));
            }
            finally
            {
                // Closing the listener makes the stub's GetContext throw, which ends its thread.
                // The finally block frees port 6780 even when an assertion fails.
                listener.Close();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void UpdaterAppliesThePackageAndRemovesIt()
        {
            var folder = NewFolder();
            File.WriteAllText(folder + "a.txt", "old");
            using (var archive = ZipFile.Open(folder + "BELRETIAUpdate.zip", ZipArchiveMode.Create))
            {
                // a.txt replaces the existing "old" file, and sub/b.txt checks that missing
                // subfolders are created.
                using (var writer = new StreamWriter(archive.CreateEntry("a.txt").Open())) writer.Write("new");
                using (var writer = new StreamWriter(archive.CreateEntry("sub/b.txt").Open())) writer.Write("b");
            }
            BELRETIA.RemoteBackup.Update.Program.ApplyUpdate(folder);
            Assert.Equal("new", File.ReadAllText(folder + "a.txt"));
            Assert.Equal("b", File.ReadAllText(folder + "sub/b.txt"));
            Assert.False(File.Exists(folder + "BELRETIAUpdate.zip"));
            Directory.Delete(folder, true);
        }
    }
}
