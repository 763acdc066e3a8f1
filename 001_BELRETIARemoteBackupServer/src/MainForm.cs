/*
 * Main window of the backup server, which manages a local Windows service and talks to it over
 * local HTTP. On load it first checks a remote host for a newer version and may exit to run the
 * updater. It then installs the service if missing, starts it, and fills the form from the LiteDB
 * config and the listener state the service reports. The start and stop buttons send HTTP requests
 * to the service and swap which of the two buttons is visible. Closing the window only hides it;
 * the tray menu's exit item is what ends the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NK.Utility.Library;
using NK.Utility.WinForm.Library;
using BELRETIA.RemoteBackup.Server.Logics;
using BELRETIA.RemoteBackup.Server.Logics.Models;
using System.IO;
using System.ServiceProcess;
using System.Diagnostics;

namespace BELRETIA.RemoteBackup.Server
{
    public partial class MainForm : DSkin.Forms.DSkinForm
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // The update check runs before Init, so when an update is found the process exits
            // before the service is installed or started.
            CheckUpdate();
            // Init stops after StartService if it returns false, leaving the config fields and
            // listener buttons at their designer defaults.
            Init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            //检测服务是否已安装
            InstallUtilService();
            //开启服务
            if (!StartService()) return;
            //获取配置信息
            GetServerConfig();
            //获取服务监听状态
            GetServerListenerState();
        }

        /// <summary>
        /// 获取服务信息
        /// </summary>
        private void GetServerConfig()
        {
            ServerConfig info = LiteDBHelper.GetServerConfig();
            textBox1.Text = info.BackUpPath;
            // The address box is read-only and filled from the machine's IPv4 address rather than
            // from the stored config, so saving always writes this address as ServerHost.
            textBox2.Text = WinServiceApiHelper.GetIPv4Address();
            //光标定位到文件的开始位置
            textBox1.SelectedText = "";
            // Clearing the selection and moving the caret to 0 makes a long path show its
            // beginning instead of its end.
            textBox1.SelectionStart = 0;
        }

        #region 安装服务
        /// <summary>
        /// 安装服务
        /// </summary>
        private void InstallUtilService()
        {
            try
            {
                // The service is looked up by its exact name among all installed services; a count
                // of 0 means it is not registered yet.
                var count = ServiceController.GetServices().Count(c => c.ServiceName == "BELRETIARemoteBackUpService");
                if (count == 0)
                {
                    // The command runs the .NET 4 InstallUtil at a fixed path on the service
                    // executable in this program's base directory, with the path in quotes so
                    // spaces survive.
                    var cmds = new List<string> { @"C:\Windows\Microsoft.NET\Framework\v4.0.30319\InstallUtil.exe """ + AppDomain.CurrentDomain.BaseDirectory+ "BELRETIA.RemoteBackup.Service.exe\"" };
                    WinServiceApiHelper.RunCmd(cmds, false);
                }
            }
            catch
            {
               
            }
        }
        /// <summary>
        /// 打开服务
        /// </summary>
        private bool StartService()
        {
            // Any exception here, including from the nested install attempt, is swallowed by
            // InstallUtilService itself, so only failures in the status and start logic reach the
            // catch below.
            try
            {
                //检测服务是否已安装
                InstallUtilService();
                //开启服务
                ServiceController sevice = new ServiceController("BELRETIARemoteBackUpService");
                // Every wait below is capped at 30 seconds; ServiceController throws a timeout
                // exception when a status is not reached in time, which the catch turns into a
                // false result.
                var timeout = TimeSpan.FromSeconds(30);
                if (sevice.Status == ServiceControllerStatus.Paused
                 || sevice.Status == ServiceControllerStatus.PausePending
                 || sevice.Status == ServiceControllerStatus.Stopped
                 || sevice.Status == ServiceControllerStatus.StopPending)
                {
                    // A service that is stopping has to finish reaching Stopped before Start can
                    // be called on it.
                    if (sevice.Status == ServiceControllerStatus.StopPending) sevice.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                    // Only a Stopped service is started; a Paused or PausePending one is resumed
                    // with Continue instead.
                    if (sevice.Status == ServiceControllerStatus.Stopped) sevice.Start(); else sevice.Continue();
                    sevice.WaitForStatus(ServiceControllerStatus.Running, timeout);
                }
                else if (sevice.Status == ServiceControllerStatus.ContinuePending
                  || sevice.Status == ServiceControllerStatus.StartPending)
                {
                    // A service that is already starting or resuming is only waited on, since
                    // calling Start again would fail.
                    sevice.WaitForStatus(ServiceControllerStatus.Running, timeout);
                }
                // Running is not matched by either branch and falls straight through to success.
                return true;
            }
            catch (Exception ex)
            {
                Log.WriteLog("打开服务出现错误:" + ex.Message + ",StackTrace:" + ex.StackTrace, false);
                MessageBox.Show("无法打开易备远程备份服务,请重试");
                return false;
            }
        }
        #endregion
        #region 获取服务监听状态
        /// <summary>
        /// 获取服务监听状态
        /// </summary>
        private void GetServerListenerState()
        {
            // The service answers "ok" when listening and "no" when not; any other text, such as
            // an error message from the HTTP helper, is shown to the user and leaves the buttons
            // unchanged.
            var res = HttpHelper.HttpGet(CommonParam.LocalHost + "sign=GetServerListenerState", 60 * 1000);
            if (res == "ok")
            {
                button2.Visible = false;
                button3.Visible = true;
            }
            else if (res == "no")
            {
                button2.Visible = true;
                button3.Visible = false;
            }
            else
            {
                MessageBox.Show("服务状态异常:" + res);
            }
        }
        #endregion

        #region 选择备份文件夹
        private void dSkinButton1_Click(object sender, EventArgs e)
        {
            var dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // A trailing backslash is added when missing, so "D:\Backup" is stored as
                // "D:\Backup\" while "D:\" is kept as it is.
                textBox1.Text = dialog.SelectedPath.EndsWith(@"\") ? dialog.SelectedPath : dialog.SelectedPath + @"\";
                //保存
                var info = LiteDBHelper.GetServerConfig();
                info.BackUpPath = textBox1.Text;
                // Picking a folder saves it at once with a new UpdateTime, without waiting for the
                // save button.
                info.UpdateTime = DateTime.Now;
                LiteDBHelper.SaveServerConfig(info);
            }
        }
        #endregion

        #region 保存设置
        private void dSkinButton5_Click(object sender, EventArgs e)
        {
            // The address is checked before the path, so when both are empty only the address
            // message appears.
            var ip = textBox2.Text.Trim();
            if (string.IsNullOrEmpty(ip))
            {
                MessageBox.Show("服务器地址为空");
                return;
            }
            var path = textBox1.Text.Trim();
            if (string.IsNullOrEmpty(path))
            {
                MessageBox.Show("数据库备份文件夹为空");
                return;
            }
            var info = LiteDBHelper.GetServerConfig();
            info.BackUpPath = path;
            info.ServerHost = ip;
            // Only the path and host are written here; UpdateTime is left as it was loaded.
            if (LiteDBHelper.SaveServerConfig(info))
            {
                MessageBox.Show("配置信息保存成功");
            }
            else
            {
                MessageBox.Show("配置信息保存失败");
            }
        }
        #endregion

        #region 启动
        private void dSkinButton2_Click(object sender, EventArgs e)
        {
            // The button visibility changes only on an "ok" reply; on failure the start button
            // stays visible so the user can retry.
            var res = HttpHelper.HttpGet(CommonParam.LocalHost + "sign=StartServerListener", 60 * 1000);
            if (res == "ok")
            {
                button2.Visible = false;
                button3.Visible = true;
                MessageBox.Show("启动成功");
            }
            else
            {
                MessageBox.Show("启动失败:" + res);
            }
        }
        #endregion

        #region 停止
        private void dSkinButton3_Click(object sender, EventArgs e)
        {
            var res = HttpHelper.HttpGet(CommonParam.LocalHost + "sign=StopServerListener", 60 * 1000);
            if (res == "ok")
            {
                button2.Visible = true;
                button3.Visible = false;
                MessageBox.Show("服务已停止");
            }
            else
            {
                MessageBox.Show("停止失败:" + res);
            }
        }
        #endregion

        #region 显示等待遮罩
        public void ShowMarsk()
        {
            // Invoke runs the changes on the UI thread, so this method can be called from a worker
            // thread; it blocks the caller until they finish.
            this.Invoke(new Action(() =>
            {
                dSkinPanel1.Visible = true;
                dSkinProgressIndicator1.Start();

                // Both group boxes are disabled while the indicator spins, so no button can send
                // another request in the meantime.
                dSkinGroupBox1.Enabled = false;
                dSkinGroupBox2.Enabled = false;
            }));
        }
        #endregion

        #region 隐藏等待遮罩
        public void HideMarsk()
        {
            this.Invoke(new Action(() =>
            {
                // This undoes ShowMarsk in reverse order and re-enables both group boxes.
                dSkinProgressIndicator1.Stop();
                dSkinPanel1.Visible = false;

                dSkinGroupBox1.Enabled = true;
                dSkinGroupBox2.Enabled = true;
            }));
        }
        #endregion

        #region 删除服务
        private void dSkinButton2_Click_2(object sender, EventArgs e)
        {
            try 
	        {
                if (MessageBox.Show("是否删除易备备份服务？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    var count = ServiceController.GetServices().Count(c => c.ServiceName == "BELRETIARemoteBackUpService");
                    if (count > 0)
                    {
                        // Stop errors are ignored, for example when the service is already
                        // stopped, so uninstalling is still attempted.
                        try
                        {
                            ServiceController ser = new ServiceController("BELRETIARemoteBackUpService");
                            ser.Stop();
                        }
                        catch (Exception)
                        {

                        }
                        // The same InstallUtil command as for installation, with -u appended to
                        // uninstall.
                        var cmds = new List<string> { @"C:\Windows\Microsoft.NET\Framework\v4.0.30319\InstallUtil.exe """ + AppDomain.CurrentDomain.BaseDirectory + "BELRETIA.RemoteBackup.Service.exe\" -u" };
                        var ret = WinServiceApiHelper.RunCmd(cmds, false);
                        // Any result other than the string "fail" is reported as success.
                        if (ret != "fail")
                        {
                            MessageBox.Show("删除成功");
                        }
                        else
                        {
                            MessageBox.Show("删除失败");
                        }
                    }
                    else
                    {
                        // When no service with this name exists, there is nothing to remove and
                        // success is reported.
                        MessageBox.Show("删除成功");
                    }
                }
	        }
	        catch 
	        {
                MessageBox.Show("删除失败");
	        }
        }
        #endregion

        #region 远程检测升级
        /// <summary>
        /// 远程检测升级
        /// </summary>
        public void CheckUpdate()
        {
            try
            {
                var param = new System.Collections.Specialized.NameValueCollection();
                param.Add("timestamp", DateHelper.GetTimeStamp());
                param.Add("zytsn", "");
                param.Add("number", CommonInfo.SoftVersionNumber.ToString());
                // The update request sends a timestamp and the current version number to the
                // remote API and passes 30 as the timeout argument.
                var result = HttpHelper.HttpPost("http://" + CommonParam.BELRETIAServerHost + "/" + CommonParam.BELRETIAServerHostApiName + "/" + "GetRemoteBackupVersionInfo", param, 30);
                // Replies containing "远程" or equal to "操作超时" are treated as errors returned by the
                // HTTP helper instead of JSON, so they are only logged.
                if (result.Contains("远程") || result == "操作超时")
                {
                    Log.WriteLog("检查新版本出错:" + result, false);
                    return;
                }
                var dic = JsonHelper.JsonToObject<Dictionary<string, string>>(result);
                if (dic == null)
                {
                    Log.WriteLog("解析版本信息异常:" + result, false);
                    return;
                }
                // An update exists only when both "state" and "msg" are "1"; "data" then holds the
                // file name to download.
                if (dic["state"] == "1" && dic["msg"] == "1")
                {
                    //检测更新是否存在
                    var count = Process.GetProcessesByName("BELRETIA.RemoteBackup.Update").Count();
                    // When the updater process is already running, no new download starts, but the
                    // process still exits below.
                    if (count == 0)
                    {
                        if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "BELRETIAUpdate.zip"))
                        {
                            try
                            {
                                // Removing an old archive first means a failed download cannot
                                // leave a stale one behind; errors while deleting are ignored.
                                File.Delete(AppDomain.CurrentDomain.BaseDirectory + "BELRETIAUpdate.zip");
                            }
                            catch (Exception)
                            {
                            }
                        }
                        var webclient = new System.Net.WebClient();
                        webclient.DownloadFile("http://" + CommonParam.BELRETIAServerHost + "/BELRETIAUpdateFiles/" + dic["data"], AppDomain.CurrentDomain.BaseDirectory + "BELRETIAUpdate.zip");

                        //停止服务
                        try
                        {
                            var sv = new ServiceController("BELRETIARemoteBackUpService");
                            if (sv.Status == ServiceControllerStatus.Running || sv.Status == ServiceControllerStatus.StartPending)
                            {
                                sv.Stop();
                            }
                            // WaitForStatus without a timeout waits with no time limit for the
                            // service to stop before the updater is launched.
                            sv.WaitForStatus(ServiceControllerStatus.Stopped);
                        }
                        catch (Exception)
                        {
                        }

                        Process.Start(AppDomain.CurrentDomain.BaseDirectory + "BELRETIA.RemoteBackup.Update.exe");
                    }
                    // The program exits whenever an update is reported, whether or not it launched
                    // the updater.
                    Environment.Exit(Environment.ExitCode);
                }
            }
            catch (Exception ex)
            {
                Log.WriteLog("获取更新信息出错:" + ex.Message + ",StackTrace:" + ex.StackTrace, false);
            }
        }
        #endregion

        #region 托盘退出程序
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is always cancelled and the window is only hidden, so the tray icon stays
            // active.
            e.Cancel = true;
            this.Hide();
        }

        private void 显示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Show();
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            if (MessageBox.Show("是否退出易备服务端？", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Environment.Exit ends the process directly and bypasses the cancelled
                // FormClosing handler.
                Environment.Exit(Environment.ExitCode);
            }
        }
        #endregion

        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the tray icon does the same as the Show menu item.
            this.Show();
        }
    }
}
