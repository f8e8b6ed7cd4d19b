// Stand-in for the licence checker LicenseCheck.exe, written for WelteNix: reads one command line
// from stdin and writes one reply line to stdout (LicenseInfoWrapper's protocol). It ALWAYS
// REFUSES: Init fails, VerifyDLL does not verify, no key file reads and nothing is registered, so
// LicenseInfo.CheckLicense ends Invalid. There is no accepting path. VolumeSerialNumber is real.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace LicenseCheck
{
    internal static class Program
    {
        [DllImport("libc", SetLastError = true)]
        private static extern int statvfs(string Path, byte[] Buffer);

        // The low 32 bits of f_fsid from statvfs of the program's folder, as a decimal number
        // (LicenseInfo shows it as hex "XXXX-XXXX"); "0" when statvfs is not available.
        private static string VolumeSerialNumber()
        {
            try
            {
                var Buffer = new byte[512];
                if (statvfs(AppDomain.CurrentDomain.BaseDirectory, Buffer) != 0) return "0";
                // Linux struct statvfs: eight unsigned-long-sized counters, then f_fsid.
                long FsId = IntPtr.Size == 8 ? BitConverter.ToInt64(Buffer, 64) : BitConverter.ToInt32(Buffer, 32);
                return ((uint)FsId).ToString();
            }
            catch (Exception) { return "0"; }
        }

        private static void Main()
        {
            // Error codes as LicenseInfo reads them: 1 invalid init data, 2 invalid init call (no Init yet),
            // 9 licence file not found, 10 licence file contains invalid data.
            int LastError = 2;
            string Line;
            while ((Line = Console.In.ReadLine()) != null)
            {
                var Parts = Line.TrimEnd('\r').Split(new[] { '|' }, 2);
                string Reply;
                switch (Parts[0])
                {
                    case "Init": LastError = 1; Reply = "0"; break;
                    case "VerifyDLL": Reply = "NOT-VERIFIED"; break;
                    // No install date is kept, so the reply is empty.
                    case "InstallDate": Reply = ""; break;
                    case "ReadKeyFile":
                        LastError = Parts.Length > 1 && File.Exists(Parts[1]) ? 10 : 9;
                        Reply = "0";
                        break;
                    case "LastErrorCode": Reply = LastError.ToString(); break;
                    case "GetUserData": Reply = ""; break;
                    case "VolumeSerialNumber": Reply = VolumeSerialNumber(); break;
                    case "Quit":
                        Console.Out.WriteLine("1");
                        Console.Out.Flush();
                        return;
                    // StartUp, IsRegistered, SetExpired, RemoveData, ResetData and unknown commands.
                    default: Reply = "0"; break;
                }
                Console.Out.WriteLine(Reply);
                Console.Out.Flush();
            }
        }
    }
}
