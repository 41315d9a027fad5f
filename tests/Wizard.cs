using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ReceiverStandIn;
using USB_Generic_HID_reference_application;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Calibration.Tests
{
    /// <summary>
    /// Form1 made as Program.Main makes it, shown, and talking to the receiver stand-in on a port of
    /// its own. The test takes the timer's steps itself, so no real tick slips in between.
    /// </summary>
    sealed class Wizard : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly StringWriter log = new StringWriter();
        readonly System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
        public readonly Receiver Receiver;
        public readonly Form1 Form;

        public Wizard(string language = "en", bool plugged = true, int pauseMs = 200)
        {
            Receiver = UseNewPort(pauseMs, TextWriter.Synchronized(log));
            if (plugged) Receiver.Start();
            Form = new Form1(language);
            Get<System.Windows.Forms.Timer>("timer1").Interval = int.MaxValue;
            Form.Show();
        }

        /// <summary>
        /// Points the program at a free loopback port and makes a receiver for it.
        /// </summary>
        public static Receiver UseNewPort(int pauseMs, TextWriter log)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Environment.SetEnvironmentVariable("USB_RECEIVER_PORT", port.ToString());
            return new Receiver(port, pauseMs, log);
        }

        public T Get<T>(string field) => (T)typeof(Form1).GetField(field, Private).GetValue(Form);

        public string Status => Get<ToolStripStatusLabel>("usbToolStripStatusLabel").Text;

        /// <summary>
        /// The reports that the receiver got, in hex, in order.
        /// </summary>
        public string[] Received => log.ToString().Split('\n').Where(l => l.StartsWith("got")).Select(l => l.Substring(6).Trim()).ToArray();

        public void Click(string button) => Get<Button>(button).PerformClick();

        /// <summary>
        /// One tick of timer1, taken only while the form has the timer running.
        /// </summary>
        public void Tick()
        {
            Assert.True(Get<System.Windows.Forms.Timer>("timer1").Enabled, "timer1 is stopped");
            typeof(Form1).GetMethod("timer1_Tick", Private).Invoke(Form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Ticks until the step counter has passed the given step.
        /// </summary>
        public void TickThrough(int step)
        {
            while (Get<int>("i") <= step) Tick();
        }

        /// <summary>
        /// From the location screen through the instructions to the given step.
        /// </summary>
        public void StartSteps(int step)
        {
            Tick();
            Click("button1");
            Tick();
            Click("button1");
            TickThrough(step);
        }

        public void Until(Func<bool> condition)
        {
            for (DateTime end = DateTime.Now.AddSeconds(10); !condition(); Thread.Sleep(20))
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
            }
        }

        public void Dispose()
        {
            Form.Dispose();
            Receiver.Stop();
            Thread.CurrentThread.CurrentUICulture = culture;
        }
    }
}
