/*
 * Runs two HTTP listeners inside the service: a control API bound to loopback port 6773, and a
 * backup receiver on port 6772 for any host name. On the control API, the sign query value either
 * starts or stops the receiver, or, for any other value, reports whether the receiver is
 * listening. The receiver takes URL-encoded form posts that each carry one chunk of a file. It
 * appends the chunks to a .tmp file in the configured backup folder, and on the last chunk it
 * checks length and MD5 before renaming the file into place. Both listeners go through Listen,
 * which serves requests one at a time on a background thread.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using BELRETIA.RemoteBackup.Server.Logics;
using BELRETIA.RemoteBackup.Service.Logics.Models;
using Newtonsoft.Json;
using NK.Utility.Library;

namespace BELRETIA.RemoteBackup.Service.Logics
{
    /// <summary>
    /// 本地接口（6773）与备份监听（6772）
    /// </summary>
    public class ListenerHelper
    {
        /// <summary>
        /// Static, so there is one control API and one receiver per process; null means closed.
        /// </summary>
        private static HttpListener localApi;
        private static HttpListener serverListener;

        #region 本地接口
        /// <summary>
        /// 开启本地接口
        /// </summary>
        public static void StartLocalApi()
        {
            localApi = Listen("http://127.0.0.1:6773/Api/", LocalApi);
        }

        /// <summary>
        /// 关闭本地接口
        /// </summary>
        public static void StopLocalApi()
        {
            if (localApi != null)
            {
                localApi.Close();
                localApi = null;
            }
        }

        private static string LocalApi(HttpListenerRequest request)
        {
            // A missing sign or any value other than the two commands falls through to the state
            // query. For example, sign=GetServerListenerState answers "no" until the receiver is
            // started.
            switch (request.QueryString["sign"])
            {
                case "StartServerListener":
                    return StartServerListener();
                case "StopServerListener":
                    StopServerListener();
                    return "ok";
                default:
                    return serverListener != null && serverListener.IsListening ? "ok" : "no";
            }
        }
        #endregion

        #region 备份监听
        /// <summary>
        /// 开启备份监听，成功返回 ok，否则返回错误信息
        /// </summary>
        public static string StartServerListener()
        {
            try
            {
                // Starting again while the receiver is already listening opens no second listener
                // on the same prefix and still answers ok.
                if (serverListener == null || !serverListener.IsListening)
                {
                    // The + wildcard accepts requests for any host name on port 6772, unlike the
                    // loopback-only control API. If Listen throws here (for example, port busy or
                    // prefix not permitted), the catch below handles it.
                    serverListener = Listen("http://+:6772/Api/", SyncFileRequest);
                }
                return "ok";
            }
            catch (Exception ex)
            {
                Log.WriteLog("开启备份监听出错:" + ex.Message, false);
                // The exception message becomes the reply body, so a control API caller sees it in
                // place of ok.
                return ex.Message;
            }
        }

        /// <summary>
        /// 关闭备份监听
        /// </summary>
        public static void StopServerListener()
        {
            if (serverListener != null)
            {
                serverListener.Close();
                serverListener = null;
            }
        }

        /// <summary>
        /// Parses the body by hand as application/x-www-form-urlencoded. Pairs are split on &amp;,
        /// and each pair is split on its first = only, so values that contain = stay whole. A key
        /// with no = gets an empty value. A duplicated key keeps every value, and the
        /// NameValueCollection indexer returns them joined with commas.
        /// </summary>
        private static string SyncFileRequest(HttpListenerRequest request)
        {
            var form = new NameValueCollection();
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                foreach (var pair in reader.ReadToEnd().Split('&'))
                {
                    var parts = pair.Split(new[] { '=' }, 2);
                    form.Add(WebUtility.UrlDecode(parts[0]), parts.Length > 1 ? WebUtility.UrlDecode(parts[1]) : string.Empty);
                }
            }
            // The reply is the BackUpFileInfo as JSON. Its state tells the sender to send the next
            // chunk, that the file is complete, or that the upload failed.
            return JsonConvert.SerializeObject(SyncFile(form));
        }

        /// <summary>
        /// 接收文件分片：第一片新建临时文件，其后追加，最后一片校验长度与 MD5 后改为正式文件
        /// </summary>
        private static BackUpFileInfo SyncFile(NameValueCollection form)
        {
            // Starts in the failure state, so every early return and every caught exception
            // replies SyncFileError.
            var info = new BackUpFileInfo { state = "SyncFileError" };
            try
            {
                // GetFileName drops any directory part of the sent name, so the file lands
                // directly in the backup folder; for example, ../x.bak becomes x.bak.
                info.FileName = Path.GetFileName(form["FileName"]);
                // A missing or non-numeric field throws here and ends in the catch, leaving
                // SyncFileError.
                info.FileLength = long.Parse(form["FileLength"]);
                info.PartCount = int.Parse(form["PartCount"]);
                info.FileMd5 = form["FileMd5"];
                // Every chunk carries its own encoded timestamp, which is decoded and checked
                // before anything touches the disk.
                if (!CommonHelper.VerifyTimestamp(CommonHelper.DeCodeRequestParam(form["timestamp"])))
                {
                    return info;
                }
                // The backup folder is read from the config store on every chunk. If none is
                // configured, nothing is written.
                var config = LiteDBHelper.GetServerConfig();
                if (config == null || string.IsNullOrEmpty(config.BackUpPath))
                {
                    return info;
                }
                var partIndex = int.Parse(form["PartIndex"]);
                var data = Convert.FromBase64String(form["data"]);
                var file = Path.Combine(config.BackUpPath, info.FileName);
                var tempFile = file + ".tmp";
                // Chunk 0 creates or truncates the .tmp file, and every later index appends to it.
                // The sender must therefore send chunks in order, each exactly once, starting at
                // 0.
                using (var stream = new FileStream(tempFile, partIndex == 0 ? FileMode.Create : FileMode.Append))
                {
                    stream.Write(data, 0, data.Length);
                }
                // With PartCount 2, index 0 appends, replies BeginSyncFile and returns. Index 1 is
                // the last chunk and goes on to verification.
                if (partIndex < info.PartCount - 1)
                {
                    info.state = "BeginSyncFile";
                    return info;
                }
                // The whole temp file is compared with the declared length and with the MD5 sent
                // on every chunk. The string comparison is case-sensitive against the lowercase
                // hex that GetFileMd5 produces.
                if (new FileInfo(tempFile).Length == info.FileLength && GetFileMd5(tempFile) == info.FileMd5)
                {
                    // Any earlier backup with the same name is removed first, because File.Move
                    // does not overwrite. File.Delete on a missing file does nothing.
                    File.Delete(file);
                    File.Move(tempFile, file);
                    info.state = "FinishSyncFile";
                }
                else
                {
                    // On a mismatch the partial file is removed, so neither the .tmp nor the final
                    // file remains, and the reply stays SyncFileError.
                    File.Delete(tempFile);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("同步文件出错:" + ex.Message, false);
            }
            return info;
        }

        private static string GetFileMd5(string file)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(file))
            {
                // BitConverter gives pairs like 1A-2B; removing the dashes and lowercasing gives
                // 32 hex digits such as 1a2b….
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();
            }
        }
        #endregion

        /// <summary>
        /// 开启监听，逐个处理请求并以处理结果作答
        /// </summary>
        private static HttpListener Listen(string prefix, Func<HttpListenerRequest, string> handler)
        {
            // The listener starts before the thread does, so a bad prefix or a busy port throws to
            // the caller. After that, requests are handled strictly one after another, and a slow
            // handler delays the next request.
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        // GetContext throws once Close has stopped the listener, which ends the
                        // loop and the thread.
                        return;
                    }
                    try
                    {
                        // The handler's string is sent as UTF-8 with the default status of 200.
                        var bytes = Encoding.UTF8.GetBytes(handler(context.Request));
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                    catch (Exception ex)
                    {
                        // A handler exception is logged, and the loop goes on to the next request.
                        Log.WriteLog("处理请求出错:" + ex.Message, false);
                    }
                }
            }) { IsBackground = true }.Start();
            return listener;
        }
    }
}
