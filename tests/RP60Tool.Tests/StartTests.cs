/*
 * Checks the main window as it first opens, through the Tool harness, which shows the form,
 * answers each message box and records its text. Controls are read by field name, so these tests
 * follow the form's field names.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using RP60PCTool;
using Xunit;

namespace RP60Tool.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithSixTabsAndTheSettingControl()
        {
            using (Tool tool = new Tool())
            {
                TabControl tabs = tool.Get<TabControl>("tabControl1");
                Assert.Equal(new[] { "Setting", "Auto IP Cam Assign", "Preset Name", "User Auth.", "Update", "Data" },
                    tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                // The four address boxes start out holding the bytes of Program.RP_IP in decimal,
                // one byte per box.
                Assert.Equal(Program.RP_IP.Select(b => b.ToString()),
                    new[] { "RP_IP1", "RP_IP2", "RP_IP3", "RP_IP4" }.Select(n => tool.Get<TextBox>(n).Text));

                // The Setting control's parent's parent is the first tab page.
                Assert.Same(tabs.TabPages[0], tool.Setting.Parent.Parent);
                // Of the six Setting buttons, only Ref_Btn is enabled when the window opens.
                Assert.Equal(new[] { "Ref_Btn" }, new[] { "Renew_Btn", "Keep_Btn", "Ref_Btn", "Clr_Btn", "Set_Btn", "Cancel_Btn" }
                    .Where(n => Tool.Get<Button>(tool.Setting, n).Enabled));
            }
        }

        [Fact]
        public void SystemMenuItemShowsTheVersion()
        {
            using (Tool tool = new Tool())
            {
                // 0x112 is WM_SYSCOMMAND. Handling it with zero parameters opens exactly one
                // message box, whose text starts with the version.
                object[] message = { Message.Create(tool.Form.Handle, 0x112, IntPtr.Zero, IntPtr.Zero) };
                typeof(RP60PCTool.RP60Tool).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(tool.Form, message);

                Assert.StartsWith("AW-RP60 Setup Software Version 1.0.0", Assert.Single(tool.Messages));
            }
        }

        [Fact]
        public void RefreshRefusesLoopbackAndReportsNoDevice()
        {
            using (Tool tool = new Tool())
            {
                tool.Login("127.0.0.1");
                tool.Click("Ref_Btn", tool.Setting);
                Assert.Equal(new[] { "Unavailable network setting!\n" }, tool.Messages);

                tool.Login("127.0.0.2");
                tool.Click("Ref_Btn", tool.Setting);
                Assert.Equal(new[] { "Connect Error" }, tool.Messages);
            }
        }
    }
}
