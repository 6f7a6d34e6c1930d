using System;
using System.Windows.Forms;

namespace RP60PCTool
{
    static class Program
    {
        /// <summary>
        /// IP address of the AW-RP60 that every request connects to
        /// </summary>
        public static byte[] RP_IP = { 192, 168, 0, 9 };

        /// <summary>
        /// False while the IP address boxes hold an unusable address
        /// </summary>
        public static bool IP_Enabled = true;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new RP60Tool());
        }
    }
}
