using System;
using System.Text;
using usbGenericHidCommunications;

namespace USB_Generic_HID_reference_application
{
    class usbReferenceDevice : usbGenericHidCommunication
    {
        //Constructor
        public usbReferenceDevice(int vid, int pid)
            :base(vid, pid)
        {
            //Additional constructor code
        }
        /// <summary>
        /// Function calibratese the right trigger position in the controller Zono
        /// </summary>
        public Boolean calibrateRight()
        {
            //Create a bytearray for the calibration data.
            Byte[] hidReport = new Byte[7];
            Byte[] receivedReport = new Byte[7];
            //Fill the parameters
            //First Byte is he Report ID        
            hidReport[0] = 0x00;
            hidReport[1] = 0x20;
            hidReport[2] = 0x22;
            for (int i = 3; i < 7; i++) hidReport[i] = 0x00;

            //Write a report to the device
            Boolean success = writeRawReportToDevice(hidReport);
            if (success)
            {
                //Read a report to get the confirmation message
                success = readSingleReportFromDevice(ref receivedReport);

                if (receivedReport[1] == 0x01) success = true;
            }
            //Read report until the calibratin is complete
            if (success)
            {
                success = readSingleReportFromDevice(ref receivedReport);
                while (receivedReport[1] != 0x21)
                {
                    success = readSingleReportFromDevice(ref receivedReport);
                }
                //return success
                return success;
            }
            else return success; // if writing hid report wasn't successfull, return false
        }
        /// <summary>
        /// Function calibratese the down trigger position in the controller Zono
        /// </summary>
        public Boolean calibrateDown()
        {
            //Create a bytearray for the calibration data.
            Byte[] hidReport = new Byte[7];
            Byte[] receivedReport = new Byte[7];
            //Fill the parameters
            //First Byte is he Report ID        
            hidReport[0] = 0x00;
            hidReport[1] = 0x20;
            hidReport[2] = 0x12;

            for (int i = 3; i < 7; i++) hidReport[i] = 0x00;
            

            //Write a report to the device
            Boolean success = writeRawReportToDevice(hidReport);
            if(success)
            {
                //Read a report to get the confirmation message
                success = readSingleReportFromDevice(ref receivedReport);

                if (receivedReport[1] == 0x01) success = true;
            }
            //Read report until the calibratin is complete
            if (success)
            {
                success = readSingleReportFromDevice(ref receivedReport);
                while(receivedReport[1] != 0x21)
                {
                    success = readSingleReportFromDevice(ref receivedReport);
                }
                //return success
                return success;

            }
            else return success;    // if writing hid report wasn't successfull, return false
        }

        public Boolean send(decimal adress, decimal data_1, decimal data_2 )
        {
            Byte[] hidReport = new Byte[7];
            Byte[] receivedReport = new Byte[7];
            //Fill the parameters
            //First Byte is he Report ID        
            hidReport[0] = 0x00;
            hidReport[1] = 0xF2;
            hidReport[2] = (byte)adress;
            hidReport[3] = (byte)data_2;
            hidReport[4] = (byte)data_1;
            hidReport[5] = 0x00;
            hidReport[6] = 0x00;
            
            //Write a report to the device
            Boolean success = writeRawReportToDevice(hidReport);
            if (success)
            {
                //Read a report to get the confirmation message
                success = readSingleReportFromDevice(ref receivedReport);

                if (receivedReport[1] == 0x01) return success;
                else return false;
            }
            else return success;    // if writing hid report wasn't successfull, return false
        }
        public Boolean setFilter(decimal filter, decimal strength)
        {
            Byte[] hidReport = new Byte[7];
            Byte[] receivedReport = new Byte[7];
            //Fill the parameters
            //First Byte is he Report ID        
            hidReport[0] = 0x00;
            hidReport[1] = 0x32;
            hidReport[2] = (byte)filter;
            hidReport[3] = (byte)strength;
            hidReport[4] = 0x00;
            hidReport[5] = 0x00;
            hidReport[6] = 0x00;

            //Write a report to the device
            Boolean success = writeRawReportToDevice(hidReport);
            if (success)
            {
                //Read a report to get the confirmation message
                success = readSingleReportFromDevice(ref receivedReport);
          
                if (receivedReport[1] == 0x01) return success;
                else return false;
            }
            else return success;    // if writing hid report wasn't successfull, return false
        }
        public String read(decimal adress)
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
           
            //Read a report to get the confirmation message
            if (success) success = readSingleReportFromDevice(ref receivedReport);

            if (receivedReport[1] == 0x00) return String.Empty;
            else {
                String readString = String.Empty;
                for (int i = 1; i < receivedReport.Length; i++)
                {
                    readString += receivedReport[i].ToString("X2") + " ";
                }
                return readString;
            }
        }
        public String read_version(decimal adress)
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

            //Read a report to get the confirmation message
            if (success) success = readSingleReportFromDevice(ref receivedReport);

            if (receivedReport[1] == 0x00) return String.Empty;
            else
            {
                String readString = String.Empty;
                for (int i = 3; i < receivedReport.Length; i++)
                {
                    readString += receivedReport[i].ToString("X2") + ".";
                }
                return readString;
            }
        }
        public int read_value(decimal adress)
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
            //Read reports until the value arrives
            if (success)
            {
                success = readSingleReportFromDevice(ref receivedReport);
                while (receivedReport[1] != 0xF1)
                {
                    success = readSingleReportFromDevice(ref receivedReport);
                }
                return receivedReport[3];
            }
            else if (receivedReport[1] == 0x00) return 0xFF;
            else return receivedReport[3];
        }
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
            //Read reports until the value arrives
            if (success)
            {
                success = readSingleReportFromDevice(ref receivedReport);
                while (receivedReport[1] != 0xF1)
                {
                    success = readSingleReportFromDevice(ref receivedReport);
                }
                return (receivedReport[4] << 8 | receivedReport[3]);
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
            hidReport[2] = (byte)0x00;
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
            //Read reports until the value arrives
            if (success)
            {
                success = readSingleReportFromDevice(ref receivedReport);
                while (receivedReport[1] != 0x31)
                {
                    success = readSingleReportFromDevice(ref receivedReport);
                }
                return (receivedReport[2] << 8 | receivedReport[3]);
            }
            else if (receivedReport[1] == 0x00) return 0xFF;
            else return (receivedReport[2] << 8 | receivedReport[3]);
        }

        //------- debug functions ------
        //these functions are usefull to debug the code running on the hid device
        
        /// <summary>
        /// Function collects the debug information sent by the device.
        /// </summary>
        /// <returns>The debug text, or an empty string if there is none.</returns>
        public String collectDebug()
        {
            System.Diagnostics.Debug.WriteLine("Reference Application -> Collecting debug information from device");
            Byte[] hidReport = new Byte[5];
            Byte[] receivedReport = new Byte[5];
            hidReport[0] = 0x00; //All HID reports from the PC start with an extra byte with value 0
            hidReport[1] = 0x10; //Command to clear ep0 debug buffer

            if (receivedReport[1] == 0x00) return String.Empty;
            else
            {
                string ascii = Encoding.ASCII.GetString(receivedReport, 2, receivedReport[1]);
                return ascii;
            }
        }
    }
}
