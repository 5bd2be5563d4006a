/*
 * Handles the diagnostic form's events: typed temperature and current values are scaled and
 * clamped into their trackbars, calibration and test command frames are built from fixed byte
 * templates and sent through sendHexBmsCmd, and form startup wires up presets, recording timers
 * and grid editing. The four calibration handlers use the same 26-byte frame, patched with the
 * selected batteryTesterGridView row number (kept in Module1.ig) and passed through calcCRC before
 * sending. The cell temperature handler reads Module1.editAllCells to choose between updating one
 * cell's trackbar and copying one value to all sixteen. RecordingTimer's interval comes from
 * numericUpDown1, which is snapped to whole seconds whenever it changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DiagTool
{
    public partial class diag_form : Form
    {
        /// <summary>
        /// KeyPress handler shared by the sixteen tbTemp text boxes: on Enter it finds the trackbar
        /// that matches the sending box, stores the typed whole number times ten in it, clamped to
        /// that trackbar's range, and then calls updateSentBmsInfo.
        /// </summary>
        private void KeyPressCellTemperature(object sender, KeyPressEventArgs e)
        {
            // Arithmetic in this block is checked, so a typed number whose product with 10 falls
            // outside the int range throws OverflowException instead of wrapping.
            checked
            {
                // Stays null for every key except Enter, and is only read inside the Enter branch.
                TrackBar trackBar = null;
                // Only the Enter key applies the text; every other key skips this block and goes
                // straight to updateSentBmsInfo.
                if (e.KeyChar == '\r')
                {
                    // The senders are compared by reference, from tbTemp16 down to tbTemp2.
                    if (sender == tbTemp16)
                    {
                        trackBar = TempTrackbarCell16;
                    }
                    else
                    {
                        if (sender == tbTemp15)
                        {
                            trackBar = TempTrackbarCell15;
                        }
                        else
                        {
                            if (sender == tbTemp14)
                            {
                                trackBar = TempTrackbarCell14;
                            }
                            else
                            {
                                if (sender == tbTemp13)
                                {
                                    trackBar = TempTrackbarCell13;
                                }
                                else
                                {
                                    if (sender == tbTemp12)
                                    {
                                        trackBar = TempTrackbarCell12;
                                    }
                                    else
                                    {
                                        if (sender == tbTemp11)
                                        {
                                            trackBar = TempTrackbarCell11;
                                        }
                                        else
                                        {
                                            if (sender == tbTemp10)
                                            {
                                                trackBar = TempTrackbarCell10;
                                            }
                                            else
                                            {
                                                if (sender == tbTemp9)
                                                {
                                                    trackBar = TempTrackbarCell9;
                                                }
                                                else
                                                {
                                                    if (sender == tbTemp8)
                                                    {
                                                        trackBar = TempTrackbarCell8;
                                                    }
                                                    else
                                                    {
                                                        if (sender == tbTemp7)
                                                        {
                                                            trackBar = TempTrackbarCell7;
                                                        }
                                                        else
                                                        {
                                                            if (sender == tbTemp6)
                                                            {
                                                                trackBar = TempTrackbarCell6;
                                                            }
                                                            else
                                                            {
                                                                if (sender == tbTemp5)
                                                                {
                                                                    trackBar = TempTrackbarCell5;
                                                                }
                                                                else
                                                                {
                                                                    if (sender == tbTemp4)
                                                                    {
                                                                        trackBar = TempTrackbarCell4;
                                                                    }
                                                                    else
                                                                    {
                                                                        if (sender == tbTemp3)
                                                                        {
                                                                            trackBar = TempTrackbarCell3;
                                                                        }
                                                                        else
                                                                        {
                                                                            // tbTemp2 maps to cell 2, and any other sender,
                                                                            // tbTemp1 included, falls back to TempTrackbarCell1,
                                                                            // so trackBar is never null past this point.
                                                                            trackBar = ((sender == tbTemp2) ? TempTrackbarCell2 : TempTrackbarCell1);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Text that fails Module1.isInteger returns here, before any trackbar changes,
                    // and updateSentBmsInfo is skipped for that key press.
                    if (Module1.isInteger(((TextBox)sender).Text))
                    {
                        // The typed value is scaled by ten and capped at Maximum; for example "25"
                        // gives 250, and with Maximum 600 the value stays 250, while "80" gives
                        // 800 and is capped to 600.
                        int value = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                        // The lower bound is then applied: a result not above Minimum becomes
                        // Minimum, so with Minimum 0 the text "-5" gives -50 and is stored as 0.
                        // The upper-bound expression is evaluated again here rather than reusing
                        // value.
                        trackBar.Value = ((value > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                        // In edit-all mode the same value is pushed to all sixteen cell trackbars,
                        // and afterwards every text box is rewritten.
                        if (Module1.editAllCells)
                        {
                            // Each pair of lines repeats the clamp from above, but uses the
                            // sending trackbar's Minimum and Maximum for every target.
                            // TrackBar.Value throws ArgumentOutOfRangeException when a value is
                            // outside that target's own range, so each target needs to accept the
                            // sender's range.
                            int value2 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell1.Value = ((value2 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            int value3 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell2.Value = ((value3 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            int value4 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell3.Value = ((value4 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            int value5 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell4.Value = ((value5 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            int value6 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell5.Value = ((value6 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            int value7 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell6.Value = ((value7 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            int value8 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell7.Value = ((value8 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            int value9 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell8.Value = ((value9 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            int value10 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell9.Value = ((value10 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            int value11 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell10.Value = ((value11 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            int value12 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell11.Value = ((value12 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            int value13 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell12.Value = ((value13 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            int value14 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell13.Value = ((value14 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            int value15 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell14.Value = ((value15 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            int value16 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell15.Value = ((value16 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            int value17 = ((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum);
                            TempTrackbarCell16.Value = ((value17 > trackBar.Minimum) ? checked((Convert.ToInt32(((TextBox)sender).Text) * 10 < trackBar.Maximum) ? (Convert.ToInt32(((TextBox)sender).Text) * 10) : trackBar.Maximum) : trackBar.Minimum);
                            // After the sixteen assignments, the sender's trackbar value is read
                            // back and written to all cells again.
                            int num = 0;
                            // These checks are independent ifs rather than an else chain, and a
                            // sender that matches none of the sixteen boxes leaves num at 0. The
                            // first lookup in this method used TempTrackbarCell1 for that case
                            // instead.
                            if (sender == tbTemp16)
                            {
                                num = TempTrackbarCell16.Value;
                            }
                            if (sender == tbTemp15)
                            {
                                num = TempTrackbarCell15.Value;
                            }
                            if (sender == tbTemp14)
                            {
                                num = TempTrackbarCell14.Value;
                            }
                            if (sender == tbTemp13)
                            {
                                num = TempTrackbarCell13.Value;
                            }
                            if (sender == tbTemp12)
                            {
                                num = TempTrackbarCell12.Value;
                            }
                            if (sender == tbTemp11)
                            {
                                num = TempTrackbarCell11.Value;
                            }
                            if (sender == tbTemp10)
                            {
                                num = TempTrackbarCell10.Value;
                            }
                            if (sender == tbTemp9)
                            {
                                num = TempTrackbarCell9.Value;
                            }
                            if (sender == tbTemp8)
                            {
                                num = TempTrackbarCell8.Value;
                            }
                            if (sender == tbTemp7)
                            {
                                num = TempTrackbarCell7.Value;
                            }
                            if (sender == tbTemp6)
                            {
                                num = TempTrackbarCell6.Value;
                            }
                            if (sender == tbTemp5)
                            {
                                num = TempTrackbarCell5.Value;
                            }
                            if (sender == tbTemp4)
                            {
                                num = TempTrackbarCell4.Value;
                            }
                            if (sender == tbTemp3)
                            {
                                num = TempTrackbarCell3.Value;
                            }
                            if (sender == tbTemp2)
                            {
                                num = TempTrackbarCell2.Value;
                            }
                            if (sender == tbTemp1)
                            {
                                num = TempTrackbarCell1.Value;
                            }
                            // All sixteen trackbars end up with the same value num.
                            TempTrackbarCell1.Value = num;
                            TempTrackbarCell2.Value = num;
                            TempTrackbarCell3.Value = num;
                            TempTrackbarCell4.Value = num;
                            TempTrackbarCell5.Value = num;
                            TempTrackbarCell6.Value = num;
                            TempTrackbarCell7.Value = num;
                            TempTrackbarCell8.Value = num;
                            TempTrackbarCell9.Value = num;
                            TempTrackbarCell10.Value = num;
                            TempTrackbarCell11.Value = num;
                            TempTrackbarCell12.Value = num;
                            TempTrackbarCell13.Value = num;
                            TempTrackbarCell14.Value = num;
                            TempTrackbarCell15.Value = num;
                            TempTrackbarCell16.Value = num;
                            // Each box shows its trackbar value divided by ten with integer
                            // division, which truncates toward zero: 257 shows as "25" and -57 as
                            // "-5". Because of this, the text can differ from what was typed when
                            // the value was clamped.
                            tbTemp1.Text = Convert.ToString(TempTrackbarCell1.Value / 10);
                            tbTemp2.Text = Convert.ToString(TempTrackbarCell2.Value / 10);
                            tbTemp3.Text = Convert.ToString(TempTrackbarCell3.Value / 10);
                            tbTemp4.Text = Convert.ToString(TempTrackbarCell4.Value / 10);
                            tbTemp5.Text = Convert.ToString(TempTrackbarCell5.Value / 10);
                            tbTemp6.Text = Convert.ToString(TempTrackbarCell6.Value / 10);
                            tbTemp7.Text = Convert.ToString(TempTrackbarCell7.Value / 10);
                            tbTemp8.Text = Convert.ToString(TempTrackbarCell8.Value / 10);
                            tbTemp9.Text = Convert.ToString(TempTrackbarCell9.Value / 10);
                            tbTemp10.Text = Convert.ToString(TempTrackbarCell10.Value / 10);
                            tbTemp11.Text = Convert.ToString(TempTrackbarCell11.Value / 10);
                            tbTemp12.Text = Convert.ToString(TempTrackbarCell12.Value / 10);
                            tbTemp13.Text = Convert.ToString(TempTrackbarCell13.Value / 10);
                            tbTemp14.Text = Convert.ToString(TempTrackbarCell14.Value / 10);
                            tbTemp15.Text = Convert.ToString(TempTrackbarCell15.Value / 10);
                            tbTemp16.Text = Convert.ToString(TempTrackbarCell16.Value / 10);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                // Runs after an Enter that applied an integer, and on every other key press as
                // well.
                updateSentBmsInfo();
            }
        }

        /// <summary>
        /// KeyPress handler for the current text box: on Enter it stores the typed whole number in
        /// CurrentTrackbar, with no scaling, clamped to the trackbar's Minimum and Maximum, and
        /// then calls updateSentBmsInfo.
        /// </summary>
        private void KeyPressCurrent(object sender, KeyPressEventArgs e)
        {
            checked
            {
                if (e.KeyChar == '\r')
                {
                    if (Module1.isInteger(((TextBox)sender).Text))
                    {
                        // The value is capped at Maximum and then raised to Minimum if it is not
                        // above it; for example, with a range of -100 to 100, "150" is stored as
                        // 100, "-3" as -3 and "-250" as -100.
                        int value = ((Convert.ToInt32(((TextBox)sender).Text) < CurrentTrackbar.Maximum) ? Convert.ToInt32(((TextBox)sender).Text) : CurrentTrackbar.Maximum);
                        CurrentTrackbar.Value = ((value > CurrentTrackbar.Minimum) ? ((Convert.ToInt32(((TextBox)sender).Text) < CurrentTrackbar.Maximum) ? Convert.ToInt32(((TextBox)sender).Text) : CurrentTrackbar.Maximum) : CurrentTrackbar.Minimum);
                    }
                    else
                    {
                        // Non-integer text returns without touching the trackbar and without
                        // calling updateSentBmsInfo.
                        return;
                    }
                }
                // Also runs for every key other than Enter.
                updateSentBmsInfo();
            }
        }

        /// <summary>
        /// Sends one calibration frame for the battery selected in batteryTesterGridView: a fixed
        /// 26-byte template is patched with the row number, passed to calcCRC, and sent with
        /// sendHexBmsCmd.
        /// </summary>
        private void ZeroCurrentCalibration_Click(object sender, EventArgs e)
        {
            byte[] buffer = null;
            // The four calibration handlers share this template and differ only in the byte at
            // index 8 (3, 4, 5 or 6). The increment and decrement handlers also set index 10 to 2,
            // where this one has 0.
            byte[] array2 = new byte[26]
            {
                170,
                48,
                1,
                20,
                85,
                67,
                65,
                76,
                3,
                0,
                0,
                0,
                72,
                81,
                50,
                52,
                50,
                53,
                84,
                89,
                55,
                75,
                68,
                0,
                0,
                204
            };
            buffer = array2;
            checked
            {
                // The grid's row index is zero-based, so the first row gives 1; the result is kept
                // in the shared Module1.ig. A current cell must be selected, because CurrentCell
                // is null when none is, and the handler then throws before anything is sent.
                Module1.ig = batteryTesterGridView.CurrentCell.RowIndex + 1;
                // The row number is passed to replaceSerial together with offset 12.
                replaceSerial(buffer, 12, Module1.ig);
                // calcCRC runs after replaceSerial, so any bytes that replaceSerial changes are
                // already in the buffer when calcCRC processes it; it is given 25, the index of
                // the template's last byte.
                calcCRC(buffer, 25);
                // The full 26-byte frame is sent.
                sendHexBmsCmd(buffer, 26);
            }
        }

        /// <summary>
        /// Same sequence as ZeroCurrentCalibration_Click, with the index-8 byte set to 4.
        /// </summary>
        private void DefaultCurrentGain_Click(object sender, EventArgs e)
        {
            byte[] buffer = null;
            byte[] array2 = new byte[26]
            {
                170,
                48,
                1,
                20,
                85,
                67,
                65,
                76,
                4,
                0,
                0,
                0,
                72,
                81,
                50,
                52,
                50,
                53,
                84,
                89,
                55,
                75,
                68,
                0,
                0,
                204
            };
            buffer = array2;
            checked
            {
                Module1.ig = batteryTesterGridView.CurrentCell.RowIndex + 1;
                replaceSerial(buffer, 12, Module1.ig);
                calcCRC(buffer, 25);
                sendHexBmsCmd(buffer, 26);
            }
        }

        /// <summary>
        /// Same sequence as ZeroCurrentCalibration_Click, with index 8 set to 5 and index 10 set to
        /// 2.
        /// </summary>
        private void OnClickIncCurrentGain(object sender, EventArgs e)
        {
            byte[] buffer = null;
            byte[] array2 = new byte[26]
            {
                170,
                48,
                1,
                20,
                85,
                67,
                65,
                76,
                5,
                0,
                2,
                0,
                72,
                81,
                50,
                52,
                50,
                53,
                84,
                89,
                55,
                75,
                68,
                0,
                0,
                204
            };
            buffer = array2;
            checked
            {
                Module1.ig = batteryTesterGridView.CurrentCell.RowIndex + 1;
                replaceSerial(buffer, 12, Module1.ig);
                calcCRC(buffer, 25);
                sendHexBmsCmd(buffer, 26);
            }
        }

        /// <summary>
        /// Same sequence as ZeroCurrentCalibration_Click, with index 8 set to 6 and index 10 set to
        /// 2.
        /// </summary>
        private void OnClickDecCurrentGain(object sender, EventArgs e)
        {
            byte[] buffer = null;
            byte[] array2 = new byte[26]
            {
                170,
                48,
                1,
                20,
                85,
                67,
                65,
                76,
                6,
                0,
                2,
                0,
                72,
                81,
                50,
                52,
                50,
                53,
                84,
                89,
                55,
                75,
                68,
                0,
                0,
                204
            };
            buffer = array2;
            checked
            {
                Module1.ig = batteryTesterGridView.CurrentCell.RowIndex + 1;
                replaceSerial(buffer, 12, Module1.ig);
                calcCRC(buffer, 25);
                sendHexBmsCmd(buffer, 26);
            }
        }

        /// <summary>
        /// Sends a 20000-byte buffer that starts with a fixed 22-byte header and is zero after it;
        /// no grid row is used and no serial is patched in.
        /// </summary>
        private void cmdGarbageOn_Click(object sender, EventArgs e)
        {
            byte[] buffer = null;
            // A new byte array is zero-filled, so every byte after the header is 0.
            byte[] array2 = new byte[20000];
            byte[] header = new byte[22]
            {
                170,
                32,
                1,
                16,
                66,
                79,
                79,
                84,
                72,
                81,
                50,
                48,
                50,
                51,
                84,
                69,
                83,
                84,
                82,
                0,
                0,
                204
            };
            // Only the first 22 bytes are overwritten; the header's final byte lands at index 21.
            Array.Copy(header, array2, header.Length);
            buffer = array2;
            checked
            {
                // calcCRC is given 21, the index of the header's last byte, not the 20000-byte
                // length that is sent.
                calcCRC(buffer, 21);
                // The entire buffer goes out, header plus 19978 zero bytes.
                sendHexBmsCmd(buffer, 20000);
            }
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {
        }

        private void label77_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The order matters: cells are cleared before the chosen preset is applied, and the
        /// battery serial is updated before the preset change is transmitted.
        /// </summary>
        private void cbBatteryPresets_SelectedIndexChanged(object sender, EventArgs e)
        {
            clearAllBatteryCells();
            setUpBatteryPreset(cbBatteryPresets.SelectedIndex);
            updateBattSerial();
            transmitPresetChanged();
        }

        /// <summary>
        /// Each time the form is entered, it goes back to a cleared preset 0 and then calls
        /// updateSentBmsInfo.
        /// </summary>
        private void diag_form_Enter(object sender, EventArgs e)
        {
            clearAllBatteryCells();
            setUpBatteryPreset(0);
            updateSentBmsInfo();
        }

        /// <summary>
        /// Startup sequence that runs once the form is first shown: it sets the title, prepares the
        /// tabs and preset 0, sets up recording for both views, starts both recording timers, makes
        /// the first column of both grids editable, and ends with hideBatteryRiskyTools.
        /// </summary>
        private void diag_form_Shown(object sender, EventArgs e)
        {
            checked
            {
                int num = 0;
                DataGridViewRow dataGridViewRow = null;
                Text = "Lithium NG Tester";
                setupHidingOfTabs();
                clearAllBatteryCells();
                setUpBatteryPreset(0);
                // The recording selections are set up and the ID files created before the timers
                // start, so that the first tick runs with them in place.
                RecordingToggleSelectionBatteryTester();
                RecordingToggleSelectionBattDataMonitor();
                createRecordingBattDataMonitorIDFile();
                createRecordingBatteryTesterIDFile();
                // Convert.ToInt32 rounds the decimal to the nearest integer; a WinForms
                // Timer.Interval below 1 throws ArgumentOutOfRangeException, so the control must
                // hold a positive value here.
                decimal value = numericUpDown1.Value;
                RecordingTimer.Interval = Convert.ToInt32(value);
                RecordingTimer.Start();
                // The data-monitor interval is used as it is, without the whole-second rounding
                // that numericUpDown1_ValueChanged applies to the tester interval.
                decimal value2 = numericUpDownBattDataMonitor.Value;
                RecordingTimerBattDataMonitor.Interval = Convert.ToInt32(value2);
                RecordingTimerBattDataMonitor.Start();
                int num2 = 0;
                // The upper bound is inclusive (Count - 1), so every row is visited, and an empty
                // grid skips the loop.
                int num3 = batteryTesterGridView.Rows.Count - 1;
                while (num2 <= num3)
                {
                    dataGridViewRow = batteryTesterGridView.Rows[num2];
                    // Only column 0 is made editable; the other cells keep their existing ReadOnly
                    // setting.
                    dataGridViewRow.Cells[0].ReadOnly = false;
                    num2++;
                }
                num = 0;
                // The same loop for the data-monitor grid, using the counter num that was reset
                // just above.
                int num4 = BattDataMonitorGridView.Rows.Count - 1;
                while (num <= num4)
                {
                    dataGridViewRow = BattDataMonitorGridView.Rows[num];
                    dataGridViewRow.Cells[0].ReadOnly = false;
                    num++;
                }
                // Runs last, after every other startup step.
                hideBatteryRiskyTools();
            }
        }

        private void btnResetCells_Click(object sender, EventArgs e)
        {
            resetCells();
        }

        /// <summary>
        /// Each click calls toggleRecording, which receives no arguments from this handler.
        /// </summary>
        private void btnRecord_Click(object sender, EventArgs e)
        {
            toggleRecording();
        }

        /// <summary>
        /// On each tick the battery tester recording file is updated first, and then the metrics
        /// list view is refreshed.
        /// </summary>
        private void RecordingTimer_Tick(object sender, EventArgs e)
        {
            updateActiveRecordingFileBatteryTester();
            refreshMetricsListview();
        }

        private void checkBox9_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The combo box's zero-based SelectedIndex is passed straight through as the preset
        /// number.
        /// </summary>
        private void cbRecordingPreset_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateRecordingPresetBatteryTester(cbRecordingPreset.SelectedIndex);
        }

        /// <summary>
        /// Snaps the recording interval to the nearest whole second and applies it to
        /// RecordingTimer.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // Math.Round uses banker's rounding by default: 1499 becomes 1000, 2500 becomes 2000
            // (2.5 rounds to the even 2), 3500 becomes 4000, and any value below 500 becomes 0.
            decimal num = (decimal)(int)Math.Round((double)Convert.ToInt32(numericUpDown1.Value) / 1000.0) * 1000m;
            // Setting Value to a different number raises ValueChanged again, but on that second
            // pass the value is already a multiple of 1000, so it rounds to itself and the
            // recursion stops. NumericUpDown throws ArgumentOutOfRangeException if the rounded
            // value is outside its Minimum and Maximum.
            numericUpDown1.Value = num;
            decimal value = numericUpDown1.Value;
            // The timer's interval follows the rounded value; a result of 0 would make the
            // Interval setter throw.
            RecordingTimer.Interval = Convert.ToInt32(value);
        }

        private void label9_Click(object sender, EventArgs e)
        {
        }

        private void CbEditAll_CheckedChanged(object sender, EventArgs e)
        {
            // Passes the checkbox state to setEditAllCells on every change.
            setEditAllCells(CbEditAll.Checked);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Calls the same routine that diag_form_Shown runs at startup.
            RecordingToggleSelectionBatteryTester();
        }

        private void BtnGetMetrics_Click(object sender, EventArgs e)
        {
        }

        private void cbStopSendingMeasurementRequest_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void button9_Click_1(object sender, EventArgs e)
        {
            // timerBMS is stopped before all metrics are requested, and this handler does not
            // restart it.
            timerBMS.Stop();
            requestAllMetrics();
        }

        private void listBox3_DragEnter(object sender, DragEventArgs e)
        {
            // Only file-drop data sets the effect to Copy; for any other data Effect is left as it
            // was.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void label16_Click(object sender, EventArgs e)
        {
        }

        private void label_metrics1_TextChanged(object sender, EventArgs e)
        {
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // This button and button13 both step the displayed metric back, while button11 and
            // button12 step it forward.
            decrementSelectedMetricToDisplay();
        }

        private void button11_Click(object sender, EventArgs e)
        {
            incrementSelectedMetricToDisplay();
        }

        private void textBox17_TextChanged(object sender, EventArgs e)
        {
        }

        private void button14_Click(object sender, EventArgs e)
        {
            // Does the same as button9_Click_1: stops timerBMS and then requests all metrics.
            timerBMS.Stop();
            requestAllMetrics();
        }

        private void listBox2_DragEnter(object sender, DragEventArgs e)
        {
            // Same file-drop check as listBox3_DragEnter.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void button12_Click(object sender, EventArgs e)
        {
            incrementSelectedMetricToDisplay();
        }

        private void button13_Click(object sender, EventArgs e)
        {
            decrementSelectedMetricToDisplay();
        }

        private void MetricsMatrix_Paint(object sender, PaintEventArgs e)
        {
            // All painting is passed on to MetricsMatrix_Paint_cpp with the same sender and
            // arguments.
            MetricsMatrix_Paint_cpp(sender, e);
        }

        private void btnToggleFormattingMetrics_Click(object sender, EventArgs e)
        {
            // Each click calls metricsToggleFormatting, with no arguments from this handler.
            metricsToggleFormatting();
        }

        private void tbNumBat_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
