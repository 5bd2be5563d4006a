/*
 * Loads one instance of a metrics text file into labelled text boxes and a shared integer matrix,
 * then draws that matrix in MetricsMatrix as 25 data rows by 4 columns, either as plain counts or
 * as day-hour-minute-second durations. displayMetricData fills Globals.MatrixData and sets
 * Globals.MatrixDataContainsActualData, and MetricsMatrix_Paint_cpp reads both on every repaint,
 * so new data only appears after the invalidation the loader requests.
 * Module1.metricsFormattingToggle is shared state that metricsToggleFormatting flips and the
 * painter reads. The remaining methods support recording: checked grid rows are appended to the
 * active recording files according to field checkboxes and presets, and recording ID counters are
 * kept as single-number text files in a Recordings folder under %APPDATA%. hideBatteryRiskyTools
 * hides controls and tabs and moves the remaining ones into the freed space.
 */
#pragma warning disable 109


namespace DiagTool {
    using winforms = global::System.Windows.Forms;
    using gdi = global::System.Drawing;
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    public partial class diag_form : winforms::Form
    {
        /// <summary>
        /// Reads one instance from the file named by Globals.selectedMetricsFileToDisplay. The
        /// expected layout is a 'name: count' line, one header line, then 40 lines per instance.
        /// Within an instance, 13 'name: value' lines fill text boxes in fixed order, and 20 lines
        /// of space-separated integers fill the matrix. A missing colon or a non-integer value
        /// throws.
        /// </summary>
        private void displayMetricData() {
            System.IO.StreamReader fileStream;
            string readString1 = null;   
            string readString2 = null;   
            string readString3 = null;   
            string[] parSplitString = null;   
            int[] Specific7LinesTemp = null;
            int i, j, t, k, l;
            int lineCounter;    //iterator 
            char [] delimeters1, delimeters2, delimeters3, delimeters4, delimeters5, delimeters6, delimeters7, delimeters8, delimeters9, delimeters10, delimeters11, delimeters12, delimeters13, delimeters14;
            string line = null;
            int selfrediv;
           

            // An empty path means no file is selected. Only the instance label is reset, and the
            // matrix keeps whatever it last held.
            if (Globals.selectedMetricsFileToDisplay == "") {  //no file loaded
                resetMetricsDisplay();
            } else {                    // a file was loaded in the display 
            
                fileStream = new System.IO.StreamReader(Globals.selectedMetricsFileToDisplay);    
               
                readString1 = fileStream.ReadLine(); // this line should always be the instance count maxAmountOfInstances

                delimeters1 = new char[] { ':' };
                // Split on ':' keeps the text between the first and second colon, so 'name: 3'
                // gives 3. A line with no colon throws IndexOutOfRangeException, and non-numeric
                // text throws FormatException. The count is stored but is not compared with the
                // selected instance here.
                Globals.selectedMetricsFileNrOfInstances = Convert.ToInt32(readString1.Split(delimeters1)[1].Trim());

                for (lineCounter = 0; lineCounter < 1; lineCounter++) { //skip the header line
                    line = fileStream.ReadLine();
                }

                //Skip to the selected Instance
                selfrediv = 40;
                // Instances are 1-based and each is taken to span exactly 40 raw lines, blank ones
                // included, so instance 3 skips 40 * 2 = 80 lines. An instance of 1 or less gives
                // a bound of zero or below, so nothing is skipped and the first instance is read.
                // Past the end of the file ReadLine returns null, and the next Split then throws
                // NullReferenceException.
                for (lineCounter = 0; lineCounter < selfrediv * (Globals.selectedMetricInstanceToDisplay-1); lineCounter++) {  //bypassing metric lines of the previous instances
                    line = fileStream.ReadLine();
                }

                delimeters3 = new char[] { ':' };
                // The next 13 lines are consumed strictly in this order, one per text box. Each
                // keeps only the trimmed text between its first and second colon, so a value that
                // itself contains a colon is cut at that colon.
                readString3 = fileStream.ReadLine();
                tbLifeSpan.Text = Convert.ToString(readString3.Split(delimeters3)[1].Trim());

                delimeters4 = new char[] { ':' };
                readString3 = fileStream.ReadLine();
                tbCyclesBeforeEOL.Text = Convert.ToString(readString3.Split(delimeters4)[1].Trim());

                delimeters5 = new char[] { ':' };
                readString3 = fileStream.ReadLine();
                tbIR100_110.Text = Convert.ToString(readString3.Split(delimeters5)[1].Trim());

                delimeters6 = new char[] { ':' };
                readString3 = fileStream.ReadLine();
                tbIR110_120.Text = Convert.ToString(readString3.Split(delimeters6)[1].Trim());

                delimeters7 = new char[] { ':' };
                readString3 = fileStream.ReadLine();
                tbIR120_130.Text = Convert.ToString(readString3.Split(delimeters7)[1].Trim());

                delimeters8 = new char[] { ':' };
                readString3 = fileStream.ReadLine();
                tbIR130_150.Text = Convert.ToString(readString3.Split(delimeters8)[1].Trim());

                delimeters9 = new char[] { ':' };
                readString3 = fileStream.ReadLine();
                tbIR150_175.Text = Convert.ToString(readString3.Split(delimeters9)[1].Trim());

                delimeters10 = new char[] { ':' };
                readString3 = fileStream.ReadLine();
                tbIR175_200.Text = Convert.ToString(readString3.Split(delimeters10)[1].Trim());

                delimeters11 = new char[] { ':' };
                readString3 = fileStream.ReadLine();
                tbIR200_225.Text = Convert.ToString(readString3.Split(delimeters11)[1].Trim());

                delimeters12 = new char[] { ':' };
                readString3 = fileStream.ReadLine();
                tbIROver225.Text = Convert.ToString(readString3.Split(delimeters12)[1].Trim());

                delimeters13 = new char[] { ':' };
                readString3 = fileStream.ReadLine();
                tbSecsInUndervoltage.Text = Convert.ToString(readString3.Split(delimeters13)[1].Trim());

                delimeters14 = new char[] { ':' };
                readString3 = fileStream.ReadLine();
                tbSecsInOvervoltage.Text = Convert.ToString(readString3.Split(delimeters14)[1].Trim());

                // This last labelled line reuses the previous delimiter array, which also holds
                // only ':'.
                readString3 = fileStream.ReadLine();
                tbSecsInSub01C.Text = Convert.ToString(readString3.Split(delimeters14)[1].Trim());

                // The flag is raised before the matrix is parsed. MetricsMatrix_Paint_cpp draws
                // MatrixData only while the flag is true, and nothing in this method lowers it.
                Globals.MatrixDataContainsActualData = true;

                // There are 5 chunks of linesPerChunk = 4 non-empty lines each, 20 matrix lines in
                // all.
                int firstChunkLine = 1, lastChunkLine = 4;
                int matrixRowStride = 5;   //rows between the values of one line
                MetricsMatrix.SuspendLayout();  //suspend painting till its done 
                int linesPerChunk = lastChunkLine - firstChunkLine + 1;
                // Chunk i fills rows i, i+5, i+10 and so on of MatrixData. A token's position
                // within its line picks which of those rows, and the line's position within the
                // chunk picks the column. Globals.MatrixData must already be allocated large
                // enough, because no index is checked here.
                for (i = 0; i < 5; i++) {  

                    for (lineCounter = 0; lineCounter < linesPerChunk;lineCounter++) { //each line of a chunk fills one matrix column

                        // End of file breaks only this inner loop. Each later chunk then reads
                        // null again at once, so cells not reached keep their previous values.
                        readString2 = fileStream.ReadLine();
                        if (readString2 == null) { //end of file reached
                            break;
                        }
                        // A blank line is not counted: lineCounter is decremented before continue
                        // increments it again, so the next non-empty line lands in the same
                        // column.
                        if (readString2 == "" || readString2 == null) { //edge cases                            
                            lineCounter = lineCounter - 1;
                            continue;
                        }
                            
                        delimeters2 = new char[] { ' ' };

                        // RemoveEmptyEntries lets numbers be separated by any run of spaces. Every
                        // token must parse as an int, or Convert.ToInt32 throws.
                        parSplitString = readString2.Split(delimeters2, StringSplitOptions.RemoveEmptyEntries);
                        Specific7LinesTemp = new int[parSplitString.Length];

                        for (t = 0; t < parSplitString.Length; t++) {
                            Specific7LinesTemp[t] = Convert.ToInt32(parSplitString[t]);  
                        }

                        for (j = 0; j < Specific7LinesTemp.Length; j++) { 

                            // Example: in chunk i = 2, the fourth line (lineCounter = 3) and its
                            // second token (j = 1) go to MatrixData[2 + 1 * 5][3], which is
                            // MatrixData[7][3]. Five tokens per line across the five chunks cover
                            // rows 0 to 24.
                            k = i + j * matrixRowStride; //i is the row inside a block of five rows, j picks the block
                            l = lineCounter;

                            Globals.MatrixData[k][l] = Specific7LinesTemp[j];

                        }  
                    }                  
                }

                // ResumeLayout(true) applies any pending layout, and Invalidate queues a repaint.
                // MetricsMatrix_Paint_cpp draws the new MatrixData during that repaint.
                MetricsMatrix.ResumeLayout(true); //resume painting, true means we want to paint now
                MetricsMatrix.Invalidate(); //will take care of painting later

                //Set text on top, after loading new file and closing previous one
                label143.Text = "Instance: " + Convert.ToString(Globals.selectedMetricInstanceToDisplay);
                if (fileStream != null) {  
                    fileStream.Dispose(); 
                }
                
            }       
          

            // GC.KeepAlive(this) keeps the form reachable until this point and has no other
            // effect. The same call ends most methods here.
            GC.KeepAlive(this);

        }

        /// <summary>
        /// Paint handler for MetricsMatrix. It draws the separator lines, then, once a file has
        /// been loaded, writes each MatrixData value centred in its cell. Positions are recomputed
        /// from the control's current column widths and row heights on every paint, so they follow
        /// resizing without stored state. The handler needs at least 5 columns and 26 rows, since
        /// it indexes widths up to [4] and heights up to [25].
        /// </summary>
        private void MetricsMatrix_Paint_cpp(object sender, PaintEventArgs e) { 
            bool dataToDisplay = true;
            int[] xDataSplit = null, yHeaderLineSplit = null;
            float[] percentSpaceAroundData;
            int roundingOffset;
            int currentXPosition, currentYPosition, i, t, counterX, counterY, matrixColumnIterator, startPositionModifier, 
                matrixRowIterator, readMetricStartPositionModifier, matrixStartY, emptySpace;
            string NewMetrics;
            Pen blackline = null;
            StringFormat textFormat = null;
            int [] columnWidths = null, rowHeights = null, matrixMetricColStartPoseX = null; 
            
            SolidBrush blackBrush = null;
            float[] matrixMetricColStartingPosePercentMax;
            columnWidths = null;
            rowHeights = null;
            blackline = null;

            xDataSplit = null;
            textFormat = null;
            matrixMetricColStartPoseX = null;
            matrixMetricColStartingPosePercentMax = null;
            blackBrush = null;
            textFormat = null;
            NewMetrics = null;
            Graphics paintgraph;
            paintgraph = e.Graphics;
            columnWidths = MetricsMatrix.GetColumnWidths();
            rowHeights = MetricsMatrix.GetRowHeights();


            blackline = new Pen((gdi::Color.Black), 2); //base line colour and drawing

            // Each vertical line sits at the right edge of column a, found by summing widths 0
            // through a. With a = 0 it separates the label column from the data, and with a = 4 it
            // closes the fourth data column.
            yHeaderLineSplit = new int[] { 0,4 };  //this gives me the lines I draw

            foreach (int a in yHeaderLineSplit)  //each amount of lines 
            {
                currentXPosition = 0;

                for (i = 0; i <= a; i++)   //positioning of the line on X
                {
                    currentXPosition = currentXPosition + columnWidths[i];
                }

                paintgraph.DrawLine(blackline, currentXPosition, 0, currentXPosition, this.MetricsMatrix.Height);   //the line that separates
            }

            // Horizontal lines sit at the bottom edges of rows 0, 5, 10, 15, 20 and 25. This
            // separates the header row and groups the 25 data rows in blocks of five, the same
            // five-row stride displayMetricData uses when it fills MatrixData.
            xDataSplit = new int[] { 0, 5, 10, 15, 20, 25 };   //six lines horizontal

            foreach (int a in xDataSplit) 
            {
                currentYPosition = 0;

                for (i = 0; i <= a; i++) //position
                {
                    currentYPosition = currentYPosition + rowHeights[i]; 
                }

                paintgraph.DrawLine(blackline, 0, currentYPosition, this.MetricsMatrix.Width, currentYPosition);
            }
            blackline.Dispose();

            // Until displayMetricData has set this flag, only the grid lines are drawn.
            if (Globals.MatrixDataContainsActualData == dataToDisplay) {  //from the file selected
                counterY = 25; //amount of rows
                counterX = 4; //amount of collumns
                roundingOffset = 6; //amount of column sections
                percentSpaceAroundData = new float[]  //share of the width for each column section
                { 
                    0.15f, 
                    0.175f,
                    0.175f,
                    0.175f,
                    0.175f,
                    0.15f
                };
                matrixMetricColStartingPosePercentMax = percentSpaceAroundData;
                matrixMetricColStartPoseX = new int[roundingOffset + 1]; //start position of each column section
                matrixMetricColStartPoseX[0] = 0;
          
              
                for (i = 0; i < roundingOffset; i++) {
                    matrixMetricColStartPoseX[i + 1] = matrixMetricColStartPoseX[i] + (int)(matrixMetricColStartingPosePercentMax[i] * ClientSize.Width); //this is the position of where it starts writing
                }

                matrixStartY = ClientSize.Height / counterY;
                blackBrush = new SolidBrush(gdi::Color.Black);
                textFormat = new StringFormat();
                textFormat.Alignment = StringAlignment.Center;
                textFormat.LineAlignment = StringAlignment.Center;

                // Table row r (1 to 25) shows MatrixData[r - 1], leaving table row 0 for headers.
                // The cell's top is the sum of the heights of rows 0 to r - 1, and its height is
                // that of row r.
                for (matrixRowIterator = 1; matrixRowIterator < counterY + 1; matrixRowIterator++)
                {
                    
                    currentYPosition = this.MetricsMatrix.GetRowHeights()[matrixRowIterator]; 
                    startPositionModifier = 0;
                    for (readMetricStartPositionModifier = 0; readMetricStartPositionModifier < matrixRowIterator; readMetricStartPositionModifier++)
                        startPositionModifier = startPositionModifier + this.MetricsMatrix.GetRowHeights()[readMetricStartPositionModifier];    

                    // Data column c (0 to 3) is drawn in table column c + 1, at x equal to the sum
                    // of widths 0 through c. Example: r = 1 and c = 0 give x = widths[0] and y =
                    // heights[0], with a cell of widths[1] by heights[1] holding MatrixData[0][0].
                    for (matrixColumnIterator = 0; matrixColumnIterator < counterX; matrixColumnIterator++)
                    {
                        currentXPosition = 0; 
                        emptySpace = matrixColumnIterator + 1; 
                        

                        for (t = 0; t < emptySpace; t++) {
                            currentXPosition = currentXPosition + this.MetricsMatrix.GetColumnWidths()[t];

                        }

                        
                        Rectangle rect = new Rectangle(currentXPosition, startPositionModifier, this.MetricsMatrix.GetColumnWidths()[emptySpace], currentYPosition);

                        NewMetrics = "";
                        // A toggle value of 0 shows values as durations, and any other value shows
                        // plain integers. metricsToggleFormatting flips the toggle and repaints.
                        if(Module1.metricsFormattingToggle == 0) {
                            NewMetrics = metricsSecondsFormatting(Globals.MatrixData[matrixRowIterator - 1][matrixColumnIterator]); 
                        }
                        else {
                            NewMetrics = Convert.ToString(Globals.MatrixData[matrixRowIterator - 1][matrixColumnIterator]);

                        }

                        paintgraph.DrawString(NewMetrics, Font,
                               blackBrush, rect, textFormat);
                    }
                }
                blackBrush.Dispose();
                textFormat.Dispose();
            }
            
            GC.KeepAlive(this);         
        } 

        /// <summary>
        /// Splits a count of seconds into days, hours, minutes and seconds by successive division
        /// and remainder. Example: 90061 gives 1 day (remainder 3661), 1 hour (remainder 61), 1
        /// minute and 1 second, so '1d1h1m1s'. Zero gives '0d0h0m0s'. Because C# division truncates
        /// toward zero, negative input gives negative parts, so -61 becomes '0d0h-1m-1s'.
        /// </summary>
        private string metricsSecondsFormatting(int totalSeconds) {  //format seconds of matrix fields to d h m s
            int minutes, hours, seconds, days;
            days = totalSeconds / 86400;
            totalSeconds = totalSeconds % 86400;
            hours = totalSeconds / 3600;
            totalSeconds = totalSeconds % 3600;
            minutes = totalSeconds / 60;
            seconds = totalSeconds % 60;
            string formattedString = string.Format("{0}d{1}h{2}m{3}s", days, hours, minutes, seconds);

            GC.KeepAlive(this);
            return formattedString;

        }

        /// <summary>
        /// Flips the shared format flag between 0 and 1, and any value other than 0 becomes 0. The
        /// Invalidate call is what makes the change visible, because the painter reads the flag
        /// only while painting.
        /// </summary>
        private void metricsToggleFormatting() {
            if (Module1.metricsFormattingToggle == 0)
            {
                Module1.metricsFormattingToggle = 1;
            }
            else
            {
                Module1.metricsFormattingToggle = 0;
            } 
            MetricsMatrix.Invalidate(); //repaint
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Clamps the battery count to at most 10 and writes the result into both text boxes.
        /// Example: '14' leaves both at '10', and '7' stays '7'. Values are not limited from below.
        /// Text that fails the integer check leaves both boxes unchanged. The check reads the
        /// sender's text while the value is parsed from tbNumBat, so this expects tbNumBat as the
        /// sender.
        /// </summary>
        private void tbNumBat_EnterKeyPressed(object sender) {
            if (!Module1.isInteger(((winforms::TextBox)sender).Text)) {
                GC.KeepAlive(this);
                return;
            };
            int convertedBatNumberValue = Convert.ToInt32(tbNumBat.Text); //this will always be int, check earlier 
            if (convertedBatNumberValue >= 10) {
                tbSentBMSInfoBattInParallel.Text = Convert.ToString(10);
            }
            else {
                tbSentBMSInfoBattInParallel.Text = tbNumBat.Text;
            }

            tbNumBat.Text = tbSentBMSInfoBattInParallel.Text;   //max is 10 since we dont have any devices with more than ten in parallel I think (we dont have 20 291ah more for testing)
            GC.KeepAlive(this);
        }

        private void startBMSTimer() {
            timerBMS.Start();
            GC.KeepAlive(this);

        }

        /// <summary>
        /// Only the instance label is reset. The metric text boxes, MatrixData and the loaded-data
        /// flag keep their values, so a later repaint still draws the last matrix.
        /// </summary>
        private void resetMetricsDisplay() {
            label143.Text = "Instance: -";
            GC.KeepAlive(this);

        }

        /// <summary>
        /// Overwrites the whole file with the decimal text of Module1.RecordingUniqueID.
        /// File.WriteAllText throws DirectoryNotFoundException if the Recordings folder does not
        /// exist. The path mixes backslashes and a forward slash, and Windows accepts both as
        /// separators.
        /// </summary>
        private void updateRecordingIDFile() {
            string idFilePath = null;
            idFilePath = Environment.ExpandEnvironmentVariables(("%APPDATA%\\Braratia Energy\\Lithium NG Service Tool\\Recordings" + "/" + "recordingBatteryTesterIDMetadata.txt"));
            File.WriteAllText(idFilePath, Convert.ToString(Module1.RecordingUniqueID));
            GC.KeepAlive(this);
        }
 
        /// <summary>
        /// Works like updateRecordingIDFile, but for the battery data monitor counter and its own
        /// file, which createRecordingBattDataMonitorIDFile creates and reads back.
        /// </summary>
        private void updateRecordingIDFileBattDataMonitor() {
            string idFilePath = null;
            idFilePath = Environment.ExpandEnvironmentVariables(("%APPDATA%\\Braratia Energy\\Lithium NG Service Tool\\Recordings" + "/" + "recordingBattDataMonitorIDMetadata.txt"));
            File.WriteAllText(idFilePath, Convert.ToString(Module1.RecordingUniqueIDBattDataMonitor));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Hides the listed controls, removes the Actions, Calibration and Metrics tab pages, and
        /// moves the remaining layout into the freed space. Each call repeats the layout changes:
        /// the four checkboxes per tab shift another 117 pixels left and each grid grows another
        /// 147 pixels.
        /// </summary>
        private void hideBatteryRiskyTools() {
            groupBox10.Visible = false;    //transfer log guy
            groupBox11.Visible = false;    // slave enum
            listBox1.Visible = false;       // slave enum console
            cbForceUpdate.Visible = false;  //firmware update guy
            sysVoltage.Visible = false;
            label7.Visible = false;
            label2.Visible = false;
            button7.Visible = false;
            buttonSendFw.Visible = false;
            buttonStartUpdate.Visible = false;
            buttonEndUpdate.Visible = false;
            buttonEnterBoot.Visible = false;
            ZeroCurrentCalibration.Visible = false; //compensation feature (intelligent compensation)
            IncCurrentGain.Visible = false;
            DefaultCurrentGain.Visible = false;
            DecCurrentGain.Visible = false;
            textBatV.Visible = false;  //"text"
            tbTotalCurrent.Visible = false;
            label11.Visible = false;
            label12.Visible = false;
            label89.Visible = false;
            label10.Visible = false;
            label50.Visible = false;
            label91.Visible = false;
            textBalSetP.Visible = false;  //"text"
            tbSetting.Visible = false; //"text"
            label13.Visible = false;
            label51.Visible = false;
            cbBatteryTesterBal.Visible = false;
            cbBatteryTesterStatus.Visible = false;

            //extend the battery grid window size by label + combinedLocation + spaceForgroupbox
            int temp = cbBatteryTesterSerial.Location.Y;
            // Location is a struct, so a new Point is assigned. Each of these checkboxes moves 117
            // pixels left and keeps its Y position.
            cbBatteryTesterSerial.Location = new System.Drawing.Point(cbBatteryTesterSerial.Location.X - 117, temp);

            int temp2 = cbBatteryTesterFirmware.Location.Y;
            cbBatteryTesterFirmware.Location = new System.Drawing.Point(cbBatteryTesterFirmware.Location.X - 117, temp2);

            int temp3 = cbBatteryTesterProdID.Location.Y;
            cbBatteryTesterProdID.Location = new System.Drawing.Point(cbBatteryTesterProdID.Location.X - 117, temp3);

            int temp4 = cbBatteryTesterBootloader.Location.Y;
            cbBatteryTesterBootloader.Location = new System.Drawing.Point(cbBatteryTesterBootloader.Location.X - 117, temp4);

            var temp5 = batteryTesterGridView.Size;    //battery tester/battery setting grid resize
            batteryTesterGridView.Size = new System.Drawing.Size(temp5.Width, temp5.Height + 147); //its one pixel off from what I calculated + labelheight

            //now the other tab
            cbBatteryTesterBalBattDataMonitor.Visible = false;
            cbBatteryTesterStatusBattDataMonitor.Visible = false;


            int temp9 = cbBatteryTesterSerialBattDataMonitor.Location.Y;
            cbBatteryTesterSerialBattDataMonitor.Location = new System.Drawing.Point(cbBatteryTesterSerialBattDataMonitor.Location.X - 117, temp9);

            int temp10 = cbBatteryTesterFirmwareBattDataMonitor.Location.Y;
            cbBatteryTesterFirmwareBattDataMonitor.Location = new System.Drawing.Point(cbBatteryTesterFirmwareBattDataMonitor.Location.X - 117, temp10);

            int temp11 = cbBatteryTesterProdIDBattDataMonitor.Location.Y;
            cbBatteryTesterProdIDBattDataMonitor.Location = new System.Drawing.Point(cbBatteryTesterProdIDBattDataMonitor.Location.X - 117, temp11);

            int temp12 = cbBatteryTesterBootloaderBattDataMonitor.Location.Y;
            cbBatteryTesterBootloaderBattDataMonitor.Location = new System.Drawing.Point(cbBatteryTesterBootloaderBattDataMonitor.Location.X - 117, temp12);

            var temp13 = BattDataMonitorGridView.Size;    //battery tester/battery setting grid resize
            BattDataMonitorGridView.Size = new System.Drawing.Size(temp13.Width, temp13.Height + 147); //its one pixel off from what I calculated + labelheight


            tbSnifferBMSstatus.Visible = false;
            label62.Visible = false;
            cbStopSendingMeasurementRequest.Visible = false;
            // Removing a page from TabPages takes it out of the tab control. The page object and
            // its controls still exist and can be added back.
            tabControl1.TabPages.Remove(tabActions);
            tabControl1.TabPages.Remove(tabCalibration);
            tabControl1.TabPages.Remove(tabMetrics);
            tbCellType.Visible = false;
            label1.Visible = false;
            nrOfBatteriesLabel.Visible = false;  // MAX 16 BATT PER PARALLEL
            tbNumBat.Visible = false;
            Max16BattLabel.Visible = false;
            label39.Visible = false;
            tbSentBMSInfoBattInParallel.Visible = false;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Setting TopIndex to the last index scrolls the list so the newest item is in view.
        /// </summary>
        private void addItemToMetricsConsoleListBox(string item) {
            listBox4.Items.Add(item);
            listBox4.TopIndex = listBox4.Items.Count - 1;
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Sets the checkbox cell in column 0 of every row to the state of cbToggleSelection. Any
        /// open cell edit is ended first, so the edit in progress does not compete with the values
        /// written below.
        /// </summary>
        private void RecordingToggleSelectionBatteryTester() {
            int i;
            winforms::DataGridViewRow row = null;
            
            if (this.batteryTesterGridView.IsCurrentCellInEditMode)
            {
                this.batteryTesterGridView.EndEdit();
            }
            
            for (i = 0; i < this.batteryTesterGridView.Rows.Count; i++) {
                row = this.batteryTesterGridView.Rows[i];

                row.Cells[0].Value = cbToggleSelection.Checked; 
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Works like RecordingToggleSelectionBatteryTester, but for the battery data monitor grid
        /// and its own toggle checkbox.
        /// </summary>
        private void RecordingToggleSelectionBattDataMonitor() {

            int i;
            winforms::DataGridViewRow row = null;
            if (this.BattDataMonitorGridView.IsCurrentCellInEditMode)
            {
                this.BattDataMonitorGridView.EndEdit();
            }
            for (i = 0; i < this.BattDataMonitorGridView.Rows.Count; i++) {
                row = this.BattDataMonitorGridView.Rows[i];

                row.Cells[0].Value = cbToggleSelectionBattDataMonitor.Checked; 
            }

            GC.KeepAlive(this);
        }


        /// <summary>
        /// Applies a preset to the ten field checkboxes that updateActiveRecordingFileBatteryTester
        /// consults. Index 0 checks the first six, record ID through status, and clears serial,
        /// firmware, product ID and bootloader; 1 checks all ten; 2 clears all ten. Any other index
        /// changes nothing.
        /// </summary>
        private void updateRecordingPresetBatteryTester(int index) {
            // 0 = Normal, 1 = All, 2 = None
            
            if (index == 0) {
                cbBatteryTesterRecordID.Checked = true;
                cbBatteryTesterVoltage.Checked = true;
                cbBatteryTesterCurrent.Checked = true;
                cbBatteryTesterTemp.Checked = true;
                cbBatteryTesterBal.Checked = true;
                cbBatteryTesterStatus.Checked = true;
                cbBatteryTesterSerial.Checked = false;
                cbBatteryTesterFirmware.Checked = false;
                cbBatteryTesterProdID.Checked = false;
                cbBatteryTesterBootloader.Checked = false;
            }
            if (index == 1) {
                cbBatteryTesterRecordID.Checked = true;
                cbBatteryTesterVoltage.Checked = true;
                cbBatteryTesterCurrent.Checked = true;
                cbBatteryTesterTemp.Checked = true;
                cbBatteryTesterBal.Checked = true;
                cbBatteryTesterStatus.Checked = true;
                cbBatteryTesterSerial.Checked = true;
                cbBatteryTesterFirmware.Checked = true;
                cbBatteryTesterProdID.Checked = true;
                cbBatteryTesterBootloader.Checked = true;
            }
            if (index == 2) {
                cbBatteryTesterRecordID.Checked = false;
                cbBatteryTesterVoltage.Checked = false;
                cbBatteryTesterCurrent.Checked = false;
                cbBatteryTesterTemp.Checked = false;
                cbBatteryTesterBal.Checked = false;
                cbBatteryTesterStatus.Checked = false;
                cbBatteryTesterSerial.Checked = false;
                cbBatteryTesterFirmware.Checked = false;
                cbBatteryTesterProdID.Checked = false;
                cbBatteryTesterBootloader.Checked = false;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Applies the same three presets to the battery data monitor checkboxes, which
        /// updateActiveRecordingFileBattDataMonitor reads.
        /// </summary>
        private void updateRecordingPresetBattDataMonitor(int index) {
            // 0 = Normal, 1 = All, 2 = None
            
            if (index == 0) {
                cbBatteryTesterRecordIDBattDataMonitor.Checked = true;
                cbBatteryTesterVoltageBattDataMonitor.Checked = true;
                cbBatteryTesterCurrentBattDataMonitor.Checked = true;
                cbBatteryTesterTempBattDataMonitor.Checked = true;
                cbBatteryTesterBalBattDataMonitor.Checked = true;
                cbBatteryTesterStatusBattDataMonitor.Checked = true;
                cbBatteryTesterSerialBattDataMonitor.Checked = false;
                cbBatteryTesterFirmwareBattDataMonitor.Checked = false;
                cbBatteryTesterProdIDBattDataMonitor.Checked = false;
                cbBatteryTesterBootloaderBattDataMonitor.Checked = false;
            }
            if (index == 1) {
                cbBatteryTesterRecordIDBattDataMonitor.Checked = true;
                cbBatteryTesterVoltageBattDataMonitor.Checked = true;
                cbBatteryTesterCurrentBattDataMonitor.Checked = true;
                cbBatteryTesterTempBattDataMonitor.Checked = true;
                cbBatteryTesterBalBattDataMonitor.Checked = true;
                cbBatteryTesterStatusBattDataMonitor.Checked = true;
                cbBatteryTesterSerialBattDataMonitor.Checked = true;
                cbBatteryTesterFirmwareBattDataMonitor.Checked = true;
                cbBatteryTesterProdIDBattDataMonitor.Checked = true;
                cbBatteryTesterBootloaderBattDataMonitor.Checked = true;
            }
            if (index == 2) {
                cbBatteryTesterRecordIDBattDataMonitor.Checked = false;
                cbBatteryTesterVoltageBattDataMonitor.Checked = false;
                cbBatteryTesterCurrentBattDataMonitor.Checked = false;
                cbBatteryTesterTempBattDataMonitor.Checked = false;
                cbBatteryTesterBalBattDataMonitor.Checked = false;
                cbBatteryTesterStatusBattDataMonitor.Checked = false;
                cbBatteryTesterSerialBattDataMonitor.Checked = false;
                cbBatteryTesterFirmwareBattDataMonitor.Checked = false;
                cbBatteryTesterProdIDBattDataMonitor.Checked = false;
                cbBatteryTesterBootloaderBattDataMonitor.Checked = false;
            }
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Appends the checked rows of the battery tester grid to the active recording file, but
        /// only when a file name is set and recording is on. All selected rows go onto one text
        /// line, each value prefixed by a space. A line break is written only when a row with an
        /// empty column 1 is reached, which also ends the pass.
        /// </summary>
        private void updateActiveRecordingFileBatteryTester() {
            bool dataToRecord = true;
            winforms::DataGridViewRow readRow = null;
            int j;
            System.IO.StreamWriter file1 = null;
            readRow = null;
            LoggingOrderEnum recordingToggle;

            int loopCounter, type;
            bool recordSelectedStacks;
            Exception readException = null;
            if ((Globals.activeFileName != "") && Module1.recording){
                recordingToggle = LoggingOrderEnum.RecordStart; //same in both files
                        
                // Passing true opens the file for appending and creates it if absent. Each call
                // opens and closes the file again.
                file1 = new System.IO.StreamWriter(Globals.activeFileName, true);

                for (loopCounter = 0; loopCounter < this.batteryTesterGridView.Rows.Count; loopCounter++) {
                    readRow = this.batteryTesterGridView.Rows[loopCounter];

                    // A row with an empty column 1 counts as the end of the data. The line is
                    // terminated and the file closed before returning, so rows after it are not
                    // written.
                    if (readRow.Cells[1].Value == null) {

                        file1.WriteLine("");
                        file1.Close();
                        GC.KeepAlive(this);
                        return;
                    }
                    
                    recordSelectedStacks = false;
                    try {
                        // Convert.ToBoolean returns false for a null cell. A value it cannot
                        // convert throws and is caught here, so that row is skipped without
                        // stopping the recording.
                        recordSelectedStacks = Convert.ToBoolean(readRow.Cells[0].Value);
                    }
                    catch (Exception e) {
                        readException = e;
                        recordSelectedStacks = false;
                    }

                    if (recordSelectedStacks != dataToRecord)
                    {
                        continue;
                    }

                    for (j = 1; j < readRow.Cells.Count; j++)
                    {
                        // type is the column index minus one. Columns 1 to 4 map to cases 0 to 3
                        // and are written from the same cell, while columns 5 and 6 (cases 4 and
                        // 5) write nothing.
                        type = readRow.Cells[j].ColumnIndex;
                        type = type - 1; //bc the actual record ID is row0

                        switch (type)
                        {
                            case 0:
                                recordingToggle = LoggingOrderEnum.RecordID;
                                if (cbBatteryTesterRecordID.Checked) {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j].Value) );
                                }
                                break;
                            case 1:
                                recordingToggle = LoggingOrderEnum.RecordVoltage;
                                if (cbBatteryTesterVoltage.Checked) {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j].Value) );
                                }
                                break;
                            case 2: 
                                recordingToggle = LoggingOrderEnum.RecordCurrent;
                                if (cbBatteryTesterCurrent.Checked)
                                {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j].Value));
                                }
                                break;
                            case 3:
                                recordingToggle = LoggingOrderEnum.RecordTemp;
                                if (cbBatteryTesterTemp.Checked)
                                {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j].Value));
                                }
                                break;
                            case 4:
                                break;
                            case 5:
                                break;
                            // Cases 6 to 9 write the cell two columns to the left. At j = 7 (case
                            // 6) the serial checkbox controls whether Cells[5] is written, and at
                            // j = 10 (case 9) the bootloader checkbox controls Cells[8].
                            case 6: 
                                recordingToggle = LoggingOrderEnum.RecordSerial;
                                if (cbBatteryTesterSerial.Checked) {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j-2].Value));
                                }
                                break;
                            case 7:
                                recordingToggle = LoggingOrderEnum.RecordFirmware;
                                if (cbBatteryTesterFirmware.Checked) {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j-2].Value));
                                }
                                break;
                            case 8:
                                recordingToggle = LoggingOrderEnum.RecordProdID;
                                if (cbBatteryTesterProdID.Checked) {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j-2].Value));
                                }
                                break;
                            case 9:
                                recordingToggle = LoggingOrderEnum.RecordBootloader;
                                if (cbBatteryTesterBootloader.Checked) {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j - 2].Value));
                                }
                                break;
                        }
                        
                        // Case 9 is the last field, so the cell loop stops there even if the row
                        // has more columns. Case 0 of the next row resets recordingToggle before
                        // this check runs again.
                        if(recordingToggle == LoggingOrderEnum.RecordBootloader) { 
                            break; //all items recorded? break
                        }
                    }
                }    
                // Closing flushes the buffered writes. On this path no line break has been added,
                // so the file still ends mid-line.
                file1.Close();
            }
            GC.KeepAlive(this);   
        }

        /// <summary>
        /// Works like updateActiveRecordingFileBatteryTester, but with the battery data monitor
        /// grid, file name, recording flag and field checkboxes.
        /// </summary>
        private void updateActiveRecordingFileBattDataMonitor() {
            bool dataToRecord = true;
            winforms::DataGridViewRow readRow = null;
            int j;
            System.IO.StreamWriter file1 = null;
            readRow = null;
            LoggingOrderEnum recordingToggle;

            int loopCounter, type;
            bool recordSelectedStacks;
            Exception readException = null;
            if ((Globals.activeFileNameBattDataMonitor != "" )  && Module1.recordingBattDataMonitor)
            {
                recordingToggle = LoggingOrderEnum.RecordStart; //same in both files
                        
                file1 = new System.IO.StreamWriter(Globals.activeFileNameBattDataMonitor, true);
                for (loopCounter = 0; loopCounter < this.BattDataMonitorGridView.Rows.Count; loopCounter++) {
                    readRow = this.BattDataMonitorGridView.Rows[loopCounter];

                    if (readRow.Cells[1].Value == null) {

                        file1.WriteLine("");
                        file1.Close();
                        GC.KeepAlive(this);
                        return;
                    }
                    
                    recordSelectedStacks = false;
                    try {
                        recordSelectedStacks = Convert.ToBoolean(readRow.Cells[0].Value);
                    }
                    catch (Exception e) {
                        readException = e;
                        recordSelectedStacks = false;
                    }

                    if (recordSelectedStacks != dataToRecord)
                    {
                        continue;
                    }

                    for (j = 1; j < readRow.Cells.Count; j++)
                    {
                        type = readRow.Cells[j].ColumnIndex;
                        type = type - 1; //bc the actual record ID is row0

                        switch (type)
                        {
                            case 0:
                                recordingToggle = LoggingOrderEnum.RecordID;
                                if (cbBatteryTesterRecordIDBattDataMonitor.Checked) {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j].Value) );
                                }
                                break;
                            case 1:
                                recordingToggle = LoggingOrderEnum.RecordVoltage;
                                if (cbBatteryTesterVoltageBattDataMonitor.Checked) {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j].Value) );
                                }
                                break;
                            case 2: 
                                recordingToggle = LoggingOrderEnum.RecordCurrent;
                                if (cbBatteryTesterCurrentBattDataMonitor.Checked)
                                {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j].Value));
                                }
                                break;
                            case 3:
                                recordingToggle = LoggingOrderEnum.RecordTemp;
                                if (cbBatteryTesterTempBattDataMonitor.Checked)
                                {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j].Value));
                                }
                                break;
                            case 4:
                                break;
                            case 5:
                                break;
                            case 6: 
                                recordingToggle = LoggingOrderEnum.RecordSerial;
                                if (cbBatteryTesterSerialBattDataMonitor.Checked) {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j-2].Value));
                                }
                                break;
                            case 7:
                                recordingToggle = LoggingOrderEnum.RecordFirmware;
                                if (cbBatteryTesterFirmwareBattDataMonitor.Checked) {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j-2].Value));
                                }
                                break;
                            case 8:
                                recordingToggle = LoggingOrderEnum.RecordProdID;
                                if (cbBatteryTesterProdIDBattDataMonitor.Checked) {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j-2].Value));
                                }
                                break;
                            case 9:
                                recordingToggle = LoggingOrderEnum.RecordBootloader;
                                if (cbBatteryTesterBootloaderBattDataMonitor.Checked) {
                                    file1.Write(" " + Convert.ToString(readRow.Cells[j - 2].Value));
                                }
                                break;
                        }
                        
                        if(recordingToggle == LoggingOrderEnum.RecordBootloader) {
                            break;
                        }
                    }
                }    
                file1.Close();
            }
            GC.KeepAlive(this);   
        }

        private void refreshMetricsListview() {
        }


        /// <summary>
        /// Makes sure the Recordings folder and the battery data monitor ID file exist, then loads
        /// the counter into Module1.RecordingUniqueIDBattDataMonitor. A new file starts as '0' with
        /// the counter set to 0, and an existing file has its first line parsed. Globals.Initialize
        /// runs first on every call.
        /// </summary>
        private void createRecordingBattDataMonitorIDFile() {
            string folder = null;
            string idFilePath = null;
            System.IO.StreamReader file1 = null;
            string line = null;
            

            Globals.Initialize();   
            folder = Environment.ExpandEnvironmentVariables(("%APPDATA%" + "\\" + "Braratia Energy"+ "\\" +"Lithium NG Service Tool"+ "\\" +"Recordings"));

            idFilePath = folder + "\\recordingBattDataMonitorIDMetadata.txt";

            // Directory.CreateDirectory also creates any missing parent folders of the path.
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            if (!File.Exists(idFilePath))
            {
                File.WriteAllText(idFilePath, "0");
                Module1.RecordingUniqueIDBattDataMonitor = 0; 

            } else
            {

                file1 = File.OpenText(idFilePath);
                // An empty file makes ReadLine return null, and Convert.ToInt32 of a null string
                // returns 0, so the counter then starts at 0.
                line = file1.ReadLine();
                file1.Close();
                // Only the first line is read, and it must be an integer. Otherwise
                // Convert.ToInt32 throws.
                Module1.RecordingUniqueIDBattDataMonitor = Convert.ToInt32(line);
            }

            GC.KeepAlive(this);
        }
    
    }
}
