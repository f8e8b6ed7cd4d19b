/*
 * String keys naming the entries of a user record; each constant's value matches its own name, so
 * the same key can also be written as a literal.
 */
using System;

namespace WelteNix
{
    public static class UserInfoFields
    {
        public const string Name = "Name";
        public const string ID = "ID";
        public const string Location = "Location";
        public const string IsIpPbxLoginAllowed = "IsIpPbxLoginAllowed";
        public const string IpPbxAccessToken = "IpPbxAccessToken";
        public const string IsWindowsLoginAllowed = "IsWindowsLoginAllowed";
        public const string IsLocked = "IsLocked";
        public const string IsDeleted = "IsDeleted";
        public const string Object = "Object";
    }
}
