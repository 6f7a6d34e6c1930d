/*
 * Runs NETWORK SEARCH against two cameras that Cameras answers on the loopback address and checks
 * the found grid. It then assigns both cameras to camera numbers and reads the result back from
 * the Device through the Setting tab's REFRESH.
 */
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using RP60Device;
using Xunit;

namespace RP60Tool.Tests
{
    public class AutoIpTests
    {
        [Fact]
        public void NetworkSearchFindsCamerasAndSetAssignsThem()
        {
            // Cameras encodes the port 8080 as the two bytes 0x1F 0x90, which the grid is expected
            // to show as "8080".
            Camera[] found = {
                Camera.Parse("AW-HE130,00:80:45:12:34:56,192.168.0.50,80"),
                Camera.Parse("AW-UE150,00:80:45:AB:CD:EF,192.168.0.51,8080") };
            using (Device device = Tool.StartDevice())
            using (Cameras cameras = new Cameras(IPAddress.Loopback, found))
            using (Tool tool = new Tool())
            {
                cameras.Start();
                DataGridView grid = tool.Get<DataGridView>("dataGridView1");
                tool.Login();
                tool.Click("Search");
                Stopwatch wait = Stopwatch.StartNew();
                // The second row holds " " until the search answers fill it. DoEvents lets the
                // form handle pending events while the test waits, and the 5 second limit ends the
                // loop if no answer comes.
                while ((string)grid[0, 1].Value == " " && wait.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                }
                Assert.Empty(tool.Messages);
                Assert.Equal(new object[] { "AW-HE130", "00:80:45:12:34:56", "192", "168", "0", "50", "80" }, Row(grid, 0));
                Assert.Equal(new object[] { "AW-UE150", "00:80:45:AB:CD:EF", "192", "168", "0", "51", "8080" }, Row(grid, 1));

                // Only two cameras were found, so row 2 is empty and the pick there is expected to
                // leave its value at 0.
                Tool.Pick(grid, 10, 2, 3);
                Assert.Equal(0, grid[10, 2].Value);
                Tool.Pick(grid, 10, 1, 7);
                Tool.Pick(grid, 10, 0, 12);
                tool.Click("AutoSetBtn");
                Assert.Equal(new[] { "WRITE OK" }, tool.Messages);

                DataGridView setting = Tool.Get<DataGridView>(tool.Setting, "dataGridView1");
                tool.Click("Ref_Btn", tool.Setting);
                // Rows 6 and 11 are the zero-based Setting rows of the numbers picked for grid
                // rows 1 and 0. Row 2 stays NoAsign because the Device's AUTO SETTING CHANGE
                // writes only the rows listed in its block.
                Assert.Equal(new[] { "Network", "AW-UE150", "00:80:45:AB:CD:EF", "192", "168", "0", "51", "8080" }, SettingTests.Row(setting, 6));
                Assert.Equal(new[] { "Network", "AW-HE130", "00:80:45:12:34:56", "192", "168", "0", "50", "80" }, SettingTests.Row(setting, 11));
                Assert.Equal("NoAsign", setting[2, 2].Value);
            }
        }

        static object[] Row(DataGridView grid, int row)
        {
            return new[] { 0, 1, 2, 4, 6, 8, 9 }.Select(c => grid[c, row].Value).ToArray();
        }
    }
}
