/*
 * Event handlers for the diagnostic form. Trackbars set cell voltages, temperatures and current,
 * and the bank totals derived from them are shown. A combo box opens the chosen serial port, and
 * buttons send fixed command frames over it. Received text is polled by timer1 and cut into lines
 * for queueRunner. Every frame is a byte array that is passed to calcCRC with its length minus one
 * and then sent with its full length. Calibration frames need Module1.hr, the grid row chosen
 * through cmdBmsListChanged. Firmware sending needs an image loaded by drag and drop and
 * Module1.hi set by buttonStartUpdate_Click.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;
using System.Windows.Forms;

namespace DiagTool
{
	public partial class diag_form : Form
	{
		/// <summary>
		/// Copies the moved trackbar's value into its text box. With Module1.editAllCells set, it
		/// then copies that value to all sixteen cells. Only one of the sixteen tests can match,
		/// since sender is a single control.
		/// </summary>
		private void ScrollVoltageTrackbar(object sender, EventArgs e)
		{
			if (sender.Equals(mVTrackbarCell1))
			{
				tbCell1Voltage.Text = Convert.ToString(mVTrackbarCell1.Value);
			}
			if (sender.Equals(mVTrackbarCell2))
			{
				tbCell2Voltage.Text = Convert.ToString(mVTrackbarCell2.Value);
			}
			if (sender.Equals(mVTrackbarCell3))
			{
				tbCell3Voltage.Text = Convert.ToString(mVTrackbarCell3.Value);
			}
			if (sender.Equals(mVTrackbarCell4))
			{
				tbCell4Voltage.Text = Convert.ToString(mVTrackbarCell4.Value);
			}
			if (sender.Equals(mVTrackbarCell5))
			{
				tbCell5Voltage.Text = Convert.ToString(mVTrackbarCell5.Value);
			}
			if (sender.Equals(mVTrackbarCell6))
			{
				tbCell6Voltage.Text = Convert.ToString(mVTrackbarCell6.Value);
			}
			if (sender.Equals(mVTrackbarCell7))
			{
				tbCell7Voltage.Text = Convert.ToString(mVTrackbarCell7.Value);
			}
			if (sender.Equals(mVTrackbarCell8))
			{
				tbCell8Voltage.Text = Convert.ToString(mVTrackbarCell8.Value);
			}
			if (sender.Equals(mVTrackbarCell9))
			{
				tbCell9Voltage.Text = Convert.ToString(mVTrackbarCell9.Value);
			}
			if (sender.Equals(mVTrackbarCell10))
			{
				tbCell10Voltage.Text = Convert.ToString(mVTrackbarCell10.Value);
			}
			if (sender.Equals(mVTrackbarCell11))
			{
				tbCell11Voltage.Text = Convert.ToString(mVTrackbarCell11.Value);
			}
			if (sender.Equals(mVTrackbarCell12))
			{
				tbCell12Voltage.Text = Convert.ToString(mVTrackbarCell12.Value);
			}
			if (sender.Equals(mVTrackbarCell13))
			{
				tbCell13Voltage.Text = Convert.ToString(mVTrackbarCell13.Value);
			}
			if (sender.Equals(mVTrackbarCell14))
			{
				tbCell14Voltage.Text = Convert.ToString(mVTrackbarCell14.Value);
			}
			if (sender.Equals(mVTrackbarCell15))
			{
				tbCell15Voltage.Text = Convert.ToString(mVTrackbarCell15.Value);
			}
			if (sender.Equals(mVTrackbarCell16))
			{
				tbCell16Voltage.Text = Convert.ToString(mVTrackbarCell16.Value);
			}
			if (Module1.editAllCells)
			{
				// Stays 0 if sender is none of the sixteen trackbars, in which case every cell is
				// set to 0.
				int value = 0;
				if (sender.Equals(mVTrackbarCell16))
				{
					value = mVTrackbarCell16.Value;
				}
				if (sender.Equals(mVTrackbarCell15))
				{
					value = mVTrackbarCell15.Value;
				}
				if (sender.Equals(mVTrackbarCell14))
				{
					value = mVTrackbarCell14.Value;
				}
				if (sender.Equals(mVTrackbarCell13))
				{
					value = mVTrackbarCell13.Value;
				}
				if (sender.Equals(mVTrackbarCell12))
				{
					value = mVTrackbarCell12.Value;
				}
				if (sender.Equals(mVTrackbarCell11))
				{
					value = mVTrackbarCell11.Value;
				}
				if (sender.Equals(mVTrackbarCell10))
				{
					value = mVTrackbarCell10.Value;
				}
				if (sender.Equals(mVTrackbarCell9))
				{
					value = mVTrackbarCell9.Value;
				}
				if (sender.Equals(mVTrackbarCell8))
				{
					value = mVTrackbarCell8.Value;
				}
				if (sender.Equals(mVTrackbarCell7))
				{
					value = mVTrackbarCell7.Value;
				}
				if (sender.Equals(mVTrackbarCell6))
				{
					value = mVTrackbarCell6.Value;
				}
				if (sender.Equals(mVTrackbarCell5))
				{
					value = mVTrackbarCell5.Value;
				}
				if (sender.Equals(mVTrackbarCell4))
				{
					value = mVTrackbarCell4.Value;
				}
				if (sender.Equals(mVTrackbarCell3))
				{
					value = mVTrackbarCell3.Value;
				}
				if (sender.Equals(mVTrackbarCell2))
				{
					value = mVTrackbarCell2.Value;
				}
				if (sender.Equals(mVTrackbarCell1))
				{
					value = mVTrackbarCell1.Value;
				}
				// Each trackbar's Value setter throws if value lies outside that trackbar's
				// Minimum..Maximum, so all sixteen need ranges that hold the sender's value.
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
				// The boxes are rewritten from the trackbars after the copy, so every box shows
				// the common value, including cells beyond totalCellsShown.
				tbCell1Voltage.Text = Convert.ToString(mVTrackbarCell1.Value);
				tbCell2Voltage.Text = Convert.ToString(mVTrackbarCell2.Value);
				tbCell3Voltage.Text = Convert.ToString(mVTrackbarCell3.Value);
				tbCell4Voltage.Text = Convert.ToString(mVTrackbarCell4.Value);
				tbCell5Voltage.Text = Convert.ToString(mVTrackbarCell5.Value);
				tbCell6Voltage.Text = Convert.ToString(mVTrackbarCell6.Value);
				tbCell7Voltage.Text = Convert.ToString(mVTrackbarCell7.Value);
				tbCell8Voltage.Text = Convert.ToString(mVTrackbarCell8.Value);
				tbCell9Voltage.Text = Convert.ToString(mVTrackbarCell9.Value);
				tbCell10Voltage.Text = Convert.ToString(mVTrackbarCell10.Value);
				tbCell11Voltage.Text = Convert.ToString(mVTrackbarCell11.Value);
				tbCell12Voltage.Text = Convert.ToString(mVTrackbarCell12.Value);
				tbCell13Voltage.Text = Convert.ToString(mVTrackbarCell13.Value);
				tbCell14Voltage.Text = Convert.ToString(mVTrackbarCell14.Value);
				tbCell15Voltage.Text = Convert.ToString(mVTrackbarCell15.Value);
				tbCell16Voltage.Text = Convert.ToString(mVTrackbarCell16.Value);
			}
			// Totals are refreshed last so they include the copied values.
			updateSentBmsInfo();
		}

		/// <summary>
		/// Shows the current, plus the bank voltage and average temperature over the first 4, 8 or
		/// 16 cells as given by Module1.totalCellsShown; any other count leaves both bank boxes
		/// unchanged. Values are summed as ints, then the mV sum is divided by 1000 and the
		/// temperature sum by the count and again by 10. Example with four cells at 3300 and
		/// temperatures of 250: 13200 / 1000 = 13.2 and 1000 / 4 / 10 = 25.
		/// </summary>
		private void updateSentBmsInfo()
		{
			tbSentBankCurrent.Text = Convert.ToString(CurrentTrackbar.Value);
			if (Module1.totalCellsShown == 4)
			{
				// Convert.ToString formats the double with the current culture, so the decimal
				// mark follows the system settings.
				tbSentBankVoltage.Text = Convert.ToString(Convert.ToDouble(mVTrackbarCell1.Value + mVTrackbarCell2.Value + mVTrackbarCell3.Value + mVTrackbarCell4.Value) / 1000.0);
				tbSentBankAvgTemp.Text = Convert.ToString(Convert.ToDouble(TempTrackbarCell1.Value + TempTrackbarCell2.Value + TempTrackbarCell3.Value + TempTrackbarCell4.Value) / 4.0 / 10.0);
			}
			if (Module1.totalCellsShown == 8)
			{
				tbSentBankVoltage.Text = Convert.ToString(Convert.ToDouble(mVTrackbarCell1.Value + mVTrackbarCell2.Value + mVTrackbarCell3.Value + mVTrackbarCell4.Value + mVTrackbarCell5.Value + mVTrackbarCell6.Value + mVTrackbarCell7.Value + mVTrackbarCell8.Value) / 1000.0);
				tbSentBankAvgTemp.Text = Convert.ToString(Convert.ToDouble(TempTrackbarCell1.Value + TempTrackbarCell2.Value + TempTrackbarCell3.Value + TempTrackbarCell4.Value + TempTrackbarCell5.Value + TempTrackbarCell6.Value + TempTrackbarCell7.Value + TempTrackbarCell8.Value) / 8.0 / 10.0);
			}
			if (Module1.totalCellsShown == 16)
			{
				tbSentBankVoltage.Text = Convert.ToString(Convert.ToDouble(mVTrackbarCell1.Value + mVTrackbarCell2.Value + mVTrackbarCell3.Value + mVTrackbarCell4.Value + mVTrackbarCell5.Value + mVTrackbarCell6.Value + mVTrackbarCell7.Value + mVTrackbarCell8.Value + mVTrackbarCell9.Value + mVTrackbarCell10.Value + mVTrackbarCell11.Value + mVTrackbarCell12.Value + mVTrackbarCell13.Value + mVTrackbarCell14.Value + mVTrackbarCell15.Value + mVTrackbarCell16.Value) / 1000.0);
				tbSentBankAvgTemp.Text = Convert.ToString(Convert.ToDouble(TempTrackbarCell1.Value + TempTrackbarCell2.Value + TempTrackbarCell3.Value + TempTrackbarCell4.Value + TempTrackbarCell5.Value + TempTrackbarCell6.Value + TempTrackbarCell7.Value + TempTrackbarCell8.Value + TempTrackbarCell9.Value + TempTrackbarCell10.Value + TempTrackbarCell11.Value + TempTrackbarCell12.Value + TempTrackbarCell13.Value + TempTrackbarCell14.Value + TempTrackbarCell15.Value + TempTrackbarCell16.Value) / 16.0 / 10.0);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Handles the current trackbar and refreshes the bank totals, which repeat the current as
		/// well.
		/// </summary>
		private void ScrollCurrentTrackbar(object sender, EventArgs e)
		{
			tbBatCurrent.Text = Convert.ToString(CurrentTrackbar.Value);
			updateSentBmsInfo();
		}

		/// <summary>
		/// Receive poll: cuts what the open port holds into lines (a line split across ticks is
		/// joined), queues them in rxQ and runs queueRunner.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			// Mono's ReadExisting waits for data when none is there, so an empty port is left alone.
			if (!serialPort1.IsOpen || serialPort1.BytesToRead == 0)
			{
				return;
			}
			// Text after the last '\n' stays in rxPartialLine until a later tick completes it; for
			// "AB\r\nC" the loop queues "AB" and keeps "C".
			rxPartialLine += serialPort1.ReadExisting();
			int end;
			while ((end = rxPartialLine.IndexOf('\n')) >= 0)
			{
				rxQ.Enqueue(rxPartialLine.Substring(0, end).TrimEnd('\r'));
				rxPartialLine = rxPartialLine.Substring(end + 1);
			}
			// queueRunner runs on every tick that read data, even when no full line arrived.
			queueRunner();
		}

		/// <summary>
		/// Rebuilds the port list each time the form is activated and puts back the port name that
		/// was shown before.
		/// </summary>
		private void diag_form_Activated(object sender, EventArgs e)
		{
			string incoming = null;
			int i = 0;
			string[] ports = null;
			Control.CheckForIllegalCrossThreadCalls = false;
			string originalPort = comboBox1.Text;
			// lockPortSelection makes comboBox1_SelectedIndexChanged do nothing while the items
			// are cleared and refilled, so the open port is not closed and reopened.
			lockPortSelection = true;
			comboBox1.Items.Clear();
			ports = SerialPort.GetPortNames();
			for (i = 0; i < ports.Length; i++)
			{
				incoming = ports[i];
				// Only a single non-digit last character is dropped: "COM3x" becomes "COM3", while
				// "COM12" is kept as is.
				if (incoming[incoming.Length - 1] < '0' || incoming[incoming.Length - 1] > '9')
				{
					comboBox1.Items.Add(incoming.Substring(0, incoming.Length - 1));
				}
				else
				{
					comboBox1.Items.Add(incoming);
				}
			}
			comboBox1.Text = originalPort;
			lockPortSelection = false;
		}

		/// <summary>
		/// Switching ports stops both timers, calls Clear and closes any open port before opening
		/// the new one. The caption is rebuilt from textCaption so suffixes don't pile up.
		/// </summary>
		private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			Exception resultException = null;
			if (!lockPortSelection)
			{
				timer1.Enabled = false;
				timer2.Enabled = false;
				Clear();
				if (serialPort1.IsOpen)
				{
					serialPort1.Close();
				}
				Text = textCaption;
				if (comboBox1.SelectedIndex != -1)
				{
					serialPort1.PortName = comboBox1.Text;
					try
					{
						serialPort1.Open();
					}
					catch (Exception ex)
					{
						resultException = ex;
						// The failure shows only in the caption; the exception is not rethrown.
						Text = Text + " - Unable to open " + comboBox1.Text;
					}
					// After the half-second wait, timer1 is enabled only if the port is open, so
					// polling never starts on a failed open. timer2 is not restarted here.
					Thread.Sleep(500);
					if (serialPort1.IsOpen)
					{
						timer1.Enabled = true;
						Text = Text + " - " + comboBox1.Text;
					}
				}
				else
				{
					// SelectedIndex -1, nothing selected, leaves the port closed.
					Text += " - Idle";
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Switch off and switch on write different values, 4 and 1, to the same variable 512
		/// through SetHexVarUn8.
		/// </summary>
		private void cmdSwitchOff_Click(object sender, EventArgs e)
		{
			SetHexVarUn8(512, 4);
		}

		private void cmdSwitchOn_Click(object sender, EventArgs e)
		{
			SetHexVarUn8(512, 1);
		}

		private void cmdRemote_Click(object sender, EventArgs e)
		{
			SetHexVarUn32(514, 2u);
		}

		private void cmdFactoryDefaults_Click(object sender, EventArgs e)
		{
		}

		private void cmdRead_Click(object sender, EventArgs e)
		{
		}

		private void cmdWrite_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Nothing changes while either recording flag is set. Otherwise ip, hh and ib are cleared,
		/// and each tab branch sets its own flags and timerBMS interval.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Module1.recording || Module1.recordingBattDataMonitor)
			{
				return;
			}
			Module1.ip = false;
			Module1.hh = false;
			Module1.ib = false;
			if (tabControl1.SelectedTab == tabCalibration)
			{
				Module1.hj = false;
				// timerBMS is stopped and 500 ms pass before the frame goes out; then the timer is
				// restarted at 500 ms.
				timerBMS.Enabled = false;
				Thread.Sleep(500);
				Module1.jo = true;
				// Same 22-byte frame as cmdTstEnable_Click sends.
				byte[] arrayBytes4 = new byte[22]
				{
					170,
					16,
					1,
					16,
					86,
					84,
					83,
					84,
					80,
					76,
					65,
					67,
					69,
					72,
					79,
					76,
					68,
					69,
					82,
					0,
					0,
					204
				};
				byte[] sendArray = arrayBytes4;
				// calcCRC gets the length without the last byte and sendHexBmsCmd the full length;
				// every frame in this file follows that pairing.
				calcCRC(sendArray, 21);
				sendHexBmsCmd(sendArray, 22);
				timerBMS.Interval = 500;
				timerBMS.Enabled = true;
				// The three calibration buttons start disabled on entering this tab, and label3
				// reports the mode as disabled in red.
				cmdCalVoltage.Enabled = false;
				cmdCalOffset.Enabled = false;
				cmdCalHighCurrent.Enabled = false;
				label3.Text = "Test mode: disabled";
				label3.ForeColor = Color.Red;
			}
			else if (tabControl1.SelectedTab == tabBattery)
			{
				timerBMS.Enabled = false;
				Module1.jo = false;
				Module1.hh = true;
				if (cbFwVersion.SelectedIndex == -1)
				{
					// Picks index 2 only when no firmware version is selected, so an existing
					// choice is kept.
					cbFwVersion.SelectedIndex = 2;
				}
			}
			else if (tabControl1.SelectedTab == tabSniffer)
			{
				timerBMS.Enabled = false;
				Module1.jo = false;
				Module1.ib = true;
			}
			else
			{
				// Any other tab clears the sniffer fields and shared state before sending the
				// frame that cmdTstRelease_Click also sends, then restarts timerBMS at 1000 ms.
				Module1.hj = false;
				clearData();
				Module1.hq = false;
				Module1.ii = 0;
				tbSnifferBMSSerial.Text = "";
				tbSnifferBMSpid.Text = "";
				tbSnifferBMSstatus.Text = "";
				tbSnifferBMSv.Text = "";
				tbSnifferBMSa.Text = "";
				tbSnifferBMSsetpoint.Text = "";
				timerBMS.Enabled = false;
				Thread.Sleep(500);
				Module1.jo = false;
				byte[] arrayBytes5 = new byte[22]
				{
					170,
					16,
					1,
					16,
					69,
					78,
					68,
					84,
					80,
					76,
					65,
					67,
					69,
					72,
					79,
					76,
					68,
					69,
					82,
					0,
					0,
					204
				};
				byte[] sendArray2 = arrayBytes5;
				calcCRC(sendArray2, 21);
				sendHexBmsCmd(sendArray2, 22);
				timerBMS.Interval = 1000;
				timerBMS.Enabled = true;
			}
			GC.KeepAlive(this);
		}

		private void timer2_Tick(object sender, EventArgs e)
		{
			handleWriteTimeout();
		}

		/// <summary>
		/// Sends the same frame as switching to a tab outside the three named ones, and clears
		/// Module1.hj.
		/// </summary>
		private void cmdTstRelease_Click(object sender, EventArgs e)
		{
			byte[] arrayBytes6 = new byte[22]
			{
				170,
				16,
				1,
				16,
				69,
				78,
				68,
				84,
				80,
				76,
				65,
				67,
				69,
				72,
				79,
				76,
				68,
				69,
				82,
				0,
				0,
				204
			};
			byte[] sendArray = arrayBytes6;
			calcCRC(sendArray, 21);
			sendHexBmsCmd(sendArray, 22);
			Module1.hj = false;
		}

		private void cmdResetValues_Click(object sender, EventArgs e)
		{
		}

		private void cmdLockProduct_Click(object sender, EventArgs e)
		{
		}

		private void cmdReleaseProduct_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Sends a single command code with no data array.
		/// </summary>
		private void cmdResetMicro_Click(object sender, EventArgs e)
		{
			SendHex('\u0006', null);
		}

		/// <summary>
		/// Same frame as entering the calibration tab, but sent without touching timerBMS; clears
		/// Module1.hj.
		/// </summary>
		private void cmdTstEnable_Click(object sender, EventArgs e)
		{
			byte[] arrayBytes6 = new byte[22]
			{
				170,
				16,
				1,
				16,
				86,
				84,
				83,
				84,
				80,
				76,
				65,
				67,
				69,
				72,
				79,
				76,
				68,
				69,
				82,
				0,
				0,
				204
			};
			byte[] sendArray = arrayBytes6;
			calcCRC(sendArray, 21);
			sendHexBmsCmd(sendArray, 22);
			Module1.hj = false;
		}

		/// <summary>
		/// Builds ten bytes of five repeated 81, 250 pairs and sends them with command code 0.
		/// </summary>
		private void cmdBootloader_Click(object sender, EventArgs e)
		{
			int i = 0;
			byte[] sendArray = new byte[10];
			for (i = 0; i < 5; i++)
			{
				sendArray[i * 2] = 81;
				sendArray[i * 2 + 1] = 250;
			}
			SendHex('\0', sendArray);
		}

		/// <summary>
		/// lockPortSelection keeps the SelectedIndex = -1 below from running
		/// comboBox1_SelectedIndexChanged, so the port is closed once and not reopened.
		/// </summary>
		private void cmdDisconnect_Click(object sender, EventArgs e)
		{
			lockPortSelection = true;
			timer1.Enabled = false;
			timer2.Enabled = false;
			Clear();
			if (serialPort1.IsOpen)
			{
				serialPort1.Close();
			}
			timer1.Enabled = false;
			timer2.Enabled = false;
			comboBox1.SelectedIndex = -1;
			lockPortSelection = false;
			Text = textCaption;
			Text += " - Idle";
			GC.KeepAlive(this);
		}

		private void chkRelayChanged(object sender, EventArgs e)
		{
		}

		private void cmdSetPwm_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Sends voltage calibration for the grid row in Module1.hr. Empty text, or no selected
		/// row, puts a red placeholder in the box instead.
		/// </summary>
		private void cmdCalV_Click(object sender, EventArgs e)
		{
			if (Module1.hr != -1 && txtVoltageMeas.Text.Length != 0)
			{
				byte[] arrayBytes5 = new byte[26]
				{
					170,
					17,
					1,
					20,
					0,
					0,
					0,
					0,
					0,
					0,
					0,
					0,
					80,
					76,
					65,
					67,
					69,
					72,
					79,
					76,
					68,
					69,
					82,
					0,
					0,
					204
				};
				byte[] sendArray = arrayBytes5;
				// The row index is sent one-based: the first grid row becomes 1.
				sendArray[4] = (byte)(Module1.hr + 1);
				// Byte 8 selects the calibration kind: 1 here, 2 in cmdCalHigh_Click and 3 in
				// cmdCalOffset_Click.
				sendArray[8] = 1;
				bool allOk = true;
				float voltsFloat = 0f;
				// Only digits, '.' and ',' pass this check. The text is parsed afterwards as a
				// whole, with either mark as the decimal point; text that does not parse, such as
				// one with two marks, also marks the box red.
				for (int i = 0; i < txtVoltageMeas.Text.Length; i++)
				{
					bool flag3;
					if (txtVoltageMeas.Text[i] >= '0' && txtVoltageMeas.Text[i] <= '9')
					{
						flag3 = true;
					}
					else
					{
						flag3 = false;
					}
					if (!flag3)
					{
						bool flag9;
						if (txtVoltageMeas.Text[i] != '.' && txtVoltageMeas.Text[i] != ',')
						{
							flag9 = false;
						}
						else
						{
							flag9 = true;
						}
						if (!flag9)
						{
							allOk = false;
						}
					}
				}
				double volts = 0.0;
				if (allOk && double.TryParse(txtVoltageMeas.Text.Replace(',', '.'), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out volts))
				{
					txtVoltageMeas.ForeColor = Color.Black;
					// Volts become millivolts. Only the low 16 bits are sent, low byte at index 6
					// and high byte at 7. Example: "12.5" gives 12500 = 0x30D4, so byte 7 is 0x30
					// and byte 6 is 0xD4.
					voltsFloat = (float)(volts * 1000.0);
					sendArray[7] = (byte)(((uint)voltsFloat & 0xFFFFu & 0xFF00u) >> 8);
					sendArray[6] = (byte)((uint)voltsFloat & 0xFFFFu & 0xFFu);
					calcCRC(sendArray, 25);
					sendHexBmsCmd(sendArray, 26);
				}
				else
				{
					Color foregroundColor2 = Color.Red;
					txtVoltageMeas.ForeColor = foregroundColor2;
				}
			}
			else
			{
				Color foregroundColor3 = Color.Red;
				txtVoltageMeas.ForeColor = foregroundColor3;
				txtVoltageMeas.Text = "measured voltage";
			}
			GC.KeepAlive(this);
		}

		private void cmdCalHelp1_Click(object sender, EventArgs e)
		{
		}

		private void cmdCalHelp2_Click(object sender, EventArgs e)
		{
		}

		private void cmdCalHelp3_Click(object sender, EventArgs e)
		{
		}

		private void cmdCalHelpOffsets_Click(object sender, EventArgs e)
		{
		}

		private void label59_Click(object sender, EventArgs e)
		{
		}

		private void cmdBmsListChanged(object sender, EventArgs e)
		{
			// Module1.hr is -1 when the grid has no current row, which the calibration handlers
			// treat as nothing selected.
			Module1.hr = calibrationGridView.CurrentRow != null ? calibrationGridView.CurrentRow.Index : -1;
		}

		/// <summary>
		/// Sends high-current calibration, with the text parsed by hand into tenths.
		/// </summary>
		private void cmdCalHigh_Click(object sender, EventArgs e)
		{
			if (Module1.hr != -1 && txtCurrentHighMeas.Text.Length != 0)
			{
				byte[] arrayBytes4 = new byte[26]
				{
					170,
					17,
					1,
					20,
					0,
					0,
					0,
					0,
					0,
					0,
					0,
					0,
					80,
					76,
					65,
					67,
					69,
					72,
					79,
					76,
					68,
					69,
					82,
					0,
					0,
					204
				};
				byte[] sendArray = arrayBytes4;
				sendArray[4] = (byte)(Module1.hr + 1);
				sendArray[8] = 2;
				int iOffset = 0;
				bool allOk = true;
				int dotPosition = 0;
				bool dotFound2 = false;
				// Digits are accumulated into iOffset without regard to the decimal mark, and
				// dotPosition counts the digits after the last mark.
				for (int i = 0; i < txtCurrentHighMeas.Text.Length; i++)
				{
					bool flag2;
					if (txtCurrentHighMeas.Text[i] >= '0' && txtCurrentHighMeas.Text[i] <= '9')
					{
						flag2 = true;
					}
					else
					{
						flag2 = false;
					}
					if (flag2)
					{
						iOffset *= 10;
						iOffset = iOffset + txtCurrentHighMeas.Text[i] - 48;
						dotPosition++;
					}
					else if (txtCurrentHighMeas.Text[i] != '.' && txtCurrentHighMeas.Text[i] != ',')
					{
						allOk = false;
					}
					else
					{
						dotFound2 = true;
						dotPosition = 0;
					}
				}
				// A trailing mark with no digit after it, as in "12.", is rejected.
				if (dotFound2 && dotPosition == 0)
				{
					allOk = false;
				}
				// Extra decimals are cut, not rounded, down to one: "12.34" gives 1234 with
				// dotPosition 2, divided once by 10 to 123.
				if (dotFound2 && allOk && dotPosition > 1)
				{
					for (int j = 0; j < dotPosition - 1; j++)
					{
						iOffset /= 10;
					}
				}
				// A whole number is scaled to tenths: "5" gives 50, while "5.6" already gives 56.
				if (!dotFound2)
				{
					iOffset *= 10;
				}
				if (allOk)
				{
					txtCurrentHighMeas.ForeColor = Color.Black;
					// As in cmdCalV_Click, only the low 16 bits go out, low byte at index 6 and
					// high byte at 7.
					sendArray[7] = (byte)((iOffset & 0xFF00) >> 8);
					sendArray[6] = (byte)((uint)iOffset & 0xFFu);
					calcCRC(sendArray, 25);
					sendHexBmsCmd(sendArray, 26);
				}
				else
				{
					Color foregroundColor2 = Color.Red;
					txtCurrentHighMeas.ForeColor = foregroundColor2;
				}
			}
			else
			{
				Color foregroundColor3 = Color.Red;
				txtCurrentHighMeas.ForeColor = foregroundColor3;
				txtCurrentHighMeas.Text = "measured current";
			}
			GC.KeepAlive(this);
		}

		private void cmdReadCalData(object sender, EventArgs e)
		{
			// Only raises Module1.it; the read itself happens wherever that flag is checked.
			Module1.it = true;
		}

		private void textCap_TextChanged(object sender, EventArgs e)
		{
		}

		private void label19_Click(object sender, EventArgs e)
		{
		}

		private void groupBox11_Enter(object sender, EventArgs e)
		{
		}

		private void cmdEnableBle(object sender, EventArgs e)
		{
			SetHexVarUn8(144, 1);
		}

		/// <summary>
		/// Offset calibration needs a selected row but no typed value; bytes 6 and 7 stay 0.
		/// </summary>
		private void cmdCalOffset_Click(object sender, EventArgs e)
		{
			if (Module1.hr != -1)
			{
				byte[] arrayBytes4 = new byte[26]
				{
					170,
					17,
					1,
					20,
					0,
					0,
					0,
					0,
					0,
					0,
					0,
					0,
					80,
					76,
					65,
					67,
					69,
					72,
					79,
					76,
					68,
					69,
					82,
					0,
					0,
					204
				};
				byte[] sendArray = arrayBytes4;
				sendArray[4] = (byte)(Module1.hr + 1);
				sendArray[8] = 3;
				calcCRC(sendArray, 25);
				sendHexBmsCmd(sendArray, 26);
			}
		}

		/// <summary>
		/// Sends a 22-byte frame with command byte 32, then sets ip, clears hj and, after
		/// clearData, clears hq.
		/// </summary>
		private void buttonEnterBoot_Click(object sender, EventArgs e)
		{
			byte[] arrayBytes6 = new byte[22]
			{
				170,
				32,
				1,
				16,
				66,
				79,
				79,
				84,
				80,
				76,
				65,
				67,
				69,
				72,
				79,
				76,
				68,
				69,
				82,
				0,
				0,
				204
			};
			byte[] sendArray = arrayBytes6;
			calcCRC(sendArray, 21);
			sendHexBmsCmd(sendArray, 22);
			Module1.ip = true;
			Module1.hj = false;
			clearData();
			Module1.hq = false;
		}

		/// <summary>
		/// Does nothing unless buttonStartUpdate_Click has set Module1.hi. Resets the counters read
		/// by timerFw_Tick, then stops fwtimer before starting it so the interval restarts from
		/// zero.
		/// </summary>
		private void buttonSendFw_Click(object sender, EventArgs e)
		{
			if (!Module1.hi)
			{
				return;
			}
			Module1.hy = false;
			Module1.hx = 0;
			Module1.jj = 0;
			fwtimer.Stop();
			fwtimer.Start();
			fwtimer.Enabled = true;
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Updater frames are 16 bytes and go through sendHexUpdaterCmd, not sendHexBmsCmd.
		/// Starting sets Module1.hi, which buttonSendFw_Click requires, and buttonEndUpdate_Click
		/// clears it.
		/// </summary>
		private void buttonStartUpdate_Click(object sender, EventArgs e)
		{
			byte[] arrayBytes7 = new byte[16]
			{
				170,
				33,
				1,
				10,
				83,
				84,
				84,
				85,
				80,
				68,
				65,
				84,
				69,
				82,
				0,
				204
			};
			byte[] sendArray = arrayBytes7;
			calcCRC(sendArray, 15);
			sendHexUpdaterCmd(sendArray, 16);
			Module1.hi = true;
		}

		private void buttonEndUpdate_Click(object sender, EventArgs e)
		{
			byte[] arrayBytes7 = new byte[16]
			{
				170,
				34,
				1,
				10,
				85,
				80,
				68,
				65,
				84,
				69,
				82,
				69,
				78,
				68,
				0,
				204
			};
			byte[] sendArray = arrayBytes7;
			calcCRC(sendArray, 15);
			sendHexUpdaterCmd(sendArray, 16);
			Module1.hi = false;
		}

		/// <summary>
		/// Save uses command byte 18 with the row in byte 4, where the calibration frames above use
		/// 17.
		/// </summary>
		private void cmdSaveCal_Click(object sender, EventArgs e)
		{
			if (Module1.hr != -1)
			{
				byte[] arrayBytes4 = new byte[26]
				{
					170,
					18,
					1,
					20,
					0,
					0,
					0,
					0,
					0,
					0,
					0,
					0,
					80,
					76,
					65,
					67,
					69,
					72,
					79,
					76,
					68,
					69,
					82,
					0,
					0,
					204
				};
				byte[] sendArray = arrayBytes4;
				sendArray[4] = (byte)(Module1.hr + 1);
				calcCRC(sendArray, 25);
				sendHexBmsCmd(sendArray, 26);
			}
		}

		/// <summary>
		/// While Module1.hy is false, each tick sends one block and logs progress. Once Module1.hx
		/// reaches the image length iz, it logs 100%, stops itself and sets Module1.hg.
		/// </summary>
		private void timerFw_Tick(object sender, EventArgs e)
		{
			if (!Module1.hy)
			{
				if (Module1.hx < Module1.iz)
				{
					// jk takes jj before the increment, so blocks go out as 0, 1, 2 and so on.
					int jk = Module1.jj++;
					sendDataImageBlock(jk);
					// Progress is blocks sent over ix, in integer division: with ix = 63, after
					// the first block 100 * 1 / 63 = 1%.
					int kl = 100 * Module1.jj / (int)Module1.ix;
					updaterLog($"Start Update...{Convert.ToString(kl)}%", false);
				}
				else
				{
					updaterLog("Start Update...100%", false);
					fwtimer.Enabled = false;
					fwtimer.Stop();
					Module1.hg = true;
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Shows a copy cursor only for file drops; other data leaves Effect as it was.
		/// </summary>
		private void OnDragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Loads the first dropped file as the firmware image that buttonSendFw_Click sends: iz is
		/// its length and ix its number of 16-byte blocks, the last one possibly shorter.
		/// </summary>
		private void DragDropLoadFirmwareImage(object sender, DragEventArgs e)
		{
			string[] droppedFiles = (string[])e.Data.GetData(DataFormats.FileDrop, false);
			// Only the first dropped file is read; any others are ignored.
			Module1.firmwareImage = File.ReadAllBytes(droppedFiles[0]);
			Module1.iz = Module1.firmwareImage.Length;
			// Rounds up: a 1000-byte file gives (1000 + 15) / 16 = 63 blocks, the last holding 8
			// bytes.
			Module1.ix = (Module1.iz + 15) / 16;
		}
	}
}
