/*
 * Wraps the encryption used for traffic with the remote server. Encoding a request parameter
 * RSA-encrypts it with the remote public key and then DES-encodes the result with the shared
 * remote key. Decoding peels the layers in reverse order, DES first and then RSA with the local
 * private key. Timestamps are a fixed prefix and suffix around the current time stamp, checked
 * against a 300-unit window. Every method catches exceptions and returns an empty string or false,
 * so callers must treat an empty result as failure.
 */
using NK.Utility.Library;
using System;
using BELRETIA.RemoteBackup.Service.Properties;

namespace BELRETIA.RemoteBackup.Service.Logics
{
    public class CommonHelper
    {
        public static string DeCodeRequestParam(string param)
        {
            try
            {
                // DES is the outer layer, so it is removed first, and the inner RSA ciphertext is
                // then decrypted with this side's private key.
                return RsaHelper.RSADecrypt(Resources.RsaPrivateKey, EncryptHelper.DESDecode(param, Resources.RemoteDesKey));
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public static string EnCodeRequestParam(string param)
        {
            try
            {
                return EncryptHelper.DESEncode(RsaHelper.RSAEncrypt(Resources.RemoteRsaPublickey, param), Resources.RemoteDesKey);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 创建时间戳
        /// </summary>
        /// <returns></returns>
        public static string CreateTimestamp()
        {
            try
            {
                // The result is the 8-character prefix, then the time stamp digits, then the
                // 2-character suffix "xj"; VerifyTimestamp depends on these exact lengths.
                return "BELRETIA" + DateHelper.GetTimeStamp() + "xj";
            }
            catch (Exception e)
            {
                return "";
            }
        }
        public static bool VerifyTimestamp(string timestamp)
        {
            try
            {
                long time;
                // Substring(8, Length - 10) strips the prefix and suffix, so the prefix followed
                // by "12345xj" yields 12345. Length > 13 requires at least four characters between
                // them. The parsed value must also lie within 300, in GetTimeStamp's units, of the
                // current time stamp.
                if (timestamp.StartsWith("BELRETIA") && timestamp.EndsWith("xj") && timestamp.Length > 13
                    && long.TryParse(timestamp.Substring(8, timestamp.Length - 10), out time)
                    && Math.Abs(long.Parse(DateHelper.GetTimeStamp()) - time) <= 300)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // A null timestamp reaches this point through StartsWith and is reported as
                // invalid.
                Log.WriteLog("时间戳异常:" + ex.Message, false);
                return false;
            }
        }

        #region 对 当前跟 远程服务器 的加解密函数进行封装
        /// <summary>
        /// Des加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string DesEncode(string str)
        {
            try
            {
                return EncryptHelper.DESEncode(str, Resources.RemoteDesKey);
            }
            catch (Exception e)
            {
                return "";
            }
        }
        /// <summary>
        /// DES解密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string DesDecode(string str)
        {
            try
            {
                // An empty string comes back on any failure, so a decode error cannot be told
                // apart from decoding an empty value.
                return EncryptHelper.DESDecode(str, Resources.RemoteDesKey);
            }
            catch (Exception e)
            {
                return "";
            }
        }

        /// <summary>
        /// RSA签名
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string RsaSign(string str)
        {
            try
            {
                // The message is signed with the local private key, and the signature is then
                // given the same DES outer layer used for request parameters.
                return DesEncode(RsaHelper.RsaPrivateKeySign(Resources.RsaPrivateKey, str));
            }
            catch (Exception e)
            {
                return "";
            }
        }
        #endregion
    }
}
