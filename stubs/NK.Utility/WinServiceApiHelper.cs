// 替身：NK.Utility 工具库（厂商内部库，无法获取）的 NK.Utility.WinForm.Library 部分，
// 只含本项目调用的成员，按调用方的用法真实实现。
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace NK.Utility.WinForm.Library
{
    public static class WinServiceApiHelper
    {
        /// <summary>
        /// 本机第一个非回环的 IPv4 地址
        /// </summary>
        public static string GetIPv4Address()
        {
            var address = NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(a => a.Address)
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !System.Net.IPAddress.IsLoopback(a));
            return address == null ? string.Empty : address.ToString();
        }

        /// <summary>
        /// 通过 cmd.exe 执行命令，返回输出，失败返回 fail
        /// </summary>
        public static string RunCmd(List<string> lines, bool showWindow)
        {
            try
            {
                var info = new ProcessStartInfo("cmd.exe")
                {
                    UseShellExecute = false,
                    CreateNoWindow = !showWindow,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true
                };
                using (var process = Process.Start(info))
                {
                    foreach (var line in lines)
                    {
                        process.StandardInput.WriteLine(line);
                    }
                    process.StandardInput.WriteLine("exit");
                    var output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return output;
                }
            }
            catch (Exception)
            {
                return "fail";
            }
        }
    }
}
