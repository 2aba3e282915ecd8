/*
 * Gives each UI test a running module process on a fixed serial path and a new main form, and
 * drives the form through reflection on its private fields. Waits pump the message loop on the
 * test thread. Form events and timer ticks, including the closing of message boxes, therefore all
 * happen inside WaitFor and Pump.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using UT_5510;

namespace UT_5510A.Tests
{
    [SetUpFixture]
    public class ProgramSetUp
    {
        /// <summary>
        /// Repeats the first two calls of Program.Main. SetCompatibleTextRenderingDefault throws
        /// once a window exists, so it has to run before any form is created.
        /// </summary>
        [SetUp]
        public void StartAsProgramDoes()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }

    /// <summary>
    /// Each test gets the module stand-in on its own port (inputs 0x5, address 1, 9600 without
    /// parity) and a new form, created and shown as Program does, with that port selected. Message
    /// boxes are closed as they open and their texts kept; one that no test waited for fails it.
    /// </summary>
    public abstract class FormTestBase
    {
        /// <summary>
        /// StartModule deletes this path and waits for it to reappear, so the module process is
        /// what creates it.
        /// </summary>
        protected const string TestPort = "/dev/ttyACM7";
        protected Form_UT_5510A form;
        protected Process module;
        readonly List<string> messages = new List<string>();
        System.Windows.Forms.Timer messageCloser;

        [SetUp]
        public void StartModuleAndForm()
        {
            StartModule("5 3");
            messages.Clear();
            // A Forms timer ticks whenever messages are pumped, including inside a modal box's own
            // loop, so a box shown during a click is closed and the click returns.
            messageCloser = new System.Windows.Forms.Timer { Interval = 50 };
            messageCloser.Tick += CloseMessageBoxes;
            messageCloser.Start();
            form = new Form_UT_5510A();
            form.Show();
            // Lets the form's load and show handlers run before the port is selected.
            Pump(200);
            Field<ComboBox>("cbxComPort").SelectedItem = TestPort;
        }

        [TearDown]
        public void CloseFormAndModule()
        {
            Field<SerialPort>("sp").Close();
            form.Dispose();
            messageCloser.Dispose();
            StopModule();
            // Asserted last, so the form and process are cleaned up even when this fails.
            Assert.IsEmpty(messages, "message boxes no test waited for");
        }

        /// <param name="args">the stand-in's inputs and baud code</param>
        protected void StartModule(string args)
        {
            StopModule();
            // Removing a leftover path makes the wait below succeed only after the new process has
            // created it.
            File.Delete(TestPort);
            string dir = Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath);
            var start = new ProcessStartInfo(Path.Combine(dir, "../../../stubs/modbus_module"), TestPort + " " + args)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            module = Process.Start(start);
            // Reading output asynchronously keeps a full pipe from stalling the process, and
            // standard input stays open for tests that change the inputs.
            module.BeginOutputReadLine();
            Assert.IsTrue(WaitFor(() => File.Exists(TestPort), 2000), "the stand-in did not start");
        }

        protected void StopModule()
        {
            if (module != null && !module.HasExited)
            {
                module.Kill();
                module.WaitForExit();
            }
        }

        void CloseMessageBoxes(object sender, EventArgs e)
        {
            // ToArray takes a snapshot because closing a box changes OpenForms, and any visible
            // form other than the test form is treated as a box.
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToArray())
            {
                messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                box.Close();
            }
        }

        protected bool WaitForMessage(string text, int ms)
        {
            // List.Remove succeeds only when a matching text was recorded and removes one copy, so
            // two identical boxes need two waits.
            return WaitFor(() => messages.Remove(text), ms);
        }

        protected static void Pump(int ms)
        {
            WaitFor(() => false, ms);
        }

        protected static bool WaitFor(Func<bool> done, int ms)
        {
            DateTime until = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                if (done()) return true;
                Thread.Sleep(10);
            }
            // Checked once more after the deadline, so a condition met at the last moment still
            // counts.
            return done();
        }

        protected T Field<T>(string name)
        {
            // GetField returns null for an unknown name, so a misspelled name fails here with a
            // NullReferenceException.
            return (T)typeof(Form_UT_5510A).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        protected void Click(string button)
        {
            Field<Button>(button).PerformClick();
        }

        protected string TextOf(string control)
        {
            return Field<Control>(control).Text;
        }

        /// <param name="format">a name with {0} for the channel, e.g. lbeVin{0}Status</param>
        protected string[] Channels(string format)
        {
            return Enumerable.Range(0, 4).Select(i => TextOf(string.Format(format, i))).ToArray();
        }

        protected bool ShowsOn(string picture)
        {
            // Images are compared only by their top-left pixel.
            var on = (Bitmap)typeof(Form_UT_5510A).Assembly.GetType("UT_5510A.Properties.Resources")
                .GetProperty("ON", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null, null);
            return ((Bitmap)Field<PictureBox>(picture).Image).GetPixel(0, 0) == on.GetPixel(0, 0);
        }

        protected void OpenPort()
        {
            Click("btnComCtrl");
            Assert.AreEqual("关闭串口", TextOf("btnComCtrl"));
        }

        protected void ReadInputs(string[] expected)
        {
            Click("btnInputScan");
            Assert.IsTrue(WaitFor(() => Channels("lbeVin{0}Status").SequenceEqual(expected), 2000),
                string.Join(" ", Channels("lbeVin{0}Status")));
        }
    }
}
