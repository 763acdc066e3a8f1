/*
 * Wraps payloads for the remote server in two layers, RSA first and then DES with a shared key,
 * and unwraps them in the reverse order. Timestamps are built as a marked plain string and passed
 * through the same encoding, while VerifyTimestamp checks a string that is already decoded. Every
 * helper except VerifySign turns any failure into an empty string or false, so callers must treat
 * those values as errors rather than as results.
 */
using NK.Utility.Library;
using BELRETIA.RemoteBackup.Server.Properties;
using System;

namespace BELRETIA.RemoteBackup.Server.Logics
{
    public class CommonHelper
    {
        /// <summary>
        /// 对请求的参数进行解密
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string DeCodeRequestParam(string param)
        {
            // DES is removed before RSA, the reverse of the order EnCodeRequestParam applies; a
            // wrong key or malformed input yields an empty string.
            try
            {
                return RsaHelper.RSADecrypt(Resources.RsaPrivateKey, EncryptHelper.DESDecode(param, Resources.RemoteDesKey));
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 对返回的参数进行加密
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static string EnCodeRequestParam(string param)
        {
            try
            {
                return EncryptHelper.DESEncode(RsaHelper.RSAEncrypt(Resources.RemoteRsaPublickey, param), Resources.RemoteDesKey);
            }
            catch (Exception ex)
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
                // Produces, for example, "BELRETIA" + "1700000000" + "xj" before encoding, so the
                // receiver must decode it before calling VerifyTimestamp.
                return EnCodeRequestParam("BELRETIA" + DateHelper.GetTimeStamp() + "xj");
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// 验证时间戳的合法性（与当前时间相差 5 分钟以内）
        /// </summary>
        /// <param name="timestamp"></param>
        /// <returns></returns>
        public static bool VerifyTimestamp(string timestamp)
        {
            try
            {
                long time;
                // A length above 13 leaves at least four characters between the 8-character prefix
                // and the 2-character suffix. For "BELRETIA1700000000xj" (length 20), Substring(8,
                // 10) yields "1700000000", which is accepted if it lies within 300 of the current
                // stamp in either direction. A null input throws and is caught as false.
                if (timestamp.StartsWith("BELRETIA")&&timestamp.EndsWith("xj")&&timestamp.Length>13
                    && long.TryParse(timestamp.Substring(8, timestamp.Length - 10), out time)
                    && Math.Abs(long.Parse(DateHelper.GetTimeStamp()) - time) <= 300)
                {
                    return  true;
                }
                return false;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// DE加密
        /// </summary>
        /// <param name="str">加密字符串</param>
        /// <returns></returns>
        public static string DesEncode(string str)
        {
            try
            {
                return EncryptHelper.DESEncode(str, Resources.RemoteDesKey);
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// DE解密
        /// </summary>
        /// <param name="str">解密字符串</param>
        /// <returns></returns>
        public static string DesDecode(string str)
        {
            try
            {
                return EncryptHelper.DESDecode(str,Resources.RemoteDesKey);
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// 验证签名
        /// </summary>
        /// <param name="datastr">验签字符串</param>
        /// <param name="signstr"></param>
        /// <returns></returns>
        public static bool VerifySign(string datastr, string signstr)
        {
            try
            {
                // The signature arrives DES-encoded, and if decoding fails the verifier receives
                // an empty string; unlike the other helpers, exceptions here reach the caller.
                return RsaHelper.RsaPublicKeyVerify(Resources.RemoteRsaPublickey,datastr, DesDecode(signstr));
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
