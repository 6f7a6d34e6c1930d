/*
 * Writes two preset names for one camera and checks that another camera stays empty. It then
 * checks that refreshing the first camera brings the names back and that CLEAR empties the grid.
 */
using System.Linq;
using System.Windows.Forms;
using RP60Device;
using Xunit;

namespace RP60Tool.Tests
{
    public class PresetNameTests
    {
        [Fact]
        public void NamesSetForOneCameraComeBackOnRefresh()
        {
            using (Device device = Tool.StartDevice())
            using (Tool tool = new Tool())
            {
                ComboBox camera = tool.Get<ComboBox>("Pre_CamNo");
                DataGridView grid = tool.Get<DataGridView>("dataGridView2");
                tool.Login();
                camera.SelectedIndex = 2;
                // The grid's columns 1 to 10 and rows 0 to 9 hold the camera's 100 names, so cells
                // (1,0) and (10,9) are opposite corners.
                grid[1, 0].Value = "HOME";
                grid[10, 9].Value = "WIDE-1";
                tool.Click("PreNameSetBtn");
                Assert.Equal(new[] { "WRITE OK" }, tool.Messages);

                camera.SelectedIndex = 3;
                tool.Click("PreNameRefBtn");
                // Values may carry trailing zero bytes from the fixed-size block, hence TrimEnd.
                // The Device starts each camera's 900 bytes at zero, so an unwritten camera reads
                // as "".
                Assert.Equal("", ((string)grid[1, 0].Value).TrimEnd('\0'));

                camera.SelectedIndex = 2;
                tool.Click("PreNameRefBtn");
                Assert.Empty(tool.Messages);
                Assert.Equal("HOME", ((string)grid[1, 0].Value).TrimEnd('\0'));
                Assert.Equal("WIDE-1", ((string)grid[10, 9].Value).TrimEnd('\0'));

                tool.Click("Clr_Btn");
                Assert.All(Enumerable.Range(1, 10).SelectMany(c => Enumerable.Range(0, 10).Select(r => grid[c, r].Value)), v => Assert.Equal("", v));
            }
        }
    }
}
