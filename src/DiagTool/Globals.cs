using System;
using System.Windows.Forms;

namespace DiagTool
{
    /// <summary>
    /// Recording files, the metrics file on display and its matrix.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// Covers the tab strip while a recording runs; made by setupHidingOfTabs.
        /// </summary>
        public static OverlayControl overlay;
        public static string activeFileName = "";
        public static string activeFileNameBattDataMonitor = "";
        public static string activeMetricsFileName = "";
        public static string selectedMetricsFileToDisplay = "";
        public static int selectedMetricInstanceToDisplay = 1;
        public static int selectedMetricsFileNrOfInstances;
        public static int nrOfInstances;
        public static int instanceIDToFetch;
        /// <summary>
        /// 25 rows (five state-of-charge bands for each of five C-rate bands) of 4 temperature
        /// columns.
        /// </summary>
        public static int[][] MatrixData = NewMatrix();
        public static bool MatrixDataContainsActualData;

        /// <summary>
        /// Resets the file names and the matrix; the overlay stays.
        /// </summary>
        public static void Initialize()
        {
            activeFileName = "";
            activeFileNameBattDataMonitor = "";
            activeMetricsFileName = "";
            selectedMetricsFileToDisplay = "";
            MatrixData = NewMatrix();
        }

        private static int[][] NewMatrix()
        {
            int[][] matrix = new int[25][];
            for (int row = 0; row < matrix.Length; row++)
            {
                matrix[row] = new int[4];
            }
            return matrix;
        }
    }

    /// <summary>
    /// Columns of a recording line, in the order they are written.
    /// </summary>
    public enum LoggingOrderEnum
    {
        RecordStart,
        RecordID,
        RecordVoltage,
        RecordCurrent,
        RecordTemp,
        RecordSerial,
        RecordFirmware,
        RecordProdID,
        RecordBootloader
    }

    /// <summary>
    /// A plain control laid over the tab strip so that no tab can be picked while a recording
    /// runs.
    /// </summary>
    public class OverlayControl : Control
    {
    }

    public delegate void AddItemToListboxDelegate(string item);
}
