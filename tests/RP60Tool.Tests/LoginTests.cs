/*
 * Checks that a wrong password is reported once REFRESH makes a request, because the Device checks
 * the digest on each connection.
 */
using RP60Device;
using Xunit;

namespace RP60Tool.Tests
{
    public class LoginTests
    {
        [Fact]
        public void WrongPasswordShowsLoginError()
        {
            using (Device device = Tool.StartDevice())
            using (Tool tool = new Tool())
            {
                tool.Login("127.0.0.2", Tool.User, "wrong");
                tool.Click("Ref_Btn", tool.Setting);
                Assert.Equal(new[] { "Login Error." }, tool.Messages);
            }
        }
    }
}
