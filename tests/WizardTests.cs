/*
 * Drives Form1 through the Wizard helper against a live receiver on a private loopback port, and
 * checks screen text, button state and the exact reports the receiver logged. Form1's timer is
 * advanced by hand with Tick, so each test moves the step counter i to a known point before it
 * asserts. Attach and detach are instead detected by the library's own timer, which Until keeps
 * running by pumping messages. Received is compared as whole hex lines, each a report exactly as
 * the device methods build it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using USB_Generic_HID_reference_application;
using Xunit;

namespace Calibration.Tests
{
    public class WizardTests
    {
        /// <summary>
        /// Hex of the report that restore_defaults builds, and of setFilter with filter and
        /// strength both 0, as the receiver logs them.
        /// </summary>
        const string Defaults = "00 FF 52 65 73 65 74", NoFilter = "00 32 00 00 00 00 00";
        static readonly string[] Locations = { "paaOikea", "kasiOikea", "jalkaOikea", "paaVasen", "kasiVasen", "jalkaVasen" };

        [Fact]
        public void Program_OpensTheWindowInTheGivenCulture_AndFinishEndsIt()
        {
            var receiver = Wizard.UseNewPort(200, TextWriter.Null);
            receiver.Start();
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            string title = null, language = null;
            DateTime end = DateTime.Now.AddSeconds(10);
            // Runs whenever the message loop started by Main goes idle. It records the title and
            // culture, and presses Finish as soon as it is usable. After ten seconds it closes the
            // form instead, and the final time assertion tells the two outcomes apart.
            EventHandler idle = (sender, e) =>
            {
                Form form = Application.OpenForms.OfType<Form1>().FirstOrDefault();
                if (form == null) return;
                title = form.Text;
                language = Thread.CurrentThread.CurrentUICulture.Name;
                var finish = (Button)form.Controls["button7"];
                if (finish.Visible && finish.Enabled) finish.PerformClick();
                else if (DateTime.Now > end) form.Close();
            };
            Application.Idle += idle;
            try
            {
                Type program = typeof(Form1).Assembly.GetType("USB_Generic_HID_reference_application.Program");
                // Main is non-public and static, so it is reached by reflection, with "fi" as its
                // only argument.
                program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { "fi" } });
            }
            finally
            {
                Application.Idle -= idle;
                receiver.Stop();
                // The culture is put back because Main changes it on this thread, as the assertion
                // on language shows.
                Thread.CurrentThread.CurrentUICulture = before;
            }
            Assert.True(DateTime.Now < end, "Finish was never shown");
            Assert.Equal("Fenmetia Zono Installation", title);
            Assert.Equal("fi", language);
        }

        [Theory]
        [InlineData("notDefined", null)]
        [InlineData("en", "en")]
        [InlineData("no-such-culture", "en")]
        public void Form_TakesTheCultureNamedElseTheSystems_AndFallsBackToEnglish(string argument, string expected)
        {
            // A name that is not a culture falls back to English. notDefined keeps whatever
            // culture the thread already had, recorded before the form is made. The window title
            // is the same in every case.
            string system = Thread.CurrentThread.CurrentUICulture.Name;
            using (var wizard = new Wizard(argument))
            {
                Assert.Equal(expected ?? system, Thread.CurrentThread.CurrentUICulture.Name);
                Assert.Equal("Fenmetia Zono Installation", wizard.Form.Text);
                Assert.Equal("USB Device is attached", wizard.Status);
            }
        }

        [Fact]
        public void Receiver_Attach_ShowsTheLocationScreen_AndDetachAsksForIt()
        {
            // The receiver is built but not started, so the form first sees no device.
            using (var wizard = new Wizard(plugged: false))
            {
                Assert.Equal("USB Device is detached", wizard.Status);
                Assert.Equal("Connect USB receiver to a computer", wizard.Get<TextBox>("ohjeTeksti").Text);

                wizard.Receiver.Start();
                // Until pumps messages so the library's half-second watch timer can notice the
                // receiver.
                wizard.Until(() => wizard.Status == "USB Device is attached");
                Assert.True(wizard.Get<Button>("button7").Enabled);
                // One manual tick after attach brings up the six location buttons.
                wizard.Tick();
                Assert.All(Locations, name => Assert.True(wizard.Get<Button>(name).Visible, name));
                Assert.Equal("Left", wizard.Get<Label>("label_Vasen").Text);
                Assert.Equal("Right", wizard.Get<Label>("label_Oikea").Text);
                Assert.Equal("Optional location", wizard.Get<Button>("button1").Text);
                Assert.Equal("Where did you place your Fenmetia Zone mouse?", wizard.Get<TextBox>("ohjeTeksti1").Text);

                // Pulling the receiver out must rewind the step counter to 0 and disable button7
                // and button1.
                wizard.Receiver.Stop();
                wizard.Until(() => wizard.Status == "USB Device is detached");
                Assert.Equal("Connect USB receiver to a computer", wizard.Get<TextBox>("ohjeTeksti").Text);
                Assert.False(wizard.Get<Button>("button7").Enabled);
                Assert.False(wizard.Get<Button>("button1").Enabled);
                Assert.Equal(0, wizard.Get<int>("i"));
            }
        }

        [Theory]
        [InlineData("paaOikea", "7F 80 00 00", "00 00 00 00", "00 00 00 00", "00 00 00 00", "00 00 00 00", "7F 80 00 00", "90 00 00 00", "60 00 00 00")]
        [InlineData("paaVasen", "7F 80 00 00", "00 00 00 00", "00 00 00 00", "00 00 00 00", "00 00 00 00", "7F 00 00 00", "90 00 00 00", "60 00 00 00")]
        [InlineData("kasiOikea", "7F 00 00 00", "00 00 00 00", "00 00 00 00", "00 00 00 00", "7F 00 00 00", "00 00 00 00", "B0 00 00 00", "B0 00 00 00")]
        [InlineData("kasiVasen", "7F 00 00 00", "00 00 00 00", "00 00 00 00", "00 00 00 00", "7F 00 00 00", "00 00 00 00", "B0 00 00 00", "B0 00 00 00")]
        [InlineData("jalkaOikea", "00 00 00 00", "00 00 00 00", "7F 80 00 00", "00 00 00 00", "7F 80 00 00", "00 00 00 00", "80 00 00 00", "80 00 00 00")]
        [InlineData("jalkaVasen", "00 00 00 00", "00 00 00 00", "7F 80 00 00", "00 00 00 00", "7F 80 00 00", "00 00 00 00", "80 00 00 00", "80 00 00 00")]
        public void LocationButton_SendsItsValuesInOrder_AndIsTheOneHighlighted(string location, params string[] values)
        {
            using (var wizard = new Wizard())
            {
                wizard.Tick();
                wizard.Click(location);

                // The eight F2 sub-commands go out in this order, 0x10 to 0x15 and then 0x30 and
                // 0x31, after the reset and filter reports. Each value string is bytes 3 to 6 of
                // sendCalibrationData's little-endian uint, so 7F 80 00 00 is 0x807F.
                byte[] indices = { 16, 17, 18, 19, 20, 21, 48, 49 };
                var expected = new[] { Defaults, NoFilter }.Concat(indices.Select((index, n) => "00 F2 " + index.ToString("X2") + " " + values[n]));
                // Comparing right after Click works because each device call waits for its reply,
                // and the receiver logs a report before it replies.
                Assert.Equal(expected, wizard.Received);
                // Only the chosen location is highlighted; the other five keep the default control
                // colour.
                foreach (string name in Locations)
                    Assert.Equal(name == location ? Color.DeepSkyBlue : SystemColors.Control, wizard.Get<Button>(name).BackColor);
            }
        }

        [Fact]
        public void Button1_ResetsTheDevice_AndLeadsThroughTheInstructions()
        {
            using (var wizard = new Wizard())
            {
                wizard.Tick();
                wizard.Click("button1");
                wizard.Tick();
                Assert.StartsWith("1. Find a suitable place", wizard.Get<TextBox>("ohjeTeksti").Text);
                Assert.Equal("Let's start", wizard.Get<Button>("button1").Text);
                Assert.False(wizard.Get<Button>("paaOikea").Visible);

                wizard.Click("button1");
                wizard.TickThrough(3);
                Assert.Equal("Take a comfortable position and let's set the horizontal movement", wizard.Get<TextBox>("ohjeTeksti").Text);
                Assert.False(wizard.Get<Button>("button1").Visible);
                Assert.False(wizard.Get<PictureBox>("pictureBox1").Visible);
                // By the time the instructions reach step 3, the receiver must have got the reset
                // and filter pair twice and nothing else.
                Assert.Equal(new[] { Defaults, NoFilter, Defaults, NoFilter }, wizard.Received);
            }
        }

        [Fact]
        public void Button1_AfterALocation_KeepsItsValues()
        {
            using (var wizard = new Wizard())
            {
                wizard.Tick();
                wizard.Click("jalkaVasen");
                string[] location = wizard.Received;
                wizard.Click("button1");
                wizard.Tick();
                wizard.Click("button1");
                wizard.TickThrough(3);
                // Going through button1 after a location adds no reports, so no reset or filter
                // report follows the location's values.
                Assert.Equal(location, wizard.Received);
            }
        }

        [Fact]
        public void HorizontalCalibration_ShowsTheSuccess_AndGoesOn()
        {
            using (var wizard = new Wizard())
            {
                // StartSteps(7) runs past the horizontal calibration. The receiver answers 01 and
                // then, after its 200 ms pause, 21, so the step succeeds.
                wizard.StartSteps(7);
                Assert.Equal("00 20 22 00 00 00 00", wizard.Received.Last());
                Assert.Equal("Good! Setting the horizontal movement was successful.", wizard.Get<TextBox>("ohjeTeksti").Text);
                Assert.True(wizard.Get<PictureBox>("pictureBox2").Visible);
                wizard.TickThrough(11);
                Assert.Equal("Set the vertical movement", wizard.Get<TextBox>("ohjeTeksti").Text);
                Assert.False(wizard.Get<PictureBox>("pictureBox2").Visible);
            }
        }

        [Fact]
        public void VerticalCalibration_ShowsTheSuccess_AndTheFinishButton()
        {
            using (var wizard = new Wizard())
            {
                // Past step 15 the vertical calibration with sub-code 0x12 has succeeded, the
                // timer is stopped, and button7 closes the form.
                wizard.StartSteps(15);
                Assert.Equal("00 20 12 00 00 00 00", wizard.Received.Last());
                Assert.Equal("Setting the vertical movement was successful", wizard.Get<TextBox>("ohjeTeksti").Text);
                Assert.True(wizard.Get<PictureBox>("pictureBox2").Visible);
                Assert.True(wizard.Get<Button>("button7").Visible);
                Assert.False(wizard.Get<System.Windows.Forms.Timer>("timer1").Enabled);

                wizard.Click("button7");
                Assert.True(wizard.Form.IsDisposed);
            }
        }

        [Fact]
        public void Calibration_WhoseReceiverGoesAway_SaysSomethingWentWrong_AndCloses()
        {
            using (var wizard = new Wizard(pauseMs: 3000))
            {
                wizard.StartSteps(6);
                // The receiver waits 3 s before its 21 reply but is stopped after 0.5 s. The
                // calibration run by the next tick therefore loses the connection while it waits;
                // StartSteps(6) leaves that step for the single Tick.
                new Thread(() => { Thread.Sleep(500); wizard.Receiver.Stop(); }).Start();
                wizard.Tick();
                Assert.Equal("Something went wrong. \nPlease try again and follow the instructions!", wizard.Get<TextBox>("ohjeTeksti").Text);
                Assert.False(wizard.Get<PictureBox>("pictureBox2").Visible);
                Assert.True(wizard.Form.IsDisposed);
            }
        }

        [Fact]
        public void Detach_MidCalibration_RewindsToTheLocationScreen()
        {
            using (var wizard = new Wizard())
            {
                wizard.StartSteps(3);
                wizard.Receiver.Stop();
                wizard.Until(() => wizard.Status == "USB Device is detached");
                // After the detach, one tick must leave i at 1 with the location screen shown
                // again.
                wizard.Tick();
                Assert.Equal(1, wizard.Get<int>("i"));
                Assert.All(Locations, name => Assert.True(wizard.Get<Button>(name).Visible, name));
                Assert.True(wizard.Get<TextBox>("ohjeTeksti1").Visible);
            }
        }
    }
}
