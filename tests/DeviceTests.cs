/*
 * Checks how usbReferenceDevice handles replies, using a scripted loopback receiver. Attach points
 * USB_RECEIVER_PORT at a new listener. A background task announces the expected VID and PID, reads
 * the device's one outgoing report, writes the given replies with a length byte in front of each,
 * and then closes. After the replies run out, the next read sees the closed connection and fails,
 * and the value-read tests rely on that.
 */
using System.Linq;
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
        /// A receiver that announces itself, answers the next report with the given reports and
        /// then is pulled out.
        /// </summary>
        static usbReferenceDevice Attach(params byte[][] replies)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Set before the device is built, because the base constructor reads the port from
            // this process-wide variable; this is why the assembly turns off parallel tests.
            System.Environment.SetEnvironmentVariable("USB_RECEIVER_PORT", ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
            Task.Run(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    stream.Write(new byte[] { 4, 1240 & 0xFF, 1240 >> 8, 60557 & 0xFF, 60557 >> 8 }, 0, 5);
                    // Eight bytes covers a 7-byte report plus its length byte.
                    stream.Read(new byte[8], 0, 8);
                    foreach (byte[] reply in replies) stream.Write(new[] { (byte)reply.Length }.Concat(reply).ToArray(), 0, reply.Length + 1);
                }
                listener.Stop();
            });
            var device = new usbReferenceDevice(1240, 60557);
            device.findTargetDevice();
            Assert.True(device.isDeviceAttached);
            return device;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Calibration_WhoseSecondReplyIsNot0x21_Fails(bool right)
        {
            // The first reply acknowledges with 0x01, but the second carries 0x00 instead of 0x21,
            // so both calibrations must return false.
            var device = Attach(new byte[] { 0, 0x01 }, new byte[] { 0, 0x00 });
            Assert.False(right ? device.calibrateRight() : device.calibrateDown());
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task ValueRead_WhoseReceiverGoesAwayBeforeTheValue_GivesFF(bool word)
        {
            // After 01 and 00, the loop waiting for 0xF1 or 0x31 reads again and meets the closed
            // connection, so 0xFF comes back. The 15-second bound makes the test fail if the read
            // hangs instead.
            var device = Attach(new byte[] { 0, 0x01 }, new byte[] { 0, 0x00 });
            var read = Task.Run(() => word ? device.read_value_word(5) : device.read_filter_value(0));
            Assert.Same(read, await Task.WhenAny(read, Task.Delay(15000)));
            Assert.Equal(0xFF, await read);
        }

        [Fact]
        public void CollectDebug_AsksTheDevice_AndDecodesItsText()
        {
            // Reply byte 1, here 3, is taken as the text length, so bytes 2 to 4 decode to abc.
            Assert.Equal("abc", Attach(new byte[] { 0, 3, (byte)'a', (byte)'b', (byte)'c' }).collectDebug());
        }
    }
}
