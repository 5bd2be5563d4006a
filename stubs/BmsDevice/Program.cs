// Stand-in for the battery / BMS device at the far end of the serial line (stubs/SerialLine).
// It is no device: it prints one line for each frame the program sends, with its checks, and
// sends each line typed on its standard input to the program, ending in CR LF.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace BmsDevice
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string path = args.Length > 0 ? args[0] : (Environment.GetEnvironmentVariable("SERIAL_DEVICE_END") ?? "/tmp/lingst-device");
            FileStream input = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            FileStream output = new FileStream(path, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            Thread reader = new Thread(() => ReadFrames(input));
            reader.IsBackground = true;
            reader.Start();
            Console.WriteLine("device on " + path + ": frames from the program are printed, typed lines are sent");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
                output.Write(bytes, 0, bytes.Length);
                output.Flush();
            }
            return 0;
        }

        private static int Next(Stream input)
        {
            int value = input.ReadByte();
            if (value < 0)
                throw new EndOfStreamException();
            return value;
        }

        private static void ReadFrames(Stream input)
        {
            try
            {
                while (true)
                {
                    int first = Next(input);
                    if (first == 0x00)
                        continue;   // wakeup burst
                    if (first == 0xAA)
                        Console.WriteLine(ReadBmsFrame(input));
                    else if (first == ':')
                        Console.WriteLine(ReadHexLine(input));
                    else
                        Console.WriteLine("unexpected byte 0x{0:X2}", first);
                }
            }
            catch (EndOfStreamException)
            {
                Console.WriteLine("line closed");
            }
        }

        /// <summary>
        /// 0xAA, command, source, payload length, payload, CRC-8 (polynomial 0x07) of all bytes
        /// before it, 0xCC.
        /// </summary>
        private static string ReadBmsFrame(Stream input)
        {
            byte[] frame = new byte[4];
            frame[0] = 0xAA;
            for (int i = 1; i < 4; i++)
                frame[i] = (byte)Next(input);
            Array.Resize(ref frame, 4 + frame[3] + 2);
            for (int i = 4; i < frame.Length; i++)
                frame[i] = (byte)Next(input);

            byte crc = 0;
            for (int i = 0; i < frame.Length - 2; i++)
            {
                crc ^= frame[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (byte)((crc & 0x80) != 0 ? (crc << 1) ^ 0x07 : crc << 1);
            }
            byte[] payload = frame.Skip(4).Take(frame[3]).ToArray();
            return string.Format("BMS frame: command 0x{0:X2}, source 0x{1:X2}, {2} payload bytes {3}, checksum {4}, end marker {5}",
                                 frame[1], frame[2], frame[3], BitConverter.ToString(payload).Replace('-', ' '),
                                 crc == frame[frame.Length - 2] ? "ok" : "bad", frame[frame.Length - 1] == 0xCC ? "ok" : "bad");
        }

        /// <summary>
        /// ':' + command digit + data bytes as hex pairs + checksum pair, up to LF. The checksum is
        /// 0x55 less the command and every data byte.
        /// </summary>
        private static string ReadHexLine(Stream input)
        {
            StringBuilder line = new StringBuilder(":");
            int c;
            while ((c = Next(input)) != '\n')
                line.Append((char)c);
            string text = line.ToString().TrimEnd('\r');
            try
            {
                int command = Convert.ToInt32(text.Substring(1, 1), 16);
                byte[] bytes = Enumerable.Range(0, (text.Length - 2) / 2).Select(i => Convert.ToByte(text.Substring(2 + i * 2, 2), 16)).ToArray();
                byte sum = (byte)(0x55 - command);
                for (int i = 0; i < bytes.Length - 1; i++)
                    sum -= bytes[i];
                return string.Format("HEX line {0}: command {1}, data {2}, checksum {3}", text, command,
                                     bytes.Length > 1 ? BitConverter.ToString(bytes, 0, bytes.Length - 1).Replace('-', ' ') : "-",
                                     bytes.Length > 0 && sum == bytes[bytes.Length - 1] ? "ok" : "bad");
            }
            catch (FormatException)
            {
                return "HEX line " + text + ": not hex";
            }
            catch (ArgumentOutOfRangeException)
            {
                return "HEX line " + text + ": too short";
            }
        }
    }
}
