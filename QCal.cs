/*
 * Runs a one-window calibration wizard for a USB device, plus the program entry point that starts
 * it in a chosen or system language. The constructor sets the UI culture, loads localized texts
 * and starts device detection. usbEvent_receiver starts the one-second timer1 when the device is
 * attached and puts the step counter i back to 0 when it is detached. Each tick passes i to
 * calibrationSequency and then increments it, so only counts with a case (0, 1, 3, 7, 11, 15)
 * change the screen and the other ticks act as pauses. Cases 0, 1, 7 and 15 stop the timer, and it
 * resumes only through button1_Click or a successful right calibration.
 */
#define DEBUG // Use in visual studio to define the DEBUG build level in the CommandLine Dialog

using System;
using System.Windows.Forms;
using System.Threading;
using usbGenericHidCommunications;
using System.Resources;        // Needed to access the .resx files
using System.Globalization;    // Needed to access the Culture Info
using System.Reflection;       // Needed to access the assembly


namespace USB_Generic_HID_reference_application
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Device object shared by every handler; created once in the constructor and used for
        /// detection, the location values and both calibration calls.
        /// </summary>
        usbReferenceDevice theReferenceUsbDevice;
        /// <summary>
        /// Step counter read by every timer tick and incremented after each tick, whether or not a
        /// case matched. Example: after case 1 it holds 2, so once button1 restarts the timer the
        /// first tick does nothing and the second runs case 3.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Set by every location button; while it holds, button1_Click keeps the values that the
        /// chosen location sent instead of restoring the defaults.
        /// </summary>
        bool locationChosen = false;
        /// <summary>
        /// Source of all wizard texts; GetString with no culture argument reads the thread's
        /// CurrentUICulture, so the culture has to be set before any lookup.
        /// </summary>
        private ResourceManager m_resourceManger = null;

        /// <summary>
        /// selectedLanguage is either a culture name from the command line or the marker
        /// "notDefined"; it must not be null, because Equals is called on it directly.
        /// </summary>
        public Form1(string selectedLanguage)
        {
            InitializeComponent();

            // Check if current culture is not default and either use that or given culture
            if (selectedLanguage.Equals("notDefined"))
            {
                // Takes the culture the thread already has, so the CultureInfo built below
                // recreates that same culture.
                selectedLanguage = Thread.CurrentThread.CurrentUICulture.Name;
            }
            // Setting the culture before the resource manager is created and used makes every
            // later GetString call in this form return text for that language.
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(selectedLanguage);
            }
            catch (ArgumentException ex)
            {
                // An unknown culture name makes the CultureInfo constructor throw an
                // ArgumentException-derived exception; its parameter name goes to debug output and
                // English is used instead, so the form still starts.
                System.Diagnostics.Debug.WriteLine(string.Format("CurrentUICulture exception ({0})", ex.ParamName));
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            }
            // The base name matches the generated QCalibration resources, so the keys passed to
            // GetString below must exist there; GetString returns null for a key that is absent.
            m_resourceManger = new ResourceManager("USB_Generic_HID_reference_application.QCalibration", Assembly.GetExecutingAssembly());

            // Set the USB receiver indicator to Unknown until we receive a device attached (correct USB PID and if requested VID) or device detached (all other conditions).
            usbToolStripStatusLabel.Text = m_resourceManger.GetString("USB_receiver_status_unknown");
            //Start up the detection of the attaching/detaching USB devices.
            theReferenceUsbDevice = new usbReferenceDevice(1240, 60557);
            // Subscribed before findTargetDevice runs, so the handler is in place when the search
            // starts; it is what first starts timer1 after an attach.
            theReferenceUsbDevice.usbEvent += new usbGenericHidCommunication.usbEventsHandler(usbEvent_receiver);
            theReferenceUsbDevice.findTargetDevice();
            // Get the ohje teksti text files
            ohjeTeksti1.Text = m_resourceManger.GetString("Where_did_you_place_your_Fenmetia_Zone_mouse");
            // button1 starts with the optional-location label; case 1 later relabels it as the
            // start button, and both uses go through button1_Click.
            button1.Text = m_resourceManger.GetString("Optional_location");
            button7.Text = m_resourceManger.GetString("Finish");
            label_Vasen.Text = m_resourceManger.GetString("Left");
            label_Oikea.Text = m_resourceManger.GetString("Right");
            // Set the title with resources
            this.Text = m_resourceManger.GetString("Fenmetia_Zono_Installation");
        }

        //This is a callback point for usb events. It is called from an instance of the USB
        //object which has detected attachment/deletion of a USB device.
       
        private void usbEvent_receiver(object o, EventArgs e)
        {
             //Notes: These events are serviced in the thread which detected the event, therefore if 
             //modifications to gui objects are to be made, invoke must be used.

            if (theReferenceUsbDevice.isDeviceAttached)
            { // usb receiver attached					
                // On attach the step sequence starts; with i still 0, the first tick shows the
                // location choice, and the finish button becomes usable.
                usbToolStripStatusLabel.Text = m_resourceManger.GetString("USB_Device_is_attached");
                ohjeTeksti.Text = "";
                button7.Enabled = true;
                timer1.Enabled = true;
                
            }
            else
            { // usb receiver detached				
                usbToolStripStatusLabel.Text = m_resourceManger.GetString("USB_Device_is_detached"); // Set the indicator to Usb device is detached.
                ohjeTeksti.Text = m_resourceManger.GetString("Connect_USB_receiver_to_a_computer");
                ohjeTeksti.Visible = true;
                button7.Enabled = false;
                button1.Enabled = false;
                // Rewinding i makes the wizard restart at the location screen (case 0) on the next
                // tick once the timer runs again, so a detach mid-calibration never resumes at a
                // later step.
                i = 0;

            }

        } // end of usbEvent_receiver

        // Close the app
        private void button7_Click(object sender, EventArgs e)
        {
            // Closing the form ends Application.Run in Main, and with it the program.
            Close();
        }


        // Start the calibration sequence after the user has taken the correct posture
        // Timer has one second periods
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The step for the current count runs first and the count advances afterwards, so a
            // case that stops the timer still leaves i at the next step for when the timer
            // restarts.
            calibrationSequency(i);
            i++;
        }

        // Execute the selected calibration step. 
        // This has 4 main phases; finding fenmetia zone placement angle, rotating with horizontal left-right motion
        // setting the value, rotating with vertical up-down motion and also running the putative calibration value.
        private void calibrationSequency(int i)
        {

            // Counts with no case (2, 4 to 6, 8 to 10, 12 to 14) fall through, so each gap is a
            // pause of one tick of 1000 ms. Example: case 7 runs four ticks after case 3, and case
            // 11 runs four ticks after a successful case 7.
            switch (i)
            {
                case 0:
                    //Make the timer to wait for start and show necessary images and texts. 
                    
                    ohjeTeksti1.Visible = true;
                    // Stopped so the wizard waits on the location screen with i already advanced
                    // to 1; the location buttons don't restart it, only button1_Click does.
                    timer1.Enabled = false;
                    button1.Enabled = true;
                    
                    fenmetiaLandeza.Visible = true;
                    button1.Visible = true;
                    paaOikea.Visible = true;
                    paaVasen.Visible = true;
                    kasiOikea.Visible = true;
                    kasiVasen.Visible = true;
                    jalkaOikea.Visible = true;
                    jalkaVasen.Visible = true;
                    button7.Visible = true;
                    label_Oikea.Visible = true;
                    label_Vasen.Visible = true;
                    button1.Focus(); // Give the focus to the start calibration button
                    break;

                // Reached on the first tick after button1 is clicked on the location screen.
                case 1:
                    // Close texts and image, set the app to full screen and instruct for the calibration. 
                    button1.Visible = false;
                    paaOikea.Visible = false;
                    paaVasen.Visible = false;
                    kasiOikea.Visible = false;
                    kasiVasen.Visible = false;
                    jalkaOikea.Visible = false;
                    jalkaVasen.Visible = false;
                    ohjeTeksti.Visible = true;
                    
                    label_Oikea.Visible = false;
                    label_Vasen.Visible = false;
                    ohjeTeksti1.Visible = false;
                    fenmetiaLandeza.Visible = false;
                    this.WindowState = FormWindowState.Maximized;
                    button7.Visible = false;
                    ohjeTeksti.Text = m_resourceManger.GetString("Instruction_text_full");

                    // Stopped again so the instructions stay until the user presses button1, now
                    // relabelled; that click restarts the timer at i = 2.
                    timer1.Enabled = false;
                    button1.Enabled = true;
                    button1.Visible = true;
                    button1.Text = m_resourceManger.GetString("Lets_start");
                    button1.Focus(); // Give the focus to the start calibration button
                    break;

                // Runs at i = 3, the second tick after the restart; ticks 4 to 6 then leave the
                // user time to settle before case 7.
                case 3:
                    // Hide the button and the logo and put the pointer invisible. 
                    // Give the user a few secs to move the mouse for a comfortable place
                    // and then start the horizontal calibration
                    button1.Visible = false;
                    pictureBox1.Visible = false;
                    // Cursor.Hide and Cursor.Show are counted by Windows, so this hide is balanced
                    // by the Show in case 15 on success or in CalibrationError on failure.
                    Cursor.Hide();
                    // Forces an immediate repaint after the button and logo are hidden, before the
                    // next tick.
                    this.Update();
                    ohjeTeksti.Text = m_resourceManger.GetString("Take_a_comfortable_position_and_let_set_the_horizontal_movement");
                    break;


                case 7:
                    // Set the texts and images for right part of the horizontal calibration. 
                    timer1.Enabled = false;
                    pictureBox2.Visible = true;
                    pictureBox2.Image = USB_Generic_HID_reference_application.Properties.Resources.nuoli_oikea_oranssi;
                    // The Update calls paint the orange arrow and the instruction text now,
                    // because calibrateRight runs synchronously inside this tick handler on the UI
                    // thread and no normal paint happens until it returns.
                    pictureBox2.Update();
                    ohjeTeksti.Text = m_resourceManger.GetString("Rotate_the_pointer_to_the_right");
                    ohjeTeksti.Update();

                    // Now the rotate right calibration can begin
                    pictureBox2.Visible = true;

                    // A true result continues the timer at i = 8, so the case 11 message appears
                    // four ticks after this call returns.
                    if (theReferenceUsbDevice.calibrateRight())
                    {
                        // Things went the right way i.e. the movement was to the right
                        // Setting of the rotation have been try and is accepted.
                        // Set the texts and images for the testing are done. 
                        // Add intervals between steps. 
                        timer1.Enabled = true;
                        // The green arrow replaces the orange one as the success sign and stays
                        // until case 11 hides it.
                        pictureBox2.Image = USB_Generic_HID_reference_application.Properties.Resources.nuoli_oikea_vihrea;
                        ohjeTeksti.Text = m_resourceManger.GetString("Good_Setting_the_horizontal_movement_was_successful");


                    }
                    else
                    {
                        CalibrationError();
                    }

                    break;

                // Sits between the two calibrations: removes the arrow and announces the vertical
                // step four ticks before case 15 starts it.
                case 11:
                    // Set the horizontal success image off. 
                    pictureBox2.Visible = false;
                    ohjeTeksti.Text = m_resourceManger.GetString("set_the_vertical_movement");
                    break;

                case 15:
                    // Set the text and image for the setting of the vertical calibration. 
                    timer1.Enabled = false;
                    pictureBox2.Visible = true;
                    pictureBox2.Image = USB_Generic_HID_reference_application.Properties.Resources.nuoli_alas_oranssi;
                    pictureBox2.Update();
                    ohjeTeksti.Text = m_resourceManger.GetString("Move_the_pointer_down");
                    ohjeTeksti.Update();

                    // Start the calibration 
                    if (theReferenceUsbDevice.calibrateDown())
                    {
                        // Things went the right way i.e. the movement was downwards
                        // Setting of the rotation have been set and is accepted.
                        // Set the texts and images for the testing are done. 
                        pictureBox2.Image = USB_Generic_HID_reference_application.Properties.Resources.nuoli_alas_vihrea;
                        ohjeTeksti.Text = m_resourceManger.GetString("Setting_the_vertical_movement_was_successfull");
                        // Balances the Cursor.Hide from case 3 so the pointer is visible for the
                        // finish button.
                        Cursor.Show();
                        // Stop the timer 
                        timer1.Enabled = false;
                        // Set the close button visible.
                        button7.Visible = true;
                        button7.Focus();
                    }
                    else
                    {
                        CalibrationError();
                    } 
                    break;


            }
        
        }

        /// <summary>
        /// Shared failure path of both calibration steps: shows the error text, restores the
        /// cursor, waits and then closes the form, which ends the program.
        /// </summary>
        private void CalibrationError()
        {
            pictureBox2.Visible = false;
            // The Update calls paint the hidden arrow and the new text before the sleep below,
            // since the UI thread paints nothing while it sleeps.
            pictureBox2.Update();
            ohjeTeksti.Text = m_resourceManger.GetString("Something_went_wrong");
            ohjeTeksti.Update();
            
            Cursor.Show();
            // Delay the shut down of the app.
            System.Threading.Thread.Sleep(4000);
            // The 4000 ms sleep above blocks the UI thread, so the window stays still with the
            // message for four seconds before it closes.
            Close();
        }

        // If you don't fit with given locations, we set the calibration values to default.
        // If you don't keep your left hand wrist on the table, the accelerometer produces nonsense accelerometer values which produces all sorts of skittish movements
        // Therefore doing like this set's the calibration parameters so that with up bit more sloppy movements you can use all of the calibration features. Will reset default values first. 
        private void button1_Click(object sender, EventArgs e)
        {
            // Set the calibration parameters approperiately. 
            // Only when no location button was chosen, so that neither this click nor the
            // Lets_start click from case 1 discards the values a location sent.
            if (!locationChosen)
            {
                theReferenceUsbDevice.restore_defaults();   // Reset the calibration parameters so that the calibration works always. 
                theReferenceUsbDevice.setFilter(0, 0);      // Without accelerometer.
            }
            // Restarting the timer continues at the current i: 1 when clicked on the location
            // screen, 2 after the Lets_start click.
            timer1.Enabled = true;                     // Then start the timer.
            
        }


        // Set the approperiate calibration given by location. 
        private void paaOikea_Click(object sender, EventArgs e)
        {
            // Set up the accelerometers. If the accelerometer is set you can change the calibration parameters, otherwise you get error 
            // i.e. the accelerometer locations need to be set before you set the calibration parameters. 
            theReferenceUsbDevice.restore_defaults();   // Reset the calibration parameters so that the calibration works always. 
            theReferenceUsbDevice.setFilter(0, 0);      // Without accelerometer.

            // Set the accelerometer calibration parameters.
            theReferenceUsbDevice.sendCalibrationData(16, 32895u);
            // Eight values go to indices 16 to 21, 48 and 49, after the reset above;
            // paaVasen_Click sends the same set except index 21, which is 127 there instead of
            // 32895.
            theReferenceUsbDevice.sendCalibrationData(17, 0u);
            theReferenceUsbDevice.sendCalibrationData(18, 0u);
            theReferenceUsbDevice.sendCalibrationData(19, 0u);
            theReferenceUsbDevice.sendCalibrationData(20, 0u);
            theReferenceUsbDevice.sendCalibrationData(21, 32895u);
            theReferenceUsbDevice.sendCalibrationData(48, 144u);
            theReferenceUsbDevice.sendCalibrationData(49, 96u);


            // Set the colours. 
            this.paaOikea.BackColor = System.Drawing.Color.DeepSkyBlue;
            // This button turns DeepSkyBlue and the other five go back to Control, so exactly one
            // location looks selected at a time; every location handler follows this pattern.
            this.paaVasen.BackColor = System.Drawing.SystemColors.Control;
            this.kasiVasen.BackColor = System.Drawing.SystemColors.Control;
            this.kasiOikea.BackColor = System.Drawing.SystemColors.Control;
            this.jalkaOikea.BackColor = System.Drawing.SystemColors.Control;
            this.jalkaVasen.BackColor = System.Drawing.SystemColors.Control;
            locationChosen = true;
        }
        

        // Set the approperiate calibration given by location. 
        private void kasiOikea_Click(object sender, EventArgs e)
        {
            // Set up the accelerometers. If the accelerometer is set you can change the calibration parameters, otherwise you get error 
            // i.e. the accelerometer locations need to be set before you set the calibration parameters.
            theReferenceUsbDevice.restore_defaults();       // Reset the calibration parameters so that the calibration works always. 
            theReferenceUsbDevice.setFilter(0, 0);          // Without accelerometer.

            // Set the accelerometer calibration parameters.
            theReferenceUsbDevice.sendCalibrationData(16, 127u);
            // kasiVasen_Click sends exactly the same eight values, so only the highlighted button
            // differs between the two hand locations.
            theReferenceUsbDevice.sendCalibrationData(17, 0u);
            theReferenceUsbDevice.sendCalibrationData(18, 0u);
            theReferenceUsbDevice.sendCalibrationData(19, 0u);
            theReferenceUsbDevice.sendCalibrationData(20, 127u);
            theReferenceUsbDevice.sendCalibrationData(21, 0u);
            theReferenceUsbDevice.sendCalibrationData(48, 176u);
            theReferenceUsbDevice.sendCalibrationData(49, 176u);


            // Set the colours. 
            this.kasiOikea.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.paaVasen.BackColor = System.Drawing.SystemColors.Control;
            this.paaOikea.BackColor = System.Drawing.SystemColors.Control;
            this.kasiVasen.BackColor = System.Drawing.SystemColors.Control;
            this.jalkaOikea.BackColor = System.Drawing.SystemColors.Control;
            this.jalkaVasen.BackColor = System.Drawing.SystemColors.Control;
            locationChosen = true;
        }

        
        // Set the ankle, right and up-down values to correct calibration. 
        private void jalkaOikea_Click(object sender, EventArgs e)
        {
            // Set up the accelerometers. If the accelerometer is set you can change the calibration parameters, otherwise you get error 
            // i.e. the accelerometer locations need to be set before you set the calibration parameters.
            theReferenceUsbDevice.restore_defaults();   // Reset the calibration parameters so that the calibration works always. 
            theReferenceUsbDevice.setFilter(0, 0);      // Without accelerometer.

            // Set the accelerometer calibration parameters.
            theReferenceUsbDevice.sendCalibrationData(16, 0u);
            // jalkaVasen_Click sends exactly the same eight values, so only the highlighted button
            // differs between these two locations.
            theReferenceUsbDevice.sendCalibrationData(17, 0u);
            theReferenceUsbDevice.sendCalibrationData(18, 32895u);
            theReferenceUsbDevice.sendCalibrationData(19, 0u);
            theReferenceUsbDevice.sendCalibrationData(20, 32895u);
            theReferenceUsbDevice.sendCalibrationData(21, 0u);
            theReferenceUsbDevice.sendCalibrationData(48, 128u);
            theReferenceUsbDevice.sendCalibrationData(49, 128u);


            // Set the colours
            this.jalkaOikea.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.paaVasen.BackColor = System.Drawing.SystemColors.Control;
            this.paaOikea.BackColor = System.Drawing.SystemColors.Control;
            this.kasiVasen.BackColor = System.Drawing.SystemColors.Control;
            this.kasiOikea.BackColor = System.Drawing.SystemColors.Control;
            this.jalkaVasen.BackColor = System.Drawing.SystemColors.Control;
            locationChosen = true;
        }

        
        /// <summary>
        /// Same steps as paaOikea_Click; only the value for index 21 and the highlighted button
        /// differ.
        /// </summary>
        private void paaVasen_Click(object sender, EventArgs e)
        {
            // Set up the accelerometers. If the accelerometer is set you can change the calibration parameters, otherwise you get error 
            // i.e. the accelerometer locations need to be set before you set the calibration parameters.
            theReferenceUsbDevice.restore_defaults();   // Reset the calibration parameters so that the calibration works always. 
            theReferenceUsbDevice.setFilter(0, 0);      // Without accelerometer.

            // Set the accelerometer calibration parameters.
            theReferenceUsbDevice.sendCalibrationData(16, 32895u);
            theReferenceUsbDevice.sendCalibrationData(17, 0u);
            theReferenceUsbDevice.sendCalibrationData(18, 0u);
            theReferenceUsbDevice.sendCalibrationData(19, 0u);
            theReferenceUsbDevice.sendCalibrationData(20, 0u);
            theReferenceUsbDevice.sendCalibrationData(21, 127u);
            theReferenceUsbDevice.sendCalibrationData(48, 144u);
            theReferenceUsbDevice.sendCalibrationData(49, 96u);

            
            // Set the colours
            this.paaVasen.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.paaOikea.BackColor = System.Drawing.SystemColors.Control;
            this.kasiVasen.BackColor = System.Drawing.SystemColors.Control;
            this.kasiOikea.BackColor = System.Drawing.SystemColors.Control;
            this.jalkaOikea.BackColor = System.Drawing.SystemColors.Control;
            this.jalkaVasen.BackColor = System.Drawing.SystemColors.Control;
            locationChosen = true;
        }
        
        
        /// <summary>
        /// Same values as kasiOikea_Click; only the highlighted button differs.
        /// </summary>
        private void kasiVasen_Click(object sender, EventArgs e)
        {
            // Set up the accelerometers. If the accelerometer is set you can change the calibration parameters, otherwise you get error 
            // i.e. the accelerometer locations need to be set before you set the calibration parameters.
            theReferenceUsbDevice.restore_defaults();   // Reset the calibration parameters so that the calibration works always. 
            theReferenceUsbDevice.setFilter(0, 0);      // Without accelerometer.

            // Set the accelerometer calibration parameters.
            theReferenceUsbDevice.sendCalibrationData(16, 127u);
            theReferenceUsbDevice.sendCalibrationData(17, 0u);
            theReferenceUsbDevice.sendCalibrationData(18, 0u);
            theReferenceUsbDevice.sendCalibrationData(19, 0u);
            theReferenceUsbDevice.sendCalibrationData(20, 127u);
            theReferenceUsbDevice.sendCalibrationData(21, 0u);
            theReferenceUsbDevice.sendCalibrationData(48, 176u);
            theReferenceUsbDevice.sendCalibrationData(49, 176u);


            // Set the colours
            this.kasiVasen.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.paaVasen.BackColor = System.Drawing.SystemColors.Control;
            this.paaOikea.BackColor = System.Drawing.SystemColors.Control;
            this.kasiOikea.BackColor = System.Drawing.SystemColors.Control;
            this.jalkaOikea.BackColor = System.Drawing.SystemColors.Control;
            this.jalkaVasen.BackColor = System.Drawing.SystemColors.Control;
            locationChosen = true;
        }

        /// <summary>
        /// Same values as jalkaOikea_Click; only the highlighted button differs.
        /// </summary>
        private void jalkaVasen_Click(object sender, EventArgs e)
        {
            // Set up the accelerometers. If the accelerometer is set you can change the calibration parameters, otherwise you get error 
            // i.e. the accelerometer locations need to be set before you set the calibration parameters.
            theReferenceUsbDevice.restore_defaults();   // Reset the calibration parameters so that the calibration works always. 
            theReferenceUsbDevice.setFilter(0, 0);      // Without accelerometer.

            // Set the accelerometer calibration parameters.
            theReferenceUsbDevice.sendCalibrationData(16, 0u);
            theReferenceUsbDevice.sendCalibrationData(17, 0u);
            theReferenceUsbDevice.sendCalibrationData(18, 32895u);
            theReferenceUsbDevice.sendCalibrationData(19, 0u);
            theReferenceUsbDevice.sendCalibrationData(20, 32895u);
            theReferenceUsbDevice.sendCalibrationData(21, 0u);
            theReferenceUsbDevice.sendCalibrationData(48, 128u);
            theReferenceUsbDevice.sendCalibrationData(49, 128u);


            // Set the colours
            this.jalkaVasen.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.paaVasen.BackColor = System.Drawing.SystemColors.Control;
            this.paaOikea.BackColor = System.Drawing.SystemColors.Control;
            this.kasiVasen.BackColor = System.Drawing.SystemColors.Control;
            this.kasiOikea.BackColor = System.Drawing.SystemColors.Control;
            this.jalkaOikea.BackColor = System.Drawing.SystemColors.Control;
            locationChosen = true;
        }



    }

    // The main program. 
    static class Program
    {        
        /// <summary>
        /// Windows Forms requires a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main( string[] args)
        
        {
            Console.WriteLine("Number of commandline parameters = {0}", args.Length); // DEBUG (comment out for final build)
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Exactly one argument is taken as the culture name; no arguments or several fall back
            // to "notDefined", which makes the form keep the system UI culture.
            if (args.Length == 1)
            {
                Application.Run(new Form1(args[0]));
            }
            else
                Application.Run(new Form1("notDefined"));
           
        }
    }
}
