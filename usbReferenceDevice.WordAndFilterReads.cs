using System;
using System.Text;
using usbGenericHidCommunications;

namespace USB_Generic_HID_reference_application
{
    partial class usbReferenceDevice : usbGenericHidCommunication
    {
        public int read_value_word(decimal adress)
        {
            Byte[] hidReport = new Byte[7];
            Byte[] receivedReport = new Byte[7];
            //Fill the parameters
            //First Byte is he Report ID        
            hidReport[0] = 0x00;
            hidReport[1] = 0xF0;
            hidReport[2] = (byte)adress;
            hidReport[3] = 0x00;
            hidReport[4] = 0x00;
            hidReport[5] = 0x00;
            hidReport[6] = 0x00;

            //Write a report to the device
            Boolean success = writeRawReportToDevice(hidReport);
            if (success)
            {
                //Read a report to get the confirmation message
                success = readSingleReportFromDevice(ref receivedReport);

                if (receivedReport[1] == 0x01) success = true;
            }
            //Read reports until the value arrives or a read fails
            if (success)
            {
                success = readSingleReportFromDevice(ref receivedReport);
                while (success && receivedReport[1] != 0xF1)
                {
                    success = readSingleReportFromDevice(ref receivedReport);
                }
                return success ? (receivedReport[4] << 8 | receivedReport[3]) : 0xFF;
            }
            else if (receivedReport[1] == 0x00) return 0xFF;
            else return (receivedReport[4] << 8 | receivedReport[3]);
        }
        public int read_filter_value(decimal adress)
        {
            Byte[] hidReport = new Byte[7];
            Byte[] receivedReport = new Byte[7];
            //Fill the parameters
            //First Byte is he Report ID        
            hidReport[0] = 0x00;
            hidReport[1] = 0x30;
            hidReport[2] = 0x00;
            hidReport[3] = 0x00;
            hidReport[4] = 0x00;
            hidReport[5] = 0x00;
            hidReport[6] = 0x00;

            //Write a report to the device
            Boolean success = writeRawReportToDevice(hidReport);
            if (success)
            {
                //Read a report to get the confirmation message
                success = readSingleReportFromDevice(ref receivedReport);

                if (receivedReport[1] == 0x01) success = true;
            }
            //Read reports until the value arrives or a read fails
            if (success)
            {
                success = readSingleReportFromDevice(ref receivedReport);
                while (success && receivedReport[1] != 0x31)
                {
                    success = readSingleReportFromDevice(ref receivedReport);
                }
                return success ? (receivedReport[2] << 8 | receivedReport[3]) : 0xFF;
            }
            else if (receivedReport[1] == 0x00) return 0xFF;
            else return (receivedReport[2] << 8 | receivedReport[3]);
        }
    }
}
