/*
 * Drives the Setting tab against a Device: REFRESH reads the 200-camera table, SET writes edits
 * back, and CLEAR, row swap and the RENEW and KEEP modes follow with their button states. Each
 * test checks the grid, the Device's Table or both.
 */
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RP60Device;
using Xunit;

namespace RP60Tool.Tests
{
    public class SettingTests
    {
        // logs in, presses the Setting tab's REFRESH and gives back its grid
        static DataGridView Refreshed(Tool tool)
        {
            tool.Login();
            tool.Click("Ref_Btn", tool.Setting);
            return Tool.Get<DataGridView>(tool.Setting, "dataGridView1");
        }

        internal static string[] Row(DataGridView grid, int row)
        {
            // Columns 2, 3, 4, 5, 7, 9, 11 and 12 give the type, name, MAC, four address bytes and
            // port, as the assertions below lay out.
            return new[] { 2, 3, 4, 5, 7, 9, 11, 12 }.Select(c => (string)grid[c, row].Value).ToArray();
        }

        [Fact]
        public void RefreshShowsTheTableAndSetStoresTheChange()
        {
            using (Device device = Tool.StartDevice())
            using (Tool tool = new Tool())
            {
                // Fills camera index 5's 9-byte name slot with eight characters; the ninth byte
                // stays 0 from the new Table.
                Encoding.ASCII.GetBytes("AW-HE130").CopyTo(device.Table, Device.CamName + 5 * 9);
                DataGridView grid = Refreshed(tool);
                Assert.Empty(tool.Messages);
                Assert.Equal(new[] { "Serial", "", "00:00:00:00:00:00", "192", "168", "0", "10", "80" }, Row(grid, 0));
                Assert.Equal(new[] { "NoAsign", "", "00:00:00:00:00:00", "192", "168", "0", "209", "80" }, Row(grid, 199));
                Assert.True(grid[13, 199].ReadOnly);
                Assert.True(Tool.Get<Button>(tool.Setting, "Set_Btn").Enabled);

                grid[2, 5].Value = "Network";
                grid[11, 5].Value = "99";
                grid[12, 5].Value = "8080";
                tool.Click("Set_Btn", tool.Setting);
                Assert.Equal(new[] { "WRITE OK" }, tool.Messages);

                // This edit is never sent, so REFRESH is expected to replace it with the stored
                // 99.
                grid[11, 5].Value = "1";
                tool.Click("Ref_Btn", tool.Setting);
                Assert.Equal(new[] { "Network", "AW-HE130", "00:00:00:00:00:00", "192", "168", "0", "99", "8080" }, Row(grid, 5));
                Assert.False(grid[13, 5].ReadOnly);

                tool.Click("Clr_Btn", tool.Setting);
                Assert.Equal(new[] { "WRITE OK" }, tool.Messages);
                // 15 is 5 + 10, the address byte the Device constructor gave this row. So after
                // CLEAR, the 99 set above is expected to be gone and the type to be NoAsign.
                Assert.Equal(0, device.Table[Device.CamType + 5]);
                Assert.Equal(15, device.Table[Device.IpAddr + 5 * 6 + 3]);
            }
        }

        // a port the RP60 keeps for itself, an address byte above 255, a cleared cell
        [Theory]
        [InlineData(12, "10669")]
        [InlineData(7, "300")]
        [InlineData(12, "")]
        public void SetRefusesAnUnavailableNetworkSetting(int column, string value)
        {
            using (Device device = Tool.StartDevice())
            using (Tool tool = new Tool())
            {
                // The Table is copied before REFRESH so that the final assertion can show a
                // refused SET wrote nothing to the Device.
                byte[] stored = (byte[])device.Table.Clone();
                DataGridView grid = Refreshed(tool);
                grid[column, 3].Value = value;
                tool.Click("Set_Btn", tool.Setting);
                Assert.Equal(new[] { "Unavailable network setting." }, tool.Messages);
                Assert.Equal(stored, device.Table);
            }
        }

        [Fact]
        public void SwapCameraSwapsTwoRows()
        {
            using (Device device = Tool.StartDevice())
            using (Tool tool = new Tool())
            {
                DataGridView grid = Refreshed(tool);
                string[] first = Row(grid, 0), second = Row(grid, 1);

                // Picking 1 in column 13 of row 0 is expected to exchange rows 0 and 1 in every
                // compared column.
                Tool.Pick(grid, 13, 0, 1);
                Assert.Equal(second, Row(grid, 0));
                Assert.Equal(first, Row(grid, 1));
            }
        }

        [Fact]
        public void RenewFlagsNetworkCamerasAndSetFinishesIt()
        {
            using (Device device = Tool.StartDevice())
            using (Tool tool = new Tool())
            {
                Control setting = tool.Setting;
                // Makes camera index 7 the only Network camera before REFRESH. The Device flags
                // only types 2 and 4 when IP setting starts, so row 7 alone is expected to leave
                // the 224,224,224 gray.
                device.Table[Device.CamType + 7] = 2;
                DataGridView grid = Refreshed(tool);

                tool.Click("Renew_Btn", setting);
                Assert.Empty(tool.Messages);
                Assert.True(grid.ReadOnly);
                Assert.Equal(new[] { "Renew_Btn", "Set_Btn", "Cancel_Btn" }, EnabledButtons(setting));
                Assert.Equal(new[] { 7 }, Enumerable.Range(0, 200).Where(i => grid[1, i].Style.BackColor != Color.FromArgb(224, 224, 224)));

                tool.Click("Set_Btn", setting);
                // SET in RENEW mode is expected to ask before starting, report Finish., and return
                // the screen to normal. It should also leave row 7's flag cleared in the Device,
                // as the Device's IP SET ... SET command clears all flags.
                Assert.Equal(new[] { "IP setting start?", "Finish." }, tool.Messages);
                Assert.False(grid.ReadOnly);
                Assert.Equal(new[] { "Renew_Btn", "Keep_Btn", "Ref_Btn", "Clr_Btn", "Set_Btn" }, EnabledButtons(setting));
                Assert.Equal(Color.FromArgb(224, 224, 224), grid[1, 7].Style.BackColor);
                Assert.Equal(0, device.Table[Device.IpsetAdd + 7]);
            }
        }

        [Fact]
        public void KeepThenCancelReturnsToTheNormalScreen()
        {
            using (Device device = Tool.StartDevice())
            using (Tool tool = new Tool())
            {
                Control setting = tool.Setting;
                DataGridView grid = Refreshed(tool);

                tool.Click("Keep_Btn", setting);
                Assert.True(grid.ReadOnly);
                Assert.Equal(new[] { "Keep_Btn", "Set_Btn", "Cancel_Btn" }, EnabledButtons(setting));

                tool.Click("Cancel_Btn", setting);
                // Cancel shows no message and restores the same five enabled buttons that SET
                // leaves after RENEW.
                Assert.Empty(tool.Messages);
                Assert.False(grid.ReadOnly);
                Assert.Equal(new[] { "Renew_Btn", "Keep_Btn", "Ref_Btn", "Clr_Btn", "Set_Btn" }, EnabledButtons(setting));
            }
        }

        static string[] EnabledButtons(Control setting)
        {
            // The names are kept in this fixed order, so the assertions check both which buttons
            // are enabled and their order.
            return new[] { "Renew_Btn", "Keep_Btn", "Ref_Btn", "Clr_Btn", "Set_Btn", "Cancel_Btn" }
                .Where(n => Tool.Get<Button>(setting, n).Enabled).ToArray();
        }
    }
}
