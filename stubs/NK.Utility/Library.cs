// 替身：NK.Utility 工具库（厂商内部库，无法获取）的 NK.Utility.Library 部分，
// 只含本项目调用的成员，按调用方的用法真实实现。
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace NK.Utility.Library
{
    /// <summary>
    /// RSA 加解密与签名（密钥为 RSA XML，密文与签名为 Base64）
    /// </summary>
    public static class RsaHelper
    {
        private static RSACryptoServiceProvider Create(string xmlKey)
        {
            var rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(xmlKey);
            return rsa;
        }

        public static string RSAEncrypt(string publicKey, string text)
        {
            using (var rsa = Create(publicKey))
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), false));
        }

        public static string RSADecrypt(string privateKey, string text)
        {
            using (var rsa = Create(privateKey))
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
        }

        public static string RsaPrivateKeySign(string privateKey, string text)
        {
            using (var rsa = Create(privateKey))
                return Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(text), "SHA1"));
        }

        public static bool RsaPublicKeyVerify(string publicKey, string text, string sign)
        {
            using (var rsa = Create(publicKey))
                return rsa.VerifyData(Encoding.UTF8.GetBytes(text), "SHA1", Convert.FromBase64String(sign));
        }
    }

    /// <summary>
    /// DES 加解密（8 位密钥，结果为 Base64）
    /// </summary>
    public static class EncryptHelper
    {
        private static string Transform(string text, string key, bool encode)
        {
            using (var des = new DESCryptoServiceProvider())
            {
                des.Key = des.IV = Encoding.ASCII.GetBytes(key);
                var input = encode ? Encoding.UTF8.GetBytes(text) : Convert.FromBase64String(text);
                var transform = encode ? des.CreateEncryptor() : des.CreateDecryptor();
                var output = transform.TransformFinalBlock(input, 0, input.Length);
                return encode ? Convert.ToBase64String(output) : Encoding.UTF8.GetString(output);
            }
        }

        public static string DESEncode(string text, string key)
        {
            return Transform(text, key, true);
        }

        public static string DESDecode(string text, string key)
        {
            return Transform(text, key, false);
        }
    }

    public static class DateHelper
    {
        /// <summary>
        /// Unix 时间戳（秒）
        /// </summary>
        public static string GetTimeStamp()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        }
    }

    public static class Log
    {
        /// <summary>
        /// 写入程序目录下按日期命名的日志文件
        /// </summary>
        public static void WriteLog(string text, bool isError)
        {
            try
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log" + DateTime.Now.ToString("yyyyMMdd") + ".txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }
    }

    public static class HttpHelper
    {
        private class TimeoutWebClient : WebClient
        {
            public int Timeout;

            protected override WebRequest GetWebRequest(Uri address)
            {
                var request = base.GetWebRequest(address);
                request.Timeout = Timeout;
                return request;
            }
        }

        private static string Request(int timeoutMs, Func<WebClient, byte[]> send)
        {
            try
            {
                using (var client = new TimeoutWebClient { Timeout = timeoutMs })
                    return Encoding.UTF8.GetString(send(client));
            }
            catch (WebException ex) when (ex.Status == WebExceptionStatus.Timeout)
            {
                return "操作超时";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static string HttpGet(string url, int timeoutMs)
        {
            return Request(timeoutMs, c => c.DownloadData(url));
        }

        public static string HttpPost(string url, NameValueCollection form, int timeoutSeconds)
        {
            return Request(timeoutSeconds * 1000, c => c.UploadValues(url, form));
        }
    }

    public static class JsonHelper
    {
        public static T JsonToObject<T>(string json)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
