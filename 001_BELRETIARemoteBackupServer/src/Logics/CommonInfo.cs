/*
 * Supplies fixed version values: the display string "1.0.0" and the integer 1000.
 */
namespace BELRETIA.RemoteBackup.Server.Logics
{
    /// <summary>
    /// 通用信息
    /// </summary>
    public class CommonInfo
    {
        /// <summary>
        /// 软件版本
        /// </summary>
        public static string SoftVersion { get {
                return "1.0.0";
            } }

        public static int SoftVersionNumber { get {
                return 1000;
            } }
    }
}
