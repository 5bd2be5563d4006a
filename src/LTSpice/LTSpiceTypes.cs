using System;

namespace LTSpice
{
    /// <summary>
    /// Kind of analysis named on the "Plotname:" line of a raw file
    /// </summary>
    public enum PlotType
    {
        time,
        freq,
        dc,
        opp
    }

    /// <summary>
    /// Words of the "Flags:" line of a raw file
    /// </summary>
    [Flags]
    public enum RawFlags : uint
    {
        None = 0,
        Real = 1,
        Complex = 2,
        Forward = 4,
        Reverse = 8,
        Linear = 16,
        Log = 32,
        Double = 64,
        Stepped = 128,
        Nocompression = 256,
        Fastaccess = 512
    }

    /// <summary>
    /// Layout of the data section that follows the header
    /// </summary>
    public enum FileType
    {
        Binary,
        Text
    }

    /// <summary>
    /// One complex sample of an AC analysis
    /// </summary>
    public class Complex
    {
        public double real;
        public double img;
    }
}
