/*
 * Drives the User Auth. tab. One test sets a new user for a single camera on an RP60Device Device.
 * The other checks that each bad field stops the set with a single message while no device runs,
 * where a connection attempt would add a second one.
 */
using RP60Device;
using System.Windows.Forms;
using Xunit;

namespace RP60Tool.Tests
{
    public class UserAuthTests
    {
        [Fact]
        public void SetForOneCameraReachesTheDevice()
        {
            using (Device device = Tool.StartDevice())
            using (Tool tool = new Tool())
            {
                tool.Login();
                // Picking index 3 stores into slot 2 of the device's arrays, and slot 3 stays
                // null, so only that one camera changes.
                tool.Get<ComboBox>("CAM_No").SelectedIndex = 3;
                tool.Get<TextBox>("NewUserName").Text = "operator";
                tool.Get<TextBox>("NewPass").Text = "pass1234";
                tool.Get<TextBox>("ReNewPass").Text = "pass1234";
                tool.Click("User_Set_Btn");
                Assert.Equal(new[] { "WRITE OK" }, tool.Messages);
                Assert.Equal("operator", device.AuthUser[2]);
                Assert.Equal("pass1234", device.AuthPassword[2]);
                Assert.Null(device.AuthUser[3]);
            }
        }

        /// <summary>
        /// Each row breaks one field and expects its own message as the only one: empty login ID or
        /// password, empty new user name, a three-character new password, or a retype that differs.
        /// </summary>
        [Theory]
        [InlineData("", "", "operator", "pass1234", "pass1234", "ID and Password are Empty.")]
        [InlineData("", "12345", "operator", "pass1234", "pass1234", "ID is Empty.")]
        [InlineData("admin", "", "operator", "pass1234", "pass1234", "Password is Empty.")]
        [InlineData("admin", "12345", "", "pass1234", "pass1234", "Complete the \"New User Name\" field.")]
        [InlineData("admin", "12345", "operator", "abc", "abc", "Complete the \"New Password\" field.")]
        [InlineData("admin", "12345", "operator", "pass1234", "pass", "Password enterd in the \"Retype New Password\" field is incorrect.")]
        public void FieldChecksStopBeforeAnyConnection(string id, string password, string user, string newPass, string retype, string message)
        {
            using (Tool tool = new Tool())
            {
                tool.Login("127.0.0.2", id, password);
                tool.Get<TextBox>("NewUserName").Text = user;
                tool.Get<TextBox>("NewPass").Text = newPass;
                tool.Get<TextBox>("ReNewPass").Text = retype;
                tool.Click("User_Set_Btn");
                Assert.Equal(new[] { message }, tool.Messages);
            }
        }
    }
}
