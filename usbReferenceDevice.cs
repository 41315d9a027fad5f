/*
 * Wraps the device's HID command protocol. Each public method fills a fresh output buffer with
 * byte 0 set to 0x00 and byte 1 set to a command code. It sends the buffer with
 * writeRawReportToDevice, reads one reply with readSingleReportFromDevice and judges that reply by
 * its byte 1. Write-style commands count as done only when byte 1 is 0x01; the two calibration
 * commands also wait for a second reply carrying 0x21. Read commands (0xF0) instead format or
 * extract bytes of the reply, and reports are 5 or 7 bytes long depending on the method.
 */
using System.Diagnostics;
using System.Linq;
using System.Text;
using usbGenericHidCommunications;

namespace USB_Generic_HID_reference_application
{
    internal partial class usbReferenceDevice : usbGenericHidCommunication
    {
        /// <summary>
        /// vid and pid go unchanged to the base constructor; this class adds no fields of its own.
        /// </summary>
        public usbReferenceDevice(int vid, int pid)
        : base(vid, pid) { }

        /// <summary>
        /// Issues command 0x20 with sub-code 0x22 in a 7-byte report and expects two replies: an
        /// acknowledgment, then a completion report.
        /// </summary>
        public bool calibrateRight()
        {
            byte[] dataToDevice = new byte[7];
            byte[] dataFromDevice = new byte[7];

            dataToDevice[0] = 0x00;
            dataToDevice[1] = 0x20;
            dataToDevice[2] = 0x22;
            for (int i = 3; i < 7; i++)
            {
                dataToDevice[i] = 0x00;
            }

            bool success = this.writeRawReportToDevice(dataToDevice);

            if (success)
            {
                success = this.readSingleReportFromDevice(ref dataFromDevice);
                // A first reply whose byte 1 is 0x01 sets success to true whatever the read
                // returned; any other value leaves the read's own result in place.
                if (dataFromDevice[1] == 0x01) success = true;
            }
            if (success)
            {
                success = this.readSingleReportFromDevice(ref dataFromDevice);
                // The second reply must carry 0x21 in byte 1, so replies 01 then 21 give true,
                // while 01 then 00 give false.
                if (dataFromDevice[1] == 0x21) return success; else return false;
            }
            else
                return success;
            
        }
        /// <summary>
        /// Same two-reply sequence as calibrateRight; only the sub-code in byte 2 differs (0x12
        /// instead of 0x22).
        /// </summary>
        public bool calibrateDown()
        {
            byte[] dataToDevice = new byte[7];
            byte[] dataFromDevice = new byte[7];

            dataToDevice[0] = 0x00;
            dataToDevice[1] = 0x20;
            dataToDevice[2] = 0x12;
            for (int i = 3; i < 7; i++)
            {
                dataToDevice[i] = 0x00;
            }

            bool success = this.writeRawReportToDevice(dataToDevice);

            if (success)
            {
                success = this.readSingleReportFromDevice(ref dataFromDevice);
                if (dataFromDevice[1] == 0x01) success = true;
            }
            if (success)
            {
                success = this.readSingleReportFromDevice(ref dataFromDevice);
                if (dataFromDevice[1] == 0x21) return success; else return false;
            }
            else
                return success;

        }

        /// <summary>
        /// Sends command 0xF2 with a caller-chosen sub-command and a 32-bit value, then returns
        /// true only if the single reply's byte 1 is 0x01.
        /// </summary>
        public bool sendCalibrationData(byte command, uint data)
        {
            byte[] dataToDevice = new byte[7];
            byte[] dataFromDevice = new byte[7];

            dataToDevice[0] = 0x00;
            dataToDevice[1] = 0xF2;
            dataToDevice[2] = command;
            // The value goes out little-endian across bytes 3 to 6, so data 1000 (0x000003E8) is
            // sent as E8 03 00 00.
            dataToDevice[3] = (byte)(data & 0xFF);
            dataToDevice[4] = (byte)((data >> 8) & 0xFF);
            dataToDevice[5] = (byte)((data >> 16) & 0xFF);
            dataToDevice[6] = (byte)(data >> 24);


            bool success = this.writeRawReportToDevice(dataToDevice);

            if (success)
            {
                success = this.readSingleReportFromDevice(ref dataFromDevice);
                if (dataFromDevice[1] == 0x01) return success; else return false;
            }
            else
                return success;

        }
        
        /// <summary>
        /// Sends the same 0x20/0x22 bytes as calibrateRight, but in a 5-byte report, and waits only
        /// for the first 0x01 acknowledgment.
        /// </summary>
        public bool test4()
        {
            byte[] dataToDevice = new byte[5];
            byte[] dataFromDevice = new byte[5];

            dataToDevice[0] = 0x00;
            dataToDevice[1] = 0x20;
            dataToDevice[2] = 0x22;
            for (int i = 3; i < 5; i++)
            {
                dataToDevice[i] = 0x00;
            }

            bool success = this.writeRawReportToDevice(dataToDevice);

            if (success)
            {
                success = this.readSingleReportFromDevice(ref dataFromDevice);
                if (dataFromDevice[1] == 0x01)
                    return success;
                else
                    return false;
                
                
            }
            else
                return success;
            
        }
        /// <summary>
        /// Like test4, but with sub-code 0x00 in byte 2.
        /// </summary>
        public bool test5()
        {
            byte[] dataToDevice = new byte[5];
            byte[] dataFromDevice = new byte[5];

            dataToDevice[0] = 0x00;
            dataToDevice[1] = 0x20;
            dataToDevice[2] = 0x00;
            for (int i = 3; i < 5; i++)
            {
                dataToDevice[i] = 0x00;
            }

            bool success = this.writeRawReportToDevice(dataToDevice);

            if (success)
            {
                success = this.readSingleReportFromDevice(ref dataFromDevice);
                if (dataFromDevice[1] == 0x01)
                    return success;
                else
                    return false;


            }
            else
                return success;

        }

        /// <summary>
        /// Each decimal is cast to byte, which drops any fraction and throws OverflowException
        /// outside 0 to 255. The reply must carry 0x01 in byte 1 for the method to return true.
        /// </summary>
        public bool send(decimal adress, decimal data_1, decimal data_2)
        {
            byte[] dataToDevice = new byte[5];
            byte[] dataFromDevice = new byte[5];

            dataToDevice[0] = 0x00;
            dataToDevice[1] = 0xF2;
            dataToDevice[2] = (byte)adress;
            dataToDevice[3] = (byte)data_1;
            dataToDevice[4] = (byte)data_2;


            bool success = this.writeRawReportToDevice(dataToDevice);

            if (success)
            {
                success = this.readSingleReportFromDevice(ref dataFromDevice);
                if (dataFromDevice[1] == 0x01) return success; else return false;


            }
            else
                return success;
            
        }
        /// <summary>
        /// Returns reply bytes 1 to 4 as two-digit hex joined by spaces, keeping a trailing space,
        /// or an empty string when byte 1 is 0x00.
        /// </summary>
        public string read(decimal adress)
        {
            byte[] dataToDevice = new byte[5];
            byte[] dataFromDevice = new byte[5];

            dataToDevice[0] = 0x00;
            dataToDevice[1] = 0xF0;        // read value command    
            dataToDevice[2] = (byte)adress;
            dataToDevice[3] = 0x00;
            dataToDevice[4] = 0x00;

            bool success = this.writeRawReportToDevice(dataToDevice);

            if (success)
            {
                success = this.readSingleReportFromDevice(ref dataFromDevice);
            }

            if (dataFromDevice[1] == 0x00) return string.Empty;
            else
            {
                string temp = string.Empty;


                // Starting at 1 skips the report-ID position; a reply 00 01 05 0A FF becomes "01
                // 05 0A FF ".
                for (int i = 1; i < dataFromDevice.Length; i++)
                {

                    temp += dataFromDevice[i].ToString("X2") + " ";

                }

                return temp;
            }

        }

        /// <summary>
        /// Uses the same 0xF0 read command as read, in a 7-byte report, but formats only reply
        /// bytes 3 to 6.
        /// </summary>
        public string read_version (decimal adress)
        {
            byte[] dataToDevice = new byte[7];
            byte[] dataFromDevice = new byte[7];

            dataToDevice[0] = 0x00;
            dataToDevice[1] = 0xF0;        // read value command    
            dataToDevice[2] = (byte)adress;
            dataToDevice[3] = 0x00;
            dataToDevice[4] = 0x00;
            dataToDevice[5] = 0x00;
            dataToDevice[6] = 0x00;

            bool success = this.writeRawReportToDevice(dataToDevice);

            if (success)
            {
                success = this.readSingleReportFromDevice(ref dataFromDevice);
            }

            if (dataFromDevice[1] == 0x00) return string.Empty;
            else
            {
                string temp = string.Empty;


                // Each byte becomes two hex digits followed by a dot, so reply bytes 01 02 0A 00
                // at positions 3 to 6 give "01.02.0A.00." with a trailing dot.
                for (int i = 3; i < dataFromDevice.Length; i++)
                {

                    temp += dataFromDevice[i].ToString("X2") + ".";

                }

                return temp;
            }

        }

        /// <summary>
        /// Command 0x32 carries the filter selector in byte 2 and its strength in byte 3, both cast
        /// from decimal to byte under the same 0 to 255 rule as send.
        /// </summary>
        public bool setFilter(decimal filter, decimal strength)
        {
            byte[] dataToDevice = new byte[7];
            byte[] dataFromDevice = new byte[7];

            dataToDevice[0] = 0x00;
            dataToDevice[1] = 0x32;
            dataToDevice[2] = (byte)filter;
            dataToDevice[3] = (byte)strength;
            dataToDevice[4] = 0x00;
            dataToDevice[5] = 0x00;
            dataToDevice[6] = 0x00;

            bool success = this.writeRawReportToDevice(dataToDevice);

            if (success)
            {
                success = this.readSingleReportFromDevice(ref dataFromDevice);
                if (dataFromDevice[1] == 0x01) return success; else return false;


            }
            else
                return success;
        }
        /// <summary>
        /// Command 0xFF is followed by a fixed five-byte payload in bytes 2 to 6, and the method
        /// returns true only when the reply's byte 1 is 0x01.
        /// </summary>
        public bool restore_defaults()
        {
            byte[] dataToDevice = new byte[7];
            byte[] dataFromDevice = new byte[7];

            dataToDevice[0] = 0x00;
            dataToDevice[1] = 0xFF;
            dataToDevice[2] = 0x52;
            dataToDevice[3] = 0x65;
            dataToDevice[4] = 0x73;
            dataToDevice[5] = 0x65;
            dataToDevice[6] = 0x74;

            bool success = this.writeRawReportToDevice(dataToDevice);

            if (success)
            {
                success = this.readSingleReportFromDevice(ref dataFromDevice);
                if (dataFromDevice[1] == 0x01) return success; else return false;


            }
            else
                return success;
        }
        /// <summary>
        /// Returns reply byte 3 as an int from 0 to 255.
        /// </summary>
        public int read_value(decimal adress)
        {
            byte[] dataToDevice = new byte[5];
            byte[] dataFromDevice = new byte[5];

            dataToDevice[0] = 0x00;
            dataToDevice[1] = 0xF0;        // read value command -> 0xF0  
            dataToDevice[2] = (byte)adress;
            dataToDevice[3] = 0x00;
            dataToDevice[4] = 0x00;

            bool success = this.writeRawReportToDevice(dataToDevice);

            if (success)
            {
                success = this.readSingleReportFromDevice(ref dataFromDevice);
            }

            // When byte 1 is 0x00 the method returns 255, the same number a register holding 0xFF
            // would produce.
            if (dataFromDevice[1] == 0x00) return 0xff;
            else
            {
                return dataFromDevice[3];
            }
        }
        public string collectDebug()
        {
            Debug.WriteLine("Reference Application -> Collecting debug information from device");
            
            byte[] dataToDevice = new byte[5];
            byte[] dataFromDevice = new byte[5];

            dataToDevice[0] = 0x00;
            dataToDevice[1] = 0x10;         // Device application -> COLLECT_DEBUG
            
            bool success = this.writeRawReportToDevice(dataToDevice);

            if (success)
            {
                success = this.readSingleReportFromDevice(ref dataFromDevice);
            }

            if (dataFromDevice[1] == 0x00) return string.Empty;
            else
            {
                // Byte 1 is taken as a length: that many bytes starting at byte 2 are decoded as
                // ASCII text.
                return Encoding.ASCII.GetString(dataFromDevice, 2, dataFromDevice[1]);
            }

        }

    }
}
