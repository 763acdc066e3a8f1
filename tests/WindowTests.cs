/*
 * Checks that ShowMarsk on the main form disables both group boxes and that HideMarsk enables them
 * again.
 */
using BELRETIA.RemoteBackup.Server;
using Xunit;

namespace BELRETIA.RemoteBackup.Tests
{
    /// <summary>
    /// 主窗口的等待遮罩
    /// </summary>
    public class WindowTests
    {
        [Fact]
        public void MaskDisablesAndHideMaskEnablesTheGroups()
        {
            using (var form = new MainForm())
            {
                // Reading Handle makes WinForms create the native window before the mask calls
                // run.
                Assert.NotEqual(System.IntPtr.Zero, form.Handle);
                // Find searches nested controls, and [0] throws if a box is absent.
                var groups = new[] { form.Controls.Find("dSkinGroupBox1", true)[0], form.Controls.Find("dSkinGroupBox2", true)[0] };
                form.ShowMarsk();
                Assert.All(groups, g => Assert.False(g.Enabled));
                form.HideMarsk();
                Assert.All(groups, g => Assert.True(g.Enabled));
            }
        }
    }
}
