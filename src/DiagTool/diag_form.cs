/*
 * Declares the state behind the diag_form window: two object queues, a set of scalar fields, a
 * UInt16 query array, the designer-built controls, timers and serial port, and text-frame
 * counters. Each field starts at its language default (null, zero, false or IntPtr.Zero), except
 * wakeupBuffer and rxPartialLine, which have initializers. Most controls are private, so other
 * classes reach the form mainly through its public fields: the per-cell voltage and temperature
 * controls, the cell group boxes and m_limited.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;
using System.Media;


namespace DiagTool
{
    public partial class diag_form : System.Windows.Forms.Form
    {
        #region Members
        /// <summary>
        /// System.Collections.Queue is non-generic and stores object references, so each Dequeue
        /// needs a cast back to the element type. The field stays null until assigned, so an
        /// Enqueue before construction throws NullReferenceException. The class is not synchronized
        /// by itself: sharing it between serialPort1's DataReceived thread and a UI timer needs a
        /// lock or Queue.Synchronized.
        /// </summary>
        private Queue rxQ;
        /// <summary>
        /// Same non-generic Queue type as rxQ, with the same casting, null-until-assigned and
        /// locking rules. Dequeue on an empty queue throws InvalidOperationException, so readers
        /// should check Count first.
        /// </summary>
        private Queue textQ;
        /// <summary>
        /// IntPtr defaults to IntPtr.Zero. Code that passes this value on should compare it with
        /// IntPtr.Zero first, to tell an unset value from an assigned one.
        /// </summary>
        private IntPtr h_Wnd;

        /// <summary>
        /// A String field defaults to null, not to an empty string. Concatenation treats null as
        /// empty, but calling a member such as Length before the first assignment throws.
        /// </summary>
        private String textCaption;

        /// <summary>
        /// Signed int starting at 0. In the default unchecked context, adding 1 at int.MaxValue
        /// (2,147,483,647) wraps it to int.MinValue, so any check that assumes it only grows fails
        /// after that point.
        /// </summary>
        private int vregSequence;
        /// <summary>
        /// UInt16 holds 0 to 65535. Arithmetic on it is done as int, so storing a result back needs
        /// a cast that keeps only the low 16 bits; for example, (UInt16)(65535 + 1) is 0.
        /// </summary>
        private UInt16 vregLastWritten;
        /// <summary>
        /// Same 0 to 65535 range as vregLastWritten. Both start at 0, so the two compare equal
        /// before either has been assigned.
        /// </summary>
        private UInt16 vregLastRequested;

        /// <summary>
        /// char defaults to '\0' until it is first assigned.
        /// </summary>
        private char hexLastRequest;

        /// <summary>
        /// Boolean field that starts false.
        /// </summary>
        private Boolean lockPortSelection;

        /// <summary>
        /// Byte holds 0 to 255. Stepping past the top and casting back wraps to the start; for
        /// example, (byte)(255 + 1) is 0.
        /// </summary>
        private Byte hexIndex;

        private Byte customStateInfo;

        /// <summary>
        /// The array is null until allocated, and its Length is fixed once it is created, so
        /// holding more values means allocating a new array. Each element of a new array starts at
        /// 0.
        /// </summary>
        private UInt16[] activeQuery;
        private Byte queryMode;
        /// <summary>
        /// UInt16 starting at 0, so until it is assigned, 0 cannot be told apart from a stored
        /// value of 0.
        /// </summary>
        private UInt16 deviceId;

        private int m_cmdCalHelpCallback;

        /// <summary>
        /// Public field, so any class holding the form can read or change it directly, with no
        /// property or event in between. It starts false.
        /// </summary>
        public bool m_limited;

        /// <summary>
        /// A reference of type scope that is null until assigned, so its members must not be called
        /// before then.
        /// </summary>
        private scope scope1;
        #endregion


        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// System.Windows.Forms.Timer raises Tick on the UI thread through the message loop. Tick
        /// handlers may therefore touch controls directly, but a slow handler freezes the window,
        /// and its own ticks never overlap.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Same UI-thread Timer type as timer1. Because both raise Tick on the one UI thread, the
        /// two timers' handlers never run at the same time.
        /// </summary>
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox17;
        /// <summary>
        /// ListBox.Items stores objects and displays each one through its ToString result.
        /// </summary>
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.ListBox listBox4;
        private System.Windows.Forms.Label label145;
        /// <summary>
        /// TextBox.Text is a string, so any numeric use needs parsing. TryParse avoids an exception
        /// when the box is empty or holds non-numeric text.
        /// </summary>
        private System.Windows.Forms.TextBox tbLifeSpan;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.TabPage tabBMS;
        private System.Windows.Forms.TextBox textBalSetP;
        private System.Windows.Forms.TextBox textBatV;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label89;
        /// <summary>
        /// DataGridView. When its DataSource is set, Rows.Add throws InvalidOperationException, so
        /// rows go either through the bound source or directly into Rows, not both.
        /// </summary>
        private System.Windows.Forms.DataGridView batteryTesterGridView;
        private System.Windows.Forms.TabPage tabCalibration;
        /// <summary>
        /// Same DataGridView rules as batteryTesterGridView apply to this grid.
        /// </summary>
        private System.Windows.Forms.DataGridView calibrationGridView;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        /// <summary>
        /// Typed measurement text must be parsed before use. An empty or malformed entry makes
        /// Parse throw, while TryParse returns false.
        /// </summary>
        private System.Windows.Forms.TextBox txtVoltageMeas;
        private System.Windows.Forms.TextBox txtCurrentHighMeas;
        private System.Windows.Forms.Button cmdCalVoltage;
        private System.Windows.Forms.Button cmdCalOffset;
        private System.Windows.Forms.Button cmdCalHighCurrent;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TabPage tabActions;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button cmdBootloader;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button cmdResetMicro;
        private System.Windows.Forms.TabPage tabConnection;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button cmdDisconnect;
        /// <summary>
        /// A ComboBox with nothing chosen has SelectedIndex -1 and SelectedItem null, so readers
        /// must check for these before using the selection.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label18;
        /// <summary>
        /// TabControl.SelectedIndex follows the order of the TabPages collection. Controls on tabs
        /// that are not selected still exist and can be updated.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbTotalCurrent;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button buttonSendFw;
        private System.Windows.Forms.Button buttonEnterBoot;
        private System.Windows.Forms.Button buttonEndUpdate;
        private System.Windows.Forms.Button buttonStartUpdate;
        private System.Windows.Forms.Button cmdSaveCal;
        /// <summary>
        /// Same UI-thread Timer type as timer1. Its Interval must be greater than zero; setting 0
        /// or less throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.Timer fwtimer;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Timer timerUpdater;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Same ComboBox rule as comboBox1: check for SelectedIndex -1 before reading the choice.
        /// </summary>
        private System.Windows.Forms.ComboBox sysVoltage;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabBattery;
        private System.Windows.Forms.TextBox tbCell1Voltage;
        private System.Windows.Forms.Label mVCell1Label;
        /// <summary>
        /// TrackBar.Value must lie within Minimum..Maximum; assigning outside that range throws
        /// ArgumentOutOfRangeException. Values taken from a text box need clamping before they are
        /// assigned.
        /// </summary>
        private System.Windows.Forms.TrackBar mVTrackbarCell1;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tbBatCurrent;
        /// <summary>
        /// Same range rule as the cell trackbars: clamp any value to Minimum..Maximum before
        /// setting Value.
        /// </summary>
        private System.Windows.Forms.TrackBar CurrentTrackbar;
        private System.Windows.Forms.TextBox tbNumBat;
        /// <summary>
        /// Unlike cells 2 to 16, cell 1's voltage text box, label and trackbar are private. Outside
        /// classes can reach only its temperature controls and its group box.
        /// </summary>
        public System.Windows.Forms.Label TempCell1Label;
        public System.Windows.Forms.TextBox tbTemp1;
        /// <summary>
        /// Public, so other classes can set its Value, but only on the UI thread. A caller on
        /// another thread must marshal the call through Invoke or BeginInvoke.
        /// </summary>
        public System.Windows.Forms.TrackBar TempTrackbarCell1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox tbBmsCurrent;
        private System.Windows.Forms.TextBox tbBmsVoltage;
        private System.Windows.Forms.TextBox tbBmsPid;
        private System.Windows.Forms.TextBox tbBmsSerial;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox tbSetting;
        private System.Windows.Forms.TextBox tbSerial;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Button buttonSetParams;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox tbCapacity;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.TabPage tabSniffer;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.DataGridView BattDataMonitorGridView;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.TextBox tbSnifferBMSsetpoint;
        private System.Windows.Forms.TextBox tbSnifferBMSa;
        private System.Windows.Forms.TextBox tbSnifferBMSv;
        private System.Windows.Forms.TextBox tbSnifferBMSstatus;
        private System.Windows.Forms.TextBox tbSnifferBMSpid;
        private System.Windows.Forms.TextBox tbSnifferBMSSerial;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TextBox tbProdID;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Button DefaultCurrentGain;
        private System.Windows.Forms.Button ZeroCurrentCalibration;
        private System.Windows.Forms.Button DecCurrentGain;
        private System.Windows.Forms.Button IncCurrentGain;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.ComboBox cbFwVersion;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label BatteryPresetsLabel;
        /// <summary>
        /// Same empty-selection rule as comboBox1 applies to the presets list.
        /// </summary>
        private System.Windows.Forms.ComboBox cbBatteryPresets;
        private System.Windows.Forms.GroupBox groupBox9;
        /// <summary>
        /// Each of cells 1 to 16 has the same six controls: a voltage text box, label and trackbar,
        /// and a temperature text box, label and trackbar. Code that walks all cells must allow for
        /// cell 1's different access.
        /// </summary>
        private System.Windows.Forms.GroupBox Cell4GroupBox;
        public System.Windows.Forms.TrackBar TempTrackbarCell4;
        public System.Windows.Forms.TextBox tbTemp4;
        public System.Windows.Forms.Label TempCell4Label;
        public System.Windows.Forms.Label mVCell4Label;
        public System.Windows.Forms.TextBox tbCell4Voltage;
        public System.Windows.Forms.TrackBar mVTrackbarCell4;
        /// <summary>
        /// Public group boxes let outside code change Enabled or Visible for a whole cell, subject
        /// to the same UI-thread rule.
        /// </summary>
        public System.Windows.Forms.GroupBox Cell3GroupBox;
        public System.Windows.Forms.TrackBar TempTrackbarCell3;
        public System.Windows.Forms.TextBox tbTemp3;
        public System.Windows.Forms.Label TempCell3Label;
        public System.Windows.Forms.Label mVCell3Label;
        public System.Windows.Forms.TextBox tbCell3Voltage;
        public System.Windows.Forms.TrackBar mVTrackbarCell3;
        public System.Windows.Forms.GroupBox Cell2GroupBox;
        public System.Windows.Forms.TrackBar TempTrackbarCell2;
        public System.Windows.Forms.TextBox tbTemp2;
        public System.Windows.Forms.Label TempCell2Label;
        public System.Windows.Forms.Label mVCell2Label;
        public System.Windows.Forms.TextBox tbCell2Voltage;
        public System.Windows.Forms.TrackBar mVTrackbarCell2;
        public System.Windows.Forms.GroupBox Cell1GroupBox;
        /// <summary>
        /// Cell 16 is the highest-numbered cell group in this set of fields.
        /// </summary>
        public System.Windows.Forms.GroupBox Cell16GroupBox;
        public System.Windows.Forms.TrackBar TempTrackbarCell16;
        public System.Windows.Forms.TextBox tbTemp16;
        public System.Windows.Forms.Label TempCell16Label;
        public System.Windows.Forms.Label mVCell16Label;
        public System.Windows.Forms.TextBox tbCell16Voltage;
        public System.Windows.Forms.TrackBar mVTrackbarCell16;
        public System.Windows.Forms.GroupBox Cell15GroupBox;
        public System.Windows.Forms.TrackBar TempTrackbarCell15;
        public System.Windows.Forms.TextBox tbTemp15;
        public System.Windows.Forms.Label TempCell15Label;
        public System.Windows.Forms.Label mVCell15Label;
        public System.Windows.Forms.TextBox tbCell15Voltage;
        public System.Windows.Forms.TrackBar mVTrackbarCell15;
        public System.Windows.Forms.GroupBox Cell14GroupBox;
        public System.Windows.Forms.TrackBar TempTrackbarCell14;
        public System.Windows.Forms.TextBox tbTemp14;
        public System.Windows.Forms.Label TempCell14Label;
        public System.Windows.Forms.Label mVCell14Label;
        public System.Windows.Forms.TextBox tbCell14Voltage;
        public System.Windows.Forms.TrackBar mVTrackbarCell14;
        public System.Windows.Forms.GroupBox Cell13GroupBox;
        public System.Windows.Forms.TrackBar TempTrackbarCell13;
        public System.Windows.Forms.TextBox tbTemp13;
        public System.Windows.Forms.Label TempCell13Label;
        public System.Windows.Forms.Label mVCell13Label;
        public System.Windows.Forms.TextBox tbCell13Voltage;
        public System.Windows.Forms.TrackBar mVTrackbarCell13;
        public System.Windows.Forms.GroupBox Cell12GroupBox;
        public System.Windows.Forms.TrackBar TempTrackbarCell12;
        public System.Windows.Forms.TextBox tbTemp12;
        public System.Windows.Forms.Label TempCell12Label;
        public System.Windows.Forms.Label mVCell12Label;
        public System.Windows.Forms.TextBox tbCell12Voltage;
        public System.Windows.Forms.TrackBar mVTrackbarCell12;
        public System.Windows.Forms.GroupBox Cell11GroupBox;
        public System.Windows.Forms.TrackBar TempTrackbarCell11;
        public System.Windows.Forms.TextBox tbTemp11;
        public System.Windows.Forms.Label TempCell11Label;
        public System.Windows.Forms.Label mVCell11Label;
        public System.Windows.Forms.TextBox tbCell11Voltage;
        public System.Windows.Forms.TrackBar mVTrackbarCell11;
        public System.Windows.Forms.GroupBox Cell10GroupBox;
        public System.Windows.Forms.TrackBar TempTrackbarCell10;
        public System.Windows.Forms.TextBox tbTemp10;
        public System.Windows.Forms.Label TempCell10Label;
        public System.Windows.Forms.Label mVCell10Label;
        public System.Windows.Forms.TextBox tbCell10Voltage;
        public System.Windows.Forms.TrackBar mVTrackbarCell10;
        public System.Windows.Forms.GroupBox Cell9GroupBox;
        public System.Windows.Forms.TrackBar TempTrackbarCell9;
        public System.Windows.Forms.TextBox tbTemp9;
        public System.Windows.Forms.Label TempCell9Label;
        public System.Windows.Forms.Label mVCell9Label;
        public System.Windows.Forms.TextBox tbCell9Voltage;
        public System.Windows.Forms.TrackBar mVTrackbarCell9;
        public System.Windows.Forms.GroupBox Cell8GroupBox;
        public System.Windows.Forms.TrackBar TempTrackbarCell8;
        public System.Windows.Forms.TextBox tbTemp8;
        public System.Windows.Forms.Label TempCell8Label;
        public System.Windows.Forms.Label mVCell8Label;
        public System.Windows.Forms.TextBox tbCell8Voltage;
        public System.Windows.Forms.TrackBar mVTrackbarCell8;
        public System.Windows.Forms.GroupBox Cell7GroupBox;
        public System.Windows.Forms.TrackBar TempTrackbarCell7;
        public System.Windows.Forms.TextBox tbTemp7;
        public System.Windows.Forms.Label TempCell7Label;
        public System.Windows.Forms.Label mVCell7Label;
        public System.Windows.Forms.TextBox tbCell7Voltage;
        public System.Windows.Forms.TrackBar mVTrackbarCell7;
        public System.Windows.Forms.GroupBox Cell6GroupBox;
        public System.Windows.Forms.TrackBar TempTrackbarCell6;
        public System.Windows.Forms.TextBox tbTemp6;
        public System.Windows.Forms.Label TempCell6Label;
        public System.Windows.Forms.Label mVCell6Label;
        public System.Windows.Forms.TextBox tbCell6Voltage;
        public System.Windows.Forms.TrackBar mVTrackbarCell6;
        public System.Windows.Forms.GroupBox Cell5GroupBox;
        public System.Windows.Forms.TrackBar TempTrackbarCell5;
        public System.Windows.Forms.TextBox tbTemp5;
        public System.Windows.Forms.Label TempCell5Label;
        public System.Windows.Forms.Label mVCell5Label;
        public System.Windows.Forms.TextBox tbCell5Voltage;
        public System.Windows.Forms.TrackBar mVTrackbarCell5;

        private System.Windows.Forms.TextBox tbCellType;
        private System.Windows.Forms.Label SeriesParallelLabel;
        private System.Windows.Forms.Label nrOfBatteriesLabel;
        private System.Windows.Forms.Label Max16BattLabel;
        /// <summary>
        /// A Button Click handler runs on the UI thread, so a long task in it blocks the window
        /// until it returns.
        /// </summary>
        private System.Windows.Forms.Button btnResetCells;
        private System.Windows.Forms.Label RecordingLabel;
        private System.Windows.Forms.Label SavedToLabel;
        private System.Windows.Forms.Button btnRecord;
        /// <summary>
        /// UI-thread Timer, like timer1. Setting Enabled to false stops further Tick events, but a
        /// Tick already running finishes first.
        /// </summary>
        private System.Windows.Forms.Timer RecordingTimer;

        /// <summary>
        /// One of ten tester checkboxes. A matching set with the suffix BattDataMonitor has a
        /// counterpart for each name, so a change made to one set usually needs the same change in
        /// the other.
        /// </summary>
        private System.Windows.Forms.CheckBox cbBatteryTesterBal;
        private System.Windows.Forms.CheckBox cbBatteryTesterTemp;
        private System.Windows.Forms.CheckBox cbBatteryTesterCurrent;
        private System.Windows.Forms.CheckBox cbBatteryTesterVoltage;
        private System.Windows.Forms.CheckBox cbBatteryTesterRecordID;
        private System.Windows.Forms.CheckBox cbBatteryTesterProdID;
        private System.Windows.Forms.CheckBox cbBatteryTesterBootloader;
        private System.Windows.Forms.CheckBox cbBatteryTesterFirmware;
        private System.Windows.Forms.CheckBox cbBatteryTesterSerial;
        private System.Windows.Forms.CheckBox cbBatteryTesterStatus;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbRecordingPreset;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// NumericUpDown.Value is a decimal that must lie within Minimum..Maximum; setting it
        /// outside that range throws ArgumentOutOfRangeException. Use as an int needs an explicit
        /// conversion.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label14;

        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label RecordingActiveLabel;
        /// <summary>
        /// Setting Checked from code raises CheckedChanged just as a click does. A handler that
        /// sets other boxes can therefore trigger their handlers in turn.
        /// </summary>
        private System.Windows.Forms.CheckBox cbToggleSelection;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cbForceUpdate;
        private System.Windows.Forms.GroupBox GroupboxSentBMSInfo;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        /// <summary>
        /// Same CheckedChanged rule as cbToggleSelection applies when this box is set from code.
        /// </summary>
        private System.Windows.Forms.CheckBox CbEditAll;

        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// Read-side text boxes like these take strings, so numbers must be formatted before they
        /// are assigned.
        /// </summary>
        private System.Windows.Forms.TextBox tbSentBankAvgTemp;
        private System.Windows.Forms.TextBox tbSentBankCurrent;
        private System.Windows.Forms.TextBox tbSentBankVoltage;
        private System.Windows.Forms.Label label26;

        /// <summary>
        /// Assigning a new Image to a PictureBox does not dispose the previous one. Callers that
        /// swap images repeatedly should dispose the old one themselves.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label29;

        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox tbSentBMSInfoBattInParallel;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label15;

        private System.Windows.Forms.PictureBox pictureBox4;
        /// <summary>
        /// Same CheckedChanged rule as cbToggleSelection applies here.
        /// </summary>
        private System.Windows.Forms.CheckBox cbStopSendingMeasurementRequest;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label RecordingActiveLabelBattDataMonitor;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label48;
        /// <summary>
        /// Same decimal, range and exception rules as numericUpDown1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownBattDataMonitor;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.ComboBox cbRecordingPresetBattDataMonitor;
        private System.Windows.Forms.Label label74;

        private System.Windows.Forms.Label SavedToLabelBattDataMonitor;
        private System.Windows.Forms.Button btnRecordBattDataMonitor;
        /// <summary>
        /// Counterpart of cbToggleSelection in the BattDataMonitor set. Setting it from code raises
        /// CheckedChanged in the same way.
        /// </summary>
        private System.Windows.Forms.CheckBox cbToggleSelectionBattDataMonitor;
        private System.Windows.Forms.CheckBox cbBatteryTesterProdIDBattDataMonitor;
        private System.Windows.Forms.CheckBox cbBatteryTesterBootloaderBattDataMonitor;
        private System.Windows.Forms.CheckBox cbBatteryTesterFirmwareBattDataMonitor;
        private System.Windows.Forms.CheckBox cbBatteryTesterSerialBattDataMonitor;
        private System.Windows.Forms.CheckBox cbBatteryTesterStatusBattDataMonitor;
        private System.Windows.Forms.CheckBox cbBatteryTesterBalBattDataMonitor;
        private System.Windows.Forms.CheckBox cbBatteryTesterTempBattDataMonitor;
        private System.Windows.Forms.CheckBox cbBatteryTesterCurrentBattDataMonitor;
        private System.Windows.Forms.CheckBox cbBatteryTesterVoltageBattDataMonitor;
        private System.Windows.Forms.CheckBox cbBatteryTesterRecordIDBattDataMonitor;
        /// <summary>
        /// Second recording timer, separate from RecordingTimer. Both raise Tick on the UI thread,
        /// so their handlers run one after the other, never at once.
        /// </summary>
        private System.Windows.Forms.Timer RecordingTimerBattDataMonitor;
        private System.Windows.Forms.Button btnToggleFormattingMetrics;
        /// <summary>
        /// SerialPort raises DataReceived on a thread-pool thread, so its handler must not update
        /// controls directly. Open throws UnauthorizedAccessException when another process holds
        /// the port.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.TabPage tabMetrics;
        private System.Windows.Forms.GroupBox groupBox18;
        /// <summary>
        /// TableLayoutPanel.GetControlFromPosition(column, row) returns null for an empty cell, so
        /// callers must check for null before using the result.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel MetricsMatrix;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.GroupBox groupBox19;
        /// <summary>
        /// The group's text box names carry numeric bounds: seven ranged boxes plus tbIROver225 for
        /// values above the highest bound.
        /// </summary>
        private System.Windows.Forms.TextBox tbIR175_200;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.TextBox tbIR150_175;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.TextBox tbIR130_150;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.TextBox tbIR120_130;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.TextBox tbIR110_120;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.TextBox tbIR100_110;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.TextBox tbIR200_225;
        private System.Windows.Forms.Label label124;
        /// <summary>
        /// Like the other text boxes here, this one holds strings only; numeric values must be
        /// formatted before they are assigned.
        /// </summary>
        private System.Windows.Forms.TextBox tbSecsInSub01C;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.TextBox tbSecsInOvervoltage;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.TextBox tbSecsInUndervoltage;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.TextBox tbCyclesBeforeEOL;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.TextBox tbIROver225;
        private System.Windows.Forms.Label label133;
        /// <summary>
        /// UI-thread Timer, like timer1. Its Tick cannot run while any other Tick or Click handler
        /// on this form is running.
        /// </summary>
        private System.Windows.Forms.Timer timerBMS;

        /// <summary>
        /// Byte holds 0 to 255. If bytes are summed into it with a cast back, only the low 8 bits
        /// remain; for example, 200 + 100 stored back gives 44.
        /// </summary>
        private byte textChecksum;
        /// <summary>
        /// Counters start at 0. In the default unchecked context they wrap to a negative value
        /// after int.MaxValue increments.
        /// </summary>
        private int textFrameCountOk;
        private int textFrameCountError;
        private int textFrameCountIssue;

        /// <summary>
        /// Because this field is static, one buffer is shared by every diag_form instance: ten zero
        /// bytes sent ahead of a frame to wake the device.
        /// </summary>
        private static byte[] wakeupBuffer = new byte[10];

        /// <summary>
        /// Received text after the last line end, joined with the next poll.
        /// </summary>
        private string rxPartialLine = "";

        #endregion
    }
}
