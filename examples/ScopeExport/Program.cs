using System;
using System.IO;
using DiagTool;
using LTSpice;

namespace ScopeExportExample
{
    /// <summary>
    /// Fills the scope window's four channels, exports them as LTspice raw, text and CSV files into
    /// the folder given (default: the current one), reads the raw file back and prints its report.
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Directory.GetCurrentDirectory();

            using (scope window = new scope())
            {
                for (int sample = 0; sample < 5; sample++)
                {
                    window.Add(0, 3.30 + sample * 0.01);   // VCell1
                    window.Add(1, 3.28 + sample * 0.01);   // VCell2
                    window.Add(2, 0.5 * sample);           // IConvL
                    window.Add(3, 10.0 - sample);          // IConvH
                }

                foreach (string name in new[] { "scope.raw", "scope.txt", "scope.csv" })
                {
                    string path = Path.Combine(folder, name);
                    bool written = name.EndsWith(".raw") ? window.ExportRaw(path)
                        : name.EndsWith(".txt") ? window.ExportText(path) : window.ExportCsv(path);
                    Console.WriteLine((written ? "wrote " : "could not write ") + path);
                }
            }

            using (FormatterLTSpice raw = new FormatterLTSpice())
            {
                raw.ReadRaw(Path.Combine(folder, "scope.raw"));
                Console.Write(raw.GetReport());
            }
        }
    }
}
