/*
 * Writes files to the Device's data areas through RP60_Socket, reads them back, and checks that
 * reading an area nothing was written to fails.
 */
using System.IO;
using System.Linq;
using RP60Device;
using RP60PCTool;
using Xunit;

namespace RP60Tool.Tests
{
    public class DataTests
    {
        // uploads a file and downloads it again, as the UPLOAD and DOWNLOAD buttons do once a file is chosen
        static byte[] UploadAndDownload(Tool tool, int selIndex, byte[] content)
        {
            // Both temp files are deleted before returning, so each call leaves nothing behind.
            // rData and rLen only carry the calls' ref results and are not checked.
            string upload = Path.GetTempFileName(), download = Path.GetTempFileName();
            File.WriteAllBytes(upload, content);
            byte[] rData = new byte[0];
            int rLen = 0;
            RP60_Socket.Data_Save(selIndex, upload, ref rData, ref rLen, tool.Form.LoginName, tool.Form.LoginPass);
            RP60_Socket.Data_Load(selIndex, download, ref rData, ref rLen, tool.Form.LoginName, tool.Form.LoginPass);
            byte[] result = File.ReadAllBytes(download);
            File.Delete(upload);
            File.Delete(download);
            return result;
        }

        [Fact]
        public void UploadedDataComesBackOnDownload()
        {
            using (Device device = Tool.StartDevice())
            using (Tool tool = new Tool())
            {
                tool.Login();
                // The byte casts wrap, so the content cycles through many values. For scene2, i =
                // 20 gives 260, which is stored as 4.
                byte[] scene2 = Enumerable.Range(0, 3000).Select(i => (byte)(i * 13)).ToArray();
                byte[] rp = Enumerable.Range(0, 5000).Select(i => (byte)(i * 31 + 5)).ToArray();

                // Each round trip is expected to add WRITE OK for the upload and then COMPLETE for
                // the download to the messages.
                Assert.Equal(scene2, UploadAndDownload(tool, 3, scene2));
                Assert.Equal(rp, UploadAndDownload(tool, 0, rp));
                Assert.Equal(new[] { "WRITE OK", "COMPLETE", "WRITE OK", "COMPLETE" }, tool.Messages);
            }
        }

        [Fact]
        public void DownloadBeforeAnyUploadIsAnError()
        {
            using (Device device = Tool.StartDevice())
            using (Tool tool = new Tool())
            {
                tool.Login();
                byte[] rData = new byte[0];
                int rLen = 0;
                // A fresh Device holds no data, so it answers DOWNLOAD ERROR. Data_Load is then
                // expected to return -1 and show one "Download Error." message.
                Assert.Equal(-1, RP60_Socket.Data_Load(4, Path.GetTempFileName(), ref rData, ref rLen, tool.Form.LoginName, tool.Form.LoginPass));
                Assert.Equal(new[] { "Download Error." }, tool.Messages);
            }
        }
    }
}
