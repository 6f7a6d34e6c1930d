/*
 * Runs firmware updates from the Update tab on a file built for each test. A valid file is sent in
 * full to an RP60Device Device on 127.0.0.2. A file with one wrong section sum is refused with no
 * device running.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using RP60Device;
using Xunit;

namespace RP60Tool.Tests
{
    public class UpdateTests
    {
        // an .r5d file: header, total, section 1 (250 lines: three chunks), section 2 (70000 bytes: two chunks)
        static string WriteFirmware(bool spoil)
        {
            // Each line is "S1", ten digits and CRLF, 14 bytes in all, so section 1 is 250 × 14 =
            // 3500 bytes; with section 2's 70000 bytes the file carries 73500 data bytes.
            byte[] section1 = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Range(0, 250).Select(i => "S1" + i.ToString("D10") + "\r\n")));
            byte[] section2 = Enumerable.Range(0, 70000).Select(i => (byte)(i * 7)).ToArray();
            byte[] header = new byte[51];
            header[11] = 0xFF;
            MemoryStream file = new MemoryStream();
            file.Write(header, 0, 51);
            // Each section is written as its big-endian length, the int sum of its bytes, then the
            // bytes; spoil adds 1 to section 1's sum. The leading total is 73500 + 63 = 73563.
            foreach (byte[] part in new[] {
                BigEndian(section1.Length + section2.Length + 63),
                BigEndian(section1.Length), BigEndian(section1.Sum(b => b) + (spoil ? 1 : 0)), section1,
                BigEndian(section2.Length), BigEndian(section2.Sum(b => b)), section2 })
            {
                file.Write(part, 0, part.Length);
            }
            string path = Path.Combine(Path.GetTempPath(), "rp60-update-" + Guid.NewGuid().ToString("N") + ".r5d");
            File.WriteAllBytes(path, file.ToArray());
            return path;
        }

        /// <summary>
        /// Most significant byte first: 73563 gives 00 01 1F 5B.
        /// </summary>
        static byte[] BigEndian(int value)
        {
            return new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        [Fact]
        public void FirmwareGoesThroughToWriteOk()
        {
            string path = WriteFirmware(false);
            using (Device device = Tool.StartDevice())
            using (Tool tool = new Tool())
            {
                tool.Login();
                tool.Get<TextBox>("UpdateFilePath").Text = path;
                tool.Click("UpdateBtn");
                // The first recorded message is skipped; exactly one more must follow it, the
                // write result.
                Assert.Equal("WRITE OK\r\nReboot the AW-RP60.", Assert.Single(tool.Messages.Skip(1)));
                Assert.Equal("73500 bytes", tool.Get<TextBox>("UpdateMax").Text);
                Assert.Equal("73500 bytes", tool.Get<TextBox>("UpdateCurrent").Text);
                Assert.Equal(73500, device.ProgramBytes);
            }
            File.Delete(path);
        }

        [Fact]
        public void FileThatFailsTheChecksIsRefused()
        {
            string path = WriteFirmware(true);
            using (Tool tool = new Tool())
            {
                tool.Login();
                tool.Get<TextBox>("UpdateFilePath").Text = path;
                tool.Click("UpdateBtn");
                Assert.Equal(new[] { "Update file error!\n" }, tool.Messages);
            }
            File.Delete(path);
        }
    }
}
