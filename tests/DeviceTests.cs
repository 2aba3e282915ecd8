/*
 * Drives the form's output, address, baud-rate and identify buttons against the running module
 * process, then checks what the labels and log show. Each test opens the port through the base
 * helpers and then polls with WaitFor, because the form updates while messages are pumped. The
 * address and baud tests write a setting to the module. They then show that it answers at the new
 * address, and at the new rate only once the port is reopened.
 */
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace UT_5510A.Tests
{
    [TestFixture]
    public class DeviceTests : FormTestBase
    {
        /// <summary>The log as after a while of continuous scanning: each line added to it is slow.</summary>
        void FillLog()
        {
            // 250 copies of the two-line exchange give a 500-line log before the first click.
            Field<TextBox>("tbxDisplay").Text = string.Concat(Enumerable.Repeat("Tx:01 02 00 00 00 04 79 C9 \r\nRx:01 02 01 05 61 8B \r\n", 250));
        }

        [Test]
        public void OutputButtonSwitchesItsOutput()
        {
            OpenPort();
            FillLog();
            // Three rounds catch a switch that works once but not again, and the round number in
            // each message tells which round failed.
            for (int round = 1; round <= 3; round++)
            {
                Click("btnVout2");
                Assert.IsTrue(WaitFor(() => TextOf("lbeVout2Status") == "ON", 3000), "round " + round);
                // Only channel 2 is on: Channels reads lbeVout0Status through lbeVout3Status in
                // order, so ON sits at index 2.
                CollectionAssert.AreEqual(new[] { "OFF", "OFF", "ON", "OFF" }, Channels("lbeVout{0}Status"));
                Assert.IsTrue(ShowsOn("picVout2"));
                Click("btnVout2");
                Assert.IsTrue(WaitFor(() => TextOf("lbeVout2Status") == "OFF", 3000), "round " + round);
                Assert.IsFalse(ShowsOn("picVout2"));
            }
        }

        [Test]
        public void AllOutputsButtonSwitchesAllFour()
        {
            OpenPort();
            FillLog();
            for (int round = 1; round <= 3; round++)
            {
                Click("btnOutputAll");
                // The button text flips within the click itself, so it is asserted without
                // waiting.
                Assert.AreEqual("All OFF", TextOf("btnOutputAll"));
                Assert.IsTrue(WaitFor(() => Channels("lbeVout{0}Status").All(s => s == "ON"), 3000), "round " + round);
                Click("btnOutputAll");
                Assert.AreEqual("All ON", TextOf("btnOutputAll"));
                Assert.IsTrue(WaitFor(() => Channels("lbeVout{0}Status").All(s => s == "OFF"), 3000), "round " + round);
            }
        }

        [Test]
        public void WrittenAddressIsWhereTheModuleAnswers()
        {
            OpenPort();
            // Address items start at 0x01, so index i selects address i + 1.
            Field<ComboBox>("cbxSetAddr").SelectedIndex = 4;      // 0x05
            Click("btnSetAddr");
            Assert.IsTrue(WaitFor(() => TextOf("tbxDisplay").Contains("Rx:01 06 13 88 00 05"), 2000));
            Pump(300);
            Field<ComboBox>("cbxDeviceAddr").SelectedIndex = 4;
            ReadInputs(new[] { "ON", "OFF", "ON", "OFF" });
        }

        [Test]
        public void WrittenBaudRateNeedsThePortReopenedAtIt()
        {
            OpenPort();
            Field<ComboBox>("cbxSetBaudRate").SelectedIndex = 5;  // 38400
            Click("btnSetBaudRate");
            Assert.IsTrue(WaitFor(() => TextOf("tbxDisplay").Contains("Rx:01 06 13 89 00 05"), 2000));
            Pump(300);
            // The port still runs at 9600, so this read is expected to go unanswered.
            Click("btnInputScan");
            Assert.IsTrue(WaitForMessage("下位机无响应", 4000));
            Pump(300);
            // Closing the port unlocks the rate list, so index 5 can be chosen before reopening.
            Click("btnComCtrl");
            Field<ComboBox>("cbxBaudRate").SelectedIndex = 5;
            OpenPort();
            ReadInputs(new[] { "ON", "OFF", "ON", "OFF" });
        }

        [Test]
        public void IdentifyScansTheRatesUntilTheModuleAnswers()
        {
            StartModule("5 5");                                   // 38400, no parity
            OpenPort();
            Click("btnReadDevice");
            Assert.AreEqual("设备识别中......", TextOf("lbeDeviceInfo"));
            // The 15-second limit leaves the form time to try several rates.
            Assert.IsTrue(WaitFor(() => TextOf("lbeDeviceInfo") != "设备识别中......", 15000));
            Assert.AreEqual("设备地址：01 硬件类型：44 硬件版本：10 软件版本：12 串口：38400,8,1,NONE", TextOf("lbeDeviceInfo"));
        }

        [Test]
        public void IdentifyFailsWhenNothingAnswers()
        {
            StartModule("5 11");                                  // even parity: the scan tries none
            OpenPort();
            Click("btnReadDevice");
            Assert.IsTrue(WaitFor(() => TextOf("lbeDeviceInfo") == "设备识别失败", 15000));
        }
    }
}
