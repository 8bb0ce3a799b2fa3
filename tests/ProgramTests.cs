/*
 * Drives the Form1 scale window end to end through xunit. Each test builds the form, sets its
 * controls by name, clicks its buttons, and then checks three things: the SerialPort in the form's
 * private _port field, the text in the response box, and whatever the log file gained after the
 * test object was created. The static constructor starts the SerialEvents polling once, so the
 * form's port gets DataReceived. Every test begins with 1.25 written to the weight file, and
 * Dispose stops and closes any form a test opened. WaitFor keeps handling window messages while it
 * waits on a condition.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TestingPosScale.Tests
{
    /// <summary>
    /// Run through stubs/run.sh: the stand-in scale answers on SCALE_PORT and weighs what
    /// SCALE_WEIGHT_FILE holds.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        /// <summary>
        /// The tests select this port name in cmbo_Port and expect to find it among that box's
        /// items.
        /// </summary>
        private static readonly string ScalePort = Environment.GetEnvironmentVariable("SCALE_PORT");
        /// <summary>
        /// Regex for the prefix each reply carries in the response box: a bracketed date, then a
        /// time with milliseconds, then two spaces.
        /// </summary>
        private const string Stamp = @"\[\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}\]  ";

        /// <summary>
        /// xunit builds a new instance for each test, so NewLog only sees entries added since that
        /// test began.
        /// </summary>
        private readonly int _logStart = ReadLog().Length;
        /// <summary>
        /// Stays null in tests that never call Open, such as the Logger test, and Dispose then has
        /// nothing to clean up.
        /// </summary>
        private Form1 _form;

        static ProgramTests()
        {
            // Runs once, not once per test; each Start call adds another polling thread.
            SerialEvents.Start();
        }

        public ProgramTests()
        {
            // Puts the weight back to 1.25 for every test, so a test that changes it (to 2.50)
            // does not affect the next one.
            PutOnPlatter("1.25");
        }

        public void Dispose()
        {
            if (_form == null)
                return;
            // Stop runs before Close, so the port is closed and the form's sending has ended
            // before the window goes away.
            Get<Button>("btn_Stop").PerformClick();
            _form.Close();
        }

        [Fact]
        public void WindowListsPortsAndDefaults()
        {
            Open();

            Assert.Contains(ScalePort, Get<ComboBox>("cmbo_Port").Items.Cast<string>());
            Assert.Equal(9600, Get<ComboBox>("cmbo_Baud").SelectedItem);
            Assert.Equal(7, Get<ComboBox>("cmbo_DataBits").SelectedItem);
            Assert.Equal(1, Get<ComboBox>("cmbo_StopBits").SelectedItem);
            Assert.True(Get<RadioButton>("rbtn_ParityEven").Checked);
            Assert.Equal("W", Get<TextBox>("tb_InitString").Text);
            Assert.True(Get<CheckBox>("cb_ReadBytes").Checked);
        }

        [Fact]
        public void BlankInitStringShowsErrorAndOpensNothing()
        {
            Open();
            // A lone space counts as a blank init string.
            Get<TextBox>("tb_InitString").Text = " ";

            Assert.Equal("Error", ClickAndCloseBox("btn_Start"));
            // A null _port shows that no port was even created.
            Assert.Null(Port);
            Assert.All(Settings(), control => Assert.True(control.Enabled));
        }

        [Fact]
        public void StartOpensChosenSettingsLogsThemAndSendsASecondLater()
        {
            Open();
            Get<ComboBox>("cmbo_Baud").SelectedItem = 2400;
            Get<ComboBox>("cmbo_DataBits").SelectedItem = 8;
            Get<ComboBox>("cmbo_StopBits").SelectedItem = 2;
            Get<RadioButton>("rbtn_ParityOdd").Checked = true;
            Get<CheckBox>("cb_SendCR").Checked = true;
            // Started just before the click, so the 900–3000 ms range below checks that the first
            // reply comes about a second after Start.
            var clock = Stopwatch.StartNew();
            Get<Button>("btn_Start").PerformClick();

            Assert.True(Port.IsOpen);
            // DtrEnable true and Handshake RequestToSend are expected even though the window has
            // no control for them.
            Assert.Equal(new object[] { 2400, 8, Parity.Odd, StopBits.Two, true, Handshake.RequestToSend },
                new object[] { Port.BaudRate, Port.DataBits, Port.Parity, Port.StopBits, Port.DtrEnable, Port.Handshake });
            Assert.All(Settings(), control => Assert.False(control.Enabled));
            // Stop bits and parity are logged by enum name, and all four checkbox states are
            // logged with them.
            Assert.Contains("{\"portName\":\"" + ScalePort + "\",\"baud\":2400,\"dataBits\":8,\"stopBits\":\"Two\",\"parity\":\"Odd\","
                + "\"init_string\":\"W\",\"cb_SendCR\":true,\"cb_SendLF\":false,\"cb_SendCRLF\":false,\"cb_EmulatePOS\":false,\"cb_ReadBytes\":true}", NewLog());
            Assert.True(WaitFor(() => Response.Contains("1.25 lb")));
            Assert.InRange(clock.ElapsedMilliseconds, 900, 3000);
        }

        [Fact]
        public void LineEndingBoxesExcludeEachOtherAndOnlyTheCheckedEndingIsSent()
        {
            Open();
            Get<CheckBox>("cb_SendCR").Checked = true;
            Get<CheckBox>("cb_SendLF").Checked = true;
            // Checking one line-ending box clears the one checked before it, so at most one stays
            // checked.
            Assert.False(Get<CheckBox>("cb_SendCR").Checked);
            Get<CheckBox>("cb_SendCRLF").Checked = true;
            Assert.False(Get<CheckBox>("cb_SendLF").Checked);
            Assert.False(Get<CheckBox>("cb_SendCR").Checked);

            Get<Button>("btn_Start").PerformClick();

            // The scale takes W + CR as the weigh command, and the LF left over as the start of the next.
            Assert.True(WaitFor(() => Response.Contains("1.25 lb") && Response.Contains("?")));
            // Only the CRLF ending was sent, even though all three boxes were checked in turn.
            Assert.Contains("Sent: [W\r\n]", NewLog());
        }

        [Fact]
        public void ReadBytesShowsStampedReplyLogsItsBytesOnceAndFollowsTheWeight()
        {
            Open();
            Get<CheckBox>("cb_SendCR").Checked = true;
            Get<Button>("btn_Start").PerformClick();

            // The stamp must sit directly before the weight, so the reply is shown with its
            // timestamp.
            Assert.True(WaitFor(() => System.Text.RegularExpressions.Regex.IsMatch(Response, Stamp + @"1\.25 lb")));
            PutOnPlatter("2.50");
            // The weight file is read again for each reply, so a later reply shows 2.50.
            Assert.True(WaitFor(() => Response.Contains("2.50 lb")));
            Get<Button>("btn_Stop").PerformClick();

            var log = NewLog();
            // "1.25 lb" has 7 characters; adding CR and LF makes 9 bytes, which are the nine hex
            // values on the next line.
            Assert.Contains("Data length: [9]", log);
            Assert.Contains("HEX string: [31 2E 32 35 20 6C 62 0D 0A]", log);
            Assert.Contains("Decoded bytes: [1.25 lb\r\n]", log);
            // Each reply is shown, and so logged, once per line: the first line once a reply.
            Assert.Equal(Count(log, "Decoded bytes: [2.50 lb"), Count(log, "[DEBUG]  [2.50 lb"));
        }

        [Fact]
        public void TextModeShowsReplyAndLogsItsCharactersAndCodes()
        {
            Open();
            Get<CheckBox>("cb_ReadBytes").Checked = false;
            Get<CheckBox>("cb_SendCR").Checked = true;
            Get<Button>("btn_Start").PerformClick();

            Assert.True(WaitFor(() => Response.Contains("1.25 lb")));
            var log = NewLog();
            Assert.Contains("SB: [1.25 lb\r\n]", log);
            // The decimal codes of the same nine characters, as logged in text mode.
            Assert.Contains("49, 46, 50, 53, 32, 108, 98, 13, 10", log);
        }

        [Fact]
        public void StopEndsPollingClosesThePortAndStartWorksAgain()
        {
            Open();
            Get<CheckBox>("cb_SendCR").Checked = true;
            Get<Button>("btn_Start").PerformClick();
            var port = Port;
            Assert.True(WaitFor(() => Response.Contains("1.25 lb")));

            // The window is kept busy past the next send, so Stop comes while that exchange waits on it.
            Thread.Sleep(1500);
            Get<Button>("btn_Stop").PerformClick();
            // Log length at the moment of Stop; anything written after it is searched for a
            // further "Sent:".
            var stopped = ReadLog().Length;
            // Always returns false and only handles messages for about 100 ms, so pending handlers
            // finish before the response is captured.
            WaitFor(() => false, 100);
            var shown = Response;

            Assert.False(port.IsOpen);
            Assert.All(Settings(), control => Assert.True(control.Enabled));
            // For 2.5 s after Stop, the response box must not change and nothing may be sent.
            Assert.False(WaitFor(() => Response != shown || ReadLog().Substring(stopped).Contains("Sent:"), 2500));

            Get<Button>("btn_Start").PerformClick();
            // After a restart the response grows again, so Start works on a stopped form.
            Assert.True(WaitFor(() => Response.Length > shown.Length));
        }

        [Fact]
        public void EmulatePosOpensChosenSettingsWithRtsAndShowsReplies()
        {
            Open();
            Get<ComboBox>("cmbo_Baud").SelectedItem = 19200;
            Get<CheckBox>("cb_EmulatePOS").Checked = true;
            Get<CheckBox>("cb_SendCR").Checked = true;
            Get<Button>("btn_Start").PerformClick();

            // With Emulate POS, the baud rate still comes from the window, but handshake is None,
            // DTR is off and RTS is on.
            Assert.Equal(new object[] { 19200, 7, Parity.Even, StopBits.One, Handshake.None, false, true },
                new object[] { Port.BaudRate, Port.DataBits, Port.Parity, Port.StopBits, Port.Handshake, Port.DtrEnable, Port.RtsEnable });
            Assert.True(WaitFor(() => Response.Contains("1.25 lb")));
        }

        [Fact]
        public void UnopenablePortShowsErrorLogsItAndEnablesSettings()
        {
            const string missing = "/dev/ttyUSB-missing";
            // A symlink that points at nothing, so opening it as a port throws IOException.
            Process.Start("ln", "-sf /nonexistent " + missing).WaitForExit();
            try
            {
                Open();
                Get<ComboBox>("cmbo_Port").SelectedItem = missing;

                Assert.Equal("Error", ClickAndCloseBox("btn_Start"));
                Assert.Contains("[DEBUG]  [System.IO.IOException]", NewLog());
                Assert.All(Settings(), control => Assert.True(control.Enabled));
            }
            finally
            {
                // Removes the symlink even when an assertion has failed.
                File.Delete(missing);
            }
        }

        [Fact]
        public void LoggerEntriesCarryTimestampLevelTextAndException()
        {
            Exception error;
            try
            {
                // The exception is thrown and caught so that it carries a stack trace, which the
                // last assertion looks for.
                throw new InvalidOperationException("platter jammed");
            }
            catch (Exception e)
            {
                error = e;
            }

            Logger.Log(Logger.Level.Warning, "plain entry");
            Logger.Log(Logger.Level.Severe, error);
            Logger.Log(Logger.Level.Fatal, "with text", error);

            var log = NewLog();
            Assert.Matches(@"\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}  \[WARNING\]  plain entry", log);
            Assert.Contains("[SEVERE]  [System.InvalidOperationException]", log);
            Assert.Contains("[FATAL]  with text - [System.InvalidOperationException]", log);
            // Only the Severe and Fatal entries have an exception, and each writes its message
            // followed by an indented "at" frame. That makes two, while the Warning entry adds
            // none.
            Assert.Equal(2, Count(log, "platter jammed\n  at TestingPosScale.Tests.ProgramTests.LoggerEntries"));
        }

        private void Open()
        {
            _form = new Form1();
            _form.Show();
            // Every test uses the scale's port unless it selects another one.
            Get<ComboBox>("cmbo_Port").SelectedItem = ScalePort;
        }

        /// <summary>
        /// Looks only at controls placed directly on the form; an unknown name gives null, which
        /// fails at first use.
        /// </summary>
        private T Get<T>(string name) where T : Control => (T)_form.Controls[name];

        private string Response => Get<TextBox>("tb_Response").Text;

        /// <summary>
        /// Reads the field on each access, so after Stop and Start it returns whatever port the
        /// form holds now.
        /// </summary>
        private SerialPort Port =>
            (SerialPort)typeof(Form1).GetField("_port", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_form);

        /// <summary>
        /// The controls that must be disabled while polling runs and enabled again once it stops or
        /// fails to start.
        /// </summary>
        private Control[] Settings() => _form.Controls.Cast<Control>()
            .Where(c => c is ComboBox || c is RadioButton || c is CheckBox || c.Name == "tb_InitString" || c.Name == "btn_Start")
            .ToArray();

        /// <summary>
        /// Clicks the button and closes the message box that it shows, returning the box's caption
        /// (null when none was shown).
        /// </summary>
        private string ClickAndCloseBox(string button)
        {
            string caption = null;
            // PerformClick does not return until the message box closes. The timer ticks on this
            // thread through the box's own message loop, so it can close the box.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Any open form other than the window under test is taken to be the message
                    // box.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != _form);
                    if (box == null)
                        return;
                    timer.Stop();
                    caption = box.Text;
                    box.Close();
                };
                timer.Start();
                Get<Button>(button).PerformClick();
            }
            // If no box was shown, PerformClick returns at once and the timer is disposed before
            // it ticks, so null comes back.
            return caption;
        }

        private static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            var deadline = DateTime.Now.AddMilliseconds(milliseconds);
            // The condition is checked before any wait, so one that already holds returns true at
            // once.
            while (!condition())
            {
                if (DateTime.Now > deadline)
                    return false;
                // Handles queued window messages, so the form can update while the test thread
                // waits.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        private static void PutOnPlatter(string weight) =>
            File.WriteAllText(Environment.GetEnvironmentVariable("SCALE_WEIGHT_FILE"), weight);

        /// <summary>
        /// Counts non-overlapping matches: "x.y.z" split on "." gives 3 pieces, so the count is 2.
        /// </summary>
        private static int Count(string text, string part) => text.Split(new[] { part }, StringSplitOptions.None).Length - 1;

        private string NewLog() => ReadLog().Substring(_logStart);

        private static string ReadLog()
        {
            // Before the first entry there is no log file, so the text read is empty.
            if (!File.Exists(Logger.LogFile))
                return string.Empty;
            // FileShare.ReadWrite lets the file be read while it is still open for writing
            // elsewhere.
            using (var reader = new StreamReader(new FileStream(Logger.LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }
    }
}
