using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace DiagTool
{
    /// <summary>
    /// State the form shares between its parts, and the small conversions its readers need.
    /// </summary>
    public static class Module1
    {
        public static bool editAllCells;
        /// <summary>
        /// Cells of the emulated battery shown for the selected preset: 4, 8 or 16.
        /// </summary>
        public static int totalCellsShown;
        public static bool recording;
        public static bool recordingBattDataMonitor;
        public static int RecordingUniqueID;
        public static int RecordingUniqueIDBattDataMonitor;
        /// <summary>
        /// 0 shows the metrics matrix as days/hours/minutes/seconds, 1 as plain seconds.
        /// </summary>
        public static int metricsFormattingToggle;

        public static bool hg;
        public static bool hh;
        public static bool hi;
        public static bool hj;
        public static bool hq;
        /// <summary>
        /// Row selected in the calibration list, -1 when nothing is selected.
        /// </summary>
        public static int hr = -1;
        /// <summary>
        /// Firmware image bytes sent so far.
        /// </summary>
        public static int hx;
        public static bool hy;
        public static bool ib;
        public static int ig;
        public static int ii;
        public static bool ip;
        public static bool it;
        /// <summary>
        /// Number of 16-byte blocks of the firmware image.
        /// </summary>
        public static int ix;
        /// <summary>
        /// Length of the firmware image in bytes.
        /// </summary>
        public static int iz;
        public static int jj;
        public static bool jo;
        /// <summary>
        /// The firmware image that an update sends, loaded by a file dropped on the window.
        /// </summary>
        public static byte[] firmwareImage = new byte[0];

        /// <summary>
        /// True for an optional sign and one or more digits, however many.
        /// </summary>
        public static bool isInteger(string text)
        {
            return text != null && Regex.IsMatch(text, "^[+-]?[0-9]+$");
        }

        /// <summary>
        /// The device id in a PID field: hex with "0x" (e.g. 0xA602) or decimal; 0xFFFF when the
        /// text holds neither.
        /// </summary>
        public static ushort convertNumberToId(string text)
        {
            ushort id;
            string number = text.Trim();

            if (number.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                if (ushort.TryParse(number.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out id))
                    return id;
            }
            else if (ushort.TryParse(number, NumberStyles.None, CultureInfo.InvariantCulture, out id))
            {
                return id;
            }
            return ushort.MaxValue;
        }

        /// <summary>
        /// The id carried by a product name as the battery presets write it, e.g.
        /// "Lithium NG Battery 12,8V/100Ah (0xA602)" gives 0xA602; 0xFFFF when it carries none.
        /// </summary>
        public static ushort convertTextToId(string text)
        {
            Match match = Regex.Match(text, "\\((0x[0-9A-Fa-f]{1,4})\\)");
            if (!match.Success)
                return ushort.MaxValue;
            return convertNumberToId(match.Groups[1].Value);
        }

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint msg, uint wParam, int lParam);
    }
}
