// Stands in for the serial touch display that the screen designer (002_SelbeZo) downloads a
// project to: it reads the download frames (layout in the README's download section), checks
// each frame's CRC-16, answers each frame, and writes the files it receives into a folder.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DisplayStandIn
{
    public class Display
    {
        readonly string folder;
        readonly TextWriter log;
        readonly Dictionary<int, string> names = new Dictionary<int, string>();

        public Display(string folder, TextWriter log)
        {
            this.folder = folder;
            this.log = log;
        }

        /// <summary>
        /// Reads frames from input and answers them on output until the line closes. Mono's
        /// FileStream writes back what it had read into its buffer, so one end of the line
        /// needs two streams, one to read and one to write.
        /// </summary>
        public void Serve(Stream input, Stream output)
        {
            try
            {
                while (true)
                {
                    // A frame starts at 5A A5; anything before it is skipped.
                    int b = input.ReadByte();
                    if (b < 0)
                    {
                        return;
                    }
                    if (b != 0x5A || input.ReadByte() != 0xA5)
                    {
                        continue;
                    }
                    byte[] head = new byte[11];
                    ReadAll(input, head, 2, 9);
                    int len = head[9] << 8 | head[10];
                    byte[] frame = new byte[13 + len];
                    head.CopyTo(frame, 0);
                    ReadAll(input, frame, 11, len + 2);

                    byte status = Take(frame, len);
                    byte[] reply = { 0x5A, 0xA5, status, frame[3], frame[4], frame[5], frame[6], frame[7], frame[8] };
                    output.Write(reply, 0, reply.Length);
                    output.Flush();
                }
            }
            catch (IOException)
            {
                // The line was closed (EOF or the pseudo-terminal went away).
            }
        }

        /// <summary>
        /// Checks one frame and stores what it carries; returns the reply status: 0 OK,
        /// 1 CRC error, 2 refused (unknown type, or data for a file whose header never came).
        /// </summary>
        byte Take(byte[] frame, int len)
        {
            int fileNo = frame[3] << 8 | frame[4];
            int offset = frame[5] << 24 | frame[6] << 16 | frame[7] << 8 | frame[8];
            int crc = frame[11 + len] << 8 | frame[12 + len];
            if (Crc16(frame, 2, 9 + len) != crc)
            {
                log.WriteLine("file {0} offset {1}: CRC error", fileNo, offset);
                return 1;
            }
            if (frame[2] == 1)
            {
                string name = Encoding.UTF8.GetString(frame, 11, len);
                names[fileNo] = name;
                File.Create(Path.Combine(folder, name)).Dispose();
                log.WriteLine("file {0}: {1}", fileNo, name);
                return 0;
            }
            if (frame[2] == 2 && names.ContainsKey(fileNo))
            {
                using (FileStream fs = new FileStream(Path.Combine(folder, names[fileNo]), FileMode.Open, FileAccess.Write))
                {
                    fs.Seek(offset, SeekOrigin.Begin);
                    fs.Write(frame, 11, len);
                }
                return 0;
            }
            log.WriteLine("file {0} offset {1}: refused frame type {2}", fileNo, offset, frame[2]);
            return 2;
        }

        static void ReadAll(Stream input, byte[] buf, int start, int count)
        {
            while (count > 0)
            {
                int n = input.Read(buf, start, count);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                start += n;
                count -= n;
            }
        }

        /// <summary>
        /// CRC-16/Modbus: start FFFF, reflected polynomial A001.
        /// </summary>
        static int Crc16(byte[] buf, int start, int len)
        {
            int crc = 0xFFFF;
            for (int i = start; i < start + len; i++)
            {
                crc ^= buf[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return crc;
        }
    }
}
