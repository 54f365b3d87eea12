/*
 * Drives frmTextA's download of a project's DD_SET folder over a socat pseudo-terminal pair. The
 * far end is served by a Display, by a hand-written reply thread, or by nothing at all. Each test
 * gets its own temporary folder holding prj/DD_SET with three files. Line starts socat and keeps
 * the process in a field so Dispose can end it. Window points the form at that project with a 500
 * ms time-out, and Download runs the transfer while a UI timer closes the message box that ends
 * it. Results are read from the received files, the bytes of the first frame and the log in
 * txtRec.
 */
namespace SelbeZo.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using DisplayStandIn;
    using SelbeZo.Controls;
    using Xunit;

    // frmTextA opens the designer's end of a socat pseudo-terminal pair with SerialPort, which
    // under Mono needs the modem-line stand-in: dotnet test runs with
    // LD_PRELOAD=<repo>/stubs/modemlines/libmodemlines.so.
    public class DownloadTests : IDisposable
    {
        /// <summary>
        /// A fresh folder for each test instance, so tests never see each other's files; Dispose
        /// deletes it with everything inside.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "dl-" + Guid.NewGuid().ToString("N"));
        private readonly string ddSet;
        private Process socat;

        public DownloadTests()
        {
            // A picture longer than one frame, a numbered .ico and CONFIG.txt.
            ddSet = Directory.CreateDirectory(Path.Combine(dir, "prj", "DD_SET")).FullName;
            byte[] picture = new byte[5000];
            // Seed 6 makes the 5000 bytes the same on every run.
            new Random(6).NextBytes(picture);
            File.WriteAllBytes(Path.Combine(ddSet, "0.bmp"), picture);
            // The icon is bytes 100 to 799 of the picture, 700 bytes, so its content differs from
            // 0.bmp.
            File.WriteAllBytes(Path.Combine(ddSet, "32.ico"), picture.Skip(100).Take(700).ToArray());
            File.WriteAllText(Path.Combine(ddSet, "CONFIG.txt"), "R1=10      ;baud rate,10=921600\r\nR2=A0      ;Sys_CFG\r\n");
        }

        public void Dispose()
        {
            if (socat != null)
            {
                // socat is ended and waited for before the folder that holds its links is deleted.
                socat.Kill();
                socat.WaitForExit();
            }
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Makes the serial cable, a socat pseudo-terminal pair, and returns the display's end;
        /// the designer's end is that name + "-designer".
        /// </summary>
        private string Line()
        {
            string link = Path.Combine(dir, "display");
            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + link + " pty,raw,echo=0,link=" + link + "-designer") { UseShellExecute = false });
            // Polls at most 100 times, 50 ms apart (about five seconds), until socat has made both
            // links.
            for (int i = 0; i < 100 && !(File.Exists(link) && File.Exists(link + "-designer")); i++)
            {
                Thread.Sleep(50);
            }
            return link;
        }

        private frmTextA Window(string port)
        {
            frmTextA form = new frmTextA();
            form.filepath = Path.Combine(dir, "prj");
            // 500 ms is the number the time-out test expects to find in the log line.
            form.TimeOut = 500;
            form.Show();
            form.cmbPort.Text = port;
            return form;
        }

        /// <summary>
        /// Runs the window's download and closes the message box it ends with.
        /// </summary>
        private static bool Download(frmTextA form)
        {
            // A WinForms timer ticks on this thread, and the message box's own message loop keeps
            // pumping it while Download waits inside that box.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Every 100 ms, closes each open form on this thread other than the download
                // window; the list is copied first because closing a form changes
                // Application.OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form && !f.InvokeRequired).ToList())
                {
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                return form.Download();
            }
            finally
            {
                // Runs even when Download throws, so the timer does not outlive the test and the
                // window is closed.
                timer.Dispose();
                form.Close();
            }
        }

        [Fact]
        public void Every_file_of_DD_SET_arrives_at_the_display_byte_for_byte()
        {
            string link = Line();
            string received = Directory.CreateDirectory(Path.Combine(dir, "received")).FullName;
            // Reader and writer are opened on the same display end, each with FileShare.ReadWrite
            // so that the other open succeeds.
            FileStream input = new FileStream(link, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            FileStream output = new FileStream(link, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
            // A background thread, so a Display still blocked on the pseudo-terminal does not keep
            // the test process alive.
            new Thread(() => new Display(received, TextWriter.Null).Serve(input, output)) { IsBackground = true }.Start();

            frmTextA form = Window(link + "-designer");
            // The log text is the failure message, so a failed download shows why it stopped.
            Assert.True(Download(form), form.txtRec.Text);

            // One received file for each DD_SET file: 0.bmp, 32.ico and CONFIG.txt.
            Assert.Equal(3, Directory.GetFiles(received).Length);
            foreach (string file in Directory.GetFiles(ddSet))
            {
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(received, Path.GetFileName(file))));
            }
        }

        [Fact]
        public void A_display_that_does_not_answer_stops_the_download_after_the_time_out()
        {
            // Nobody opens the display end, so no reply comes and the form must give up after its
            // 500 ms.
            frmTextA form = Window(Line() + "-designer");

            Assert.False(Download(form));
            Assert.Contains("显示屏在 500 毫秒内没有应答 (文件 0, 偏移 0), 下载停止", form.txtRec.Text);
        }

        [Fact]
        public void A_port_that_does_not_exist_stops_the_download()
        {
            // The path lies inside the empty test folder, so opening it as a serial port fails.
            string port = Path.Combine(dir, "no-such-port");
            frmTextA form = Window(port);

            Assert.False(Download(form));
            Assert.Contains("打开串口 " + port + " 失败", form.txtRec.Text);
        }

        [Fact]
        public void The_first_frame_names_the_first_file_and_an_error_reply_stops_the_download()
        {
            string link = Line();
            byte[] frame = new byte[18];
            Thread display = new Thread(() =>
            {
                using (FileStream input = new FileStream(link, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (FileStream output = new FileStream(link, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                {
                    // Read may return fewer bytes than asked for, so the loop runs until all 18
                    // frame bytes are in.
                    for (int n = 0; n < frame.Length; )
                    {
                        n += input.Read(frame, n, frame.Length - n);
                    }
                    // Status 01: the display found a CRC error.
                    output.Write(new byte[] { 0x5A, 0xA5, 0x01, 0, 0, 0, 0, 0, 0 }, 0, 9);
                }
            }) { IsBackground = true };
            display.Start();

            frmTextA form = Window(link + "-designer");
            Assert.False(Download(form));
            // Waits up to five seconds for the reply thread to have read the frame and written its
            // reply.
            Assert.True(display.Join(5000));

            // 5A A5 | type 01 | file 0000 | offset 00000000 | length 0005 | "0.bmp" | crch crcl
            ushort crc = frmTextA.Crc16(frame, 2, 14);
            // The length field is 5, the length of "0.bmp", the file sent first; the CRC follows
            // high byte first.
            byte[] expected = new byte[] { 0x5A, 0xA5, 0x01, 0, 0, 0, 0, 0, 0, 0, 5 }
                .Concat(Encoding.UTF8.GetBytes("0.bmp")).Concat(new byte[] { (byte)(crc >> 8), (byte)crc }).ToArray();
            Assert.Equal(expected, frame);
            Assert.Contains("显示屏应答: 5A A5 01 00 00 00 00 00 00, CRC 错误, 下载停止", form.txtRec.Text);
        }

        [Fact]
        public void The_CRC_is_CRC_16_Modbus()
        {
            // 0x4B37 is the CRC-16/MODBUS check value of "123456789"; starting at index 1 also
            // shows that Crc16 honours its start offset and skips the leading "x".
            Assert.Equal(0x4B37, frmTextA.Crc16(Encoding.ASCII.GetBytes("x123456789"), 1, 9));
        }
    }
}
