using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace MiniOS7_Utility
{
    /// <summary>
    /// The program's client for the controllers. A command is ASCII text + "\r"; a reply is the
    /// body, "\r\n" and the prompt (for example "PAC1>"), or just the prompt when the body is
    /// empty. The same text goes over UDP (one datagram each way), TCP and serial. A reply that
    /// does not come within the link's timeout gives "" (or an empty result), never an exception.
    /// </summary>
    public class MiniOS7Lib
    {
        private const int UDP_CONNECT = 0;
        private const int TCP_CONNECT = 1;
        private const int COM_CONNECT = 2;
        private const int BLOCK_SIZE = 512;

        /// <summary>
        /// -1 not connected, 0 UDP, 1 TCP, 2 COM.
        /// </summary>
        public int connectType = -1;
        /// <summary>
        /// The host address, or the COM name for a serial link. Kept after Disconnect.
        /// </summary>
        public string theConnectedIP = "";
        public int remotePort_UDP = 23;
        public int remotePort_TCP = 10000;
        public int theBaudrate = 115200;
        public int theDatabit = 8;
        public string theParity = "N";
        public int theStopbit = 1;
        public string thePrompt = "";
        public SerialPort MySerialPort = new SerialPort();
        public int BroadcastTimeout = 5000;
        public int TimeoutUDP = 2000;
        public int TimeoutCOM = 5000;

        private UdpClient udpClient;
        private IPEndPoint udpRemote;
        private TcpClient tcpClient;
        private readonly object linkLock = new object();
        private readonly Crc16 crc16 = new Crc16();

        public void InitNetwork()
        {
            Disconnect();
        }

        public bool ConnectUDP(string host, int port)
        {
            Disconnect();
            theConnectedIP = host;
            remotePort_UDP = port;
            try
            {
                udpRemote = new IPEndPoint(IPAddress.Parse(host), port);
                udpClient = new UdpClient(new IPEndPoint(IPAddress.Any, 0));
            }
            catch (Exception)
            {
                Disconnect();
                return false;
            }
            return attach(UDP_CONNECT);
        }

        public bool ConnectTCP(string host, int port)
        {
            Disconnect();
            theConnectedIP = host;
            remotePort_TCP = port;
            try
            {
                tcpClient = new TcpClient();
                tcpClient.NoDelay = true;
                IAsyncResult ar = tcpClient.BeginConnect(IPAddress.Parse(host), port, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(TimeoutUDP))
                {
                    throw new TimeoutException();
                }
                tcpClient.EndConnect(ar);
            }
            catch (Exception)
            {
                Disconnect();
                return false;
            }
            return attach(TCP_CONNECT);
        }

        /// <summary>
        /// parity: 0 N, 1 E, 2 O, 3 M, 4 S.
        /// </summary>
        public bool OpenCOM(string comName, int baud, int databits, int parity, int stopbits)
        {
            Disconnect();
            theConnectedIP = comName;
            try
            {
                Parity[] parities = { Parity.None, Parity.Even, Parity.Odd, Parity.Mark, Parity.Space };
                theParity = "NEOMS".Substring(parity, 1);
                theBaudrate = baud;
                theDatabit = databits;
                theStopbit = stopbits;
                MySerialPort = new SerialPort(comName, baud, parities[parity], databits, stopbits == 2 ? StopBits.Two : StopBits.One);
                MySerialPort.Open();
            }
            catch (Exception)
            {
                Disconnect();
                return false;
            }
            return attach(COM_CONNECT);
        }

        public void Disconnect()
        {
            lock (linkLock)
            {
                connectType = -1;
                try
                {
                    if (udpClient != null)
                        udpClient.Close();
                    if (tcpClient != null)
                        tcpClient.Close();
                    if (MySerialPort.IsOpen)
                        MySerialPort.Close();
                }
                catch (Exception)
                {
                }
                udpClient = null;
                tcpClient = null;
            }
        }

        public string SendCommand(string cmd)
        {
            return command(cmd);
        }

        /// <summary>
        /// Disk A entries then disk B entries, all sharing one Disk of free bytes. A disk with no
        /// files still gets one entry named "" (disk B only when it has free bytes). Empty when
        /// there is no answer.
        /// </summary>
        public List<FileListInfo> GetFileList()
        {
            List<FileListInfo> list = new List<FileListInfo>();
            string[] entries = lines(command("dir"));
            try
            {
                string[] free = entries.Length > 0 ? entries[entries.Length - 1].Split(',') : new string[0];
                if (free.Length != 3 || free[0] != "FREE")
                {
                    return list;
                }
                Disk disk = new Disk(int.Parse(free[1]), int.Parse(free[2]));
                foreach (string drive in new string[] { "A", "B" })
                {
                    int count = list.Count;
                    foreach (string line in entries)
                    {
                        string[] f = line.Split(',');
                        if (f.Length >= 4 && f[0] == drive)
                        {
                            DateTime date = DateTime.ParseExact(f[f.Length - 1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                            list.Add(new FileListInfo(string.Join(",", f, 1, f.Length - 3), int.Parse(f[f.Length - 2]), date, disk, drive == "A"));
                        }
                    }
                    if (list.Count == count && (drive == "A" || disk.B > 0))
                    {
                        list.Add(new FileListInfo("", 0, DateTime.MinValue, disk, drive == "A"));
                    }
                }
            }
            catch (Exception)
            {
                list.Clear();
            }
            return list;
        }

        public List<SystemInfo> GetSystemInfo()
        {
            List<SystemInfo> list = new List<SystemInfo>();
            foreach (string line in lines(command("info")))
            {
                int i = line.IndexOf('=');
                if (i > 0)
                {
                    list.Add(new SystemInfo(line.Substring(0, i), line.Substring(i + 1)));
                }
            }
            return list;
        }

        public string GetOSType()
        {
            return command("ostype");
        }

        /// <summary>
        /// DateTime.MinValue when the controller has no clock or does not answer.
        /// </summary>
        public DateTime GetDate()
        {
            return parseDate(command("date"), "yyyy/MM/dd");
        }

        public DateTime GetTime()
        {
            return parseDate(command("time"), "HH:mm:ss");
        }

        public void SetDate(DateTime d)
        {
            command("setdate " + d.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
        }

        public void SetTime(DateTime t)
        {
            command("settime " + t.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
        }

        public string GetIP()
        {
            return command("ip");
        }

        public string GetMask()
        {
            return command("mask");
        }

        public string GetGateway()
        {
            return command("gateway");
        }

        public string GetAlias()
        {
            return command("alias");
        }

        /// <summary>
        /// "Null" when the controller has no second interface.
        /// </summary>
        public string GetIP2()
        {
            return command("ip2");
        }

        public string GetMask2()
        {
            return command("mask2");
        }

        public string GetGateway2()
        {
            return command("gateway2");
        }

        public void SetIP(string ip)
        {
            command("setip " + ip);
        }

        public void SetMask(string mask)
        {
            command("setmask " + mask);
        }

        public void SetGateway(string gateway)
        {
            command("setgateway " + gateway);
        }

        public void SetAlias(string alias)
        {
            command("setalias " + alias);
        }

        public void SetIP2(string ip)
        {
            command("setip2 " + ip);
        }

        public void SetMask2(string mask)
        {
            command("setmask2 " + mask);
        }

        public void SetGateway2(string gateway)
        {
            command("setgateway2 " + gateway);
        }

        /// <summary>
        /// "IP=a,MASK=b,GATEWAY=c," (the TCP firmware's reply).
        /// </summary>
        public string GetNetwork()
        {
            return command("network");
        }

        public void SetNetwork(string ip, string mask, string gateway, string alias)
        {
            command("setnetwork " + ip + "," + mask + "," + gateway + "," + alias);
        }

        public List<COMPorts> GetCOM()
        {
            List<COMPorts> list = new List<COMPorts>();
            foreach (string line in lines(command("com")))
            {
                int[] v = numbers(line, 5);
                if (v != null)
                {
                    list.Add(new COMPorts(v[0], v[1], v[2], v[3], v[4]));
                }
            }
            return list;
        }

        public void SetCOM(string comport, string baud, string databit, string parity, string stopbit)
        {
            command("setcom " + comport + "," + baud + "," + databit + "," + parity + "," + stopbit);
        }

        /// <summary>
        /// { disk A KB, disk B KB, reserved KB }; all 0 when there is no answer.
        /// </summary>
        public int[] GetDiskSize()
        {
            return numbers(command("disksize"), 3) ?? new int[3];
        }

        public void SetReserved(int kb)
        {
            command("setreserved " + kb.ToString());
        }

        public void SetDiskSize(int aKB, int bKB)
        {
            command("setdisksize " + aKB.ToString() + "," + bKB.ToString());
        }

        public void EraseDisk()
        {
            command("erase");
        }

        public void EraseDiskB()
        {
            command("eraseb");
        }

        public void Reset()
        {
            command("reset");
        }

        public void QuitFirmware()
        {
            command("quit");
        }

        public string Pack()
        {
            return command("pack");
        }

        /// <summary>
        /// Runs the pack.exe loaded in SRAM (for an OS without the pack command).
        /// </summary>
        public string RunPack()
        {
            return command("runpack");
        }

        /// <summary>
        /// Needs eep.exe in SRAM. Writes the whole EEPROM to file as raw bytes.
        /// </summary>
        public string DumpAllEEPROM(string file)
        {
            string reply = command("eepdump");
            if (reply == "" || reply.StartsWith("error"))
            {
                return reply;
            }
            try
            {
                byte[] data = new byte[reply.Length / 2];
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = Convert.ToByte(reply.Substring(i * 2, 2), 16);
                }
                File.WriteAllBytes(file, data);
                return "EEPROM saved to " + file + " (" + data.Length.ToString() + " bytes).";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Needs eep.exe in SRAM. Writes the file's bytes to the EEPROM from offset 0.
        /// </summary>
        public string WriteAllEEPROM(string file)
        {
            try
            {
                byte[] data = File.ReadAllBytes(file);
                for (int offset = 0; offset < data.Length; offset += BLOCK_SIZE)
                {
                    int length = Math.Min(BLOCK_SIZE, data.Length - offset);
                    string reply = command("eepwrite " + offset.ToString() + " " + BitConverter.ToString(data, offset, length).Replace("-", ""));
                    if (reply != "ok")
                    {
                        return reply;
                    }
                }
                return "EEPROM restored from " + file + " (" + data.Length.ToString() + " bytes).";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Uploads a file to disk "A" or "B", to SRAM ("R") or as the OS image ("OS"). Returns ""
        /// on success, else the error text. Blocks of 512 bytes go with their Crc16; a block that is
        /// refused for its CRC (or not answered) is resent up to 3 times.
        /// </summary>
        public string UploadFile(string path, string target, Action<int> progress)
        {
            try
            {
                byte[] data = File.ReadAllBytes(path);
                string name = path.Substring(path.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
                string reply = command("upload " + target + " " + name + " " + data.Length.ToString() + " " + File.GetLastWriteTime(path).ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture));
                if (reply != "ok")
                {
                    return uploadError(reply);
                }
                int blocks = (data.Length + BLOCK_SIZE - 1) / BLOCK_SIZE;
                for (int n = 0; n < blocks; n++)
                {
                    byte[] block = new byte[Math.Min(BLOCK_SIZE, data.Length - n * BLOCK_SIZE)];
                    Array.Copy(data, n * BLOCK_SIZE, block, 0, block.Length);
                    string cmd = "block " + n.ToString() + " " + BitConverter.ToString(block).Replace("-", "") + " " + crc16.ComputeChecksum(block).ToString("X4");
                    reply = command(cmd);
                    for (int retry = 0; retry < 3 && (reply == "" || reply == "error: crc"); retry++)
                    {
                        reply = command(cmd);
                    }
                    if (reply != "ok")
                    {
                        return uploadError(reply) + " (block " + n.ToString() + ")";
                    }
                    if (progress != null)
                        progress((n + 1) * 100 / blocks);
                }
                reply = command("end");
                if (reply != "ok")
                {
                    return uploadError(reply);
                }
                if (progress != null && blocks == 0)
                    progress(100);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Sends "\r" to broadcastIP:23 and lists every controller that answers within
        /// BroadcastTimeout, once per address. The link is left untouched.
        /// </summary>
        public List<DeviceInfo> SearchUDP(string broadcastIP)
        {
            List<DeviceInfo> found = new List<DeviceInfo>();
            SortedDictionary<string, string> answers = new SortedDictionary<string, string>();
            try
            {
                using (UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
                {
                    client.EnableBroadcast = true;
                    exchangeUDP(client, new IPEndPoint(IPAddress.Parse(broadcastIP), 23), "\r", BroadcastTimeout, answers);
                }
            }
            catch (Exception)
            {
            }
            foreach (KeyValuePair<string, string> answer in answers)
            {
                if (answer.Value.EndsWith(">"))
                {
                    found.Add(new DeviceInfo(found.Count, answer.Key, promptOf(answer.Value).TrimEnd('>'), "", "", "", "", "UDP 23", ""));
                }
            }
            return found;
        }

        /// <summary>
        /// Tries "COM"+n for n in range at 115200,8,N,1 and lists the ports where a prompt comes
        /// back within TimeoutCOM. Only ports opened here are closed; the link is left as it was.
        /// </summary>
        public List<DeviceInfo> SearchCOM(COMCount range)
        {
            List<DeviceInfo> found = new List<DeviceInfo>();
            for (int n = range.Start; n <= range.End; n++)
            {
                SerialPort port = new SerialPort("COM" + n.ToString(), 115200, Parity.None, 8, StopBits.One);
                try
                {
                    port.Open();
                    string reply = exchangeCOM(port, "\r", TimeoutCOM);
                    if (reply.EndsWith(">"))
                    {
                        found.Add(new DeviceInfo(found.Count, "COM" + n.ToString(), promptOf(reply).TrimEnd('>'), "", "", "", "", "COM", ""));
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    port.Close();
                }
            }
            return found;
        }

        /// <summary>
        /// Sends "\r" on the link just opened; the link counts as connected once a prompt comes
        /// back.
        /// </summary>
        private bool attach(int type)
        {
            connectType = type;
            string reply = exchange("");
            if (reply.EndsWith(">"))
            {
                thePrompt = promptOf(reply);
                return true;
            }
            Disconnect();
            return false;
        }

        /// <summary>
        /// The generic command -> reply: the body with the prompt stripped, trimmed; "" when no
        /// complete reply came.
        /// </summary>
        private string command(string cmd)
        {
            string reply = exchange(cmd);
            if (!reply.EndsWith(">"))
            {
                return "";
            }
            return reply.Substring(0, reply.LastIndexOf('\n') + 1).Trim();
        }

        /// <summary>
        /// Sends one command over the open link and returns the raw reply, "" when none came.
        /// </summary>
        private string exchange(string cmd)
        {
            lock (linkLock)
            {
                try
                {
                    if (connectType == UDP_CONNECT)
                        return exchangeUDP(udpClient, udpRemote, cmd + "\r", TimeoutUDP, null);
                    if (connectType == TCP_CONNECT)
                        return exchangeTCP(tcpClient.Client, cmd + "\r", TimeoutUDP);
                    if (connectType == COM_CONNECT)
                        return exchangeCOM(MySerialPort, cmd + "\r", TimeoutCOM);
                }
                catch (Exception)
                {
                    // A broken link answers like a silent one.
                }
                return "";
            }
        }

        /// <summary>
        /// Sends text to remote and returns the first datagram that comes back from it. With
        /// answers given, keeps every reply (the first per source address) until the timeout.
        /// </summary>
        private static string exchangeUDP(UdpClient client, IPEndPoint remote, string text, int timeout, IDictionary<string, string> answers)
        {
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            while (client.Available > 0)
            {
                client.Receive(ref from);
            }
            byte[] data = Encoding.ASCII.GetBytes(text);
            client.Send(data, data.Length, remote);
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                int left = timeout - (int)watch.ElapsedMilliseconds;
                if (left <= 0 || !client.Client.Poll(left * 1000, SelectMode.SelectRead))
                {
                    return "";
                }
                string reply = Encoding.ASCII.GetString(client.Receive(ref from));
                if (answers == null && from.Equals(remote))
                {
                    return reply;
                }
                if (answers != null && !answers.ContainsKey(from.Address.ToString()))
                {
                    answers.Add(from.Address.ToString(), reply);
                }
            }
        }

        /// <summary>
        /// Sends text on the TCP stream and reads until a prompt ends the reply.
        /// </summary>
        private static string exchangeTCP(Socket socket, string text, int timeout)
        {
            byte[] buffer = new byte[4096];
            while (socket.Available > 0)
            {
                socket.Receive(buffer);
            }
            socket.Send(Encoding.ASCII.GetBytes(text));
            StringBuilder reply = new StringBuilder();
            Stopwatch watch = Stopwatch.StartNew();
            while (!reply.ToString().EndsWith(">"))
            {
                int left = timeout - (int)watch.ElapsedMilliseconds;
                if (left <= 0 || !socket.Poll(left * 1000, SelectMode.SelectRead))
                {
                    return "";
                }
                int n = socket.Receive(buffer);
                if (n == 0)
                {
                    return "";
                }
                reply.Append(Encoding.ASCII.GetString(buffer, 0, n));
            }
            return reply.ToString();
        }

        /// <summary>
        /// Sends text on the serial port and reads until a prompt ends the reply.
        /// </summary>
        private static string exchangeCOM(SerialPort port, string text, int timeout)
        {
            byte[] buffer = new byte[4096];
            port.DiscardInBuffer();
            port.Write(text);
            StringBuilder reply = new StringBuilder();
            Stopwatch watch = Stopwatch.StartNew();
            while (!reply.ToString().EndsWith(">"))
            {
                int left = timeout - (int)watch.ElapsedMilliseconds;
                if (left <= 0)
                {
                    return "";
                }
                port.ReadTimeout = left;
                try
                {
                    int n = port.Read(buffer, 0, buffer.Length);
                    reply.Append(Encoding.ASCII.GetString(buffer, 0, n));
                }
                catch (TimeoutException)
                {
                    return "";
                }
            }
            return reply.ToString();
        }

        /// <summary>
        /// The last line of a raw reply: the prompt.
        /// </summary>
        private static string promptOf(string reply)
        {
            return reply.Substring(reply.LastIndexOf('\n') + 1);
        }

        private static string[] lines(string body)
        {
            return body.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Exactly count comma-separated integers, else null.
        /// </summary>
        private static int[] numbers(string text, int count)
        {
            string[] f = text.Split(',');
            int[] v = new int[count];
            if (f.Length != count)
            {
                return null;
            }
            for (int i = 0; i < count; i++)
            {
                if (!int.TryParse(f[i].Trim(), out v[i]))
                {
                    return null;
                }
            }
            return v;
        }

        private static DateTime parseDate(string text, string format)
        {
            DateTime d;
            if (DateTime.TryParseExact(text, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            {
                return d;
            }
            return DateTime.MinValue;
        }

        private static string uploadError(string reply)
        {
            return reply == "" ? "error: no reply" : reply;
        }
    }
}
