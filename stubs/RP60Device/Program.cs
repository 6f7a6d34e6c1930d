// Runs the stand-ins for the AW-RP60 and, when cameras are given, for the cameras that answer
// NETWORK SEARCH, until the process is stopped.
//   RP60Device.exe [-a ADDRESS] [-u USER] [-p PASSWORD] [-c NAME,MAC,IP,PORT]...
// Defaults: the RP60 on 127.0.0.2:35600, user admin, password 12345; cameras on 127.0.0.1:10670.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace RP60Device
{
    static class Program
    {
        static void Main(string[] args)
        {
            string address = "127.0.0.2", user = "admin", password = "12345";
            List<Camera> cameras = new List<Camera>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "-a": address = args[i + 1]; break;
                    case "-u": user = args[i + 1]; break;
                    case "-p": password = args[i + 1]; break;
                    case "-c": cameras.Add(Camera.Parse(args[i + 1])); break;
                }
            }

            Device device = new Device(IPAddress.Parse(address), user, password);
            device.Start();
            Console.WriteLine("RP60 stand-in on " + address + ":35600, user " + user);
            if (cameras.Count > 0)
            {
                new Cameras(IPAddress.Loopback, cameras).Start();
                Console.WriteLine(cameras.Count + " camera stand-ins on 127.0.0.1:10670");
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
