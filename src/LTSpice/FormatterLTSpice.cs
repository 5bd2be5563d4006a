/*
 * Keeps one simulation data set in memory as a header plus sample arrays, and moves it between raw
 * files, delimited text files and chart series. Reading methods fill the fields from a file,
 * builder methods size the arrays and fill them from code or chart series, and writer methods emit
 * header and data again. All methods share one layout: variable 0 is the index (time or frequency)
 * held in rawDataIndex, and variable k, for k of 1 or more, is held in row k - 1 of rawDataReal or
 * rawDataComplex, with rawNumPoints entries per row. Dates and floating-point text are parsed and
 * printed with the en-US culture, so files read the same on any machine.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Globalization;
using System.Windows.Forms.DataVisualization.Charting;

namespace LTSpice
{

    /// <summary>
    /// Handles raw file exchange
    /// </summary>
	public class FormatterLTSpice : IDisposable
	{
		#region Variables

		/// <summary>
		/// Fixed en-US culture: it gives a '.' decimal separator and English day and month names,
		/// so the date pattern and number text match the file format whatever the machine's
		/// culture.
		/// </summary>
		private CultureInfo culture;

		/// <summary>
		/// Header fields parsed from or written to the raw file header; rawVarNames and rawVarUnits
		/// hold one entry per variable, including the index variable at position 0.
		/// </summary>
		public string rawTitle;
		private DateTime rawDate;
		private PlotType rawPlottype;
		private RawFlags rawFlags;
		/// <summary>
		/// Counts the index variable too, so the data rows number rawNumVariables - 1.
		/// </summary>
		public int rawNumVariables;
		private int rawNumPoints;
		private double rawOffset;
		public string[] rawVarNames;
		public string[] rawVarUnits;

		private string rawCommand;
		/// <summary>
		/// Set only by ReadRaw; no other method here reads or writes it.
		/// </summary>
		private string rawBackannotation;

		/// <summary>
		/// Chooses whether WriteRaw ends the header with the Binary: or the Values: marker, and
		/// whether it then writes binary data.
		/// </summary>
		private FileType rawFiletype;
		/// <summary>
		/// Values of variable 0 (time or frequency), one per point.
		/// </summary>
		private double[] rawDataIndex;
		/// <summary>
		/// rawDataReal[k][s] is variable k + 1 at point s; ReadRaw allocates it only when the Real
		/// flag is set.
		/// </summary>
		private float[][] rawDataReal;
		/// <summary>
		/// Same layout as rawDataReal for complex values; only ReadRaw allocates it, and only when
		/// the Complex flag is set.
		/// </summary>
		private Complex[][] rawDataComplex;
		/// <summary>
		/// Set by ReadRaw and WriteRaw only; it stays null until one of them runs.
		/// </summary>
		private string m_fileName;
		#endregion

		#region Constructors


		/// <summary>
		/// Only the culture is set here; header and data fields keep their defaults until a read,
		/// create or Init call fills them.
		/// </summary>
		public FormatterLTSpice()
		{
			culture = CultureInfo.CreateSpecificCulture("en-US");
			m_fileName = null;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Formats the header date with the same pattern that WriteRaw writes and ReadRaw parses
		/// with ParseExact.
		/// </summary>
		public string GetInstanceName()
		{
			string result;
			result = rawDate.ToString("ddd MMM dd HH:mm:ss yyyy", culture);

			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Returns the path last passed to ReadRaw or WriteRaw, or null if neither has run.
		/// </summary>
		public string GetFileName()
		{
			string result;
			result = m_fileName;
			return result;
		}

		/// <summary>
		/// Parses raw file header and generates readable textfile
		/// </summary>
		public string GetReport()
		{
			StringBuilder sb = null;
			int t = 0;

			sb = new StringBuilder();
			sb.AppendLine("Title: " + rawTitle);
			sb.AppendLine("Date: " + rawDate.ToString("ddd MMM dd HH:mm:ss yyyy", culture));

			sb.Append("Plotname: ");
			// A plot type outside these four leaves the text after "Plotname: " empty.
			if (rawPlottype == PlotType.time) sb.Append("Transient Analysis");
			else if (rawPlottype == PlotType.freq) sb.Append("AC Analysis");
			else if (rawPlottype == PlotType.dc) sb.Append("DC Transfer Characteristic");
			else if (rawPlottype == PlotType.opp) sb.Append("Operating Point");
			sb.AppendLine();

			sb.Append("Flags:");
			// Each set flag bit adds its keyword in this fixed order, the same text WriteRaw puts
			// on its Flags: line.
			if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Real)) > 0) sb.Append(" real");
			if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Complex)) > 0) sb.Append(" complex");
			if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Forward)) > 0) sb.Append(" forward");
			if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Reverse)) > 0) sb.Append(" reverse");
			if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Linear)) > 0) sb.Append(" linear");
			if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Log)) > 0) sb.Append(" log");
			if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Double)) > 0) sb.Append(" double");
			if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Stepped)) > 0) sb.Append(" stepped");
			if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Nocompression)) > 0) sb.Append(" nocompression");
			if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Fastaccess)) > 0) sb.Append(" fastaccess");
			sb.AppendLine();

			sb.AppendLine("No. Variables: " + string.Format(culture, "{0:D}", rawNumVariables));
			sb.AppendLine("No. Points: " + string.Format(culture, "{0:D}", rawNumPoints));
			// The e format gives six fraction digits here, while WriteRaw writes sixteen.
			sb.AppendLine("Offset: " + string.Format(culture, "{0:e}", rawOffset));
			sb.AppendLine("Command: " + rawCommand);

			sb.AppendLine("Variables:");
			// Needs rawVarNames and rawVarUnits to hold at least rawNumVariables entries.
			for (t = 0; t < this.rawNumVariables; t++)
			{
				sb.Append("\t" + string.Format(culture, "{0:D}", t));
				sb.Append("\t" + this.rawVarNames[t]);
				sb.AppendLine("\t" + this.rawVarUnits[t]);
			}

			string result = sb.ToString();
			GC.KeepAlive(this);
			return result;
		}

		public RawFlags GetFlags()
		{
			RawFlags result;
			result = rawFlags;

			return result;
		}

        /// <summary>
        /// Imports raw files
        /// </summary>
        /// <param name="fileName">source file</param>
		public void ReadRaw(string fileName)
		{
			string line = null;
			int s = 0, t = 0, position = 0;
			string[] tokens = null;
			BinaryReader br = null;
			// Header lines are split on these characters; the colon lets a label end as its own
			// token.
			char[] delimiter = new char[] { ' ', ',', ':', '\t' };

			line = null;
			bool varEntry = false;

			m_fileName = fileName;
			// The file is opened once: the StreamReader parses the header text, then a
			// BinaryReader on the same stream reads the binary data.
			FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			StreamReader sr = new StreamReader(fs);
			{
				while (sr.EndOfStream == false)
				{
					line = sr.ReadLine();
					// Counts header bytes as one per character plus one for the newline; this
					// equals the true byte offset only when each line ends in a single '\n' and
					// each character takes one byte, as WriteRaw produces.
					position += (line.Length + 1);

					//Title
					if (line.StartsWith("Title:")) this.rawTitle = line.Remove(0, 7);

					// Date
					else if (line.StartsWith("Date:")) this.rawDate = DateTime.ParseExact(line.Remove(0, 6), "ddd MMM dd HH:mm:ss yyyy", culture);

					// Plot Type
					else if (line.StartsWith("Plotname:"))
					{
						// Matched by substring, so any line containing the phrase sets the type; a
						// Plotname line with none of the four phrases keeps the earlier value.
						if (line.Contains("Transient Analysis")) rawPlottype = PlotType.time;
						else if (line.Contains("AC Analysis")) rawPlottype = PlotType.freq;
						else if (line.Contains("DC Transfer Characteristic")) rawPlottype = PlotType.dc;
						else if (line.Contains("Operating Point")) rawPlottype = PlotType.opp;
					}

					// Plot Flags
					else if (line.StartsWith("Flags:"))
					{
						// Starts from None so flags from an earlier read don't carry over; each
						// keyword is then found by substring.
						rawFlags = RawFlags.None;
						if (line.Contains("real")) rawFlags |= RawFlags.Real;
						if (line.Contains("complex")) rawFlags |= RawFlags.Complex;
						if (line.Contains("forward")) rawFlags |= RawFlags.Forward;
						if (line.Contains("reverse")) rawFlags |= RawFlags.Reverse;
						if (line.Contains("linear")) rawFlags |= RawFlags.Linear;
						if (line.Contains("log")) rawFlags |= RawFlags.Log;
						if (line.Contains("double")) rawFlags |= RawFlags.Double;
						if (line.Contains("stepped")) rawFlags |= RawFlags.Stepped;
						if (line.Contains("nocompression")) rawFlags |= RawFlags.Nocompression;
						if (line.Contains("fastaccess")) rawFlags |= RawFlags.Fastaccess;
					}

					// No. Variables
					else if (line.StartsWith("No. Variables:"))
					{
						// "No. Variables: 3" splits into No., Variables and 3, so the count is
						// tokens[2]; the name and unit arrays are sized from it and filled by the
						// Variables: entries that follow.
						tokens = line.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
						this.rawNumVariables = Convert.ToInt32(tokens[2]);
						rawVarNames = new string[this.rawNumVariables];
						this.rawVarUnits = new string[this.rawNumVariables];
					}

					// Points
					else if (line.StartsWith("No. Points:"))
					{
						tokens = line.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
						// Same split as above: "No. Points: 1000" gives 1000 at tokens[2].
						this.rawNumPoints = Convert.ToInt32(tokens[2]);
					}

					// Offset
					else if (line.StartsWith("Offset:"))
					{
						tokens = line.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
						// "Offset: 1.5e-3" splits into Offset and 1.5e-3, so the value is
						// tokens[1].
						this.rawOffset = Convert.ToDouble(tokens[1], culture);
					}

					// Command
					else if (line.StartsWith("Command:")) this.rawCommand = line.Remove(0, 9);

					// Backannotation
					else if (line.StartsWith("Backannotation:")) this.rawBackannotation = line.Remove(0, 16);

					// Variables
					else if (line.StartsWith("Variables:"))
					{
						// Entries follow on the next lines; t counts how many have been stored.
						varEntry = true;
						t = 0;
					}
					else if (line.StartsWith("Binary:"))
					{
						// Binary - nothing to do
						this.rawFiletype = FileType.Binary;
						// Leaves the header loop; position now counts the bytes up to the first
						// data byte.
						break;
					}
					else if (line.StartsWith("Values:"))
					{
						// ASCII - nothing to do
						rawFiletype = FileType.Text;
						break;
					}
					else
					{
						if (varEntry == true)
						{
							// An entry such as "\t0\ttime\ttime" splits into index, name and unit,
							// giving three tokens.
							tokens = line.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
							if (tokens.Length == 3)
							{
								this.rawVarNames[t] = tokens[1];
								this.rawVarUnits[t] = tokens[2];
								t++;
							}
							else varEntry = false;
							// Entry collection stops at the first line without exactly three
							// tokens, or once rawNumVariables entries are stored.
							if (t == this.rawNumVariables) varEntry = false;
						}
					}
				}
			}

			// Create the arrays
			this.rawDataIndex = new double[this.rawNumPoints];
			if ((Convert.ToUInt32(this.rawFlags) & Convert.ToUInt32(RawFlags.Real)) > 0)
			{
				// One row per non-index variable, so a file with No. Variables 3 gets 2 rows of
				// rawNumPoints values; the Real and Complex flags each allocate their own set.
				this.rawDataReal = new float[(this.rawNumVariables - 1)][];
				for (t = 0; t < (this.rawNumVariables - 1); t++) this.rawDataReal[t] = new float[rawNumPoints];
			}
			if ((Convert.ToUInt32(this.rawFlags) & Convert.ToUInt32(RawFlags.Complex)) > 0)
			{
				this.rawDataComplex = new Complex[(this.rawNumVariables - 1)][];
				for (t = 0; t < (this.rawNumVariables - 1); t++) this.rawDataComplex[t] = new Complex[rawNumPoints];
			}

			// Fetch actual data
			if (this.rawFiletype == FileType.Binary)
			{
				br = new BinaryReader(fs);
				// The StreamReader has read ahead into its buffer, so the stream's position lies
				// past the header; seeking to the counted position puts the reader at the first
				// data byte.
				br.BaseStream.Seek(position, SeekOrigin.Begin);

				// Point-by-point layout: each point's index is followed by all of that point's
				// values.
				if ((Convert.ToUInt32(this.rawFlags) & Convert.ToUInt32(RawFlags.Fastaccess)) == 0)
				{
					if ((Convert.ToUInt32(this.rawFlags) & Convert.ToUInt32(RawFlags.Real)) > 0)
					{
						for (s = 0; s < rawNumPoints; s++)
						{
							// The index is read as a double whatever the Double flag says.
							rawDataIndex[s] = (br.ReadDouble());
							for (t = 0; t < (rawNumVariables - 1); t++)
							{
								// Files flagged double hold every value as a double, the others
								// hold the values after the index as floats.
								if ((Convert.ToUInt32(this.rawFlags) & Convert.ToUInt32(RawFlags.Double)) > 0) rawDataReal[t][s] = (float)br.ReadDouble();
								else rawDataReal[t][s] = (br.ReadSingle());
							}
						}
					}
					else if ((Convert.ToUInt32(this.rawFlags) & Convert.ToUInt32(RawFlags.Complex)) > 0)
					{
						for (s = 0; s < rawNumPoints; s++)
						{
							rawDataIndex[s] = (br.ReadDouble());
							// A complex point's index takes two doubles; the second is read and
							// dropped, matching the 0 WriteRaw writes there.
							br.ReadDouble();
							for (t = 0; t < (rawNumVariables - 1); t++)
							{
								rawDataComplex[t][s] = new Complex();
								// Each value is stored as a real double followed by an imaginary
								// double.
								rawDataComplex[t][s].real = (br.ReadDouble());
								rawDataComplex[t][s].img = (br.ReadDouble());
							}
						}
					}
				}
			}

			fs.Close();
			GC.KeepAlive(this);
		}


        /// <summary>
        /// Reads simple comma separated and tab separated text formats.
        /// </summary>
		public void ReadText(string fileName)
		{
			string line = null;
			int s = 0, t = 0;
			string[] tokens = null;
			// No colon here, unlike ReadRaw; spaces, commas and tabs all separate columns, so CSV
			// and tab-separated files both parse.
			char[] delimiter = new char[] { ' ', ',', '\t' };
			StreamReader sr = null;

			tokens = null;
			line = null;

			bool header = false;
			// Defaults for header fields a text file can't supply; FileType.Binary makes a later
			// WriteRaw write binary data.
			rawTitle = "Braratia Solutions";
			rawDate = DateTime.Now;
			rawPlottype = PlotType.time;
			rawFlags = (RawFlags.Real | RawFlags.Forward);
			rawOffset = 0;
			rawCommand = "CSV/Text file importer";
			rawFiletype = FileType.Binary;

			FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
			sr = new StreamReader(fs);
			{
				s = 0;
				// First pass: only the first line is inspected, for names and column count, while
				// every line, header included, adds one to s.
				while (sr.EndOfStream == false)
				{
					line = sr.ReadLine();
					tokens = line.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
					if (s == 0)
					{
						this.rawNumVariables = tokens.Length;
						this.rawVarNames = new string[this.rawNumVariables];
						this.rawVarUnits = new string[this.rawNumVariables];
						// A leading digit or minus sign in the first token means the first row is
						// data, so generic names signal000, signal001 and so on are generated.
						if (Char.IsNumber(tokens[0][0]) || tokens[0][0] == '-')
						{
							header = false;
							for (t = 0; t < rawNumVariables; t++)
							{
								rawVarNames[t] = "signal" + string.Format(culture, "{0:000}", t);
								rawVarUnits[t] = "unknown";
							}
						}
						else
						{
							header = true;
							for (t = 0; t < this.rawNumVariables; t++)
							{
								rawVarNames[t] = tokens[t];
								if (tokens[t].CompareTo("time") == 0) rawVarUnits[t] = "time";
								else if (tokens[t].CompareTo("frequency") == 0) rawVarUnits[t] = "frequency";
								else if (tokens[t].StartsWith("V")) rawVarUnits[t] = "voltage";
								else if (tokens[t].StartsWith("I")) rawVarUnits[t] = "current";
								else if (tokens[t].StartsWith("P")) rawVarUnits[t] = "power";
								else rawVarUnits[t] = "unknown";
							}
						}
					}
					s++;
				}
			}
			// The point count is the line count less the header line: 101 lines with a header give
			// 100 points.
			rawNumPoints = s;
			if (header == true) rawNumPoints -= 1;

			// Create the arrays
			rawDataIndex = new double[rawNumPoints];
			// Column 0 goes to rawDataIndex, so rawNumVariables - 1 rows remain for the other
			// columns.
			rawDataReal = new float[(rawNumVariables - 1)][];
			for (t = 0; t < (rawNumVariables - 1); t++) rawDataReal[t] = new float[rawNumPoints];

			// Second pass over the same file to fill the arrays, which are now sized from the
			// first pass. A new reader skips a byte-order mark again, as the first one did.
			fs.Seek(0, SeekOrigin.Begin);
			sr = new StreamReader(fs);
			// Skips the header line so the first ReadLine below returns data.
			if (header == true) sr.ReadLine();
			s = 0;
			while (sr.EndOfStream == false)
			{
				line = sr.ReadLine();
				tokens = line.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

				// Parsed with en-US, so "2.5" reads as 2.5 on any machine; each line needs at
				// least rawNumVariables tokens.
				rawDataIndex[s] = Convert.ToDouble(tokens[0], culture);
				for (t = 0; t < (rawNumVariables - 1); t++)
				{
					rawDataReal[t][s] = Convert.ToSingle(tokens[t + 1], culture);
				}

				s++;
			}
			fs.Close();

			GC.KeepAlive(this);
		}

		public void WriteRaw(string fileName)
		{
			StreamWriter sw = null;
			int n = 0, s = 0;
			BinaryWriter bw = null;

			m_fileName = fileName;
			// Header and binary data share this stream: the StreamWriter writes the text, then a
			// BinaryWriter appends the data after it.
			FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
			using (sw = new StreamWriter(fs))
			{
				// A single '\n' per header line keeps ReadRaw's byte counting right for files
				// written here.
				sw.NewLine = "\n";
				sw.WriteLine("Title: " + rawTitle);
				sw.WriteLine("Date: " + rawDate.ToString("ddd MMM dd HH:mm:ss yyyy", culture));

				sw.Write("Plotname: ");
				if (rawPlottype == PlotType.time) sw.Write("Transient Analysis");
				else if (rawPlottype == PlotType.freq) sw.Write("AC Analysis");
				else if (rawPlottype == PlotType.dc) sw.Write("DC Transfer Characteristic");
				else if (rawPlottype == PlotType.opp) sw.Write("Operating Point");
				sw.WriteLine();

				sw.Write("Flags:");
				if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Real)) > 0) sw.Write(" real");
				if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Complex)) > 0) sw.Write(" complex");
				if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Forward)) > 0) sw.Write(" forward");
				if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Reverse)) > 0) sw.Write(" reverse");
				if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Linear)) > 0) sw.Write(" linear");
				if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Log)) > 0) sw.Write(" log");
				if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Double)) > 0) sw.Write(" double");
				if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Stepped)) > 0) sw.Write(" stepped");
				if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Nocompression)) > 0) sw.Write(" nocompression");
				if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Fastaccess)) > 0) sw.Write(" fastaccess");
				sw.WriteLine();

				sw.WriteLine("No. Variables: " + string.Format(culture, "{0:D}", rawNumVariables));
				// The count is padded to 12 characters, so 1000 is written as eight spaces
				// followed by 1000.
				sw.WriteLine("No. Points: " + string.Format(culture, "{0:D}", rawNumPoints).PadLeft(12, ' '));
				// Sixteen fraction digits after two leading spaces keep a double's precision in
				// the text form.
				sw.WriteLine("Offset: " + string.Format(culture, "  {0:e16}", rawOffset));
				sw.WriteLine("Command: " + rawCommand);

				sw.WriteLine("Variables:");
				for (n = 0; n < rawNumVariables; n++)
				{
					sw.Write("\t" + string.Format(culture, "{0:D}", n));
					sw.Write("\t" + rawVarNames[n]);
					sw.WriteLine("\t" + this.rawVarUnits[n]);
				}

				// A file type other than Binary or Text writes no marker line.
				if (this.rawFiletype == FileType.Binary)
				{
					sw.WriteLine("Binary:");
				}
				else if (rawFiletype == FileType.Text)
				{
					sw.WriteLine("Values:");
				}
				// Pushes the buffered header text into the file before the binary bytes go after
				// it; without this the text could land after the data.
				sw.Flush();

				if (rawFiletype == FileType.Binary)
				{
					bw = new BinaryWriter(fs);
					// Moves to the end of what the flush wrote, so the data follows the Binary:
					// line.
					bw.BaseStream.Seek(0, SeekOrigin.End);

					if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Real)) > 0)
					{
						s = 0;
						for (s = 0; s < rawNumPoints; s++)
						{
							// The index goes first as a double, then the point's values, the
							// layout ReadRaw expects.
							bw.Write(Convert.ToDouble(rawDataIndex[s], culture));
							for (n = 0; n < (rawNumVariables - 1); n++)
							{
								// The double flag is written above, so the values follow it.
								if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Double)) > 0) bw.Write(Convert.ToDouble(rawDataReal[n][s], culture));
								else bw.Write(Convert.ToSingle(rawDataReal[n][s], culture));
							}
						}
					}

					if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Complex)) > 0)
					{
						s = 0;
						for (s = 0; s < rawNumPoints; s++)
						{
							bw.Write(Convert.ToDouble(rawDataIndex[s], culture));
							// A zero double fills the index's imaginary slot, which ReadRaw reads
							// and discards.
							bw.Write(Convert.ToDouble(0));
							for (n = 0; n < (rawNumVariables - 1); n++)
							{
								bw.Write(Convert.ToDouble(rawDataComplex[n][s].real, culture));
								bw.Write(Convert.ToDouble(rawDataComplex[n][s].img, culture));
							}
						}
					}
				}
			}
			fs.Close();
			GC.KeepAlive(this);
		}

		public void WriteText(string fileName)
		{
			int t = 0, s = 0;
			StreamWriter sw = null;

			FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
			using (sw = new StreamWriter(fs))
			{
				// CRLF line ends here, unlike the '\n' of the raw header.
				sw.NewLine = "\r\n";
				// Header row: one name per variable, tab-separated, with no leading tab.
				for (t = 0; t < this.rawNumVariables; t++)
				{
					if (t > 0) sw.Write("\t");
					sw.Write(this.rawVarNames[t]);
				}
				sw.WriteLine();

				if ((Convert.ToUInt32(this.rawFlags) & Convert.ToUInt32(RawFlags.Real)) > 0)
				{
					for (s = 0; s < rawNumPoints; s++)
					{
						// e6 gives six fraction digits in exponent form, so 0.001 prints as
						// 1.000000e-003.
						sw.Write(string.Format(culture, "{0:e6}", rawDataIndex[s]));
						for (t = 0; t < (rawNumVariables - 1); t++)
						{
							sw.Write("\t" + string.Format(culture, "{0:e6}", rawDataReal[t][s]));
						}
						sw.WriteLine();
					}
				}

				if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Complex)) > 0)
				{
					for (s = 0; s < rawNumPoints; s++)
					{
						sw.Write(string.Format(culture, "{0:e6}", rawDataIndex[s]));
						for (t = 0; t < (rawNumVariables - 1); t++)
						{
							// A complex value prints as real,imaginary inside its tab-separated
							// column.
							sw.Write("\t" + string.Format(culture, "{0:e6}", rawDataComplex[t][s].real) + "," + string.Format(culture, "{0:e6}", rawDataComplex[t][s].img));
						}
						sw.WriteLine();
					}
				}
			}
			fs.Close();
			GC.KeepAlive(this);
		}

		public void WriteCSV(string fileName)
		{
			int t = 0;
			StreamWriter sw = null;
			int s = 0;

			FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
			using (sw = new StreamWriter(fs))
			{
				// Same layout as WriteText, with commas in place of tabs.
				sw.NewLine = "\r\n";
				for (t = 0; t < this.rawNumVariables; t++)
				{
					if (t > 0) sw.Write(",");
					sw.Write(this.rawVarNames[t]);
				}
				sw.WriteLine();

				if ((Convert.ToUInt32(this.rawFlags) & Convert.ToUInt32(RawFlags.Real)) > 0)
				{
					for (s = 0; s < rawNumPoints; s++)
					{
						sw.Write(string.Format(culture, "{0:e6}", rawDataIndex[s]));
						for (t = 0; t < (rawNumVariables - 1); t++)
						{
							sw.Write("," + string.Format(culture, "{0:e6}", rawDataReal[t][s]));
						}
						sw.WriteLine();
					}
				}

				if ((Convert.ToUInt32(rawFlags) & Convert.ToUInt32(RawFlags.Complex)) > 0)
				{
					for (s = 0; s < rawNumPoints; s++)
					{
						sw.Write(string.Format(culture, "{0:e6}", rawDataIndex[s]));
						// Complex rows get a 0 after the index, then a real and an imaginary
						// column per variable, as in the raw binary layout, so each row holds 2 *
						// rawNumVariables columns against one header name per variable.
						sw.Write("," + string.Format(culture, "{0:e6}", Convert.ToDouble(0)));
						for (t = 0; t < (rawNumVariables - 1); t++)
						{
							sw.Write("," + string.Format(culture, "{0:e6}", rawDataComplex[t][s].real));
							sw.Write("," + string.Format(culture, "{0:e6}", rawDataComplex[t][s].img));
						}
						sw.WriteLine();
					}
				}
			}
			fs.Close();
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Sets up a transient data set with channels + 1 variables, time as variable 0 and
		/// zero-filled channel rows of dataPoints values, to be filled by SetSampleData or SetData.
		/// </summary>
		public void CreateScopeBuffer(string headerName, int channels, int dataPoints, double sampleRate)
		{
			int t;

			rawTitle = "Braratia Solutions";
			rawDate = DateTime.Now;
			rawPlottype = PlotType.time;
			rawFlags = (RawFlags.Real | RawFlags.Forward);
			rawNumVariables = channels + 1;
			rawNumPoints = dataPoints;
			rawOffset = 0;
			rawCommand = headerName;
			// Channel names and units stay null until SetSampleData or SetChannelNames sets them.
			rawVarNames = new string[rawNumVariables];
			rawVarNames[0] = "time";
			rawVarUnits = new string[rawNumVariables];
			rawVarUnits[0] = "time";
			rawFiletype = FileType.Binary;

			rawDataIndex = new double[rawNumPoints];
			for (t = 0; t < rawNumPoints; t++)
			{
				// Evenly spaced times: with sampleRate 1000, point 3 lands at 0.003. A sampleRate
				// of zero gives NaN at point 0 and infinity after it.
				rawDataIndex[t] = (double)(t) / sampleRate;
			}

			rawDataReal = new float[(rawNumVariables - 1)][];
			for (t = 0; t < (rawNumVariables - 1); t++) rawDataReal[t] = new float[rawNumPoints];
		}

		/// <summary>
		/// Like CreateScopeBuffer but for a frequency plot: the index variable takes unitName as
		/// both name and unit, and its values stay zero for SetData to fill.
		/// </summary>
		public void CreateSweepBuffer(string headerName, int channels, int dataPoints, string unitName)
		{
			int t;

			rawTitle = "Braratia Solutions";
			rawDate = DateTime.Now;
			rawPlottype = PlotType.freq;
			rawFlags = (RawFlags.Real | RawFlags.Forward);
			rawNumVariables = channels + 1;
			rawNumPoints = dataPoints;
			rawOffset = 0;
			rawCommand = headerName;
			rawVarNames = new string[rawNumVariables];
			rawVarNames[0] = unitName;
			rawVarUnits = new string[rawNumVariables];
			rawVarUnits[0] = unitName;
			rawFiletype = FileType.Binary;

			rawDataIndex = new double[rawNumPoints];

			rawDataReal = new float[(rawNumVariables - 1)][];
			for (t = 0; t < (rawNumVariables - 1); t++) rawDataReal[t] = new float[rawNumPoints];
		}

		/// <summary>
		/// id is a variable number from 1 to rawNumVariables - 1, so its samples go to row id - 1;
		/// data must hold at least rawNumPoints bytes.
		/// </summary>
		public void SetSampleData(int id, string channelName, string channelUnit, byte[] data, double Scale, double Offset)
		{
			// Only these four exact unit strings rename the channel; any other unit leaves its
			// name and unit as they were, and a null unit throws.
			if (channelUnit.CompareTo("voltage") == 0)
			{
				rawVarNames[id] = "V(" + channelName + ")";
				rawVarUnits[id] = "voltage";
			}
			if (channelUnit.CompareTo("current") == 0)
			{
				rawVarNames[id] = "I(" + channelName + ")";
				rawVarUnits[id] = "current";
			}
			if (channelUnit.CompareTo("power") == 0)
			{
				rawVarNames[id] = "P(" + channelName + ")";
				rawVarUnits[id] = "power";
			}
			if (channelUnit.CompareTo("frequency") == 0)
			{
				rawVarNames[id] = "F(" + channelName + ")";
				rawVarUnits[id] = "frequency";
			}

			for (int s = 0; s < rawNumPoints; s++)
			{
				// Each byte is read as signed, then scaled: byte 51 gives 51 / 25.5 = 2.0, and
				// with Offset 0.5 and Scale 2 the sample is 2 * (2.0 - 0.5) = 3.0; byte 255 reads
				// as -1.
				rawDataReal[id - 1][s] = Convert.ToSingle(Scale * ((Convert.ToDouble((sbyte)data[s]) / 25.5) - Offset), culture);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// channelNames[k] names variable k + 1, so the array needs rawNumVariables - 1 entries.
		/// </summary>
		public void SetChannelNames(string[] channelNames)
		{
			for (int t = 1; t < rawNumVariables; t++)
			{
				this.rawVarNames[t] = channelNames[t - 1];
				// The unit follows the name's first letter, so "R1" becomes impedance and "Vout"
				// voltage; an empty name throws IndexOutOfRangeException.
				if (channelNames[t - 1][0] == 'V') rawVarUnits[t] = "voltage";
				else if (channelNames[t - 1][0] == 'I') rawVarUnits[t] = "current";
				else if (channelNames[t - 1][0] == 'P') rawVarUnits[t] = "power";
				else if (channelNames[t - 1][0] == 'F') rawVarUnits[t] = "frequency";
				else if (channelNames[t - 1][0] == 'R' || channelNames[t - 1][0] == 'X' || channelNames[t - 1][0] == 'Z') rawVarUnits[t] = "impedance";
				else if (channelNames[t - 1][0] == 'G' || channelNames[t - 1][0] == 'B' || channelNames[t - 1][0] == 'Y') rawVarUnits[t] = "conductance";
				else if (channelNames[t - 1][0] == 'C') rawVarUnits[t] = "capacitance";
				else if (channelNames[t - 1][0] == 'M' || channelNames[t - 1][0] == 'L') rawVarUnits[t] = "inductance";
				else if (channelNames[t - 1][0] == 'N' || channelNames[t - 1][0] == 'Q' || channelNames[t - 1][0] == 'D') rawVarUnits[t] = "none";
				else if (channelNames[t - 1][0] == 'T') rawVarUnits[t] = "phase";
				else rawVarUnits[t] = "unknown";
			}
		}

		/// <summary>
		/// Writes one point: address is the point number, and dataReal[k] goes to variable k + 1;
		/// dataReal may be shorter than the row count but not longer.
		/// </summary>
		public void SetData(int address, double dataIndex, float[] dataReal)
		{
			rawDataIndex[address] = dataIndex;
			for (int t = 0; t < dataReal.Length; t++) rawDataReal[t][address] = dataReal[t];
		}
		public void SetOffset(double timeOffset)
		{
			rawOffset = timeOffset;
		}

		/// <summary>
		/// Starts a data set with only the time variable and no points, and allocates no data rows;
		/// AddChannel then adds variables and GrabData sizes and fills the data.
		/// </summary>
		public void Init(string name)
		{
			rawTitle = "Braratia Solutions";
			rawDate = DateTime.Now;
			rawPlottype = PlotType.time;
			rawFlags = (RawFlags.Real | RawFlags.Forward);
			rawNumVariables = 1;
			rawNumPoints = 0;
			rawOffset = 0;
			rawCommand = name;

			rawVarNames = new string[rawNumVariables];
			rawVarNames[0] = "time";
			rawVarUnits = new string[rawNumVariables];
			rawVarUnits[0] = "time";
			rawFiletype = FileType.Binary;
		}

		public void AddChannel(string channel)
		{
			// Grows both arrays by one and writes at index rawNumVariables, so it relies on the
			// arrays being exactly rawNumVariables long, as Init leaves them.
			Array.Resize(ref this.rawVarNames, this.rawVarNames.Length + 1);
			rawVarNames[this.rawNumVariables] = channel;

			Array.Resize(ref this.rawVarUnits, this.rawVarUnits.Length + 1);
			if (channel.StartsWith("V")) rawVarUnits[this.rawNumVariables] = "V";
			else if (channel.StartsWith("I")) rawVarUnits[this.rawNumVariables] = "I";
			else rawVarUnits[this.rawNumVariables] = "?";

			this.rawNumVariables++;
		}

		public bool GrabData(SeriesCollection series)
		{
			int t = 0, n = 0;
			bool result;

			// Needs one series per channel; on a count mismatch it returns false and leaves all
			// data untouched.
			if (series.Count != (rawNumVariables - 1)) result = false;
			else
			{
				// Create arrays
				rawNumPoints = series[0].Points.Count;
				this.rawDataIndex = new double[rawNumPoints];
				for (t = 0; t < rawNumPoints; t++)
				{
					rawDataIndex[t] = series[0].Points[t].XValue;
				}
				this.rawDataReal = new float[(this.rawNumVariables - 1)][];
				for (n = 0; n < (this.rawNumVariables - 1); n++)
				{
					rawDataReal[n] = new float[rawNumPoints];
					for (t = 0; t < rawNumPoints; t++)
					{
						// A series shorter than the first leaves zeros in its remaining points;
						// points past the first series' count are not read.
						if (t < series[n].Points.Count) rawDataReal[n][t] = Convert.ToSingle(series[n].Points[t].YValues[0]);
					}
				}

				GC.KeepAlive(this);
				result = true;
			}

			return result;
		}

		#endregion

		#region IDisposable Support
		/// <summary>
		/// Holds no unmanaged resources, so disposing does nothing beyond suppressing finalization.
		/// </summary>
		protected virtual void Dispose(bool disposing) { }

		public void Dispose()
		{
			this.Dispose(true);

			GC.SuppressFinalize(this);

			GC.KeepAlive(this);
		}
		#endregion
	}
}
