/*
 * Runs a login-then-transfer exchange with a networked device over TCP. Each of the five Data_
 * methods opens its own connection to Program.RP_IP on port 35600 and sends an XML Login element.
 * It then waits for a reply holding Realm and Nonce, answers with an Auth element carrying the
 * digest from CamTcpIp_GetMD5Hash, and appends its own command to that same write. Replies are
 * gathered into a MemoryStream that is rewound and trimmed so rcv_data holds only the latest
 * reply, which is then compared byte for byte with fixed ASCII status lines. Waits run in
 * one-second slices with Application.DoEvents between them, outcomes are shown with MessageBox,
 * and each call keeps no state once it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;

namespace RP60PCTool
{
    /// <summary>
    /// Apart from the field and the empty constructor every member is static, so callers use these
    /// methods without creating an instance.
    /// </summary>
    public class RP60_Socket
    {
        public string Md5Hash = null;

        public RP60_Socket()
        {
        }

        /// <summary>
        /// Take the contents of the Xml element
        /// </summary>
        /// <param name="Text">Text containing an XML element</param>
        /// <returns>Value of an XML element</returns>
        private static string CamTcpIp_GetXmlData(string Text)
        {
            int Index1;
            int Index2;
            string Result = null;

            //Take the contents of the Xml element
            Index1 = Text.IndexOf(">");
            // The content starts right after the first '>' anywhere in Text, so Text must begin
            // with the wanted element's opening tag; any attributes inside that tag are skipped
            // along with it.
            if( Index1 == -1 ) return null;
            // Searching only the part after '>' makes Index2 relative to the content start, so it
            // is the content length itself; for "<Nonce>1a2b</Nonce>" Index1 is 6 and Index2 is 4.
            Index2 = Text.Substring( Index1 + 1 ).IndexOf("<");
            if( Index2 == -1 ) return null;
            // In that example Substring(7, 4) yields "1a2b"; an empty element such as
            // "<Realm></Realm>" gives an empty string rather than null.
            Result = Text.Substring(Index1 + 1, Index2);

            return Result;
        }

        /// <summary>
        /// Take the Xml element from the Text
        /// </summary>
        /// <param name="Text">Text to search for</param>
        /// <param name="SearchText">Search string from a Xml element</param>
        /// <returns>Xml element</returns>
        private static string CamTcpIp_GetXmlElement(string Text, string SearchText)
        {
            string Result = null;
            int Index1;
            int Index2;
            // The tag name is searched without its closing '>', so "<Realm" also matches a longer
            // tag that merely starts with Realm; the first occurrence of the opening and of the
            // closing text is used.
            string Searchs = "<" + SearchText;

            //Remove the Xml element from the Text
            Index1 = Text.IndexOf(Searchs);
            // Searchs is reused for the closing tag so its length is at hand when the substring
            // length is worked out below.
            Searchs = "</" + SearchText;
            Index2 = Text.IndexOf(Searchs);

            // Either tag missing gives null, which CamTcpIp_GetMD5Hash passes on and the Data_
            // methods report as a login error.
            if (Index1 == -1 || Index2 == -1)
            {
                return Result;
            }

            // The length runs from the opening '<' through the closing tag name plus one character
            // for its '>'; for "<Realm>abc</Realm>" Index1 is 0, Index2 is 10 and "</Realm" has 7
            // characters, so 10 + 7 + 1 = 18, the whole string.
            Result = Text.Substring(Index1, Index2 - Index1 + Searchs.Length + 1);

            return Result;
        }

        /// <summary>
        /// Create MD5Hash from the UserName, Pass, and Nonce values
        /// </summary>
        /// <param name="Rcv_Data">Character strings received from the camera</param>
        /// <param name="UserName">User Name for password generation</param>
        /// <param name="Pass">Password to use</param>
        /// <returns>MD5Hash value</returns>
        public static string CamTcpIp_GetMD5Hash(string Rcv_Data, String UserName, String Pass)
        {
            string StrAns;
            string ChkRealm;
            string ChkNonce;

            //Remove the Response from the Xml element
            string Rcv_Work = CamTcpIp_GetXmlElement(Rcv_Data, "Response");
            // Realm and Nonce are looked for only inside the Response element, so a reply lacking
            // a complete Response, Realm or Nonce returns null at one of these three checks.
            if (Rcv_Work == null)
            {
                return null;
            }

            //Take the Realm value of Response
            string Rcv_Element = CamTcpIp_GetXmlElement(Rcv_Work, "Realm");
            if (Rcv_Element == null)
            {
                return null;
            }
            // ChkRealm becomes the middle field of the first digest input, between the user name
            // and the password.
            ChkRealm = CamTcpIp_GetXmlData(Rcv_Element);

            //Take the Nonce value of Response
            Rcv_Element = CamTcpIp_GetXmlElement(Rcv_Work, "Nonce");
            if (Rcv_Element == null)
            {
                return null;
            }
            // ChkNonce is mixed only into the second digest. The first input is user name, realm
            // and password joined with ':' and encoded as Shift_JIS, so characters outside ASCII
            // are hashed as their Shift_JIS codes.
            ChkNonce = CamTcpIp_GetXmlData(Rcv_Element);

            //Create the PASSWORD string
            StrAns = UserName + ":" + ChkRealm + ":" + Pass;

            //Convert the native Byte[] type
            Byte[] bS = Encoding.GetEncoding("SHIFT_JIS").GetBytes(StrAns);

            //Create an instance of MD5
            MD5CryptoServiceProvider Md5 = new MD5CryptoServiceProvider();

            //Compute the hash value from the original bytes
            byte[] HashBytes = Md5.ComputeHash(bS);

            //Create a String type from byte array
            StringBuilder builder = new StringBuilder();
            // Each of the 16 digest bytes becomes two lowercase hex digits through "x2", giving a
            // 32-character string; a byte 0x0A becomes "0a", not "a".
            for (int i = 0; i < HashBytes.Length; ++i)
            {
                builder.Append(HashBytes[i].ToString("x2"));
            }

            //Perform the MD5 operation to a value with a hyphen (:) and a Nonce value
            StrAns = builder.ToString() + ":" + ChkNonce;

            //Convert the native Byte[] type
            bS = Encoding.GetEncoding("SHIFT_JIS").GetBytes(StrAns);

            //Compute the hash value from the original bytes
            HashBytes = Md5.ComputeHash(bS);

            //Create a String type from byte array
            builder = new StringBuilder();
            // The second digest hashes that 32-character hex text, a ':' and the nonce, again as
            // Shift_JIS bytes, using the same MD5 object for a second whole-buffer ComputeHash
            // call.
            for (int i = 0; i < HashBytes.Length; ++i)
            {
                builder.Append(HashBytes[i].ToString("x2"));
            }

            // The result is the lowercase hex of MD5(hex(MD5(user:realm:pass)) + ":" + nonce); the
            // password itself is never sent, only this value inside the Auth element.
            return builder.ToString();
        }

        /// <summary>
        /// Pass the data to be sent and retrieve the data received
        /// </summary>
        /// <param name="Send">Data to be sent</param>
        /// <param name="rcv_data">Data received</param>
        /// <param name="rcv_len">Size of data received</param>
        /// <param name="UserName">User Name</param>
        /// <param name="Pass">Password</param>
        /// <returns>(OK) 0 (NG) -1</returns>
        public static int Data_SendRcv(byte[] Send, ref byte[] rcv_data, ref int rcv_len, String UserName, String Pass)
        {
            // The address is read from Program.RP_IP on every call, so a changed setting takes
            // effect on the next transfer.
            IPAddress sin = new IPAddress(Program.RP_IP);
            NetworkStream ns = null;
            // Each read takes at most 5000 bytes; the MemoryStream below collects the pieces of a
            // longer reply.
            byte[] rcv_buf = new byte[5000];
            MemoryStream ms = null;
            TcpClient sock = null;
            // ret stays 0 unless a read fails or the final wait runs out; the early returns pass
            // -1 directly.
            int ret = 0;
            string MD5Hash = null;

            // With Program.IP_Enabled false the method warns and returns -1 before rcv_len is
            // reset or any socket is made, so rcv_len keeps the caller's value.
            if (Program.IP_Enabled == false)
            {
                MessageBox.Show("Unavailable network setting!\n", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return (-1);
            }

            // Initialization
            rcv_len = 0;

            //// Create TcpClient object
            sock = new TcpClient();

            //// Connected Time Out Check
            IAsyncResult result = sock.BeginConnect(sin, 35600, null, null);
            // BeginConnect plus a 10-second wait gives a connect time-out; the send and receive
            // timeouts are set only after connecting. Port 35600 is the same in every method.
            bool success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10));
            // Connected is checked as well because the wait also ends when the attempt fails;
            // EndConnect runs only on success, and the failure path closes the socket and returns
            // -1.
            if (success && sock.Connected)
            {
                sock.EndConnect(result);
            }
            else
            {
                MessageBox.Show("Connect Error", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                sock.Close();
                return (-1);
            }

            // Specify the Time Out
            sock.SendTimeout = 3000;
            // Both values are milliseconds, 3 s to send and 70 s to receive, and apply to blocking
            // Write and Read calls; the BeginRead waits below are bounded by their own one-second
            // polling instead.
            sock.ReceiveTimeout = 70000;

            try
            {
                //// Open Stream for Receeiving the Data
                ms = new MemoryStream();
                // The NetworkStream belongs to sock and is closed with it at the end.
                ns = sock.GetStream();

                //// Login
                int byte_count = 0;
                int checktime = 0;
                // The login request carries only the user name; the device is expected to answer
                // with a P2Control reply holding the Response, Realm and Nonce elements.
                string Command = "<P2Control>\r\n" +
                                 "<Login>" + UserName + "</Login>\r\n" +
                                 "</P2Control>";
                // Command.Length serves as the byte count, which matches because ASCII encoding
                // gives one byte per character.
                ns.Write(Encoding.ASCII.GetBytes(Command), 0, Command.Length);
                // Only one read is pending at a time: each completed read is ended before a new
                // BeginRead is issued, so the buffer is never filled by two reads at once.
                IAsyncResult readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                do
                {
                    // Waits in one-second slices; a slice without data counts toward the 70-slice
                    // limit and pumps the UI message loop so the window keeps responding.
                    bool readsuccess = readresult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                    if (readsuccess)
                    {
                        try
                        {
                            // EndRead returns the byte count of the finished read; an IOException
                            // sets ret to -1 and leaves the loop without the time-out message
                            // further down.
                            byte_count = ns.EndRead(readresult);
                        }
                        catch (IOException)
                        {
                            MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ret = (-1);
                            break;
                        }

                        rcv_len += byte_count;
                        // A zero-byte read means the device closed the connection, so the loop
                        // stops.
                        if (byte_count == 0)
                            break;
                        ms.Write(rcv_buf, 0, byte_count);

                        // The buffer is decoded and searched for the closing P2Control tag; once
                        // it is present the challenge reply is taken as complete and parsed.
                        if (Encoding.ASCII.GetString(rcv_buf).IndexOf("</P2Control>") != -1)
                        {
                            // A null digest means the reply lacked Response, Realm or Nonce; that
                            // counts as a refused login, so the socket is closed and -1 returned
                            // at once.
                            MD5Hash = CamTcpIp_GetMD5Hash(Encoding.ASCII.GetString(rcv_buf), UserName, Pass);
                            if (MD5Hash != null)
                                break;
                            else
                            {
                                sock.Close();
                                MessageBox.Show("Login Error.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return (-1);
                            }
                        }

                        // Reached only while the closing tag has not yet arrived; the next part of
                        // the reply is read into the same buffer from its start.
                        readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                    }
                    else
                    {
                        // checktime is not reset when data arrives, so the limit of 70 counts all
                        // idle seconds in this phase, not consecutive ones.
                        checktime++;
                        Application.DoEvents();
                    }
                }
                while (checktime < 70);
                // Equal to 70 only when the loop ran out of slices; a break for a found digest, a
                // closed connection or a read error leaves it lower.
                if (checktime == 70)
                {
                    MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    sock.Close();
                    return (-1);

                }

                //// Authentication
                string Command_str = "<P2Control>\r\n" +
                                     "<Auth>" + MD5Hash + "</Auth>\r\n" +
                                     "</P2Control>";
                // The Auth element and the caller's Send bytes are joined and go out in one Write,
                // so the device gets the payload right behind the digest.
                Byte[] Send_Command = Encoding.GetEncoding("SHIFT_JIS").GetBytes(Command_str);
                List<byte> Send_Data = new List<byte>(Send_Command.Length + Send.Length);
                Send_Data.AddRange(Send_Command);
                Send_Data.AddRange(Send);
                Byte[] Send_all = Send_Data.ToArray();
                ns.Write(Send_all, 0, Send_all.Length);

                //// Get Data from the Camera
                byte_count = 0;
                checktime = 0;
                // rcv_len is reset so that it counts only the reply to the payload.
                rcv_len = 0;
                readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                // Rewinding ms lets the reply overwrite the login bytes already stored; the
                // SetLength(rcv_len) after the loop cuts off any longer remainder of them.
                ms.Position = 0;
                do
                {
                    // This loop has no end marker: it runs until the device closes the connection
                    // with a zero-byte read, a read fails, or 70 idle seconds pass, and keeps
                    // everything received.
                    bool readsuccess = readresult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                    if (readsuccess)
                    {
                        try
                        {
                            byte_count = ns.EndRead(readresult);
                        }
                        catch (IOException)
                        {
                            MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ret = (-1);
                            break;
                        }
                        rcv_len += byte_count;
                        if (byte_count == 0)
                            break;
                        ms.Write(rcv_buf, 0, byte_count);
                        readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                    }
                    else
                    {
                        checktime++;
                        Application.DoEvents();
                    }
                }
                while (checktime < 70);
                // On the time-out ret becomes -1, but the bytes received so far still reach
                // rcv_data below.
                if (checktime == 70)
                {
                    MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ret = (-1);

                }

                //// Close the TCPIP
                sock.Close();
            }
            catch
            {
                // The bare catch reports any exception in the exchange as a send time-out;
                // execution then continues with the copy and close steps below.
                MessageBox.Show("Send Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ret = (-1);
            }

            //// Close the stream
            ms.SetLength(rcv_len);
            rcv_data = ms.ToArray();

            // A refused digest is answered with this exact fixed string, compared byte for byte
            // with the whole reply.
            byte[] Error_Buffer = Encoding.ASCII.GetBytes("<P2Control><Response>Login Error</Response></P2Control>");

            // On a match the method shows a login error and returns -1 straight away.
            if (rcv_data.SequenceEqual(Error_Buffer))
            {
                MessageBox.Show("Login Error.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return (-1);
            }

            // Each object is closed only if it was created; ns stays null if an exception came
            // before GetStream.
            if (ms != null)
                ms.Close();
            if (ns != null)
                ns.Close();
            if (sock != null)
                sock.Close();

            // 0 on success, -1 after a read error or time-out.
            return (ret);
        }

        /// <summary>
        /// Pass the data to be sent and the data that received.
        /// </summary>
        /// <param name="Command">Command to be send</param>
        /// <param name="Send">Data to be sent</param>
        /// <param name="rcv_data">Data received</param>
        /// <param name="rcv_len">Size of data received</param>
        /// <param name="UserName">User Name</param>
        /// <param name="Pass">Password</param>
        /// <returns>(OK) 0 (NG) -1</returns>
        public static int Data_SendSet(byte[] Command, byte[] Send, ref byte[] rcv_data, ref int rcv_len, String UserName, String Pass)
        {
            IPAddress sin = new IPAddress(Program.RP_IP);
            NetworkStream ns = null;
            // 1000-byte read buffer; the replies checked in this method are short fixed status
            // lines.
            byte[] rcv_buf = new byte[1000];
            MemoryStream ms = null;
            TcpClient sock = null;
            int ret = 0;
            int byte_count = 0;
            int checktime = 0;
            string MD5Hash = null;

            if (Program.IP_Enabled == false)
            {
                MessageBox.Show("Unavailable network setting!\n", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return (-1);
            }

            // Initialization
            rcv_len = 0;

            //// Create TcpClient object
            sock = new TcpClient();

            //// Connected Time Out Check
            IAsyncResult result = sock.BeginConnect(sin, 35600, null, null);
            bool success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10));
            if (success && sock.Connected)
            {
                sock.EndConnect(result);
            }
            else
            {
                MessageBox.Show("Connect Error", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                sock.Close();
                return (-1);
            }

            // Specify the Time Out
            sock.SendTimeout = 3000;
            // Receive timeout is only 5 s here because the command reply is read with blocking
            // Read calls, which throw IOException once 5 s pass without data.
            sock.ReceiveTimeout = 5000;

            try
            {
                //// Open Stream for Receeiving the Data
                ms = new MemoryStream();
                ns = sock.GetStream();

                //// Login
                string Command_str = "<P2Control>\r\n" +
                                     "<Login>" + UserName + "</Login>\r\n" +
                                     "</P2Control>";
                // Login and challenge handling matches Data_SendRcv, with the smaller buffer.
                ns.Write(Encoding.ASCII.GetBytes(Command_str), 0, Command_str.Length);
                IAsyncResult readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                do
                {
                    bool readsuccess = readresult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                    if (readsuccess)
                    {
                        try
                        {
                            byte_count = ns.EndRead(readresult);
                        }
                        catch (IOException)
                        {
                            MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ret = (-1);
                            break;
                        }

                        rcv_len += byte_count;
                        if (byte_count == 0)
                            break;
                        ms.Write(rcv_buf, 0, byte_count);

                        if (Encoding.ASCII.GetString(rcv_buf).IndexOf("</P2Control>") != -1)
                        {
                            MD5Hash = CamTcpIp_GetMD5Hash(Encoding.ASCII.GetString(rcv_buf), UserName, Pass);
                            if (MD5Hash != null)
                                break;
                            else
                            {
                                sock.Close();
                                MessageBox.Show("Login Error.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return (-1);
                            }

                        }
                        readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                    }
                    else
                    {
                        checktime++;
                        Application.DoEvents();
                    }
                }
                while (checktime < 70);
                if (checktime == 70)
                {
                    MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    sock.Close();
                    return (-1);

                }

                //// Authentication
                Command_str = "<P2Control>\r\n" +
                              "<Auth>" + MD5Hash + "</Auth>\r\n" +
                              "</P2Control>";
                // Here the command bytes, not the data, go out with the digest; Send is held back
                // until the device accepts the command.
                Byte[] Send_Command = Encoding.GetEncoding("SHIFT_JIS").GetBytes(Command_str);
                List<byte> Send_Data = new List<byte>(Send_Command.Length + Command.Length);
                Send_Data.AddRange(Send_Command);
                Send_Data.AddRange(Command);
                Byte[] Send_all = Send_Data.ToArray();
                ns.Write(Send_all, 0, Send_all.Length);

                //// Command from Camera
                byte_count = 0;
                // rcv_len and the rewound ms start over so rcv_data ends up holding only the
                // command reply.
                rcv_len = 0;
                ms.Position = 0;
                do
                {
                    try
                    {
                        // A read blocking past the 5 s ReceiveTimeout throws IOException; this
                        // path closes everything itself and returns -1.
                        byte_count = ns.Read(rcv_buf, 0, rcv_buf.Length);
                    }
                    catch (IOException)
                    {
                        MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        if (ms != null)
                            ms.Close();
                        if (ns != null)
                            ns.Close();
                        if (sock != null)
                            sock.Close();
                        return (-1);
                    }
                    rcv_len += byte_count;
                    if (byte_count == 0)
                        break;
                    ms.Write(rcv_buf, 0, byte_count);
                }
                while (ns.DataAvailable);
                // Trimmed and copied out; Position is left at 0, so the final reply later
                // overwrites this one from the start.
                ms.SetLength(rcv_len);
                ms.Position = 0;
                rcv_data = ms.ToArray();

                // The device must answer with exactly this text, line end included; any other
                // reply, even with extra bytes, is a command error ending the call with -1.
                byte[] compare_data = Encoding.ASCII.GetBytes("RP60 SETTING CHANGE OK\r\n");
                if (!rcv_data.SequenceEqual(compare_data))
                {
                    MessageBox.Show("Command Error!!", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (ms != null)
                        ms.Close();
                    if (ns != null)
                        ns.Close();
                    if (sock != null)
                        sock.Close();
                    return (-1);
                }

                //// Send the write data
                ns.Write(Send, 0, Send.Length);
                //// Get Data from the Camera
                byte_count = 0;
                // The data goes out raw in one Write, without checksum or framing, only after the
                // command was accepted.
                rcv_len = 0;
                checktime = 0;
                // This wait has no byte-count exit: it runs until the device closes the
                // connection, a read fails, or 60 idle seconds pass, and only then is the gathered
                // reply judged.
                readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                do
                {
                    bool readsuccess = readresult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                    if (readsuccess)
                    {
                        try
                        {
                            byte_count = ns.EndRead(readresult);
                        }
                        catch (IOException)
                        {
                            MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ret = (-1);
                            break;
                        }
                        rcv_len += byte_count;
                        if (byte_count == 0)
                            break;
                        ms.Write(rcv_buf, 0, byte_count);
                        readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                    }
                    else
                    {
                        checktime++;
                        Application.DoEvents();
                    }
                }
                while (checktime < 60);
                // Reaching 60 idle seconds gives -1 and skips the reply check entirely.
                if (checktime == 60)
                {
                    MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ret = (-1);

                }
                else
                {
                    // The gathered reply must equal WRITE OK with CRLF exactly; success is also
                    // announced to the user here.
                    ms.SetLength(rcv_len);
                    rcv_data = ms.ToArray();

                    compare_data = Encoding.ASCII.GetBytes("WRITE OK\r\n");
                    if (!rcv_data.SequenceEqual(compare_data))
                    {
                        MessageBox.Show("WRITE ERROR!!", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        ret = (-1);
                    }
                    else
                    {
                        MessageBox.Show("WRITE OK", "RP60 Tool", MessageBoxButtons.OK);
                    }
                }
                //// Close the TCPIP
                sock.Close();
            }
            catch
            {
                // Any exception in the exchange ends here as a send time-out with -1, followed by
                // the close steps below.
                MessageBox.Show("Send Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ret = (-1);
            }

            // close stream
            if (ms != null)
                ms.Close();
            if (ns != null)
                ns.Close();
            if (sock != null)
                sock.Close();

            // 0 when the data write was confirmed, -1 for any failure.
            return (ret);
        }

        /// <summary>
        /// Update Firmware.
        /// </summary>
        /// <param name="fs">Update firmware</param>
        /// <param name="rcv_data">Data received</param>
        /// <param name="rcv_len">Size of data received</param>
        /// <param name="UserName">User Name</param>
        /// <param name="Pass">Password</param>
        /// <returns>(OK) 0 (NG) -1 or other values</returns>
        public static int Data_UpdateSet(RP60Tool Tool, FileStream fs, ref byte[] rcv_data, ref int rcv_len, String UserName, String Pass)
        {
            IPAddress sin = new IPAddress(Program.RP_IP);
            NetworkStream ns = null;
            // br reads the update file in order: a 51-byte header, 4 skipped bytes, a 4-byte size
            // cmpsize, 4 skipped bytes, line data, a 4-byte size write_size, 4 skipped bytes, then
            // write_size bytes of program data.
            BinaryReader br = new BinaryReader(fs);
            byte[] rcv_buf = new byte[1000];
            MemoryStream ms = null;
            TcpClient sock = null;
            // Fixed request sent behind the digest; the device must accept it before any file byte
            // goes out.
            byte[] Command = Encoding.ASCII.GetBytes("RP60 PROGRAM UPDATE\r\n");
            int ret = 0;
            int byte_count = 0;
            int checktime = 0;
            string MD5Hash = null;

            int sent_size = 0;

            if (Program.IP_Enabled == false)
            {
                MessageBox.Show("Unavailable network setting!\n", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return (-1);
            }

            // Choosing Cancel returns 0 without connecting, leaving rcv_len and rcv_data as the
            // caller passed them.
            if (MessageBox.Show("Start software UPDATE.\r\nIf the personal computer goes to sleep, the network may be disconnected.\r\nPlease note that the software update will fail.", "RP60 Tool", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                return (0);

            // Initialization
            rcv_len = 0;

            //// Create TcpClient object
            sock = new TcpClient();

            //// Connected Time Out Check
            IAsyncResult result = sock.BeginConnect(sin, 35600, null, null);
            bool success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10));
            if (success && sock.Connected)
            {
                sock.EndConnect(result);
            }
            else
            {
                MessageBox.Show("Connect Error", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                sock.Close();
                return (-1);
            }

            // Specify the Time Out
            sock.SendTimeout = 60000;
            // 60 s each; the blocking Reads used for the command and header replies throw
            // IOException after 60 s without data.
            sock.ReceiveTimeout = 60000;

            try
            {
                //// Open Stream for Receeiving the Data
                ms = new MemoryStream();
                ns = sock.GetStream();

                //// Login
                string Command_str = "<P2Control>\r\n" +
                                     "<Login>" + UserName + "</Login>\r\n" +
                                     "</P2Control>";
                ns.Write(Encoding.ASCII.GetBytes(Command_str), 0, Command_str.Length);
                // Login and challenge handling matches Data_SendRcv.
                IAsyncResult readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                do
                {
                    bool readsuccess = readresult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                    if (readsuccess)
                    {
                        try
                        {
                            byte_count = ns.EndRead(readresult);
                        }
                        catch (IOException)
                        {
                            MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ret = (-1);
                            break;
                        }

                        rcv_len += byte_count;
                        if (byte_count == 0)
                            break;
                        ms.Write(rcv_buf, 0, byte_count);

                        if (Encoding.ASCII.GetString(rcv_buf).IndexOf("</P2Control>") != -1)
                        {
                            MD5Hash = CamTcpIp_GetMD5Hash(Encoding.ASCII.GetString(rcv_buf), UserName, Pass);
                            if (MD5Hash != null)
                                break;
                            else
                            {
                                sock.Close();
                                MessageBox.Show("Login Error.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return (-1);
                            }
                        }
                        readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                    }
                    else
                    {
                        checktime++;
                        Application.DoEvents();
                    }
                }
                while (checktime < 70);
                if (checktime == 70)
                {
                    MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    sock.Close();
                    return (-1);

                }

                //// Authentication
                Command_str = "<P2Control>\r\n" +
                              "<Auth>" + MD5Hash + "</Auth>\r\n" +
                              "</P2Control>";
                Byte[] Send_Command = Encoding.GetEncoding("SHIFT_JIS").GetBytes(Command_str);
                List<byte> Send_Data = new List<byte>(Send_Command.Length + Command.Length);
                Send_Data.AddRange(Send_Command);
                Send_Data.AddRange(Command);
                Byte[] Send_all = Send_Data.ToArray();
                // Digest and update request go out in one Write, as in the other methods.
                ns.Write(Send_all, 0, Send_all.Length);

                byte_count = 0;
                rcv_len = 0;
                ms.Position = 0;
                do
                {
                    try
                    {
                        // The command reply is gathered with blocking reads until no more bytes
                        // are buffered.
                        byte_count = ns.Read(rcv_buf, 0, rcv_buf.Length);
                    }
                    catch (IOException)
                    {
                        MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        if (ms != null)
                            ms.Close();
                        if (ns != null)
                            ns.Close();
                        if (sock != null)
                            sock.Close();
                        return (-1);
                    }
                    rcv_len += byte_count;
                    if (byte_count == 0)
                        break;
                    ms.Write(rcv_buf, 0, byte_count);
                }
                while (ns.DataAvailable);
                ms.SetLength(rcv_len);
                ms.Position = 0;
                rcv_data = ms.ToArray();

                // Only this exact reply lets the update go on; anything else closes the connection
                // and returns -1 before any file byte is sent.
                byte[] compare_data = Encoding.ASCII.GetBytes("RP60 PROGRAM CHANGE OK\r\n");
                if (!rcv_data.SequenceEqual(compare_data))
                {
                    MessageBox.Show("Command Error!!", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (ms != null)
                        ms.Close();
                    if (ns != null)
                        ns.Close();
                    if (sock != null)
                        sock.Close();
                    return (-1);
                }

                // update_size is the running count of file bytes sent, checksum bytes excluded,
                // and is copied to Tool.UpdateCurrentSize after each frame.
                int update_size = 0;
                // lpos will mark the stream position right after the program size, so the reader
                // can come back after peeking at the end of the program data.
                long lpos = 0;
                byte_count = 0;
                // The header frame is 51 file bytes plus one checksum byte.
                byte[] br_send_buf = new byte[52];

                // ReadBytes returns fewer bytes when the file is shorter; the frame stays 52
                // bytes, with the unfilled bytes left at zero.
                byte[] read_data = br.ReadBytes(51);

                Array.Copy(read_data, 0, br_send_buf, 0, read_data.Length);

                int sum = 0;
                // Summing br_send_buf over read_data.Length entries equals the sum of the bytes
                // just read.
                for (int i = 0; i < read_data.Length; i++)
                {
                    sum = sum + br_send_buf[i];
                }
                // The last byte makes all frame bytes add up to 0 modulo 256: for a sum of 300,
                // 256 - 300 = -44 wraps in the default unchecked cast to 212, and 300 + 212 = 512.
                // Every frame below ends with a checksum built this way.
                br_send_buf[br_send_buf.Length - 1] = (byte)(256 - sum);

                ns.Write(br_send_buf, 0, br_send_buf.Length);

                //// Get Data from the Camera
                byte_count = 0;
                rcv_len = 0;
                ms.Position = 0;
                do
                {
                    try
                    {
                        // The header reply is gathered with blocking reads until nothing more is
                        // buffered.
                        byte_count = ns.Read(rcv_buf, 0, rcv_buf.Length);
                    }
                    catch (IOException)
                    {
                        MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        if (ms != null)
                            ms.Close();
                        if (ns != null)
                            ns.Close();
                        if (sock != null)
                            sock.Close();
                        return (-1);
                    }
                    rcv_len += byte_count;
                    if (byte_count == 0)
                        break;
                    ms.Write(rcv_buf, 0, byte_count);
                }
                while (ns.DataAvailable);
                ms.SetLength(rcv_len);
                ms.Position = 0;
                rcv_data = ms.ToArray();

                // After the header the device must ask for more with exactly NEXT REQ and CRLF.
                compare_data = Encoding.ASCII.GetBytes("NEXT REQ\r\n");

                if (!rcv_data.SequenceEqual(compare_data))
                {
                    MessageBox.Show("Command Error!!", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (ms != null)
                        ms.Close();
                    if (ns != null)
                        ns.Close();
                    if (sock != null)
                        sock.Close();
                    return (-1);
                }

                // Address Data,SUM
                br.ReadBytes(4);
                // The four bytes just skipped are not sent; the next four form the size frame,
                // sent with a checksum as five bytes.
                br_send_buf = new byte[5];

                read_data = br.ReadBytes(4);

                Array.Copy(read_data, 0, br_send_buf, 0, read_data.Length);

                sum = 0;
                string ss = "";
                for (int i = 0; i < read_data.Length; i++)
                {
                    sum = sum + read_data[i];
                    ss = ss + read_data[i].ToString("X2");
                }
                br_send_buf[br_send_buf.Length - 1] = (byte)(256 - sum);
                // The four bytes are read big-endian through hex text: 00 01 2C 00 becomes
                // "00012C00" and 76800. A first byte of 0x80 or more gives a negative Int32, which
                // the cmpsize > 0 test below treats like zero.
                int cmpsize = Int32.Parse(ss, System.Globalization.NumberStyles.HexNumber);

                ns.Write(br_send_buf, 0, br_send_buf.Length);

                //// Get Data from the Camera
                byte_count = 0;
                rcv_len = 0;
                checktime = 0;
                // From here replies are read with BeginRead, and the first completed read must
                // equal NEXT REQ exactly or the call ends with -1.
                readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                compare_data = Encoding.ASCII.GetBytes("NEXT REQ\r\n");
                do
                {
                    bool readsuccess = readresult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                    if (readsuccess)
                    {
                        try
                        {
                            byte_count = ns.EndRead(readresult);
                        }
                        catch (IOException)
                        {
                            MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ret = (-1);
                            break;
                        }
                        rcv_len += byte_count;
                        ms.Write(rcv_buf, 0, byte_count);
                        ms.SetLength(rcv_len);
                        rcv_data = ms.ToArray();

                        if (!rcv_data.SequenceEqual(compare_data))
                        {
                            MessageBox.Show("Command Error!!", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            if (ms != null)
                                ms.Close();
                            if (ns != null)
                                ns.Close();
                            if (sock != null)
                                sock.Close();
                            return (-1);
                        }

                        break;
                    }
                    // Only empty one-second slices reach this point, since a completed read always
                    // leaves the loop by break or return.
                    checktime++;
                    Application.DoEvents();
                }
                while (checktime < 60);
                // 60 idle seconds without the reply abort the update with -1.
                if (checktime == 60)
                {
                    MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (ms != null)
                        ms.Close();
                    if (ns != null)
                        ns.Close();
                    if (sock != null)
                        sock.Close();
                    return (-1);
                }

                // Currency Data
                read_data = br.ReadBytes(4);
                // The four bytes just read are not sent; g_data collects one block of line data,
                // and each block waits for NEXT REQ before the next is built.
                List<byte> g_data = new List<byte>();
                int send_pos = 0;
                // A cmpsize of zero or less skips the line data entirely.
                if (cmpsize > 0)
                {
                    do
                    {
                        g_data.Clear();
                        sum = 0;
                        byte[] send_data = { };
                        int line_count = 0;
                        // A block holds up to 100 lines. Bytes are taken two at a time, and a line
                        // end counts only when 0x0D and 0x0A fall in the same pair, so each line
                        // must have an even length including its CRLF.
                        while (line_count < 100)
                        {
                            byte g1 = br.ReadByte();
                            byte g2 = br.ReadByte();
                            g_data.Add(g1);
                            sum += g1;
                            g_data.Add(g2);
                            sum += g2;
                            // Pairs that are not CR LF just join the block and reading continues.
                            if (g1 != 0x0d || g2 != 0x0a)
                                continue;
                            // At a line end the block closes early once the bytes already sent
                            // plus this block reach cmpsize, so the last block ends at the first
                            // line end at or past that size.
                            if (cmpsize <= send_pos + g_data.ToArray().Length)
                                break;
                            line_count++;
                        }

                        // The block checksum covers every data byte, as for the header; send_pos
                        // and update_size count the block without it.
                        g_data.Add((byte)(256 - sum));
                        send_data = g_data.ToArray();

                        ns.Write(send_data, 0, send_data.Length);
                        // Example: three 6-byte lines give 18 data bytes and a 19-byte frame, and
                        // send_pos rises by 18.
                        send_pos += send_data.Length - 1;

                        update_size += send_data.Length - 1;
                        // Progress goes to the caller's RP60Tool, and the UI is pumped so it can
                        // show the new value.
                        Tool.UpdateCurrentSize = update_size;
                        Application.DoEvents();

                        //// Get Data from the Camera
                        byte_count = 0;
                        rcv_len = 0;
                        checktime = 0;
                        // Resetting rcv_len and rewinding ms make rcv_data hold only this block's
                        // reply.
                        ms.Position = 0;
                        readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                        compare_data = Encoding.ASCII.GetBytes("NEXT REQ\r\n");
                        do
                        {
                            bool readsuccess = readresult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                            if (readsuccess)
                            {
                                try
                                {
                                    byte_count = ns.EndRead(readresult);
                                }
                                catch (IOException)
                                {
                                    MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    ret = (-1);
                                    break;
                                }
                                rcv_len += byte_count;
                                ms.Write(rcv_buf, 0, byte_count);
                                ms.SetLength(rcv_len);
                                rcv_data = ms.ToArray();

                                if (!rcv_data.SequenceEqual(compare_data))
                                {
                                    MessageBox.Show("Command Error!!", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    if (ms != null)
                                        ms.Close();
                                    if (ns != null)
                                        ns.Close();
                                    if (sock != null)
                                        sock.Close();
                                    return (-1);
                                }

                                break;
                            }
                            checktime++;
                            Application.DoEvents();
                        }
                        while (checktime < 60);
                        // 60 idle seconds without NEXT REQ after a block abort the update with -1.
                        if (checktime == 60)
                        {
                            MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            if (ms != null)
                                ms.Close();
                            if (ns != null)
                                ns.Close();
                            if (sock != null)
                                sock.Close();
                            return (-1);
                        }
                    }
                    while (send_pos < cmpsize);
                }

                // Frequency Data
                br_send_buf = new byte[13];

                // Size frame for the program data: 13 bytes, with the 4 size bytes first, 8 more
                // bytes at offsets 4 to 11, and the checksum at offset 12.
                read_data = br.ReadBytes(4);

                Array.Copy(read_data, 0, br_send_buf, 0, read_data.Length);

                sum = 0;
                ss = "";
                for (int i = 0; i < read_data.Length; i++)
                {
                    sum = sum + read_data[i];
                    ss = ss + read_data[i].ToString("X2");
                }

                // Parsed like cmpsize; 00 02 49 F0 gives 150000.
                int write_size = Int32.Parse(ss, System.Globalization.NumberStyles.HexNumber);

                if (write_size > 0)
                {
                    // lpos is the position right after the size bytes.
                    lpos = br.BaseStream.Position;

                    // Skipping write_size - 4 bytes and reading 8 lands on the last 8 bytes of the
                    // program data, since that data starts 4 bytes after lpos and runs for
                    // write_size bytes.
                    br.BaseStream.Position += (write_size - 4);

                    // Write Address, Data size
                    read_data = br.ReadBytes(8);
                    for (int i = 0; i < read_data.Length; i++)
                    {
                        sum = sum + read_data[i];
                    }
                    // They go to offsets 13 - 8 - 1 = 4 through 11, and their sum joins the size
                    // bytes' sum so the checksum covers all 12 bytes; with write_size zero or less
                    // those offsets stay zero.
                    Array.Copy(read_data, 0, br_send_buf, br_send_buf.Length - read_data.Length - 1, read_data.Length);
                }
                br_send_buf[br_send_buf.Length - 1] = (byte)(256 - sum);
                ns.Write(br_send_buf, 0, br_send_buf.Length);

                // A zero size sends only the frame and goes straight to the final reply check.
                if (write_size > 0)
                {
                    //// Get Data from the Camera
                    byte_count = 0;
                    rcv_len = 0;
                    checktime = 0;
                    ms.Position = 0;
                    readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                    compare_data = Encoding.ASCII.GetBytes("NEXT REQ\r\n");

                    // Here either reply is valid: WRITE OK ends the update at once as a success,
                    // NEXT REQ asks for the program data, and anything else is a command error.
                    byte[] write_ok_data = Encoding.ASCII.GetBytes("WRITE OK\r\n");
                    do
                    {
                        bool readsuccess = readresult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                        if (readsuccess)
                        {
                            try
                            {
                                byte_count = ns.EndRead(readresult);
                            }
                            catch (IOException)
                            {
                                MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                ret = (-1);
                                break;
                            }
                            rcv_len += byte_count;
                            ms.Write(rcv_buf, 0, byte_count);
                            ms.SetLength(rcv_len);
                            ms.Position = 0;
                            rcv_data = ms.ToArray();

                            if (!rcv_data.SequenceEqual(write_ok_data))
                            {
                                if (rcv_data.SequenceEqual(compare_data))
                                {
                                    break;
                                }
                                else
                                {
                                    MessageBox.Show("Command Error!!", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    if (ms != null)
                                        ms.Close();
                                    if (ns != null)
                                        ns.Close();
                                    if (sock != null)
                                        sock.Close();
                                    return (-1);
                                }
                            }

                            // This early success path closes the streams itself and returns ret
                            // without sending any program data.
                            MessageBox.Show("WRITE OK\r\nReboot the AW-RP60.", "RP60 Tool", MessageBoxButtons.OK);
                            if (ms != null)
                                ms.Close();
                            if (ns != null)
                                ns.Close();
                            if (sock != null)
                                sock.Close();
                            return (ret);
                        }
                        checktime++;
                        Application.DoEvents();
                    }
                    while (checktime < 60);
                    if (checktime == 60)
                    {
                        MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        if (ms != null)
                            ms.Close();
                        if (ns != null)
                            ns.Close();
                        if (sock != null)
                            sock.Close();
                        return (-1);
                    }

                    // Back at lpos, the four bytes after the size are skipped and the program data
                    // follows.
                    br.BaseStream.Position = lpos;
                    read_data = br.ReadBytes(4);
                    // Send the programming data
                    checktime = 0;
                    sent_size = 0;
                    // Frames hold up to 0x10000 (65536) data bytes plus one checksum byte; the
                    // array is replaced by a smaller one only for the last, shorter chunk.
                    byte[] SendData = new byte[(0x10000 + 1)];
                    do
                    {
                        sum = 0;
                        if ((write_size - sent_size) < 0x10000)
                        {
                            // checktime is reused here as the chunk length. For write_size 150000
                            // the chunks are 65536, 65536 and 18928 bytes.
                            checktime = (write_size - sent_size);
                            SendData = new byte[checktime + 1];
                        }
                        else
                            checktime = 0x10000;
                        read_data = br.ReadBytes(checktime);
                        Array.Copy(read_data, 0, SendData, 0, read_data.Length);
                        for (int i = 0; i < read_data.Length; i++)
                            sum = sum + read_data[i];

                        // Same modulo-256 checksum, placed in the frame's last byte.
                        SendData[SendData.Length - 1] = (byte)(256 - sum);
                        ns.Write(SendData, 0, SendData.Length);
                        // sent_size counts data bytes only, so it equals write_size after the last
                        // chunk.
                        sent_size = sent_size + SendData.Length - 1;

                        update_size += SendData.Length - 1;
                        Tool.UpdateCurrentSize = update_size;
                        Application.DoEvents();

                        // No NEXT REQ is awaited after the last chunk; its reply is read by the
                        // final check below.
                        if (write_size <= sent_size)
                            break;

                        //// Get Data from the Camera
                        byte_count = 0;
                        rcv_len = 0;
                        // checktime returns to counting idle seconds for the reply wait.
                        checktime = 0;
                        ms.Position = 0;
                        readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                        compare_data = Encoding.ASCII.GetBytes("NEXT REQ\r\n");
                        do
                        {
                            bool readsuccess = readresult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                            if (readsuccess)
                            {
                                try
                                {
                                    byte_count = ns.EndRead(readresult);
                                }
                                catch (IOException)
                                {
                                    MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    ret = (-1);
                                    break;
                                }
                                rcv_len += byte_count;
                                ms.Write(rcv_buf, 0, byte_count);
                                ms.SetLength(rcv_len);
                                rcv_data = ms.ToArray();

                                if (!rcv_data.SequenceEqual(compare_data))
                                {
                                    MessageBox.Show("Command Error!!", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    if (ms != null)
                                        ms.Close();
                                    if (ns != null)
                                        ns.Close();
                                    if (sock != null)
                                        sock.Close();
                                    return (-1);
                                }

                                break;
                            }
                            checktime++;
                            Application.DoEvents();
                        }
                        while (checktime < 60);
                        // 60 idle seconds without NEXT REQ after a chunk abort the update with -1.
                        if (checktime == 60)
                        {
                            MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            if (ms != null)
                                ms.Close();
                            if (ns != null)
                                ns.Close();
                            if (sock != null)
                                sock.Close();
                            return (-1);
                        }
                    }
                    while (sent_size < write_size);
                }

                //// Get Data from the Camera
                byte_count = 0;
                rcv_len = 0;
                ms.Position = 0;
                // The final reply is gathered with blocking reads until nothing more is buffered,
                // pumping the UI between reads.
                do
                {
                    try
                    {
                        byte_count = ns.Read(rcv_buf, 0, rcv_buf.Length);
                    }
                    catch (IOException)
                    {
                        MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        if (ms != null)
                            ms.Close();
                        if (ns != null)
                            ns.Close();
                        if (sock != null)
                            sock.Close();
                        return (-1);
                    }
                    rcv_len += byte_count;
                    if (byte_count == 0)
                        break;
                    ms.Write(rcv_buf, 0, byte_count);
                    Application.DoEvents();
                }
                while (ns.DataAvailable);
                ms.SetLength(rcv_len);
                ms.Position = 0;
                rcv_data = ms.ToArray();

                // WRITE OK with CRLF means success; any other final reply returns 1 rather than
                // -1.
                compare_data = Encoding.ASCII.GetBytes("WRITE OK\r\n");
                if (!rcv_data.SequenceEqual(compare_data))
                {
                    MessageBox.Show("WRITE ERROR!!", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ret = 1;
                }
                else
                {
                    MessageBox.Show("WRITE OK\r\nReboot the AW-RP60.", "RP60 Tool", MessageBoxButtons.OK);
                }

                //// Close the TCPIP
                sock.Close();
            }
            catch
            {
                // Any other exception lands here too, including the end-of-stream exception
                // BinaryReader throws when the file runs out in mid-read.
                MessageBox.Show("Send Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ret = (-1);
            }

            // stream を閉じる
            if (ms != null)
                ms.Close();
            if (ns != null)
                ns.Close();
            if (sock != null)
                sock.Close();

            // 0 on success, 1 for a refused final write, -1 for the failures caught above.
            return (ret);
        }


        /// <summary>
        /// Data download
        /// </summary>
        /// <param name="selIndex">Data index</param>
        /// <param name="filename">File to be saved</param>
        /// <param name="rcv_data">Data received</param>
        /// <param name="rcv_len">Size of data received</param>
        /// <param name="UserName">User Name</param>
        /// <param name="Pass">Password</param>
        /// <returns>(OK) 0 (NG) -1</returns>
        public static int Data_Load(int selIndex, String filename, ref byte[] rcv_data, ref int rcv_len, String UserName, String Pass)
        {
            IPAddress sin = new IPAddress(Program.RP_IP);
            NetworkStream ns = null;
            // 1 MiB read buffer; longer replies take several reads, each appended to ms.
            Byte[] rcv_buf = new Byte[1024 * 1024];
            MemoryStream ms = null;
            TcpClient sock = null;
            int ret = 0;
            int byte_count = 0;
            int checktime = 0;
            string MD5Hash = null;

            if (Program.IP_Enabled == false)
            {
                MessageBox.Show("Unavailable network setting!\n", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return (-1);
            }

            // Instructions to send
            Byte[] Command;
            // selIndex 1 sends the request ending in A, 2 to 5 the ones ending in 1 to 4, and
            // every other value, 0 included, the ROPDATA request.
            switch (selIndex)
            {
                case 1:
                    Command = Encoding.ASCII.GetBytes("RP60 CAMDATA REQ A\r\n");
                    break;
                case 2:
                    Command = Encoding.ASCII.GetBytes("RP60 CAMDATA REQ 1\r\n");
                    break;
                case 3:
                    Command = Encoding.ASCII.GetBytes("RP60 CAMDATA REQ 2\r\n");
                    break;
                case 4:
                    Command = Encoding.ASCII.GetBytes("RP60 CAMDATA REQ 3\r\n");
                    break;
                case 5:
                    Command = Encoding.ASCII.GetBytes("RP60 CAMDATA REQ 4\r\n");
                    break;
                default:
                    Command = Encoding.ASCII.GetBytes("RP60 ROPDATA REQ\r\n");
                    break;
            }
            // Initialization
            rcv_len = 0;

            //// Create TcpClient object
            sock = new TcpClient();

            //// Connected Time Out Check
            IAsyncResult result = sock.BeginConnect(sin, 35600, null, null);
            bool success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10));
            if (success && sock.Connected)
            {
                sock.EndConnect(result);
            }
            else
            {
                MessageBox.Show("Connect Error", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                sock.Close();
                return (-1);
            }

            // Specify the Time Out
            sock.SendTimeout = 60000;
            // 60 s send and receive timeouts; the BeginRead waits below are bounded by their own
            // polling.
            sock.ReceiveTimeout = 60000;

            try
            {
                //// Open Stream for Receeiving the Data
                ms = new MemoryStream();
                ns = sock.GetStream();

                //// Login
                string Command_str = "<P2Control>\r\n" +
                                     "<Login>" + UserName + "</Login>\r\n" +
                                     "</P2Control>";
                ns.Write(Encoding.ASCII.GetBytes(Command_str), 0, Command_str.Length);
                // Login and challenge handling matches Data_SendRcv, with the larger buffer.
                IAsyncResult readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                do
                {
                    bool readsuccess = readresult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                    if (readsuccess)
                    {
                        try
                        {
                            byte_count = ns.EndRead(readresult);
                        }
                        catch (IOException)
                        {
                            MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ret = (-1);
                            break;
                        }

                        rcv_len += byte_count;
                        if (byte_count == 0)
                            break;
                        ms.Write(rcv_buf, 0, byte_count);

                        if (Encoding.ASCII.GetString(rcv_buf).IndexOf("</P2Control>") != -1)
                        {
                            MD5Hash = CamTcpIp_GetMD5Hash(Encoding.ASCII.GetString(rcv_buf), UserName, Pass);
                            if (MD5Hash != null)
                                break;
                            else
                            {
                                sock.Close();
                                MessageBox.Show("Login Error.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return (-1);
                            }
                        }

                        readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                    }
                    else
                    {
                        checktime++;
                        Application.DoEvents();
                    }
                }
                while (checktime < 70);
                if (checktime == 70)
                {
                    MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    sock.Close();
                    return (-1);
                }

                //// Authentication
                string Command_str1 = "<P2Control>\r\n" +
                                      "<Auth>" + MD5Hash + "</Auth>\r\n" +
                                      "</P2Control>";
                Byte[] Send_Command = Encoding.GetEncoding("SHIFT_JIS").GetBytes(Command_str1);
                List<byte> Send_Data = new List<byte>(Send_Command.Length + Command.Length);
                Send_Data.AddRange(Send_Command);
                Send_Data.AddRange(Command);
                Byte[] Send_all = Send_Data.ToArray();
                // Digest and data request go out together in one Write.
                ns.Write(Send_all, 0, Send_all.Length);

                //// Get Data from the Camera
                byte_count = 0;
                rcv_len = 0;
                checktime = 0;
                ms.Position = 0;
                // Fixed Data Error Countermeasures
                byte[] Control_Error_Buffer = Encoding.ASCII.GetBytes("<P2Control><Response>Login Error</Response></P2Control>");
                byte[] Data_Error_Buffer = Encoding.ASCII.GetBytes("DOWNLOAD ERROR");
                // The download is read until the device closes the connection or 180 idle seconds
                // pass, and every byte received is kept.
                IAsyncResult readresult2 = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                do
                {
                    bool readsuccess = readresult2.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                    if (readsuccess)
                    {
                        try
                        {
                            byte_count = ns.EndRead(readresult2);
                        }
                        catch (IOException)
                        {
                            MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ret = (-1);
                            break;
                        }
                        // A zero-byte read is the normal end of the download.
                        if (byte_count == 0)
                            break;
                        rcv_len += byte_count;
                        ms.Write(rcv_buf, 0, byte_count);
                        readresult2 = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                    }
                    else
                    {
                        checktime++;
                        Application.DoEvents();
                    }
                }
                while (checktime < 180);
                // Running out of idle time fails the download with -1, and nothing is written to
                // the file.
                if (checktime == 180)
                {
                    MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ret = (-1);

                }
                else
                {
                    // Trimmed to rcv_len so the login bytes stored earlier are not part of
                    // rcv_data.
                    ms.SetLength(rcv_len);
                    rcv_data = ms.ToArray();
                    
                    byte[] Data_buf = new byte[Data_Error_Buffer.Length];
                    // Only the first Data_Error_Buffer.Length bytes go into the comparison, so
                    // text after DOWNLOAD ERROR still counts as that error.
                    Array.Copy(rcv_data, 0, Data_buf, 0, Data_Error_Buffer.Length);

                    //// Response Error
                    if (rcv_data.SequenceEqual(Control_Error_Buffer))
                    {
                        MessageBox.Show("Login Error.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        ret = (-1);
                    }
                    else if (Data_buf.SequenceEqual(Data_Error_Buffer))
                    {
                        MessageBox.Show("Download Error.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        ret = (-1);
                    }
                }
                //// Close the TCPIP
                sock.Close();
            }
            catch
            {
                MessageBox.Show("Send Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ret = (-1);
            }

            // stream を閉じる
            if ( ms != null )
                ms.Close();
            if ( ns != null )
                ns.Close();
            if ( sock != null )
                sock.Close();

            // The file is written only when no failure set ret to -1; FileMode.Create replaces an
            // existing file of that name.
            if (ret != -1)
            {
                Stream stream = new FileStream(filename, FileMode.Create);
                if (stream == null)
                {
                    MessageBox.Show("File Error", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    stream.Close();
                    return (-1);
                }

                BinaryWriter BinWriter = new BinaryWriter(stream);
                // Write(byte[]) writes the raw bytes without a length prefix, so the file holds
                // exactly the received data.
                BinWriter.Write(rcv_data);
                MessageBox.Show("COMPLETE", "RP60 Tool", MessageBoxButtons.OK);
                // Closing the writer also closes the FileStream under it.
                BinWriter.Close();
            }

            // 0 when the file was written, -1 otherwise.
            return (ret);
        }

        /// <summary>
        /// Save Data
        /// </summary>
        /// <param name="selIndex">Data index</param>
        /// <param name="filename">File to be sent</param>
        /// <param name="rcv_data">Data received</param>
        /// <param name="rcv_len">Size of data received</param>
        /// <param name="UserName">User Name</param>
        /// <param name="Pass">Password</param>
        /// <returns>(OK) 0 (NG) -1</returns>
        public static int Data_Save(int selIndex, string filename, ref byte[] rcv_data, ref int rcv_len, String UserName, String Pass)
        {
            IPAddress sin = new IPAddress(Program.RP_IP);
            NetworkStream ns = null;
            byte[] rcv_buf = new byte[1000];
            MemoryStream ms = null;
            TcpClient sock = null;
            int ret = 0;
            int byte_count = 0;
            int checktime = 0;
            string MD5Hash = null;

            if (Program.IP_Enabled == false)
            {
                MessageBox.Show("Unavailable network setting!\n", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return (-1);
            }

            // Instructions to send
            byte[] Command;
            // Same selIndex mapping as Data_Load, with UPDATE commands in place of REQ.
            switch (selIndex)
            {
                case 1:
                    Command = Encoding.ASCII.GetBytes("RP60 CAMDATA UPDATE A\r\n");
                    break;
                case 2:
                    Command = Encoding.ASCII.GetBytes("RP60 CAMDATA UPDATE 1\r\n");
                    break;
                case 3:
                    Command = Encoding.ASCII.GetBytes("RP60 CAMDATA UPDATE 2\r\n");
                    break;
                case 4:
                    Command = Encoding.ASCII.GetBytes("RP60 CAMDATA UPDATE 3\r\n");
                    break;
                case 5:
                    Command = Encoding.ASCII.GetBytes("RP60 CAMDATA UPDATE 4\r\n");
                    break;
                default:
                    Command = Encoding.ASCII.GetBytes("RP60 ROPDATA UPDATE\r\n");
                    break;
            }

            // The whole file is read into memory before connecting; File.Open throws for a missing
            // file, and being outside the try that exception reaches the caller.
            Stream stream = File.Open(filename, FileMode.Open);
            byte[] Save_Data;
            if (stream != null)
            {
                var binaryReader = new BinaryReader(stream);
                // The file length is cast to int, so ReadBytes is asked for the whole file in one
                // call.
                Save_Data = binaryReader.ReadBytes((int)stream.Length);
                stream.Close();
            }
            else
            {
                stream.Close();
                Save_Data = null;
            }

            if (Save_Data == null)
            {
                MessageBox.Show("File Error", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return (-1);
            }

            // Initialization
            rcv_len = 0;

            //// Create TcpClient object
            sock = new TcpClient();

            //// Connected Time Out Check
            IAsyncResult result = sock.BeginConnect(sin, 35600, null, null);
            bool success = result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10));
            if (success && sock.Connected)
            {
                sock.EndConnect(result);
            }
            else
            {
                MessageBox.Show("Connect Error", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                sock.Close();
                return (-1);
            }

            //// Specify the Time Out
            sock.SendTimeout = 60000;
            // 60 s each; the blocking command-reply reads throw IOException after 60 s without
            // data.
            sock.ReceiveTimeout = 60000;

            try
            {
                //// Open Stream for Receeiving the Data
                ms = new MemoryStream();
                ns = sock.GetStream();

                //// Login
                string Command_str = "<P2Control>\r\n" +
                                     "<Login>" + UserName + "</Login>\r\n" +
                                     "</P2Control>";
                // Login and challenge handling matches Data_SendRcv.
                ns.Write(Encoding.ASCII.GetBytes(Command_str), 0, Command_str.Length);
                IAsyncResult readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                do
                {
                    bool readsuccess = readresult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                    if (readsuccess)
                    {
                        try
                        {
                            byte_count = ns.EndRead(readresult);
                        }
                        catch (IOException)
                        {
                            MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ret = (-1);
                            break;
                        }

                        rcv_len += byte_count;
                        if (byte_count == 0)
                            break;
                        ms.Write(rcv_buf, 0, byte_count);

                        if (Encoding.ASCII.GetString(rcv_buf).IndexOf("</P2Control>") != -1)
                        {
                            MD5Hash = CamTcpIp_GetMD5Hash(Encoding.ASCII.GetString(rcv_buf), UserName, Pass);
                            if (MD5Hash != null)
                                break;
                            else
                            {
                                sock.Close();
                                MessageBox.Show("Login Error.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return (-1);
                            }
                        }

                        readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                    }
                    else
                    {
                        checktime++;
                        Application.DoEvents();
                    }
                }
                while (checktime < 70);
                if (checktime == 70)
                {
                    MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    sock.Close();
                    return (-1);

                }

                //// Authentication
                string Command_str1 = "<P2Control>\r\n" +
                                      "<Auth>" + MD5Hash + "</Auth>\r\n" +
                                      "</P2Control>";
                Byte[] Send_Command = Encoding.GetEncoding("SHIFT_JIS").GetBytes(Command_str1);
                List<byte> Send_Data = new List<byte>(Send_Command.Length + Command.Length);
                Send_Data.AddRange(Send_Command);
                Send_Data.AddRange(Command);
                Byte[] Send_all = Send_Data.ToArray();
                // Digest and update command go out together in one Write.
                ns.Write(Send_all, 0, Send_all.Length);

                //// Get Data from the Camera
                byte_count = 0;
                rcv_len = 0;
                ms.Position = 0;
                // The command reply is gathered with blocking reads until nothing more is
                // buffered.
                do
                {
                    try
                    {
                        byte_count = ns.Read(rcv_buf, 0, rcv_buf.Length);
                    }
                    catch (IOException)
                    {
                        MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        if (ms != null)
                            ms.Close();
                        if (ns != null)
                            ns.Close();
                        if (sock != null)
                            sock.Close();
                        return (-1);
                    }
                    rcv_len += byte_count;
                    if (byte_count == 0)
                        break;
                    ms.Write(rcv_buf, 0, byte_count);
                }
                while (ns.DataAvailable);
                ms.SetLength(rcv_len);
                ms.Position = 0;
                rcv_data = ms.ToArray();

                byte[] compare_data;
                // The expected acknowledgement depends on selIndex: 0 expects the ROPDATA reply,
                // any other index the CAMDATA one.
                if (selIndex == 0) compare_data = Encoding.ASCII.GetBytes("RP60 ROPDATA CHANGE OK\r\n");
                else compare_data = Encoding.ASCII.GetBytes("RP60 CAMDATA CHANGE OK\r\n");

                // Any other reply closes the connection and returns -1 before the file is sent.
                if (!rcv_data.SequenceEqual(compare_data))
                {
                    MessageBox.Show("Command Error!!", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (ms != null)
                        ms.Close();
                    if (ns != null)
                        ns.Close();
                    if (sock != null)
                        sock.Close();
                    return (-1);
                }

                //// Send the write data
                //// Get Data from the Camera
                ns.Write(Save_Data, 0, Save_Data.Length);
                // The whole file was just sent in one blocking Write, bounded by the 60 s
                // SendTimeout.
                byte_count = 0;
                rcv_len = 0;
                ms.Position = 0;
                checktime= 0;
                // Success means the first completed read equals WRITE OK with CRLF exactly; any
                // other first reply is a write error with -1.
                compare_data = Encoding.ASCII.GetBytes("WRITE OK\r\n");
                readresult = ns.BeginRead(rcv_buf, 0, rcv_buf.Length, null, null);
                do
                {
                    // Up to 180 idle seconds are allowed for the device to store the data and
                    // answer.
                    bool readsuccess = readresult.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(1));
                    if (readsuccess)
                    {
                        try
                        {
                            byte_count = ns.EndRead(readresult);
                        }
                        catch (IOException)
                        {
                            MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ret = (-1);
                            break;
                        }
                        rcv_len += byte_count;
                        ms.Write(rcv_buf, 0, byte_count);
                        ms.SetLength(rcv_len);
                        rcv_data = ms.ToArray();

                        if (!rcv_data.SequenceEqual(compare_data))
                        {
                            MessageBox.Show("WRITE ERROR!!", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            ret = (-1);
                            break;
                        }
                        // Success is announced to the user here, and the loop ends with ret still
                        // 0.
                        MessageBox.Show("WRITE OK", "RP60 Tool", MessageBoxButtons.OK);
                        break;
                    }
                    checktime++;
                    Application.DoEvents();
                }
                while (checktime < 180);
                // Only an exhausted wait reaches 180; the other exits break out earlier.
                if (checktime == 180)
                {
                    MessageBox.Show("Receive Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    if (ms != null)
                        ms.Close();
                    if (ns != null)
                        ns.Close();
                    if (sock != null)
                        sock.Close();
                    return (-1);
                }

                //// Close the TCPIP
                sock.Close();
            }
            catch
            {
                // Any exception in the exchange is reported as a send time-out with -1, followed
                // by the close steps below.
                MessageBox.Show("Send Time Out.", "RP60 Tool", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ret = (-1);
            }

            if (ms != null)
                ms.Close();
            if (ns != null)
                ns.Close();
            if (sock != null)
                sock.Close();

            // 0 when the device confirmed the write, -1 otherwise.
            return (ret);
        }

    }

}
