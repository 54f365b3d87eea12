// Stands in for the serial touch display that the screen designer (002_SelbeZo) downloads a
// project to. It makes the serial cable itself: a linked pseudo-terminal pair from socat, one
// end for itself and one for the designer. It answers the download frames on its end and
// writes each received file into the folder named on the command line.
//   mono DisplayStandIn.exe <folder> [<link>]
// <link> (default /tmp/hmi-display) is the end it listens on; the designer opens <link>-designer.
// socat is started under setpriv --pdeathsig, so it ends (and removes its links) with this program.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace DisplayStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: mono DisplayStandIn.exe <folder> [<link>]");
                return 2;
            }
            string folder = args[0];
            string link = args.Length > 1 ? args[1] : "/tmp/hmi-display";
            string designerLink = link + "-designer";
            Directory.CreateDirectory(folder);

            // Links left by an earlier run would be taken for the new ones.
            File.Delete(link);
            File.Delete(designerLink);
            Process socat = Process.Start(new ProcessStartInfo("setpriv",
                "--pdeathsig TERM socat pty,raw,echo=0,link=" + link + " pty,raw,echo=0,link=" + designerLink) { UseShellExecute = false });
            for (int i = 0; !(File.Exists(link) && File.Exists(designerLink)); i++)
            {
                if (socat.HasExited || i == 100)
                {
                    Console.Error.WriteLine("socat did not make " + link + " and " + designerLink);
                    return 1;
                }
                Thread.Sleep(50);
            }
            Console.WriteLine("Display stand-in listening on " + link + ", writing files into " + Path.GetFullPath(folder));
            Console.WriteLine("Designer port: " + designerLink);
            using (FileStream input = new FileStream(link, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (FileStream output = new FileStream(link, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                new Display(folder, Console.Out).Serve(input, output);
            }
            return 0;
        }
    }
}
