/*
 * Replacement for the usbGenericHidCommunications library, which is not in the repository and is
 * served by no registry; written from its callers alone, with only the members they use.
 * There is no USB here, so the bus is a loopback TCP connection to the port named by the
 * environment variable USB_RECEIVER_PORT (default 47001). Every message on it is one length byte
 * followed by that many bytes. The receiver first announces its VID and PID (two 16-bit values,
 * low byte first); the device counts as attached only when both match those given to the
 * constructor. A closed connection is a detach. Attach and detach are checked by a Windows Forms
 * timer, so usbEvent is raised on the thread that called findTargetDevice, the UI thread.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace usbGenericHidCommunications
{
    public class usbGenericHidCommunication
    {
        public delegate void usbEventsHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised by findTargetDevice with what it found, then on each attach and each detach.
        /// </summary>
        public event usbEventsHandler usbEvent;

        const int readTimeout = 10000; // ms that readSingleReportFromDevice waits for a report

        readonly int vid;
        readonly int pid;
        readonly int port;
        TcpClient connection;
        NetworkStream stream;
        Timer watch;

        public usbGenericHidCommunication(int vid, int pid)
        {
            this.vid = vid;
            this.pid = pid;
            string setting = Environment.GetEnvironmentVariable("USB_RECEIVER_PORT");
            port = string.IsNullOrEmpty(setting) ? 47001 : int.Parse(setting);
        }

        public bool isDeviceAttached { get; private set; }

        /// <summary>
        /// Looks for the device now, raises usbEvent, and from then on keeps watching for attach
        /// and detach.
        /// </summary>
        public void findTargetDevice()
        {
            if (!isDeviceAttached) isDeviceAttached = connect();
            usbEvent?.Invoke(this, EventArgs.Empty);
            if (watch != null) return;
            watch = new Timer { Interval = 500 };
            watch.Tick += (sender, e) => checkDevice();
            watch.Start();
        }

        void checkDevice()
        {
            bool attached = isDeviceAttached
                ? !(connection.Client.Poll(0, SelectMode.SelectRead) && connection.Client.Available == 0)
                : connect();
            if (attached == isDeviceAttached) return;
            if (!attached) connection.Close();
            isDeviceAttached = attached;
            usbEvent?.Invoke(this, EventArgs.Empty);
        }

        bool connect()
        {
            var client = new TcpClient();
            try
            {
                client.Connect(IPAddress.Loopback, port);
                stream = client.GetStream();
                stream.ReadTimeout = 2000;
                byte[] id = readMessage();
                if (id != null && id.Length == 4 && (id[0] | id[1] << 8) == vid && (id[2] | id[3] << 8) == pid)
                {
                    connection = client;
                    return true;
                }
            }
            catch (SocketException) { }
            catch (IOException) { }
            client.Close();
            return false;
        }

        /// <summary>
        /// Reads one message; null when the connection closes first.
        /// </summary>
        byte[] readMessage()
        {
            int length = stream.ReadByte();
            if (length < 0) return null;
            byte[] message = new byte[length];
            for (int done = 0, n; done < length; done += n)
            {
                n = stream.Read(message, done, length - done);
                if (n == 0) return null;
            }
            return message;
        }

        /// <summary>
        /// Sends the whole report, byte 0 being the report ID; false when no device is attached or
        /// the write fails.
        /// </summary>
        public bool writeRawReportToDevice(byte[] report)
        {
            if (!isDeviceAttached) return false;
            byte[] message = new byte[report.Length + 1];
            message[0] = (byte)report.Length;
            report.CopyTo(message, 1);
            try
            {
                stream.Write(message, 0, message.Length);
                return true;
            }
            catch (IOException) { return false; }
            catch (ObjectDisposedException) { return false; }
        }

        /// <summary>
        /// Waits for the device's next report and copies it into report, byte 0 being the report
        /// ID; false, with report left as it was, when no device is attached, it goes away, or no
        /// report comes in time.
        /// </summary>
        public bool readSingleReportFromDevice(ref byte[] report)
        {
            if (!isDeviceAttached) return false;
            byte[] message;
            try
            {
                stream.ReadTimeout = readTimeout;
                message = readMessage();
            }
            catch (IOException) { return false; }
            catch (ObjectDisposedException) { return false; }
            if (message == null) return false;
            Array.Copy(message, report, Math.Min(message.Length, report.Length));
            return true;
        }
    }
}
