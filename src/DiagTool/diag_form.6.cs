/*
 * Turns an Enter press in any of sixteen cell-voltage text boxes into trackbar positions on the
 * form. The handler maps the sending box to its paired trackbar and rejects text that
 * Module1.isInteger does not accept. It then clamps the parsed number to that trackbar's
 * Minimum..Maximum and writes it. When the shared flag Module1.editAllCells is set, the same
 * clamped number goes to all sixteen trackbars and is echoed back into all sixteen text boxes.
 * updateSentBmsInfo is called at the end of every key press that is not rejected, whether or not
 * it was Enter.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DiagTool
{
    public partial class diag_form : Form
    {
        /// <summary>
        /// Handles KeyPress for the cell-voltage boxes. After the Enter check, sender is read
        /// through a cast to TextBox, so it must be one. Keys other than Enter change nothing here
        /// and fall straight through to updateSentBmsInfo.
        /// </summary>
        private void KeyPressCellVoltage(object sender, KeyPressEventArgs e)
        {
            // Holds the trackbar paired with the sender and is read only on the Enter path. The
            // chain below falls back to mVTrackbarCell1 for any sender that is not box 2 to 16, so
            // tbCell1Voltage needs no test of its own there.
            TrackBar mVTrackbarCell = null;

            // Character 13 is the carriage return a TextBox reports for the Enter key, so only
            // Enter commits the typed number.
            if (e.KeyChar == (char)13)
            {
                // Filled only in the edit-all branch, by reading back the sender's trackbar after
                // clamping, and then copied to every bar.
                int value;

                // identify the TextBox that called us
                if (sender.Equals(tbCell16Voltage))
                    mVTrackbarCell = mVTrackbarCell16;
                else if (sender.Equals(tbCell15Voltage))
                    mVTrackbarCell = mVTrackbarCell15;
                else if (sender.Equals(tbCell14Voltage))
                    mVTrackbarCell = mVTrackbarCell14;
                else if (sender.Equals(tbCell13Voltage))
                    mVTrackbarCell = mVTrackbarCell13;
                else if (sender.Equals(tbCell12Voltage))
                    mVTrackbarCell = mVTrackbarCell12;
                else if (sender.Equals(tbCell11Voltage))
                    mVTrackbarCell = mVTrackbarCell11;
                else if (sender.Equals(tbCell10Voltage))
                    mVTrackbarCell = mVTrackbarCell10;
                else if (sender.Equals(tbCell9Voltage))
                    mVTrackbarCell = mVTrackbarCell9;
                else if (sender.Equals(tbCell8Voltage))
                    mVTrackbarCell = mVTrackbarCell8;
                else if (sender.Equals(tbCell7Voltage))
                    mVTrackbarCell = mVTrackbarCell7;
                else if (sender.Equals(tbCell6Voltage))
                    mVTrackbarCell = mVTrackbarCell6;
                else if (sender.Equals(tbCell5Voltage))
                    mVTrackbarCell = mVTrackbarCell5;
                else if (sender.Equals(tbCell4Voltage))
                    mVTrackbarCell = mVTrackbarCell4;
                else if (sender.Equals(tbCell3Voltage))
                    mVTrackbarCell = mVTrackbarCell3;
                else if (sender.Equals(tbCell2Voltage))
                    mVTrackbarCell = mVTrackbarCell2;
                else
                    mVTrackbarCell = mVTrackbarCell1;

                // Rejected text leaves every trackbar and text box as it was. The return also
                // skips the updateSentBmsInfo call at the end of the handler.
                if (!Module1.isInteger(((TextBox)sender).Text))
                {
                    // GC.KeepAlive only keeps this form reachable up to this call and changes no
                    // state on the form.
                    GC.KeepAlive(this);
                    return;
                }

                // Clamps the typed number into the trackbar's range: the inner test takes the
                // smaller of the number and Maximum, and the outer test takes the larger of that
                // and Minimum. With Minimum 0 and Maximum 100, "250" gives 100, "-5" gives 0 and
                // "40" gives 40; a value equal to either bound comes back unchanged. Each
                // Convert.ToInt32 call parses the text anew, and text outside Int32 range makes it
                // throw OverflowException before any clamping.
                mVTrackbarCell.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;

                // Module1.editAllCells is shared state. When it is false, only the sender's
                // trackbar moves, and no text box is rewritten by this handler.
                if (Module1.editAllCells)
                {
                    // Each of these sixteen assignments clamps with the sender's trackbar limits,
                    // not the target bar's own. Every bar must therefore accept that range,
                    // because TrackBar.Value throws ArgumentOutOfRangeException for a value
                    // outside its own Minimum..Maximum.
                    mVTrackbarCell1.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;
                    mVTrackbarCell2.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;
                    mVTrackbarCell3.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;
                    mVTrackbarCell4.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;
                    mVTrackbarCell5.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;
                    mVTrackbarCell6.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;
                    mVTrackbarCell7.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;
                    mVTrackbarCell8.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;
                    mVTrackbarCell9.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;
                    mVTrackbarCell10.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;
                    mVTrackbarCell11.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;
                    mVTrackbarCell12.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;
                    mVTrackbarCell13.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;
                    mVTrackbarCell14.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;
                    mVTrackbarCell15.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;
                    mVTrackbarCell16.Value = (System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum) > mVTrackbarCell.Minimum ? System.Convert.ToInt32(((TextBox)sender).Text) < mVTrackbarCell.Maximum ? System.Convert.ToInt32(((TextBox)sender).Text) : mVTrackbarCell.Maximum : mVTrackbarCell.Minimum;

                    // Reads the clamped result back from the sender's trackbar. The tests are
                    // separate ifs rather than else-ifs and include tbCell1Voltage, so value keeps
                    // 0 only when the sender is none of the sixteen boxes.
                    value = 0;
                    if (sender.Equals(tbCell16Voltage))
                        value = mVTrackbarCell16.Value;
                    if (sender.Equals(tbCell15Voltage))
                        value = mVTrackbarCell15.Value;
                    if (sender.Equals(tbCell14Voltage))
                        value = mVTrackbarCell14.Value;
                    if (sender.Equals(tbCell13Voltage))
                        value = mVTrackbarCell13.Value;
                    if (sender.Equals(tbCell12Voltage))
                        value = mVTrackbarCell12.Value;
                    if (sender.Equals(tbCell11Voltage))
                        value = mVTrackbarCell11.Value;
                    if (sender.Equals(tbCell10Voltage))
                        value = mVTrackbarCell10.Value;
                    if (sender.Equals(tbCell9Voltage))
                        value = mVTrackbarCell9.Value;
                    if (sender.Equals(tbCell8Voltage))
                        value = mVTrackbarCell8.Value;
                    if (sender.Equals(tbCell7Voltage))
                        value = mVTrackbarCell7.Value;
                    if (sender.Equals(tbCell6Voltage))
                        value = mVTrackbarCell6.Value;
                    if (sender.Equals(tbCell5Voltage))
                        value = mVTrackbarCell5.Value;
                    if (sender.Equals(tbCell4Voltage))
                        value = mVTrackbarCell4.Value;
                    if (sender.Equals(tbCell3Voltage))
                        value = mVTrackbarCell3.Value;
                    if (sender.Equals(tbCell2Voltage))
                        value = mVTrackbarCell2.Value;
                    if (sender.Equals(tbCell1Voltage))
                        value = mVTrackbarCell1.Value;


                    // Writes the read-back value to all sixteen bars. When the sender is one of
                    // the boxes, they already hold that same clamped number from the block above.
                    mVTrackbarCell1.Value = value;
                    mVTrackbarCell2.Value = value;
                    mVTrackbarCell3.Value = value;
                    mVTrackbarCell4.Value = value;
                    mVTrackbarCell5.Value = value;
                    mVTrackbarCell6.Value = value;
                    mVTrackbarCell7.Value = value;
                    mVTrackbarCell8.Value = value;
                    mVTrackbarCell9.Value = value;
                    mVTrackbarCell10.Value = value;
                    mVTrackbarCell11.Value = value;
                    mVTrackbarCell12.Value = value;
                    mVTrackbarCell13.Value = value;
                    mVTrackbarCell14.Value = value;
                    mVTrackbarCell15.Value = value;
                    mVTrackbarCell16.Value = value;

                    // Echoes every trackbar's value back into its text box. An out-of-range entry
                    // such as "250" in the example above is then shown as the clamped 100 in all
                    // sixteen boxes, including the sender.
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
                }
            }
            // Runs after every key press that passed or skipped the integer check, including
            // ordinary typing that is not Enter. updateSentBmsInfo therefore sees the trackbars
            // after any change made above.
            updateSentBmsInfo();
        }
    }
}
