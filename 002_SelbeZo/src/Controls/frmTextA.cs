/*
 * Downloads files to a display over a serial port from a small dialog. Load fills the port list
 * and lists every file of filepath\DD_SET, each checked, so filepath must be set before the form
 * is shown. Download opens the port and, for each checked file, sends a type 1 frame carrying the
 * UTF-8 name and then type 2 frames carrying the data. SendFrame blocks on a 9-byte reply after
 * every frame, and the first error ends the whole download through Fail.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace SelbeZo.Controls
{
    /// <summary>
    /// 下载窗口: sends the checked files of filepath\DD_SET\ to the display over a serial port,
    /// each as a header frame carrying its name and then data frames, in the frame layout the
    /// README's download section gives. Every frame waits for the display's reply.
    /// </summary>
    public partial class frmTextA : Form
    {
        public string filepath;
        public int TimeOut = 2000; // 等待显示屏应答的毫秒数
        /// <summary>
        /// Most data bytes per type 2 frame: a 5000-byte file goes out as 2048, 2048 and 904 bytes
        /// at offsets 0, 2048 and 4096.
        /// </summary>
        const int FrameData = 2048;

        public frmTextA()
        {
            InitializeComponent();
        }

        private void frmTextA_Load(object sender, EventArgs e)
        {
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            if (cmbPort.Items.Count > 0)
            {
                cmbPort.SelectedIndex = 0;
            }
            FileInfo[] files = new DirectoryInfo(Path.Combine(filepath, "DD_SET")).GetFiles();
            // The list position becomes the file number in every frame, so this ordinal order
            // fixes the numbering; for example "B.bin" sorts before "a.bin".
            Array.Sort(files, (a, b) => string.CompareOrdinal(a.Name, b.Name));
            foreach (FileInfo f in files)
            {
                clbFiles.Items.Add(f.Name, true);
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // The button stays off while Download runs, because Application.DoEvents inside it
            // would otherwise let a second click start another download on the same thread.
            btnDownload.Enabled = false;
            Download();
            btnDownload.Enabled = true;
        }

        /// <summary>
        /// Sends every checked file; returns false after telling why it stopped.
        /// </summary>
        public bool Download()
        {
            string dir = Path.Combine(filepath, "DD_SET");
            long total = 0;
            foreach (string name in clbFiles.CheckedItems)
            {
                total += new FileInfo(Path.Combine(dir, name)).Length;
            }
            progressBar1.Maximum = (int)Math.Max(total, 1);
            progressBar1.Value = 0;

            using (SerialPort port = new SerialPort())
            {
                port.ReadTimeout = TimeOut;
                port.WriteTimeout = TimeOut;
                try
                {
                    port.PortName = cmbPort.Text;
                    port.BaudRate = int.Parse(cmbBaud.Text);
                    port.Open();
                }
                catch (Exception ex)
                {
                    return Fail("打开串口 " + cmbPort.Text + " 失败: " + ex.Message);
                }
                WriteText("已打开串口 " + cmbPort.Text + ", 波特率 " + cmbBaud.Text);
                // Walks every item by index instead of CheckedItems so that i is the item's list
                // position; unchecked files leave gaps in the file numbers sent.
                for (int i = 0; i < clbFiles.Items.Count; i++)
                {
                    if (!clbFiles.GetItemChecked(i))
                    {
                        continue;
                    }
                    string name = clbFiles.Items[i].ToString();
                    byte[] data = File.ReadAllBytes(Path.Combine(dir, name));
                    WriteText("文件 " + i + ": " + name + " (" + data.Length + " 字节)");
                    byte[] nameBytes = Encoding.UTF8.GetBytes(name);
                    string err = SendFrame(port, 1, i, 0, nameBytes, 0, nameBytes.Length);
                    // The loop runs only while the header and the earlier frames succeeded; an
                    // empty file sends just its header frame.
                    for (int offset = 0; err == null && offset < data.Length; offset += FrameData)
                    {
                        int len = Math.Min(FrameData, data.Length - offset);
                        err = SendFrame(port, 2, i, offset, data, offset, len);
                        progressBar1.Value += len;
                        Application.DoEvents();
                    }
                    if (err != null)
                    {
                        return Fail(err);
                    }
                    WriteText("显示屏应答: 文件 " + i + " 已收到");
                }
            }
            WriteText("下载完成");
            MessageBox.Show("下载完成");
            return true;
        }

        /// <summary>
        /// Sends one frame and waits for its reply; returns null when the display took it, else
        /// what went wrong.
        /// </summary>
        string SendFrame(SerialPort port, byte type, int fileNo, int offset, byte[] buf, int start, int len)
        {
            // Frame layout: 5A A5, type, 2-byte file number, 4-byte offset, 2-byte length, the
            // data, then the CRC, all high byte first; file 3 at offset 4096 with 2048 bytes gives
            // bytes 3..10 as 00 03 00 00 10 00 08 00.
            byte[] frame = new byte[13 + len];
            frame[0] = 0x5A;
            frame[1] = 0xA5;
            frame[2] = type;
            frame[3] = (byte)(fileNo >> 8);
            frame[4] = (byte)fileNo;
            frame[5] = (byte)(offset >> 24);
            frame[6] = (byte)(offset >> 16);
            frame[7] = (byte)(offset >> 8);
            frame[8] = (byte)offset;
            frame[9] = (byte)(len >> 8);
            frame[10] = (byte)len;
            Array.Copy(buf, start, frame, 11, len);
            // The CRC covers the type byte through the last data byte, 9 + len bytes, and leaves
            // out the two sync bytes.
            ushort crc = Crc16(frame, 2, 9 + len);
            frame[11 + len] = (byte)(crc >> 8); // crch
            frame[12 + len] = (byte)crc;        // crcl
            port.Write(frame, 0, frame.Length);

            byte[] reply = new byte[9];
            try
            {
                // Read can return fewer bytes than asked, so this keeps reading until all 9 have
                // arrived; each Read may wait up to ReadTimeout.
                for (int n = 0; n < reply.Length; )
                {
                    n += port.Read(reply, n, reply.Length - n);
                }
            }
            catch (TimeoutException)
            {
                return "显示屏在 " + TimeOut + " 毫秒内没有应答 (文件 " + fileNo + ", 偏移 " + offset + "), 下载停止";
            }
            string answer = "显示屏应答: " + BitConverter.ToString(reply).Replace('-', ' ');
            // The reply must begin with the sync bytes and repeat the frame's file number and
            // offset in bytes 3 to 8; byte 2 is the status, where 0 accepts, 1 reports a CRC error
            // and any other value rejects the frame.
            if (reply[0] != 0x5A || reply[1] != 0xA5 || reply[3] != frame[3] || reply[4] != frame[4]
                || reply[5] != frame[5] || reply[6] != frame[6] || reply[7] != frame[7] || reply[8] != frame[8])
            {
                return answer + ", 与所发的帧不符, 下载停止";
            }
            if (reply[2] == 1)
            {
                return answer + ", CRC 错误, 下载停止";
            }
            if (reply[2] != 0)
            {
                return answer + ", 帧被拒收, 下载停止";
            }
            return null;
        }

        /// <summary>
        /// CRC-16/Modbus: start FFFF, reflected polynomial A001.
        /// </summary>
        public static ushort Crc16(byte[] buf, int start, int len)
        {
            ushort crc = 0xFFFF;
            for (int i = start; i < start + len; i++)
            {
                // Each byte is XORed into the low byte and shifted out low bit first, eight steps
                // per byte; a zero length returns FFFF unchanged.
                crc ^= buf[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }

        bool Fail(string message)
        {
            WriteText(message);
            MessageBox.Show(message);
            return false;
        }

        void WriteText(string text)
        {
            txtRec.AppendText(text + "\r\n");
        }
    }
}
