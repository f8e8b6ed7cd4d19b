using System;

namespace WelteNix
{
    /// <summary>
    /// Name and version of the phone system, set by CDSInfo.Init from the configuration server.
    /// </summary>
    public static class VelvodexWareVersion
    {
        public static string VelvodexProductName = string.Empty;
        /// <summary>
        /// A field, because CDSInfo passes it to Version.TryParse as out. A version that does not
        /// parse leaves it null.
        /// </summary>
        public static Version VelvodexProductVersion = new Version(0, 0);
        /// <summary>
        /// Scheme of the dial links on the web pages.
        /// </summary>
        public static string DialHandler = "tel:";

        // Product versions from 8 on count as SC2011 or later; an unset version counts as Unknown.
        public static IpPbxServerVersion IpPbxServerVersion =>
            VelvodexProductVersion != null && VelvodexProductVersion.Major >= 8 ? IpPbxServerVersion.SC2011 : IpPbxServerVersion.Unknown;
    }

    /// <summary>
    /// Server generations the code tells apart. Unknown covers older and unread versions.
    /// </summary>
    public enum IpPbxServerVersion
    {
        Unknown = 0,
        SC2011 = 2011
    }
}
