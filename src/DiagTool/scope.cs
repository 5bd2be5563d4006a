/*
 * A Windows Forms scope window plots four named channels as chart line series and exports the
 * plotted samples through an LTSpice formatter. The constructor builds one series, two checkboxes
 * and one formatter channel for each name in channels, all in the same order, so a channel number
 * passed to Add is also the series index. Callers push samples with Add and wipe them with Clear.
 * The Export button picks a writer from the chosen file extension, and each writer first hands
 * every chart series to the formatter's GrabData. Dispose releases the components container and
 * the formatter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms;
using System.IO;

namespace DiagTool
{
    public class scope : Form
    {
        private Button cmdClear;
        private Button cmdExport;
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Created in the constructor and disposed and set to null in nr, so it is only usable
        /// between those two points.
        /// </summary>
        private LTSpice.FormatterLTSpice lt;

        /// <summary>
        /// Array order fixes each channel's index. Names starting with "I" go on the secondary Y
        /// axis and get their axis box checked.
        /// </summary>
        static string[] channels = { "VCell1", "VCell2", "IConvL", "IConvH" };

        private Chart chart1;
        private Container components = null;

        public scope()
        {
            int i;
            string str = null;
            Series s = null;
            CheckBox dcCheckbox = null;
            CheckBox logCheckbox = null;

            InitializeComponent();

            // Init stream!
            lt = new LTSpice.FormatterLTSpice();
            // Called once, before the loop's AddChannel calls.
            lt.Init("Lithium NG Tester Scope");

            // Create channels
            for (i = 0; i < channels.Length; i++)
            {
                str = channels[i];
                s = new Series();
                s.ChartArea = "ChartArea1";
                s.ChartType = SeriesChartType.Line;
                s.Legend = "Legend1";
                s.Name = str;
                s.Tag = i;
                // For example "IConvL" goes to the secondary axis and "VCell1" to the primary one.
                if (str.StartsWith("I"))
                {
                    s.YAxisType = AxisType.Secondary;
                }
                else
                {
                    s.YAxisType = AxisType.Primary;
                }
                chart1.Series.Add(s);

                // Add controls
                dcCheckbox = new CheckBox();
                dcCheckbox.AutoSize = false;
                // Rows are 24 pixels apart from y 12, so channel 2 sits at y 60. The 37-wide axis
                // box at x 563 ends exactly where this 160-wide box begins at x 600.
                dcCheckbox.Location = new Point(600, i * 24 + 12);
                dcCheckbox.Size = new Size(160, 17);
                dcCheckbox.TabIndex = 3;
                dcCheckbox.Text = str;
                dcCheckbox.UseVisualStyleBackColor = true;
                dcCheckbox.Checked = true;
                dcCheckbox.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);
                // The Tag carries the Series, so the shared handler can find its series without a
                // lookup.
                dcCheckbox.Tag = s;
                dcCheckbox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                Controls.Add(dcCheckbox);

                logCheckbox = new CheckBox();
                logCheckbox.AutoSize = false;
                logCheckbox.Location = new Point(563, i * 24 + 12);
                logCheckbox.Size = new Size(37, 17);
                logCheckbox.TabIndex = 3;
                logCheckbox.Text = "L";
                logCheckbox.UseVisualStyleBackColor = true;
                // The box state mirrors the axis: checked means secondary and reads "R", unchecked
                // means primary and reads "L", as checkBox2_CheckedChanged keeps it.
                if (str.StartsWith("I"))
                {
                    logCheckbox.Checked = true;
                    logCheckbox.Text = "R";
                }
                else
                {
                    logCheckbox.Checked = false;
                }

                logCheckbox.CheckedChanged += new EventHandler(checkBox2_CheckedChanged);
                logCheckbox.Tag = s;
                logCheckbox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                Controls.Add(logCheckbox);

                // Formatter channels are added in the same order as the chart series.
                lt.AddChannel(str);
            }
        }

        public void Add(byte channel, double value)
        {
            // Channel numbers at or above the series count, 4 here, are dropped silently. Channel
            // 3 feeds "IConvH".
            if (channel < chart1.Series.Count)
            {
                // AddY appends the value with an automatic X position, so samples are spaced by
                // arrival order.
                chart1.Series[channel].Points.AddY(value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // nr runs inside try so that base.Dispose still runs if releasing the
                    // formatter throws.
                    nr();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        public void Clear()
        {
            Series s;

            // Empties the points of every series, hidden ones included. The formatter is not
            // touched here.
            foreach (var series in chart1.Series)
            {
                s = series;
                s.Points.Clear();
            }
        }

        public bool ExportRaw(string fileName)
        {
            // Returns false when GrabData reports false or when any exception occurs. The
            // exception itself is not passed on.
            bool success = false;

            try
            {
                // The finally block restores the default cursor on every path.
                Cursor = Cursors.WaitCursor;
                if (lt.GrabData(chart1.Series))
                {
                    lt.WriteRaw(fileName);
                    success = true;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            return success;
        }
        /// <summary>
        /// Same pattern as ExportRaw, but writes with WriteText.
        /// </summary>
        public bool ExportText(string fileName)
        {
            bool success = false;

            try
            {
                Cursor = Cursors.WaitCursor;
                if (lt.GrabData(chart1.Series))
                {
                    lt.WriteText(fileName);
                    success = true;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            return success;
        }
        /// <summary>
        /// Same pattern as ExportRaw, but writes with WriteCSV.
        /// </summary>
        public bool ExportCsv(string fileName)
        {
            bool success = false;

            try
            {
                Cursor = Cursors.WaitCursor;
                if (lt.GrabData(chart1.Series))
                {
                    lt.WriteCSV(fileName);
                    success = true;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            return success;
        }

        /// <summary>
        /// Setting lt to null makes a second call skip disposing the formatter.
        /// </summary>
        private void nr()
        {
            if (components != null)
            {
                components.Dispose();
            }
            if (lt != null)
            {
                lt.Dispose();
            }
            lt = null;
        }

        /// <summary>
        /// The chart spans x 12 to 557, just left of the checkbox column that starts at x 563.
        /// </summary>
        private void InitializeComponent()
        {
            var chartArea1 = new ChartArea();
            var legend1 = new Legend();
            chart1 = new Chart();
            cmdClear = new Button();
            cmdExport = new Button();
            saveFileDialog1 = new SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(chart1)).BeginInit();
            SuspendLayout();
            chart1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            chartArea1.Name = "ChartArea1";
            chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            chart1.Legends.Add(legend1);
            chart1.Location = new Point(12, 12);
            chart1.Name = "chart1";
            chart1.Size = new Size(545, 382);
            chart1.TabIndex = 2;
            chart1.Text = "chart1";
            cmdClear.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdClear.Location = new Point(690, 371);
            cmdClear.Name = "cmdClear";
            cmdClear.Size = new Size(75, 23);
            cmdClear.TabIndex = 3;
            cmdClear.Text = "Clear";
            cmdClear.UseVisualStyleBackColor = true;
            cmdClear.Click += new EventHandler(cmdClear_Click);
            cmdExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cmdExport.Location = new Point(609, 371);
            cmdExport.Name = "cmdExport";
            cmdExport.Size = new Size(75, 23);
            cmdExport.TabIndex = 4;
            cmdExport.Text = "Export";
            cmdExport.UseVisualStyleBackColor = true;
            cmdExport.Click += new EventHandler(cmdExport_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(777, 406);
            ControlBox = false;
            Controls.Add(cmdExport);
            Controls.Add(cmdClear);
            Controls.Add(chart1);
            Name = "scope";
            Text = "scope";
            ((System.ComponentModel.ISupportInitialize)(chart1)).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Handles the right-hand channel box and shows or hides its series.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbox = null;
            Series series = null;

            checkbox = sender as CheckBox;
            if (checkbox != null)
            {
                series = checkbox.Tag as Series;
                if (series != null)
                {
                    series.Enabled = checkbox.Checked;
                }
            }
        }
        /// <summary>
        /// Handles the narrow box and moves its series between the primary and secondary Y axes.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkbox = null;
            Series series = null;

            checkbox = sender as CheckBox;
            if (checkbox != null)
            {
                series = checkbox.Tag as Series;
                if (series != null)
                {
                    if (!checkbox.Checked)
                    {
                        series.YAxisType = AxisType.Primary;
                        checkbox.Text = "L";
                    }
                    else
                    {
                        series.YAxisType = AxisType.Secondary;
                        checkbox.Text = "R";
                    }
                }
            }
        }

        private void cmdClear_Click(object sender, EventArgs e)
        {
            Clear();
        }

        private void cmdExport_Click(object sender, EventArgs e)
        {
            // Set name
            if (lt.GetFileName() != null)
                saveFileDialog1.FileName = lt.GetFileName();

			// If both flags are set, the Complex test below runs later and its filter wins, which
			// drops CSV from the choices.
			if ((Convert.ToUInt32(lt.GetFlags()) & Convert.ToUInt32(LTSpice.RawFlags.Real)) != 0)
                saveFileDialog1.Filter = "raw files (*.raw)|*.raw|txt files (*.txt)|*.txt|csv files (*.csv)|*.csv|All files (*.*)|*.*";
			if ((Convert.ToUInt32(lt.GetFlags()) & Convert.ToUInt32(LTSpice.RawFlags.Complex)) != 0)
                saveFileDialog1.Filter = "raw files (*.raw)|*.raw|txt files (*.txt)|*.txt|All files (*.*)|*.*";

            // The extension is lowercased, so ".RAW" also exports raw. Any other extension writes
            // nothing, and the Export methods' return values are ignored.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Raw
                if (Path.GetExtension(saveFileDialog1.FileName).ToLower().CompareTo(".raw") == 0)
                    ExportRaw(saveFileDialog1.FileName);

                // Text
                if (Path.GetExtension(saveFileDialog1.FileName).ToLower().CompareTo(".txt") == 0)
                    ExportText(saveFileDialog1.FileName);

                // CSV
                if (Path.GetExtension(saveFileDialog1.FileName).ToLower().CompareTo(".csv") == 0)
                    ExportCsv(saveFileDialog1.FileName);

            }
        }
    }
}
