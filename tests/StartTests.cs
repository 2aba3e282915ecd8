/*
 * Checks the form as it first opens: the title, the setting lists and their defaults, the address
 * and port lists, the language switch and the log clear button.
 */
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace UT_5510A.Tests
{
    [TestFixture]
    public class StartTests : FormTestBase
    {
        string[] Items(string comboBox)
        {
            // Items are cast to string, so this throws if a list holds other objects.
            return Field<ComboBox>(comboBox).Items.Cast<string>().ToArray();
        }

        [Test]
        public void WindowOpensWithItsListsFilled()
        {
            Assert.IsTrue(form.Visible);
            Assert.AreEqual("UT-5510A测试软件V1.0", form.Text);
            CollectionAssert.AreEqual(new[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" }, Items("cbxBaudRate"));
            Assert.AreEqual("9600", TextOf("cbxBaudRate"));
            CollectionAssert.AreEqual(new[] { "8", "7", "6", "5" }, Items("cbxDataBits"));
            CollectionAssert.AreEqual(new[] { "1", "1.5", "2" }, Items("cbxStopBits"));
            CollectionAssert.AreEqual(new[] { "NONE", "ODD", "EVEN" }, Items("cbxParity"));
            string[] addresses = Items("cbxDeviceAddr");
            // Addresses run from 0x01 to 0xF7, 247 items in all, so index 246 is the last.
            Assert.AreEqual(247, addresses.Length);
            Assert.AreEqual("0xF7", addresses[246]);
            Assert.AreEqual("0x01", TextOf("cbxDeviceAddr"));
            string[] ports = SerialPort.GetPortNames();
            System.Array.Sort(ports);
            // The form must list the ports in the order Array.Sort gives.
            CollectionAssert.AreEqual(ports, Items("cbxComPort"));
            // Holds because setup starts the module process before creating the form.
            CollectionAssert.Contains(ports, TestPort);
        }

        [Test]
        public void LanguageSwitchesTheTexts()
        {
            Field<ComboBox>("cbxLanguage").SelectedIndex = 1;
            Assert.AreEqual("UT-5510A Test Software V1.0", form.Text);
            Assert.AreEqual("Open", TextOf("btnComCtrl"));
            Assert.AreEqual("Device Identify", TextOf("btnReadDevice"));
            Click("btnComCtrl");
            Assert.AreEqual("Close", TextOf("btnComCtrl"));
            Field<ComboBox>("cbxLanguage").SelectedIndex = 0;
            Assert.AreEqual("UT-5510A测试软件V1.0", form.Text);
            // Switching back keeps the open state, so the Chinese close text returns rather than
            // the open one.
            Assert.AreEqual("关闭串口", TextOf("btnComCtrl"));
        }

        [Test]
        public void ClearEmptiesTheLog()
        {
            Field<TextBox>("tbxDisplay").Text = "Tx:01 02 00 00 00 04 79 C9 \r\n";
            Click("btnClear");
            Assert.AreEqual("", TextOf("tbxDisplay"));
        }
    }
}
