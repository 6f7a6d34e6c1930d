// Stand-in for the AW-RP60 remote camera controller, a device we don't have.
// It speaks the TCP protocol that RP60_Socket.cs uses (port 35600, Login / Auth, then one command),
// keeps what it is sent (camera table, preset names, user authentication, data areas, firmware)
// and answers from that. It prints one line for each command.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace RP60Device
{
    public class Device : IDisposable
    {
        // Setting_Tbl layout (Pack 1, 4601 bytes with its checksum)
        public const int MacAddr = 0, IpAddr = 1200, CamType = 2400, CamName = 2600, IpsetAdd = 4400, TableSize = 4601;
        static readonly string[] TypeNames = { "NoAsign", "Serial", "Network", "Drt Serial", "Drt Network" };
        const string Realm = "AW-RP60";
        const string LoginError = "<P2Control><Response>Login Error</Response></P2Control>";

        public readonly byte[] Table = new byte[TableSize - 1];
        readonly byte[][] PresetNames = new byte[200][];
        public readonly string[] AuthUser = new string[200];
        public readonly string[] AuthPassword = new string[200];
        readonly Dictionary<string, byte[]> Data = new Dictionary<string, byte[]>();
        public int ProgramBytes;

        readonly string user;
        readonly string password;
        readonly TcpListener listener;

        public Device(IPAddress address, string user, string password)
        {
            this.user = user;
            this.password = password;
            listener = new TcpListener(address, 35600);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            for (int i = 0; i < 200; i++)
            {
                Table[IpAddr + i * 6] = 192;
                Table[IpAddr + i * 6 + 1] = 168;
                Table[IpAddr + i * 6 + 3] = (byte)(i + 10);
                Table[IpAddr + i * 6 + 5] = 80;
                PresetNames[i] = new byte[900];
            }
            Table[CamType] = 1;
        }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Stop();
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                using (client)
                {
                    try
                    {
                        Serve(client);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("connection ended: " + e.Message);
                    }
                }
            }
        }

        void Serve(TcpClient client)
        {
            NetworkStream ns = client.GetStream();
            ns.ReadTimeout = 10000;
            string login = ReadUntil(ns, "</P2Control>");
            string name = Element(login, "Login");
            string nonce = Guid.NewGuid().ToString("N");
            Send(ns, "<P2Control>\r\n<Response>\r\n<Realm>" + Realm + "</Realm>\r\n<Nonce>" + nonce + "</Nonce>\r\n</Response>\r\n</P2Control>");

            string auth = Element(ReadUntil(ns, "</P2Control>"), "Auth");
            string command = ReadUntil(ns, "\r\n").Trim();
            if (name != user || auth != Md5Hex(Md5Hex(user + ":" + Realm + ":" + password) + ":" + nonce))
            {
                Console.WriteLine(command + ": login refused for " + name);
                Send(ns, LoginError);
                return;
            }

            string[] word = command.Split(' ');
            // the data area of CAMDATA / ROPDATA commands: CAMDATA A, CAMDATA 1-4 or ROPDATA
            string area = word[1] + (word.Length > 3 ? " " + word[3] : "");
            if (command == "RP60 IP SETTING REQ")
            {
                Console.WriteLine(command + ": sent the camera table");
                Send(ns, WithSum(Table));
            }
            else if (command.StartsWith("RP60 IP SET ") && (word[4] == "START" || word[4] == "RETRY"))
            {
                for (int i = 0; i < 200; i++)
                {
                    Table[IpsetAdd + i] = (byte)(Table[CamType + i] == 2 || Table[CamType + i] == 4 ? 1 : 0);
                }
                Console.WriteLine(command + ": flagged " + Enumerable.Range(0, 200).Count(i => Table[IpsetAdd + i] != 0) + " network cameras");
                Send(ns, WithSum(Table));
            }
            else if (command.StartsWith("RP60 IP SET ") && word[4] == "SET")
            {
                Array.Clear(Table, IpsetAdd, 200);
                Console.WriteLine(command + ": IP setting done, flags cleared");
                Send(ns, "SETTING OK\r\n");
            }
            else if (command.StartsWith("RP60 PRESET NAME SETTING REQ "))
            {
                Console.WriteLine(command + ": sent the preset names");
                Send(ns, WithSum(PresetNames[int.Parse(word[5]) - 1]));
            }
            else if (command == "RP60 IP SETTING CHANGE")
            {
                byte[] block = ReadBlock(ns, TableSize - 1);
                if (block == null) return;
                // MAC, IP and port, type and name; the RENEW / KEEP flags stay the device's own
                Array.Copy(block, Table, IpsetAdd);
                Console.WriteLine(command + ": stored type, MAC, IP, port and name of 200 cameras; CAM1 " + Camera(0));
                Send(ns, "WRITE OK\r\n");
            }
            else if (command.StartsWith("RP60 PRESET NAME SETTING CHANGE "))
            {
                byte[] block = ReadBlock(ns, 900);
                if (block == null) return;
                int cam = int.Parse(word[5]);
                PresetNames[cam - 1] = block;
                Console.WriteLine(command + ": stored 100 preset names of CAM" + cam + ", first \"" + Text(block, 0, 9) + "\"");
                Send(ns, "WRITE OK\r\n");
            }
            else if (command == "RP60 AUTH SETTING CHANGE")
            {
                byte[] block = ReadBlock(ns, 67);
                if (block == null) return;
                for (int i = 0; i < 200; i++)
                {
                    if (block[0] == 0 || block[0] == i + 1)
                    {
                        AuthUser[i] = Decode(block, 0);
                        AuthPassword[i] = Decode(block, 33);
                    }
                }
                Console.WriteLine(command + ": user \"" + Decode(block, 0) + "\" for " + (block[0] == 0 ? "ALL" : "CAM" + block[0]));
                Send(ns, "WRITE OK\r\n");
            }
            else if (command == "RP60 AUTO SETTING CHANGE")
            {
                Send(ns, "RP60 SETTING CHANGE OK\r\n");
                byte[] count = ReadExactly(ns, 1);
                byte[] block = Summed(ns, count.Concat(ReadExactly(ns, count[0] * 22 + 1)).ToArray());
                if (block == null) return;
                for (int k = 0; k < count[0]; k++)
                {
                    int r = 1 + k * 22, i = block[r] - 1;
                    Table[CamType + i] = 2;
                    Array.Copy(block, r + 1, Table, MacAddr + i * 6, 6);
                    Array.Copy(block, r + 7, Table, IpAddr + i * 6, 6);
                    Array.Copy(block, r + 13, Table, CamName + i * 9, 8);
                    Table[CamName + i * 9 + 8] = 0;
                    Console.WriteLine(command + ": CAM" + (i + 1) + " " + Camera(i));
                }
                Send(ns, "WRITE OK\r\n");
            }
            else if (command.StartsWith("RP60 CAMDATA REQ ") || command == "RP60 ROPDATA REQ")
            {
                byte[] data;
                if (Data.TryGetValue(area, out data) && data.Length > 0)
                {
                    Console.WriteLine(command + ": sent " + data.Length + " bytes of " + area);
                    Send(ns, data);
                }
                else
                {
                    Console.WriteLine(command + ": " + area + " is empty");
                    Send(ns, "DOWNLOAD ERROR\r\n");
                }
            }
            else if (command.StartsWith("RP60 CAMDATA UPDATE ") || command == "RP60 ROPDATA UPDATE")
            {
                Send(ns, "RP60 " + word[1] + " CHANGE OK\r\n");
                MemoryStream ms = new MemoryStream();
                byte[] buf = new byte[65536];
                int n;
                while (client.Client.Poll(1000000, SelectMode.SelectRead) && (n = ns.Read(buf, 0, buf.Length)) > 0)
                {
                    ms.Write(buf, 0, n);
                }
                Data[area] = ms.ToArray();
                Console.WriteLine(command + ": stored " + ms.Length + " bytes in " + area);
                Send(ns, "WRITE OK\r\n");
            }
            else if (command == "RP60 PROGRAM UPDATE")
            {
                Send(ns, "RP60 PROGRAM CHANGE OK\r\n");
                ProgramUpdate(ns);
            }
            else
            {
                Console.WriteLine(command + ": unknown command");
                Send(ns, "COMMAND ERROR\r\n");
            }
        }

        void ProgramUpdate(NetworkStream ns)
        {
            ProgramBytes = 0;
            if (Summed(ns, ReadExactly(ns, 52)) == null) return;
            Next(ns);
            byte[] size = Summed(ns, ReadExactly(ns, 5));
            if (size == null) return;
            Next(ns);
            int size1 = BigEndian(size, 0);
            while (ProgramBytes < size1)
            {
                // a chunk of section 1 ends at the 100th CR LF, or at the CR LF that completes it
                List<byte> chunk = new List<byte>();
                for (int lines = 0; lines < 100; )
                {
                    chunk.AddRange(ReadExactly(ns, 2));
                    if (chunk[chunk.Count - 2] != '\r' || chunk[chunk.Count - 1] != '\n') continue;
                    if (size1 <= ProgramBytes + chunk.Count) break;
                    lines++;
                }
                chunk.AddRange(ReadExactly(ns, 1));
                if (Summed(ns, chunk.ToArray()) == null) return;
                ProgramBytes += chunk.Count - 1;
                Next(ns);
            }
            byte[] tail = Summed(ns, ReadExactly(ns, 13));
            if (tail == null) return;
            int size2 = BigEndian(tail, 0);
            if (size2 > 0) Next(ns);
            for (int done = 0; done < size2; )
            {
                int n = Math.Min(0x10000, size2 - done);
                if (Summed(ns, ReadExactly(ns, n + 1)) == null) return;
                done += n;
                ProgramBytes += n;
                if (done < size2) Next(ns);
            }
            Console.WriteLine("RP60 PROGRAM UPDATE: received " + size1 + " + " + size2 + " bytes of firmware");
            Send(ns, "WRITE OK\r\n");
        }

        static void Next(NetworkStream ns)
        {
            Send(ns, "NEXT REQ\r\n");
        }

        // answers a write command, then reads its block and checks the block's checksum
        byte[] ReadBlock(NetworkStream ns, int size)
        {
            Send(ns, "RP60 SETTING CHANGE OK\r\n");
            return Summed(ns, ReadExactly(ns, size + 1));
        }

        // the block without its last byte when all its bytes sum to 0 mod 256; else answers the error
        static byte[] Summed(NetworkStream ns, byte[] block)
        {
            if (block.Sum(b => (int)b) % 256 != 0)
            {
                Console.WriteLine("checksum error in a block of " + block.Length + " bytes");
                Send(ns, "CHECKSUM ERROR\r\n");
                return null;
            }
            return block.Take(block.Length - 1).ToArray();
        }

        string Camera(int i)
        {
            return TypeNames[Table[CamType + i]] + " " + string.Join(":", Table.Skip(MacAddr + i * 6).Take(6).Select(b => b.ToString("X2")))
                + " " + string.Join(".", Table.Skip(IpAddr + i * 6).Take(4)) + ":" + BigEndian(Table, IpAddr + i * 6 + 4, 2)
                + " \"" + Text(Table, CamName + i * 9, 9) + "\"";
        }

        // user name (offset 0) or password (offset 33): byte i is (its nibbles swapped) XOR i
        static string Decode(byte[] block, int offset)
        {
            byte[] text = new byte[32];
            for (int i = 1; i <= 32; i++)
            {
                int b = block[offset + i] ^ i;
                text[i - 1] = (byte)(((b << 4) & 0xF0) | ((b >> 4) & 0x0F));
            }
            return Text(text, 0, 32);
        }

        static string Text(byte[] data, int start, int length)
        {
            return Encoding.ASCII.GetString(data, start, length).Split('\0')[0];
        }

        static int BigEndian(byte[] data, int start, int length = 4)
        {
            int value = 0;
            for (int i = 0; i < length; i++)
            {
                value = (value << 8) + data[start + i];
            }
            return value;
        }

        static byte[] WithSum(byte[] data)
        {
            return data.Concat(new[] { (byte)(256 - data.Sum(b => (int)b) % 256) }).ToArray();
        }

        static string Element(string text, string name)
        {
            int start = text.IndexOf("<" + name + ">") + name.Length + 2;
            return text.Substring(start, text.IndexOf("</" + name + ">") - start);
        }

        static string Md5Hex(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.ASCII.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        static string ReadUntil(Stream s, string end)
        {
            StringBuilder text = new StringBuilder();
            while (!text.ToString().EndsWith(end))
            {
                text.Append((char)ReadExactly(s, 1)[0]);
            }
            return text.ToString();
        }

        static byte[] ReadExactly(Stream s, int size)
        {
            byte[] data = new byte[size];
            for (int got = 0, n; got < size; got += n)
            {
                if ((n = s.Read(data, got, size - got)) == 0) throw new EndOfStreamException();
            }
            return data;
        }

        static void Send(Stream s, string text)
        {
            Send(s, Encoding.ASCII.GetBytes(text));
        }

        static void Send(Stream s, byte[] data)
        {
            s.Write(data, 0, data.Length);
        }
    }
}
