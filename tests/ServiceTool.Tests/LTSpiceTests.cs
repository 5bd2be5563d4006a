/*
 * Tests FormatterLTSpice and the scope window's exports by writing files into a fresh temporary
 * folder per test, converting them between raw, text and CSV, and comparing the output lines with
 * exact strings. WriteBinaryRaw builds binary raw files directly, so ReadRaw also gets input that
 * FormatterLTSpice's own writer did not make. The round-trip tests read a file, write it again and
 * read that copy back before checking. The scope window is created on FormDriver's UI thread
 * through OnUiThread.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms.DataVisualization.Charting;
using DiagTool;
using LTSpice;
using Xunit;
using static ServiceTool.Tests.FormDriver;

namespace ServiceTool.Tests
{
    public class LTSpiceTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder, and Dispose
        /// deletes that folder with everything in it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "lingst-ltspice-" + Guid.NewGuid());

        public LTSpiceTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private string PathOf(string name) => Path.Combine(folder, name);

        /// <summary>
        /// Writes a binary raw file as a simulator would: the text header, then the values as doubles.
        /// </summary>
        private void WriteBinaryRaw(string name, string header, double[] values)
        {
            // BinaryWriter writes each double as 8 little-endian bytes, directly after the ASCII
            // header with nothing in between.
            using (FileStream fs = File.Create(PathOf(name)))
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                bw.Write(Encoding.ASCII.GetBytes(header));
                foreach (double value in values)
                    bw.Write(value);
            }
        }

        [Fact]
        public void ScopeExportsItsSamplesAsRawTextAndCsv()
        {
            OnUiThread(() =>
            {
                using (scope window = new scope())
                {
                    // The test expects the first four values to form one sample at time 0, in the
                    // order VCell1, VCell2, IConvL, IConvH, and the value added under 7 not to
                    // appear. The raw export must then report one point and convert back to the
                    // same CSV.
                    window.Add(0, 3.3);
                    window.Add(1, 3.2);
                    window.Add(2, 0.5);
                    window.Add(3, -1.5);
                    window.Add(7, 9.9);
                    Assert.True(window.ExportRaw(PathOf("s.raw")));
                    Assert.True(window.ExportText(PathOf("s.txt")));
                    Assert.True(window.ExportCsv(PathOf("s.csv")));
                }
            });

            Assert.Equal(new[] { "time,VCell1,VCell2,IConvL,IConvH", "0.000000e+000,3.300000e+000,3.200000e+000,5.000000e-001,-1.500000e+000" },
                         File.ReadAllLines(PathOf("s.csv")));
            Assert.Equal("time\tVCell1\tVCell2\tIConvL\tIConvH", File.ReadAllLines(PathOf("s.txt"))[0]);
            using (FormatterLTSpice raw = new FormatterLTSpice())
            {
                raw.ReadRaw(PathOf("s.raw"));
                Assert.Contains("No. Points: 1", raw.GetReport());
                Assert.Equal(new[] { "time", "VCell1", "VCell2", "IConvL", "IConvH" }, raw.rawVarNames);
                raw.WriteCSV(PathOf("back.csv"));
            }
            Assert.Equal(File.ReadAllLines(PathOf("s.csv")), File.ReadAllLines(PathOf("back.csv")));
        }

        [Fact]
        public void RealRawFileRoundTrips()
        {
            using (FormatterLTSpice writer = new FormatterLTSpice())
            {
                // Two channel names and three SetData calls are used. Sample s gets time s / 1000
                // and the values 1.5 s and -0.25 s, so CSV line index 3, the third sample after
                // the header, is 0.002, 3.0 and -0.5.
                writer.CreateScopeBuffer("test", 2, 3, 1000);
                writer.SetChannelNames(new[] { "Vout", "Iload" });
                for (int s = 0; s < 3; s++)
                    writer.SetData(s, s / 1000.0, new[] { 1.5f * s, -0.25f * s });
                writer.WriteRaw(PathOf("r.raw"));
            }
            using (FormatterLTSpice reader = new FormatterLTSpice())
            {
                reader.ReadRaw(PathOf("r.raw"));
                // The expected units pair time, voltage and current with the variables time, Vout
                // and Iload.
                Assert.Equal(new[] { "time", "voltage", "current" }, reader.rawVarUnits);
                reader.WriteCSV(PathOf("r.csv"));
            }
            Assert.Equal("2.000000e-003,3.000000e+000,-5.000000e-001", File.ReadAllLines(PathOf("r.csv"))[3]);

            // A real, double-precision transient header with two variables and two points. The
            // four doubles are, point by point, time then V(out): 0 and 1.5, then 0.001 and -2.25.
            string header = "Title: tran\nDate: Mon Jan 05 10:00:00 2026\nPlotname: Transient Analysis\nFlags: real forward double\n" +
                            "No. Variables: 2\nNo. Points: 2\nOffset: 0\nCommand: x\nVariables:\n\t0\ttime\ttime\n\t1\tV(out)\tvoltage\nBinary:\n";
            WriteBinaryRaw("d.raw", header, new[] { 0.0, 1.5, 0.001, -2.25 });
            using (FormatterLTSpice first = new FormatterLTSpice())
            {
                first.ReadRaw(PathOf("d.raw"));
                first.WriteRaw(PathOf("d2.raw"));
            }
            using (FormatterLTSpice second = new FormatterLTSpice())
            {
                second.ReadRaw(PathOf("d2.raw"));
                second.WriteCSV(PathOf("d.csv"));
            }
            Assert.Equal(new[] { "time,V(out)", "0.000000e+000,1.500000e+000", "1.000000e-003,-2.250000e+000" }, File.ReadAllLines(PathOf("d.csv")));
        }

        [Fact]
        public void ComplexRawFileRoundTrips()
        {
            // Here each variable of a point takes a real and an imaginary double, frequency
            // included, so two points of two variables take eight doubles: (10, 0), (1, -2), (100,
            // 0) and (0.5, 0.25).
            string header = "Title: ac\nDate: Mon Jan 05 10:00:00 2026\nPlotname: AC Analysis\nFlags: complex forward log\n" +
                            "No. Variables: 2\nNo. Points: 2\nOffset: 0\nCommand: x\nVariables:\n\t0\tfrequency\tfrequency\n\t1\tV(out)\tvoltage\nBinary:\n";
            WriteBinaryRaw("c.raw", header, new[] { 10.0, 0, 1.0, -2.0, 100.0, 0, 0.5, 0.25 });

            using (FormatterLTSpice first = new FormatterLTSpice())
            {
                first.ReadRaw(PathOf("c.raw"));
                first.WriteRaw(PathOf("c2.raw"));
            }
            using (FormatterLTSpice second = new FormatterLTSpice())
            {
                second.ReadRaw(PathOf("c2.raw"));
                Assert.Equal(RawFlags.Complex | RawFlags.Forward | RawFlags.Log, second.GetFlags());
                Assert.Contains("AC Analysis", second.GetReport());
                second.WriteText(PathOf("c.txt"));
            }
            // The text export is expected to print frequency as its real part only and V(out) as
            // real,imaginary.
            Assert.Equal(new[] { "frequency\tV(out)", "1.000000e+001\t1.000000e+000,-2.000000e+000", "1.000000e+002\t5.000000e-001,2.500000e-001" },
                         File.ReadAllLines(PathOf("c.txt")));
        }

        [Fact]
        public void ReadTextTakesNamesFromAHeaderRowOrMakesThem()
        {
            // h.txt starts with a header row that supplies names and units. n.txt starts with a
            // number, so names are generated as signal000 and signal001, and its first row stays
            // data, as the four-line CSV shows. One formatter reads both files, so the second read
            // must replace the first file's variables.
            File.WriteAllLines(PathOf("h.txt"), new[] { "time,Vbat,Icell", "0,3.5,1", "1,3.6,2" });
            File.WriteAllLines(PathOf("n.txt"), new[] { "-1\t3.5", "1\t3.6", "2\t3.7" });
            using (FormatterLTSpice text = new FormatterLTSpice())
            {
                text.ReadText(PathOf("h.txt"));
                Assert.Equal(new[] { "time", "voltage", "current" }, text.rawVarUnits);
                text.WriteCSV(PathOf("h.csv"));
                Assert.Equal(3, File.ReadAllLines(PathOf("h.csv")).Length);

                text.ReadText(PathOf("n.txt"));
                Assert.Equal(new[] { "signal000", "signal001" }, text.rawVarNames);
                text.WriteCSV(PathOf("n.csv"));
                Assert.Equal(new[] { "signal000,signal001", "-1.000000e+000,3.500000e+000", "1.000000e+000,3.600000e+000", "2.000000e+000,3.700000e+000" },
                             File.ReadAllLines(PathOf("n.csv")));
            }
        }

        [Fact]
        public void ReportListsEveryFlagOfTheHeader()
        {
            // A text raw file, with a Values: section and no points. The report must list each
            // word of the Flags line with a space before it.
            File.WriteAllText(PathOf("f.raw"), "Title: t\nPlotname: DC Transfer Characteristic\nFlags: real reverse linear double stepped nocompression fastaccess\n" +
                                              "No. Variables: 1\nNo. Points: 0\nVariables:\n\t0\tv\tvoltage\nValues:\n");
            using (FormatterLTSpice raw = new FormatterLTSpice())
            {
                raw.ReadRaw(PathOf("f.raw"));
                string report = raw.GetReport();
                Assert.Contains("DC Transfer Characteristic", report);
                foreach (string flag in new[] { "real", "reverse", "linear", "double", "stepped", "nocompression", "fastaccess" })
                    Assert.Contains(" " + flag, report);
            }
        }

        [Fact]
        public void GrabDataRefusesASeriesCountThatDoesNotMatch()
        {
            using (FormatterLTSpice formatter = new FormatterLTSpice())
            {
                // One channel against two series must be refused; once a single series with one
                // point remains, the counts match and GrabData succeeds.
                formatter.Init("scope");
                formatter.AddChannel("VCell1");
                SeriesCollection series = new Chart().Series;
                series.Add(new Series());
                series.Add(new Series());
                Assert.False(formatter.GrabData(series));
                series.RemoveAt(1);
                series[0].Points.AddY(2.5);
                Assert.True(formatter.GrabData(series));
            }
        }
    }
}
