/*
 * Exercises the main form through xUnit tests. Each test opens the form with WithForm, reaches
 * controls by name with Get, changes them as a user would, and checks control text along with the
 * static state that the form updates on Module1 and Globals. The recording tests read files from
 * the Recordings folder. They compare against the ID counter read before the click, not against a
 * fixed number, so they hold whatever value the counter starts at.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DiagTool;
using Xunit;
using static ServiceTool.Tests.FormDriver;

namespace ServiceTool.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void OpensWithTheFourServicePagesAfterShown()
        {
            WithForm(form =>
            {
                TabControl tabs = Get<TabControl>(form, "tabControl1");
                // The array is compared in order, so both the page names and their tab order are
                // checked.
                Assert.Equal(new[] { "tabConnection", "tabBattery", "tabBMS", "tabSniffer" },
                             tabs.TabPages.Cast<TabPage>().Select(page => page.Name).ToArray());
                Assert.Equal("Lithium NG Tester", form.Text);
                Assert.NotNull(Get<PictureBox>(form, "pictureBox1").Image);
                // The firmware send button starts hidden.
                Assert.False(Get<Button>(form, "buttonSendFw").Visible);
            });
        }

        /// <summary>
        /// Each expected bank voltage is 3.3 times the cell count (4 × 3.3 = 13.2, 8 × 3.3 = 26.4,
        /// 16 × 3.3 = 52.8). The preset is a combo box position, not a cell count.
        /// </summary>
        [Theory]
        [InlineData(0, 4, "13.2")]
        [InlineData(6, 8, "26.4")]
        [InlineData(11, 16, "52.8")]
        public void BatteryPresetsShowTheirCellsAndSums(int preset, int cells, string bankVoltage)
        {
            WithForm(form =>
            {
                Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, "tabBattery");
                Get<ComboBox>(form, "cbBatteryPresets").SelectedIndex = preset;
                Assert.Equal(cells, Module1.totalCellsShown);
                // Group boxes are named Cell1GroupBox to Cell16GroupBox. The last shown one must
                // be visible and the next one hidden, except at 16, where no box follows.
                Assert.True(Get<GroupBox>(form, "Cell" + cells + "GroupBox").Visible);
                if (cells < 16)
                    Assert.False(Get<GroupBox>(form, "Cell" + (cells + 1) + "GroupBox").Visible);
                Assert.Equal(bankVoltage, Get<TextBox>(form, "tbSentBankVoltage").Text);
                Assert.Equal("20", Get<TextBox>(form, "tbSentBankAvgTemp").Text);
                Assert.Equal("HQ2023TESTR", Get<TextBox>(form, "tbSerial").Text);
            });
        }

        [Fact]
        public void TypedCellValuesMoveTheSliderClampedOrNotAtAll()
        {
            WithForm(form =>
            {
                TextBox cell1 = Get<TextBox>(form, "tbCell1Voltage");
                TrackBar slider1 = Get<TrackBar>(form, "mVTrackbarCell1");

                Type(cell1, "3700");
                // 3700 is in range, so the slider takes it as is. 13.6 is three cells at 3.3 plus
                // this one at 3.7.
                Assert.Equal(3700, slider1.Value);
                Assert.Equal("13.6", Get<TextBox>(form, "tbSentBankVoltage").Text);

                // Text that does not parse leaves the slider where it was.
                Type(cell1, "abc");
                Assert.Equal(3700, slider1.Value);

                // A value above the slider maximum is clamped to 4200 rather than rejected.
                Type(cell1, "5000");
                Assert.Equal(4200, slider1.Value);

                // With CbEditAll checked, typing in one temperature box also moves another cell's
                // trackbar, here cell 4. The trackbar counts tenths of a degree, so 30 becomes
                // 300, and the sent average follows.
                Get<CheckBox>(form, "CbEditAll").Checked = true;
                Type(Get<TextBox>(form, "tbTemp2"), "30");
                Assert.Equal(300, Get<TrackBar>(form, "TempTrackbarCell4").Value);
                Assert.Equal("30", Get<TextBox>(form, "tbSentBankAvgTemp").Text);
                // 800 is over the current trackbar's range and is clamped to 500, which the
                // sent-current box then shows.
                Type(Get<TextBox>(form, "tbBatCurrent"), "800");
                Assert.Equal(500, Get<TrackBar>(form, "CurrentTrackbar").Value);
                Assert.Equal("500", Get<TextBox>(form, "tbSentBankCurrent").Text);
            });
        }

        [Fact]
        public void BatteryTesterRecordingWritesANumberedFileAndLocksTheTabs()
        {
            WithForm(form =>
            {
                TabControl tabs = Get<TabControl>(form, "tabControl1");
                tabs.SelectedTab = Get<TabPage>(form, "tabBMS");
                DataGridView grid = Get<DataGridView>(form, "batteryTesterGridView");
                // Preset 0 and the first row (checked, "1", 13.2) decide what gets recorded, which
                // is why " 1 13.2" is looked for in the file after stopping.
                Get<ComboBox>(form, "cbRecordingPreset").SelectedIndex = 0;
                grid.Rows[0].Cells[0].Value = true;
                grid.Rows[0].Cells[1].Value = "1";
                grid.Rows[0].Cells[2].Value = 13.2;
                // Read before clicking, because the new file name and the metadata file both carry
                // this counter plus one.
                int before = Module1.RecordingUniqueID;

                Get<Button>(form, "btnRecord").PerformClick();
                string file = Path.Combine(Recordings, "BatteryTesterRecording_" + (before + 1) + ".txt");
                Assert.True(Module1.recording);
                Assert.True(File.Exists(file));
                Assert.Equal(Convert.ToString(before + 1), File.ReadAllText(Path.Combine(Recordings, "recordingBatteryTesterIDMetadata.txt")));

                // While recording, a tab change is refused and the BMS tab stays selected.
                tabs.SelectedTab = Get<TabPage>(form, "tabBattery");
                Assert.Equal("tabBMS", tabs.SelectedTab.Name);

                // The second click stops recording, and only then is the file content checked and
                // tab changes allowed again.
                Get<Button>(form, "btnRecord").PerformClick();
                Assert.False(Module1.recording);
                Assert.Contains(" 1 13.2", File.ReadAllText(file));
                tabs.SelectedTab = Get<TabPage>(form, "tabBattery");
                Assert.Equal("tabBattery", tabs.SelectedTab.Name);
            });
        }

        [Fact]
        public void BattDataMonitorRecordingButtonStartsAndStopsItsOwnFile()
        {
            WithForm(form =>
            {
                Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, "tabSniffer");
                int before = Module1.RecordingUniqueIDBattDataMonitor;

                Get<Button>(form, "btnRecordBattDataMonitor").PerformClick();
                Assert.True(Module1.recordingBattDataMonitor);
                Assert.True(File.Exists(Path.Combine(Recordings, "BattDataMonitorRecording_" + (before + 1) + ".txt")));
                // While this recorder runs, its column check boxes are disabled.
                Assert.False(Get<CheckBox>(form, "cbBatteryTesterVoltageBattDataMonitor").Enabled);

                Get<Button>(form, "btnRecordBattDataMonitor").PerformClick();
                Assert.False(Module1.recordingBattDataMonitor);
                // Stopping leaves the counter at the new value; it does not advance a second time.
                Assert.Equal(before + 1, Module1.RecordingUniqueIDBattDataMonitor);
            });
        }

        [Fact]
        public void RecordingPresetsAndSelectAllSetTheColumnsAndRows()
        {
            WithForm(form =>
            {
                ComboBox preset = Get<ComboBox>(form, "cbRecordingPreset");
                // Each preset sets a different column set: 1 checks the bootloader column, 0
                // checks voltage but not serial, 2 clears voltage.
                preset.SelectedIndex = 1;
                Assert.True(Get<CheckBox>(form, "cbBatteryTesterBootloader").Checked);
                preset.SelectedIndex = 0;
                Assert.True(Get<CheckBox>(form, "cbBatteryTesterVoltage").Checked);
                Assert.False(Get<CheckBox>(form, "cbBatteryTesterSerial").Checked);
                preset.SelectedIndex = 2;
                Assert.False(Get<CheckBox>(form, "cbBatteryTesterVoltage").Checked);

                Get<ComboBox>(form, "cbRecordingPresetBattDataMonitor").SelectedIndex = 1;
                Assert.True(Get<CheckBox>(form, "cbBatteryTesterSerialBattDataMonitor").Checked);

                Get<CheckBox>(form, "cbToggleSelection").Checked = true;
                DataGridView grid = Get<DataGridView>(form, "batteryTesterGridView");
                // Toggling selection marks every row, so the last row is checked to show it
                // reached the end.
                Assert.Equal(true, grid.Rows[grid.Rows.Count - 1].Cells[0].Value);
                Get<CheckBox>(form, "cbToggleSelectionBattDataMonitor").Checked = true;
                Assert.Equal(true, Get<DataGridView>(form, "BattDataMonitorGridView").Rows[0].Cells[0].Value);
            });
        }

        [Fact]
        public void DroppedMetricsFileFillsTheValuesAndTheMatrix()
        {
            // A unique name keeps runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "lingst-metrics-" + Guid.NewGuid() + ".txt");
            string[] scalars = { "Life span: 1200", "Cycles before EOL: 3000", "IR 100-110: 1", "IR 110-120: 2", "IR 120-130: 3",
                                 "IR 130-150: 4", "IR 150-175: 5", "IR 175-200: 6", "IR 200-225: 7", "IR over 225: 8",
                                 "Undervoltage: 9", "Overvoltage: 10", "Sub 0.1C: 11" };
            string[] chunks = Enumerable.Range(0, 20).Select(line => string.Join(" ", Enumerable.Range(0, 5).Select(j => line * 10 + j))).ToArray();
            // Laid out as an instance count line, a header line, the thirteen labelled values,
            // then the matrix lines.
            File.WriteAllLines(file, new[] { "Instances: 1", "header" }.Concat(scalars).Concat(chunks));

            WithForm(form =>
            {
                DataObject data = new DataObject(DataFormats.FileDrop, new[] { file });
                // The drop handler is called directly with listBox2 as sender and a FileDrop
                // payload holding the one path.
                Call(form, "DragDropParseMetricsFile", Get<ListBox>(form, "listBox2"),
                     new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

                Assert.Equal("1200", Get<TextBox>(form, "tbLifeSpan").Text);
                Assert.Equal("11", Get<TextBox>(form, "tbSecsInSub01C").Text);
                // The label shows the count from the file's first line.
                Assert.Equal("Instance: 1", Get<Label>(form, "label143").Text);
                Assert.True(Globals.MatrixDataContainsActualData);
                Assert.Equal(0, Globals.MatrixData[0][0]);
                Assert.Equal(12, Globals.MatrixData[10][1]);
                Assert.Equal(194, Globals.MatrixData[24][3]);
            });
            File.Delete(file);
        }
    }
}
