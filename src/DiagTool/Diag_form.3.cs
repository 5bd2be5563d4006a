/*
 * Handles starting and stopping data recordings for two views, the battery tester grid and the
 * battery data monitor grid, and lays out the battery emulator's cell controls.
 * createRecordingBatteryTesterIDFile loads the tester's recording counter from a metadata file in
 * the Recordings folder under %APPDATA%, seeding it with 0 the first time. Each toggle method then
 * raises its counter and creates a numbered text file on start, and locks or unlocks the related
 * controls. The flags Module1.recording and Module1.recordingBattDataMonitor are shared state: the
 * toggles flip them, and tabControl1_SelectingEvent reads them to block tab changes.
 * setUpBatteryPreset shows cell controls in blocks of four and sets their captions, and
 * transmitPresetChanged sends one fixed request frame to the battery management unit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace DiagTool
{
    public partial class diag_form : Form
    {
        /// <summary>
        /// Sets Module1.RecordingUniqueID from the metadata file, creating the folder and the file
        /// as needed, so a later start of a tester recording can raise the number and name a new
        /// file. On first run the counter starts at 0, and the first recording becomes
        /// BatteryTesterRecording_1. Only the tester counter is handled here; the data monitor
        /// counter is not read.
        /// </summary>
        private void createRecordingBatteryTesterIDFile()

        {

            string filePath;
            string directory = null;
            filePath = null;
            StreamReader myFile = null;
            string temp = null;
            Globals.Initialize();
            // ExpandEnvironmentVariables replaces %APPDATA% with the current user's roaming
            // application data folder. toggleRecording writes its recording files into this same
            // Recordings folder.
            directory = Environment.ExpandEnvironmentVariables("%APPDATA%\\Braratia Energy\\Lithium NG Service Tool\\Recordings");
            filePath = directory + "\\recordingBatteryTesterIDMetadata.txt";
            // Directory.CreateDirectory also creates any missing parent folders, so a fresh
            // profile needs only this one call.
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // A missing file means no recording has been numbered yet. The file is seeded with "0"
            // so that the next read finds a number.
            if (!File.Exists(filePath))
            {

                File.WriteAllText(filePath, "0");
                Module1.RecordingUniqueID = 0;
            }
            else
            {
                // Only the first line is read. Anything after it in the file is ignored.
                myFile = File.OpenText(filePath); 
                temp = myFile.ReadLine();
                myFile.Close();
                // Convert.ToInt32 turns a null string (an empty file) into 0 and "12" into 12.
                // Text that is not a whole number throws FormatException before the counter is
                // assigned.
                Module1.RecordingUniqueID = Convert.ToInt32(temp);
            }

        }

        /// <summary>
        /// Flips the tester recording on or off, depending on Module1.recording. Starting raises
        /// the counter, creates an empty numbered file and publishes its path in
        /// Globals.activeFileName. Stopping flushes through updateActiveRecordingFileBatteryTester
        /// and clears that path. The field checkboxes, interval box, presets and grid column 0 are
        /// locked for as long as recording runs.
        /// </summary>
        private void toggleRecording()

        {

            string filePath = null;
            int recordingRow;

            var recordingFile = default(FileStream);
            DataGridViewRow myRow = null;
            myRow = null;
            recordingFile = null;
            //Define and format variables

            filePath = Environment.ExpandEnvironmentVariables("%APPDATA%\\Braratia Energy\\Lithium NG Service Tool\\Recordings/BatteryTesterRecording_" + Convert.ToString(Module1.RecordingUniqueID) + ".txt");
            Color buttonColour;
            Color buttonColourStop;
            decimal tempNum = numericUpDown1.Value;
            // The timer interval is taken from numericUpDown1 on every toggle, in both branches.
            // Convert.ToInt32 rounds a decimal to the nearest integer, with halves going to even:
            // 250.5 gives 250 and 251.5 gives 252.
            RecordingTimer.Interval = Convert.ToInt32(tempNum);

            //If Recording is active
            if (Module1.recording == true)
            {
                
                //stop recording

                updateActiveRecordingFileBatteryTester();
                // The flag and Globals.activeFileName are reset only after
                // updateActiveRecordingFileBatteryTester has returned, so that call still runs
                // with the recording marked active and the file name set.
                Module1.recording = false;
                btnRecord.Text = "Start Recording";
                buttonColour = Color.Lime;
                btnRecord.BackColor = buttonColour;
                RecordingActiveLabel.Text = "Inactive";
                // filePath still holds the number of the recording being closed, because the
                // counter is raised only when a recording starts.
                SavedToLabel.Text = "Saved to " + filePath;
                // An empty name marks that no tester file is open. The start branch sets it again.
                Globals.activeFileName = "";
                // Both recorders use the same Globals.overlay. Stopping either one hides it, even
                // if the other is still recording.
                Globals.overlay.Visible = false;
                //---//
                cbBatteryTesterRecordID.Enabled = true;
                // These controls choose the recorded fields, the interval and the preset. They are
                // disabled in the start branch and enabled again only here, so the choice stays
                // fixed for the whole file.
                cbBatteryTesterVoltage.Enabled = true;
                cbBatteryTesterCurrent.Enabled = true;
                cbBatteryTesterTemp.Enabled = true;
                cbBatteryTesterBal.Enabled = true;
                cbBatteryTesterStatus.Enabled = true;
                cbBatteryTesterSerial.Enabled = true;
                cbBatteryTesterFirmware.Enabled = true;
                cbBatteryTesterProdID.Enabled = true;
                cbBatteryTesterBootloader.Enabled = true;
                numericUpDown1.Enabled = true;
                cbRecordingPreset.Enabled = true;
                cbToggleSelection.Enabled = true;
                //--//
                if (batteryTesterGridView.IsCurrentCellInEditMode)
                {
                    // EndEdit commits any value typed into the current cell before column 0
                    // changes state. Without it, a pending edit could be lost or left half done.
                    batteryTesterGridView.EndEdit();
                }
                //--//
                for (recordingRow = 0; recordingRow < batteryTesterGridView.Rows.Count; recordingRow++)
                {
                    myRow = batteryTesterGridView.Rows[recordingRow];
                    // Column 0 is the row selection column, and it becomes editable again so rows
                    // can be picked for the next recording.
                    myRow.Cells[0].ReadOnly = false;
                }

            }
            else
            {
                //Start Recording  
                //incriment RecordingUniqueID for new recording
                Module1.RecordingUniqueID = Module1.RecordingUniqueID + 1;
                // This runs after the increment, so it works with the new number. For example, if
                // the counter was 3, it is 4 here.
                updateRecordingIDFile();

                // The path is rebuilt because the one built at the top used the old number. With
                // the counter moving from 3 to 4, the file becomes BatteryTesterRecording_4.txt.
                filePath = Environment.ExpandEnvironmentVariables("%APPDATA%\\Braratia Energy\\Lithium NG Service Tool\\Recordings/BatteryTesterRecording_" + Convert.ToString(Module1.RecordingUniqueID) + ".txt");

                // The flag goes true before the file exists. If File.Create below throws, the
                // method leaves with recording marked active and Globals.activeFileName still
                // empty.
                Module1.recording = true;
                btnRecord.Text = "Stop Recording";
                buttonColourStop = Color.OrangeRed;
                btnRecord.BackColor = buttonColourStop;
                RecordingActiveLabel.Text = "Active";
                // The overlay is shown while any recording is active, and both toggle methods set
                // it.
                Globals.overlay.Visible = true;
                //---//
                cbBatteryTesterRecordID.Enabled = false;
                // Locking these keeps the recorded field set and the timer interval fixed until
                // the recording stops.
                cbBatteryTesterVoltage.Enabled = false;
                cbBatteryTesterCurrent.Enabled = false;
                cbBatteryTesterTemp.Enabled = false;
                cbBatteryTesterBal.Enabled = false;
                cbBatteryTesterStatus.Enabled = false;
                cbBatteryTesterSerial.Enabled = false;
                cbBatteryTesterFirmware.Enabled = false;
                cbBatteryTesterProdID.Enabled = false;
                cbBatteryTesterBootloader.Enabled = false;
                numericUpDown1.Enabled = false;
                //--//
                cbToggleSelection.Enabled = false;
                // Presets and select-all would change checkboxes or rows during recording, so they
                // are locked along with the field boxes.
                cbRecordingPreset.Enabled = false;
                //--//
                if (batteryTesterGridView.IsCurrentCellInEditMode)
                {
                    // Commits a pending cell edit before the selection column becomes read-only,
                    // so a half-made change is not left in the grid.
                    batteryTesterGridView.EndEdit();
                }
                //--//
                for (recordingRow = 0; recordingRow < batteryTesterGridView.Rows.Count; recordingRow++)
                {
                    myRow = batteryTesterGridView.Rows[recordingRow];
                    // Row selection in column 0 is frozen, so the set of recorded rows cannot
                    // change while the file is open.
                    myRow.Cells[0].ReadOnly = true;
                }

                // Create the file.
                recordingFile = File.Create(filePath);
                // File.Create makes an empty file, or truncates one with the same name, and
                // returns an open stream. Closing it at once releases the handle so other code can
                // open the file by name.
                recordingFile.Close();
                // The path is published only after the file exists, so any code that reads
                // Globals.activeFileName finds a real file.
                Globals.activeFileName = filePath;
                SavedToLabel.Text = "Started Saving to " + filePath;
            }
        }


        /// <summary>
        /// While either recording flag is true, the tab change is cancelled and the current tab
        /// stays selected. This keeps the user on the page whose grid is being recorded.
        /// </summary>
        private void tabControl1_SelectingEvent(TabControlCancelEventArgs e)
        {
            if (Module1.recording == true | Module1.recordingBattDataMonitor == true)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The battery data monitor counterpart of toggleRecording, with the same steps in the same
        /// order. It has its own counter, flag, timer, interval box, controls, grid and
        /// Globals.activeFileNameBattDataMonitor. It shares Globals.overlay and the tab lock with
        /// the tester recorder.
        /// </summary>
        private void toggleRecordingBattDataMonitor()

        {

            string filePath = null;
            int recordingRow;

            var recordingFile = default(FileStream);
            DataGridViewRow myRow = null;
            myRow = null;
            recordingFile = null;
            //Define and format variables

            filePath = Environment.ExpandEnvironmentVariables("%APPDATA%\\Braratia Energy\\Lithium NG Service Tool\\Recordings/BattDataMonitorRecording_" + Convert.ToString(Module1.RecordingUniqueIDBattDataMonitor) + ".txt");
            Color buttonColour;
            Color buttonColourStop;
            decimal tempNum = numericUpDownBattDataMonitor.Value;
            // The interval comes from numericUpDownBattDataMonitor, rounded by Convert.ToInt32 in
            // the same way as the tester's.
            RecordingTimerBattDataMonitor.Interval = Convert.ToInt32(tempNum);

            //If Recording is active
            if (Module1.recordingBattDataMonitor == true)
            {

                //stop recording

                updateActiveRecordingFileBattDataMonitor();
                // updateActiveRecordingFileBattDataMonitor runs before this flag and the active
                // file name are cleared.
                Module1.recordingBattDataMonitor = false;
                btnRecordBattDataMonitor.Text = "Start Recording";
                buttonColour = Color.Lime;
                btnRecordBattDataMonitor.BackColor = buttonColour;
                RecordingActiveLabelBattDataMonitor.Text = "Inactive";
                // filePath still carries the number given at start, so this text names the file
                // just closed.
                SavedToLabelBattDataMonitor.Text = "Saved to " + filePath;
                Globals.activeFileNameBattDataMonitor = "";
                //--//
                Globals.overlay.Visible = false;
                cbBatteryTesterRecordIDBattDataMonitor.Enabled = true;
                cbBatteryTesterVoltageBattDataMonitor.Enabled = true;
                cbBatteryTesterCurrentBattDataMonitor.Enabled = true;
                cbBatteryTesterTempBattDataMonitor.Enabled = true;
                cbBatteryTesterBalBattDataMonitor.Enabled = true;
                cbBatteryTesterStatusBattDataMonitor.Enabled = true;
                cbBatteryTesterSerialBattDataMonitor.Enabled = true;
                cbBatteryTesterFirmwareBattDataMonitor.Enabled = true;
                cbBatteryTesterProdIDBattDataMonitor.Enabled = true;
                cbBatteryTesterBootloaderBattDataMonitor.Enabled = true;
                numericUpDownBattDataMonitor.Enabled = true;
                cbRecordingPresetBattDataMonitor.Enabled = true;
                cbToggleSelectionBattDataMonitor.Enabled = true;
                //--//
                if (BattDataMonitorGridView.IsCurrentCellInEditMode)
                {
                    // Commits any pending edit before the selection column is unlocked.
                    BattDataMonitorGridView.EndEdit();
                }
                //--//
                for (recordingRow = 0; recordingRow < BattDataMonitorGridView.Rows.Count; recordingRow++)
                {
                    myRow = BattDataMonitorGridView.Rows[recordingRow];
                    // Row selection becomes editable again for the next monitor recording.
                    myRow.Cells[0].ReadOnly = false;
                }

            }
            else
            {
                //Start Recording  
                //incriment RecordingUniqueID for new recording
                Module1.RecordingUniqueIDBattDataMonitor = Module1.RecordingUniqueIDBattDataMonitor + 1;
                // Runs after the monitor counter is raised, so it works with the new value.
                updateRecordingIDFileBattDataMonitor();

                // The path is rebuilt with the raised counter. A counter of 7 before start gives
                // BattDataMonitorRecording_8.txt.
                filePath = Environment.ExpandEnvironmentVariables("%APPDATA%\\Braratia Energy\\Lithium NG Service Tool\\Recordings/BattDataMonitorRecording_" + Convert.ToString(Module1.RecordingUniqueIDBattDataMonitor) + ".txt");

                // As in the tester branch, a failing File.Create below leaves this flag true and
                // the active file name unset.
                Module1.recordingBattDataMonitor = true;
                btnRecordBattDataMonitor.Text = "Stop Recording";
                buttonColourStop = Color.OrangeRed;
                btnRecordBattDataMonitor.BackColor = buttonColourStop;
                RecordingActiveLabelBattDataMonitor.Text = "Active";
                //--//
                Globals.overlay.Visible = true;
                cbBatteryTesterRecordIDBattDataMonitor.Enabled = false;
                cbBatteryTesterVoltageBattDataMonitor.Enabled = false;
                cbBatteryTesterCurrentBattDataMonitor.Enabled = false;
                cbBatteryTesterTempBattDataMonitor.Enabled = false;
                cbBatteryTesterBalBattDataMonitor.Enabled = false;
                cbBatteryTesterStatusBattDataMonitor.Enabled = false;
                cbBatteryTesterSerialBattDataMonitor.Enabled = false;
                cbBatteryTesterFirmwareBattDataMonitor.Enabled = false;
                cbBatteryTesterProdIDBattDataMonitor.Enabled = false;
                cbBatteryTesterBootloaderBattDataMonitor.Enabled = false;
                numericUpDownBattDataMonitor.Enabled = false;
                //--//
                cbToggleSelectionBattDataMonitor.Enabled = false;
                cbRecordingPresetBattDataMonitor.Enabled = false;
                //--//
                if (BattDataMonitorGridView.IsCurrentCellInEditMode)
                {
                    // Commits any pending edit before column 0 becomes read-only.
                    BattDataMonitorGridView.EndEdit();
                }
                //--//
                for (recordingRow = 0; recordingRow < BattDataMonitorGridView.Rows.Count; recordingRow++)
                {
                    myRow = BattDataMonitorGridView.Rows[recordingRow];
                    // Freezes the monitor row selection for the length of the recording.
                    myRow.Cells[0].ReadOnly = true;
                }

                // Create the file.
                recordingFile = File.Create(filePath);
                // The returned stream is closed at once, leaving an empty file that other code can
                // open by name.
                recordingFile.Close();
                // Set only after the file exists, like Globals.activeFileName in the tester
                // branch.
                Globals.activeFileNameBattDataMonitor = filePath;
                SavedToLabelBattDataMonitor.Text = "Started Saving to " + filePath;
            }
        }

        /// <summary>
        /// Shows or hides 28 controls for cells 1 to 4: group boxes, voltage and temperature text
        /// boxes, mV and temperature labels, and mV and temperature trackbars, four of each. Each
        /// if/else gives the same result as setting Visible to show.
        /// </summary>
        private void showBatt1_Cells(bool show)
        {
            if (show)
        {
            Cell1GroupBox.Visible = true;
        }
        else
        {
            Cell1GroupBox.Visible = false;
        }

        if (show)
        {
            Cell2GroupBox.Visible = true;
        }
        else
        {
            Cell2GroupBox.Visible = false;
        }

        if (show)
        {
            Cell3GroupBox.Visible = true;
        }
        else
        {
            Cell3GroupBox.Visible = false;
        }

        if (show)
        {
            Cell4GroupBox.Visible = true;
        }
        else
        {
            Cell4GroupBox.Visible = false;
        }
  
        if (show)
        {
            tbCell1Voltage.Visible = true;
        }
        else
        {
            tbCell1Voltage.Visible = false;
        }

        if (show)
        {
            tbCell2Voltage.Visible = true;
        }
        else
        {
            tbCell2Voltage.Visible = false;
        }

        if (show)
        {
            tbCell3Voltage.Visible = true;
        }
        else
        {
            tbCell3Voltage.Visible = false;
        }

        if (show)
        {
            tbCell4Voltage.Visible = true;
        }
        else
        {
            tbCell4Voltage.Visible = false;
        }

       if (show)
        {
            tbTemp1.Visible = true;
        }
        else
        {
            tbTemp1.Visible = false;
        }

        if (show)
        {
            tbTemp2.Visible = true;
        }
        else
        {
            tbTemp2.Visible = false;
        }

        if (show)
        {
            tbTemp3.Visible = true;
        }
        else
        {
            tbTemp3.Visible = false;
        }

        if (show)
        {
            tbTemp4.Visible = true;
        }
        else
        {
            tbTemp4.Visible = false;
        }

        if (show)
        {
            mVCell1Label.Visible = true;
        }
        else
        {
            mVCell1Label.Visible = false;
        }

        if (show)
        {
            mVCell2Label.Visible = true;
        }
        else
        {
            mVCell2Label.Visible = false;
        }

        if (show)
        {
            mVCell3Label.Visible = true;
        }
        else
        {
            mVCell3Label.Visible = false;
        }

        if (show)
        {
            mVCell4Label.Visible = true;
        }
        else
        {
            mVCell4Label.Visible = false;
        }
        if (show)
        {
            TempCell1Label.Visible = true;
        }
        else
        {
            TempCell1Label.Visible = false;
        }

        if (show)
        {
            TempCell2Label.Visible = true;
        }
        else
        {
            TempCell2Label.Visible = false;
        }

        if (show)
        {
            TempCell3Label.Visible = true;
        }
        else
        {
            TempCell3Label.Visible = false;
        }

        if (show)
        {
            TempCell4Label.Visible = true;
        }
        else
        {
            TempCell4Label.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell1.Visible = true;
        }
        else
        {
            mVTrackbarCell1.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell2.Visible = true;
        }
        else
        {
            mVTrackbarCell2.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell3.Visible = true;
        }
        else
        {
            mVTrackbarCell3.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell4.Visible = true;
        }
        else
        {
            mVTrackbarCell4.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell1.Visible = true;
        }
        else
        {
            TempTrackbarCell1.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell2.Visible = true;
        }
        else
        {
            TempTrackbarCell2.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell3.Visible = true;
        }
        else
        {
            TempTrackbarCell3.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell4.Visible = true;
        }
        else
        {
            TempTrackbarCell4.Visible = false;
        }
        }

        /// <summary>
        /// The same 28 controls as showBatt1_Cells, for cells 5 to 8.
        /// </summary>
        private void showBatt2_Cells(bool show)
        {
            if (show)
        {
            Cell5GroupBox.Visible = true;
        }
        else
        {
            Cell5GroupBox.Visible = false;
        }

        if (show)
        {
            Cell6GroupBox.Visible = true;
        }
        else
        {
            Cell6GroupBox.Visible = false;
        }

        if (show)
        {
            Cell7GroupBox.Visible = true;
        }
        else
        {
            Cell7GroupBox.Visible = false;
        }

        if (show)
        {
            Cell8GroupBox.Visible = true;
        }
        else
        {
            Cell8GroupBox.Visible = false;
        }
  
        if (show)
        {
            tbCell5Voltage.Visible = true;
        }
        else
        {
            tbCell5Voltage.Visible = false;
        }

        if (show)
        {
            tbCell6Voltage.Visible = true;
        }
        else
        {
            tbCell6Voltage.Visible = false;
        }

        if (show)
        {
            tbCell7Voltage.Visible = true;
        }
        else
        {
            tbCell7Voltage.Visible = false;
        }

        if (show)
        {
            tbCell8Voltage.Visible = true;
        }
        else
        {
            tbCell8Voltage.Visible = false;
        }

       if (show)
        {
            tbTemp5.Visible = true;
        }
        else
        {
            tbTemp5.Visible = false;
        }

        if (show)
        {
            tbTemp6.Visible = true;
        }
        else
        {
            tbTemp6.Visible = false;
        }

        if (show)
        {
            tbTemp7.Visible = true;
        }
        else
        {
            tbTemp7.Visible = false;
        }

        if (show)
        {
            tbTemp8.Visible = true;
        }
        else
        {
            tbTemp8.Visible = false;
        }

        if (show)
        {
            mVCell5Label.Visible = true;
        }
        else
        {
            mVCell5Label.Visible = false;
        }

        if (show)
        {
            mVCell6Label.Visible = true;
        }
        else
        {
            mVCell6Label.Visible = false;
        }

        if (show)
        {
            mVCell7Label.Visible = true;
        }
        else
        {
            mVCell7Label.Visible = false;
        }

        if (show)
        {
            mVCell8Label.Visible = true;
        }
        else
        {
            mVCell8Label.Visible = false;
        }
        if (show)
        {
            TempCell5Label.Visible = true;
        }
        else
        {
            TempCell5Label.Visible = false;
        }

        if (show)
        {
            TempCell6Label.Visible = true;
        }
        else
        {
            TempCell6Label.Visible = false;
        }

        if (show)
        {
            TempCell7Label.Visible = true;
        }
        else
        {
            TempCell7Label.Visible = false;
        }

        if (show)
        {
            TempCell8Label.Visible = true;
        }
        else
        {
            TempCell8Label.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell5.Visible = true;
        }
        else
        {
            mVTrackbarCell5.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell6.Visible = true;
        }
        else
        {
            mVTrackbarCell6.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell7.Visible = true;
        }
        else
        {
            mVTrackbarCell7.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell8.Visible = true;
        }
        else
        {
            mVTrackbarCell8.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell5.Visible = true;
        }
        else
        {
            TempTrackbarCell5.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell6.Visible = true;
        }
        else
        {
            TempTrackbarCell6.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell7.Visible = true;
        }
        else
        {
            TempTrackbarCell7.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell8.Visible = true;
        }
        else
        {
            TempTrackbarCell8.Visible = false;
        }
        }

        /// <summary>
        /// The same 28 controls as showBatt1_Cells, for cells 9 to 12.
        /// </summary>
        private void showBatt3_Cells(bool show)
        {
            if (show)
        {
            Cell9GroupBox.Visible = true;
        }
        else
        {
            Cell9GroupBox.Visible = false;
        }

        if (show)
        {
            Cell10GroupBox.Visible = true;
        }
        else
        {
            Cell10GroupBox.Visible = false;
        }

        if (show)
        {
            Cell11GroupBox.Visible = true;
        }
        else
        {
            Cell11GroupBox.Visible = false;
        }

        if (show)
        {
            Cell12GroupBox.Visible = true;
        }
        else
        {
            Cell12GroupBox.Visible = false;
        }
  
        if (show)
        {
            tbCell9Voltage.Visible = true;
        }
        else
        {
            tbCell9Voltage.Visible = false;
        }

        if (show)
        {
            tbCell10Voltage.Visible = true;
        }
        else
        {
            tbCell10Voltage.Visible = false;
        }

        if (show)
        {
            tbCell11Voltage.Visible = true;
        }
        else
        {
            tbCell11Voltage.Visible = false;
        }

        if (show)
        {
            tbCell12Voltage.Visible = true;
        }
        else
        {
            tbCell12Voltage.Visible = false;
        }

       if (show)
        {
            tbTemp9.Visible = true;
        }
        else
        {
            tbTemp9.Visible = false;
        }

        if (show)
        {
            tbTemp10.Visible = true;
        }
        else
        {
            tbTemp10.Visible = false;
        }

        if (show)
        {
            tbTemp11.Visible = true;
        }
        else
        {
            tbTemp11.Visible = false;
        }

        if (show)
        {
            tbTemp12.Visible = true;
        }
        else
        {
            tbTemp12.Visible = false;
        }

        if (show)
        {
            mVCell9Label.Visible = true;
        }
        else
        {
            mVCell9Label.Visible = false;
        }

        if (show)
        {
            mVCell10Label.Visible = true;
        }
        else
        {
            mVCell10Label.Visible = false;
        }

        if (show)
        {
            mVCell11Label.Visible = true;
        }
        else
        {
            mVCell11Label.Visible = false;
        }

        if (show)
        {
            mVCell12Label.Visible = true;
        }
        else
        {
            mVCell12Label.Visible = false;
        }
        if (show)
        {
            TempCell9Label.Visible = true;
        }
        else
        {
            TempCell9Label.Visible = false;
        }

        if (show)
        {
            TempCell10Label.Visible = true;
        }
        else
        {
            TempCell10Label.Visible = false;
        }

        if (show)
        {
            TempCell11Label.Visible = true;
        }
        else
        {
            TempCell11Label.Visible = false;
        }

        if (show)
        {
            TempCell12Label.Visible = true;
        }
        else
        {
            TempCell12Label.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell9.Visible = true;
        }
        else
        {
            mVTrackbarCell9.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell10.Visible = true;
        }
        else
        {
            mVTrackbarCell10.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell11.Visible = true;
        }
        else
        {
            mVTrackbarCell11.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell12.Visible = true;
        }
        else
        {
            mVTrackbarCell12.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell9.Visible = true;
        }
        else
        {
            TempTrackbarCell9.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell10.Visible = true;
        }
        else
        {
            TempTrackbarCell10.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell11.Visible = true;
        }
        else
        {
            TempTrackbarCell11.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell12.Visible = true;
        }
        else
        {
            TempTrackbarCell12.Visible = false;
        }
        }

        /// <summary>
        /// The same 28 controls as showBatt1_Cells, for cells 13 to 16.
        /// </summary>
        private void showBatt4_Cells(bool show)
        {
            if (show)
        {
            Cell13GroupBox.Visible = true;
        }
        else
        {
            Cell13GroupBox.Visible = false;
        }

        if (show)
        {
            Cell14GroupBox.Visible = true;
        }
        else
        {
            Cell14GroupBox.Visible = false;
        }

        if (show)
        {
            Cell15GroupBox.Visible = true;
        }
        else
        {
            Cell15GroupBox.Visible = false;
        }

        if (show)
        {
            Cell16GroupBox.Visible = true;
        }
        else
        {
            Cell16GroupBox.Visible = false;
        }
  
        if (show)
        {
            tbCell13Voltage.Visible = true;
        }
        else
        {
            tbCell13Voltage.Visible = false;
        }

        if (show)
        {
            tbCell14Voltage.Visible = true;
        }
        else
        {
            tbCell14Voltage.Visible = false;
        }

        if (show)
        {
            tbCell15Voltage.Visible = true;
        }
        else
        {
            tbCell15Voltage.Visible = false;
        }

        if (show)
        {
            tbCell16Voltage.Visible = true;
        }
        else
        {
            tbCell16Voltage.Visible = false;
        }

       if (show)
        {
            tbTemp13.Visible = true;
        }
        else
        {
            tbTemp13.Visible = false;
        }

        if (show)
        {
            tbTemp14.Visible = true;
        }
        else
        {
            tbTemp14.Visible = false;
        }

        if (show)
        {
            tbTemp15.Visible = true;
        }
        else
        {
            tbTemp15.Visible = false;
        }

        if (show)
        {
            tbTemp16.Visible = true;
        }
        else
        {
            tbTemp16.Visible = false;
        }

        if (show)
        {
            mVCell13Label.Visible = true;
        }
        else
        {
            mVCell13Label.Visible = false;
        }

        if (show)
        {
            mVCell14Label.Visible = true;
        }
        else
        {
            mVCell14Label.Visible = false;
        }

        if (show)
        {
            mVCell15Label.Visible = true;
        }
        else
        {
            mVCell15Label.Visible = false;
        }

        if (show)
        {
            mVCell16Label.Visible = true;
        }
        else
        {
            mVCell16Label.Visible = false;
        }
        if (show)
        {
            TempCell13Label.Visible = true;
        }
        else
        {
            TempCell13Label.Visible = false;
        }

        if (show)
        {
            TempCell14Label.Visible = true;
        }
        else
        {
            TempCell14Label.Visible = false;
        }

        if (show)
        {
            TempCell15Label.Visible = true;
        }
        else
        {
            TempCell15Label.Visible = false;
        }

        if (show)
        {
            TempCell16Label.Visible = true;
        }
        else
        {
            TempCell16Label.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell13.Visible = true;
        }
        else
        {
            mVTrackbarCell13.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell14.Visible = true;
        }
        else
        {
            mVTrackbarCell14.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell15.Visible = true;
        }
        else
        {
            mVTrackbarCell15.Visible = false;
        }

        if (show)
        {
            mVTrackbarCell16.Visible = true;
        }
        else
        {
            mVTrackbarCell16.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell13.Visible = true;
        }
        else
        {
            TempTrackbarCell13.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell14.Visible = true;
        }
        else
        {
            TempTrackbarCell14.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell15.Visible = true;
        }
        else
        {
            TempTrackbarCell15.Visible = false;
        }

        if (show)
        {
            TempTrackbarCell16.Visible = true;
        }
        else
        {
            TempTrackbarCell16.Visible = false;
        }
        }

        /// <summary>
        /// Captions boxes 1 to 4 as Cell 1 to Cell 4. The group box Visible values are left
        /// unchanged.
        /// </summary>
        private void showGroupbox_4S1P_batt1(bool show)

        {
            Cell1GroupBox.Text = "Cell 1";
            Cell2GroupBox.Text = "Cell 2";
            Cell3GroupBox.Text = "Cell 3";
            Cell4GroupBox.Text = "Cell 4";
        }

        /// <summary>
        /// Numbering restarts within each four-cell block, so boxes 5 to 8 are captioned Cell 1 to
        /// Cell 4.
        /// </summary>
        private void showGroupbox_4S1P_batt2(bool show)

        {
            Cell5GroupBox.Text = "Cell 1";
            Cell6GroupBox.Text = "Cell 2";
            Cell7GroupBox.Text = "Cell 3";
            Cell8GroupBox.Text = "Cell 4";
        }

        /// <summary>
        /// Captions boxes 9 to 12 as Cell 1 to Cell 4, restarting the count for this block.
        /// </summary>
        private void showGroupbox_4S1P_batt3(bool show)

        {
            Cell9GroupBox.Text = "Cell 1";
            Cell10GroupBox.Text = "Cell 2";
            Cell11GroupBox.Text = "Cell 3";
            Cell12GroupBox.Text = "Cell 4";
        }

        /// <summary>
        /// Captions boxes 13 to 16 as Cell 1 to Cell 4, restarting the count for this block.
        /// </summary>
        private void showGroupbox_4S1P_batt4(bool show)

        {
            Cell13GroupBox.Text = "Cell 1";
            Cell14GroupBox.Text = "Cell 2";
            Cell15GroupBox.Text = "Cell 3";
            Cell16GroupBox.Text = "Cell 4";
        }

        /// <summary>
        /// For an eight-cell layout in the first half, boxes 1 to 8 get the running captions Cell 1
        /// to Cell 8.
        /// </summary>
        private void showGroupbox_8S1P_batt1(bool show)

        {
            Cell1GroupBox.Text = "Cell 1";
            Cell2GroupBox.Text = "Cell 2";
            Cell3GroupBox.Text = "Cell 3";
            Cell4GroupBox.Text = "Cell 4";
            Cell5GroupBox.Text = "Cell 5";
            Cell6GroupBox.Text = "Cell 6";
            Cell7GroupBox.Text = "Cell 7";
            Cell8GroupBox.Text = "Cell 8";
        }

        /// <summary>
        /// Boxes 9 to 16 are captioned Cell 1 to Cell 8, numbering the second half of the panel on
        /// its own.
        /// </summary>
        private void showGroupbox_8S1P_batt2(bool show)

        {
            Cell9GroupBox.Text = "Cell 1";
            Cell10GroupBox.Text = "Cell 2";
            Cell11GroupBox.Text = "Cell 3";
            Cell12GroupBox.Text = "Cell 4";
            Cell13GroupBox.Text = "Cell 5";
            Cell14GroupBox.Text = "Cell 6";
            Cell15GroupBox.Text = "Cell 7";
            Cell16GroupBox.Text = "Cell 8";
        }

        /// <summary>
        /// Captions all 16 boxes with their own index, from Cell 1 to Cell 16.
        /// </summary>
        private void showGroupbox_16S1P_batt1(bool show)

        {
            Cell1GroupBox.Text = "Cell 1";
            Cell2GroupBox.Text = "Cell 2";
            Cell3GroupBox.Text = "Cell 3";
            Cell4GroupBox.Text = "Cell 4";
            Cell5GroupBox.Text = "Cell 5";
            Cell6GroupBox.Text = "Cell 6";
            Cell7GroupBox.Text = "Cell 7";
            Cell8GroupBox.Text = "Cell 8";
            Cell9GroupBox.Text = "Cell 9";
            Cell10GroupBox.Text = "Cell 10";
            Cell11GroupBox.Text = "Cell 11";
            Cell12GroupBox.Text = "Cell 12";
            Cell13GroupBox.Text = "Cell 13";
            Cell14GroupBox.Text = "Cell 14";
            Cell15GroupBox.Text = "Cell 15";
            Cell16GroupBox.Text = "Cell 16";

        }

        /// <summary>
        /// Lays out the battery emulator for preset index of cbBatteryPresets: 12,8 V presets
        /// (0-5) show cells 1-4, 25,6 V presets (6-10) cells 1-8, 51,2 V presets (11-12) all 16.
        /// </summary>
        private void setUpBatteryPreset(int index)
        {
            // Only ever shows controls; it hides nothing, so controls beyond the chosen count keep
            // whatever visibility they had before. For example, index 7 falls in 6 to 10, shows
            // cells 1 to 8 and sets totalCellsShown to 8.
            if (index >= 0 && index <= 5)
            {
                showBatt1_Cells(true);
                showGroupbox_4S1P_batt1(true);
                // Module1.totalCellsShown records how many cell slots the chosen preset uses.
                Module1.totalCellsShown = 4;
            }
            else if (index >= 6 && index <= 10)
            {
                showBatt1_Cells(true);
                showBatt2_Cells(true);
                showGroupbox_8S1P_batt1(true);
                // The second block of four is shown on top of the first, and the captions run from
                // Cell 1 to Cell 8.
                Module1.totalCellsShown = 8;
            }
            else if (index >= 11 && index <= 12)
            {
                showBatt1_Cells(true);
                showBatt2_Cells(true);
                showBatt3_Cells(true);
                showBatt4_Cells(true);
                showGroupbox_16S1P_batt1(true);
                // All four blocks are shown, and totalCellsShown is 16.
                Module1.totalCellsShown = 16;
            }
            // Runs for every index. An index outside 0 to 12 shows nothing and leaves
            // totalCellsShown unchanged, and this call still runs.
            updateSentBmsInfo();
        }

        /// <summary>
        /// Shows the serial number that transmitPresetChanged announces (bytes 8 to 18 of its
        /// frame).
        /// </summary>
        private void updateBattSerial()
        {
            tbSerial.Text = "HQ2023TESTR";
        }

        /// <summary>
        /// Empties the received-data views; the rows stay, and so does the selection column 0 of
        /// the tester and monitor grids.
        /// </summary>
        private void clearData()
        {
            // Clears three grids in one loop. Only cell values are reset, and rows and columns
            // stay in place.
            foreach (DataGridView grid in new DataGridView[] { batteryTesterGridView, BattDataMonitorGridView, calibrationGridView })
            {
                // The calibration grid is cleared from column 0. The other two keep column 0, so
                // with five columns, columns 1 to 4 become null.
                int firstColumn = grid == calibrationGridView ? 0 : 1;
                foreach (DataGridViewRow row in grid.Rows)
                {
                    for (int column = firstColumn; column < row.Cells.Count; column++)
                        row.Cells[column].Value = null;
                }
            }
            // The four BMS text boxes are emptied along with the grids.
            tbBmsSerial.Text = "";
            tbBmsPid.Text = "";
            tbBmsVoltage.Text = "";
            tbBmsCurrent.Text = "";
        }

        /// <summary>
        /// Builds a fixed 22-byte request and sends it to the battery management unit. Only the
        /// checksum byte is filled in at run time.
        /// </summary>
        private void transmitPresetChanged()

        {

            byte[] CUSTOM_MESSAGE = null;
            byte[] TransmitMessage = null;

            //Create hex message to send

            CUSTOM_MESSAGE = new byte[22];
            CUSTOM_MESSAGE[0] = 0xAA;
            CUSTOM_MESSAGE[1] = 0x31; //Req, no crc, no check
            CUSTOM_MESSAGE[2] = 0x01;  //source
            CUSTOM_MESSAGE[3] = 0x10; //destination
            CUSTOM_MESSAGE[4] = 0xA3; //function
            CUSTOM_MESSAGE[5] = 0xE4; //subfunction
            CUSTOM_MESSAGE[6] = 0x00;
            CUSTOM_MESSAGE[7] = 0x00;
            CUSTOM_MESSAGE[8] = 0x48; //H
            CUSTOM_MESSAGE[9] = 0x51; //Q
            CUSTOM_MESSAGE[10] = 0x32; //2
            CUSTOM_MESSAGE[11] = 0x30; //0
            CUSTOM_MESSAGE[12] = 0x32; //2
            CUSTOM_MESSAGE[13] = 0x33; //3
            CUSTOM_MESSAGE[14] = 0x54; //T
            CUSTOM_MESSAGE[15] = 0x45; //E
            CUSTOM_MESSAGE[16] = 0x53; //S
            CUSTOM_MESSAGE[17] = 0x54; //T
            CUSTOM_MESSAGE[18] = 0x52; //R
            CUSTOM_MESSAGE[19] = 0x00;
            // Byte 20 stays zero until calcCRC writes the checksum into it.
            CUSTOM_MESSAGE[20] = 0x00; //checksum will be added
            CUSTOM_MESSAGE[21] = 0xCC; //end of packet

            // Arrays are reference types, so TransmitMessage and CUSTOM_MESSAGE are the same
            // array. The checksum calcCRC writes in place is what gets sent.
            TransmitMessage = CUSTOM_MESSAGE;

            // This must come before sendHexBmsCmd so the frame goes out with byte 20 filled in.
            // The length argument stops one byte short of the 0xCC end byte.
            calcCRC(TransmitMessage, 21);

            // 22 is the whole frame length, from the first byte through the 0xCC end byte.
            sendHexBmsCmd(TransmitMessage, 22);

        }


    }
}
