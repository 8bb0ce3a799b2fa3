/*
 * Runs a serial-port polling loop from a window. Start validates the chosen settings, opens a
 * SerialPort, logs the settings as JSON and starts a one-shot one-second timer. When the timer
 * fires it writes the init string with the chosen line ending. Each received chunk is logged,
 * shown with a timestamp, and restarts the timer, so the next send follows a reply by one second;
 * if nothing arrives, nothing more is sent. Stop halts the timer, closes the port and re-enables
 * the settings, while the port field is read from the UI, timer and serial threads.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;
using System.Timers;
using System.Windows.Forms;

namespace TestingPosScale
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// AutoReset is false, so each Start fires once and sends are paced by replies rather than
        /// by a fixed clock.
        /// </summary>
        private readonly System.Timers.Timer _sendTimer;

        /// <summary>
        /// These lists are bound as DataSource, so SelectedValue returns these ints directly.
        /// </summary>
        private readonly List<int> _baudRates = new List<int>() { 1200, 2400, 9600, 19200 };
        private readonly List<int> _dataBits = new List<int>() { 5, 6, 7, 8 };
        /// <summary>
        /// Start casts these straight to the StopBits enum, so 0, 1 and 2 become None, One and Two.
        /// </summary>
        private readonly List<int> _stopBits = new List<int>() { 0, 1, 2 };

        /// <summary>
        /// Null whenever no port is open; the timer callback checks it before writing.
        /// </summary>
        private SerialPort _port;

        public Form1()
        {
            InitializeComponent();

            // The port list is read once here, so a port added later appears only after the form
            // is reopened; with no ports SelectedIndex stays -1 and validation reports it.
            cmbo_Port.DataSource = SerialPort.GetPortNames();
            cmbo_Baud.DataSource = _baudRates;
            // FindStringExact matches the displayed text of each int, so "9600" gives index 2; a
            // missing value gives -1 and leaves nothing selected.
            cmbo_Baud.SelectedIndex = cmbo_Baud.FindStringExact("9600");
            cmbo_DataBits.DataSource = _dataBits;
            // "7" matches index 2 of the data-bits list.
            cmbo_DataBits.SelectedIndex = cmbo_DataBits.FindStringExact("7");
            cmbo_StopBits.DataSource = _stopBits;
            // "1" matches index 1, which Start casts to StopBits.One.
            cmbo_StopBits.SelectedIndex = cmbo_StopBits.FindStringExact("1");
            rbtn_ParityEven.Checked = true;
            tb_InitString.Text = "W";

            cb_ReadBytes.Checked = true;

            _sendTimer = new System.Timers.Timer(1000)
            {
                AutoReset = false
            };
            _sendTimer.Elapsed += SendTimer_Elapsed;
        }

        /// <summary>
        /// Runs on a thread-pool thread, not the UI thread, so it reads the controls through Invoke.
        /// </summary>
        private void SendTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            var initString = (string)Invoke(new Func<string>(GetInitString));
            // A reply handled while Stop ran may have restarted the timer after the port was closed.
            if (_port == null)
                return;
            Logger.Log(Logger.Level.Debug, $"Sent: [{initString}]");
            // Write encodes the string with the port's Encoding property, which is left at its
            // default here.
            _port.Write(initString);
        }

        private void Btn_Start_Click(object sender, EventArgs e)
        {
            // Every failing check is collected so the user sees all problems in one message.
            var errorList = ValidateOptions();

            if (errorList.Count > 0)
            {
                MessageBox.Show(string.Join(Environment.NewLine, errorList), "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // SelectedValue is non-null here because validation rejected any index below zero.
            var portName = cmbo_Port.SelectedValue.ToString();
            var baud = Convert.ToInt32(cmbo_Baud.SelectedValue);
            var dataBits = Convert.ToInt32(cmbo_DataBits.SelectedValue);
            var stopBits = (StopBits)Convert.ToInt32(cmbo_StopBits.SelectedValue);
            var parity = GetParity();

            // Disabled before opening so settings cannot change while the port is live; the catch
            // below re-enables them on failure.
            DisableControls();

            try
            {
                // In emulation mode the chosen baud, parity, data and stop bits apply, without DTR
                // and handshake.
                if (cb_EmulatePOS.Checked)
                    _port = new SerialPort(portName, baud, parity, dataBits, stopBits);
                else
                    _port = new SerialPort(portName, baud, parity, dataBits, stopBits)
                    {
                        DtrEnable = true,
                        Handshake = Handshake.RequestToSend
                    };

                // Subscribing before Open means the handler is already attached when the first
                // bytes arrive.
                _port.DataReceived += SerialDataReceivedHandler;
                _port.Open();

                if (cb_EmulatePOS.Checked)
                {
                    // Drops any bytes already buffered in either direction so the first reply
                    // belongs to this session.
                    _port.DiscardOutBuffer();
                    _port.DiscardInBuffer();
                    _port.RtsEnable = true;
                }

                // Newtonsoft serializes the anonymous type's property names as the JSON keys, e.g.
                // {"portName":"COM3","baud":9600,...}.
                var logObject = new
                {
                    portName = portName,
                    baud = baud,
                    dataBits = dataBits,
                    stopBits = stopBits.ToString(),
                    parity = parity.ToString(),
                    init_string = tb_InitString.Text,
                    cb_SendCR = cb_SendCR.Checked,
                    cb_SendLF = cb_SendLF.Checked,
                    cb_SendCRLF = cb_SendCRLF.Checked,
                    cb_EmulatePOS = cb_EmulatePOS.Checked,
                    cb_ReadBytes = cb_ReadBytes.Checked
                };
                Logger.Log(Logger.Level.Debug, JsonConvert.SerializeObject(logObject));

                // The first send happens one second after Start; later sends are triggered by
                // replies.
                _sendTimer.Start();
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.Level.Debug, ex);
                // The port may be created but not open here; the close helper disposes it as well.
                CloseAndDisposePort();
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                EnableControls();
            }
        }

        private void Btn_Stop_Click(object sender, EventArgs e)
        {
            // Stopped before closing so a pending tick does not fire in the middle of shutdown.
            _sendTimer.Stop();

            CloseAndDisposePort();
            EnableControls();
        }

        /// <summary>
        /// Only the first checked box applies; with init text "W" and CR checked the result is
        /// "W\r", and with none checked it is "W".
        /// </summary>
        private string GetInitString()
        {
            if (cb_SendCR.Checked)
                return tb_InitString.Text + "\r";
            else if (cb_SendLF.Checked)
                return tb_InitString.Text + "\n";
            else if (cb_SendCRLF.Checked)
                return tb_InitString.Text + "\r\n";

            return tb_InitString.Text;
        }

        /// <summary>
        /// Returns an empty list when every setting is present.
        /// </summary>
        private List<string> ValidateOptions()
        {
            var errorList = new List<string>();

            if (cmbo_Port.SelectedIndex < 0)
                errorList.Add("No COM port selected.");
            if (cmbo_Baud.SelectedIndex < 0)
                errorList.Add("No baud rate selected.");
            if (cmbo_DataBits.SelectedIndex < 0)
                errorList.Add("No data bits selected.");
            if (cmbo_StopBits.SelectedIndex < 0)
                errorList.Add("No stop bits selected.");
            if (!rbtn_ParityEven.Checked && !rbtn_ParityOdd.Checked
                && !rbtn_ParityMark.Checked && !rbtn_ParitySpace.Checked
                && !rbtn_ParityNone.Checked)
                errorList.Add("No parity selected.");

            // Whitespace-only text such as " " is rejected too.
            if (string.IsNullOrWhiteSpace(tb_InitString.Text))
                errorList.Add("No init string specified.");

            return errorList;
        }

        /// <summary>
        /// Falls back to None when no button is checked, which also covers the None button.
        /// </summary>
        private Parity GetParity()
        {
            var parity = Parity.None;

            if (rbtn_ParityEven.Checked)
                parity = Parity.Even;
            else if (rbtn_ParityOdd.Checked)
                parity = Parity.Odd;
            else if (rbtn_ParityMark.Checked)
                parity = Parity.Mark;
            else if (rbtn_ParitySpace.Checked)
                parity = Parity.Space;

            return parity;
        }

        /// <summary>
        /// Raised on a serial-port thread, so the UI update goes through SetResponseText.
        /// </summary>
        private void SerialDataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            var responseValue = string.Empty;

            if (cb_ReadBytes.Checked)
            {
                // Reads only what is buffered now; bytes arriving later raise another event, and a
                // zero count yields an empty string shown as one blank line.
                byte[] inputData = new byte[_port.BytesToRead];
                _port.Read(inputData, 0, inputData.Length);


                responseValue = Encoding.UTF8.GetString(inputData);
                // BitConverter gives "57-0D" for bytes 0x57 0x0D, which becomes "57 0D".
                string hexString = BitConverter.ToString(inputData).Replace('-', ' ');

                Logger.Log(Logger.Level.Debug, $"Data length: [{inputData.Length}]");
                Logger.Log(Logger.Level.Debug, $"HEX string: [{hexString}]");
                Logger.Log(Logger.Level.Debug, $"Decoded bytes: [{responseValue}]");
            }
            else
            {
                // ReadExisting decodes with the port's Encoding instead of UTF-8.
                var rawData = _port.ReadExisting();
                responseValue = rawData;

                var sb = new StringBuilder();

                var byteList = new List<int>();
                // Each char is stored as its numeric code, so "W" logs 87, while sb gets the char
                // itself and matches rawData.
                foreach (var b in rawData)
                {
                    byteList.Add(b);

                    sb.Append(b);
                }

                Logger.Log(Logger.Level.Debug, $"SB: [{sb.ToString()}]");
                Logger.Log(Logger.Level.Debug, string.Join(", ", byteList));
            }

            SetResponseText(responseValue);

            // Restarts the one-shot timer, so the next send comes one second after this reply.
            _sendTimer?.Start();
        }

        private delegate void SetResponseTextCallback(string responseText);

        /// <summary>
        /// Marshals to the UI thread with BeginInvoke, so the serial thread does not wait on the UI
        /// thread while Stop closes the port there.
        /// </summary>
        private void SetResponseText(string responseText)
        {
            if (tb_Response.InvokeRequired)
            {
                SetResponseTextCallback d = new SetResponseTextCallback(SetResponseText);
                BeginInvoke(d, new object[] { responseText });
                return;
            }

            // Splits on Environment.NewLine only, so "12.5\r\n" gives "12.5" and an empty line; a
            // lone "\r" or "\n" stays inside a line.
            var responseLines = responseText.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            foreach (var line in responseLines)
            {
                tb_Response.AppendText($"[{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff}]  {line}{Environment.NewLine}");
                // Logs each line as it is shown.
                Logger.Log(Logger.Level.Debug, $"[{line}]");
            }
        }

        private void CloseAndDisposePort()
        {
            // A port that was created but never opened is closed and cleared as well.
            if (_port != null)
            {
                // Detached before Close so further DataReceived events no longer reach this form.
                _port.DataReceived -= SerialDataReceivedHandler;
                _port.Close();
                // Clearing the field is what the timer callback checks to skip writing.
                _port = null;
            }
        }

        /// <summary>
        /// Mirrors EnableControls; btn_Stop is never disabled so a running session can always be
        /// stopped.
        /// </summary>
        private void DisableControls()
        {
            cmbo_Port.Enabled = false;
            cmbo_Baud.Enabled = false;
            cmbo_DataBits.Enabled = false;
            cmbo_StopBits.Enabled = false;
            rbtn_ParityEven.Enabled = false;
            rbtn_ParityOdd.Enabled = false;
            rbtn_ParityMark.Enabled = false;
            rbtn_ParitySpace.Enabled = false;
            rbtn_ParityNone.Enabled = false;
            tb_InitString.Enabled = false;
            cb_SendCR.Enabled = false;
            cb_SendLF.Enabled = false;
            cb_SendCRLF.Enabled = false;
            cb_EmulatePOS.Enabled = false;
            cb_ReadBytes.Enabled = false;

            btn_Start.Enabled = false;
        }

        private void EnableControls()
        {
            cmbo_Port.Enabled = true;
            cmbo_Baud.Enabled = true;
            cmbo_DataBits.Enabled = true;
            cmbo_StopBits.Enabled = true;
            rbtn_ParityEven.Enabled = true;
            rbtn_ParityOdd.Enabled = true;
            rbtn_ParityMark.Enabled = true;
            rbtn_ParitySpace.Enabled = true;
            rbtn_ParityNone.Enabled = true;
            tb_InitString.Enabled = true;
            cb_SendCR.Enabled = true;
            cb_SendLF.Enabled = true;
            cb_SendCRLF.Enabled = true;
            cb_EmulatePOS.Enabled = true;
            cb_ReadBytes.Enabled = true;

            btn_Start.Enabled = true;
        }

        /// <summary>
        /// Shared by the three line-ending boxes to keep at most one checked; unchecking the others
        /// raises this handler for them with Checked false, which changes nothing, so it does not
        /// loop.
        /// </summary>
        private void Cb_Send_CheckedChanged(object sender, EventArgs e)
        {
            var checkBox = sender as CheckBox;
            if (checkBox != null)
            {
                switch (checkBox.Name)
                {
                    case "cb_SendCR":
                        if (checkBox.Checked)
                        {
                            cb_SendLF.Checked = false;
                            cb_SendCRLF.Checked = false;
                        }
                        break;
                    case "cb_SendLF":
                        if (checkBox.Checked)
                        {
                            cb_SendCR.Checked = false;
                            cb_SendCRLF.Checked = false;
                        }
                        break;
                    case "cb_SendCRLF":
                        if (checkBox.Checked)
                        {
                            cb_SendCR.Checked = false;
                            cb_SendLF.Checked = false;
                        }
                        break;
                }
            }
        }
    }
}
