/*
 * Drives the form against a hub process on the far end of a socat pty pair. The tests cover
 * connecting, writing and reading back settings, reading the version, resetting, refused writes
 * and timeouts. They also call the failed-reply handlers and the timeout boxes' key filter
 * directly. Each test opens its own form. The class fixture shares one pty pair and one hub across
 * the tests, and tests that stop the hub rely on ConnectedForm to start it again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PRINOLIA.Tests
{
    public class MainFormTests : IClassFixture<HubFixture>
    {
        /// <summary>
        /// The form's start values, given as 12 box indexes and then the M1 and M2 timeouts in ms.
        /// They match the hub's factory bytes, where 0x03E8 is 1000.
        /// </summary>
        private static readonly int[] FACTORY = { 3, 1, 0, 0, 3, 1, 0, 0, 3, 1, 0, 0, 1000, 1000 };
        /// <summary>
        /// Each index is within the hub's LIMITS, and 50000 is the largest timeout the hub accepts,
        /// so the hub takes this write.
        /// </summary>
        private static readonly int[] OTHER = { 9, 0, 2, 2, 0, 0, 1, 1, 5, 1, 2, 0, 300, 50000 };
        private readonly HubFixture hub;

        public MainFormTests(HubFixture hub)
        {
            this.hub = hub;
        }

        /// <summary>
        /// A form connected to the stand-in hub.
        /// </summary>
        private FormDriver ConnectedForm()
        {
            // StartHub does nothing while the hub is still running.
            hub.StartHub();
            FormDriver driver = new FormDriver();
            driver.Connect("Connection Successful");
            return driver;
        }

        [Fact]
        public void FormOpensWithItsResources()
        {
            using (FormDriver driver = new FormDriver())
            {
                Assert.Equal("RS-485 HUB-Config-V1.1-En", driver.On(() => driver.form.Text));
                Assert.NotNull(driver.On(() => driver.form.Icon));
                Assert.True(driver.On(() => driver.Get<Button>("btnConnect").Enabled));
                Assert.Equal(new[] { false, false, false, false }, driver.CommandsEnabled());
                Assert.Equal(FACTORY, driver.Settings());
            }
        }

        [Fact]
        public void ComPortListShowsTheSocatPort()
        {
            using (FormDriver driver = new FormDriver())
            {
                Assert.Contains(HubFixture.PORT, driver.On(() => driver.Get<ComboBox>("cbxComName").Items.Cast<string>().ToArray()));
            }
        }

        [Fact]
        public void ConnectThenDisconnect()
        {
            using (FormDriver driver = ConnectedForm())
            {
                // A red connect light and enabled command buttons mark the connected state.
                Assert.Equal(Color.Red, driver.On(() => driver.Get<Label>("labelConnectLight").ForeColor));
                Assert.Equal(new[] { true, true, true, true }, driver.CommandsEnabled());

                // The same button disconnects, and the status then reads "Disconnect".
                driver.Press("btnConnect", "Disconnect");
                Assert.Equal(new[] { false, false, false, false }, driver.CommandsEnabled());
                Assert.Equal("Connect Device", driver.On(() => driver.Get<Button>("btnConnect").Text));
            }
        }

        [Fact]
        public void ConnectWithNothingAnsweringTimesOut()
        {
            // With no hub, nothing answers, so the reply wait ends in a timeout after
            // REPLY_TIMEOUT (1000 ms). This is well within Press's wait of 100 × 50 ms.
            hub.StopHub();
            using (FormDriver driver = new FormDriver())
            {
                driver.Connect("Connection Timeout");
                Assert.Equal(new[] { false, false, false, false }, driver.CommandsEnabled());
                Assert.Equal("Connect Device", driver.On(() => driver.Get<Button>("btnConnect").Text));
            }
        }

        [Fact]
        public void WriteThenReadBack()
        {
            using (FormDriver driver = ConnectedForm())
            {
                driver.SetSettings(OTHER);
                driver.Press("btnWrite", "Parameters Written Successfully");

                // Setting the boxes back to FACTORY first means the read must change them for the
                // final check to pass.
                driver.SetSettings(FACTORY);
                driver.Press("btnRead", "Configuration Parameters Read Successfully");
                Assert.Equal(OTHER, driver.Settings());
            }
        }

        [Fact]
        public void ReadVersion()
        {
            using (FormDriver driver = ConnectedForm())
            {
                driver.Press("btnReadVersion", "Version: V1.0-stand-in");
            }
        }

        [Fact]
        public void ResetThenReadGivesFactoryValues()
        {
            using (FormDriver driver = ConnectedForm())
            {
                driver.SetSettings(OTHER);
                driver.Press("btnWrite", "Parameters Written Successfully");

                driver.Press("btnReset", "Factory Reset Successful");
                // RESET restores the hub's factory bytes, which the read then shows as FACTORY.
                driver.Press("btnRead", "Configuration Parameters Read Successfully");
                Assert.Equal(FACTORY, driver.Settings());
            }
        }

        [Fact]
        public void WriteTheHubRefusesFails()
        {
            using (FormDriver driver = ConnectedForm())
            {
                // Typed text that matches no item leaves SelectedIndex at -1.
                driver.Do(() => driver.Get<ComboBox>("cbxM1Band").SelectedIndex = -1);
                driver.Press("btnWrite", "Failed to Write Parameters");

                // An empty timeout box is refused with a message, and nothing is sent.
                foreach (string box in new[] { "tbxM1Timeout", "tbxM2Timeout" })
                {
                    driver.SetSettings(FACTORY);
                    driver.Do(() => driver.Get<TextBox>(box).Text = "");
                    driver.PressForError("btnWrite");
                    // The status still shows the earlier failure, so the refused press reported
                    // nothing new.
                    Assert.Equal("Failed to Write Parameters", driver.Status());
                }
            }
        }

        [Fact]
        public void CommandAfterTheHubStoppedTimesOut()
        {
            using (FormDriver driver = ConnectedForm())
            {
                // Killing the hub leaves the socat pty in place, so the request goes out, no reply
                // comes and the timeout is reported.
                hub.StopHub();
                driver.Press("btnReadVersion", "Read Version Timeout");
            }
        }

        [Fact]
        public void FailedRepliesShowTheirErrorOnly()
        {
            using (FormDriver driver = new FormDriver())
            {
                // Called on this thread, as CmdProcess's reader thread calls them.
                driver.Do(() => driver.Get<Label>("labelConnectLight").ForeColor = Color.Red);
                // FormDriver turned on the cross-thread check, so a handler that touches controls
                // without marshalling to the UI thread would throw here.
                driver.Call("OnConnectResult", CmdResult.CMD_RESULT_FAILED, "");
                Assert.Equal("Connection Failed", driver.Status());
                Assert.Equal(Color.Black, driver.On(() => driver.Get<Label>("labelConnectLight").ForeColor));

                // The zero bytes differ from FACTORY, so unchanged settings show that a failed
                // read is not applied.
                driver.Call("OnReadParams", CmdResult.CMD_RESULT_FAILED, new byte[CmdProcess.PARAM_LENGTH]);
                Assert.Equal("Failed to Read Configuration Parameters", driver.Status());
                Assert.Equal(FACTORY, driver.Settings());
            }
        }

        [Fact]
        public void TimeoutBoxesTakeOnlyDigitsAndBackspace()
        {
            using (FormDriver driver = new FormDriver())
            {
                // Handled set to true means the key is swallowed: letters and '-' are refused,
                // while digits and backspace pass.
                foreach (KeyValuePair<char, bool> key in new Dictionary<char, bool> { { 'a', true }, { '-', true }, { '5', false }, { '\b', false } })
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(key.Key);
                    driver.Do(() => driver.Call("tbxTimeout_KeyPress", driver.Get<TextBox>("tbxM1Timeout"), e));
                    Assert.Equal(key.Value, e.Handled);
                }
            }
        }
    }
}
