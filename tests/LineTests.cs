/*
 * Checks opening and closing the line, reading inputs, continuous scanning and the checks on
 * replies. Most tests go through the buttons and the running module. Reply instead puts bytes
 * straight into the form's receive buffer and calls its parser, so frames can be tested with the
 * port closed.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

namespace UT_5510A.Tests
{
    [TestFixture]
    public class LineTests : FormTestBase
    {
        /// <summary>
        /// The five line settings, which are locked while the port is open and unlocked after
        /// closing.
        /// </summary>
        static readonly string[] Settings = { "cbxComPort", "cbxBaudRate", "cbxDataBits", "cbxStopBits", "cbxParity" };

        [Test]
        public void OpenAndCloseThePort()
        {
            OpenPort();
            Assert.IsTrue(ShowsOn("picComStatus"));
            Assert.IsTrue(Settings.All(name => !Field<Control>(name).Enabled));
            Click("btnComCtrl");
            Assert.AreEqual("打开串口", TextOf("btnComCtrl"));
            Assert.IsFalse(ShowsOn("picComStatus"));
            Assert.IsTrue(Settings.All(name => Field<Control>(name).Enabled));
        }

        [Test]
        public void UnpluggedPortIsInvalid()
        {
            StopModule();
            Click("btnComCtrl");
            Assert.IsTrue(WaitForMessage("串口无效", 1000));
            Assert.AreEqual("打开串口", TextOf("btnComCtrl"));
        }

        [Test]
        public void ReadShowsTheModuleInputs()
        {
            OpenPort();
            // Inputs 0x5 are binary 0101 with bit 0 as channel 0, so channels 0 and 2 read ON.
            ReadInputs(new[] { "ON", "OFF", "ON", "OFF" });
            Assert.IsTrue(ShowsOn("picVin2"));
            Assert.IsFalse(ShowsOn("picVin3"));
            StringAssert.Contains("Tx:01 02 00 00 00 04 79 C9 \r\nRx:01 02 01 05 61 8B \r\n", TextOf("tbxDisplay"));
        }

        [Test]
        public void ContinuousScanFollowsTheInputs()
        {
            OpenPort();
            Field<CheckBox>("ckbContinueScan").Checked = true;
            Assert.IsFalse(new[] { "btnComCtrl", "btnVout0", "btnOutputAll", "btnSetAddr", "btnReadDevice" }.Any(name => Field<Button>(name).Enabled));
            Assert.IsTrue(WaitFor(() => TextOf("lbeVin0Status") == "ON", 3000));
            // 0xA is binary 1010, which the next check expects as OFF, ON, OFF, ON.
            module.StandardInput.WriteLine("0xA");
            module.StandardInput.Flush();
            Assert.IsTrue(WaitFor(() => Channels("lbeVin{0}Status").SequenceEqual(new[] { "OFF", "ON", "OFF", "ON" }), 4000));
            StopModule();                                   // the line goes away while scanning
            // After the kill, the scan reports an error in a message box, which must be claimed
            // here.
            Assert.IsTrue(WaitForMessage("发送数据时出错", 3000));
            Field<CheckBox>("ckbContinueScan").Checked = false;
            Assert.IsTrue(Field<Button>("btnComCtrl").Enabled);
        }

        [Test]
        public void ContinuousScanNeedsAnOpenPort()
        {
            // There is no OpenPort here, so the port is still closed when scanning is switched on.
            Field<CheckBox>("ckbContinueScan").Checked = true;
            Assert.IsTrue(WaitForMessage("串口未打开", 1000));
        }

        [Test]
        public void NoAnswerIsReported()
        {
            Field<ComboBox>("cbxDeviceAddr").SelectedIndex = 1;   // 0x02: the module is at 0x01
            OpenPort();
            Click("btnInputScan");
            Assert.IsTrue(WaitForMessage("下位机无响应", 4000));
        }

        void Reply(params byte[] frame)
        {
            // Writes from the start of RxBuf and sets RxLen as if the bytes had arrived, then
            // calls ReadInputScan directly.
            frame.CopyTo(Field<byte[]>("RxBuf"), 0);
            typeof(UT_5510.Form_UT_5510A).GetField("RxLen", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, frame.Length);
            typeof(UT_5510.Form_UT_5510A).GetMethod("ReadInputScan", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
        }

        [Test]
        public void RepliesAreCheckedBeforeTheyAreShown()
        {
            Reply(0x01, 0x02, 0x01, 0x05, 0x61, 0x8C);      // CRC off by one
            Assert.IsTrue(WaitForMessage("数据无法识别", 1000));
            Reply(0x01, 0x02, 0x01, 0x05);                  // too short for a frame
            Assert.IsTrue(WaitForMessage("数据无法识别", 1000));
            Reply(0x02, 0x02, 0x01, 0x05, 0x61, 0xCF);      // another address
            // The reply for another address is dropped without a message box; a box here would
            // make TearDown fail.
            Assert.AreEqual("OFF", TextOf("lbeVin0Status"));
            // This is the same reply the module gives in ReadShowsTheModuleInputs.
            Reply(0x01, 0x02, 0x01, 0x05, 0x61, 0x8B);
            Assert.AreEqual("ON", TextOf("lbeVin0Status"));
        }
    }
}
