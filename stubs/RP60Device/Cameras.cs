// Stand-in for the network cameras that answer NETWORK SEARCH, devices we don't have.
// Listens for the tool's lookup packet on UDP port 10670 and answers it, for each camera it was
// given, with a Found packet sent to the lookup's bServerIP, port 10669.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RP60Device
{
    public class Camera
    {
        public string Name;
        public byte[] Mac;
        public byte[] Ip;
        public int Port;

        // NAME,MAC,IP,PORT: AW-HE130,00:80:45:12:34:56,192.168.0.50,80
        public static Camera Parse(string text)
        {
            string[] part = text.Split(',');
            return new Camera
            {
                Name = part[0],
                Mac = part[1].Split(':').Select(h => Convert.ToByte(h, 16)).ToArray(),
                Ip = IPAddress.Parse(part[2]).GetAddressBytes(),
                Port = int.Parse(part[3])
            };
        }
    }

    public class Cameras : IDisposable
    {
        static readonly byte[] Identifier = { 0x20, 0x11, 0x1E, 0x11, 0x23, 0x1F, 0x1E, 0x19, 0x13, 0x00 };

        readonly UdpClient udp;
        readonly IList<Camera> cameras;

        public Cameras(IPAddress address, IList<Camera> cameras)
        {
            this.cameras = cameras;
            udp = new UdpClient(new IPEndPoint(address, 10670));
        }

        public void Start()
        {
            new Thread(Answer) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            udp.Close();
        }

        void Answer()
        {
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] lookup;
                try
                {
                    lookup = udp.Receive(ref from);
                }
                catch (Exception)
                {
                    return;
                }
                if (lookup.Length < 52 || lookup[5] != 0x0D || !lookup.Skip(24).Take(10).SequenceEqual(Identifier)) continue;

                IPEndPoint server = new IPEndPoint(new IPAddress(lookup.Skip(18).Take(4).ToArray()), 10669);
                for (int n = 0; n < cameras.Count; n++)
                {
                    byte[] found = Found(lookup, cameras[n], n + 1);
                    udp.Send(found, found.Length, server);
                }
                Console.WriteLine("NETWORK SEARCH from " + server.Address + ": answered for " + cameras.Count + " cameras");
            }
        }

        // the lookup's header with the camera's MAC and the data items, then FF FF and the checksum
        static byte[] Found(byte[] lookup, Camera camera, int number)
        {
            List<byte> data = new List<byte>();
            Item(data, 0xA0, camera.Ip);
            Item(data, 0x25, new[] { (byte)(number >> 8), (byte)number });
            Item(data, 0xC0, new[] { (byte)(camera.Port >> 8), (byte)camera.Port });
            Item(data, 0xA8, Encoding.ASCII.GetBytes("CAM " + camera.Name));

            List<byte> packet = lookup.Take(48).ToList();
            packet[2] = (byte)(data.Count >> 8);
            packet[3] = (byte)data.Count;
            packet[4] = 0x00;
            packet[5] = 0x0E;
            for (int i = 0; i < 6; i++)
            {
                packet[6 + i] = camera.Mac[i];
            }
            packet.AddRange(data);
            packet.Add(0xFF);
            packet.Add(0xFF);
            int sum = packet.Sum(b => (int)b) + 1;
            packet.Add((byte)(sum >> 8));
            packet.Add((byte)sum);
            return packet.ToArray();
        }

        static void Item(List<byte> data, int code, byte[] value)
        {
            data.AddRange(new[] { (byte)(code >> 8), (byte)code, (byte)(value.Length >> 8), (byte)value.Length });
            data.AddRange(value);
        }
    }
}
