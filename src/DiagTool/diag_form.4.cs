/*
 * Runs a hex-over-serial register protocol with a device and some battery-tester helpers. SendHex
 * and the GetHexVar/SetHexVar* wrappers build ':' + command digit + payload digit pairs + checksum
 * lines, recording hexLastRequest, vregLastRequested and vregLastWritten and arming timer1 or
 * timer2. WndProc turns custom messages into calls to queueRunner, handleQueue and
 * handleWriteTimeout. Received lines go through readerHex and then readerText, and valid replies
 * step activeQuery (handleQueue) or the write sequence (vregSequence). Other helpers reset the
 * simulated cell trackbars, build CRC-8 BMS and firmware frames, and format hex and version
 * strings.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DiagTool
{
    public partial class diag_form : Form
    {
        /// <summary>
        /// Puts all 16 temperature trackbars at 200, all 16 voltage trackbars at 3300 and current
        /// at 0, then mirrors each into its text box. Each value must lie within that TrackBar's
        /// Minimum..Maximum or the assignment throws.
        /// </summary>
        private void resetCells()
        {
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
            // Integer division drops the tenths, so 200 shows as "20" and 215 would show as "21".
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
            CurrentTrackbar.Value = 0;
            tbBatCurrent.Text = Convert.ToString(CurrentTrackbar.Value);
            // Runs only after every trackbar and text box holds its reset value.
            updateSentBmsInfo();
        }

        /// <summary>
        /// Passes false to every per-battery cell helper and every 4S1P, 8S1P and 16S1P groupbox
        /// helper, whatever layout is active.
        /// </summary>
        private void clearAllBatteryCells()
        {
            showBatt1_Cells(false);
            showBatt2_Cells(false);
            showBatt3_Cells(false);
            showBatt4_Cells(false);
            showGroupbox_4S1P_batt1(false);
            showGroupbox_4S1P_batt2(false);
            showGroupbox_4S1P_batt3(false);
            showGroupbox_4S1P_batt4(false);
            showGroupbox_8S1P_batt1(false);
            showGroupbox_8S1P_batt2(false);
            showGroupbox_16S1P_batt1(false);
        }

        private void setEditAllCells([MarshalAs(UnmanagedType.U1)] bool set)
        {
            Module1.editAllCells = set;
        }

        /// <summary>
        /// A null box is skipped without error.
        /// </summary>
        private void addTextToTextBox(TextBox box, string text)
        {
            if (box != null)
                box.Text = text;
            // GC.KeepAlive(this) only keeps the form reachable up to here and does not affect the
            // result.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Advances activeQuery by one register per call; readerHex calls it again when each
        /// matching reply arrives. With query {a,b} and mode 0 the calls go GetHexVar(a),
        /// GetHexVar(b), SendHex(4), and the reply to 4 restarts at a. An empty array goes straight
        /// to the end-of-list branch.
        /// </summary>
        private void handleQueue()
        {
            if (activeQuery != null)
            {
                if (hexIndex >= activeQuery.Length)
                {
                    // Reset before the mode check so a repeating query starts again from its first
                    // register.
                    hexIndex = 0;
                    // A non-zero queryMode makes the query one-shot: it is dropped after its last
                    // register, and nothing more is sent.
                    if (queryMode != 0)
                    {
                        activeQuery = null;
                        return;
                    }
                    SendHex('\u0004');
                }
                else
                {
                    GetHexVar(activeQuery[hexIndex]);
                    ++hexIndex;
                }
                GC.KeepAlive(this);
            }
            else
            {
                // With no query active, only values of at least 1024 are passed on. A value such
                // as 1027 falls in the range that WndProc here maps to its calibration-help
                // callbacks.
                if (m_cmdCalHelpCallback < 1024)
                    return;
                Module1.SendMessage(h_Wnd, (uint) m_cmdCalHelpCallback, 0U, 0);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Runs when a write gets no reply: it stops timer2 and moves the sequence on just as a
        /// matching command-8 reply would.
        /// </summary>
        private void handleWriteTimeout()
        {
            timer2.Enabled = false;
            ++vregSequence;
            vHandleWriteSequence();
        }

        /// <summary>
        /// Arrays are compared by reference. Passing the array that is already active keeps
        /// hexIndex and ignores newQueryMode. Passing null clears the query and sends nothing.
        /// Otherwise command 1 is sent, and its command-5 reply starts handleQueue.
        /// </summary>
        private void setQuery(ushort[] nextQuery, byte newQueryMode)
        {
            if (activeQuery != nextQuery)
            {
                hexIndex = 0;
                queryMode = newQueryMode;
                activeQuery = nextQuery;
            }
            if (nextQuery == null)
                return;
            SendHex('\u0001');
        }

        /// <summary>
        /// Builds ':' + one command digit + two uppercase hex digits per data byte + two checksum
        /// digits. The checksum is 85 minus the command minus every byte, wrapping in a byte. For
        /// GetHexVar(0x0102), 85-7-2-1-0 = 75 = 0x4B, giving ":70201004B".
        /// </summary>
        private void SendHex([MarshalAs(UnmanagedType.U2)] char cmd, byte[] data = null)
        {
            byte num1 = 85;
            // Recorded even when the port is closed; readerHex uses it to match command 1 and 5
            // replies.
            hexLastRequest = cmd;
            var cmdBuilder = new StringBuilder(":");
            // Commands 0-9 become '0'-'9' and 10-15 become 'A'-'F'. Any larger command becomes
            // char 255, which readerHex cannot parse back.
            cmdBuilder.Append((char) (cmd >= '\x0000' && cmd <= '\x0009' ? cmd + 48 : (cmd <= '\x0009' || cmd > '\x000F' ? (int) byte.MaxValue : (int) cmd + 65 - 10)));
            num1 = (byte) (num1 - cmd);
            if (data != null)
            {
                foreach (byte num2 in data)
                {
                    char ch2 = (char) (((int) num2 & 240) >> 4);
                    cmdBuilder.Append((char) (ch2 >= '\x0000' && ch2 <= '\x0009' ? ch2 + 48 : (ch2 <= '\x0009' || ch2 > '\x000F' ? (int) byte.MaxValue : (int) ch2 + 65 - 10)));
                    char ch3 = (char) ((uint) num2 & 15U);
                    cmdBuilder.Append((char) (ch3 >= '\x0000' && ch3 <= '\x0009' ? ch3 + 48 : (ch3 <= '\x0009' || ch3 > '\x000F' ? (int) byte.MaxValue : (int) ch3 + 65 - 10)));
                    num1 -= num2;
                }
            }
            // Writes (command 8) arm timer2, which readerHex stops when the matching write reply
            // arrives; every other command arms timer1.
            if (cmd == 8)
                timer2.Enabled = true;
            else
                timer1.Enabled = true;
            char ch4 = (char) (((int) num1 & 240) >> 4);
            cmdBuilder.Append((char) (ch4 >= '\x0000' && ch4 <= '\x0009' ? ch4 + 48 : (ch4 <= '\x0009' || ch4 > '\x000F' ? (int) byte.MaxValue : (int) ch4 + 65 - 10)));
            char ch5 = (char) ((uint) num1 & 15U);
            cmdBuilder.Append((char) (ch5 >= '\x0000' && ch5 <= '\x0009' ? ch5 + 48 : (ch5 <= '\x0009' || ch5 > '\x000F' ? (int) byte.MaxValue : (int) ch5 + 65 - 10)));
            // With the port closed the line is dropped, but the timer above stays armed.
            if (serialPort1.IsOpen)
            {
                // Four bytes of wakeupBuffer go out ahead of every line, and WriteLine appends the
                // port's NewLine.
                serialPort1.Write(wakeupBuffer, 0, 4);
                serialPort1.WriteLine(cmdBuilder.ToString());
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Sends ten bytes of wakeupBuffer and then the frame. Module1.hq is cleared only when the
        /// port is open.
        /// </summary>
        private void sendHexBmsCmd(byte[] data, int size)
        {
            if (!serialPort1.IsOpen)
                return;
            if (serialPort1.IsOpen)
            {
                serialPort1.Write(wakeupBuffer, 0, 10);
                serialPort1.Write(data, 0, size);
            }
            Module1.hq = false;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Writes the frame bare, with no wakeupBuffer bytes ahead of it.
        /// </summary>
        private void sendHexUpdaterCmd(byte[] data, int size)
        {
            if (!serialPort1.IsOpen)
                return;
            if (serialPort1.IsOpen)
                serialPort1.Write(data, 0, size);
            GC.KeepAlive(this);
        }

        private void sendHexBms(byte[] data, int size)
        {
            if (!serialPort1.IsOpen)
                return;
            if (serialPort1.IsOpen)
                serialPort1.Write(data, 0, size);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Writes the checksum of a BMS frame (0xAA, command, source, payload length, payload,
        /// checksum, 0xCC): n is the frame length less one, the checksum goes to frame[n-1] and
        /// covers frame[0] to frame[n-2]. CRC-8, polynomial 0x07, initial value 0.
        /// </summary>
        private void calcCRC(byte[] frame, int n)
        {
            byte crc = 0;
            for (int i = 0; i < n - 1; i++)
            {
                crc ^= frame[i];
                // Most significant bit first. A frame whose only covered byte is 0x01 reaches 0x80
                // after seven shifts, and the eighth gives 0x07.
                for (int bit = 0; bit < 8; bit++)
                    crc = (byte) ((crc & 0x80) != 0 ? (crc << 1) ^ 0x07 : crc << 1);
            }
            // With n = length+5 from sendDataImageBlock, this is frame[length+4], just after the
            // payload and before the 0xCC end byte.
            frame[n - 1] = crc;
        }

        /// <summary>
        /// Writes the serial number of battery id (tester grid row id-1) as ASCII over the 11-byte
        /// serial field at offset; an empty cell leaves the frame's serial as it is.
        /// </summary>
        private void replaceSerial(byte[] frame, int offset, int id)
        {
            // id is 1-based and must be between 1 and the row count. A null cell converts to "",
            // so it leaves the serial unchanged too.
            string serial = Convert.ToString(batteryTesterGridView.Rows[id - 1].Cells["Serial"].Value);
            if (serial.Length == 0)
                return;
            // Longer serials are cut at 11 bytes and shorter ones are zero-padded: "AB123" gives
            // five ASCII bytes and six zeros. A char above 0xFF keeps only its low byte.
            for (int i = 0; i < 11; i++)
                frame[offset + i] = i < serial.Length ? (byte) serial[i] : (byte) 0;
        }

        /// <summary>
        /// Sends block `block` (16 bytes) of the firmware image as an updater frame and counts the
        /// bytes in Module1.hx, which ends timerFw_Tick once the image is sent.
        /// </summary>
        private void sendDataImageBlock(int block)
        {
            // The last block can be short. With Module1.iz = 40, blocks 0 and 1 carry 16 bytes and
            // block 2 carries 8, in a 14-byte frame. Callers must keep block*16 below Module1.iz.
            int length = Math.Min(16, Module1.iz - block * 16);
            byte[] frame = new byte[length + 6];
            frame[0] = 0xAA;
            frame[1] = 0x23;
            frame[2] = 0x01;
            frame[3] = (byte) length;
            Array.Copy(Module1.firmwareImage, block * 16, frame, 4, length);
            frame[length + 5] = 0xCC;
            calcCRC(frame, length + 5);
            sendHexUpdaterCmd(frame, length + 6);
            Module1.hx += length;
        }

        /// <summary>
        /// Hands each received line to readerHex, and to readerText when readerHex does not take it.
        /// </summary>
        private void queueRunner()
        {
            // Empties the queue in one call, so a single message can handle any number of queued
            // lines.
            while (rxQ.Count > 0)
            {
                string line = (string) rxQ.Dequeue();
                if (!readerHex(line))
                    readerText(line);
            }
        }

        /// <summary>
        /// Command 7 ('\a') with the register id low byte first, then a 0 byte: 0x0ED7 goes out as
        /// D7 0E 00. readerHex compares the reply's register to vregLastRequested.
        /// </summary>
        private void GetHexVar(ushort var)
        {
            byte[] numArray = new byte[3]
            {
                (byte) ((int) var & (int) byte.MaxValue),
                (byte) (((int) var & 65280) >> 8),
                0
            };
            vregLastRequested = var;
            SendHex('\a', numArray);
        }

        /// <summary>
        /// Command 8 ('\b') with the register id low byte first, a 0 byte, then the value. SendHex
        /// arms timer2 for it.
        /// </summary>
        private void SetHexVarUn8(ushort var, byte value)
        {
            byte[] numArray = new byte[4]
            {
                (byte) ((int) var & (int) byte.MaxValue),
                (byte) (((int) var & 65280) >> 8),
                0,
                value
            };
            vregLastWritten = var;
            SendHex('\b', numArray);
        }

        /// <summary>
        /// The value follows the register id low byte first: 0x1234 becomes 34 12.
        /// </summary>
        private void SetHexVarUn16(ushort var, ushort value)
        {
            byte[] numArray = new byte[5]
            {
                (byte) ((int) var & (int) byte.MaxValue),
                (byte) (((int) var & 65280) >> 8),
                0,
                (byte) ((int) value & (int) byte.MaxValue),
                (byte) (((int) value & 65280) >> 8)
            };
            vregLastWritten = var;
            SendHex('\b', numArray);
        }

        /// <summary>
        /// The short is promoted to int, so -2 (0xFFFE) is sent as FE FF, its two's-complement
        /// bytes.
        /// </summary>
        private void SetHexVarSn16(ushort var, short value)
        {
            byte[] numArray = new byte[5]
            {
                (byte) ((uint) var & byte.MaxValue),
                (byte) (((int) var & 65280) >> 8),
                0,
                (byte) ((int) value & (int) byte.MaxValue),
                (byte) ((value & 65280) >> 8)
            };
            vregLastWritten = var;
            SendHex('\b', numArray);
        }

        /// <summary>
        /// All four value bytes are sent least significant first: 0x12345678 becomes 78 56 34 12.
        /// </summary>
        private void SetHexVarUn32(ushort var, uint value)
        {
            byte[] numArray = new byte[7]
            {
                (byte) ((int) var & (int) byte.MaxValue),
                (byte) (((int) var & 65280) >> 8),
                0,
                (byte) ((int) value & (int) byte.MaxValue),
                (byte) (((int) value & 65280) >> 8),
                (byte) (((int) value & 16711680) >> 16),
                (byte) (((value & 4278190080U) >> 24))
            };
            vregLastWritten = var;
            SendHex('\b', numArray);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool readerText(string item)
        {
            Regex regex = null;
            Match match = null;
            string[] values = null;
            // Needs a non-tab label, a tab, and at least one character that is not a carriage
            // return. "V1\t12800" matches, while "V1\t" and lines without a tab return false.
            regex = new Regex("^([^\t]+)\t([^\r]+)");
            match = regex.Match(item);
            if (!match.Success)
                return false;
            // Splits on every tab, so values[1] is only the text up to any second tab, and a
            // carriage return at the end of the line stays in the last field.
            values = item.Split(new char[1] { '\t' });
            // Labels are matched case-insensitively. A BMV name that converts to ushort.MaxValue
            // is ignored, while a PID result always reaches setDeviceId.
            if (values[0].ToUpper() == "BMV")
            {
                ushort devId = Module1.convertTextToId(values[1]);
                if (devId != ushort.MaxValue)
                    setDeviceId(devId);
            }
            if (values[0].ToUpper() == "PID")
            {
                ushort devId1 = Module1.convertNumberToId(values[1]);
                setDeviceId(devId1);
            }
            if (values[0].ToUpper() == "V1")
            {
                // A V1/V2/IL/IH/T value that is not numeric, such as dashes for a missing
                // sensor, is skipped.
                long.TryParse(values[1], out long num1);
            }
            if (values[0].ToUpper() == "V2")
            {
                long.TryParse(values[1], out long num2);
            }
            if (values[0].ToUpper() == "IL")
            {
                long.TryParse(values[1], out long num3);
            }
            if (values[0].ToUpper() == "IH")
            {
                long.TryParse(values[1], out long num4);
            }
            if (values[0].ToUpper() == "T")
            {
                long.TryParse(values[1], out long num7);
            }
            GC.KeepAlive(this);
            // Any line matching the pattern counts as taken, even with an unknown label.
            return true;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        private bool readerHex(string item)
        {
            // Anything before the first ':' is dropped, so noise ahead of a frame is skipped.
            if (item.Contains(":"))
            {
                item = item.Remove(0, item.IndexOf(":"));
                if (item.Length > 5)
                {
                    // Payload byte count minus one. The line is ':' + command digit + payload
                    // pairs + two checksum digits, so a 10-char frame gives (10-4)/2-1 = 2,
                    // meaning 3 payload bytes at indexes 0..2. A frame needs at least one payload
                    // byte, so shorter lines are not taken as frames.
                    byte num1 = (byte) ((item.Length - 4) / 2 - 1);
                    byte[] numArray = new byte[num1 + 1];
                    byte num2 = 85;
                    // Only '0'-'9' and uppercase 'A'-'F' are hex digits here, so a lowercase digit
                    // anywhere rejects the line.
                    ushort num3 = item[1] >= '0' && item[1] <= '9' ? (ushort) (item[1] - 48) : (item[1] >= 'A' && item[1] <= 'F' ? (ushort) (item[1] - 65 + 10) : (ushort) byte.MaxValue);
                    if (num3 == byte.MaxValue)
                    {
                        GC.KeepAlive(this);
                        return false;
                    }
                    byte num4 = (byte) ((uint) num2 - (uint) num3);
                    // Each payload byte is taken off the running sum, mirroring SendHex. When all
                    // bytes and both checksum nibbles are taken away the sum must be 0. For
                    // ":70201004B": 85-7-2-1-0 = 75, then 75-0x40 = 11 and 11-0x0B = 0.
                    for (byte index = 0; (int) index <= (int) num1; ++index)
                    {
                        char hi = item[(int) index * 2 + 2];
                        ushort num5 = hi >= '0' && hi <= '9' ? (ushort) (hi - 48) : (hi >= 'A' && hi <= 'F' ? (ushort) (hi - 65 + 10) : (ushort) byte.MaxValue);
                        if (num5 == byte.MaxValue)
                            return false;
                        numArray[(int) index] = (byte) ((int) num5 << 4);
                        char lo = item[(int) index * 2 + 3];
                        ushort num6 = lo >= '0' && lo <= '9' ? (ushort) (lo - 48) : (lo >= 'A' && lo <= 'F' ? (ushort) (lo - 65 + 10) : (ushort) byte.MaxValue);
                        if (num6 == byte.MaxValue)
                            return false;
                        numArray[(int) index] |= (byte) num6;
                        num4 -= numArray[(int) index];
                    }
                    // The checksum digits come right after the payload. For an odd length such as
                    // 7, they sit at indexes 4 and 5, and the last character is ignored.
                    char sumHi = item[(int) num1 * 2 + 4];
                    ushort num7 = sumHi >= '0' && sumHi <= '9' ? (ushort) (sumHi - 48) : (sumHi >= 'A' && sumHi <= 'F' ? (ushort) (sumHi - 65 + 10) : (ushort) byte.MaxValue);
                    byte num8 = (byte) ((uint) num4 - (uint) (ushort) ((int) (ushort) ((uint) num7 << 4)));
                    char sumLo = item[(int) num1 * 2 + 5];
                    ushort num9 = sumLo >= '0' && sumLo <= '9' ? (ushort) (sumLo - 48) : (sumLo >= 'A' && sumLo <= 'F' ? (ushort) (sumLo - 65 + 10) : (ushort) byte.MaxValue);
                    byte num10 = (byte) ((uint) num8 - (uint) (ushort) num9);
                    if (num10 != 0)
                    {
                        GC.KeepAlive(this);
                        return false;
                    }
                    // Any frame with a good checksum returns true below, even when its command
                    // starts nothing here.
                    switch (num3)
                    {
                        // A command-1 reply to command 4 carries the device id in its first two
                        // bytes, low byte first. It then calls handleQueue, which restarts the
                        // repeating query from index 0.
                        case 1:
                            if (hexLastRequest == 4)
                            {
                                ushort devId = (ushort) ((uint) numArray[0] + ((uint) numArray[1] << 8));
                                setDeviceId(devId);
                                handleQueue();
                            }
                            break;
                        // The command-5 reply to setQuery's command 1 sends the first register
                        // request.
                        case 5:
                            if (hexLastRequest == 1)
                                handleQueue();
                            break;
                        case 7:
                        case 8:
                        case '\n':
                            // Register replies need at least three payload bytes (num1 >= 2).
                            // Their first two bytes are the register id, low byte first. A
                            // command-10 frame passes this check and triggers nothing.
                            if (num1 >= (byte) 2)
                            {
                                ushort num13 = (ushort) ((uint) numArray[0] + ((uint) numArray[1] << 8));
                                if ((int) num3 == 7 && (int) num13 == (int) vregLastRequested)
                                    handleQueue();
                                if ((int) num3 == 8 && (int) num13 == (int) vregLastWritten)
                                {
                                    timer2.Enabled = false;
                                    // A sequence already at 255 is left there, with timer2
                                    // stopped.
                                    if (vregSequence != (int) byte.MaxValue)
                                    {
                                        ++vregSequence;
                                        vHandleWriteSequence();
                                    }
                                }
                            }
                            break;
                    }
                    return true;
                }
            }

            // Lines without ':' or with fewer than six characters from it go on to readerText.
            return false;
        }

        /// <summary>
        /// Only a change of id calls ClearContents, so repeated announcements of the same device do
        /// nothing.
        /// </summary>
        private void setDeviceId(ushort devId)
        {
            if ((int) deviceId != (int) devId)
            {
                deviceId = devId;
                ClearContents();
            }
        }

        /// <summary>
        /// Only a vregSequence of 0 on entry moves to 1 and re-arms timer2. Any other value ends at
        /// 255 with timer2 off, so at most one follow-up step is timed.
        /// </summary>
        private void vHandleWriteSequence()
        {
            timer2.Enabled = false;
            if (vregSequence == 0)
                ++vregSequence;
            else
                vregSequence = (int) byte.MaxValue;
            if (vregSequence != (int) byte.MaxValue)
                timer2.Enabled = true;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// These callbacks have empty bodies, so their WndProc messages only reach base.WndProc.
        /// </summary>
        private void cmdCalHelp0_Callback()
        {
        }

        private void cmdCalHelp1_Callback()
        {
        }

        private void cmdCalHelp2_Callback()
        {
        }

        private void cmdCalHelp3_Callback()
        {
        }

        private void cmdCalHelpOffsets1_Callback()
        {
        }

        private void cmdCalHelpOffsets2_Callback()
        {
        }

        private void cmdCalHelpOffsets3_Callback()
        {
        }

        /// <summary>
        /// Keeps activeQuery and queryMode, so the next handleQueue call asks again from the
        /// query's first register.
        /// </summary>
        private void Clear()
        {
            rxQ.Clear();
            hexIndex = 0;
        }

        /// <summary>
        /// For example, 0x1A3 with minSize 2 gives "0x01A3".
        /// </summary>
        private string ConvertHex(ulong val, byte minSize)
        {
            var str = "0x" + ConvertHex1(val, minSize);
            GC.KeepAlive(this);
            var num = str;
            return num;
        }

        /// <summary>
        /// Prepends one uppercase digit per nibble, from the low end. It keeps going while bits
        /// remain, while the count is odd, or while it is below minSize. So 5 gives "05", 0x1A3
        /// gives "01A3", and 0 gives at least "00".
        /// </summary>
        private string ConvertHex1(ulong val, byte minSize)
        {
            var str1 = (string) null;
            byte num1 = 0;
            do
            {
                ulong num2 = (val & 15UL) > 9UL ? ((val & 15UL) > 15UL ? byte.MaxValue : ((val & 15UL) + 65UL - 10UL)) : ((val & 15UL) + 48UL);
                str1 = char.ToString((char) num2) + str1;
                val >>= 4;
                ++num1;
            } while (val > 0UL || (int) num1 % 2 != 0 || (int) num1 < (int) minSize);

            GC.KeepAlive(this);
            return str1;
        }

        private void ClearContents()
        {
        }

        /// <summary>
        /// Reads byte 2 as major and byte 1 as minor, and a low byte other than 0xFF adds a beta
        /// suffix. 0x00011203 gives "v01.12-beta03" and 0x000112FF gives "v01.12". The top byte is
        /// ignored, and a low 24 bits of all ones gives "---".
        /// </summary>
        private string versionToString(uint val)
        {
            string str2;
            if (((int) val & 16777215) == 16777215)
            {
                str2 = "---";
            }
            else
            {
                str2 = "v" + ConvertHex1((val & 16711680U) >> 16, 2) + "." + ConvertHex1((val & 65280U) >> 8, 2);
                if (((int) val & byte.MaxValue) != (int) byte.MaxValue)
                    str2 = str2 + "-beta" + ConvertHex1((ulong) ((int) val & (int) byte.MaxValue), 2);
            }

            GC.KeepAlive(this);
            var num = str2;
            return num;
        }

        private void updaterLog(string logTxt, [MarshalAs(UnmanagedType.U1)] bool newline)
        {
            // Without newline the selected entry, which the previous call left on the last line,
            // is replaced; with nothing selected yet the line is only added.
            if (!newline && listBox1.SelectedIndex >= 0)
                listBox1.Items.RemoveAt(listBox1.SelectedIndex);
            listBox1.Items.Add((object) logTxt);
            // Selecting the new last entry marks it for the next replacement. If the user selects
            // another entry in between, that entry is the one replaced.
            listBox1.SelectedIndex = listBox1.Items.Count - 1;
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Messages 1024 to 1033 map in order to queueRunner, handleQueue, handleWriteTimeout and
        /// the seven calibration-help callbacks. Because WndProc runs on the thread that owns the
        /// form, work triggered this way touches the serial port and controls on that thread.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg - 1024)
            {
                case 0:
                    queueRunner();
                    break;
                case 1:
                    handleQueue();
                    break;
                case 2:
                    handleWriteTimeout();
                    break;
                case 3:
                    cmdCalHelp0_Callback();
                    break;
                case 4:
                    cmdCalHelp1_Callback();
                    break;
                case 5:
                    cmdCalHelp2_Callback();
                    break;
                case 6:
                    cmdCalHelp3_Callback();
                    break;
                case 7:
                    cmdCalHelpOffsets1_Callback();
                    break;
                case 8:
                    cmdCalHelpOffsets2_Callback();
                    break;
                case 9:
                    cmdCalHelpOffsets3_Callback();
                    break;
            }

            // Every message reaches the base handler, including the ones handled above.
            base.WndProc(ref m);
        }
    }
}
