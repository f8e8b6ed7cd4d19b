// Stand-in for the phone system's call-script engine objects, written for WelteNix: the members
// MetaservicesClass (WelteNix.cs) uses, as plain classes a script host fills in.
using System;
using System.Collections.Generic;
using System.Text;

namespace IpPbxSrv
{
    public class PBXScript
    {
        // Digit strings of this many digits or fewer are internal extensions and stay as they are.
        public const int MaxExtensionLength = 4;

        public PBXScript(string CountryCode, string AreaCode) { this.CountryCode = CountryCode; this.AreaCode = AreaCode; }

        // The location the script runs for, e.g. "49" and "30", without prefixes.
        public string CountryCode { get; set; } = "";
        public string AreaCode { get; set; } = "";
        public string InternationalPrefix { get; set; } = "00";
        public string TrunkPrefix { get; set; } = "0";
        // Holds a PBXDispatchCollection of the scripts that already ran for the call.
        public object PreviousScripts { get; set; } = new PBXDispatchCollection();

        // Makes "+<country><area><number>" of a dialled number: spaces, dashes, slashes, dots and
        // parentheses are dropped (a "(0)" trunk prefix after the country code with them);
        // "+..." and "<international prefix>..." keep their country, "<trunk prefix>..." gets this
        // country, a longer plain number this country and area. Short extensions, empty text and
        // text with other characters (names, '*', '#') come back unchanged.
        public string ConvertToCanonical(string Number)
        {
            if (string.IsNullOrEmpty(Number)) return Number;
            var Digits = new StringBuilder();
            foreach (char C in Number.Replace("(0)", ""))
            {
                if (char.IsDigit(C) || (C == '+' && Digits.Length == 0)) Digits.Append(C);
                else if (" -/.()".IndexOf(C) < 0) return Number;
            }
            string Text = Digits.ToString();
            if (Text.StartsWith("+")) return Text.Length > 1 ? Text : Number;
            if (Text.Length <= MaxExtensionLength) return Text.Length > 0 ? Text : Number;
            if (InternationalPrefix != "" && Text.StartsWith(InternationalPrefix)) return "+" + Text.Substring(InternationalPrefix.Length);
            if (TrunkPrefix != "" && Text.StartsWith(TrunkPrefix)) return "+" + CountryCode + Text.Substring(TrunkPrefix.Length);
            return "+" + CountryCode + AreaCode + Text;
        }

        // The engine's script trace; here a prefixed line on stderr.
        public void OutputTrace(string Text)
        {
            Console.Error.WriteLine("PBXScript trace: " + Text);
        }
    }

    public class PBXScriptCall
    {
        public int CallId { get; set; }
        public string CalledPartyNumber { get; set; } = "";
        public string CallingDeviceName { get; set; } = "";
        public string CallingDeviceType { get; set; } = "";
        public string CallingPartyName { get; set; } = "";
        public string CallingPartyNumber { get; set; } = "";
        public string PostDialingDigits { get; set; } = "";
    }

    public class PBXScriptUser
    {
        public string Name { get; set; } = "";
    }

    // The scripts that already ran for a call (a redirection chain), oldest first.
    public class PBXDispatchCollection : List<PBXPreviousScript> { }

    public class PBXPreviousScript
    {
        public string UserName { get; set; } = "";
        public int UserId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}
