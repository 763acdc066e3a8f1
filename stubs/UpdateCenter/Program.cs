// 替身：厂商的更新服务器（无法获取）。目录中的升级包以版本号命名（如 1001.zip）：
// POST /BELRETIAServerApi/GetRemoteBackupVersionInfo 回答有无比 number 更新的包，GET /BELRETIAUpdateFiles/<文件> 下载该包。
// 用法：mono bin/UpdateCenter.exe <升级包目录> <前缀，如 http://127.0.0.1:6780/>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace UpdateCenter
{
    public static class Program
    {
        static void Main(string[] args)
        {
            Start(args[0], args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// 在前缀上开始应答，返回监听以便关闭
        /// </summary>
        public static HttpListener Start(string folder, string prefix)
        {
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
                        return;
                    }
                    var body = Answer(context, folder);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static byte[] Answer(HttpListenerContext context, string folder)
        {
            var path = context.Request.Url.AbsolutePath;
            if (path.EndsWith("/BELRETIAServerApi/GetRemoteBackupVersionInfo"))
            {
                using (var reader = new StreamReader(context.Request.InputStream))
                {
                    var number = int.Parse(Regex.Match(reader.ReadToEnd(), @"(^|&)number=(\d+)").Groups[2].Value);
                    var newest = Directory.GetFiles(folder, "*.zip")
                        .Select(f => Path.GetFileNameWithoutExtension(f))
                        .Where(n => n.All(char.IsDigit) && int.Parse(n) > number)
                        .OrderByDescending(int.Parse).FirstOrDefault();
                    var json = newest == null ? "{\"state\":\"1\",\"msg\":\"0\",\"data\":\"\"}" : "{\"state\":\"1\",\"msg\":\"1\",\"data\":\"" + newest + ".zip\"}";
                    return Encoding.UTF8.GetBytes(json);
                }
            }
            var file = Path.Combine(folder, Path.GetFileName(path));
            if (path.Contains("/BELRETIAUpdateFiles/") && File.Exists(file))
            {
                return File.ReadAllBytes(file);
            }
            context.Response.StatusCode = 404;
            return new byte[0];
        }
    }
}
