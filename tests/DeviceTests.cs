using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using USB_Generic_HID_reference_application;
using Xunit;

namespace Calibration.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// A receiver that announces itself and answers the next report with the given values of
        /// byte 1, each in a report of its own.
        /// </summary>
        static Task Answer(TcpListener listener, params byte[] replies)
        {
            return Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    stream.Write(new byte[] { 4, 1240 & 0xFF, 1240 >> 8, 60557 & 0xFF, 60557 >> 8 }, 0, 5);
                    stream.Read(new byte[8], 0, 8);
                    foreach (byte reply in replies) stream.Write(new byte[] { 7, 0, reply, 0, 0, 0, 0, 0 }, 0, 8);
                }
            });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Calibration_WhoseSecondReplyIsNot0x21_Fails(bool right)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            System.Environment.SetEnvironmentVariable("USB_RECEIVER_PORT", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
            Answer(listener, 0x01, 0x00);
            var device = new usbReferenceDevice(1240, 60557);
            device.findTargetDevice();
            Assert.True(device.isDeviceAttached);

            Assert.False(right ? device.calibrateRight() : device.calibrateDown());
            listener.Stop();
        }
    }
}
