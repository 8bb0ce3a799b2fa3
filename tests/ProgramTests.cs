using System;
using System.Linq;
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
        private static readonly string ScalePort = Environment.GetEnvironmentVariable("SCALE_PORT");

        private Form1 _form;

        static ProgramTests()
        {
            SerialEvents.Start();
        }

        public void Dispose()
        {
            if (_form == null)
                return;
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

        private void Open()
        {
            _form = new Form1();
            _form.Show();
            Get<ComboBox>("cmbo_Port").SelectedItem = ScalePort;
        }

        private T Get<T>(string name) where T : Control => (T)_form.Controls[name];
    }
}
