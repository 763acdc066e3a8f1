/*
 * Exercises the service's ListenerHelper in-process over real HTTP. The constructor opens the
 * loopback control API and points the shared config at a fresh temp folder. Dispose closes both
 * listeners and deletes that folder. xUnit creates a new instance for each test, so every test
 * starts with the receiver stopped and an empty backup folder. The service alias keeps the service
 * assembly's types apart from the window assembly's types of the same name, so the last test can
 * check that the two sides interoperate.
 */
extern alias service;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using BELRETIA.RemoteBackup.Server.Logics;
using NK.Utility.Library;
using Xunit;
using BackUpFileInfo = service::BELRETIA.RemoteBackup.Service.Logics.Models.BackUpFileInfo;
using ListenerHelper = service::BELRETIA.RemoteBackup.Service.Logics.ListenerHelper;
using ServiceHelper = service::BELRETIA.RemoteBackup.Service.Logics.CommonHelper;

namespace BELRETIA.RemoteBackup.Tests
{
    /// <summary>
    /// 服务的本地接口、备份监听与两端的加解密
    /// </summary>
    public class ServiceTests : IDisposable
    {
        /// <summary>
        /// A unique folder per instance, so files left by one test cannot satisfy another.
        /// </summary>
        private readonly string backUpPath = Path.Combine(Path.GetTempPath(), "belretia-" + Guid.NewGuid().ToString("N"));

        public ServiceTests()
        {
            ListenerHelper.StartLocalApi();
            Directory.CreateDirectory(backUpPath);
            var config = LiteDBHelper.GetServerConfig();
            config.BackUpPath = backUpPath + "/";
            LiteDBHelper.SaveServerConfig(config);
        }

        public void Dispose()
        {
            ListenerHelper.StopServerListener();
            ListenerHelper.StopLocalApi();
            Directory.Delete(backUpPath, true);
        }

        private static string Api(string sign)
        {
            // Sends the command as the sign query value with a 10 second timeout. HttpHelper
            // returns transport errors as message text rather than throwing, so they surface as a
            // failed equality check.
            return HttpHelper.HttpGet(CommonParam.LocalHost + "sign=" + sign, 10 * 1000);
        }

        private static string Md5(byte[] data)
        {
            using (var md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLower();
            }
        }

        /// <summary>
        /// Posts one chunk of a two-part upload and returns only the reply's state. FileLength and
        /// FileMd5 always describe the whole file, not the chunk.
        /// </summary>
        private static string Send(string fileName, byte[] file, string md5, string timestamp, int partIndex, byte[] part)
        {
            var form = new NameValueCollection
            {
                { "timestamp", timestamp }, { "FileName", fileName }, { "FileLength", file.Length.ToString() },
                { "PartCount", "2" }, { "FileMd5", md5 }, { "PartIndex", partIndex.ToString() }, { "data", Convert.ToBase64String(part) }
            };
            var reply = HttpHelper.HttpPost("http://127.0.0.1:6772/Api/?sign=SyncFile", form, 30);
            // A reply that is not JSON gives null from JsonToObject, and reading state then
            // throws, which fails the test.
            return JsonHelper.JsonToObject<BackUpFileInfo>(reply).state;
        }

        [Fact]
        public void LocalApiStartsAndStopsTheListener()
        {
            // Any unrecognised sign is a state query, so this reads the receiver state before
            // anything has started it.
            Assert.Equal("no", Api("GetServerListenerState"));
            Assert.Equal("ok", Api("StartServerListener"));
            Assert.Equal("ok", Api("GetServerListenerState"));
            Assert.Equal("ok", Api("StopServerListener"));
            Assert.Equal("no", Api("GetServerListenerState"));
        }

        [Fact]
        public void FileSentInTwoPartsLandsWhole()
        {
            // 5000 bytes sent as 3000 plus 2000, so both chunks are non-empty and the first one is
            // not the whole file.
            var file = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
            Assert.Equal("ok", Api("StartServerListener"));
            var md5 = Md5(file);
            // Each chunk gets a fresh timestamp because the service verifies it on every chunk.
            Assert.Equal("BeginSyncFile", Send("db.bak", file, md5, CommonHelper.CreateTimestamp(), 0, file.Take(3000).ToArray()));
            Assert.Equal("FinishSyncFile", Send("db.bak", file, md5, CommonHelper.CreateTimestamp(), 1, file.Skip(3000).ToArray()));
            Assert.Equal(file, File.ReadAllBytes(Path.Combine(backUpPath, "db.bak")));
        }

        [Fact]
        public void WrongMd5OrBadTimestampLeavesNoFile()
        {
            var file = new byte[] { 1, 2, 3, 4 };
            Assert.Equal("ok", Api("StartServerListener"));
            // The first chunk of bad.bak only goes into bad.bak.tmp, and its reply is not
            // asserted.
            Send("bad.bak", file, Md5(file), CommonHelper.CreateTimestamp(), 0, new byte[] { 1, 2 });
            // The last chunk declares the MD5 of empty data, so verification fails and the service
            // deletes the temp file.
            Assert.Equal("SyncFileError", Send("bad.bak", file, Md5(new byte[0]), CommonHelper.CreateTimestamp(), 1, new byte[] { 3, 4 }));
            Assert.Equal("SyncFileError", Send("old.bak", file, Md5(file), CommonHelper.EnCodeRequestParam("2020"), 0, file));
            // Built as BELRETIA, then the Unix seconds from an hour ago, then xj, which the
            // service rejects as too old.
            var hourAgo = "BELRETIA" + (long.Parse(DateHelper.GetTimeStamp()) - 3600) + "xj";
            Assert.Equal("SyncFileError", Send("old.bak", file, Md5(file), CommonHelper.EnCodeRequestParam(hourAgo), 0, file));
            // An empty folder shows that none of the rejected uploads left a .tmp file or a final
            // file behind.
            Assert.Empty(Directory.GetFiles(backUpPath));
        }

        [Fact]
        public void WindowAndServiceReadEachOther()
        {
            // Each round trip crosses sides, window to service and service to window, including
            // non-ASCII text.
            Assert.Equal("BELRETIA1xj", ServiceHelper.DeCodeRequestParam(CommonHelper.EnCodeRequestParam("BELRETIA1xj")));
            Assert.Equal("备份", CommonHelper.DeCodeRequestParam(ServiceHelper.EnCodeRequestParam("备份")));
            // A signature made on the service side must verify on the window side for the exact
            // same text only.
            var sign = ServiceHelper.RsaSign("SyncFile");
            Assert.True(CommonHelper.VerifySign("SyncFile", sign));
            Assert.False(CommonHelper.VerifySign("SyncFile2", sign));
            Assert.True(CommonHelper.VerifyTimestamp(ServiceHelper.CreateTimestamp()));
            Assert.False(CommonHelper.VerifyTimestamp("BELRETIA" + (long.Parse(DateHelper.GetTimeStamp()) - 3600) + "xj"));
        }
    }
}
