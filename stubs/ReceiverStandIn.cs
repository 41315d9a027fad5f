/*
 * Stand-in for the device's USB receiver, which can't be had here. It listens on the loopback port
 * that the replacement usbGenericHidCommunication connects to (USB_RECEIVER_PORT, default 47001),
 * announces VID 1240 and PID 60557, and answers the commands that the form sends through
 * usbReferenceDevice: 0xFF restore defaults, 0x32 set filter and 0xF2 write a value, each with a
 * report whose byte 1 is 0x01; 0x20 calibrate with 0x01 at once and 0x21 after a pause that stands
 * for the user's movement; any other command with 0x00. Each report it gets and sends is printed
 * in hex. Stopping it is pulling the receiver out; starting it again is plugging it in.
 * Usage: ReceiverStandIn [pause in seconds, default 2]
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ReceiverStandIn
{
    public class Receiver
    {
        readonly TcpListener listener;
        readonly int pauseMs;
        readonly TextWriter log;
        TcpClient client;

        public Receiver(int port, int pauseMs, TextWriter log)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            this.pauseMs = pauseMs;
            this.log = log;
        }

        static void Main(string[] args)
        {
            string setting = Environment.GetEnvironmentVariable("USB_RECEIVER_PORT");
            int port = string.IsNullOrEmpty(setting) ? 47001 : int.Parse(setting);
            double pause = args.Length > 0 ? double.Parse(args[0], System.Globalization.CultureInfo.InvariantCulture) : 2;
            new Receiver(port, (int)(pause * 1000), Console.Out).Start();
            Console.WriteLine("Receiver plugged in on port {0}; stop it (Ctrl+C) to pull it out.", port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Pulls the receiver out: closes the connection and stops listening.
        /// </summary>
        public void Stop()
        {
            listener.Stop();
            client?.Close();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    client = listener.AcceptTcpClient();
                    try
                    {
                        Answer(client.GetStream());
                    }
                    catch (IOException) { }
                    catch (ObjectDisposedException) { }
                    client.Close();
                }
            }
            catch (SocketException) { } // the listener was stopped
            catch (InvalidOperationException) { }
        }

        void Answer(NetworkStream stream)
        {
            Send(stream, "announces", new byte[] { 1240 & 0xFF, 1240 >> 8, 60557 & 0xFF, 60557 >> 8 });
            while (true)
            {
                int length = stream.ReadByte();
                if (length < 0) return;
                byte[] report = new byte[length];
                for (int done = 0, n; done < length; done += n)
                {
                    n = stream.Read(report, done, length - done);
                    if (n == 0) return;
                }
                log.WriteLine("got   " + Hex(report));
                byte[] reply = new byte[Math.Max(length, 2)];
                byte command = length > 1 ? report[1] : (byte)0;
                reply[1] = command == 0xFF || command == 0x32 || command == 0xF2 || command == 0x20 ? (byte)0x01 : (byte)0x00;
                Send(stream, "sends", reply);
                if (command == 0x20)
                {
                    Thread.Sleep(pauseMs);
                    reply[1] = 0x21;
                    Send(stream, "sends", reply);
                }
            }
        }

        void Send(NetworkStream stream, string what, byte[] report)
        {
            log.WriteLine("{0} {1}", what.PadRight(5), Hex(report));
            stream.Write(new[] { (byte)report.Length }.Concat(report).ToArray(), 0, report.Length + 1);
        }

        static string Hex(byte[] bytes)
        {
            return string.Join(" ", bytes.Select(b => b.ToString("X2")));
        }
    }
}
