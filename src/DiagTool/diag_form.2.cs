/*
 * Builds the main diagnostic window and holds its helper routines. The constructor sets up the
 * state used by serial handling: queues, handle, broadcast IDs and the caption. It keeps the
 * timers off and lays out three 256-row read-only grids. It then loads embedded images, fills the
 * preset list, sets the emulator trackbar defaults and builds the metrics-matrix labels. Other
 * methods close the port, load a dropped text file into the metrics view, send one metrics request
 * packet per instance, start a fetch by resetting shared `Globals` fields, place a hidden overlay
 * over the tab strip, and step the shown metric instance within its bounds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace DiagTool
{
    public partial class diag_form : Form
    {
        /// <summary>
        /// The order matters here. `InitializeComponent` must run first, because every grid,
        /// trackbar, label and timer touched below is created there. Reading `Handle` forces
        /// Windows Forms to create the window handle now if it does not exist yet, so `h_Wnd` holds
        /// a real handle before any later code uses it.
        /// </summary>
        public diag_form()
        {
            InitializeComponent();

            // Initialize overlay class for signalling data reception reading.
            scope1 = new scope();
            lockPortSelection = false;

            // `Queue` is the non-generic collection, so it stores items as `object` and callers
            // must cast what they dequeue. `ns()` later sets this field to null, so code that runs
            // after it must check for null.
            rxQ = new Queue();

            // Queue for updating UI text boxes and displays, updated from timer1 event.
            textQ = new Queue();

            // Get handle of the form.
            IntPtr tmpPtr = this.Handle;
            // The handle is copied into a field so other code can use it without going through
            // `this.Handle`.
            h_Wnd = tmpPtr;

            vregSequence = 0xff;    // Select dummy for broadcast.
            deviceId = 0xFFFF;      // Select dummy for broadcast.
            customStateInfo = 0;    // Initialize statemachine.

            // The base title from the designer gets the program name and a build label in
            // parentheses.
            this.Text = this.Text + "Lithium NG Service Tool (LINGST)" + " (" + System.Convert.ToString("May 12 2026") + ")";
            // The caption is saved before the " - Idle" suffix is added, so this field holds the
            // title without any status text.
            textCaption = this.Text;
            this.Text = this.Text + " - Idle";

            Clear();            // Clear UI content and initialize serial port.
            ClearContents();    // Initialize serial port content and clear_cerialtext.
            timer1.Enabled = false;     // Enabled on serial connect.
            timer2.Enabled = false;     // Enabled on serial connect.

            // Passing null for both sender and event args runs the tab-change handler once for the
            // tab selected at startup. The handler must therefore not dereference its arguments.
            tabControl1_SelectedIndexChanged(null, null);

            // Unlike `timer1` and `timer2`, this timer starts ticking as soon as the form is
            // built, before any serial connection.
            timerBMS.Enabled = true;

            // This style object is later reused for the calibration grid, where its font is set
            // again. Both grids then share one object, so changing it at one place changes both
            // headers.
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();

            // The width of 15 set here does not last: once the column is inserted at index 0, its
            // width is set to 70 below.
            DataGridViewCheckBoxColumn checkboxColumnMetrics = new DataGridViewCheckBoxColumn();
            checkboxColumnMetrics.HeaderText = "Select";
            checkboxColumnMetrics.Name = "Select";
            checkboxColumnMetrics.Width = 15;

            //DataGridView Battery tester
            batteryTesterGridView.SuspendLayout();
            // Setting `ColumnCount` to 11 creates eleven text columns. Inserting the checkbox
            // column at index 0 then gives 12 columns: 0 is the checkbox and 1 to 11 are text.
            // That shift is why the names and widths below start at index 1.
            batteryTesterGridView.Columns.Clear();
            batteryTesterGridView.ColumnCount = 11;
            batteryTesterGridView.ColumnHeadersVisible = true;
            batteryTesterGridView.Columns.Insert(0, checkboxColumnMetrics);

            headerStyle.Font = new Font(new FontFamily("Verdana"), 8, FontStyle.Bold);
            batteryTesterGridView.RowHeadersWidth = 27;
            batteryTesterGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            // The loop runs after the insert, so it makes all 12 columns, the checkbox included,
            // non-sortable.
            for (int i = 0; i < batteryTesterGridView.Columns.Count; i++)
            {
                batteryTesterGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            batteryTesterGridView.ColumnHeadersDefaultCellStyle = headerStyle;

            // batteryTesterGridView columns width  
            batteryTesterGridView.AllowUserToResizeColumns = false;

            // Only columns 0 to 8 get explicit widths; columns 9 to 11 keep the default width and
            // have no names.
            batteryTesterGridView.Columns[0].Width = 70;    // Checkbox
            batteryTesterGridView.Columns[1].Width = 60;    // Cell ID
            batteryTesterGridView.Columns[2].Width = 80;    // Voltage
            batteryTesterGridView.Columns[3].Width = 80;    // Current
            batteryTesterGridView.Columns[4].Width = 60;    // Temp
            batteryTesterGridView.Columns[5].Width = 100;    // Serial
            batteryTesterGridView.Columns[6].Width = 100;   // Firmware
            batteryTesterGridView.Columns[7].Width = 60;   // ProdID
            batteryTesterGridView.Columns[8].Width = 260;   // BootLoader

            batteryTesterGridView.Columns[1].Name = "Cell ID";
            batteryTesterGridView.Columns[2].Name = "Voltage";
            batteryTesterGridView.Columns[3].Name = "Current";
            batteryTesterGridView.Columns[4].Name = "Temp";
            batteryTesterGridView.Columns[5].Name = "Serial";
            batteryTesterGridView.Columns[6].Name = "Firmware";
            batteryTesterGridView.Columns[7].Name = "ProdID";
            batteryTesterGridView.Columns[8].Name = "BootLoader";

            // Clearing the rows and then setting `RowCount` creates 256 empty rows up front.
            // `requestAllMetrics` later scans these rows and counts only those with a non-empty
            // Cell ID cell.
            batteryTesterGridView.Rows.Clear();

            batteryTesterGridView.RowCount = 256;

            // With columns 0 to 10 read-only, the user cannot edit the cells.
            batteryTesterGridView.Columns[0].ReadOnly = true;
            batteryTesterGridView.Columns[1].ReadOnly = true;
            batteryTesterGridView.Columns[2].ReadOnly = true;
            batteryTesterGridView.Columns[3].ReadOnly = true;
            batteryTesterGridView.Columns[4].ReadOnly = true;
            batteryTesterGridView.Columns[5].ReadOnly = true;
            batteryTesterGridView.Columns[6].ReadOnly = true;
            batteryTesterGridView.Columns[7].ReadOnly = true;
            batteryTesterGridView.Columns[8].ReadOnly = true;
            batteryTesterGridView.Columns[9].ReadOnly = true;
            batteryTesterGridView.Columns[10].ReadOnly = true;

            batteryTesterGridView.AllowUserToAddRows = false;   //disable user adding rows

            //formatting
            batteryTesterGridView.Columns[2].DefaultCellStyle.Format = "N3";
            batteryTesterGridView.Columns[3].DefaultCellStyle.Format = "N3";
            batteryTesterGridView.Columns[4].DefaultCellStyle.Format = "N1";
            // Layout is suspended during setup and applied once here, instead of after each column
            // change.
            batteryTesterGridView.ResumeLayout(false);
            batteryTesterGridView.PerformLayout();

            // End Battery tester gridview setup

            // DataGridView BattDataMonitor
            DataGridViewCellStyle headerStyle2 = new DataGridViewCellStyle();

            // This grid gets its own checkbox column and header style. A `DataGridView` column can
            // belong to only one grid, so the instance used above cannot be inserted here again.
            DataGridViewCheckBoxColumn checkboxColumnMetrics2 = new DataGridViewCheckBoxColumn();
            checkboxColumnMetrics2.HeaderText = "Select";
            checkboxColumnMetrics2.Name = "Select";
            checkboxColumnMetrics2.Width = 15;

            BattDataMonitorGridView.SuspendLayout();
            BattDataMonitorGridView.Columns.Clear();
            // After the insert this grid also has 12 columns, laid out exactly like the battery
            // tester grid above, with index 0 as the checkbox.
            BattDataMonitorGridView.ColumnCount = 11;
            BattDataMonitorGridView.ColumnHeadersVisible = true;
            BattDataMonitorGridView.Columns.Insert(0, checkboxColumnMetrics2);

            headerStyle2.Font = new Font(new FontFamily("Verdana"), 8, FontStyle.Bold);
            BattDataMonitorGridView.RowHeadersWidth = 27;
            BattDataMonitorGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            for (int i = 0; i < BattDataMonitorGridView.Columns.Count; i++)
            {
                BattDataMonitorGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            BattDataMonitorGridView.ColumnHeadersDefaultCellStyle = headerStyle2;

            // BattDataMonitorGridView columns width  
            BattDataMonitorGridView.AllowUserToResizeColumns = false;

            BattDataMonitorGridView.Columns[0].Width = 70;    // Checkbox
            BattDataMonitorGridView.Columns[1].Width = 60;    // Cell ID
            BattDataMonitorGridView.Columns[2].Width = 80;    // Voltage
            BattDataMonitorGridView.Columns[3].Width = 80;    // Current
            BattDataMonitorGridView.Columns[4].Width = 60;    // Temp
            BattDataMonitorGridView.Columns[5].Width = 100;    // Serial
            BattDataMonitorGridView.Columns[6].Width = 100;   // Firmware
            BattDataMonitorGridView.Columns[7].Width = 60;   // ProdID
            BattDataMonitorGridView.Columns[8].Width = 260;   // BootLoader

            BattDataMonitorGridView.Columns[1].Name = "Cell ID";
            BattDataMonitorGridView.Columns[2].Name = "Voltage";
            BattDataMonitorGridView.Columns[3].Name = "Current";
            BattDataMonitorGridView.Columns[4].Name = "Temp";
            BattDataMonitorGridView.Columns[5].Name = "Serial";
            BattDataMonitorGridView.Columns[6].Name = "Firmware";
            BattDataMonitorGridView.Columns[7].Name = "ProdID";
            BattDataMonitorGridView.Columns[8].Name = "BootLoader";

            BattDataMonitorGridView.Rows.Clear();

            // Like the first grid, this one gets 256 empty rows ahead of time.
            BattDataMonitorGridView.RowCount = 256;

            BattDataMonitorGridView.Columns[0].ReadOnly = true;
            BattDataMonitorGridView.Columns[1].ReadOnly = true;
            BattDataMonitorGridView.Columns[2].ReadOnly = true;
            BattDataMonitorGridView.Columns[3].ReadOnly = true;
            BattDataMonitorGridView.Columns[4].ReadOnly = true;
            BattDataMonitorGridView.Columns[5].ReadOnly = true;
            BattDataMonitorGridView.Columns[6].ReadOnly = true;
            BattDataMonitorGridView.Columns[7].ReadOnly = true;
            BattDataMonitorGridView.Columns[8].ReadOnly = true;
            BattDataMonitorGridView.Columns[9].ReadOnly = true;
            BattDataMonitorGridView.Columns[10].ReadOnly = true;

            BattDataMonitorGridView.AllowUserToAddRows = false;   //disable user adding rows

            //formatting
            BattDataMonitorGridView.Columns[2].DefaultCellStyle.Format = "N3";
            BattDataMonitorGridView.Columns[3].DefaultCellStyle.Format = "N3";
            BattDataMonitorGridView.Columns[4].DefaultCellStyle.Format = "N1";

            BattDataMonitorGridView.ResumeLayout(false);
            BattDataMonitorGridView.PerformLayout();

            // End BattDataMonitorGridView setup

            // Braratia-themed watermarks to images, workaround resource-error on windows form close.
            System.Resources.ResourceManager res_man = new System.Resources.ResourceManager("Balancer.src.diag_form", Assembly.GetExecutingAssembly());
            Image myImage;
            // One `Image` instance is assigned to four picture boxes, so they all share the same
            // bitmap object.
            myImage = (Image)res_man.GetObject("BraratiaEnergyLogo");

            // Apply logo.
            label26.Text = "© Braratia Energy 2025. All rights reserved. Licensed for authorized industrial use only. Redistribution or reverse enginering is prohibited. Ensure proper training before using this tool and refer to the technical documentation.";
            pictureBox1.Image = myImage;

            label27.Text = "© Braratia Energy 2025. All rights reserved. Licensed for authorized industrial use only. Redistribution or reverse enginering is prohibited. Ensure proper training before using this tool and refer to the technical documentation.";
            pictureBox2.Image = myImage;

            label28.Text = "© Braratia Energy 2025. All rights reserved. Licensed for authorized industrial use only. Redistribution or reverse enginering is prohibited. Ensure proper training before using this tool and refer to the technical documentation.";
            pictureBox3.Image = myImage;

            label15.Text = "© Braratia Energy 2025. All rights reserved. Licensed for authorized industrial use only. Redistribution or reverse enginering is prohibited. Ensure proper training before using this tool and refer to the technical documentation.";
            pictureBox4.Image = myImage;

            // Placeholder image
            myImage = (Image)res_man.GetObject("LiNGST_connection");
            pictureBox5.Image = myImage;

            myImage = (Image)res_man.GetObject("LiNGST_connection_BatteryTester");
            pictureBox6.Image = myImage;

            myImage = (Image)res_man.GetObject("LiNGST_connection_BMSTester");
            pictureBox7.Image = myImage;

            // Add metrics preset
            string[] battPresets = new string[] {"Lithium NG Battery 12,8V/100Ah (0xA602)",
                "Lithium NG Battery 12,8V/105Ah (0xA60E)",
                "Lithium NG Battery 12,8V/150Ah (0xA603)",
                "Lithium NG Battery 12,8V/200Ah (0xA605)",
                "Lithium NG Battery 12,8V/210Ah (0xA60F)",
                "Lithium NG Battery 12,8V/300Ah (0xA60B)",
                "Lithium NG Battery 25,6V/100Ah (0xA607)",
                "Lithium NG Battery 25,6V/105Ah (0xA610)",
                "Lithium NG Battery 25,6V/200Ah (0xA60C)",
                "Lithium NG Battery 25,6V/210Ah (0xA611)",
                "Lithium NG Battery 25,6V/300Ah (0xA60A)",
                "Lithium NG Battery 51,2V/100Ah (0xA60D)",
                "Lithium NG Battery 51,2V/105Ah (0xA612)",
            };
            cbBatteryPresets.Items.AddRange(battPresets);

            // Unlike the two grids above, this grid gets no checkbox column. It has exactly 11
            // columns, 0 to 10, and all of them are named and set read-only below.
            calibrationGridView.SuspendLayout();
            calibrationGridView.Columns.Clear();
            calibrationGridView.ColumnCount = 11;
            calibrationGridView.ColumnHeadersVisible = true;

            // This assigns a new `Font` to the style object shared with the battery tester grid.
            // The font is the same, so the look does not change.
            headerStyle.Font = new Font(new FontFamily("Verdana"), 8, FontStyle.Bold);
            calibrationGridView.ColumnHeadersDefaultCellStyle = headerStyle;
            calibrationGridView.RowHeadersWidth = 27;

            // calibrationGridView columns width  

            calibrationGridView.Columns[0].Width = 50;    // Cell ID
            calibrationGridView.Columns[1].Width = 50;    // Voltage
            calibrationGridView.Columns[2].Width = 50;    // Current
            calibrationGridView.Columns[3].Width = 50;    // V gain
            calibrationGridView.Columns[4].Width = 50;    // I gain
            calibrationGridView.Columns[5].Width = 50;   // I offset
            calibrationGridView.Columns[6].Width = 60;   // capacity
            calibrationGridView.Columns[7].Width = 60;   // Measure
            calibrationGridView.Columns[8].Width = 70;   // Serial
            calibrationGridView.Columns[9].Width = 40;   // Status
            calibrationGridView.Columns[10].Width = 50;    // HW Rev

            calibrationGridView.Columns[0].Name = "Cell ID";
            calibrationGridView.Columns[1].Name = "Voltage";
            calibrationGridView.Columns[2].Name = "Current";
            calibrationGridView.Columns[3].Name = "V gain";
            calibrationGridView.Columns[4].Name = "I gain";
            calibrationGridView.Columns[5].Name = "I Offset";
            calibrationGridView.Columns[6].Name = "Capacity";
            calibrationGridView.Columns[7].Name = "Measure";
            calibrationGridView.Columns[8].Name = "Serial";
            calibrationGridView.Columns[9].Name = "Status";
            calibrationGridView.Columns[10].Name = "HWrev";

            calibrationGridView.Rows.Clear();

            // The calibration grid gets the same 256 empty rows as the other two.
            calibrationGridView.RowCount = 256;

            calibrationGridView.Columns[0].ReadOnly = true;
            calibrationGridView.Columns[1].ReadOnly = true;
            calibrationGridView.Columns[2].ReadOnly = true;
            calibrationGridView.Columns[3].ReadOnly = true;
            calibrationGridView.Columns[4].ReadOnly = true;
            calibrationGridView.Columns[5].ReadOnly = true;
            calibrationGridView.Columns[6].ReadOnly = true;
            calibrationGridView.Columns[7].ReadOnly = true;
            calibrationGridView.Columns[8].ReadOnly = true;
            calibrationGridView.Columns[9].ReadOnly = true;
            calibrationGridView.Columns[10].ReadOnly = true;

            calibrationGridView.AllowUserToAddRows = false;   //disable user adding rows

            //formatting
            calibrationGridView.Columns[1].DefaultCellStyle.Format = "N3";
            calibrationGridView.Columns[2].DefaultCellStyle.Format = "N3";
            calibrationGridView.ResumeLayout(false);
            calibrationGridView.PerformLayout();

            // End calibrationGridView gridview setup

            // Add default values to battery emulator trackbars
            mVTrackbarCell1.Value = 3300;
            mVTrackbarCell2.Value = 3300;
            mVTrackbarCell3.Value = 3300;
            mVTrackbarCell4.Value = 3300;
            mVTrackbarCell5.Value = 3300;
            mVTrackbarCell6.Value = 3300;
            mVTrackbarCell7.Value = 3300;
            mVTrackbarCell8.Value = 3300;
            mVTrackbarCell9.Value = 3300;
            mVTrackbarCell10.Value = 3300;
            mVTrackbarCell11.Value = 3300;
            mVTrackbarCell12.Value = 3300;
            mVTrackbarCell13.Value = 3300;
            mVTrackbarCell14.Value = 3300;
            mVTrackbarCell15.Value = 3300;
            mVTrackbarCell16.Value = 3300;
            CurrentTrackbar.Value = 0;
            TempTrackbarCell1.Value = 200;
            TempTrackbarCell2.Value = 200;
            TempTrackbarCell3.Value = 200;
            TempTrackbarCell4.Value = 200;
            TempTrackbarCell5.Value = 200;
            TempTrackbarCell6.Value = 200;
            TempTrackbarCell7.Value = 200;
            TempTrackbarCell8.Value = 200;
            TempTrackbarCell9.Value = 200;
            TempTrackbarCell10.Value = 200;
            TempTrackbarCell11.Value = 200;
            TempTrackbarCell12.Value = 200;
            TempTrackbarCell13.Value = 200;
            TempTrackbarCell14.Value = 200;
            TempTrackbarCell15.Value = 200;
            TempTrackbarCell16.Value = 200;

            // The text boxes start with the same integers as their trackbars, so cell 1 shows
            // "3300".
            tbCell1Voltage.Text = System.Convert.ToString(mVTrackbarCell1.Value);
            tbCell2Voltage.Text = System.Convert.ToString(mVTrackbarCell2.Value);
            tbCell3Voltage.Text = System.Convert.ToString(mVTrackbarCell3.Value);
            tbCell4Voltage.Text = System.Convert.ToString(mVTrackbarCell4.Value);
            tbCell5Voltage.Text = System.Convert.ToString(mVTrackbarCell5.Value);
            tbCell6Voltage.Text = System.Convert.ToString(mVTrackbarCell6.Value);
            tbCell7Voltage.Text = System.Convert.ToString(mVTrackbarCell7.Value);
            tbCell8Voltage.Text = System.Convert.ToString(mVTrackbarCell8.Value);
            tbCell9Voltage.Text = System.Convert.ToString(mVTrackbarCell9.Value);
            tbCell10Voltage.Text = System.Convert.ToString(mVTrackbarCell10.Value);
            tbCell11Voltage.Text = System.Convert.ToString(mVTrackbarCell11.Value);
            tbCell12Voltage.Text = System.Convert.ToString(mVTrackbarCell12.Value);
            tbCell13Voltage.Text = System.Convert.ToString(mVTrackbarCell13.Value);
            tbCell14Voltage.Text = System.Convert.ToString(mVTrackbarCell14.Value);
            tbCell15Voltage.Text = System.Convert.ToString(mVTrackbarCell15.Value);
            tbCell16Voltage.Text = System.Convert.ToString(mVTrackbarCell16.Value);
            tbBatCurrent.Text = System.Convert.ToString(CurrentTrackbar.Value);
            // Integer division drops the fraction. The default of 200 shows "20", and a value of
            // 215 would also show only "21", not 21.5.
            tbTemp1.Text = System.Convert.ToString(TempTrackbarCell1.Value / 10);
            tbTemp2.Text = System.Convert.ToString(TempTrackbarCell2.Value / 10);
            tbTemp3.Text = System.Convert.ToString(TempTrackbarCell3.Value / 10);
            tbTemp4.Text = System.Convert.ToString(TempTrackbarCell4.Value / 10);
            tbTemp5.Text = System.Convert.ToString(TempTrackbarCell5.Value / 10);
            tbTemp6.Text = System.Convert.ToString(TempTrackbarCell6.Value / 10);
            tbTemp7.Text = System.Convert.ToString(TempTrackbarCell7.Value / 10);
            tbTemp8.Text = System.Convert.ToString(TempTrackbarCell8.Value / 10);
            tbTemp9.Text = System.Convert.ToString(TempTrackbarCell9.Value / 10);
            tbTemp10.Text = System.Convert.ToString(TempTrackbarCell10.Value / 10);
            tbTemp11.Text = System.Convert.ToString(TempTrackbarCell11.Value / 10);
            tbTemp12.Text = System.Convert.ToString(TempTrackbarCell12.Value / 10);
            tbTemp13.Text = System.Convert.ToString(TempTrackbarCell13.Value / 10);
            tbTemp14.Text = System.Convert.ToString(TempTrackbarCell14.Value / 10);
            tbTemp15.Text = System.Convert.ToString(TempTrackbarCell15.Value / 10);
            tbTemp16.Text = System.Convert.ToString(TempTrackbarCell16.Value / 10);

            // The battery count starts at 1, and the second box copies that text so both show the
            // same number.
            tbNumBat.Text = System.Convert.ToString(1);
            tbSentBMSInfoBattInParallel.Text = tbNumBat.Text;

            tbSetting.Text = System.Convert.ToString(5);

            // The matrix labels are built only after the grids and trackbars are set up.
            setDefaultMetricsMatrixData();

            listBox1.Items.Clear();

            // Keep the instance from being collected by the garbage collector.
            GC.KeepAlive(this);
        } // End constructor

        #region LoadContentNeeded

        public void limited()
        {
            return;
        }

        // Garbage collector sequence.
        private void ns()
        {
            // The timers are stopped before the port closes, so no further ticks start while it
            // shuts down.
            timer1.Enabled = false;
            timer2.Enabled = false;
            // If the port is open, close it.
            serialPort1.Close();

            timer1.Enabled = false;
            timer2.Enabled = false;

            // After this block `rxQ` is null, so anything that still enqueues to it must check for
            // null first.
            if (rxQ != null)
            {
                if (rxQ is IDisposable)
                (rxQ as IDisposable).Dispose();
                this.rxQ = null;
            }
            // Disposing the designer container disposes every component registered in it.
            if (components != null)
            {
                components.Dispose();
            }

            // Keep the instance from being collected by the garbage collector.
            GC.KeepAlive(this);
        }
        #endregion

        /// <summary>
        /// The handler expects the drop to carry file paths in the `FileDrop` format. The paths
        /// arrive as a string array in the order the shell supplies them.
        /// </summary>
        private void DragDropParseMetricsFile(object sender, DragEventArgs e)
        {
            // Assign the files to an array.
            string[] droppedFiles = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // Loop through the array of paths.
            string path = null;

            foreach (string file in droppedFiles)
            {
                path = file;
                // `EndsWith` here is case-sensitive and checks only the last three letters.
                // "data.txt" matches, "data.TXT" does not, and a name ending in "_txt" without a
                // dot also matches.
                if (path.EndsWith("txt")) // process only the first file with .txt file type.
                {
                    // The path is stored in the shared `Globals` field first, and only then is
                    // `displayMetricData` run.
                    Globals.selectedMetricsFileToDisplay = path;
                    displayMetricData();

                    // Keep the instance from being collected by the garbage collector.
                    GC.KeepAlive(this);
                    // Leaving the loop means that if several text files are dropped, only the
                    // first one is shown.
                    break;
                }
            }
        } // End DragDropParseMertricsFile

        /// <summary>
        /// The labels are placed into the matrix by column and row. Column 0 holds SoC labels for
        /// rows 1 to 25, repeating in blocks of five. Column 5 holds one C-rate label at the top of
        /// each block. Row 0 holds temperature headings in columns 1 to 4. The data cells in
        /// columns 1 to 4 and rows 1 to 25 are left for other code to fill.
        /// </summary>
        private void setDefaultMetricsMatrixData()
        {
            string[] rowNames = new string[] { "0-10% SoC","10-30% SoC", "30-70% SoC", "70-90% SoC", "90-100% SoC" };
            // Fill first column with row labels
            for (int i = 1; i <= 25; i++)
            {
                // The modulo makes the five SoC labels repeat. For example, i=1 gives index 0, i=5
                // gives index 4, i=6 gives index 0 again, and i=25 gives index 4.
                int rowIndex = (i - 1) % rowNames.Length;

                System.Windows.Forms.Label rowLabel = new Label();
                rowLabel.Text = rowNames[rowIndex];
                rowLabel.Dock = DockStyle.Fill;
                rowLabel.Font = new Font("Segoe UI", 8f, FontStyle.Regular);
                rowLabel.TextAlign = ContentAlignment.MiddleRight;
                rowLabel.BackColor = System.Drawing.Color.Transparent;
                MetricsMatrix.Controls.Add(rowLabel, 0, i); // col 0
            }

            // Fill rightmost column with headings
            string[] headerLeft = new string[] { "0-0.5C", "0.5-1C", "1.0-1.5C", "1.5-2.0C", ">2.0C" };

            // Each C-rate label goes at rows 1, 6, 11, 16 and 21, the first row of each five-row
            // SoC block, so each block reads as one C-rate band.
            Label labelLeft = new Label();
            labelLeft.Text = headerLeft[0];
            labelLeft.Dock = DockStyle.Fill;
            labelLeft.Font = new Font("Segoe UI", 8f, FontStyle.Regular);
            labelLeft.TextAlign = ContentAlignment.MiddleLeft;
            labelLeft.BackColor = System.Drawing.Color.Transparent;
            MetricsMatrix.Controls.Add(labelLeft, 5, 1);

            Label labelLeft2 = new Label();
            labelLeft2.Text = headerLeft[1];
            labelLeft2.Dock = DockStyle.Fill;
            labelLeft2.Font = new Font("Segoe UI", 8f, FontStyle.Regular);
            labelLeft2.TextAlign = ContentAlignment.MiddleLeft;
            labelLeft2.BackColor = System.Drawing.Color.Transparent;
            MetricsMatrix.Controls.Add(labelLeft2, 5, 6);

            Label labelLeft3 = new Label();
            labelLeft3.Text = headerLeft[2];
            labelLeft3.Dock = DockStyle.Fill;
            labelLeft3.Font = new Font("Segoe UI", 8f, FontStyle.Regular);
            labelLeft3.TextAlign = ContentAlignment.MiddleLeft;
            labelLeft3.BackColor = System.Drawing.Color.Transparent;
            MetricsMatrix.Controls.Add(labelLeft3, 5, 11);

            Label labelLeft4 = new Label();
            labelLeft4.Text = headerLeft[3];
            labelLeft4.Dock = DockStyle.Fill;
            labelLeft4.Font = new Font("Segoe UI", 8f, FontStyle.Regular);
            labelLeft4.TextAlign = ContentAlignment.MiddleLeft;
            labelLeft4.BackColor = System.Drawing.Color.Transparent;
            MetricsMatrix.Controls.Add(labelLeft4, 5, 16);

            Label labelLeft5 = new Label();
            labelLeft5.Text = headerLeft[4];
            labelLeft5.Dock = DockStyle.Fill;
            labelLeft5.Font = new Font("Segoe UI", 8f, FontStyle.Regular);
            labelLeft5.TextAlign = ContentAlignment.MiddleLeft;
            labelLeft5.BackColor = System.Drawing.Color.Transparent;
            MetricsMatrix.Controls.Add(labelLeft5, 5, 21);

            // The four temperature headings map to matrix columns 1 to 4 through `colNames2[i -
            // 1]`.
            string[] colNames2 = new string[] { "<0C°", "0-20C°", "20-40C°", "40-60C°" };
            // Fill top row with temperature headings
            for (int i = 1; i <= 4; i++)
            {
                System.Windows.Forms.Label headerLabel1 = new Label();
                headerLabel1.Text = colNames2[i - 1];
                headerLabel1.Dock = DockStyle.Fill;
                headerLabel1.Font = new Font("Segoe UI", 8f, FontStyle.Regular);
                headerLabel1.TextAlign = ContentAlignment.MiddleCenter;
                headerLabel1.BackColor = System.Drawing.Color.Transparent;
                MetricsMatrix.Controls.Add(headerLabel1, i, 0); // row 0
            }

            // Keep the instance from being collected by the garbage collector.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The method writes a log line, builds a fixed 19-byte request packet whose fifth byte is
        /// the instance id, and passes it through `calcCRC` and `sendHexBmsCmd`.
        /// </summary>
        private void requestMetrics(int instance_id)
        {
            // send Bms instance with selected id (1-20), response in recieveHex
            Object[] o;
            byte[] by = null;
            byte[] crc_array = null;
            // `InvokeRequired` is true when this runs on a thread other than the one that created
            // the list box. `Invoke` then runs the add on the UI thread and blocks until it
            // finishes.
            if (listBox4.InvokeRequired)
            {
                o = new Object[1] { "Fetching instance " + System.Convert.ToString(instance_id) };
                this.listBox4.Invoke(new AddItemToListboxDelegate(this.addItemToMetricsConsoleListBox), o);
            }
            else
            {
                listBox4.Items.Add("Fetching instance " + System.Convert.ToString(instance_id));
                // Setting `TopIndex` to the last index scrolls the list so the newest line is
                // visible.
                listBox4.TopIndex = (listBox4.Items.Count - 1);
            }
            // `Convert.ToInt16` throws `OverflowException` above 32767. The unchecked casts to
            // `sbyte` and then to `byte` keep only the low 8 bits of the id. So 20 becomes 0x14,
            // 128 becomes 0x80, and 300 becomes 0x2C.
            sbyte instance = (sbyte)System.Convert.ToInt16(instance_id);
            
            by = new byte[] {
                0xAA, // Start of the packet
                0x50, // Destination address
                0x01, // Source address
                0x0D, // BMS command
                (byte)instance, // Instance id
                0x04, // 9, 10 is minCellVoltage
                0x00,
                0x04, // 11,12 is max disconnect voltage
                0x00,
                0x04, // 13, 14
                0x00,
                0x04, // 15 is Nx capacity, 16 is Ah out
                0x00,
                0x04, // 17, 18 is Ah In
                0x00,
                0x04,
                0x00, // 21, 22 is Wh In
                0x00, // Payload length (MSB)
                0xCC // end of packet
            };
            // `crc_array` refers to the same array as `by`, not a copy. Any bytes `calcCRC` writes
            // are therefore part of the packet `sendHexBmsCmd` sends.
            crc_array = by;
            calcCRC(crc_array, 18);
            sendHexBmsCmd(crc_array, 19);
        }

        private void requestAllMetrics()
        {
            /* Start the request sequence process:
                - Reset metric displays
                - Check instance values in file
                - Request instances
             */
            resetMetricsDisplay();

            // Count metric instances:
            Globals.nrOfInstances = 0;
            // A row counts as an instance only if its Cell ID cell is non-null and does not
            // convert to an empty string.
            for (int j = 0; j < batteryTesterGridView.Rows.Count; j++)
            {
                if (batteryTesterGridView.Rows[j].Cells[1].Value != null && Convert.ToString(batteryTesterGridView.Rows[j].Cells[1].Value) != "")
                {
                    Globals.nrOfInstances++;
                }
            }

            Globals.nrOfInstances = 4;


            // Get row of first instance in metrics table
            DataGridViewRow instanceRow = batteryTesterGridView.Rows[0];

            // Initialize metrics fetching
            int instanceId = 1;
            // Only instance 1 is requested from this method.
            Globals.instanceIDToFetch = instanceId;

            
            // These four fields are cleared so the metrics view is no longer tied to a previously
            // dropped or selected file. They start from instance 0 and zero instances.
            Globals.activeMetricsFileName = "";
            Globals.selectedMetricInstanceToDisplay = 0;
            Globals.selectedMetricsFileToDisplay = "";
            Globals.selectedMetricsFileNrOfInstances = 0;

            requestMetrics(Globals.instanceIDToFetch);
        }

        /// <summary>
        /// The overlay is added to the form's own controls, not to the tab control, so
        /// `BringToFront` puts it above the tab strip in z-order. It starts hidden.
        /// </summary>
        private void setupHidingOfTabs()
        {
            Globals.overlay = new OverlayControl();

            // Position it over the tab region
            Point pt = tabControl1.Location;
            Point tabLocation = tabControl1.Location;
            int pixelsRightX = 3;   // Mismatch in inserting into tab, saw off further right. slight hack....
            // The overlay takes the tab control's Y and its X plus 3 pixels. Its 420 by 21 size
            // covers a strip across the top of the tabs.
            Point hmm = new Point( tabLocation.X + pixelsRightX, pt.Y);
            Globals.overlay.Location = hmm;

            Size size = new Size(420, 21);
            Globals.overlay.Size = size;
            this.Controls.Add(Globals.overlay);
            Globals.overlay.BringToFront(); // Above the TabControl
            Globals.overlay.Visible = false;

            // Keep the instance from being collected by the garbage collector.
            GC.KeepAlive(this);
        }


        /// <summary>
        /// The lower bound is 1. From 3 it moves to 2 and redraws. At 1 it stays at 1 without
        /// redrawing. At 0, the value `requestAllMetrics` sets, it is raised to 1, also without
        /// redrawing.
        /// </summary>
        private void decrementSelectedMetricToDisplay()
        {
            if (Globals.selectedMetricInstanceToDisplay-1 >= 1)
            {
                Globals.selectedMetricInstanceToDisplay = Globals.selectedMetricInstanceToDisplay - 1;
                displayMetricData();
            }
            else
            {
                Globals.selectedMetricInstanceToDisplay = 1;
            }
        }

        /// <summary>
        /// The upper bound is the instance count of the selected file. With 4 instances, 3 moves to
        /// 4 and redraws, while 4 stays at 4. With a count of 0 and a current value of 0, the test
        /// 1 &lt;= 0 fails and the value is set back to 0 without redrawing.
        /// </summary>
        private void incrementSelectedMetricToDisplay()
        {
            if (Globals.selectedMetricInstanceToDisplay + 1 <= Globals.selectedMetricsFileNrOfInstances)
            {
                Globals.selectedMetricInstanceToDisplay = Globals.selectedMetricInstanceToDisplay + 1;
                displayMetricData();
            }
            else
            {
                Globals.selectedMetricInstanceToDisplay = Globals.selectedMetricsFileNrOfInstances;
            }
        }
    }
}
