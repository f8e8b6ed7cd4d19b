// Stand-in for the directory product, written for WelteNix: the product's own server and
// administration can't be had here. MetaServerInfo extracts this one program twice, and it acts by
// its own file name: as MetaServer.exe with /regserver it prints what it registers (there is no COM
// here, so nothing is written) and exits 0; as MetaAdmin.exe it opens one plain window.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace MetaServer
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] Args)
        {
            string Location = Assembly.GetEntryAssembly().Location;
            if (Path.GetFileNameWithoutExtension(Location).Equals("MetaAdmin", StringComparison.OrdinalIgnoreCase))
            {
                Application.Run(new Form { Text = "Directory administration (stand-in)", Width = 480, Height = 200 });
                return 0;
            }
            if (Array.Exists(Args, Arg => Arg.Equals("/regserver", StringComparison.OrdinalIgnoreCase)))
                Console.Out.WriteLine("MetaServer stand-in: registers " + Location + " as COM local server (no COM here: nothing is written)");
            return 0;
        }
    }
}
