/*
 * Runs the form against the BmsDevice.exe program at the other end of a serial line. The
 * constructor launches it under mono with the device end given in SERIAL_DEVICE_END and queues
 * each line it prints. Each test calls Connect first so the form has the port open. It then either
 * drives the form and reads the device's description of the frame it received (DevicePrinted), or
 * writes a line for the device to send to the form (DeviceSends). DeviceIdAfterPolling pumps the
 * message loop so that received data gets processed before deviceId is read.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DiagTool;
using Xunit;
using static ServiceTool.Tests.FormDriver;

namespace ServiceTool.Tests
{
    /// <summary>
    /// The program on the serial line stand-in: the README's test command runs the tests inside
    /// stubs/SerialLine/serial-line.sh, and each test starts the device stand-in on its end.
    /// </summary>
    public class SerialLineTests : IDisposable
    {
        private readonly Process device;
        /// <summary>
        /// Filled by the output event on a background thread and drained by the test thread, hence
        /// a blocking collection.
        /// </summary>
        private readonly BlockingCollection<string> printed = new BlockingCollection<string>();

        public SerialLineTests()
        {
            string deviceEnd = Environment.GetEnvironmentVariable("SERIAL_DEVICE_END");
            Assert.False(deviceEnd == null, "run the tests through stubs/SerialLine/serial-line.sh, as the README says");
            // The path is quoted so a space in it stays one argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "BmsDevice.exe \"" + deviceEnd + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            // BmsDevice.exe is looked up beside the test binaries.
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            device = Process.Start(start);
            // A null line marks the end of output and is not queued.
            device.OutputDataReceived += (sender, e) => { if (e.Data != null) printed.Add(e.Data); };
            device.BeginOutputReadLine();
            // The device's first line must announce it; otherwise the test fails before any form
            // opens.
            Assert.StartsWith("device on", DevicePrinted());
        }

        public void Dispose()
        {
            device.Kill();
            device.Dispose();
        }

        private string DevicePrinted()
        {
            string line;
            // Waits at most 10 seconds, so a silent device fails the test instead of hanging it.
            Assert.True(printed.TryTake(out line, 10000), "the device printed nothing");
            return line;
        }

        private void DeviceSends(string line)
        {
            device.StandardInput.WriteLine(line);
            // Flushed so the line reaches the device at once rather than sitting in the buffer.
            device.StandardInput.Flush();
        }

        private static void Connect(diag_form form)
        {
            Call(form, "diag_form_Activated", form, EventArgs.Empty);
            Get<ComboBox>(form, "comboBox1").SelectedItem = "/dev/ttyUSB0";
            // The title ending in the port name is the sign that the form connected.
            Assert.EndsWith(" - /dev/ttyUSB0", form.Text);
        }

        private static ushort DeviceIdAfterPolling(diag_form form, ushort expected)
        {
            Stopwatch waited = Stopwatch.StartNew();
            // Returns whatever the field holds after at most about three seconds. Callers can
            // assert a change, or pass a value that never arrives and so check that the field
            // stayed put, as the BMV test does with 0xFFFF.
            while (Get<ushort>(form, "deviceId") != expected && waited.ElapsedMilliseconds < 3000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Pump();
            return Get<ushort>(form, "deviceId");
        }

        [Fact]
        public void PresetFrameReachesTheDeviceAndItsLinesReachTheProgram()
        {
            WithForm(form =>
            {
                Connect(form);
                Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, "tabBattery");
                Get<ComboBox>(form, "cbBatteryPresets").SelectedIndex = 2;
                Assert.Equal("BMS frame: command 0x31, source 0x01, 16 payload bytes A3 E4 00 00 48 51 32 30 32 33 54 45 53 54 52 00, " +
                             "checksum ok, end marker ok", DevicePrinted());

                DeviceSends("PID\t0xA602");
                // The form reads the PID line on its own message loop, hence polling rather than
                // an immediate read.
                Assert.Equal(0xA602, DeviceIdAfterPolling(form, 0xA602));

                Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, "tabConnection");
                // Leaving the battery tab makes the form send a 0x10 frame.
                Assert.StartsWith("BMS frame: command 0x10", DevicePrinted());
                Get<Button>(form, "cmdDisconnect").PerformClick();
                Assert.EndsWith(" - Idle", form.Text);
            });
        }

        [Fact]
        public void HexCommandsAreFramedWithTheirChecksum()
        {
            WithForm(form =>
            {
                Connect(form);
                // In each accepted HEX line, command, data and checksum add to 0x55 modulo 256:
                // 7+1+0+0+0x4D = 0x55 here, 6+0x4F = 0x55 for the reset, 4+0x51 = 0x55 for
                // SendHex. The value 1 appears low byte first.
                Call(form, "GetHexVar", (ushort)1);
                Assert.Equal("HEX line :70100004D: command 7, data 01 00 00, checksum ok", DevicePrinted());
                Call(form, "cmdResetMicro_Click", form, EventArgs.Empty);
                Assert.Equal("HEX line :64F: command 6, data -, checksum ok", DevicePrinted());
            });
        }

        [Fact]
        public void ReceivedLinesReachTheHexAndTextReaders()
        {
            WithForm(form =>
            {
                Connect(form);
                Call(form, "SendHex", (char)4, null);
                Assert.Equal("HEX line :451: command 4, data -, checksum ok", DevicePrinted());

                // None of the first three lines changes the ID from 0xFFFF. ":102A6AD" sums
                // 1+2+0xA6+0xAD = 0x156, while ":102A6AC" sums to 0x155 and yields 0xA602 from 02
                // A6, low byte first.
                DeviceSends(":1AB");
                DeviceSends("V1\t---");
                DeviceSends(":102A6AD");
                Assert.Equal(0xFFFF, DeviceIdAfterPolling(form, 0xA602));
                DeviceSends(":102A6AC");
                Assert.Equal(0xA602, DeviceIdAfterPolling(form, 0xA602));

                // Only the BMV text carrying "(0xA60C)" changes the ID; other text leaves it
                // unchanged.
                DeviceSends("BMV\tsome other battery");
                Assert.Equal(0xA602, DeviceIdAfterPolling(form, 0xFFFF));
                DeviceSends("BMV\tLithium NG Battery 25,6V/200Ah (0xA60C)");
                Assert.Equal(0xA60C, DeviceIdAfterPolling(form, 0xA60C));
            });
        }

        [Fact]
        public void HiddenCalibrationAndUpdateCommandsSendTheirFrames()
        {
            WithForm(form =>
            {
                Connect(form);
                DataGridView list = Get<DataGridView>(form, "calibrationGridView");
                list.CurrentCell = list.Rows[2].Cells[0];
                Assert.Equal(2, Module1.hr);
                TextBox measured = Get<TextBox>(form, "txtVoltageMeas");
                // A comma decimal is accepted: 3,7 goes out as 74 0E, that is 0x0E74 = 3700, low
                // byte first.
                measured.Text = "3,7";
                Call(form, "cmdCalV_Click", form, EventArgs.Empty);
                string frame = DevicePrinted();
                Assert.StartsWith("BMS frame: command 0x11, source 0x01, 20 payload bytes 03 00 74 0E 01 ", frame);
                Assert.EndsWith("checksum ok, end marker ok", frame);
                // Text with two points does not parse, and the box turns red.
                measured.Text = "3.7.1";
                Call(form, "cmdCalV_Click", form, EventArgs.Empty);
                Assert.Equal(Color.Red, measured.ForeColor);

                Call(form, "cmdGarbageOn_Click", form, EventArgs.Empty);
                Assert.Equal("BMS frame: command 0x20, source 0x01, 16 payload bytes 42 4F 4F 54 48 51 32 30 32 33 54 45 53 54 52 00, " +
                             "checksum ok, end marker ok", DevicePrinted());

                string image = Path.Combine(Path.GetTempPath(), "lingst-image-" + Guid.NewGuid() + ".bin");
                // Bytes 0 to 39 make every block's payload predictable.
                File.WriteAllBytes(image, Enumerable.Range(0, 40).Select(i => (byte)i).ToArray());
                Call(form, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { image }), 0, 0, 0,
                                                           DragDropEffects.Copy, DragDropEffects.Copy));
                File.Delete(image);
                Call(form, "buttonStartUpdate_Click", form, EventArgs.Empty);
                Assert.StartsWith("BMS frame: command 0x21, source 0x01, 10 payload bytes", DevicePrinted());
                Call(form, "buttonSendFw_Click", form, EventArgs.Empty);
                Stopwatch waited = Stopwatch.StartNew();
                while (!Module1.hg && waited.ElapsedMilliseconds < 3000)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                Assert.True(Module1.hg);
                // Blocks start at 0, 16 and 32; the last holds Math.Min(16, 40 - 32) = 8 bytes.
                foreach (int block in new[] { 0, 16, 32 })
                {
                    byte[] payload = Enumerable.Range(block, Math.Min(16, 40 - block)).Select(i => (byte)i).ToArray();
                    Assert.Equal("BMS frame: command 0x23, source 0x01, " + payload.Length + " payload bytes " +
                                 BitConverter.ToString(payload).Replace('-', ' ') + ", checksum ok, end marker ok", DevicePrinted());
                }
                Assert.Equal("Start Update...100%", Get<ListBox>(form, "listBox1").Items.Cast<object>().Last());
                Call(form, "buttonEndUpdate_Click", form, EventArgs.Empty);
                Assert.Equal("BMS frame: command 0x22, source 0x01, 10 payload bytes 55 50 44 41 54 45 52 45 4E 44, checksum ok, end marker ok",
                             DevicePrinted());
            });
        }
    }
}
