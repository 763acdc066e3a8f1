/*
 * Tests the window side's config store. After ServerDb.dll is deleted, reading the config must
 * give a non-empty id and this machine's IPv4 address as host, and a saved backup path must be
 * read back under the same id. The assembly attribute runs all tests one at a time, since they
 * share that file and fixed ports.
 */
using System;
using System.IO;
using BELRETIA.RemoteBackup.Server.Logics;
using NK.Utility.WinForm.Library;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BELRETIA.RemoteBackup.Tests
{
    /// <summary>
    /// 窗口端配置信息的读取与保存
    /// </summary>
    public class ConfigTests
    {
        [Fact]
        public void FirstConfigIsCreatedAndSavedPathIsReadBack()
        {
            File.Delete(AppDomain.CurrentDomain.BaseDirectory + "ServerDb.dll");
            var config = LiteDBHelper.GetServerConfig();
            Assert.NotEqual(Guid.Empty, config.id);
            Assert.Equal(WinServiceApiHelper.GetIPv4Address(), config.ServerHost);

            config.BackUpPath = "/tmp/belretia-backup/";
            Assert.True(LiteDBHelper.SaveServerConfig(config));
            var saved = LiteDBHelper.GetServerConfig();
            Assert.Equal(config.id, saved.id);
            Assert.Equal("/tmp/belretia-backup/", saved.BackUpPath);
        }
    }
}
